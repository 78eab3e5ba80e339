/*
 * Runs a step-by-step SMS wizard over the host Excel workbook's active sheet. The steps are panels
 * inside panel1 that are shown one at a time: send mode (Helper.Global.SENDSMSCHOICE 0 for a phone
 * column, 1 for preselected numbers), when to send, message setup, and a preview. Load caches the
 * sheet and fills the column combos. setDifferentLayout then points the upper-case control fields
 * at the controls of the current mode, so the shared handlers work on either setup panel.
 * btnReadySMS_Click reads rows or the preselected numbers, filters the text into
 * Helper.Global.mMESSAGE and fills the preview. btnSendSms_Click then passes that message to
 * Api.SendSMSAPI. Helper.Global.WHEN, mMESSAGE and SENDSMSCHOICE carry the state between steps.
 */
using ValdaVan.Model;

using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValdaVan
{
    public partial class SendSMSFirstScreen : Form
    {

        /// <summary>
        /// Assigned once in Load. Later cell reads in fillComboBox, btnReadySMS_Click and
        /// countLength keep using this sheet even if the user activates another one.
        /// </summary>
        Excel.Worksheet xlWorksheet;

        /// <summary>
        /// Column letters of the used range, with the "Seçiniz" placeholder inserted at index 0.
        /// Loops over it start at 1 to skip the placeholder, and the letters form the {A}-style
        /// placeholders in message templates.
        /// </summary>
        List<string> columnNames;
        /// <summary>
        /// Working message for the row loop in btnReadySMS_Click; countLength has a parameter of
        /// the same name that hides this field.
        /// </summary>
        string tMessage = "";
        /// <summary>
        /// Keeps the first row's filtered message in the template path, and is cleared in the
        /// direct-column path.
        /// </summary>
        string firstMessage = "";

        /// <summary>
        /// Written by timeControl whenever it returns false and shown by btnGoSenderName_Click.
        /// </summary>
        string timeErrorMessage = "";

        /// <summary>
        /// Suffix that btnReadySMS_Click appends to the preview after a space, or leaves blank when
        /// the sender equals the user's subscriber name.
        /// </summary>
        string addedVal = "B021";

        string localSheetName = "";

        /// <summary>
        /// Static, so every instance of this form shares one loader and one thread; each check or
        /// send replaces both. The loader runs under Application.Run on its own thread and keeps
        /// its own message loop while this thread works.
        /// </summary>
        public static Loading messageLoading;
        public static Thread SMSLOADINGTHREAD;

        /// <summary>
        /// These aliases stay null until setDifferentLayout first runs in Load. It points them at
        /// the "1" controls on pnlSetSMS (mode 0) or the "2" controls on pnlSetSMSNumbers (mode 1).
        /// </summary>
        private ComboBox CBSENDERNAME;
        private ComboBox CBIYS;
        private RichTextBox TBMESSAGE;
        private CheckBox CBLANGUAGE;
        private Label LBLLENGTH;
        private Label LBLAPPROVED;
        private PictureBox PBAPPROVEDDETAIL;
        private PictureBox PBIYSCURRENT;
        private ComboBox CBAPPROVEDCOLUMNS;

        /// <summary>
        /// Tooltip texts indexed by content-type selection minus one in the four-item combo. The
        /// fixed accounts "11" and "12" use entries 0 and 1 directly.
        /// </summary>
        string[] iysCurrentDetails = new string[] { "Kampanya, tanıtım, kutlama vb mesajlar.\nIYS'de Bireysel kayıtlı alıcılarınıza gönderilecektir." , "Kampanya, tanıtım, kutlama vb mesajlar.\nIYS'de Tacir kayıtlı alıcılarınıza gönderilecektir.", "Bilgilendirme, kargo, şifre vb mesajlar.\nIYS'den sorgulanmayacaktır." };
        /// <summary>
        /// True when messages differ per row: the direct-column path, or a template containing a
        /// column placeholder. It selects between MESSAGES[0] and DIRECTMESSAGE for the preview and
        /// shows or hides the preview info icons.
        /// </summary>
        bool haveDifferentColumn = false;
        /// <summary>
        /// The designer limits the form to between 500x300 and 500x470; the wizard switches between
        /// those two sizes.
        /// </summary>
        public void ChangeSize(int width, int height)
        {
            this.Size = new Size(width, height);

        }

        public SendSMSFirstScreen()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            // The font size is 792 divided by the horizontal DPI. That gives 8.25 at 96 DPI and
            // 6.6 at 120 DPI.
            using (Graphics graphics = this.CreateGraphics())
                this.Font = new Font(this.Font.Name, 792.0f / graphics.DpiX, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
        }

        /// <summary>
        /// Leaves the When step. "Now" in mode 0 goes straight to message setup. "Now" in mode 1
        /// lists the preselected numbers behind a loading form. "Later" shows the start/finish
        /// pickers, and in mode 1 it also lists the numbers first.
        /// </summary>
        private void btnFirstNext_Click(object sender, EventArgs e)
        {
            if (rbNow.Checked)
            {
                pnlNext.Visible = false;
                if (Helper.Global.SENDSMSCHOICE == 0)
                {
                    sendSmsLegend.Height = 400;
                    sendSmsLegend.Text = "Mesaj Gönder";
                    ChangeSize(500, 470);
                    Helper.Global.WHEN = "now";
                    pnlSetSMS.Visible = true;
                }
                else
                {
                    // LBLLENGTH already points at lblLength2 here, because setDifferentLayout ran
                    // for mode 1.
                    LBLLENGTH.Visible = true;
                    LBLLENGTH.Text = "0";
                    // The form is hidden while the loader shows, and is made visible again on both
                    // the success and the empty branch below.
                    Visible = false;
                    messageLoading = new Loading();
                    messageLoading.StartPosition = FormStartPosition.CenterScreen;
                    messageLoading.setTitle("Numaralar Kontrol Ediliyor");
                    // Application.Run gives the loader its own message loop on the new thread, so
                    // it can paint while this thread fills the list.
                    SMSLOADINGTHREAD = new Thread(() => Application.Run(messageLoading));
                    SMSLOADINGTHREAD.Start();
                    Helper.HELPER.wait(1000);
                    lbNumbers.Items.Clear();
                    // Phones from an earlier pass are dropped; btnReadySMS_Click refills PHONES
                    // from SELECTEDCOLUMNVALUES in mode 1.
                    Helper.Global.mMESSAGE.PHONES.Clear();
                    // Runs before the emptiness check; an empty array adds nothing, so the list
                    // stays empty on the warning path.
                    lbNumbers.Items.AddRange(Helper.Global.SELECTEDCOLUMNVALUES);
                    if (Helper.Global.SELECTEDCOLUMNVALUES.Length != 0)
                    {
                        lblTotalPhoneNumbers.Text = "Telefon Sayısı : " + Helper.Global.SELECTEDCOLUMNVALUES.Length;
                        Helper.Global.WHEN = "now";
                        lbNumbers.Refresh();
                        Thread.Sleep(1000);
                        sendSmsLegend.Text = "Mesaj Gönder";
                        ChangeSize(500, 470);
                        sendSmsLegend.Height = 400;
                        // The loader thread is ended before the numbers panel is shown and the
                        // form made visible again.
                        SMSLOADINGTHREAD.Abort();
                        pnlSetSMSNumbers.Visible = true;
                        Visible = true;
                    }
                    else
                    {
                        // A TopMost owner form keeps the warning in front, since this form is
                        // itself TopMost.
                        MessageBox.Show(new Form { TopMost = true }, "Seçtiğiniz sütunlarda numara formatına uygun veri bulunamamıştır.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        SMSLOADINGTHREAD.Abort();
                        Visible = true;
                    }
                }
            }
            else
            {
                if (Helper.Global.SENDSMSCHOICE == 0)
                {
                    pnlNext.Visible = true;
                    sendSmsLegend.Text = "Başlangıç ve Bitiş Zamanı Belirle";
                    // Prefills the pickers with a 21-hour window starting now; timeControl checks
                    // the values the user leaves in them.
                    setStartAndFinishTime();
                    Helper.Global.WHEN = "next";
                }
                else
                {
                    lbNumbers.Items.Clear();
                    Helper.Global.mMESSAGE.PHONES.Clear();
                    // In mode 1 the "later" path also checks first that there are preselected
                    // numbers, before it shows the pickers.
                    if (Helper.Global.SELECTEDCOLUMNVALUES.Length != 0)
                    {
                        lbNumbers.Items.AddRange(Helper.Global.SELECTEDCOLUMNVALUES);
                        lbNumbers.Refresh();
                        lblTotalPhoneNumbers.Text = "Telefon Sayısı : " + Helper.Global.SELECTEDCOLUMNVALUES.Length;
                        pnlNext.Visible = true;
                        sendSmsLegend.Text = "Başlangıç ve Bitiş Zamanı Belirle";
                        setStartAndFinishTime();
                        Helper.Global.WHEN = "next";
                    }
                    else
                    {
                        MessageBox.Show(new Form { TopMost = true }, "Seçtiğiniz sütunlarda numara formatına uygun veri bulunamamıştır.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Helper.Global.closeLoading();
                        Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Dispose(true) releases the designer components container along with the form.
        /// </summary>
        public void closeSendSmsFirstScreen()
        {
            Close();
            Dispose(true);
        }

        /// <summary>
        /// The start time is now. The finish time is now plus 21 hours, and the finish date moves
        /// to tomorrow unless that addition stays within today. At 01:30 the finish is today at
        /// 22:30; at 14:00 it is tomorrow at 11:00. The hour test is below 3 because 02:59 + 21h =
        /// 23:59 on the same day. The start date picker is not touched here.
        /// </summary>
        private void setStartAndFinishTime()
        {
            dtpStartTime.Value = DateTime.Now;

            if (int.Parse(DateTime.Now.ToString("HH")) < 3)
            {
                dtpFinish.Value = DateTime.Now;
            }
            else
            {
                dtpFinish.Value = DateTime.Now.AddDays(1);
            }
            dtpFinishTime.Value = DateTime.Now.AddHours(21);
        }



        /// <summary>
        /// Binds the aliases to one mode's controls and rebuilds their lists. btnSetSMSChoice_Click
        /// calls it again after the mode changes, so handlers using the aliases must not run on
        /// stale bindings before it.
        /// </summary>
        private void setDifferentLayout()
        {
            if (Helper.Global.SENDSMSCHOICE == 0)
            {
                CBSENDERNAME = cbSenderName1;
                TBMESSAGE = tbMessage1;
                CBLANGUAGE = cbLanguage1;
                LBLLENGTH = lblLength1;
                LBLAPPROVED = lblApproved1;
                PBAPPROVEDDETAIL = pbApprovedDetaill;
                CBAPPROVEDCOLUMNS = cbApprovedColumns1;
                CBIYS = cbIYSColumns;
                PBIYSCURRENT = pnlIYScurrent;

            }
            else
            {
                CBSENDERNAME = cbSenderName2;
                TBMESSAGE = tbMessage2;
                CBLANGUAGE = cbLanguage2;
                LBLLENGTH = lblLength2;
                LBLAPPROVED = lblApproved2;
                PBAPPROVEDDETAIL = pbApprovedDetail2;
                CBAPPROVEDCOLUMNS = cbApprovedColumns2;
                CBIYS = cbIYSColumns2;
                PBIYSCURRENT = pnlIYScurrent2;
            }

            // The sender combo is rebuilt on each call, with "Seçiniz" at index 0 followed by
            // SENDERNAMELIST.
            CBSENDERNAME.Items.Clear();
            // Both the setup-panel icon and the preview icon turn red; their tooltips are set per
            // content-type branch below.
            PBIYSCURRENT.BackgroundImage = Properties.Resources.icons8_info_48_red;
            pbIYScurrent3.BackgroundImage = Properties.Resources.icons8_info_48_red;
            CBSENDERNAME.Items.Add("Seçiniz");
            CBSENDERNAME.Items.AddRange(Helper.Global.SENDERNAMELIST.ToArray());
            CBSENDERNAME.SelectedIndex = 0;
            // There are three content-type modes. In IYSMODE "1" or "2" without a fixed account the
            // user picks from four items, with "Seçiniz" at index 0. Accounts "11" and "12" get a
            // single fixed, disabled item. Any other combination hides the content-type controls.
            if ((Helper.Global.USER.IYSMODE == "1" || Helper.Global.USER.IYSMODE == "2") && (Helper.Global.USER.IYSACCOUNT != "11") && (Helper.Global.USER.IYSACCOUNT != "12"))
            {
                CBIYS.Visible = true;
                CBIYS.Items.Clear();
                CBIYS.Items.Add("Seçiniz");
                CBIYS.Items.Add("Bireysel Ticari İçerik");
                CBIYS.Items.Add("Tacir Ticari İçerik");
                CBIYS.Items.Add("Ticari Olmayan İçerik");
                CBIYS.SelectedIndex = 0;
                CBIYS.Enabled = true;
                toolTip1.SetToolTip(PBIYSCURRENT, "Lütfen seçim yapınız");
                toolTip2.SetToolTip(pbIYScurrent3, "Lütfen seçim yapınız");
            }
            else if (Helper.Global.USER.IYSACCOUNT == "11")
            {
                CBIYS.Visible = true;
                CBIYS.Items.Clear();
                CBIYS.Items.Add("Bireysel Ticari İçerik");
                CBIYS.SelectedIndex = 0;
                CBIYS.Enabled = false;
                toolTip1.SetToolTip(PBIYSCURRENT, iysCurrentDetails[0]);
                toolTip2.SetToolTip(pbIYScurrent3, iysCurrentDetails[0]);
            }
            else if (Helper.Global.USER.IYSACCOUNT == "12")
            {
                CBIYS.Visible = true;
                CBIYS.Items.Clear();
                CBIYS.Items.Add("Tacir Ticari İçerik");
                CBIYS.SelectedIndex = 0;
                CBIYS.Enabled = false;
                toolTip1.SetToolTip(PBIYSCURRENT, iysCurrentDetails[1]);
                toolTip2.SetToolTip(pbIYScurrent3, iysCurrentDetails[1]);
            }
            else
            {
                CBIYS.Visible = false;
                lblYS2.Visible = false;
                lblIYS.Visible = false;
                pbIYScurrent3.Visible = false;
                pbIYSDetail.Visible = false;
                pbIYSDetail2.Visible = false;
                PBIYSCURRENT.Visible = false;
            }


            // The approved-link items are rebuilt on each call, mirroring APPROVEDLIST index for
            // index.
            CBAPPROVEDCOLUMNS.Items.Clear();
            // The handler is attached after SelectedIndex is set to 0 above, so that reset does
            // not fire it. The default-sender selection on the next lines does fire it and sets
            // CHANNEL. It is detached first, so a second layout does not attach it twice.
            CBSENDERNAME.SelectedIndexChanged -= new System.EventHandler(this.cbSenderName_SelectedIndexChanged);
            CBSENDERNAME.SelectedIndexChanged += new System.EventHandler(this.cbSenderName_SelectedIndexChanged);
            // FindString returns the first item starting with the text, or -1. Requiring > 0 also
            // skips a match on the placeholder at index 0.
            if (Helper.Global.USER.DEFAULTSENDERNAME.Length > 0 && CBSENDERNAME.FindString(Helper.Global.USER.DEFAULTSENDERNAME) > 0)
            {
                // If the default name is not among the items, the combo stays on "Seçiniz".
                CBSENDERNAME.SelectedIndex = CBSENDERNAME.FindString(Helper.Global.USER.DEFAULTSENDERNAME);
            }
            if (Helper.Global.APPROVEDLIST.Count > 0)
            {
                for (int i = 0; i < Helper.Global.APPROVEDLIST.Count; i++)
                {
                    
                    // Items are added in APPROVEDLIST order, so the draw handler can look up an
                    // item's DESCRIPTION by er.Index.
                    CBAPPROVEDCOLUMNS.Items.Add(Helper.Global.APPROVEDLIST[i].MESSAGEURL);
                }
                // Zero delays make the description tooltip appear at once next to the highlighted
                // item; the DropDownClosed handler below hides it.
                ToolTip toolTip = new ToolTip { AutoPopDelay = 0, InitialDelay = 0, ReshowDelay = 0, ShowAlways = true };
                // OwnerDrawVariable hands item painting to the DrawItem handler below, which draws
                // the URL text itself.
                this.CBAPPROVEDCOLUMNS.DrawMode = DrawMode.OwnerDrawVariable;
                CBAPPROVEDCOLUMNS.DrawItem += (s, er) =>
                {
                    er.DrawBackground();
                    string drawString = Helper.Global.APPROVEDLIST[er.Index].MESSAGEURL;
                    string tooltipString = Helper.Global.APPROVEDLIST[er.Index].DESCRIPTION;
                    
                    // Drawing an item
                    using (SolidBrush foreBrush = new SolidBrush(er.ForeColor))
                    {
                        er.Graphics.DrawString(drawString, er.Font, foreBrush, er.Bounds);
                    }

                    // The tooltip shows only for the selected row while the list is dropped down,
                    // placed at that row's right edge and 4 pixels below it.
                    if ((er.State & DrawItemState.Selected) == DrawItemState.Selected && CBAPPROVEDCOLUMNS.DroppedDown)
                        toolTip.Show(tooltipString, CBAPPROVEDCOLUMNS, er.Bounds.Right, er.Bounds.Bottom + 4);

                    er.DrawFocusRectangle();
                };

                CBAPPROVEDCOLUMNS.DropDownClosed += (s, er) => toolTip.Hide(CBAPPROVEDCOLUMNS);
                // Grey in mode 0, where this combo starts disabled until rbOtherMessage is chosen;
                // white in mode 1. The radio handlers toggle between these same two colours.
                if (Helper.Global.SENDSMSCHOICE == 0)
                {
                    CBAPPROVEDCOLUMNS.BackColor = Color.FromArgb(204, 204, 204);
                }
                else
                {
                    CBAPPROVEDCOLUMNS.BackColor = Color.FromArgb(255, 255, 255); 
                }
                
                // Moving from -1 to 0 fires cbApprovedColumns_SelectedIndexChanged, which does
                // nothing at index 0.
                CBAPPROVEDCOLUMNS.SelectedIndex = 0;
                LBLAPPROVED.Visible = true;
                PBAPPROVEDDETAIL.Visible = true;
                CBAPPROVEDCOLUMNS.Visible = true;
            }
            else
            {
                PBAPPROVEDDETAIL.Visible = false;
                LBLAPPROVED.Visible = false;
                CBAPPROVEDCOLUMNS.Visible = false;
            }

            

        }

        /// <summary>
        /// Rebuilds the phone, direct-message and insert-column combos from the used range. It
        /// keeps the earlier phone and direct-message choices by letter when they still exist.
        /// Errors inside the try leave the combos as far as they were filled.
        /// </summary>
        private void fillComboBox()
        {
            string selectedText = "";
            string directMessageText = "";
            // The choices are read before Clear, which empties both the items and the selection.
            if (cbPhoneColumns.Items.Count > 0)
            {
                selectedText = cbPhoneColumns.SelectedItem.ToString();
            }
            if (cbDirectMessageColumns.Items.Count > 0)
            {
                directMessageText = cbDirectMessageColumns.SelectedItem.ToString();
            }
            try
            {

                cbDirectMessageColumns.Items.Clear();
                cbPhoneColumns.Items.Clear();
                cbMessageColumns.Items.Clear();

                try
                {
                    // With A1 non-empty, UsedRange starts at column A. Its column count then
                    // matches the absolute column indexes 1..n read below. An empty A1 in the
                    // user's sheet is overwritten with a space, and failures are ignored.
                    if ((((String)(xlWorksheet.Cells[1, 1] as Excel.Range).Value) == null))
                    {
                        (xlWorksheet.Cells[1, 1] as Excel.Range).Value = " ";
                    }
                }
                catch (Exception)
                {
                }

                //Get the Used Columns collection of the Excel Worksheet in which 'ThisAddIn' class instance is hosted on
                var usedColumns = this.xlWorksheet.UsedRange.Columns;
                //Get the Used Columns count on the Excel Worksheet


                int usedColumnsCount = usedColumns.Count;




                columnNames = new List<string>();


                //Loop thorugh each Used 'Column' on the Excel Worksheet
                int columnIndex = 1;
                while (columnIndex <= usedColumnsCount)
                {
                    try
                    {
                        //Convert the Column Index value from Integer to Alpha (1 = "A", 2 = "B", "3 = "C"...)
                        var columnAlpha = (string)xlWorksheet.Columns[columnIndex].Address;
                        // A whole-column address has the form "$A:$A". Group 2 takes the letters
                        // between the first "$" and ":", so "$AB:$AB" gives "AB".
                        Regex rx = new Regex(@"(\$)(\w*):");


                        if (rx.IsMatch(columnAlpha))
                        {
                            Match match = rx.Match(columnAlpha);
                            columnNames.Add(match.Groups[2].Value);
                        }
                    }
                    catch (Exception x)
                    {
                        // A COM error stops the scan and keeps the letters found so far.
                        break;
                    }

                    columnIndex++;
                }
                // The placeholder goes in after the scan, shifting each letter up by one index in
                // all three combos.
                columnNames.Insert(0, "Seçiniz");
                cbPhoneColumns.Items.AddRange(columnNames.ToArray());
                cbDirectMessageColumns.Items.AddRange(columnNames.ToArray());
                cbMessageColumns.Items.AddRange(columnNames.ToArray());
                // Restores the earlier choice when its letter is still present. For example, "C"
                // maps to index 3 in Seçiniz, A, B, C; otherwise the placeholder is selected.
                if (selectedText.Length > 0 && columnNames.IndexOf(selectedText) > 0)
                {
                    cbPhoneColumns.SelectedIndex = columnNames.IndexOf(selectedText);
                }
                else
                {
                    cbPhoneColumns.SelectedIndex = 0;
                }

                if (directMessageText.Length > 0 && columnNames.IndexOf(directMessageText) > 0)
                {
                    cbDirectMessageColumns.SelectedIndex = columnNames.IndexOf(directMessageText);
                }
                else
                {
                    cbDirectMessageColumns.SelectedIndex = 0;
                }


                // This combo is insert-only: its handler appends the letter and resets to 0, so no
                // choice is kept.
                cbMessageColumns.SelectedIndex = 0;

            }
            catch (Exception x)
            {

            }

        }

        /// <summary>
        /// Prepares the wizard: caches the sheet, fills the combos, binds the controls for the
        /// current mode and starts a fresh message. It then opens on the choice panel (mode 1) or
        /// on the When panel (mode 0) at the short size.
        /// </summary>
        private void SendSMSFirstScreen_Load(object sender, EventArgs e)
        {
            Activate();

            localSheetName = Helper.Global.ACTIVESHEETNAME;
            Text = "SMS İşlemleri - " + localSheetName;


            Excel.Application myExcelApp = new Excel.Application();
            // The sheet comes from the add-in's own Excel application, not from the Application
            // object created on the line above.
            xlWorksheet = Globals.ThisAddIn.Application.ActiveWorkbook.ActiveSheet;


            columnNames = new List<string>();



            // The column combos are filled here, on the thread that owns them. Activated refills
            // them when the column panel is visible.
            fillComboBox();

            // Must run before any handler that uses the upper-case aliases.
            setDifferentLayout();


            // A new message starts with language 0, the "Standart" setting in whichLanguage.
            Helper.Global.mMESSAGE = new Model.Message();
            Helper.Global.mMESSAGE.SELECTEDLANGUAGE = 0;
            cbDirectMessageColumns.BackColor = Color.FromArgb(255, 255, 255);
            ChangeSize(500, 300);
            // In mode 0 pnlWhen stays visible as designed. Otherwise the choice panel is shown
            // first, and the When panel gets a back button to return to it.
            if (Helper.Global.SENDSMSCHOICE == 0)
            {
                pnlSendSmsChoice.Visible = false;
            }
            else
            {
                sendSmsLegend.Text = "SMS Gönderme Seçenekleri";
                pnlSendSmsChoice.Visible = true;
                pnlWhen.Visible = false;
                btnGoSMSChoice.Visible = true;
            }
            // "Now" is the default timing choice; btnSetSMSChoice_Click sets it again when numbers
            // mode is chosen.
            rbNow.Checked = true;
            sendSmsLegend.Height = 236;
        }

        /// <summary>
        /// Back from the time pickers to the When step: hides the pickers and both setup panels,
        /// then restores the short layout.
        /// </summary>
        private void btnGoWhen_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            pnlNext.Visible = false;
            if (Helper.Global.SENDSMSCHOICE == 0)
            {
                pnlSetSMS.Visible = false;
            }
            else
            {
                pnlSetSMSNumbers.Visible = false;
            }

            sendSmsLegend.Text = "SMS Gönderim Zaman Seçimi";
            sendSmsLegend.Height = 236;
            ChangeSize(500, 300);
        }

        /// <summary>
        /// Shared by the back buttons of both setup panels. It returns to the pickers when WHEN is
        /// "next", and otherwise to the When step.
        /// </summary>
        private void btnGoSetSMSBefore_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (Helper.Global.SENDSMSCHOICE == 0)
            {
                pnlSetSMS.Visible = false;
            }
            else
            {
                pnlSetSMSNumbers.Visible = false;
            }
            if (Helper.Global.WHEN != "now")
            {
                pnlNext.Visible = true;
                sendSmsLegend.Text = "Başlangıç ve Bitiş Zamanı Belirle";
            }
            else
            {
                pnlNext.Visible = false;
                sendSmsLegend.Text = "SMS Gönderim Zaman Seçimi";
            }
            sendSmsLegend.Height = 236;
            ChangeSize(500, 300);
        }
        /// <summary>
        /// Builds start and finish from each date picker's day plus its time picker's hour and
        /// minute, with seconds at 0. A start before now fails. The whole-hour difference must then
        /// lie within 1..21. The cast truncates, so 10:00 to 07:59 next day (21.98h) passes, while
        /// 10:00 to 10:59 (0.98h becomes 0) and negative spans fail.
        /// </summary>
        private bool timeControl()
        {
            DateTime nDate = new DateTime(dtpFinish.Value.Year, dtpFinish.Value.Month, dtpFinish.Value.Day, dtpFinishTime.Value.Hour, dtpFinishTime.Value.Minute, 0);
            DateTime bDate = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day, dtpStartTime.Value.Hour, dtpStartTime.Value.Minute, 0);
            TimeSpan TotalTime = nDate - bDate;
            if (bDate < DateTime.Now)
            {
                timeErrorMessage = "İleri bir saat seçiniz.";
                return false;
            }
            else if ((int)TotalTime.TotalHours > 21 || (int)TotalTime.TotalHours < 1)
            {
                timeErrorMessage = "Başlangıç ve bitiş zamanı arasındaki saat farkı 1 saatten az 21 saatten fazla olamaz."; ;
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Advances from the pickers to the setup panel of the current mode only when timeControl
        /// accepts the window.
        /// </summary>
        private void btnGoSenderName_Click(object sender, EventArgs e)
        {

            if (timeControl() == true)
            {
                pnlNext.Visible = false;
                if (Helper.Global.SENDSMSCHOICE == 0)
                {
                    pnlSetSMS.Visible = true;
                }
                else
                {
                    pnlSetSMSNumbers.Visible = true;
                }
                sendSmsLegend.Height = 400;
                sendSmsLegend.Text = "Mesaj Gönder";
                ChangeSize(500, 470);
            }
            else
            {
                MessageBox.Show(timeErrorMessage);
            }
        }

        /// <summary>
        /// Full path of the add-in's active workbook, read fresh on each call.
        /// </summary>
        public string getFilePath()
        {
            return Globals.ThisAddIn.Application.ActiveWorkbook.FullName;
        }

        private void sendSmsLegend_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both radios fire CheckedChanged on a switch; each handler acts only for its own checked
        /// radio and only in mode 0. Here whole messages come from a column, so the template box,
        /// the column inserter and the link combo are disabled.
        /// </summary>
        private void rbDirectMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectMessage.Checked && Helper.Global.SENDSMSCHOICE == 0)
            {
                cbMessageColumns.Enabled = false;
                TBMESSAGE.Enabled = false;
                cbDirectMessageColumns.Enabled = true;
                CBAPPROVEDCOLUMNS.Enabled = false;
                LBLLENGTH.Visible = false;
                CBAPPROVEDCOLUMNS.BackColor = Color.FromArgb(204, 204, 204);
            }
        }

        /// <summary>
        /// Template mode: the typed text with {column} placeholders is used, the inserter and link
        /// combo are enabled, and the length label is shown.
        /// </summary>
        private void rbOtherMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOtherMessage.Checked && Helper.Global.SENDSMSCHOICE == 0)
            {
                cbMessageColumns.Enabled = true;
                TBMESSAGE.Enabled = true;
                cbDirectMessageColumns.Enabled = false;
                LBLLENGTH.Visible = true;
                CBAPPROVEDCOLUMNS.Enabled = true;
                CBAPPROVEDCOLUMNS.BackColor = Color.FromArgb(255, 255, 255);
            }
        }
        /// <summary>
        /// Validates the setup panel, builds mMESSAGE (phones, per-row or shared text, XML
        /// fragments, sender, type, time window) and fills the preview. It switches to pnlLast only
        /// without errors; otherwise the first applicable error is shown.
        /// </summary>
        private void btnReadySMS_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Excel.Range usedRange = xlWorksheet.UsedRange;
            // Last used row, for example 3 + 8 - 1 = 10 for a used range B3:F10. Rows 1..10 are
            // scanned.
            int endRow = usedRange.Row + usedRange.Rows.Count - 1;
            List<int> messageCountList = new List<int>();
            bool isError = false;
            string messageError = "";
            // SELECTEDLANGUAGE must be set before messageFilter runs in the row loop.
            whichLanguage();
            Helper.Global.mMESSAGE.CHANNEL = CBSENDERNAME.SelectedItem.ToString();
            // IYSACCOUNT must parse as an int. The branches below then replace this value for
            // selectable and absent content types.
            Helper.Global.mMESSAGE.IYSTYPE = int.Parse(Helper.Global.USER.IYSACCOUNT);
            
            // Fixed accounts: the combo holds the single disabled item, so the preview shows it
            // and no acceptance is asked.
            if (Helper.Global.USER.IYSACCOUNT == "11" || Helper.Global.USER.IYSACCOUNT == "12")
            {
                lblIYSwarning.Visible = false;
                cbNoIYSaccept.Visible = false;
                tbIYS.Text = CBIYS.SelectedItem.ToString();

            }
            else if (Helper.Global.USER.IYSMODE == "1" || Helper.Global.USER.IYSMODE == "2")
            {
                tbIYS.Text = CBIYS.SelectedItem.ToString();
            
                if (CBIYS.SelectedIndex == 0)
                {
                    isError = true;
                    messageError = "Lütfen mesajınızın içerik türünü belirtiniz.";
                    Helper.Global.mMESSAGE.IYSTYPE = 0;
                }
                else if (CBIYS.SelectedIndex == 1 || CBIYS.SelectedIndex == 2)
                {
                    Helper.Global.mMESSAGE.IYSTYPE = CBIYS.SelectedIndex == 1 ? 11 : 12;
                    lblIYSwarning.Visible = false;
                    cbNoIYSaccept.Visible = false;

                }
                else
                {
                    Helper.Global.mMESSAGE.IYSTYPE = 0;
                    lblIYSwarning.Visible = true;
                    cbNoIYSaccept.Visible = true;
                }
            }
            else
            {
                lblIYSwarning.Visible = false;
                cbNoIYSaccept.Visible = false;
                lblIYStype.Visible = false;
                tbIYS.Visible = false;
                Helper.Global.mMESSAGE.IYSTYPE = 0;
            }

            
            // This check runs without testing isError, so a missing phone column replaces a
            // content-type error. The later checks run only while no error is set.
            if (cbPhoneColumns.SelectedItem.ToString() == "Seçiniz" && Helper.Global.SENDSMSCHOICE == 0)
            {
                isError = true;
                messageError = "Telefon sütununu seçiniz.";
            }

            if (Helper.Global.mMESSAGE.CHANNEL == "Seçiniz" && !isError)
            {
                isError = true;
                messageError = "Gönderici adınızı seçiniz.";
            }

            if (rbDirectMessage.Checked && !isError && Helper.Global.SENDSMSCHOICE == 0)
            {
                if (cbDirectMessageColumns.SelectedItem.ToString() == "Seçiniz")
                {
                    isError = true;
                    messageError = "Mesaj sütununu seçiniz.";
                }
            }
            if (!isError)
            {

                bool numberHasRight = false;
                if (Helper.Global.SENDSMSCHOICE == 0)
                {
                    // Mode 0: one pass over the sheet rows, keeping rows that have a usable phone
                    // and non-empty message text.
                    for (int rowIndex = 1; rowIndex <= endRow; rowIndex++)
                    {

                        string phoneText = "";
                        // Builds an A1 address such as "C" + 5 = "C5" and reads the cell's
                        // displayed Text; appending "" turns a null into an empty string.
                        phoneText += ((Excel._Worksheet)xlWorksheet)[cbPhoneColumns.SelectedItem.ToString() + rowIndex, Type.Missing].Text + "";
                        string formattedNumber = "";
                        if (phoneText == null || phoneText.Trim().Length == 0)
                        {
                            // "-1" marks a row to skip; the result of numberControl is compared
                            // with the same value.
                            formattedNumber = "-1";
                        }
                        else
                        {
                            formattedNumber = Helper.HELPER.numberControl(phoneText);
                        }

                        if (formattedNumber != "-1")
                        {
                            // Records that at least one phone was valid, which later picks the
                            // message-related error over "no phone found".
                            numberHasRight = true;
                            if (rbOtherMessage.Checked)
                            {

                                // Each row starts again from the template. For example, "Hi {B}"
                                // with B5 = "Ali" becomes "Hi Ali" for row 5.
                                tMessage = TBMESSAGE.Text.Trim();
                                haveDifferentColumn = false;
                                for (int j = 1; j < columnNames.Count; j++)
                                {

                                    // Set when any placeholder occurs. The template is the same
                                    // for every row, so each row gives the same result.
                                    if (Helper.HELPER.AllIndexesOf(tMessage, "{" + columnNames[j] + "}").Count > 0)
                                    {
                                        haveDifferentColumn = true;
                                    }
                                    tMessage = tMessage.Replace("{" + columnNames[j] + "}", "" + ((Excel._Worksheet)xlWorksheet)[columnNames[j] + rowIndex, Type.Missing].Text + "");


                                }
                                // Each line is filtered for the chosen language separately, then
                                // the lines are rejoined with NewLine.
                                string[] messageArr = tMessage.Split('\n');
                                tMessage = "";
                                for (int i = 0; i < messageArr.Length; i++)
                                {
                                    tMessage += Helper.HELPER.messageFilter(messageArr[i], Helper.Global.mMESSAGE.SELECTEDLANGUAGE);
                                    if ((i + 1) != messageArr.Length)
                                    {
                                        tMessage += System.Environment.NewLine;
                                    }
                                }

                                if (firstMessage.Length < 1)
                                {
                                    firstMessage = tMessage;
                                }
                                if (tMessage.Length > 0)
                                {
                                    // With placeholders, each row gets its own MESSAGES entry and
                                    // an <mp> element carrying text and number. Without them, one
                                    // shared DIRECTMESSAGE is kept and only <no> elements are
                                    // added. Line breaks are stored as the two characters
                                    // backslash and n.
                                    if (haveDifferentColumn)
                                    {
                                        Helper.Global.mMESSAGE.MESSAGES.Add(tMessage.Replace(System.Environment.NewLine, "\\n"));
                                        Helper.Global.mMESSAGE.XML.Add("<mp><msg><![CDATA[" + tMessage.Replace(System.Environment.NewLine, "\\n") + "]]></msg><no>" + formattedNumber + "</no></mp>");
                                    }
                                    else
                                    {
                                        Helper.Global.mMESSAGE.DIRECTMESSAGE = tMessage.Replace(System.Environment.NewLine, "\\n");

                                        Helper.Global.mMESSAGE.XML.Add("<no>" + formattedNumber + "</no>");

                                    }
                                    // PHONES and XML grow together, one entry per kept row; rows
                                    // whose filtered text is empty add nothing.
                                    messageCountList.Add(rowIndex);

                                    Helper.Global.mMESSAGE.PHONES.Add(formattedNumber);
                                }
                            }
                            else
                            {
                                // Direct-column path: the text comes from the chosen column in the
                                // same row, so each row counts as its own message.
                                haveDifferentColumn = true;
                                firstMessage = "";
                                tMessage = ((Excel._Worksheet)xlWorksheet)[cbDirectMessageColumns.SelectedItem.ToString() + rowIndex, Type.Missing].Text + "";
                                if (tMessage != null && tMessage.Length > 0)
                                {
                                    // CRLF pairs turn into backslash-n and stay inside one line.
                                    // Bare line feeds split the text into lines that are filtered
                                    // one by one and rejoined with NewLine.
                                    string[] messageArr = tMessage.Replace(System.Environment.NewLine, "\\n").Split('\n');
                                    tMessage = "";
                                    for (int i = 0; i < messageArr.Length; i++)
                                    {
                                        tMessage += Helper.HELPER.messageFilter(messageArr[i], Helper.Global.mMESSAGE.SELECTEDLANGUAGE);
                                        if ((i + 1) != messageArr.Length)
                                        {
                                            tMessage += System.Environment.NewLine;
                                        }
                                    }
                                }
                                // A valid phone with an empty message cell is skipped.
                                if (tMessage != null && tMessage.Length > 0)
                                {
                                    Helper.Global.mMESSAGE.MESSAGES.Add(tMessage.Replace(System.Environment.NewLine, "\\n"));
                                    messageCountList.Add(rowIndex);
                                    Helper.Global.mMESSAGE.PHONES.Add(formattedNumber);
                                    Helper.Global.mMESSAGE.XML.Add("<mp><msg><![CDATA[" + tMessage.Replace(System.Environment.NewLine, "\\n") + "]]></msg><no>" + formattedNumber + "</no></mp>");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Mode 1: one typed message for all preselected numbers. PHONES and XML are
                    // rebuilt from scratch, so clicking again does not duplicate entries.
                    haveDifferentColumn = false;
                    tMessage = TBMESSAGE.Text.Trim();
                    Helper.Global.mMESSAGE.DIRECTMESSAGE = tMessage.Replace(System.Environment.NewLine, "\\n");
                    Helper.Global.mMESSAGE.PHONES.Clear();
                    Helper.Global.mMESSAGE.XML.Clear();
                    for (int rowIndex = 0; rowIndex < Helper.Global.SELECTEDCOLUMNVALUES.Length; rowIndex++)
                    {
                        

                        Helper.Global.mMESSAGE.PHONES.Add(Helper.Global.SELECTEDCOLUMNVALUES[rowIndex]);
                        Helper.Global.mMESSAGE.XML.Add("<no>" + Helper.Global.SELECTEDCOLUMNVALUES[rowIndex] + "</no>");
                    }
                }
                // Lines are taken from the textbox, so the shared message below follows the line
                // breaks the user typed.
                int lineCount = TBMESSAGE.Lines.Count();
                // Recounts from the typed text so LENGTH is current before the preview is built.
                countLength(TBMESSAGE.Text.Trim());


                // A non-empty DIRECTMESSAGE means one shared text (mode 1, or a template without
                // placeholders). It is rebuilt line by line from the textbox, joined with
                // backslash-n.
                if (Helper.Global.mMESSAGE.DIRECTMESSAGE.Length > 0)
                {
                    Helper.Global.mMESSAGE.DIRECTMESSAGE = "";
                    tbWritingMessage.Text = TBMESSAGE.Text.Trim();

                    for (int i = 0; i < lineCount; i++)
                    {
                        Helper.Global.mMESSAGE.DIRECTMESSAGE += Helper.HELPER.messageFilter(TBMESSAGE.Lines[i], Helper.Global.mMESSAGE.SELECTEDLANGUAGE);
                        if ((i + 1) != lineCount)
                            Helper.Global.mMESSAGE.DIRECTMESSAGE += "\\n";
                    }
                }
                else
                {
                    // For the direct-column path the "written message" preview shows the column
                    // letter, so it is never empty there.
                    if (Helper.Global.SENDSMSCHOICE == 0)
                    {
                        if (rbDirectMessage.Checked)
                        {
                            tbWritingMessage.Text = cbDirectMessageColumns.SelectedItem.ToString();
                        }
                        else
                        {
                            tbWritingMessage.Text = TBMESSAGE.Text.Trim();
                        }
                    }
                    else
                    {
                        tbWritingMessage.Text = TBMESSAGE.Text.Trim();
                    }

                }
                // In mode 0 with no kept phones, the error depends on whether any phone was valid
                // (a message problem) or none was.
                if (Helper.Global.mMESSAGE.PHONES.Count < 1 && Helper.Global.SENDSMSCHOICE == 0)
                {
                    if (numberHasRight)
                    {
                        if (rbDirectMessage.Checked)
                            messageError = "Seçilen sütunda göndermek için uygun mesaj bulunamamıştır.";
                        else
                        {
                            messageError = "Lütfen mesaj metninizi kontrol ediniz.";
                        }
                    }
                    else
                    {
                        messageError = "Seçilen sütunda telefon numarası bulunamadı.";
                    }


                    isError = true;
                }
                else
                {
                    if (haveDifferentColumn)
                    {
                        // The preview shows the first row's message, with the stored backslash-n
                        // turned back into line breaks.
                        tbSendingMessage.Text = Helper.Global.mMESSAGE.MESSAGES[0].Replace("\\n", System.Environment.NewLine);
                    }
                    else
                    {
                        tbSendingMessage.Text = Helper.Global.mMESSAGE.DIRECTMESSAGE.Replace("\\n", System.Environment.NewLine);
                    }
                }
                // Catches an empty typed message, for example in mode 1, where DIRECTMESSAGE and
                // the preview end up empty.
                if (tbWritingMessage.Text.Length < 1 && !isError)
                {
                    isError = true;
                    messageError = "Boş mesaj gönderemezsiniz.";
                }

                Helper.Global.mMESSAGE.SENDERNAME = CBSENDERNAME.SelectedItem.ToString();
                tbSenderName.Text = Helper.Global.mMESSAGE.SENDERNAME;
                // LENGTH is recomputed from the preview text; the count line then reads like "120
                // Numaraya / 2 Boy SMS".
                countLength(tbSendingMessage.Text.Trim());
                tbLength.Text = "" + Helper.Global.mMESSAGE.PHONES.Count + " Numaraya / " + Helper.Global.mMESSAGE.LENGTH + " Boy SMS";
                // The info icons explain per-row variation, so they appear only when messages
                // differ per row.
                pbMessage.Visible = haveDifferentColumn;
                pbMessageLength.Visible = haveDifferentColumn;
                if (haveDifferentColumn)
                {
                    pbMessage.BackgroundImage = Properties.Resources.icons8_info_48_red;
                    pbMessageLength.BackgroundImage = Properties.Resources.icons8_info_48_red;
                }

                if (Helper.Global.WHEN == "now")
                {
                    // In a format string "/" means the culture's date separator, so dots are
                    // replaced for display. The stored times keep digits only, in ddMMyyyyHHmm
                    // order, twelve digits. The window runs from now to now plus 21 hours.
                    tbStartTime.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm").Replace(".", "/");
                    tbEndTime.Text = DateTime.Now.AddHours(21).ToString("dd/MM/yyyy HH:mm").Replace(".", "/");
                    Helper.Global.mMESSAGE.STARTTIME = Regex.Replace(DateTime.Now.ToString("dd/MM/yyyy HH:mm"), "[\\D]", "");
                    Helper.Global.mMESSAGE.ENDTIME = Regex.Replace(DateTime.Now.AddHours(21).ToString("dd/MM/yyyy HH:mm"), "[\\D]", "");
                }
                else
                {
                    // Picker values are padded with doubleValue, for example 9 and 5 give "09:05",
                    // and then the display text is stripped to digits.
                    tbStartTime.Text = dtpStart.Value.ToString("dd/MM/yyyy").Replace(".", "/") + " " + doubleValue(dtpStartTime.Value.Hour + "") + ":" + doubleValue(dtpStartTime.Value.Minute + "");
                    tbEndTime.Text = dtpFinish.Value.ToString("dd/MM/yyyy").Replace(".", "/") + " " + doubleValue(dtpFinishTime.Value.Hour + "") + ":" + doubleValue(dtpFinishTime.Value.Minute + "");
                    Helper.Global.mMESSAGE.STARTTIME = Regex.Replace(tbStartTime.Text, "[\\D]", "");
                    Helper.Global.mMESSAGE.ENDTIME = Regex.Replace(tbEndTime.Text, "[\\D]", "");
                }


                if (!isError)
                {
                    pnlSetSMSNumbers.Visible = false;
                    // The suffix is blank when the chosen sender equals USER.SUBSCRIBER and set
                    // otherwise. The recount afterwards includes it in LENGTH.
                    if (Helper.Global.mMESSAGE.CHANNEL == Helper.Global.USER.SUBSCRIBER)
                    {
                        addedVal = "";
                    }
                    else addedVal = "B021";
                    tbSendingMessage.Text = tbSendingMessage.Text + " " + addedVal;
                    pnlSetSMS.Visible = false;
                    pnlLast.Visible = true;
                    countLength(tbSendingMessage.Text.Trim());
                }
                else
                {
                    // After the dialog, the label is recounted from the typed text so it matches
                    // the editor again.
                    MessageBox.Show(new Form { TopMost = true }, messageError, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    countLength(TBMESSAGE.Text);
                }

            }
            else
            {
                MessageBox.Show(new Form { TopMost = true }, messageError, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                countLength(TBMESSAGE.Text);
            }
        }

        /// <summary>
        /// Shared by both language checkboxes; switching language changes the filtering and the
        /// limit, so the label is recounted.
        /// </summary>
        private void cbLanguage_CheckedChanged(object sender, EventArgs e)
        {
            whichLanguage();
            countLength(TBMESSAGE.Text);
        }

        /// <summary>
        /// Maps the checkbox to SELECTEDLANGUAGE 11 (Türkçe) or 0 (Standart) and mirrors it into
        /// the preview. Any exception keeps the previous values.
        /// </summary>
        private void whichLanguage()
        {
            try
            {
                if (CBLANGUAGE.Checked)
                {
                    Helper.Global.mMESSAGE.SELECTEDLANGUAGE = 11;
                    tbLanguage.Text = "Türkçe";
                }
                else
                {
                    Helper.Global.mMESSAGE.SELECTEDLANGUAGE = 0;
                    tbLanguage.Text = "Standart";
                }
            }
            catch (Exception x)
            {

            }
        }

        /// <summary>
        /// Insert-only picker: appends "{letter}" to the template and resets to 0. The reset fires
        /// this handler again, which does nothing at index 0.
        /// </summary>
        private void cbMessageColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMessageColumns.SelectedIndex != 0)
            {
                TBMESSAGE.Text += "{" + cbMessageColumns.SelectedItem.ToString() + "}";
                cbMessageColumns.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Setting TBMESSAGE.Text inside countLength fires this handler again. After truncation the
        /// text fits, so the second pass does not cut again.
        /// </summary>
        private void tbMessage_TextChanged(object sender, EventArgs e)
        {
            countLength(TBMESSAGE.Text);
        }
        /// <summary>
        /// Updates LENGTH and the length label, and trims the editor to the limit for the current
        /// language and sender. Empty text only resets the label.
        /// </summary>
        private void countLength(string tMessage)
        {
            whichLanguage();
            if (Helper.Global.SENDSMSCHOICE == 0)
            {
                // In mode 0 placeholders are filled from row 1 as a sample; for example {B}
                // becomes the text of B1.
                if (columnNames != null)
                {
                    for (int i = 1; i < columnNames.Count; i++)
                    {

                        tMessage = tMessage.Replace("{" + columnNames[i] + "}", "" + ((Excel._Worksheet)xlWorksheet)[columnNames[i] + 1, Type.Missing].Text + "".Trim());
                    }
                }
            }
            if (tMessage.Length > 0)
            {
                tMessage = Helper.HELPER.messageFilter(tMessage, Helper.Global.mMESSAGE.SELECTEDLANGUAGE);
                // The limit input is 70 when the chosen sender equals USER.SUBSCRIBER, and 60
                // otherwise or while the placeholder is selected.
                int maxLength = 60;

                if(Helper.Global.mMESSAGE.CHANNEL != "Seçiniz")
                {
                    if (Helper.Global.mMESSAGE.CHANNEL == Helper.Global.USER.SUBSCRIBER)
                    {
                        maxLength = 70;
                    }
                    else maxLength = 60;
                }
                
                
                int maxSize = Helper.HELPER.maxLength(Helper.Global.mMESSAGE.SELECTEDLANGUAGE, maxLength) - 1;
               
                // Too-long typed text is cut to maxSize - 2 characters, for example 98 when
                // maxSize is 100. The sample is cut the same way, but never past its own length.
                if (TBMESSAGE.Text.Length > maxSize)
                {
                    TBMESSAGE.Text = TBMESSAGE.Text.Substring(0, maxSize - 2);
                    tMessage = tMessage.Substring(0, Math.Min(tMessage.Length, maxSize - 2));
                }
                // Caps further typing at maxSize.
                TBMESSAGE.MaxLength = maxSize;
                // Each line break after the first line adds 2 characters; three lines add 4.
                int charSize = Helper.HELPER.messageCalcCharSize(tMessage, Helper.Global.mMESSAGE.SELECTEDLANGUAGE) + (TBMESSAGE.Lines.Count() - 1) * 2;
                var lengthTotal = Helper.HELPER.messageCalcLength(charSize, Helper.Global.mMESSAGE.SELECTEDLANGUAGE, maxLength);
                // LENGTH is the part count returned by messageCalcLength, shown as "(chars/parts
                // Boy)".
                Helper.Global.mMESSAGE.LENGTH = lengthTotal;
                LBLLENGTH.Text = "(" + charSize + "/" + lengthTotal + " Boy)";
            }
            else
            {
                LBLLENGTH.Text = "0";
            }


        }



        /// <summary>
        /// The limit in countLength depends on the sender, so the count is redone after CHANNEL is
        /// updated; a null SelectedItem is ignored.
        /// </summary>
        private void cbSenderName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Helper.Global.mMESSAGE.CHANNEL = CBSENDERNAME.SelectedItem.ToString();
            }
            catch (Exception x)
            {
            }
            countLength(TBMESSAGE.Text);

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void cbDirectMessageColumns_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Appends the chosen link after a space and resets the combo to index 0. Index 0 is the
        /// "Seçiniz" entry that ApprovedListAPI puts first, so choosing it has no effect.
        /// </summary>
        private void cbApprovedColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CBAPPROVEDCOLUMNS.SelectedIndex != 0)
                {
                    TBMESSAGE.Text += " " + CBAPPROVEDCOLUMNS.SelectedItem.ToString();
                    CBAPPROVEDCOLUMNS.SelectedIndex = 0;
                }
            }
            catch (Exception x)
            {

            }
        }

        /// <summary>
        /// Index 1, 2 and 3 pick iysCurrentDetails entry 0, 1 and 2. In the fixed-account branches
        /// of setDifferentLayout the single item sits at index 0. There, the prompt this handler
        /// writes is replaced by the tooltip those branches set afterwards.
        /// </summary>
        private void cbIYS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (CBIYS.SelectedIndex != 0)
                {
                    toolTip1.SetToolTip(PBIYSCURRENT, iysCurrentDetails[CBIYS.SelectedIndex - 1]);
                    toolTip2.SetToolTip(pbIYScurrent3, iysCurrentDetails[CBIYS.SelectedIndex - 1]);
                    
                }
                else
                {
                    toolTip1.SetToolTip(PBIYSCURRENT, "Lütfen seçim yapınız");

                }

            }
            catch (Exception x)
            {

            }
        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Back from preview to setup. The new Message drops the collected phones, messages and
        /// settings, which btnReadySMS_Click fills again.
        /// </summary>
        private void btnLastBack_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            pnlLast.Visible = false;
            if (Helper.Global.SENDSMSCHOICE == 1)
            {
                pnlSetSMSNumbers.Visible = true;
            }
            else
            {
                pnlSetSMS.Visible = true;
            }
            Helper.Global.mMESSAGE = new Model.Message();

        }

        /// <summary>
        /// With a selectable content type, any type other than 11 or 12 needs the acceptance box
        /// ticked. Fixed accounts take 11 or 12 from IYSACCOUNT and pass without it.
        /// </summary>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            if ((Helper.Global.USER.IYSMODE == "1" || Helper.Global.USER.IYSMODE == "2") && !cbNoIYSaccept.Checked && Helper.Global.mMESSAGE.IYSTYPE != 11 && Helper.Global.mMESSAGE.IYSTYPE != 12)
            {
                MessageBox.Show(new Form { TopMost = true }, "İçerik türünü \"Ticari Olmayan İçerik\" olarak seçtiğinizi kabul etmeniz gerekmektedir.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (MessageBox.Show("Mesajı göndermek istiyor musunuz?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    try
                    {
                        Visible = false;
                        Opacity = 50;

                        // Same loader pattern as in btnFirstNext_Click. Neither the loader nor
                        // this form's visibility is restored in this method.
                        messageLoading = new Loading();
                        messageLoading.StartPosition = FormStartPosition.CenterScreen;
                        messageLoading.setTitle("Mesaj Gönderiliyor.");
                        SMSLOADINGTHREAD = new Thread(() => Application.Run(messageLoading));
                        SMSLOADINGTHREAD.Start();
                        Helper.HELPER.wait(2000);
                        Api.SendSMSAPI smsApi = new Api.SendSMSAPI();
                        // Sends the whole mMESSAGE built by btnReadySMS_Click.
                        smsApi.sendSMS(Helper.Global.mMESSAGE);

                        
                    }
                    catch (Exception x)
                    {
                        // A send that fails on the way is shown as failed, with its retry.
                        Helper.HELPER.messageResponse("404");
                    }
                }
            }
        }

        private void sendSmsLegend_Enter_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the mode and rebinds the aliases through setDifferentLayout before the later steps
        /// use them. Numbers mode also resets timing to "now".
        /// </summary>
        private void btnSetSMSChoice_Click(object sender, EventArgs e)
        {
            if (rbNumbers.Checked)
            {
                Helper.Global.SENDSMSCHOICE = 1;
                rbNow.Checked = true;
            }
            else
            {
                Helper.Global.SENDSMSCHOICE = 0;
            }

            setDifferentLayout();
            // pnlSendSmsChoice stays visible. pnlWhen has the same bounds and comes earlier in
            // sendSmsLegend's Controls, so it draws in front.
            pnlWhen.Visible = true;
            sendSmsLegend.Text = "SMS Gönderim Zaman Seçimi";
        }

        private void btnGoSMSChoice_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            sendSmsLegend.Text = "SMS Gönderme Seçenekleri";
            // Hiding pnlWhen uncovers the choice panel beneath it.
            pnlWhen.Visible = false;
        }

        /// <summary>
        /// Pads a one-character value with a leading zero: "7" becomes "07", while "12" is returned
        /// unchanged.
        /// </summary>
        private string doubleValue(string mValue)
        {
            if (mValue.Length == 1)
            {
                return "0" + mValue;
            }
            else
            {
                return mValue;
            }
        }

        /// <summary>
        /// Refills the column combos whenever the form regains focus with the column setup panel
        /// visible. Columns added in Excel in the meantime appear, and earlier choices are kept by
        /// letter.
        /// </summary>
        private void SendSMSFirstScreen_Activated(object sender, EventArgs e)
        {
            if (pnlSetSMS.Visible)
            {
                fillComboBox();
            }
        }
    }
}
