/*
 * Second login step. The caller passes in the reference code through setLblCode and the typed
 * credentials through setUser before showing the form. On Verify, the typed code and the reference
 * code are posted to /Verification. On success, the pending Global.USERNOTVERIFICATION user is
 * logged in through LoginAPI.logIn, the report lists are reset, account info and the approved list
 * are fetched, and this form and the login screen close. On failure, the message is shown and the
 * pending user stays as it was, so the user can try again.
 */
using Newtonsoft.Json.Linq;
using ValdaVan.Api;
using ValdaVan.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ValdaVan
{
    /// <summary>
    /// The second login step: the gateway sends a code to the user's phone for the reference code
    /// shown here, and the login ends once that code is accepted.
    /// </summary>
    public class VerificationForm : Form
    {
        private Label lblInfo;
        private Label lblCode;
        private TextBox tbCode;
        private Button btnVerify;
        private IContainer components = null;

        /// <summary>
        /// These start empty; checkCode sends referenceCode as it is, so setLblCode must run before
        /// Verify is pressed.
        /// </summary>
        private string referenceCode = "";
        /// <summary>
        /// Held unencrypted only to be handed to LoginAPI.logIn, which encrypts them when
        /// rememberMe is set.
        /// </summary>
        private string username = "";
        private string password = "";
        private bool rememberMe = false;

        public VerificationForm()
        {
            InitializeComponent();
        }

        public void setLblCode(string referenceCode)
        {
            this.referenceCode = referenceCode;
            lblCode.Text = "Referans Kodu : " + referenceCode;
        }

        public void setUser(string username, string password, bool rememberMe)
        {
            this.username = username;
            this.password = password;
            this.rememberMe = rememberMe;
        }

        /// <summary>
        /// Returns "success" or the gateway's message.
        /// </summary>
        private string checkCode(string code)
        {
            var request = (HttpWebRequest)WebRequest.Create(GlobalAPI.BASEURL + "/Verification");
            request.ContentType = "application/json";
            request.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // The body is {"verification":{"header":{"referencecode","code"}}}.
                    JObject header = new JObject(new JProperty("referencecode", referenceCode), new JProperty("code", code));
                    streamWriter.Write(new JObject(new JProperty("verification", new JObject(new JProperty("header", header)))).ToString());
                }
                // HTTP error statuses throw here and end in the catch, the same as network
                // failures.
                using (var streamReader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    var jsonFormat = JObject.Parse(streamReader.ReadToEnd());
                    // Status "0" means the code was refused; the gateway's message is returned for
                    // display.
                    if (jsonFormat["verificationresp"]["header"]["status"].ToString() == "0")
                    {
                        return jsonFormat["verificationresp"]["header"]["message"].ToString();
                    }
                    return "success";
                }
            }
            catch (Exception)
            {
                return "Sunucuya bağlanılamadı. Lütfen internet bağlantınızı kontrol ediniz.";
            }
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Trim drops spaces around a pasted code; an empty box is still sent.
            string result = checkCode(tbCode.Text.Trim());
            if (result != "success")
            {
                MessageBox.Show(new Form { TopMost = true }, result, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning keeps the form open for another try with the same reference code.
                return;
            }

            // The login ends as LoginForm ends one without a second step.
            LoginAPI.logIn(Global.USERNOTVERIFICATION, username, password, rememberMe);
            // Empty report lists mean the reports form starts without rows left from an earlier
            // login.
            Global.OUTGOINGLIST = new System.Collections.Generic.List<Model.Outgoing>();
            Global.OUTGOINGLISTOTHER = new System.Collections.Generic.List<Model.OutgoingOther>();
            new AccountInfoAPI().getAccountInfo();
            new ApprovedListAPI().getApprovedList();
            // The fetches above finish before this dialog closes.
            Close();
            try
            {
                // Any exception here, such as a null LOGINSCREEN, is swallowed; the login is
                // already complete.
                Global.LOGINSCREEN.closeLogin();
            }
            catch (Exception) { }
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
            lblInfo = new Label();
            lblCode = new Label();
            tbCode = new TextBox();
            btnVerify = new Button();
            SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.Location = new Point(20, 15);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(290, 30);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "Cep telefonunuza gönderilen doğrulama kodunu giriniz.";
            // 
            // lblCode
            // 
            lblCode.AutoSize = true;
            lblCode.Location = new Point(20, 50);
            lblCode.Name = "lblCode";
            lblCode.TabIndex = 1;
            lblCode.Text = "Referans Kodu : ";
            // 
            // tbCode
            // 
            tbCode.Location = new Point(20, 75);
            tbCode.Name = "tbCode";
            tbCode.Size = new Size(180, 20);
            tbCode.TabIndex = 2;
            // 
            // btnVerify
            // 
            btnVerify.Cursor = Cursors.Hand;
            btnVerify.Location = new Point(210, 73);
            btnVerify.Name = "btnVerify";
            btnVerify.Size = new Size(100, 23);
            btnVerify.TabIndex = 3;
            btnVerify.Text = "Doğrula";
            btnVerify.UseVisualStyleBackColor = true;
            btnVerify.Click += new EventHandler(btnVerify_Click);
            // 
            // VerificationForm
            // 
            AcceptButton = btnVerify;
            ClientSize = new Size(330, 115);
            Controls.Add(btnVerify);
            Controls.Add(tbCode);
            Controls.Add(lblCode);
            Controls.Add(lblInfo);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "VerificationForm";
            Text = "Güvenlik Doğrulaması";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
