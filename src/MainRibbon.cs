/*
 * Drives the Excel ribbon and the cell right-click menu of an SMS add-in. On load it copies the
 * designer controls into static fields, adds a temporary "SMS Gönder" button to the cell menu, and
 * runs a one-shot version check on a timer thread. When that check reports a newer version, it
 * disables the main buttons and shows the update group. Each button opens one window (send SMS,
 * outgoing list or stock) through a show method that reuses a live instance, recreates a disposed
 * one, or falls back to ifClickNotLogin when no user is logged in. That fallback logs in with the
 * saved credentials run through Codify.DecryptString and then opens the requested window, or shows
 * the login form instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using ValdaVan;
using ValdaVan.Api;
using ValdaVan.Helper;
using ValdaVan.Model;
using ValdaVan.Properties;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Environment = System.Environment;
using File = System.IO.File;
using Timer = System.Timers.Timer;


namespace ValdaVan
{
    public partial class MainRibbon
    {
        /// <summary>
        /// Joins the ribbon to the statics the rest of the add-in uses, adds "SMS Gönder" to the
        /// cell menu and checks the version off the UI thread.
        /// </summary>
        private void MainRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // Static copies let static methods such as setEnabled and setLoginIcon, and code
            // outside this instance, reach the controls; they stay null until this Load handler
            // runs.
            BTNMAINLOGIN = btnMainLogin;
            BTNMAINSENDSMS = btnMainSendSMS;
            BTNMAINOUTGOING = btnMainOutgoing;
            BTNMAINGOFICANCE = btnMainGoFinance;
            BTNSIGNOUT = btnSignOutt;
            LABELACCOUNTNAME = lblAccountName;
            GROUPLOGIN = groupLogin;
            GROUPSIGNOUT = groupSignOut;
            GROUPUPDATE = groupUpdate;

            HELPER.createIfExistRegedit();
            Global.X64 = Environment.Is64BitProcess;

            // Adds the button to Excel's built-in "Cell" command bar, the right-click menu for
            // cells; the final true is the Temporary argument, so Excel does not keep the button
            // after the session.
            cellbar = Globals.ThisAddIn.Application.CommandBars["Cell"];
            shortCutbutton = (Microsoft.Office.Core.CommandBarButton)cellbar.Controls.Add(Microsoft.Office.Core.MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
            shortCutbutton.Caption = "SMS Gönder";
            shortCutbutton.Click += new Microsoft.Office.Core._CommandBarButtonEvents_ClickEventHandler(shortCutbutton_Click);

            // Due time 0 and period Infinite make the callback run once, right away, on a
            // thread-pool thread, so the version check does not hold up ribbon loading.
            versionTimer = new System.Threading.Timer(versionCheckCallback, null, 0, System.Threading.Timeout.Infinite);
        }

        private void versionCheckCallback(object state)
        {
            versionCheck();
        }

        /// <summary>
        /// Only assigned by SetTimer.
        /// </summary>
        private static Timer aTimer;
        /// <summary>
        /// Single shared instances of the outgoing and stock windows; the show methods test them
        /// for null or IsDisposed to choose between reuse and recreation.
        /// </summary>
        public static OutgoingDataGrid outgoingDataGrid;
        public static Stock stock;
        public static RibbonLabel LABELACCOUNTNAME;
        public static RibbonGroup GROUPLOGIN;
        public static RibbonGroup GROUPSIGNOUT;
        public static RibbonGroup GROUPUPDATE;
        public static RibbonButton BTNMAINLOGIN;
        public static RibbonButton BTNMAINSENDSMS;
        public static RibbonButton BTNMAINOUTGOING;
        public static RibbonButton BTNMAINGOFICANCE;
        public static RibbonButton BTNSIGNOUT;
        /// <summary>
        /// Held in a field so the one-shot timer is not garbage-collected before its callback runs.
        /// </summary>
        private System.Threading.Timer versionTimer;
        /// <summary>
        /// The command bar and button are held in fields so the COM wrapper that carries the Click
        /// subscription stays alive; a local variable could be collected and the handler would stop
        /// firing.
        /// </summary>
        private Microsoft.Office.Core.CommandBar cellbar;
        private Microsoft.Office.Core.CommandBarButton shortCutbutton;

        /// <summary>
        /// Win32 SetParent, used to make each opened form a child of Excel's main window, whose
        /// handle comes from Application.Hwnd.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// true enables the login, send, outgoing and assets buttons and hides the update group;
        /// false does the reverse, which is how a pending update blocks the add-in. Any exception,
        /// such as the static fields still being null, is swallowed.
        /// </summary>
        public static void setEnabled(bool situation)
        {
            try
            {
                BTNMAINLOGIN.Enabled = situation;
                BTNMAINSENDSMS.Enabled = situation;
                BTNMAINOUTGOING.Enabled = situation;
                BTNMAINGOFICANCE.Enabled = situation;

                GROUPUPDATE.Visible = !situation;
            }
            catch (Exception e)
            {
              
            }

        }

        /// <summary>
        /// Reads the running assembly's ProductVersion into GlobalAPI.VERSION, converts it with
        /// Global.getProgramCode and asks VersionCheckAPI for a newer version; a non-null
        /// Global.NEWVERSION marks an update as pending. Runs from the load timer thread and again
        /// from btnUpdate_Click.
        /// </summary>
        public void versionCheck()
        {
           
            try
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                var fileversion = FileVersionInfo.GetVersionInfo(assembly.Location);
                GlobalAPI.VERSION = fileversion.ProductVersion;

                Global.NEWVERSION = new VersionCheckAPI().versionCheck(Global.getProgramCode(GlobalAPI.VERSION));

                // With an update pending, HELPER.quitNow(false) is called first, then the main
                // buttons are disabled and the update group is shown.
                if (Global.NEWVERSION != null)
                {
                    HELPER.quitNow(false);
                    setEnabled(false);
                   

                }
                else
                    setEnabled(true);

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// With an update pending this only shows the update form; otherwise it turns the current
        /// selection into phone numbers and opens the send-SMS window.
        /// </summary>
        private void shortCutbutton_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {

            if (Global.NEWVERSION != null)
            {
                showUpdate();
                return;
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // 1 marks a start from the cell menu with preselected numbers; the ribbon button
                // sets 0.
                Global.SENDSMSCHOICE = 1;
                Range
                    selection = Globals.ThisAddIn.Application.ActiveWindow.RangeSelection;
                List<Range> selectedRange =
                    new List<Range>();
                foreach (Range cellIn in selection.Cells)
                {
                    selectedRange.Add(cellIn);
                }

                // Cleared first, so if reading the cells throws, the old numbers are not left
                // behind and the send window is not opened.
                Global.SELECTEDCOLUMNVALUES = null;
                // Cell Text is the displayed string; OfType<object> drops null results before
                // ToString is called.
                var stringFromExcel = selectedRange.Select(x => x.Cells.Text).OfType<object>()
                    .Select(o => o.ToString()).ToArray();


                List<String> numbers = new List<string>();
                // HELPER.numberControl returns "-1" for a value it rejects, and anything else is
                // kept as returned. For three selected cells where only the second is rejected,
                // SELECTEDCOLUMNVALUES gets two entries.
                for (int i = 0; i < stringFromExcel.Length; i++)
                {
                    String controlResult = HELPER.numberControl(stringFromExcel[i]);

                    if (controlResult != "-1")
                        numbers.Add(controlResult);
                }

                Global.SELECTEDCOLUMNVALUES = numbers.ToArray();

                showSendSMS();


            }
            catch (Exception e)
            {
               
            }
        }

        /// <summary>
        /// true shows the sign-out group (account label, assets and sign-out) and hides the login
        /// group; false does the opposite. Exceptions are swallowed.
        /// </summary>
        public static void setLoginIcon(bool currentSituation)
        {
          
            try
            {
                if (currentSituation)
                {
                    GROUPLOGIN.Visible = false;
                    GROUPSIGNOUT.Visible = true;
                }

                else
                {
                    GROUPSIGNOUT.Visible = false;
                    GROUPLOGIN.Visible = true;
                }
            }
            catch (Exception e)
            {
              
            }

        }

        /// <summary>
        /// Starts a repeating two-second System.Timers timer whose Elapsed handler only writes the
        /// signal time to debug output.
        /// </summary>
        private static void SetTimer()
        {
            // Create a timer with a two second interval.
            aTimer = new System.Timers.Timer(2000);
            // Hook up the Elapsed event for the timer. 
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }

        private static void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            Debug.WriteLine("The Elapsed event was raised at {0:HH:mm:ss.fff}",
                e.SignalTime);
        }

        #region SMSMENU
        /// <summary>
        /// A logged-in user gets the modal QuitForm; otherwise a non-modal LoginForm is parented to
        /// Excel's window and stored in Global.LOGINSCREEN. Errors are shown in a message box.
        /// </summary>
        private void btnMainLogin_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
               

                if (Global.USER != null)
                {
                    QuitForm quitForm = new QuitForm();
                    quitForm.ShowDialog();
                }

                else
                {

                    LoginForm loginForm = new LoginForm();
                    Global.LOGINSCREEN = loginForm;
                    SetParent(loginForm.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                    loginForm.Show();

                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(Environment.NewLine + exception);
            }


        }


        /// <summary>
        /// Fallback for the show methods when Global.USER is null. where selects the window to open
        /// after an automatic login: 1 opens send SMS, 2 the outgoing list, and any other value the
        /// stock window (the show methods pass 3).
        /// </summary>
        public void ifClickNotLogin(int where)
        {
            // A non-empty saved username triggers a login with the stored username and password,
            // both trimmed and run through Codify.DecryptString; the final true is passed to
            // tryLogin as given.
            if (Global.SAVEDPERSONUSERNAME.Length > 0)
            {
                LoginAPI api = new LoginAPI();

               
                    String stringResult = api.tryLogin(
                        (Codify.DecryptString(Global.SAVEDPERSONUSERNAME.Trim())),
                        (Codify.DecryptString(Global.SAVEDPERSONPASSWORD.Trim())), true);
                

                // Only the exact string "success" counts; any other result becomes the text of the
                // warning below.
                if (stringResult == "success")
                {
                    // The auto-login path loads data and opens a window only when
                    // Global.REFERENCECODE is empty; when a reference code is set, the login form
                    // is shown instead.
                    if (Global.REFERENCECODE=="")
                    {
                        // Resets the outgoing lists and loads the account info and the approved
                        // list before any window opens.
                        Global.OUTGOINGLIST = new List<Outgoing>();
                        Global.OUTGOINGLISTOTHER = new List<OutgoingOther>();
                        AccountInfoAPI accountInfoApi = new AccountInfoAPI();
                        accountInfoApi.getAccountInfo();
                        ApprovedListAPI approvedListAPI = new ApprovedListAPI();
                        approvedListAPI.getApprovedList();

                        if (where == 1)
                        {
                            Global.SENDSMSFIRSTSCREEN = new SendSMSFirstScreen();
                            Global.SENDSMSFIRSTSCREEN.StartPosition = FormStartPosition.CenterScreen;
                            SetParent(Global.SENDSMSFIRSTSCREEN.Handle,
                                new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                            Global.SENDSMSFIRSTSCREEN.Show();

                        }
                        else if (where == 2)
                        {
                            Global.OUTGOINGLIST = new List<Outgoing>();
                            Global.OUTGOINGLISTOTHER = new List<OutgoingOther>();

                            outgoingDataGrid = new OutgoingDataGrid();
                            outgoingDataGrid.StartPosition = FormStartPosition.CenterScreen;
                            SetParent(outgoingDataGrid.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                            outgoingDataGrid.Show();
                        }
                        else
                        {
                            stock = new Stock();
                            stock.StartPosition = FormStartPosition.CenterScreen;

                            stock.Show();
                        }

                    }

                    else
                    {
                        LoginForm loginForm = new LoginForm();
                        Global.LOGINSCREEN = loginForm;
                        SetParent(loginForm.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                        loginForm.StartPosition = FormStartPosition.CenterScreen;
                        loginForm.Show();
                    }
                 

                  
                }

                else
                {

                    LoginForm loginForm = new LoginForm();
                    SetParent(loginForm.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                    loginForm.StartPosition = FormStartPosition.CenterScreen;
                    loginForm.Show();
                    Global.LOGINSCREEN = loginForm;
                    // A temporary TopMost owner keeps the warning above Excel and the login form;
                    // the using block disposes it once the box is closed.
                    using (Form owner = new Form
                    {
                        TopMost = true
                    })
                        MessageBox.Show(owner, stringResult, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // With no saved username, the login form opens directly.
                LoginForm loginForm = new LoginForm();
                SetParent(loginForm.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                loginForm.StartPosition = FormStartPosition.CenterScreen;
                loginForm.Show();
                Global.LOGINSCREEN = loginForm;
            }
        }
        #endregion

        #region STOCK
        /// <summary>
        /// Keeps one stock window: creates it when it is missing or disposed and a user is logged
        /// in, routes to ifClickNotLogin(3) when no user is, and otherwise restores a minimized
        /// window and brings it forward.
        /// </summary>
        private void showStock()
        {
            try
            {
                if (stock == null)
                {
                    if (Global.USER != null)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        stock = new Stock();
                        stock.StartPosition = FormStartPosition.CenterScreen;
                        SetParent(stock.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                        stock.Show();
                        stock.Activate();
                    }

                    else
                    {
                        ifClickNotLogin(3);
                    }
                }

                else
                {
                    if (stock.IsDisposed)
                    {
                        if (Global.USER != null)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            stock = new Stock();
                            stock.StartPosition = FormStartPosition.CenterScreen;
                            SetParent(stock.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                            stock.Show();
                            stock.Activate();
                        }

                        else
                        {
                            ifClickNotLogin(3);
                        }
                    }

                    else
                    {
                        if (stock.WindowState == FormWindowState.Minimized)
                        {
                            stock.WindowState = FormWindowState.Normal;
                        }
                        stock.Activate();
                    }
                }
            }
            catch (Exception e)
            {
                
            }
        }
        #endregion

        #region OUTGOING
        /// <summary>
        /// Same single-window pattern as showStock, applied to the outgoing grid with where = 2;
        /// the outgoing lists are reset before each new grid is created.
        /// </summary>
        private void showOutgoing()
        {
            try
            {
                if (outgoingDataGrid == null)
                {
                    if (Global.USER != null)
                    {
                        Global.OUTGOINGLIST = new List<Outgoing>();
                        Global.OUTGOINGLISTOTHER = new List<OutgoingOther>();

                        outgoingDataGrid = new OutgoingDataGrid();
                        outgoingDataGrid.StartPosition = FormStartPosition.CenterScreen;
                        SetParent(outgoingDataGrid.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                        outgoingDataGrid.Show();
                        outgoingDataGrid.Activate();
                    }

                    else
                    {
                        ifClickNotLogin(2);
                    }
                }

                else
                {
                    if (outgoingDataGrid.IsDisposed)
                    {
                        if (Global.USER != null)
                        {
                            Global.OUTGOINGLIST = new List<Outgoing>();
                            Global.OUTGOINGLISTOTHER = new List<OutgoingOther>();
                            outgoingDataGrid = new OutgoingDataGrid();
                            outgoingDataGrid.StartPosition = FormStartPosition.CenterScreen;
                            SetParent(outgoingDataGrid.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                            outgoingDataGrid.Show();
                            outgoingDataGrid.Activate();
                        }

                        else
                        {
                            ifClickNotLogin(2);
                        }
                    }

                    else
                    {
                        if (outgoingDataGrid.WindowState == FormWindowState.Minimized)
                        {
                            outgoingDataGrid.WindowState = FormWindowState.Normal;
                        }
                        outgoingDataGrid.Activate();
                    }

                }
            }
            catch (Exception e)
            {
                
            }

        }
        #endregion

        #region SENDSMS
        /// <summary>
        /// Records the active sheet's name in Global.ACTIVESHEETNAME first, even when the window is
        /// only being reactivated, then follows the same single-window pattern with where = 1.
        /// </summary>
        private void showSendSMS()
        {
            try
            {
                Worksheet ws = (Worksheet) Globals.ThisAddIn.Application.ActiveSheet;
                Global.ACTIVESHEETNAME = ws.Name;


                if (Global.SENDSMSFIRSTSCREEN == null)
                {
                    if (Global.USER != null)
                    {
                        Global.SENDSMSFIRSTSCREEN = new SendSMSFirstScreen();
                        Global.SENDSMSFIRSTSCREEN.StartPosition = FormStartPosition.CenterScreen;
                        SetParent(Global.SENDSMSFIRSTSCREEN.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                        Global.SENDSMSFIRSTSCREEN.Show();
                    }
                    else
                    {
                        ifClickNotLogin(1);
                    }
                }
                else
                {

                    if (Global.SENDSMSFIRSTSCREEN.IsDisposed)
                    {

                        if (Global.USER != null)
                        {
                            Global.SENDSMSFIRSTSCREEN = new SendSMSFirstScreen();
                            Global.SENDSMSFIRSTSCREEN.StartPosition = FormStartPosition.CenterScreen;
                            SetParent(Global.SENDSMSFIRSTSCREEN.Handle, new IntPtr(Globals.ThisAddIn.Application.Hwnd));
                            Global.SENDSMSFIRSTSCREEN.Show();
                        }
                        else
                        {
                            ifClickNotLogin(1);
                        }
                    }

                    else
                    {
                        if (Global.SENDSMSFIRSTSCREEN.WindowState == FormWindowState.Minimized)
                        {
                            Global.SENDSMSFIRSTSCREEN.WindowState = FormWindowState.Normal;
                        }
                        Global.SENDSMSFIRSTSCREEN.Activate();
                    }
                }
            }
            catch (Exception e)
            {
               
            }
        }

        #endregion

        /// <summary>
        /// 0 marks a start from the ribbon, as opposed to 1 from the cell menu.
        /// </summary>
        private void btnMainSendSMS_Click(object sender, RibbonControlEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Global.SENDSMSCHOICE = 0;
            showSendSMS();
        }

        private void btnMainOutgoing_Click(object sender, RibbonControlEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            showOutgoing();
        }

        private void btnMainGoFinance_Click(object sender, RibbonControlEventArgs e)
        {
            showStock();
        }

        /// <summary>
        /// Shown modally, so the calling handler waits until the update form closes.
        /// </summary>
        private void showUpdate()
        {
            HaveUpdateForm haveUpdateForm = new HaveUpdateForm();
            haveUpdateForm.StartPosition = FormStartPosition.CenterParent;
            haveUpdateForm.ShowDialog();
        }


        /// <summary>
        /// Re-runs versionCheck on the UI thread, refreshing Global.NEWVERSION and the button
        /// states, before showing the update form.
        /// </summary>
        private void btnUpdate_Click(object sender, RibbonControlEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
             versionCheck();
             showUpdate();
        }


        /// <summary>
        /// Does nothing when no user is logged in; otherwise shows the modal QuitForm.
        /// </summary>
        private void btnSignOut_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {

                

                if (Global.USER != null)
                {

                    QuitForm quitForm = new QuitForm();
                   
                    quitForm.StartPosition = FormStartPosition.CenterParent;
                    quitForm.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                
            }
        }
    }
}
