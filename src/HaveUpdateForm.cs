/*
 * Small topmost dialog that reports an update check. Its text is chosen in the Load handler from
 * Global.NEWVERSION, so that value must be set before the form is shown. The only button closes
 * it.
 */
using ValdaVan.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaVan
{
    /// <summary>
    /// Names the version to install, or says the add-in is current when NEWVERSION is null.
    /// </summary>
    public class HaveUpdateForm : Form
    {
        private Label lblVersion;
        private Button btnClose;
        private IContainer components = null;

        public HaveUpdateForm()
        {
            InitializeComponent();
        }

        private void HaveUpdateForm_Load(object sender, EventArgs e)
        {
            if (Global.NEWVERSION != null)
            {
                // Example: NEWVERSION "1.4.2" gives "v1.4.2" on the first line and the request to
                // update on the second.
                lblVersion.Text = "Yeni sürüm mevcut : v" + Global.NEWVERSION + Environment.NewLine + "Lütfen uygulamayı güncelleyiniz.";
            }
            else
            {
                lblVersion.Text = "Uygulamanız güncel.";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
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
            lblVersion = new Label();
            btnClose = new Button();
            SuspendLayout();
            // 
            // lblVersion
            // 
            lblVersion.Location = new Point(20, 20);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(290, 40);
            lblVersion.TabIndex = 0;
            lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            btnClose.Cursor = Cursors.Hand;
            btnClose.Location = new Point(128, 70);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "TAMAM";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // HaveUpdateForm
            // 
            ClientSize = new Size(331, 110);
            Controls.Add(btnClose);
            Controls.Add(lblVersion);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "HaveUpdateForm";
            Text = "Güncelleme";
            TopMost = true;
            Load += new EventHandler(HaveUpdateForm_Load);
            ResumeLayout(false);
        }
    }
}
