using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ValdaVan.Api;
using ValdaVan.Helper;

namespace ValdaVan
{
    public partial class LoginForm : System.Windows.Forms.Form
    {
        public LoginForm()
        {
            InitializeComponent();

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // Scales the font by screen DPI, e.g. 7.2 * 110 / 96 = 8.25 at 96 DPI and 7.2 * 110 /
            // 120 = 6.6 at 120 DPI.
            using (Graphics graphics = this.CreateGraphics())
                this.Font = new System.Drawing.Font(this.Font.Name, (float)((7.2 * 110) / graphics.DpiX),
            this.Font.Style, this.Font.Unit, this.Font.GdiCharSet,this.Font.GdiVerticalFont);
            
            // Must run before the saved-login block below, which copies the generated number into
            // the security code box.
            loadCaptchaImage();
            if(Global.X64)
                lblVersion.Text = "v"+GlobalAPI.VERSION+"(64 Bit)";
            else
                lblVersion.Text = "v" + GlobalAPI.VERSION + "(32 Bit)";
            // Any failure while restoring saved credentials is swallowed, and the boxes keep their
            // placeholder text.
            try
            {
                // Credentials are restored only when a saved username exists. They are stored
                // encrypted and decrypted here.
                if(Global.SAVEDPERSONUSERNAME.Length>0)
                {
                    tbUsername.Text = Codify.DecryptString(Global.SAVEDPERSONUSERNAME);
                    tbPassword.Text = Codify.DecryptString(Global.SAVEDPERSONPASSWORD);
                    // The current security code is prefilled, so a remembered user passes the code
                    // check without typing it.
                    tbCaptcha.Text = number.ToString();
                    cbRememberMe.Checked = true;
                    tbCaptcha.ForeColor = Color.Black;
                    tbUsername.ForeColor = Color.Black;
                    tbPassword.ForeColor = Color.Black;
                }
               

            }
            catch (Exception)
            {


            }

            
        }

        public Loading loginLoading;
        public VerificationForm verificationForm;
        private Thread LOADINGTHREAD;

        private static void PaintTransparentBackground(Control c, PaintEventArgs e)
        {
            if (c.Parent == null || !Application.RenderWithVisualStyles)
                return;

            // Call ButtonRenderer to draw the parent's background on the control's Graphics object at it's origin
            ButtonRenderer.DrawParentBackground(e.Graphics, c.ClientRectangle, c);
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
        }

        private int number = 0;
        /// <summary>
        /// Draws a new four-digit security code into a bitmap the size of the picture box and
        /// stores the number for comparison on login.
        /// </summary>
        public void loadCaptchaImage()
        {
            Random random = new Random();
            // The upper bound is exclusive, so the code is 1000 to 9998 and always four digits.
            number = random.Next(1000, 9999);

            Bitmap bm = new Bitmap(pbCaptcha.Width,pbCaptcha.Height);
            Font f = new Font("Cambria", 19, FontStyle.Bold,GraphicsUnit.Pixel);
            Graphics g = Graphics.FromImage(bm);
            g.DrawString(number.ToString(), f, Brushes.DimGray, new PointF(30,2));

            Pen pen = new Pen(Color.Red);
            pen.Width = 1;
            // Endpoints start near x 30 and end near x 75 to 84, so the red line crosses the
            // digits drawn from x 30.
            g.DrawLine(pen, createRandom(30, 35), createRandom(2, 5), createRandom(75, 85), createRandom(10, 20));
            g.Dispose();
            f.Dispose();
            pen.Dispose();



            pbCaptcha.Image?.Dispose();
            pbCaptcha.Image = bm;
        }

        private int createRandom(int min, int max)
        {
            Random random = new Random();
            return random.Next(min, max);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Placeholder handling matches on exact text. The string here must stay identical to the
        /// one restored in the matching Leave handler.
        /// </summary>
        private void tbUsername_Enter(object sender, EventArgs e)
        {
            if (tbUsername.Text == "Kullanıcı Adı veya Abone No")
            {
                tbUsername.Text = "";
                tbUsername.ForeColor = Color.Black;
            }


        }

        private void tbUsername_Leave(object sender, EventArgs e)
        {
            if (tbUsername.Text == "")
            {
                tbUsername.Text = "Kullanıcı Adı veya Abone No";
                tbUsername.ForeColor = Color.Silver;
            }
        }

        private void tbCaptcha_Enter(object sender, EventArgs e)
        {
            if (tbCaptcha.Text == "Güvenlik Kodu")
            {
                tbCaptcha.Text = "";
                tbCaptcha.ForeColor = Color.Black;
            }
        }

        private void tbCaptcha_Leave(object sender, EventArgs e)
        {
            if (tbCaptcha.Text == "")
            {
                tbCaptcha.Text = "Güvenlik Kodu";
                tbCaptcha.ForeColor = Color.Silver;
            }
        }

        private void tbUsername_TextChanged(object sender, EventArgs e)
        {

        }

        private void tbPassword_Enter(object sender, EventArgs e)
        {
            if (tbPassword.Text == "Şifre")
            {
                tbPassword.Text = "";
                tbPassword.ForeColor = Color.Black;
            }
        }

        private void tbPassword_Leave(object sender, EventArgs e)
        {
            if (tbPassword.Text == "")
            {
                tbPassword.Text = "Şifre";
                tbPassword.ForeColor = Color.Silver;
            }
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {

        }

        private void pbCaptcha_Click(object sender, EventArgs e)
        {

        }

        private void btnGoNewAccount_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.sms-portal.example/abone/bilgilendirme.php");
        }

        private void pRefreshCaptcha_Click(object sender, EventArgs e)
        {
            loadCaptchaImage();
        }

        private void waitSecond()
        {
            // Runs 501 sleeps of 10 ms, about 5 seconds in total.
            for (int i = 0; i <= 500; i++)
            {
                Thread.Sleep(10);
            }
        }

        private void whenOpenSecurityVerification()
        {
            this.ControlBox = false;
        }

        public void btnTryLogin_Click(object sender, EventArgs e)
        {
            // Cleared first because a non-empty value after a successful login routes to the
            // verification dialog. A value left from an earlier attempt would do the same.
            Global.REFERENCECODE = "";
            // Exact text comparison against the last generated code.
            if(tbCaptcha.Text == number.ToString())
            {
                // After trimming, the username needs at least 4 characters and the password at
                // least 6. The username box's placeholder text is no username.
                if(tbUsername.Text != "Kullanıcı Adı veya Abone No" && tbUsername.Text.Trim().Length>3 && tbPassword.Text.Trim().Length > 5)
                {
                    try
                    {
                        loginLoading = new Loading();
                        loginLoading.Location = new Point(Location.X - 25, Location.Y + 75);
                        loginLoading.setTitle("Giriş yapılıyor.");
                        // The loading form runs its own message loop on a separate thread, so it
                        // keeps painting while the login call blocks this thread. It is aborted on
                        // both outcomes.
                        LOADINGTHREAD = new Thread(new ThreadStart((()=> Application.Run(loginLoading))));
                        LOADINGTHREAD.Start();


                        /* Login Api */
                        LoginAPI login = new LoginAPI();
                        string result = login.tryLogin(tbUsername.Text.Trim(),tbPassword.Text.Trim(),cbRememberMe.Checked);


                        if (result == "success")
                        {
                            LOADINGTHREAD.Abort();
                            // A reference code means a further verification step. The credentials
                            // and the remember choice are handed to that dialog.
                            if (Global.REFERENCECODE != "")
                            {
                              
                                verificationForm = new VerificationForm();
                                verificationForm.StartPosition = FormStartPosition.CenterScreen;
                                verificationForm.setLblCode(Global.REFERENCECODE);
                                verificationForm.setUser(tbUsername.Text.Trim(), tbPassword.Text.Trim(), cbRememberMe.Checked);
                                verificationForm.ShowDialog(this);
                                

                            }
                            else
                            {

                                // The outgoing lists are reset so nothing from an earlier session
                                // carries over. The form is hidden while account info and the
                                // approved list load, then closed and disposed.
                                this.Visible = false;
                                Global.OUTGOINGLIST = new List<Model.Outgoing>();
                                Global.OUTGOINGLISTOTHER = new List<Model.OutgoingOther>();
                             AccountInfoAPI accountAPI= new AccountInfoAPI();
                             accountAPI.getAccountInfo();
                                    /*--- Onaylı Başlık Listesi ---*/
                                ApprovedListAPI approvedList = new ApprovedListAPI();
                                approvedList.getApprovedList();

                                this.Close();
                                this.Dispose(true);
                            }

                        }
                        else
                        {
                            LOADINGTHREAD.Abort();
                            this.Visible = true;
                            loadCaptchaImage();
                            // The warning box is owned by a new TopMost form so it appears above
                            // the host window.
                            using (var owner = new System.Windows.Forms.Form { TopMost = true })
                                MessageBox.Show(owner, result, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                    catch(Exception ex)
                    {
                        LOADINGTHREAD?.Abort();
                        this.Visible = true;
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Lütfen Giriş Bilgilerini Eksiksiz Giriniz .");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Lütfen Güvenlik Kodunu Doğru Giriniz .");
                loadCaptchaImage();
            }
            // Every attempt ends with a fresh code, so a code is never valid twice.
            loadCaptchaImage();
        }
        public void closeLogin()
        {
            this.Visible = false;

            this.Close();

            this.Dispose(true);
        }
        private void lForgetPassword_Click(object sender, EventArgs e)
        {
            // The tooltip is attached only on click and removed on mouse leave, so it shows only
            // after a click.
            toolTip1.SetToolTip(this.lForgetPassword, "Sisteme kayıtlı cep telefonunuzdan\r\nsifre yazıp 0850 000 0 000'e gönderdiğinizde,\r\nabone numaranız ve yeni şifreniz\r\ncebinize gelecektir.");
        }

        private void lForgetPassword_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this.lForgetPassword, null);
        }

        private void tbCaptcha_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // This handler is wired to both the password and the security code boxes, so Enter
                // in either one submits.
                btnTryLogin.PerformClick();
            }
        }
    }
}
