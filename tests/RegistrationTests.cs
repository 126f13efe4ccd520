/*
 * Drives the Registration window and its dialogs through their controls. Each test points
 * Config.settingFilePath at a fresh temporary file, which is deleted on disposal. Modal dialogs go
 * through WhileShown, whose Forms timer keeps ticking inside the dialog's own message loop and so
 * can inspect and click the dialog. The tests run one at a time because they share the static
 * settings path, WTGModel and the process environment.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using wintogo.Forms;
using wintogo.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace wintogo.Tests
{
    public class RegistrationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own name and starts with no
        /// settings file.
        /// </summary>
        private readonly string settings = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
        private Registration form;

        public RegistrationTests()
        {
            // Must be set before Open, so the form reads and writes this test's file rather than
            // settings.ini beside the program.
            Config.settingFilePath = settings;
        }

        public void Dispose()
        {
            // form stays null in RegSuccess_closes_with_OK, hence the null check.
            form?.Dispose();
            File.Delete(settings);
        }

        private void Open()
        {
            form = new Registration();
            form.Show();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls by Name and takes the first match; when nothing
            // matches, indexing the empty array throws and the test fails.
            return (T) parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Calls a control's protected event raiser, as a click or mouse event from the desktop
        /// does.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            // Picks the overload taking exactly e's runtime type, so a MouseEventArgs selects
            // OnMouseDown(MouseEventArgs), and runs the control's handlers as a real event would.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] {e.GetType()}, null).Invoke(control, new object[] {e});
        }

        /// <summary>
        /// Runs open, which shows a modal T, and hands the T to onShown once it is up. A T that is
        /// still open two seconds later is closed and leftOpen is set.
        /// </summary>
        private static T WhileShown<T>(Action open, Action<T> onShown, out bool leftOpen) where T : Form
        {
            T shown = null;
            var stuck = false;
            var ticks = 0;
            // A Forms timer rather than a threading one, so Tick runs on the UI thread inside the
            // modal loop that open starts.
            var timer = new System.Windows.Forms.Timer {Interval = 50};
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T t && t.Visible)
                    {
                        if (shown == null)
                        {
                            shown = t;
                            // Called once, for the first visible T found.
                            onShown(t);
                        }
                        else if (++ticks > 40)
                        {
                            // ticks counts only the ticks after the first sighting, so 41 ticks of
                            // 50 ms, about two seconds, pass before the dialog is closed by force.
                            stuck = true;
                            t.Close();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            // Blocks until the modal dialog closes; if no dialog opens, this returns at once and
            // shown stays null.
            open();
            // Disposed once the modal loop has ended, so no tick reaches a later test.
            timer.Dispose();
            leftOpen = stuck;
            return shown;
        }

        /// <summary>
        /// Clicks Register and returns the message shown, closed with its OK button.
        /// </summary>
        private string Register(out Color color)
        {
            string text = null;
            var shownColor = Color.Empty;
            // PerformClick returns only after the ErrorMsg has closed, so text and shownColor are
            // filled by the time they are read.
            var message = WhileShown<ErrorMsg>(() => Find<Button>(form, "btnReg").PerformClick(), m =>
            {
                var label = Find<Label>(m, "lblMsg");
                text = label.Text;
                shownColor = label.ForeColor;
                // Clicking OK closes the dialog and ends its modal loop, so btnReg's click returns
                // and leftOpen stays false.
                Find<Button>(m, "btnOk").PerformClick();
            }, out var leftOpen);
            Assert.NotNull(message);
            Assert.False(leftOpen);
            color = shownColor;
            return text;
        }

        [Fact]
        public void Register_saves_both_fields_and_shows_the_refusal()
        {
            Open();
            Find<TextBox>(form, "email").Text = "user@example.com";
            Find<TextBox>(form, "license").Text = "ABCD-1234";

            // LicenseServer.Check answers 1 for any input, so the form is expected to show the
            // refusal in red and save both fields. It should also stay open with DialogResult No.
            Assert.Equal("The licence was refused. Check the email and licence, then try again.", Register(out var color));
            Assert.Equal(Color.Red, color);
            Assert.Equal("user@example.com", IniFile.ReadVal("Registration", "email", settings));
            Assert.Equal("ABCD-1234", IniFile.ReadVal("Registration", "license", settings));
            Assert.False(WTGModel.isRegisted);
            Assert.True(form.Visible);
            Assert.Equal(DialogResult.No, form.DialogResult);
        }

        [Fact]
        public void Register_with_a_field_empty_asks_for_both_and_saves_nothing()
        {
            Open();
            Find<TextBox>(form, "email").Text = "user@example.com";

            Assert.Equal("Enter both your email and your licence.", Register(out var color));
            Assert.Equal(Color.Black, color);
            // With the licence field empty, nothing is written, so the settings file is never
            // created.
            Assert.False(File.Exists(settings));
        }

        [Fact]
        public void Language_zh_CN_shows_the_Chinese_title_and_messages()
        {
            // Written before Open; the title and the message are both expected from the zh-CN
            // resources.
            IniFile.WriteVal("Main", "Language", "zh-CN", settings);
            Open();

            Assert.Equal("注册", Find<Label>(form, "lblTitle").Text);
            Assert.Equal("请同时输入邮箱和许可证。", Register(out _));
        }

        [Theory]
        [InlineData("btnTrial")]
        [InlineData("label15")]
        public void Trial_and_the_close_label_close_with_No(string name)
        {
            Open();
            // A Label has no PerformClick, so the protected OnClick is raised directly for both
            // controls.
            Raise(Find<Control>(form, name), "OnClick", EventArgs.Empty);

            Assert.False(form.Visible);
            Assert.Equal(DialogResult.No, form.DialogResult);
        }

        [Fact]
        public void Buy_hands_the_purchase_page_to_the_browser()
        {
            // Puts the stubs directory ahead of PATH, so the xdg-open started on Unix is found
            // there. It is expected to record the address it receives in XDG_OPEN_LOG.
            var stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            var log = settings + ".log";
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            try
            {
                Open();
                Find<Button>(form, "btnBuy").PerformClick();
                // Polls up to 100 times at 50 ms, five seconds in all, for the log to appear. It
                // then waits 100 ms more so the writing can finish before the log is read.
                for (var i = 0; i < 100 && !File.Exists(log); i++)
                {
                    Thread.Sleep(50);
                }
                Thread.Sleep(100);
                Assert.Equal(new[] {WebUtility.PurchaseUrl}, File.ReadAllLines(log));
            }
            finally
            {
                // Restored even when an assertion fails, since every test shares one process
                // environment.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
                File.Delete(log);
            }
        }

        [Fact]
        public void Dragging_the_title_keeps_the_grabbed_point_under_the_pointer()
        {
            Open();
            var panel = Find<Panel>(form, "panel1");
            // Grabs the title panel at client point (10, 5). Moving to screen point (300, 200)
            // with the left button held should put the form at (300 − 10, 200 − 5) = (290, 195).
            Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
            Cursor.Position = new Point(300, 200);
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 5, 0));
            Assert.Equal(new Point(290, 195), form.Location);

            Cursor.Position = new Point(400, 300);
            // With no button held, a further move must not drag, so the location stays at (290,
            // 195).
            Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 5, 0));
            Assert.Equal(new Point(290, 195), form.Location);
        }

        [Fact]
        public void RegSuccess_closes_with_OK()
        {
            // Shown modally on its own rather than from the Registration form; clicking
            // imageButton1 must close it within WhileShown's two seconds.
            using (var success = new RegSuccess())
            {
                var shown = WhileShown<RegSuccess>(() => success.ShowDialog(),
                    s => Find<Button>(s, "imageButton1").PerformClick(), out var leftOpen);
                Assert.Same(success, shown);
                Assert.False(leftOpen);
            }
        }
    }
}
