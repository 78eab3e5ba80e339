using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ValdaVan
{
    public partial class MessageResponsePopup : System.Windows.Forms.Form
    {
        public MessageResponsePopup()
        {
            InitializeComponent();
            // Makes the popup a child of the Excel window through its handle, so it stays with
            // Excel.
            SetParent(this.Handle, (IntPtr)Globals.ThisAddIn.Application.Hwnd);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            using (Graphics graphics = this.CreateGraphics())
                this.Font = new System.Drawing.Font(this.Font.Name, (float)((7.2 * 110) / graphics.DpiX),
                       this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
        }

        [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);



        private bool success = false;

        /// <summary>
        /// Closing also closes the first send screen and any loading form still shown.
        /// </summary>
        public void btnCloseMessageResult_Click(object sender, EventArgs e)
        {
            Helper.Global.SENDSMSFIRSTSCREEN.closeSendSmsFirstScreen();
            Helper.Global.closeLoading();
            this.Close();
        }

        public void btnGoNewMessage_Click(object sender, EventArgs e)
        {
            // The success flag set in setDesign decides whether this button opens a new message or
            // retries the send.
            if (success)
            {

                this.Visible = false;

                Helper.Global.SENDSMSFIRSTSCREEN = new SendSMSFirstScreen();
                Helper.Global.SENDSMSFIRSTSCREEN.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                SetParent(Helper.Global.SENDSMSFIRSTSCREEN.Handle, (IntPtr)Globals.ThisAddIn.Application.Hwnd);


                Helper.Global.SENDSMSFIRSTSCREEN.Show();
                this.Close();
            }
            else
            {
                this.Visible = false;
                Api.SendSMSAPI api = new Api.SendSMSAPI();
                Loading messageLoading = new Loading();
                messageLoading.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                messageLoading.setTitle("Mesaj Gönderiliyor.");
                // The loading form is shown on its own thread for about one second and closed there
                // before the send runs on this thread.
                Thread th = new Thread(new ThreadStart((() => Application.Run(messageLoading))));
                th.Start();
                Helper.HELPER.wait(1000);

                messageLoading.Invoke(new MethodInvoker(messageLoading.Close));
                // Resends the message kept in the global state.
                api.sendSMS(Helper.Global.mMESSAGE);
                this.Close();
            }



        }

        public void setDesign(bool isSuccess,string Description)
        {
            this.success = isSuccess;
            if (isSuccess)
            {
                // A success resets the failure count, so the retry limit applies only to
                // consecutive failures.
                Helper.Global.COUNTTRY = 0;

                this.pbSituation.Image = Properties.Resources.success;
                this.lblMessageResultTitle.Text = "İşlem Başarılı";
                Helper.Global.SENDSMSFIRSTSCREEN.closeSendSmsFirstScreen();
                

                this.btnGoNewMessage.Text = "Yeni Mesaj";
            }
            else
            {
                this.pbSituation.Image = Properties.Resources.error;
                this.lblMessageResultTitle.Text = "İşlem Başarısız";




                this.btnGoNewMessage.Text = "Tekrar Dene";
                // Counts failures. The retry button is disabled once the count reaches 4, which
                // allows three retries after the first failure.
                Helper.Global.COUNTTRY++;
                if(Helper.Global.COUNTTRY >= 4)
                {
                    this.btnGoNewMessage.Enabled = false;
                }
                else
                {
                    this.btnGoNewMessage.Enabled = true;
                }
            }

            this.lblMessageResultDetail.Text = Description;
        }

        private void MessageResponsePopup_Load(object sender, EventArgs e)
        {
            Activate();
            // Any loading form left from the send is closed once the result is shown.
            Helper.Global.closeLoading();
        }

     
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
