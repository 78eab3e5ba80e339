/*
 * Reports window. On load it asks OutgoingListAPI for the list, then copies Global.OUTGOINGLIST
 * into the grid row by row. A click in the button column finds the job in Global.OUTGOINGLISTOTHER
 * at the same row index. Then, by the button's text, it either fills the label and list below the
 * grid with delivery details or cancels the job and reloads. The API calls return an error string
 * or null, and any error is shown in a topmost warning box.
 */
using ValdaVan.Api;
using ValdaVan.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValdaVan
{
    /// <summary>
    /// "SMS Raporları": the sent and scheduled jobs. Row i is job Global.OUTGOINGLISTOTHER[i].
    /// </summary>
    public class OutgoingDataGrid : Form
    {
        private DataGridView dgvOutgoing;
        private DataGridViewTextBoxColumn colMessage;
        private DataGridViewTextBoxColumn colSender;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colCount;
        private DataGridViewButtonColumn colDetail;
        private Label lblDetail;
        private ListBox lbDetailNumbers;
        private IContainer components = null;

        public OutgoingDataGrid()
        {
            InitializeComponent();
        }

        private void loadOutgoing()
        {
            new OutgoingListAPI().getOutgoingList(1, "");
            // Clearing first keeps a reload after a cancel from duplicating rows.
            dgvOutgoing.Rows.Clear();
            foreach (Model.Outgoing outgoing in Global.OUTGOINGLIST)
            {
                // The argument order matches the column order set in InitializeComponent: message,
                // sender, date, count, button text.
                dgvOutgoing.Rows.Add(outgoing.Message, outgoing.Sendername, outgoing.Date, outgoing.Getsmscount, outgoing.DetailButtonText);
            }
        }

        private void OutgoingDataGrid_Load(object sender, EventArgs e)
        {
            Activate();
            loadOutgoing();
        }

        private void dgvOutgoing_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry RowIndex -1; only the button column acts, and other cells are
            // ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != colDetail.Index)
            {
                return;
            }

            // One index addresses both Global lists, so they must stay in step with the grid rows.
            string jobid = Global.OUTGOINGLISTOTHER[e.RowIndex].Jobid;
            OutgoingListAPI api = new OutgoingListAPI();
            string error = null;
            // Any other button text leaves error null, so nothing happens.
            switch (Global.OUTGOINGLIST[e.RowIndex].DetailButtonText)
            {
                case "Detay":
                    error = api.getJobDetail(jobid);
                    if (error == null)
                    {
                        // Example: MAXDETAILNUMBERS 5 with rows A/3 and B/2 gives "Toplam : 5   A
                        // : 3   B : 2".
                        lblDetail.Text = "Toplam : " + Global.MAXDETAILNUMBERS + "   " +
                            string.Join("   ", Global.OUTGOINGSMSDETAILLIST.Select(d => d.STATUS + " : " + d.COUNT));
                        lbDetailNumbers.Items.Clear();
                        lbDetailNumbers.Items.AddRange(Global.OUTGOINGSMSNUMBERLIST.Select(n => n.NUMBER + "   " + n.STATUS).ToArray());
                    }
                    break;
                case "İptal Et":
                    error = api.cancelJob(jobid);
                    if (error == null)
                    {
                        // After a successful cancel the whole grid is rebuilt rather than one row
                        // being edited.
                        loadOutgoing();
                    }
                    break;
            }

            if (error != null)
            {
                // The throwaway topmost owner keeps the warning above other windows.
                MessageBox.Show(new Form { TopMost = true }, error, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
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
            dgvOutgoing = new DataGridView();
            colMessage = new DataGridViewTextBoxColumn();
            colSender = new DataGridViewTextBoxColumn();
            colDate = new DataGridViewTextBoxColumn();
            colCount = new DataGridViewTextBoxColumn();
            colDetail = new DataGridViewButtonColumn();
            lblDetail = new Label();
            lbDetailNumbers = new ListBox();
            ((ISupportInitialize)dgvOutgoing).BeginInit();
            SuspendLayout();
            // 
            // dgvOutgoing
            // 
            dgvOutgoing.AllowUserToAddRows = false;
            dgvOutgoing.AllowUserToDeleteRows = false;
            dgvOutgoing.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgvOutgoing.Columns.AddRange(new DataGridViewColumn[] { colMessage, colSender, colDate, colCount, colDetail });
            dgvOutgoing.Location = new Point(12, 12);
            dgvOutgoing.Name = "dgvOutgoing";
            dgvOutgoing.ReadOnly = true;
            dgvOutgoing.RowHeadersVisible = false;
            dgvOutgoing.Size = new Size(760, 330);
            dgvOutgoing.TabIndex = 0;
            dgvOutgoing.CellContentClick += new DataGridViewCellEventHandler(dgvOutgoing_CellContentClick);
            // 
            // columns
            // 
            colMessage.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            colMessage.HeaderText = "Mesaj";
            colMessage.Name = "colMessage";
            colMessage.Width = 300;
            colSender.HeaderText = "Gönderici Adı";
            colSender.Name = "colSender";
            colDate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            colDate.HeaderText = "Başlangıç / Bitiş";
            colDate.Name = "colDate";
            colDate.Width = 130;
            colCount.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            colCount.HeaderText = "Adet";
            colCount.Name = "colCount";
            colCount.Width = 130;
            colDetail.HeaderText = "";
            colDetail.Name = "colDetail";
            // 
            // lblDetail
            // 
            lblDetail.Location = new Point(12, 350);
            lblDetail.Name = "lblDetail";
            lblDetail.Size = new Size(760, 20);
            lblDetail.TabIndex = 1;
            // 
            // lbDetailNumbers
            // 
            lbDetailNumbers.Location = new Point(12, 372);
            lbDetailNumbers.Name = "lbDetailNumbers";
            lbDetailNumbers.Size = new Size(760, 95);
            lbDetailNumbers.TabIndex = 2;
            // 
            // OutgoingDataGrid
            // 
            ClientSize = new Size(784, 480);
            Controls.Add(lbDetailNumbers);
            Controls.Add(lblDetail);
            Controls.Add(dgvOutgoing);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            Name = "OutgoingDataGrid";
            Text = "SMS Raporları";
            Load += new EventHandler(OutgoingDataGrid_Load);
            ((ISupportInitialize)dgvOutgoing).EndInit();
            ResumeLayout(false);
        }
    }
}
