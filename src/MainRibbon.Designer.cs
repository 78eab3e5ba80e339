namespace ValdaVan
{
    partial class MainRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        public MainRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.groupLogin = this.Factory.CreateRibbonGroup();
            this.btnMainLogin = this.Factory.CreateRibbonButton();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.btnMainSendSMS = this.Factory.CreateRibbonButton();
            this.btnMainOutgoing = this.Factory.CreateRibbonButton();
            this.groupUpdate = this.Factory.CreateRibbonGroup();
            this.btnUpdate = this.Factory.CreateRibbonButton();
            this.groupSignOut = this.Factory.CreateRibbonGroup();
            this.lblAccountName = this.Factory.CreateRibbonLabel();
            this.btnMainGoFinance = this.Factory.CreateRibbonButton();
            this.btnSignOutt = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.groupLogin.SuspendLayout();
            this.group2.SuspendLayout();
            this.groupUpdate.SuspendLayout();
            this.groupSignOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.groupLogin);
            this.tab1.Groups.Add(this.group2);
            this.tab1.Groups.Add(this.groupUpdate);
            this.tab1.Groups.Add(this.groupSignOut);
            this.tab1.Label = "SMS İşlemleri";
            this.tab1.Name = "tab1";
            // 
            // groupLogin
            // 
            this.groupLogin.Items.Add(this.btnMainLogin);
            this.groupLogin.Name = "groupLogin";
            // 
            // btnMainLogin
            // 
            this.btnMainLogin.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnMainLogin.Image = global::ValdaVan.Properties.Resources.enter;
            this.btnMainLogin.Label = "Giriş Yap";
            this.btnMainLogin.Name = "btnMainLogin";
            this.btnMainLogin.ShowImage = true;
            this.btnMainLogin.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMainLogin_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.btnMainSendSMS);
            this.group2.Items.Add(this.btnMainOutgoing);
            this.group2.Label = "SMS ";
            this.group2.Name = "group2";
            // 
            // btnMainSendSMS
            // 
            this.btnMainSendSMS.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnMainSendSMS.Image = global::ValdaVan.Properties.Resources.Message;
            this.btnMainSendSMS.Label = "SMS Gönder";
            this.btnMainSendSMS.Name = "btnMainSendSMS";
            this.btnMainSendSMS.ShowImage = true;
            this.btnMainSendSMS.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMainSendSMS_Click);
            // 
            // btnMainOutgoing
            // 
            this.btnMainOutgoing.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnMainOutgoing.Image = global::ValdaVan.Properties.Resources.Report;
            this.btnMainOutgoing.Label = "SMS Raporları";
            this.btnMainOutgoing.Name = "btnMainOutgoing";
            this.btnMainOutgoing.ShowImage = true;
            this.btnMainOutgoing.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMainOutgoing_Click);
            // 
            // groupUpdate
            // 
            this.groupUpdate.Items.Add(this.btnUpdate);
            this.groupUpdate.Label = "Güncelleme Mevcut";
            this.groupUpdate.Name = "groupUpdate";
            // 
            // btnUpdate
            // 
            this.btnUpdate.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.btnUpdate.Image = global::ValdaVan.Properties.Resources.icons8_downloading_updates_100;
            this.btnUpdate.Label = "Uygulamayı Güncelle";
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.ShowImage = true;
            this.btnUpdate.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnUpdate_Click);
            // 
            // groupSignOut
            // 
            this.groupSignOut.Items.Add(this.lblAccountName);
            this.groupSignOut.Items.Add(this.btnMainGoFinance);
            this.groupSignOut.Items.Add(this.btnSignOutt);
            this.groupSignOut.Name = "groupSignOut";
            this.groupSignOut.Visible = false;
            // 
            // lblAccountName
            // 
            this.lblAccountName.Label = " ";
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.SuperTip = " ";
            // 
            // btnMainGoFinance
            // 
            this.btnMainGoFinance.Image = global::ValdaVan.Properties.Resources.icons8_doodle_96;
            this.btnMainGoFinance.Label = "Varlıklarım";
            this.btnMainGoFinance.Name = "btnMainGoFinance";
            this.btnMainGoFinance.ShowImage = true;
            this.btnMainGoFinance.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnMainGoFinance_Click);
            // 
            // btnSignOutt
            // 
            this.btnSignOutt.Image = global::ValdaVan.Properties.Resources.icons8_shutdown_801;
            this.btnSignOutt.Label = "button1";
            this.btnSignOutt.Name = "btnSignOutt";
            this.btnSignOutt.ShowImage = true;
            this.btnSignOutt.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnSignOut_Click);
            // 
            // MainRibbon
            // 
            this.Name = "MainRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.MainRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.groupLogin.ResumeLayout(false);
            this.groupLogin.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.groupUpdate.ResumeLayout(false);
            this.groupUpdate.PerformLayout();
            this.groupSignOut.ResumeLayout(false);
            this.groupSignOut.PerformLayout();
            this.ResumeLayout(false);
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupUpdate;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup groupSignOut;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lblAccountName;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMainLogin;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMainSendSMS;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMainOutgoing;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnUpdate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnMainGoFinance;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnSignOutt;
    }
}
