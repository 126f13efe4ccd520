/*
 * Collects an e-mail address and a license, stores them in the settings ini file and checks them
 * through RegistrationHelper. Result 0 marks the model as registered, shows RegSuccess modally,
 * then sets DialogResult to Yes and closes. Any other result, or an empty field, shows an ErrorMsg
 * and leaves the dialog open for another try. The trial button and label15 close the dialog
 * without registering, and the buy button opens the purchase page. Dragging panel1 moves the
 * borderless window, just as in RegSuccess.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wintogo.MultiLanguage;
using wintogo.Utility;

namespace wintogo.Forms
{
    public class Registration : Form
    {
        private Point mPoint;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;

        private Label label2;
        private PictureBox pictureBox1;
        private TextBox email;
        private TextBox license;
        private Panel panel1;
        private TransparentLabel lblTitle;
        private TransparentLabel transparentLabel3;
        private ImageButton btnReg;
        private TransparentLabel transparentLabel2;
        private TransparentLabel transparentLabel4;
        private TransparentLabel transparentLabel5;
        private TransparentLabel transparentLabel6;
        private TransparentLabel transparentLabel7;
        private TransparentLabel transparentLabel8;
        private TransparentLabel transparentLabel9;
        private TransparentLabel transparentLabel10;
        private TransparentLabel transparentLabel11;
        private ImageButton btnTrial;
        private ImageButton btnBuy;
        private Label label15;

        public Registration()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            DialogResult = DialogResult.No;
        }

        private void btRegister_Click(object sender, EventArgs e)
        {
            var strEmail = email.Text;
            var strLicense = license.Text;
            // Both fields must be non-empty, although whitespace-only text passes. An empty field
            // writes nothing and shows the Msg_RegErr4 message.
            if (strEmail != "" && strLicense != "")
            {
                // The ini keys are the text boxes' Name values ("email" and "license"), so
                // renaming either control changes the key that is written.
                IniFile.WriteVal("Registration", email.Name, strEmail, Config.settingFilePath);
                IniFile.WriteVal("Registration", license.Name, strLicense, Config.settingFilePath);
                // The check reads from the configuration, so both values must be written first.
                // Rejected input therefore also stays stored in the ini file.
                var result = RegistrationHelper.CheckRegistrationFromConfig();
                if (result == 0)
                {
                    WTGModel.isRegisted = true;
                    // The success dialog is modal, so this form closes only after the user
                    // dismisses RegSuccess.
                    var rs = new RegSuccess();
                    rs.ShowDialog();
                    Console.WriteLine(WTGModel.menu.IsHandleCreated);
                    // Yes tells the caller of ShowDialog that registration succeeded.
                    DialogResult = DialogResult.Yes;
                    Close();
                }
                else
                {
                    // The message key is built from the result code, e.g. result 2 selects
                    // "Msg_RegErr2".
                    var err = new ErrorMsg(MsgManager.GetResString("Msg_RegErr" + result), true);
                    err.ShowDialog();
                }
            }
            else
            {
                var err = new ErrorMsg(MsgManager.GetResString("Msg_RegErr4"), false);
                err.ShowDialog();
            }
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the window only while the left button is held, using the offset stored in
            // panel1_MouseDown.
            if (e.Button == MouseButtons.Left)
            {
                var pMove = MousePosition;
                pMove.Offset(-mPoint.X, -mPoint.Y);
                Location = pMove;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel3_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel2_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel4_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel5_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel6_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel7_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel8_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel9_Click(object sender, EventArgs e)
        {
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel10_Click(object sender, EventArgs e)
        {
        }

        private void transparentLabel11_Click(object sender, EventArgs e)
        {
        }

        private void btnTrial_Click(object sender, EventArgs e)
        {
            // Closes without touching the stored registration state or the registered flag.
            Close();
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            // Opens the purchase page and leaves this dialog open, so the user can come back and
            // register.
            WebUtility.VisitPurchasePage();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Registration_Load(object sender, EventArgs e)
        {
            // Runs after InitializeComponent, so every control exists when the language
            // configuration is applied.
            MultiLangManager.FormLangConfig(this);
        }

        private void label15_Click(object sender, EventArgs e)
        {
            // label15 closes the dialog in the same way as the trial button.
            Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(Registration));
            label2 = new Label();
            pictureBox1 = new PictureBox();
            email = new TextBox();
            license = new TextBox();
            panel1 = new Panel();
            label15 = new Label();
            lblTitle = new TransparentLabel();
            btnBuy = new ImageButton();
            btnTrial = new ImageButton();
            transparentLabel11 = new TransparentLabel();
            transparentLabel10 = new TransparentLabel();
            transparentLabel9 = new TransparentLabel();
            transparentLabel8 = new TransparentLabel();
            transparentLabel7 = new TransparentLabel();
            transparentLabel6 = new TransparentLabel();
            transparentLabel5 = new TransparentLabel();
            transparentLabel4 = new TransparentLabel();
            transparentLabel2 = new TransparentLabel();
            btnReg = new ImageButton();
            transparentLabel3 = new TransparentLabel();
            ((ISupportInitialize) pictureBox1).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.BackColor = SystemColors.Window;
            label2.Name = "label2";
            label2.Click += label2_Click;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Image = Properties.Resources.register_blank;
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click;
            // 
            // email
            // 
            resources.ApplyResources(email, "email");
            email.Name = "email";
            // 
            // license
            // 
            resources.ApplyResources(license, "license");
            license.Name = "license";
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(247, 247, 247);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(lblTitle);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.Paint += panel1_Paint;
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseMove += panel1_MouseMove;
            // 
            // label15
            // 
            resources.ApplyResources(label15, "label15");
            label15.ForeColor = Color.Black;
            label15.Name = "label15";
            label15.Click += label15_Click;
            // 
            // lblTitle
            // 
            resources.ApplyResources(lblTitle, "lblTitle");
            lblTitle.Name = "lblTitle";
            lblTitle.TabStop = false;
            lblTitle.TextAlign = ContentAlignment.TopLeft;
            lblTitle.Click += lblTitle_Click;
            // 
            // btnBuy
            // 
            btnBuy.BackColor = SystemColors.Window;
            btnBuy.BackgroundImage = Properties.Resources.Buy_Now3;
            resources.ApplyResources(btnBuy, "btnBuy");
            btnBuy.DefaultTextColor = Color.White;
            btnBuy.FlatAppearance.BorderSize = 0;
            btnBuy.ForeColor = Color.White;
            btnBuy.MouseDownImage = Properties.Resources.Buy_Now3;
            btnBuy.MouseHoverImage = Properties.Resources.Buy_Now2;
            btnBuy.MouseUpImage = Properties.Resources.Buy_Now3;
            btnBuy.Name = "btnBuy";
            btnBuy.UseVisualStyleBackColor = false;
            btnBuy.Click += btnBuy_Click;
            // 
            // btnTrial
            // 
            btnTrial.BackColor = SystemColors.Window;
            btnTrial.BackgroundImage = Properties.Resources.register_2;
            resources.ApplyResources(btnTrial, "btnTrial");
            btnTrial.DefaultTextColor = Color.White;
            btnTrial.FlatAppearance.BorderSize = 0;
            btnTrial.ForeColor = Color.White;
            btnTrial.MouseDownImage = Properties.Resources.register_3;
            btnTrial.MouseHoverImage = Properties.Resources.register_1;
            btnTrial.MouseUpImage = Properties.Resources.register_2;
            btnTrial.Name = "btnTrial";
            btnTrial.UseVisualStyleBackColor = false;
            btnTrial.Click += btnTrial_Click;
            // 
            // transparentLabel11
            // 
            resources.ApplyResources(transparentLabel11, "transparentLabel11");
            transparentLabel11.Name = "transparentLabel11";
            transparentLabel11.TabStop = false;
            transparentLabel11.TextAlign = ContentAlignment.TopLeft;
            transparentLabel11.Click += transparentLabel11_Click;
            // 
            // transparentLabel10
            // 
            resources.ApplyResources(transparentLabel10, "transparentLabel10");
            transparentLabel10.Name = "transparentLabel10";
            transparentLabel10.TabStop = false;
            transparentLabel10.TextAlign = ContentAlignment.TopLeft;
            transparentLabel10.Click += transparentLabel10_Click;
            // 
            // transparentLabel9
            // 
            resources.ApplyResources(transparentLabel9, "transparentLabel9");
            transparentLabel9.Name = "transparentLabel9";
            transparentLabel9.TabStop = false;
            transparentLabel9.TextAlign = ContentAlignment.TopLeft;
            transparentLabel9.Click += transparentLabel9_Click;
            // 
            // transparentLabel8
            // 
            resources.ApplyResources(transparentLabel8, "transparentLabel8");
            transparentLabel8.Name = "transparentLabel8";
            transparentLabel8.TabStop = false;
            transparentLabel8.TextAlign = ContentAlignment.TopLeft;
            transparentLabel8.Click += transparentLabel8_Click;
            // 
            // transparentLabel7
            // 
            resources.ApplyResources(transparentLabel7, "transparentLabel7");
            transparentLabel7.Name = "transparentLabel7";
            transparentLabel7.TabStop = false;
            transparentLabel7.TextAlign = ContentAlignment.TopLeft;
            transparentLabel7.Click += transparentLabel7_Click;
            // 
            // transparentLabel6
            // 
            resources.ApplyResources(transparentLabel6, "transparentLabel6");
            transparentLabel6.Name = "transparentLabel6";
            transparentLabel6.TabStop = false;
            transparentLabel6.TextAlign = ContentAlignment.TopLeft;
            transparentLabel6.Click += transparentLabel6_Click;
            // 
            // transparentLabel5
            // 
            resources.ApplyResources(transparentLabel5, "transparentLabel5");
            transparentLabel5.Name = "transparentLabel5";
            transparentLabel5.TabStop = false;
            transparentLabel5.TextAlign = ContentAlignment.TopLeft;
            transparentLabel5.Click += transparentLabel5_Click;
            // 
            // transparentLabel4
            // 
            resources.ApplyResources(transparentLabel4, "transparentLabel4");
            transparentLabel4.Name = "transparentLabel4";
            transparentLabel4.TabStop = false;
            transparentLabel4.TextAlign = ContentAlignment.TopLeft;
            transparentLabel4.Click += transparentLabel4_Click;
            // 
            // transparentLabel2
            // 
            resources.ApplyResources(transparentLabel2, "transparentLabel2");
            transparentLabel2.Name = "transparentLabel2";
            transparentLabel2.TabStop = false;
            transparentLabel2.TextAlign = ContentAlignment.TopLeft;
            transparentLabel2.Click += transparentLabel2_Click;
            // 
            // btnReg
            // 
            btnReg.BackColor = SystemColors.Window;
            btnReg.BackgroundImage = Properties.Resources.register_2;
            resources.ApplyResources(btnReg, "btnReg");
            btnReg.DefaultTextColor = Color.White;
            btnReg.FlatAppearance.BorderSize = 0;
            btnReg.ForeColor = Color.White;
            btnReg.MouseDownImage = Properties.Resources.register_3;
            btnReg.MouseHoverImage = Properties.Resources.register_1;
            btnReg.MouseUpImage = Properties.Resources.register_2;
            btnReg.Name = "btnReg";
            btnReg.UseVisualStyleBackColor = false;
            btnReg.Click += btRegister_Click;
            // 
            // transparentLabel3
            // 
            resources.ApplyResources(transparentLabel3, "transparentLabel3");
            transparentLabel3.ForeColor = Color.FromArgb(73, 192, 80);
            transparentLabel3.Name = "transparentLabel3";
            transparentLabel3.TabStop = false;
            transparentLabel3.TextAlign = ContentAlignment.TopLeft;
            transparentLabel3.Click += transparentLabel3_Click;
            // 
            // Registration
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(btnBuy);
            Controls.Add(btnTrial);
            Controls.Add(transparentLabel11);
            Controls.Add(transparentLabel10);
            Controls.Add(transparentLabel9);
            Controls.Add(transparentLabel8);
            Controls.Add(transparentLabel7);
            Controls.Add(transparentLabel6);
            Controls.Add(transparentLabel5);
            Controls.Add(transparentLabel4);
            Controls.Add(transparentLabel2);
            Controls.Add(btnReg);
            Controls.Add(transparentLabel3);
            Controls.Add(panel1);
            Controls.Add(license);
            Controls.Add(email);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Registration";
            Load += Registration_Load;
            ((ISupportInitialize) pictureBox1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
