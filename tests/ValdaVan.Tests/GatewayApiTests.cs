/*
 * Calls the add-in's gateway API classes directly against the local gateway and checks the globals
 * and ribbon controls they fill. xUnit makes a new instance per test, so the constructor clears
 * Global.USER before every test and each one starts logged out. LogIn runs the sequence most tests
 * need, login then account info then approved list, which together fill Global with the user,
 * sender names, length rules and approved URLs. Expected values come from the gateway's data file,
 * so these assertions and that file must change together.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValdaVan.Api;
using ValdaVan.Helper;
using Xunit;

namespace ValdaVan.Tests
{
    /// <summary>The add-in's calls to the gateway, against the stand-in.</summary>
    [Collection("AddIn")]
    public class GatewayApiTests
    {
        readonly AddInFixture addIn;

        public GatewayApiTests(AddInFixture addIn)
        {
            this.addIn = addIn;
            Global.USER = null;
        }

        public static void LogIn()
        {
            // Account info and the approved list need a logged-in user, so they are fetched after
            // the login succeeds.
            Assert.Equal("success", new LoginAPI().tryLogin("demo", "demo1234", false));
            new AccountInfoAPI().getAccountInfo();
            new ApprovedListAPI().getApprovedList();
        }

        static Model.Message Message(string sender, string text, params string[] numbers)
        {
            // Times are written as ddMMyyyyHHmm, and the end is 21 hours after the start, giving a
            // window that is open now.
            var message = new Model.Message { SENDERNAME = sender, DIRECTMESSAGE = text, STARTTIME = DateTime.Now.ToString("ddMMyyyyHHmm"), ENDTIME = DateTime.Now.AddHours(21).ToString("ddMMyyyyHHmm") };
            // Each number is wrapped in its own no element before it goes into the message's XML
            // list.
            message.XML.AddRange(numbers.Select(n => "<no>" + n + "</no>"));
            return message;
        }

        [Fact]
        public void LoginAcceptsTheRightPasswordOnly()
        {
            // A wrong password returns the error text instead of "success" and leaves no user set.
            Assert.Equal("Kullanıcı adı veya şifre hatalı.", new LoginAPI().tryLogin("demo", "yanlis123", false));
            Assert.Null(Global.USER);

            // A subscriber number works as a user name; the password is kept encrypted, and
            // Codify.DecryptString gives the original back.
            Assert.Equal("success", new LoginAPI().tryLogin("8501112233", "demo1234", false));
            Assert.Equal("8501112233", Global.USER.SUBSCRIBER);
            Assert.Equal("demo1234", Codify.DecryptString(Global.USER.PASSWORD));
            // A login also switches the ribbon groups: sign-out shown, login hidden.
            Assert.True(MainRibbon.GROUPSIGNOUT.Visible);
            Assert.False(MainRibbon.GROUPLOGIN.Visible);
        }

        [Fact]
        public void SecondStepTakesOnlyTheCodeSentToThePhone()
        {
            // The gateway prints the verification code to the console, so standard output is
            // captured during the login and restored in finally even if the assertion fails.
            var console = Console.Out;
            var log = new StringWriter();
            Console.SetOut(log);
            try { Assert.Equal("success", new LoginAPI().tryLogin("guvenli", "guvenli12", false)); }
            finally { Console.SetOut(console); }
            // For this account the login still returns "success" but only sets a reference code;
            // the user stays null until the second step.
            Assert.NotEqual("", Global.REFERENCECODE);
            Assert.Null(Global.USER);
            // The pattern takes the six digits printed after this reference code in the captured
            // output.
            string code = Regex.Match(log.ToString(), "referans " + Global.REFERENCECODE + "\\): (\\d{6})").Groups[1].Value;

            var form = new VerificationForm();
            form.setLblCode(Global.REFERENCECODE);
            form.setUser("guvenli", "guvenli12", false);
            form.Show();
            var tbCode = (TextBox)form.Controls.Find("tbCode", true)[0];
            var btnVerify = (Button)form.Controls.Find("btnVerify", true)[0];
            // A wrong code is any six digits but the real one: 111111 if the real code happens to
            // be 000000, else 000000.
            tbCode.Text = code == "000000" ? "111111" : "000000";
            btnVerify.PerformClick();
            // The error appears in a message box, which Modals answers and records.
            Assert.Equal("Doğrulama kodu hatalı.", Modals.Last());
            Assert.Null(Global.USER);

            tbCode.Text = code;
            btnVerify.PerformClick();
            // On success the user object held aside before verification becomes Global.USER
            // itself, not a copy.
            Assert.Same(Global.USERNOTVERIFICATION, Global.USER);
            Assert.Equal("8504445566", Global.USER.SUBSCRIBER);
            // setName upper-cases the name and ends it with a space, so the label keeps that
            // trailing space.
            Assert.Equal("AYŞE KAYA ", MainRibbon.LABELACCOUNTNAME.Label);
        }

        [Fact]
        public void AccountInfoLoadsNamesSenderNamesAndRules()
        {
            LogIn();
            Assert.Equal("ALİ YILMAZ ", MainRibbon.LABELACCOUNTNAME.Label);
            Assert.Equal("Çıkış yap (8501112233)", MainRibbon.BTNSIGNOUT.Label);
            // The list holds the subscriber number first and then the sender names the account may
            // use.
            Assert.Equal(new[] { "8501112233", "VALDAVAN" }, Global.SENDERNAMELIST);
            Assert.Equal("VALDAVAN", Global.USER.DEFAULTSENDERNAME);
            Assert.Equal("ÇĞİÖŞÜçğıöşü", Global.TURKISHCHARACTERS);
            // These counts come from the length rules the gateway sent during LogIn, not from the
            // table HelperTests sets.
            Assert.Equal(1, HELPER.messageCalcLength(160, 0, 70));
            Assert.Equal(2, HELPER.messageCalcLength(156, 0, 60));
        }

        [Fact]
        public void ApprovedListStartsWithSeciniz()
        {
            LogIn();
            // "Seçiniz" is put first as a placeholder, ahead of the approved URLs the gateway
            // returned.
            Assert.Equal(new[] { "Seçiniz", "https://valdavan.example/kampanya", "https://valdavan.example/iptal" }, Global.APPROVEDLIST.Select(a => a.MESSAGEURL));
        }

        [Fact]
        public void DebtsAreSummedFromTheRows()
        {
            LogIn();
            new BringDeptAPI().getDept();
            // Compared to two decimal places; the total includes debt beyond the current bill.
            Assert.Equal(150.75f, Global.ACTUALBILL, 2);
            Assert.Equal(215.75f, Global.TOTALDEPT, 2);
        }

        [Fact]
        public void SendIsAcceptedAndListedOrRefusedForAnUnknownSender()
        {
            LogIn();
            // sendSMS works with SendSMSFirstScreen.SMSLOADINGTHREAD, so an idle thread is put
            // there when the API is called without the screen.
            SendSMSFirstScreen.SMSLOADINGTHREAD = new System.Threading.Thread(() => { });
            // A sender name the account doesn't have is refused, and the reason shows in the
            // result popup.
            new SendSMSAPI().sendSMS(Message("BILINMEYEN", "Merhaba", "5551112233"));
            var popup = Global.MESSAGERESPONSEPOPUP;
            Assert.Equal("Mesaj başlığınız sistemde tanımlı olmadığından dolayı gönderilememiştir.", popup.Controls.Find("lblMessageResultDetail", true)[0].Text);
            popup.Close();

            new SendSMSAPI().sendSMS(Message("VALDAVAN", "Merhaba dunya", "5551112233", "5324445566"));
            // Page one lists the newest job first, at index 0.
            new OutgoingListAPI().getOutgoingList(1, "");
            var newest = Global.OUTGOINGLIST[0];
            Assert.Equal("Merhaba dunya", newest.Message);
            Assert.Equal("VALDAVAN", newest.Sendername);
            Assert.Equal("Detay", newest.DetailButtonText);
            // Two numbers give a count of 2; the text may carry whitespace, hence Trim.
            Assert.Equal("2", newest.Getsmscount.Trim());
        }

        [Fact]
        public void JobListFetchesPageTwoWhenPageOneIsFull()
        {
            LogIn();
            SendSMSFirstScreen.SMSLOADINGTHREAD = new System.Threading.Thread(() => { });
            // Eleven sends are one more than a page of ten holds.
            for (int i = 0; i < 11; i++)
                new SendSMSAPI().sendSMS(Message("VALDAVAN", "Sayfa " + i, "5551112233"));
            Global.MESSAGERESPONSEPOPUP = null;
            var firstPage = new OutgoingListAPI().getOutgoingList(1, "");
            // getOutgoingList returns only page one, but because that page is full it also fetches
            // page two into Global.OUTGOINGLIST, which OUTGOINGLISTOTHER matches in count.
            Assert.Equal(10, firstPage.Count);
            Assert.True(Global.OUTGOINGLIST.Count > 10);
            Assert.Equal(Global.OUTGOINGLIST.Count, Global.OUTGOINGLISTOTHER.Count);
        }

        [Fact]
        public void VersionCheckNamesOnlyANewerVersion()
        {
            // versionCheck returns null when the given code is the newest the gateway knows, and
            // the newer version's number otherwise.
            Assert.Null(new VersionCheckAPI().versionCheck(Global.getProgramCode("2.1.7")));
            Assert.Equal("2.1.7", new VersionCheckAPI().versionCheck(Global.getProgramCode("2.1.4")));
        }
    }
}
