/*
 * Drives the add-in as a user would: ribbon buttons, the cell context menu and the add-in's own
 * forms are pressed through controls found by name, and results are read from the ribbon, Global
 * and the job list the gateway returns. All tests share the fixture's gateway, sheet and add-in,
 * so anything one test changes, such as latency, settings or the logged-in user, has to be put
 * back by the constructor or by the test itself. Dialogs a test expects are answered through
 * Modals, and message-box texts are checked with Modals.Last. Several tests reach private fields
 * and handlers of the forms by reflection, so renaming those breaks the tests at run time, not at
 * compile time.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValdaVan.Api;
using ValdaVan.Helper;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValdaVan.Tests
{
    /// <summary>The jobs of the ribbon and the cell menu, through the add-in's own forms.</summary>
    [Collection("AddIn")]
    public class RibbonJobTests
    {
        readonly AddInFixture addIn;

        public RibbonJobTests(AddInFixture addIn)
        {
            this.addIn = addIn;
            // The login-form test raises the latency, so it is set back to zero before every test.
            addIn.Gateway.Latency = 0;
            HELPER.quitNow(true);
        }

        /// <summary>
        /// Find searches nested controls too; indexing [0] throws if no control has that name.
        /// </summary>
        static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        static string PopupText()
        {
            // Reads the result popup the last send left in Global.MESSAGERESPONSEPOPUP.
            return Get<Label>(Global.MESSAGERESPONSEPOPUP, "lblMessageResultDetail").Text;
        }

        static Model.Outgoing NewestJob()
        {
            // getOutgoingList fills Global.OUTGOINGLIST, where index 0 is the newest job.
            new OutgoingListAPI().getOutgoingList(1, "");
            return Global.OUTGOINGLIST[0];
        }

        /// <summary>Fills the column panel: phone column B, the text, a content type, then the preview.</summary>
        static void PrepareColumns(SendSMSFirstScreen form, string text, int contentType)
        {
            var phones = Get<ComboBox>(form, "cbPhoneColumns");
            // The column list is filled only after the screen reads the sheet, so messages are
            // pumped until "B" appears.
            AddInFixture.Wait(() => phones.Items.Contains("B"));
            phones.SelectedItem = "B";
            Get<RichTextBox>(form, "tbMessage1").Text = text;
            // The content type is chosen by index in the combo; every caller here passes 3 except
            // where a test needs another.
            Get<ComboBox>(form, "cbIYSColumns").SelectedIndex = contentType;
        }

        [Fact]
        public void StartShowsTheTabWithItsLoginGroupAndTheCellMenuItem()
        {
            Assert.Equal("SMS İşlemleri", addIn.Ribbon.Tabs.Single().Label);
            Assert.True(MainRibbon.GROUPLOGIN.Visible);
            Assert.False(MainRibbon.GROUPSIGNOUT.Visible);
            Assert.False(MainRibbon.GROUPUPDATE.Visible);
            // Start-up also adds an item to Excel's cell context menu, which the selected-cells
            // test later executes.
            Assert.Contains("SMS Gönder", addIn.Excel.CommandBars["Cell"].Controls.Select(c => c.Caption));
        }

        [Fact]
        public void LoginFormChecksCodeAndInputThenLogsInAndRemembers()
        {
            // Under Mono, aborting the loading thread before its window is up may close the open
            // forms or break the display, so the gateway answers as slowly as over a network, and
            // each call to it is the last on its form.
            addIn.Gateway.Latency = 500;
            // Null until the first attempt opens the form from the ribbon; after a refused attempt
            // the same form stays open and is reused.
            LoginForm form = null;
            Action<string, string, string> attempt = (user, password, captcha) =>
            {
                if (form == null) { addIn.Ribbon.btnMainLogin.PerformClick(); form = Global.LOGINSCREEN; }
                Get<TextBox>(form, "tbUsername").Text = user;
                Get<TextBox>(form, "tbPassword").Text = password;
                // A null captcha means the right one, read from the form's private field number;
                // the first attempt passes "1" and is refused with the security-code message.
                Get<TextBox>(form, "tbCaptcha").Text = captcha ?? typeof(LoginForm).GetField("number", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form).ToString();
                Click(form, "btnTryLogin");
            };

            attempt("demo", "demo1234", "1");
            Assert.Equal("Lütfen Güvenlik Kodunu Doğru Giriniz .", Modals.Last());
            // A three-letter user name is refused as incomplete input.
            attempt("dem", "demo1234", null);
            Assert.Equal("Lütfen Giriş Bilgilerini Eksiksiz Giriniz .", Modals.Last());
            attempt("demo", "yanlis123", null);
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", Modals.Last());
            Assert.Null(Global.USER);

            // The ribbon press is repeated and the form taken again from Global.LOGINSCREEN, so
            // the remember box is ticked on the form that makes the last attempt.
            addIn.Ribbon.btnMainLogin.PerformClick();
            form = Global.LOGINSCREEN;
            Get<CheckBox>(form, "cbRememberMe").Checked = true;
            attempt("demo", "demo1234", null);
            // A successful login disposes the form.
            Assert.True(form.IsDisposed);
            Assert.Equal("ALİ YILMAZ ", MainRibbon.LABELACCOUNTNAME.Label);
            Assert.Equal("Çıkış yap (8501112233)", MainRibbon.BTNSIGNOUT.Label);
            Assert.False(MainRibbon.GROUPLOGIN.Visible);

            // With remember ticked, a fresh LoginForm loads the saved name and password and ticks
            // the box again.
            var next = new LoginForm();
            Assert.Equal("demo", Get<TextBox>(next, "tbUsername").Text);
            Assert.Equal("demo1234", Get<TextBox>(next, "tbPassword").Text);
            Assert.True(Get<CheckBox>(next, "cbRememberMe").Checked);

            // "Şifremi unuttum" tells how to get a new password only after a click, until the mouse leaves.
            var tip = (ToolTip)typeof(LoginForm).GetField("toolTip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(next);
            var forgot = Get<Label>(next, "lForgetPassword");
            // Calls the protected Control.OnClick or OnMouseLeave by reflection, raising the
            // events a user would raise.
            Action<string> raise = name => typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(forgot, new object[] { EventArgs.Empty });
            Assert.Equal("", tip.GetToolTip(forgot));
            raise("OnClick");
            Assert.Contains("0850 000 0 000", tip.GetToolTip(forgot));
            raise("OnMouseLeave");
            Assert.Equal("", tip.GetToolTip(forgot));
            next.Dispose();
        }

        [Fact]
        public void RibbonButtonLogsInSilentlyWithSavedCredentials()
        {
            // The login saves the credentials; after quitNow(false) the outgoing button has to log
            // in from them without any form and open the report grid.
            Assert.Equal("success", new LoginAPI().tryLogin("demo", "demo1234", true));
            HELPER.quitNow(false);

            addIn.Ribbon.btnMainOutgoing.PerformClick();
            Assert.Equal("8501112233", Global.USER.SUBSCRIBER);
            Assert.True(MainRibbon.outgoingDataGrid.Visible);
        }

        [Fact]
        public void SendFromColumnsFillsPlaceholdersAndListsTheJob()
        {
            // With no default sender ("0") and in content-type mode 2 the screen offers the
            // content types and asks for a sender.
            GatewayApiTests.LogIn();
            Global.USER.DEFAULTSENDERNAME = "0";
            Global.USER.IYSMODE = "2";
            addIn.Ribbon.btnMainSendSMS.PerformClick();
            SendSMSFirstScreen form = Global.SENDSMSFIRSTSCREEN;
            Click(form, "btnFirstNext");
            PrepareColumns(form, "Merhaba", 3);
            Click(form, "btnReadySMS");
            // With the default sender set to "0" no sender is chosen, so the ready step stops with
            // this message.
            Assert.Equal("Gönderici adınızı seçiniz.", Modals.Last());
            form.Close();

            // A second LogIn reloads the account from the gateway, undoing both overrides above.
            GatewayApiTests.LogIn();
            addIn.Ribbon.btnMainSendSMS.PerformClick();
            form = Global.SENDSMSFIRSTSCREEN;
            Click(form, "btnFirstNext");
            Get<RadioButton>(form, "rbOtherMessage").Checked = true;
            // A column added past the length limit cuts the text, though the filled text is shorter.
            var box = Get<RichTextBox>(form, "tbMessage1");
            // Setting a short text first lets the box's MaxLength be read.
            box.Text = "{A}";
            int max = box.MaxLength;
            // The text is 9 + (max − 11) = max − 2 characters, so adding the three-character {A}
            // would make max + 1; the length is expected to be max − 2 after the column is chosen.
            box.Text = "{A}{A}{A}" + new string('x', max - 11);
            Get<ComboBox>(form, "cbMessageColumns").SelectedItem = "A";
            Assert.Equal(max - 2, box.Text.Length);
            PrepareColumns(form, "Sayın ", 3);
            Get<ComboBox>(form, "cbMessageColumns").SelectedItem = "A";
            Get<RichTextBox>(form, "tbMessage1").Text += ", kampanyamız başladı.";
            // Index 1 is the first approved URL, since index 0 is the "Seçiniz" placeholder.
            Get<ComboBox>(form, "cbApprovedColumns1").SelectedIndex = 1;
            Click(form, "btnReadySMS");
            // Column B has two valid numbers below the header, and the filled text fits one part.
            Assert.Equal("2 Numaraya / 1 Boy SMS", Get<TextBox>(form, "tbLength").Text);

            Get<CheckBox>(form, "cbNoIYSaccept").Checked = true;
            Click(form, "btnSendSms");
            Assert.Equal("Mesaj gönderme işleminiz başlamıştır.", PopupText());
            var job = NewestJob();
            // The placeholder is filled from the first data row's column A, Turkish letters are
            // replaced and the chosen URL is appended after a space.
            Assert.Equal("Sayin Ali, kampanyamiz basladi. https://valdavan.example/kampanya", job.Message);
            Assert.Equal("VALDAVAN", job.Sendername);
            Assert.Equal("2", job.Getsmscount.Trim());
        }

        [Fact]
        public void SendFromAMessageColumnGivesEachNumberItsRowText()
        {
            GatewayApiTests.LogIn();
            addIn.Ribbon.btnMainSendSMS.PerformClick();
            SendSMSFirstScreen form = Global.SENDSMSFIRSTSCREEN;
            Click(form, "btnFirstNext");
            // With an empty text and a message column chosen, each number gets its own row's cell
            // from column A as the text.
            PrepareColumns(form, "", 3);
            Get<ComboBox>(form, "cbDirectMessageColumns").SelectedItem = "A";
            Click(form, "btnReadySMS");
            Get<CheckBox>(form, "cbNoIYSaccept").Checked = true;
            Click(form, "btnSendSms");
            Assert.Equal("Mesaj gönderme işleminiz başlamıştır.", PopupText());
            Assert.Equal("Ali", NewestJob().Message);
        }

        [Fact]
        public void SendToSelectedCellsSendsOneTextToTheValidNumbers()
        {
            GatewayApiTests.LogIn();
            // Rows 1 to 4 of column B include the header and the too-short number; both are
            // dropped and the other two are normalised as numberControl does.
            addIn.Excel.ActiveWindow.RangeSelection = new Excel.Range(addIn.Sheet, 1, 2, 4, 2, Excel.RangeUnit.Cells);
            // Executing the menu item plays a user's click on the cell menu, which opens the send
            // screen for the selection.
            addIn.Excel.CommandBars["Cell"].Controls.OfType<Microsoft.Office.Core.CommandBarButton>().Single(c => c.Caption == "SMS Gönder").Execute();
            Assert.Equal(new[] { "05551112233", "5324445566" }, Global.SELECTEDCOLUMNVALUES);

            SendSMSFirstScreen form = Global.SENDSMSFIRSTSCREEN;
            // A per-row text prepared in column mode, then left for the selected numbers.
            Get<RadioButton>(form, "rbColumns").Checked = true;
            Click(form, "btnSetSMSChoice");
            Click(form, "btnFirstNext");
            Get<RadioButton>(form, "rbOtherMessage").Checked = true;
            PrepareColumns(form, "Sayın {A}", 3);
            Click(form, "btnReadySMS");
            // The back buttons return to the choice panel; the empty-message refusal below shows
            // the column-mode text does not carry over to the numbers panel.
            Click(form, "btnLastBack");
            Click(form, "btnGoSetSMSBefore");
            Click(form, "btnGoSMSChoice");

            Get<RadioButton>(form, "rbNumbers").Checked = true;
            Click(form, "btnSetSMSChoice");
            Click(form, "btnFirstNext");
            // The numbers panel lists the two valid selected numbers.
            Assert.Equal(2, Get<ListBox>(form, "lbNumbers").Items.Count);
            Get<ComboBox>(form, "cbIYSColumns2").SelectedIndex = 1;
            Click(form, "btnReadySMS2");
            Assert.Equal("Boş mesaj gönderemezsiniz.", Modals.Last());
            Get<RichTextBox>(form, "tbMessage2").Text = "Toplantı yarın";
            Click(form, "btnReadySMS2");
            Click(form, "btnSendSms");
            Assert.Equal("Mesaj gönderme işleminiz başlamıştır.", PopupText());
            var job = NewestJob();
            Assert.Equal("Toplanti yarin", job.Message);
            // For content type 1 the count text carries the content type on a second line.
            Assert.Equal("2\n(Bireysel Ticari İçerik)", job.Getsmscount.Trim());
        }

        [Fact]
        public void ResultPopupRetriesTheKeptMessageThenOpensANewOne()
        {
            GatewayApiTests.LogIn();
            addIn.Ribbon.btnMainSendSMS.PerformClick();
            SendSMSFirstScreen form = Global.SENDSMSFIRSTSCREEN;
            Click(form, "btnFirstNext");
            Get<RadioButton>(form, "rbOtherMessage").Checked = true;
            PrepareColumns(form, "Tekrar deneme", 3);
            Click(form, "btnReadySMS");
            Get<CheckBox>(form, "cbNoIYSaccept").Checked = true;
            // Kept so the real gateway can be restored after the broken address is used.
            string root = Properties.Settings.Default.BaseUrl;
            // The send address answers a server error.
            var broken = new HttpListener();
            broken.Prefixes.Add("http://127.0.0.1:" + AddInFixture.FreePort() + "/");
            broken.Start();
            // Only one request is waited for, answered with status 500 and closed.
            broken.BeginGetContext(r => { var c = broken.EndGetContext(r); c.Response.StatusCode = 500; c.Response.Close(); }, null);
            // Only the send address changes; login and version calls still reach the gateway.
            Properties.Settings.Default["SendSmsUrl"] = broken.Prefixes.Single();
            // Cleared so the popup read after the send is known to be the one this send opened.
            Global.MESSAGERESPONSEPOPUP = null;
            Click(form, "btnSendSms");
            broken.Close();
            var failed = Global.MESSAGERESPONSEPOPUP;
            Assert.Equal("İşlem Başarısız", Get<Label>(failed, "lblMessageResultTitle").Text);
            Assert.Equal("Tekrar Dene", Get<Button>(failed, "btnGoNewMessage").Text);

            // A retry leaves no "please wait" window behind.
            AddInFixture.PointAt(root);
            // The count of Loading windows before and after the retry has to match.
            int loadings = Application.OpenForms.OfType<Loading>().Count();
            Click(failed, "btnGoNewMessage");
            Assert.Equal(loadings, Application.OpenForms.OfType<Loading>().Count());
            Assert.Equal("İşlem Başarılı", Get<Label>(Global.MESSAGERESPONSEPOPUP, "lblMessageResultTitle").Text);
            Assert.Equal("Tekrar deneme", NewestJob().Message);

            Click(Global.MESSAGERESPONSEPOPUP, "btnGoNewMessage");
            // On success the same button opens a fresh first screen rather than reusing the old
            // one.
            Assert.NotSame(form, Global.SENDSMSFIRSTSCREEN);
            Assert.True(Global.SENDSMSFIRSTSCREEN.Visible);
        }

        [Fact]
        public void RetryTurnsOffAtTheFourthFailureInARowAndASuccessResetsTheCount()
        {
            SendSMSFirstScreen.SMSLOADINGTHREAD = new System.Threading.Thread(() => { });
            // Shows the popup for one response code and returns whether its retry button is
            // enabled, closing the popup each time.
            Func<string, bool> retryOn = code =>
            {
                HELPER.messageResponse(code);
                bool on = Get<Button>(Global.MESSAGERESPONSEPOPUP, "btnGoNewMessage").Enabled;
                Global.MESSAGERESPONSEPOPUP.Close();
                return on;
            };
            // The second run sees the same pattern only because the "00" success at its start
            // resets the failure count.
            for (int run = 0; run < 2; run++)
            {
                // A success first clears any count left by earlier tests; then three failures keep
                // retry on and the fourth turns it off.
                retryOn("00");
                Assert.Equal(new[] { true, true, true, false }, new[] { "404", "30", "70", "404" }.Select(retryOn).ToArray());
            }
        }

        [Fact]
        public void ScheduledSendChecksTheWindowThenWaitsAsAJob()
        {
            GatewayApiTests.LogIn();
            addIn.Ribbon.btnMainSendSMS.PerformClick();
            SendSMSFirstScreen form = Global.SENDSMSFIRSTSCREEN;
            // Choosing a later send time shows the date and time pickers before the sender step.
            Get<RadioButton>(form, "rbNext").Checked = true;
            Click(form, "btnFirstNext");
            DateTime tomorrow = DateTime.Today.AddDays(1);
            // A start an hour in the past is refused.
            Get<DateTimePicker>(form, "dtpStart").Value = DateTime.Now.AddHours(-1);
            Get<DateTimePicker>(form, "dtpStartTime").Value = DateTime.Now.AddHours(-1);
            Click(form, "btnGoSenderName");
            Assert.Equal("İleri bir saat seçiniz.", Modals.Last());

            Get<DateTimePicker>(form, "dtpStart").Value = tomorrow;
            Get<DateTimePicker>(form, "dtpStartTime").Value = tomorrow.AddHours(10);
            // A half-hour window from 10:00 is refused; once the end moves to 14:00 the step
            // passes.
            Get<DateTimePicker>(form, "dtpFinish").Value = tomorrow;
            Get<DateTimePicker>(form, "dtpFinishTime").Value = tomorrow.AddHours(10).AddMinutes(30);
            Click(form, "btnGoSenderName");
            Assert.StartsWith("Başlangıç ve bitiş zamanı", Modals.Last());

            Get<DateTimePicker>(form, "dtpFinishTime").Value = tomorrow.AddHours(14);
            Click(form, "btnGoSenderName");
            Get<RadioButton>(form, "rbOtherMessage").Checked = true;
            PrepareColumns(form, "Yarın görüşmek üzere", 3);
            Click(form, "btnReadySMS");
            Get<CheckBox>(form, "cbNoIYSaccept").Checked = true;
            Click(form, "btnSendSms");
            Assert.Equal("Mesajınız belirlediğiniz tarihte gönderilecektir.", PopupText());
            var job = NewestJob();
            Assert.Equal("İptal Et", job.DetailButtonText);
            // The job's date starts with tomorrow at 10:00, the start chosen above.
            Assert.StartsWith(tomorrow.ToString("dd.MM.yyyy") + " 10:00", job.Date);
        }

        [Fact]
        public void ReportsShowDetailOfASentJobAndCancelAScheduledOne()
        {
            GatewayApiTests.LogIn();
            SendSMSFirstScreen.SMSLOADINGTHREAD = new System.Threading.Thread(() => { });
            // One job starts now and one tomorrow; sent in that order, row 0 of the report is
            // tomorrow's scheduled job and row 1 is today's.
            foreach (var start in new[] { DateTime.Now, DateTime.Now.AddDays(1) })
            {
                var message = new Model.Message { SENDERNAME = "VALDAVAN", DIRECTMESSAGE = "Rapor", STARTTIME = start.ToString("ddMMyyyyHHmm"), ENDTIME = start.AddHours(2).ToString("ddMMyyyyHHmm") };
                message.XML.Add("<no>5551112233</no>");
                new SendSMSAPI().sendSMS(message);
            }

            addIn.Ribbon.btnMainOutgoing.PerformClick();
            OutgoingDataGrid reports = MainRibbon.outgoingDataGrid;
            var grid = Get<DataGridView>(reports, "dgvOutgoing");
            // Calls the grid's private click handler by reflection for column 4, the button column
            // of the given row.
            Action<int> press = row => typeof(OutgoingDataGrid).GetMethod("dgvOutgoing_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(reports, new object[] { grid, new DataGridViewCellEventArgs(4, row) });
            Assert.Equal("İptal Et", grid[4, 0].Value);
            Assert.Equal("Detay", grid[4, 1].Value);

            press(1);
            Assert.Equal("Toplam : 1   İletildi : 1", Get<Label>(reports, "lblDetail").Text);
            Assert.Equal("5551112233   İletildi", Get<ListBox>(reports, "lbDetailNumbers").Items[0]);

            // Pressing the button of the scheduled row cancels it, which changes its status and
            // removes the detail.
            press(0);
            Assert.Equal("İptal Edildi", grid[3, 0].Value);
            Assert.Equal("Detay Yok", grid[4, 0].Value);
        }

        [Fact]
        public void AssetsShowBillAndDebtFromTheRows()
        {
            GatewayApiTests.LogIn();
            addIn.Ribbon.btnMainGoFinance.PerformClick();
            // The amounts are shown with a comma as the decimal separator.
            Assert.Equal("Güncel Fatura : 150,75 TL", Get<Label>(MainRibbon.stock, "lblActualBill").Text);
            Assert.Equal("Toplam Borç : 215,75 TL", Get<Label>(MainRibbon.stock, "lblTotalDept").Text);
        }

        [Fact]
        public void NewerVersionLocksTheButtonsAndNamesIt()
        {
            string root = Properties.Settings.Default.BaseUrl;
            // A copy of the data file with the first version raised to code 10 is written to a
            // temporary file, and StartGateway points the settings at a second gateway serving it.
            var data = JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "gateway-data.json")));
            data["versions"][0]["versioncode"] = 10;
            data["versions"][0]["version"] = "2.1.8";
            string file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            var newer = AddInFixture.StartGateway(file);
            try
            {
                string shown = null;
                // A one-time answer reads the version label of the update dialog and closes it.
                Modals.Answer<HaveUpdateForm>(f => { shown = Get<Label>(f, "lblVersion").Text; f.Close(); });
                addIn.Ribbon.btnUpdate.PerformClick();
                // A newer version disables sending and shows the update group.
                Assert.False(MainRibbon.BTNMAINSENDSMS.Enabled);
                Assert.True(MainRibbon.GROUPUPDATE.Visible);
                Assert.StartsWith("Yeni sürüm mevcut : v2.1.8", shown);
            }
            finally
            {
                // The original gateway is restored and the version check run again, so later tests
                // find the buttons enabled, as the assertion after finally checks.
                newer.Stop();
                File.Delete(file);
                AddInFixture.PointAt(root);
                addIn.Ribbon.versionCheck();
            }
            Assert.True(MainRibbon.BTNMAINSENDSMS.Enabled);
        }

        [Fact]
        public void SignOutForgetsTheUser()
        {
            Assert.Equal("success", new LoginAPI().tryLogin("demo", "demo1234", true));
            // The quit dialog gets a one-time answer: tick forget-me and press exit.
            Modals.Answer<QuitForm>(f => { Get<CheckBox>(f, "cbForgetMe").Checked = true; Click(f, "btnExit"); });

            addIn.Ribbon.btnSignOutt.PerformClick();
            Assert.Null(Global.USER);
            // Forgetting the user also clears the saved user name, not only the logged-in user.
            Assert.Equal("", Global.SAVEDPERSONUSERNAME);
            Assert.True(MainRibbon.GROUPLOGIN.Visible);
        }
    }
}
