/*
 * Shows the current bill and the total debt. On load, BringDeptAPI().getDept() runs first, and
 * then the labels read Global.ACTUALBILL and Global.TOTALDEPT, so that order must hold. N2 gives
 * two decimals with separators from the current culture; for example, 1234.5 shows as 1,234.50 in
 * en-US.
 */
using ValdaVan.Api;
using ValdaVan.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaVan
{
    /// <summary>
    /// "Varlıklarım": the current bill and the total debt from the gateway's debt rows.
    /// </summary>
    public class Stock : Form
    {
        private Label lblActualBill;
        private Label lblTotalDept;
        private IContainer components = null;

        public Stock()
        {
            InitializeComponent();
        }

        private void Stock_Load(object sender, EventArgs e)
        {
            // Runs synchronously in Load, so the window appears only after the call returns.
            new BringDeptAPI().getDept();
            lblActualBill.Text = "Güncel Fatura : " + Global.ACTUALBILL.ToString("N2") + " TL";
            lblTotalDept.Text = "Toplam Borç : " + Global.TOTALDEPT.ToString("N2") + " TL";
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
            lblActualBill = new Label();
            lblTotalDept = new Label();
            SuspendLayout();
            // 
            // lblActualBill
            // 
            lblActualBill.AutoSize = true;
            lblActualBill.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblActualBill.Location = new Point(30, 30);
            lblActualBill.Name = "lblActualBill";
            lblActualBill.TabIndex = 0;
            // 
            // lblTotalDept
            // 
            lblTotalDept.AutoSize = true;
            lblTotalDept.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 162);
            lblTotalDept.Location = new Point(30, 65);
            lblTotalDept.Name = "lblTotalDept";
            lblTotalDept.TabIndex = 1;
            // 
            // Stock
            // 
            ClientSize = new Size(320, 120);
            Controls.Add(lblTotalDept);
            Controls.Add(lblActualBill);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Stock";
            Text = "Varlıklarım";
            Load += new EventHandler(Stock_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
