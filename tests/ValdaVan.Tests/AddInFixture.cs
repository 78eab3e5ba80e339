/*
 * Builds one shared environment for every test in the "AddIn" collection: a local HTTP gateway
 * serving a JSON data file, the add-in's URL settings pointed at it, an Excel application whose
 * active workbook holds a small sheet, and the add-in initialized with its ribbon loaded. The
 * constructor starts the modal watcher first, so any message box or dialog raised during start-up
 * is answered instead of blocking the test thread. Tests drive the UI and then call Wait, which
 * pumps the Windows Forms message loop until a condition holds. Modals polls the open forms from a
 * background thread and answers each new one once, on the form's own thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Gateway;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValdaVan.Tests
{
    /// <summary>
    /// Starts the gateway stand-in on a free loopback port, points the add-in's settings at it and
    /// starts the add-in as the host does, on a sheet of names and numbers.
    /// </summary>
    public class AddInFixture : IDisposable
    {
        /// <summary>
        /// Started by the constructor and stopped by Dispose; tests change its Latency, so that
        /// value carries over between tests.
        /// </summary>
        public GatewayServer Gateway;
        public Excel.Application Excel;
        public Excel.Worksheet Sheet;
        public MainRibbon Ribbon;

        /// <summary>
        /// The order matters: Modals before anything can open a form, the gateway and settings
        /// before Initialize so the add-in's start-up calls reach the local server, and the sheet
        /// before the workbook that wraps it.
        /// </summary>
        public AddInFixture()
        {
            Modals.Start();
            Gateway = StartGateway("gateway-data.json");
            Sheet = new Excel.Worksheet("Sayfa1");
            // Row 1 is a header; column B holds the numbers the send tests use, two in different
            // formats and one too short, and those tests count on exactly that mix.
            string[][] rows = { new[] { "Ad", "Telefon" }, new[] { "Ali", "0555 111 22 33" }, new[] { "Ayşe", "+90 (532) 444 55 66" }, new[] { "Can", "12345" } };
            // Cells are 1-based, so the 0-based array indexes are shifted by one.
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < 2; c++) Sheet.Cells[r + 1, c + 1].Value = rows[r][c];
            Excel = new Excel.Application { ActiveWorkbook = new Excel.Workbook("ornek.csv", Sheet) };
            var addIn = new ThisAddIn();
            addIn.Initialize(new Microsoft.Office.Tools.Excel.ApplicationFactory(), Excel);
            // The first ribbon object is the main ribbon; PerformLoad then plays the host showing
            // it, which starts the add-in's load work.
            Ribbon = (MainRibbon)addIn.CreateRibbonObjects()[0];
            Ribbon.PerformLoad();
            // Start-up counts as finished when the login button is enabled and the update group is
            // hidden, that is, once the version check has found nothing newer.
            Wait(() => MainRibbon.BTNMAINLOGIN.Enabled && !MainRibbon.GROUPUPDATE.Visible);
        }

        /// <summary>A loopback port that nothing listens on.</summary>
        public static int FreePort()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so the
            // port can be handed to the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static GatewayServer StartGateway(string dataFile)
        {
            int port = FreePort();
            // The data file is resolved next to the test assembly, so it has to be copied to the
            // output folder.
            var server = new GatewayServer(Path.Combine(Path.GetDirectoryName(typeof(AddInFixture).Assembly.Location), dataFile));
            server.Start(port);
            // PointAt rewrites the settings, so whichever gateway was started last is the one the
            // add-in calls.
            PointAt("http://127.0.0.1:" + port);
            return server;
        }

        /// <summary>Points the add-in's gateway settings at a stand-in.</summary>
        public static void PointAt(string root)
        {
            // The shared Default settings are written by key, and the change lasts for the rest of
            // the run until PointAt is called again.
            Properties.Settings.Default["BaseUrl"] = root;
            Properties.Settings.Default["SendSmsUrl"] = root + "/sms/send/xml";
            Properties.Settings.Default["VersionCheckUrl"] = root + "/AppCheck/VersiyonCheck";
        }

        /// <summary>Pumps messages until the condition holds, for at most ten seconds.</summary>
        public static void Wait(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                // DoEvents runs queued window messages and BeginInvoke calls, including the
                // answers Modals posts, on this thread while it waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Only the gateway is stopped; settings and open forms stay as they are.
        /// </summary>
        public void Dispose() { Gateway.Stop(); }
    }

    /// <summary>
    /// Each class marked [Collection("AddIn")] shares this one fixture, and xUnit runs the tests of
    /// one collection one after another.
    /// </summary>
    [CollectionDefinition("AddIn")]
    public class AddInCollection : ICollectionFixture<AddInFixture> { }

    /// <summary>
    /// Answers the boxes and dialogs the add-in opens modally, so no test blocks on them: a message
    /// box is read and answered Yes; a dialog gets the action a test gave for its type, else closes.
    /// </summary>
    public static class Modals
    {
        /// <summary>
        /// Text of each message box seen, in order; every access locks the list itself.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Answers keyed by exact form type; each is removed when used, so it serves one form only.
        /// </summary>
        static readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Forms already handled, so each form is answered at most once; only the watch thread
        /// touches it.
        /// </summary>
        static readonly HashSet<Form> seen = new HashSet<Form>();

        public static void Start()
        {
            new Thread(Watch) { IsBackground = true }.Start();
        }

        public static void Answer<T>(Action<T> action) where T : Form
        {
            // A later call for the same type replaces an earlier answer not yet used.
            lock (answers) answers[typeof(T)] = f => action((T)f);
        }

        public static string Last() { lock (Messages) return Messages.LastOrDefault(); }

        static void Watch()
        {
            while (true)
            {
                Thread.Sleep(50);
                List<Form> forms;
                // Enumerating OpenForms from this thread can throw while forms open or close, so
                // the poll is skipped and retried 50 ms later; only visible forms with a handle
                // are taken, since BeginInvoke needs a handle.
                try { forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.IsHandleCreated).ToList(); }
                catch (Exception) { continue; }
                // seen.Add returns false for a form already handled, so only new forms pass this
                // filter.
                foreach (Form form in forms.Where(f => seen.Add(f)))
                {
                    Action<Form> action = null;
                    lock (answers) if (answers.TryGetValue(form.GetType(), out action)) answers.Remove(form.GetType());
                    // Message boxes are recognised by type name and their text is read from the
                    // non-public msgbox_text field by reflection; setting DialogResult on the
                    // modal box closes it with Yes.
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        lock (Messages) Messages.Add((string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form));
                        action = f => f.DialogResult = DialogResult.Yes;
                    }
                    else if (action == null && form.Modal) action = f => f.Close();
                    // BeginInvoke runs the action on the thread that owns the form, which is the
                    // test thread while it pumps messages.
                    if (action != null) form.BeginInvoke(action, form);
                }
            }
        }
    }
}
