/*
 * Shows a borderless confirmation dialog with an image, a text label and an OK image button that
 * closes it. InitializeComponent builds the controls and applies their resources, and Load then
 * runs the language configuration. Dragging panel1 moves the window: MouseDown stores where the
 * panel was grabbed and MouseMove places the form relative to the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using wintogo.MultiLanguage;

namespace wintogo.Forms
{
    public class RegSuccess : Form
    {
        /// <summary>
        /// Grab offset within panel1, written by panel1_MouseDown and read by panel1_MouseMove; it
        /// stays (0,0) until the first press.
        /// </summary>
        private Point mPoint;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;

        private PictureBox pictureBox1;
        private Label lblTxt;
        private Panel panel1;
        private ImageButton imageButton1;

        public RegSuccess()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RegSuccess_Load(object sender, EventArgs e)
        {
            // Runs on Load, after InitializeComponent has created every control, so the whole
            // control tree exists when the language configuration runs.
            MultiLangManager.FormLangConfig(this);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            mPoint.X = e.X;
            mPoint.Y = e.Y;
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                var pMove = MousePosition;
                // The form's top-left becomes the cursor minus the grab offset, e.g. grabbed at
                // (10,5) with the cursor at (300,200) puts the form at (290,195).
                pMove.Offset(-mPoint.X, -mPoint.Y);
                Location = pMove;
            }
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
            var resources = new ComponentResourceManager(typeof(RegSuccess));
            pictureBox1 = new PictureBox();
            lblTxt = new Label();
            panel1 = new Panel();
            imageButton1 = new ImageButton();
            ((ISupportInitialize) pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = SystemColors.Window;
            pictureBox1.Image = Properties.Resources.correct_1;
            resources.ApplyResources(pictureBox1, "pictureBox1");
            pictureBox1.Name = "pictureBox1";
            pictureBox1.TabStop = false;
            // 
            // lblTxt
            // 
            resources.ApplyResources(lblTxt, "lblTxt");
            lblTxt.BackColor = SystemColors.Window;
            lblTxt.Name = "lblTxt";
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseMove += panel1_MouseMove;
            // 
            // imageButton1
            // 
            imageButton1.BackColor = SystemColors.Window;
            imageButton1.BackgroundImage = Properties.Resources.OK12;
            resources.ApplyResources(imageButton1, "imageButton1");
            imageButton1.DefaultTextColor = Color.FromArgb(54, 191, 149);
            imageButton1.FlatAppearance.BorderSize = 0;
            imageButton1.ForeColor = Color.FromArgb(54, 191, 149);
            imageButton1.MouseDownImage = Properties.Resources.OK31;
            imageButton1.MouseHoverImage = Properties.Resources.ok22;
            imageButton1.MouseUpImage = Properties.Resources.OK12;
            imageButton1.Name = "imageButton1";
            imageButton1.UseVisualStyleBackColor = false;
            imageButton1.Click += imageButton1_Click;
            // 
            // RegSuccess
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImage = Properties.Resources.Bitmap_1;
            Controls.Add(imageButton1);
            Controls.Add(lblTxt);
            Controls.Add(pictureBox1);
            Controls.Add(panel1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "RegSuccess";
            Load += RegSuccess_Load;
            ((ISupportInitialize) pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
