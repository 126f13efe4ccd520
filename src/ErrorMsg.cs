/*
 * Shows a fixed-size borderless dialog centred on screen with the caller's message in a label,
 * coloured by isError, and an image button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wintogo.Forms
{
    /// <summary>
    /// Borderless modal message with an OK button. A failed check is shown in red, a missing
    /// entry in black.
    /// </summary>
    public class ErrorMsg : Form
    {
        private Label lblMsg;
        private ImageButton btnOk;

        public ErrorMsg(string message, bool isError)
        {
            InitializeComponent();
            lblMsg.Text = message;
            // The designer builds lblMsg, so InitializeComponent must run before the label is set
            // here.
            lblMsg.ForeColor = isError ? Color.Red : Color.Black;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            lblMsg = new Label();
            btnOk = new ImageButton();
            SuspendLayout();
            // 
            // lblMsg
            // 
            lblMsg.Location = new Point(20, 20);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new Size(280, 56);
            // 
            // btnOk
            // 
            btnOk.BackgroundImage = Properties.Resources.OK12;
            btnOk.DefaultTextColor = Color.FromArgb(54, 191, 149);
            btnOk.FlatAppearance.BorderSize = 0;
            btnOk.FlatStyle = FlatStyle.Flat;
            btnOk.Location = new Point(120, 86);
            btnOk.MouseDownImage = Properties.Resources.OK31;
            btnOk.MouseHoverImage = Properties.Resources.ok22;
            btnOk.MouseUpImage = Properties.Resources.OK12;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(80, 28);
            btnOk.Text = "OK";
            btnOk.Click += btnOk_Click;
            // 
            // ErrorMsg
            // 
            BackColor = Color.FromArgb(247, 247, 247);
            ClientSize = new Size(320, 128);
            Controls.Add(btnOk);
            Controls.Add(lblMsg);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ErrorMsg";
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }

        #endregion
    }
}
