/*
 * Topmost wait box with no control box and no taskbar entry; one label fills it, holding the
 * default or setTitle text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValdaVan
{
    /// <summary>
    /// The small "please wait" form; callers run it on a thread of its own.
    /// </summary>
    public class Loading : Form
    {
        private Label lblTitle;

        public Loading()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Touches the label directly, so call it on the thread that runs this form.
        /// </summary>
        public void setTitle(string title)
        {
            lblTitle.Text = title;
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Fill;
            lblTitle.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "Lütfen bekleyiniz";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Loading
            // 
            ClientSize = new Size(260, 70);
            ControlBox = false;
            Controls.Add(lblTitle);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "Loading";
            ShowInTaskbar = false;
            Text = "";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
