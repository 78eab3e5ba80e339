/*
 * A topmost confirmation dialog for quitting, placed at a fixed screen point. The yes button
 * passes the checkbox state to HELPER.quitNow and then closes, while the no button only closes.
 * The checkbox is shown only when the saved user name is non-empty.
 */
using ValdaVan.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaVan
{
    public class QuitForm : Form
    {
        private Label label1;
        private CheckBox cbForgetMe;
        private Button btnNoExit;
        private Button btnExit;
        private IContainer components = null;

        public QuitForm()
        {
            InitializeComponent();
            Location = new System.Drawing.Point(250, 300);
            // A manual start position makes the Location set above take effect instead of the
            // default placement.
            StartPosition = FormStartPosition.Manual;
            // Font size is 792 divided by the horizontal DPI, so 96 DPI gives 8.25 and 144 DPI
            // gives 5.5.
            using (Graphics graphics = CreateGraphics())
                Font = new Font(Font.Name, 792f / graphics.DpiX, Font.Style, Font.Unit,
                Font.GdiCharSet, Font.GdiVerticalFont);
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            HELPER.quitNow(cbForgetMe.Checked);
            Close();
        }

        private void btnNoExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void QuitForm_Load(object sender, EventArgs e)
        {
            Activate();

            if(Global.SAVEDPERSONUSERNAME.Length > 0)
            {
                cbForgetMe.Visible = true;
            }
            else
            {
                cbForgetMe.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            cbForgetMe = new CheckBox();
            btnNoExit = new Button();
            btnExit = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 162);
            label1.Location = new System.Drawing.Point(56, 42);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(227, 15);
            label1.TabIndex = 0;
            label1.Text = "Çıkış yapmak istediğinize emin misiniz? ";
            // 
            // cbForgetMe
            // 
            cbForgetMe.AutoSize = true;
            cbForgetMe.Location = new System.Drawing.Point(126, 71);
            cbForgetMe.Name = "cbForgetMe";
            cbForgetMe.Size = new System.Drawing.Size(73, 17);
            cbForgetMe.TabIndex = 1;
            cbForgetMe.Text = "Beni Unut";
            cbForgetMe.UseVisualStyleBackColor = true;
            // 
            // btnNoExit
            // 
            btnNoExit.Cursor = Cursors.Hand;
            btnNoExit.Location = new System.Drawing.Point(173, 100);
            btnNoExit.Name = "btnNoExit";
            btnNoExit.Size = new System.Drawing.Size(75, 23);
            btnNoExit.TabIndex = 2;
            btnNoExit.Text = "HAYIR";
            btnNoExit.UseVisualStyleBackColor = true;
            btnNoExit.Click += new EventHandler(btnNoExit_Click);
            // 
            // btnExit
            // 
            btnExit.Cursor = Cursors.Hand;
            btnExit.Location = new System.Drawing.Point(70, 100);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(75, 23);
            btnExit.TabIndex = 3;
            btnExit.Text = "EVET";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // QuitForm
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(331, 151);
            Controls.Add(btnExit);
            Controls.Add(btnNoExit);
            Controls.Add(cbForgetMe);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QuitForm";
            Text = "Çıkış Yap";
            TopMost = true;
            Load += new EventHandler(QuitForm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
