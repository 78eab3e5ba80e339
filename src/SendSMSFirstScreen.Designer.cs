namespace ValdaVan
{
    partial class SendSMSFirstScreen
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSMSFirstScreen));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbApprovedDetail2 = new System.Windows.Forms.PictureBox();
            this.pbMessageLength = new System.Windows.Forms.PictureBox();
            this.pbMessage = new System.Windows.Forms.PictureBox();
            this.pbIYSDetail2 = new System.Windows.Forms.PictureBox();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.pbIYSDetail = new System.Windows.Forms.PictureBox();
            this.pbApprovedDetaill = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.btnGoSenderName = new System.Windows.Forms.Button();
            this.btnGoWhen = new System.Windows.Forms.Button();
            this.dtpFinish = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFinishTime = new System.Windows.Forms.DateTimePicker();
            this.pnlNext = new System.Windows.Forms.Panel();
            this.sendSmsLegend = new System.Windows.Forms.GroupBox();
            this.pnlWhen = new System.Windows.Forms.Panel();
            this.btnGoSMSChoice = new System.Windows.Forms.Button();
            this.rbNext = new System.Windows.Forms.RadioButton();
            this.btnFirstNext = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.rbNow = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSendSmsChoice = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.rbColumns = new System.Windows.Forms.RadioButton();
            this.btnSetSMSChoice = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rbNumbers = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLast = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pbIYScurrent3 = new System.Windows.Forms.PictureBox();
            this.lblIYStype = new System.Windows.Forms.Label();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.tbIYS = new System.Windows.Forms.TextBox();
            this.cbNoIYSaccept = new System.Windows.Forms.CheckBox();
            this.tbSenderName = new System.Windows.Forms.TextBox();
            this.tbLanguage = new System.Windows.Forms.TextBox();
            this.tbEndTime = new System.Windows.Forms.TextBox();
            this.tbStartTime = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbSendingMessage = new System.Windows.Forms.RichTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbWritingMessage = new System.Windows.Forms.RichTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lblIYSwarning = new System.Windows.Forms.Label();
            this.btnLastBack = new System.Windows.Forms.Button();
            this.btnSendSms = new System.Windows.Forms.Button();
            this.pnlSetSMS = new System.Windows.Forms.Panel();
            this.pnlIYScurrent = new System.Windows.Forms.PictureBox();
            this.cbIYSColumns = new System.Windows.Forms.ComboBox();
            this.btnGoSetSMSBefore = new System.Windows.Forms.Button();
            this.lblYS2 = new System.Windows.Forms.Label();
            this.btnReadySMS = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbMessage1 = new System.Windows.Forms.RichTextBox();
            this.cbApprovedColumns1 = new System.Windows.Forms.ComboBox();
            this.lblApproved1 = new System.Windows.Forms.Label();
            this.cbLanguage1 = new System.Windows.Forms.CheckBox();
            this.lblLength1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbMessageColumns = new System.Windows.Forms.ComboBox();
            this.cbDirectMessageColumns = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.rbOtherMessage = new System.Windows.Forms.RadioButton();
            this.rbDirectMessage = new System.Windows.Forms.RadioButton();
            this.cbSenderName1 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPhoneColumns = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.pnlSetSMSNumbers = new System.Windows.Forms.Panel();
            this.pnlIYScurrent2 = new System.Windows.Forms.PictureBox();
            this.cbIYSColumns2 = new System.Windows.Forms.ComboBox();
            this.lblIYS = new System.Windows.Forms.Label();
            this.lblTotalPhoneNumbers = new System.Windows.Forms.Label();
            this.lbNumbers = new System.Windows.Forms.ListBox();
            this.btnGoSetSMSBefore2 = new System.Windows.Forms.Button();
            this.btnReadySMS2 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbApprovedColumns2 = new System.Windows.Forms.ComboBox();
            this.lblApproved2 = new System.Windows.Forms.Label();
            this.cbLanguage2 = new System.Windows.Forms.CheckBox();
            this.lblLength2 = new System.Windows.Forms.Label();
            this.tbMessage2 = new System.Windows.Forms.RichTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbSenderName2 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbApprovedDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYSDetail2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYSDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApprovedDetaill)).BeginInit();
            this.pnlNext.SuspendLayout();
            this.sendSmsLegend.SuspendLayout();
            this.pnlWhen.SuspendLayout();
            this.pnlSendSmsChoice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlLast.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYScurrent3)).BeginInit();
            this.pnlSetSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIYScurrent)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlSetSMSNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIYScurrent2)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // pbApprovedDetail2
            // 
            this.pbApprovedDetail2.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbApprovedDetail2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbApprovedDetail2.InitialImage = null;
            this.pbApprovedDetail2.Location = new System.Drawing.Point(14, 235);
            this.pbApprovedDetail2.Name = "pbApprovedDetail2";
            this.pbApprovedDetail2.Size = new System.Drawing.Size(13, 13);
            this.pbApprovedDetail2.TabIndex = 32;
            this.pbApprovedDetail2.TabStop = false;
            this.toolTip1.SetToolTip(this.pbApprovedDetail2, "Onay Linkleri, onaylayan kişileri;\r\nİzinli dataya eklemeye/çıkarmaya,\r\nGruplara eklemeye/çıkarmaya  veya\r\nKara listeye eklemeye/çıkarmaya yarayan linklerdir.");
            this.pbApprovedDetail2.Visible = false;
            // 
            // pbMessageLength
            // 
            this.pbMessageLength.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbMessageLength.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMessageLength.InitialImage = null;
            this.pbMessageLength.Location = new System.Drawing.Point(156, 137);
            this.pbMessageLength.Name = "pbMessageLength";
            this.pbMessageLength.Size = new System.Drawing.Size(13, 13);
            this.pbMessageLength.TabIndex = 31;
            this.pbMessageLength.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMessageLength, "Mesaj boyu seçtiğiniz sütunlara göre değişiklik gösterebilir.");
            // 
            // pbMessage
            // 
            this.pbMessage.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbMessage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbMessage.InitialImage = null;
            this.pbMessage.Location = new System.Drawing.Point(156, 75);
            this.pbMessage.Name = "pbMessage";
            this.pbMessage.Size = new System.Drawing.Size(13, 13);
            this.pbMessage.TabIndex = 30;
            this.pbMessage.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMessage, "Gönderilecek mesaj metni seçtiğiniz sütunlara göre değişiklik gösterecektir.");
            // 
            // pbIYSDetail2
            // 
            this.pbIYSDetail2.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbIYSDetail2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIYSDetail2.InitialImage = null;
            this.pbIYSDetail2.Location = new System.Drawing.Point(208, 38);
            this.pbIYSDetail2.Name = "pbIYSDetail2";
            this.pbIYSDetail2.Size = new System.Drawing.Size(13, 13);
            this.pbIYSDetail2.TabIndex = 38;
            this.pbIYSDetail2.TabStop = false;
            this.toolTip1.SetToolTip(this.pbIYSDetail2, resources.GetString("pbIYSDetail2.ToolTip"));
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 20000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.ReshowDelay = 100;
            // 
            // pbIYSDetail
            // 
            this.pbIYSDetail.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbIYSDetail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIYSDetail.InitialImage = null;
            this.pbIYSDetail.Location = new System.Drawing.Point(213, 35);
            this.pbIYSDetail.Name = "pbIYSDetail";
            this.pbIYSDetail.Size = new System.Drawing.Size(13, 13);
            this.pbIYSDetail.TabIndex = 41;
            this.pbIYSDetail.TabStop = false;
            this.toolTip2.SetToolTip(this.pbIYSDetail, resources.GetString("pbIYSDetail.ToolTip"));
            // 
            // pbApprovedDetaill
            // 
            this.pbApprovedDetaill.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbApprovedDetaill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbApprovedDetaill.InitialImage = null;
            this.pbApprovedDetaill.Location = new System.Drawing.Point(24, 259);
            this.pbApprovedDetaill.Name = "pbApprovedDetaill";
            this.pbApprovedDetaill.Size = new System.Drawing.Size(13, 13);
            this.pbApprovedDetaill.TabIndex = 33;
            this.pbApprovedDetaill.TabStop = false;
            this.toolTip2.SetToolTip(this.pbApprovedDetaill, "Onay Linkleri, onaylayan kişileri;\r\nİzinli dataya eklemeye/çıkarmaya,\r\nGruplara eklemeye/çıkarmaya  veya\r\nKara listeye eklemeye/çıkarmaya yarayan linklerdir.");
            this.pbApprovedDetaill.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(36, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Başlangıç Zamanı";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(36, 98);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Bitiş Zamanı";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "  dd.MM.yyyy";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(36, 52);
            this.dtpStart.MinDate = new System.DateTime(2020, 2, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(127, 20);
            this.dtpStart.TabIndex = 2;
            // 
            // btnGoSenderName
            // 
            this.btnGoSenderName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoSenderName.Location = new System.Drawing.Point(295, 181);
            this.btnGoSenderName.Name = "btnGoSenderName";
            this.btnGoSenderName.Size = new System.Drawing.Size(75, 23);
            this.btnGoSenderName.TabIndex = 3;
            this.btnGoSenderName.Text = "İleri";
            this.btnGoSenderName.UseVisualStyleBackColor = true;
            this.btnGoSenderName.Click += new System.EventHandler(this.btnGoSenderName_Click);
            // 
            // btnGoWhen
            // 
            this.btnGoWhen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoWhen.Location = new System.Drawing.Point(202, 181);
            this.btnGoWhen.Name = "btnGoWhen";
            this.btnGoWhen.Size = new System.Drawing.Size(75, 23);
            this.btnGoWhen.TabIndex = 4;
            this.btnGoWhen.Text = "Geri";
            this.btnGoWhen.UseVisualStyleBackColor = true;
            this.btnGoWhen.Click += new System.EventHandler(this.btnGoWhen_Click);
            // 
            // dtpFinish
            // 
            this.dtpFinish.CustomFormat = "  dd.MM.yyyy";
            this.dtpFinish.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFinish.Location = new System.Drawing.Point(36, 124);
            this.dtpFinish.Name = "dtpFinish";
            this.dtpFinish.Size = new System.Drawing.Size(127, 20);
            this.dtpFinish.TabIndex = 5;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = " HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(174, 52);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Size = new System.Drawing.Size(61, 20);
            this.dtpStartTime.TabIndex = 27;
            this.dtpStartTime.Value = new System.DateTime(2020, 4, 3, 0, 0, 0, 0);
            // 
            // dtpFinishTime
            // 
            this.dtpFinishTime.CustomFormat = " HH:mm";
            this.dtpFinishTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFinishTime.Location = new System.Drawing.Point(174, 125);
            this.dtpFinishTime.Name = "dtpFinishTime";
            this.dtpFinishTime.ShowUpDown = true;
            this.dtpFinishTime.Size = new System.Drawing.Size(61, 20);
            this.dtpFinishTime.TabIndex = 28;
            this.dtpFinishTime.Value = new System.DateTime(2020, 4, 3, 0, 0, 0, 0);
            // 
            // pnlNext
            // 
            this.pnlNext.Controls.Add(this.dtpFinishTime);
            this.pnlNext.Controls.Add(this.dtpStartTime);
            this.pnlNext.Controls.Add(this.dtpFinish);
            this.pnlNext.Controls.Add(this.btnGoWhen);
            this.pnlNext.Controls.Add(this.btnGoSenderName);
            this.pnlNext.Controls.Add(this.dtpStart);
            this.pnlNext.Controls.Add(this.label6);
            this.pnlNext.Controls.Add(this.label7);
            this.pnlNext.Location = new System.Drawing.Point(6, 16);
            this.pnlNext.Name = "pnlNext";
            this.pnlNext.Size = new System.Drawing.Size(379, 212);
            this.pnlNext.TabIndex = 9;
            this.pnlNext.Visible = false;
            // 
            // sendSmsLegend
            // 
            this.sendSmsLegend.Controls.Add(this.pnlNext);
            this.sendSmsLegend.Controls.Add(this.pnlWhen);
            this.sendSmsLegend.Controls.Add(this.pnlSendSmsChoice);
            this.sendSmsLegend.Location = new System.Drawing.Point(6, 6);
            this.sendSmsLegend.Name = "sendSmsLegend";
            this.sendSmsLegend.Size = new System.Drawing.Size(462, 295);
            this.sendSmsLegend.TabIndex = 0;
            this.sendSmsLegend.TabStop = false;
            this.sendSmsLegend.Text = "SMS Gönderim Zaman Seçimi";
            this.sendSmsLegend.Enter += new System.EventHandler(this.sendSmsLegend_Enter_1);
            // 
            // pnlWhen
            // 
            this.pnlWhen.Controls.Add(this.btnGoSMSChoice);
            this.pnlWhen.Controls.Add(this.rbNext);
            this.pnlWhen.Controls.Add(this.btnFirstNext);
            this.pnlWhen.Controls.Add(this.label2);
            this.pnlWhen.Controls.Add(this.rbNow);
            this.pnlWhen.Controls.Add(this.label1);
            this.pnlWhen.Location = new System.Drawing.Point(6, 17);
            this.pnlWhen.Name = "pnlWhen";
            this.pnlWhen.Size = new System.Drawing.Size(379, 212);
            this.pnlWhen.TabIndex = 10;
            // 
            // btnGoSMSChoice
            // 
            this.btnGoSMSChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoSMSChoice.Location = new System.Drawing.Point(202, 181);
            this.btnGoSMSChoice.Name = "btnGoSMSChoice";
            this.btnGoSMSChoice.Size = new System.Drawing.Size(75, 23);
            this.btnGoSMSChoice.TabIndex = 11;
            this.btnGoSMSChoice.Text = "Geri";
            this.btnGoSMSChoice.UseVisualStyleBackColor = true;
            this.btnGoSMSChoice.Visible = false;
            this.btnGoSMSChoice.Click += new System.EventHandler(this.btnGoSMSChoice_Click);
            // 
            // rbNext
            // 
            this.rbNext.AutoSize = true;
            this.rbNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbNext.Location = new System.Drawing.Point(49, 105);
            this.rbNext.Name = "rbNext";
            this.rbNext.Size = new System.Drawing.Size(230, 17);
            this.rbNext.TabIndex = 1;
            this.rbNext.TabStop = true;
            this.rbNext.Text = "İleri Tarihli veya Belirttiğim Zaman Aralığında";
            this.rbNext.UseVisualStyleBackColor = true;
            // 
            // btnFirstNext
            // 
            this.btnFirstNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFirstNext.Location = new System.Drawing.Point(295, 181);
            this.btnFirstNext.Name = "btnFirstNext";
            this.btnFirstNext.Size = new System.Drawing.Size(75, 23);
            this.btnFirstNext.TabIndex = 4;
            this.btnFirstNext.Text = "İleri";
            this.btnFirstNext.UseVisualStyleBackColor = true;
            this.btnFirstNext.Click += new System.EventHandler(this.btnFirstNext_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(71, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "- Zaman ayarını siz yaparsınız";
            // 
            // rbNow
            // 
            this.rbNow.AutoSize = true;
            this.rbNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbNow.Location = new System.Drawing.Point(49, 28);
            this.rbNow.Name = "rbNow";
            this.rbNow.Size = new System.Drawing.Size(177, 17);
            this.rbNow.TabIndex = 0;
            this.rbNow.TabStop = true;
            this.rbNow.Text = "SMS Göndermeye Hemen Başla";
            this.rbNow.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(71, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "- Zaman ayarı otomatik yapılanır";
            // 
            // pnlSendSmsChoice
            // 
            this.pnlSendSmsChoice.Controls.Add(this.label5);
            this.pnlSendSmsChoice.Controls.Add(this.rbColumns);
            this.pnlSendSmsChoice.Controls.Add(this.btnSetSMSChoice);
            this.pnlSendSmsChoice.Controls.Add(this.label3);
            this.pnlSendSmsChoice.Controls.Add(this.rbNumbers);
            this.pnlSendSmsChoice.Controls.Add(this.label4);
            this.pnlSendSmsChoice.Location = new System.Drawing.Point(6, 17);
            this.pnlSendSmsChoice.Name = "pnlSendSmsChoice";
            this.pnlSendSmsChoice.Size = new System.Drawing.Size(379, 212);
            this.pnlSendSmsChoice.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(71, 155);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(216, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "- Mesaj yazarken sütun içerikleri kullanılabilir.";
            // 
            // rbColumns
            // 
            this.rbColumns.AutoSize = true;
            this.rbColumns.Location = new System.Drawing.Point(49, 105);
            this.rbColumns.Name = "rbColumns";
            this.rbColumns.Size = new System.Drawing.Size(173, 17);
            this.rbColumns.TabIndex = 1;
            this.rbColumns.Text = "Sütunları Seçerek SMS Gönder";
            this.rbColumns.UseVisualStyleBackColor = true;
            // 
            // btnSetSMSChoice
            // 
            this.btnSetSMSChoice.Location = new System.Drawing.Point(295, 181);
            this.btnSetSMSChoice.Name = "btnSetSMSChoice";
            this.btnSetSMSChoice.Size = new System.Drawing.Size(75, 23);
            this.btnSetSMSChoice.TabIndex = 4;
            this.btnSetSMSChoice.Text = "İleri";
            this.btnSetSMSChoice.UseVisualStyleBackColor = true;
            this.btnSetSMSChoice.Click += new System.EventHandler(this.btnSetSMSChoice_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(71, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(235, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "- Gönderilecek telefonlar belirli bir sütunda olmalı.";
            // 
            // rbNumbers
            // 
            this.rbNumbers.AutoSize = true;
            this.rbNumbers.Checked = true;
            this.rbNumbers.Location = new System.Drawing.Point(49, 28);
            this.rbNumbers.Name = "rbNumbers";
            this.rbNumbers.Size = new System.Drawing.Size(279, 17);
            this.rbNumbers.TabIndex = 0;
            this.rbNumbers.TabStop = true;
            this.rbNumbers.Text = "Seçilen Yerlerdeki Telefonları Kullanarak SMS Gönder";
            this.rbNumbers.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(71, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(223, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "- Mesaj yazarken sütun içerikleri kullanılamaz. ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlLast);
            this.panel1.Controls.Add(this.pnlSetSMS);
            this.panel1.Controls.Add(this.pnlSetSMSNumbers);
            this.panel1.Controls.Add(this.sendSmsLegend);
            this.panel1.Location = new System.Drawing.Point(7, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 413);
            this.panel1.TabIndex = 1;
            // 
            // pnlLast
            // 
            this.pnlLast.Controls.Add(this.groupBox2);
            this.pnlLast.Controls.Add(this.btnLastBack);
            this.pnlLast.Controls.Add(this.btnSendSms);
            this.pnlLast.Location = new System.Drawing.Point(-2, 7);
            this.pnlLast.Name = "pnlLast";
            this.pnlLast.Size = new System.Drawing.Size(468, 407);
            this.pnlLast.TabIndex = 26;
            this.pnlLast.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pbIYScurrent3);
            this.groupBox2.Controls.Add(this.lblIYStype);
            this.groupBox2.Controls.Add(this.tbLength);
            this.groupBox2.Controls.Add(this.tbIYS);
            this.groupBox2.Controls.Add(this.cbNoIYSaccept);
            this.groupBox2.Controls.Add(this.tbSenderName);
            this.groupBox2.Controls.Add(this.tbLanguage);
            this.groupBox2.Controls.Add(this.tbEndTime);
            this.groupBox2.Controls.Add(this.tbStartTime);
            this.groupBox2.Controls.Add(this.pbMessageLength);
            this.groupBox2.Controls.Add(this.pbMessage);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.tbSendingMessage);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.tbWritingMessage);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.lblIYSwarning);
            this.groupBox2.Location = new System.Drawing.Point(5, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(452, 374);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mesaj Ön İzleme";
            // 
            // pbIYScurrent3
            // 
            this.pbIYScurrent3.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pbIYScurrent3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbIYScurrent3.InitialImage = null;
            this.pbIYScurrent3.Location = new System.Drawing.Point(157, 279);
            this.pbIYScurrent3.Name = "pbIYScurrent3";
            this.pbIYScurrent3.Size = new System.Drawing.Size(13, 13);
            this.pbIYScurrent3.TabIndex = 42;
            this.pbIYScurrent3.TabStop = false;
            // 
            // lblIYStype
            // 
            this.lblIYStype.AutoSize = true;
            this.lblIYStype.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIYStype.Location = new System.Drawing.Point(10, 278);
            this.lblIYStype.Name = "lblIYStype";
            this.lblIYStype.Size = new System.Drawing.Size(141, 13);
            this.lblIYStype.TabIndex = 41;
            this.lblIYStype.Text = "İçerik Türü                            :\t";
            // 
            // tbLength
            // 
            this.tbLength.Cursor = System.Windows.Forms.Cursors.No;
            this.tbLength.Location = new System.Drawing.Point(178, 132);
            this.tbLength.Name = "tbLength";
            this.tbLength.ReadOnly = true;
            this.tbLength.Size = new System.Drawing.Size(264, 20);
            this.tbLength.TabIndex = 36;
            // 
            // tbIYS
            // 
            this.tbIYS.Cursor = System.Windows.Forms.Cursors.No;
            this.tbIYS.Location = new System.Drawing.Point(177, 276);
            this.tbIYS.Name = "tbIYS";
            this.tbIYS.ReadOnly = true;
            this.tbIYS.Size = new System.Drawing.Size(265, 20);
            this.tbIYS.TabIndex = 38;
            // 
            // cbNoIYSaccept
            // 
            this.cbNoIYSaccept.AutoSize = true;
            this.cbNoIYSaccept.Location = new System.Drawing.Point(13, 352);
            this.cbNoIYSaccept.Name = "cbNoIYSaccept";
            this.cbNoIYSaccept.Size = new System.Drawing.Size(99, 17);
            this.cbNoIYSaccept.TabIndex = 34;
            this.cbNoIYSaccept.Text = "Kabul Ediyorum";
            this.cbNoIYSaccept.UseVisualStyleBackColor = true;
            // 
            // tbSenderName
            // 
            this.tbSenderName.Cursor = System.Windows.Forms.Cursors.No;
            this.tbSenderName.Location = new System.Drawing.Point(178, 167);
            this.tbSenderName.Name = "tbSenderName";
            this.tbSenderName.ReadOnly = true;
            this.tbSenderName.Size = new System.Drawing.Size(264, 20);
            this.tbSenderName.TabIndex = 35;
            // 
            // tbLanguage
            // 
            this.tbLanguage.Cursor = System.Windows.Forms.Cursors.No;
            this.tbLanguage.Location = new System.Drawing.Point(178, 204);
            this.tbLanguage.Name = "tbLanguage";
            this.tbLanguage.ReadOnly = true;
            this.tbLanguage.Size = new System.Drawing.Size(264, 20);
            this.tbLanguage.TabIndex = 34;
            // 
            // tbEndTime
            // 
            this.tbEndTime.Cursor = System.Windows.Forms.Cursors.No;
            this.tbEndTime.Location = new System.Drawing.Point(318, 241);
            this.tbEndTime.Name = "tbEndTime";
            this.tbEndTime.ReadOnly = true;
            this.tbEndTime.Size = new System.Drawing.Size(124, 20);
            this.tbEndTime.TabIndex = 33;
            // 
            // tbStartTime
            // 
            this.tbStartTime.Cursor = System.Windows.Forms.Cursors.No;
            this.tbStartTime.Location = new System.Drawing.Point(178, 241);
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.ReadOnly = true;
            this.tbStartTime.Size = new System.Drawing.Size(124, 20);
            this.tbStartTime.TabIndex = 32;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label17.Location = new System.Drawing.Point(11, 243);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(142, 13);
            this.label17.TabIndex = 26;
            this.label17.Text = "Başlangıç / Bitiş Süresi         :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label16.Location = new System.Drawing.Point(11, 207);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(142, 13);
            this.label16.TabIndex = 24;
            this.label16.Text = "Dil                                        :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label18.Location = new System.Drawing.Point(11, 172);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(141, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "Gönderici Adı                       :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label19.Location = new System.Drawing.Point(10, 136);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(143, 13);
            this.label19.TabIndex = 20;
            this.label19.Text = "Numara Sayısı / Mesaj Boyu :";
            // 
            // tbSendingMessage
            // 
            this.tbSendingMessage.Cursor = System.Windows.Forms.Cursors.No;
            this.tbSendingMessage.Location = new System.Drawing.Point(177, 72);
            this.tbSendingMessage.Name = "tbSendingMessage";
            this.tbSendingMessage.ReadOnly = true;
            this.tbSendingMessage.Size = new System.Drawing.Size(265, 46);
            this.tbSendingMessage.TabIndex = 19;
            this.tbSendingMessage.Text = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label20.Location = new System.Drawing.Point(10, 75);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(140, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "Gönderilecek Mesaj Metni   :";
            // 
            // tbWritingMessage
            // 
            this.tbWritingMessage.Cursor = System.Windows.Forms.Cursors.No;
            this.tbWritingMessage.Location = new System.Drawing.Point(177, 14);
            this.tbWritingMessage.Name = "tbWritingMessage";
            this.tbWritingMessage.ReadOnly = true;
            this.tbWritingMessage.Size = new System.Drawing.Size(265, 46);
            this.tbWritingMessage.TabIndex = 17;
            this.tbWritingMessage.Text = "";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label21.Location = new System.Drawing.Point(8, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(140, 13);
            this.label21.TabIndex = 16;
            this.label21.Text = "Yazılan Mesaj Metni            :";
            // 
            // lblIYSwarning
            // 
            this.lblIYSwarning.AutoSize = true;
            this.lblIYSwarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblIYSwarning.Location = new System.Drawing.Point(10, 304);
            this.lblIYSwarning.MaximumSize = new System.Drawing.Size(430, 0);
            this.lblIYSwarning.Name = "lblIYSwarning";
            this.lblIYSwarning.Size = new System.Drawing.Size(428, 39);
            this.lblIYSwarning.TabIndex = 40;
            this.lblIYSwarning.Text = resources.GetString("lblIYSwarning.Text");
            // 
            // btnLastBack
            // 
            this.btnLastBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastBack.Location = new System.Drawing.Point(288, 380);
            this.btnLastBack.Name = "btnLastBack";
            this.btnLastBack.Size = new System.Drawing.Size(75, 23);
            this.btnLastBack.TabIndex = 17;
            this.btnLastBack.Text = "Geri";
            this.btnLastBack.UseVisualStyleBackColor = true;
            this.btnLastBack.Click += new System.EventHandler(this.btnLastBack_Click);
            // 
            // btnSendSms
            // 
            this.btnSendSms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendSms.Location = new System.Drawing.Point(382, 379);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(75, 23);
            this.btnSendSms.TabIndex = 16;
            this.btnSendSms.Text = "Gönder";
            this.btnSendSms.UseVisualStyleBackColor = true;
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // pnlSetSMS
            // 
            this.pnlSetSMS.Controls.Add(this.pnlIYScurrent);
            this.pnlSetSMS.Controls.Add(this.cbIYSColumns);
            this.pnlSetSMS.Controls.Add(this.pbIYSDetail);
            this.pnlSetSMS.Controls.Add(this.btnGoSetSMSBefore);
            this.pnlSetSMS.Controls.Add(this.lblYS2);
            this.pnlSetSMS.Controls.Add(this.btnReadySMS);
            this.pnlSetSMS.Controls.Add(this.groupBox1);
            this.pnlSetSMS.Controls.Add(this.cbSenderName1);
            this.pnlSetSMS.Controls.Add(this.label13);
            this.pnlSetSMS.Controls.Add(this.cbPhoneColumns);
            this.pnlSetSMS.Controls.Add(this.label14);
            this.pnlSetSMS.Location = new System.Drawing.Point(13, 26);
            this.pnlSetSMS.Name = "pnlSetSMS";
            this.pnlSetSMS.Size = new System.Drawing.Size(438, 374);
            this.pnlSetSMS.TabIndex = 29;
            this.pnlSetSMS.Visible = false;
            // 
            // pnlIYScurrent
            // 
            this.pnlIYScurrent.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pnlIYScurrent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlIYScurrent.InitialImage = null;
            this.pnlIYScurrent.Location = new System.Drawing.Point(417, 36);
            this.pnlIYScurrent.Name = "pnlIYScurrent";
            this.pnlIYScurrent.Size = new System.Drawing.Size(13, 13);
            this.pnlIYScurrent.TabIndex = 43;
            this.pnlIYScurrent.TabStop = false;
            // 
            // cbIYSColumns
            // 
            this.cbIYSColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIYSColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIYSColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbIYSColumns.FormattingEnabled = true;
            this.cbIYSColumns.Location = new System.Drawing.Point(292, 31);
            this.cbIYSColumns.Name = "cbIYSColumns";
            this.cbIYSColumns.Size = new System.Drawing.Size(121, 21);
            this.cbIYSColumns.TabIndex = 42;
            this.cbIYSColumns.SelectedIndexChanged += new System.EventHandler(this.cbIYS_SelectedIndexChanged);
            // 
            // btnGoSetSMSBefore
            // 
            this.btnGoSetSMSBefore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoSetSMSBefore.Location = new System.Drawing.Point(263, 340);
            this.btnGoSetSMSBefore.Name = "btnGoSetSMSBefore";
            this.btnGoSetSMSBefore.Size = new System.Drawing.Size(75, 23);
            this.btnGoSetSMSBefore.TabIndex = 6;
            this.btnGoSetSMSBefore.Text = "Geri";
            this.btnGoSetSMSBefore.UseVisualStyleBackColor = true;
            this.btnGoSetSMSBefore.Click += new System.EventHandler(this.btnGoSetSMSBefore_Click);
            // 
            // lblYS2
            // 
            this.lblYS2.AutoSize = true;
            this.lblYS2.Location = new System.Drawing.Point(228, 36);
            this.lblYS2.Name = "lblYS2";
            this.lblYS2.Size = new System.Drawing.Size(64, 13);
            this.lblYS2.TabIndex = 39;
            this.lblYS2.Text = "İçerik Türü :";
            // 
            // btnReadySMS
            // 
            this.btnReadySMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadySMS.Location = new System.Drawing.Point(357, 340);
            this.btnReadySMS.Name = "btnReadySMS";
            this.btnReadySMS.Size = new System.Drawing.Size(75, 23);
            this.btnReadySMS.TabIndex = 5;
            this.btnReadySMS.Text = "İleri";
            this.btnReadySMS.UseVisualStyleBackColor = true;
            this.btnReadySMS.Click += new System.EventHandler(this.btnReadySMS_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbMessage1);
            this.groupBox1.Controls.Add(this.pbApprovedDetaill);
            this.groupBox1.Controls.Add(this.cbApprovedColumns1);
            this.groupBox1.Controls.Add(this.lblApproved1);
            this.groupBox1.Controls.Add(this.cbLanguage1);
            this.groupBox1.Controls.Add(this.lblLength1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.cbMessageColumns);
            this.groupBox1.Controls.Add(this.cbDirectMessageColumns);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.rbOtherMessage);
            this.groupBox1.Controls.Add(this.rbDirectMessage);
            this.groupBox1.Location = new System.Drawing.Point(12, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 285);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mesaj Metni";
            // 
            // tbMessage1
            // 
            this.tbMessage1.Enabled = false;
            this.tbMessage1.Location = new System.Drawing.Point(152, 182);
            this.tbMessage1.Name = "tbMessage1";
            this.tbMessage1.Size = new System.Drawing.Size(245, 52);
            this.tbMessage1.TabIndex = 10;
            this.tbMessage1.Text = "";
            this.tbMessage1.TextChanged += new System.EventHandler(this.tbMessage_TextChanged);
            // 
            // cbApprovedColumns1
            // 
            this.cbApprovedColumns1.BackColor = System.Drawing.SystemColors.Window;
            this.cbApprovedColumns1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbApprovedColumns1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApprovedColumns1.Enabled = false;
            this.cbApprovedColumns1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbApprovedColumns1.FormattingEnabled = true;
            this.cbApprovedColumns1.Location = new System.Drawing.Point(152, 256);
            this.cbApprovedColumns1.Name = "cbApprovedColumns1";
            this.cbApprovedColumns1.Size = new System.Drawing.Size(119, 21);
            this.cbApprovedColumns1.TabIndex = 14;
            this.cbApprovedColumns1.Visible = false;
            this.cbApprovedColumns1.SelectedIndexChanged += new System.EventHandler(this.cbApprovedColumns_SelectedIndexChanged);
            // 
            // lblApproved1
            // 
            this.lblApproved1.AutoSize = true;
            this.lblApproved1.Location = new System.Drawing.Point(43, 259);
            this.lblApproved1.Name = "lblApproved1";
            this.lblApproved1.Size = new System.Drawing.Size(105, 13);
            this.lblApproved1.TabIndex = 12;
            this.lblApproved1.Text = "Onay Linki Ekle       :";
            this.lblApproved1.Visible = false;
            // 
            // cbLanguage1
            // 
            this.cbLanguage1.AutoSize = true;
            this.cbLanguage1.Location = new System.Drawing.Point(22, 22);
            this.cbLanguage1.Name = "cbLanguage1";
            this.cbLanguage1.Size = new System.Drawing.Size(209, 17);
            this.cbLanguage1.TabIndex = 7;
            this.cbLanguage1.Text = "Türkçe Karakterli Göndermek İstiyorum";
            this.cbLanguage1.UseVisualStyleBackColor = true;
            this.cbLanguage1.CheckedChanged += new System.EventHandler(this.cbLanguage_CheckedChanged);
            // 
            // lblLength1
            // 
            this.lblLength1.AutoSize = true;
            this.lblLength1.ForeColor = System.Drawing.Color.DarkGray;
            this.lblLength1.Location = new System.Drawing.Point(155, 238);
            this.lblLength1.Name = "lblLength1";
            this.lblLength1.Size = new System.Drawing.Size(17, 13);
            this.lblLength1.TabIndex = 11;
            this.lblLength1.Text = "lbl";
            this.lblLength1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLength1.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(43, 185);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Mesaj Metni            : ";
            // 
            // cbMessageColumns
            // 
            this.cbMessageColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbMessageColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMessageColumns.Enabled = false;
            this.cbMessageColumns.FormattingEnabled = true;
            this.cbMessageColumns.Location = new System.Drawing.Point(152, 150);
            this.cbMessageColumns.Name = "cbMessageColumns";
            this.cbMessageColumns.Size = new System.Drawing.Size(76, 21);
            this.cbMessageColumns.TabIndex = 7;
            this.cbMessageColumns.SelectedIndexChanged += new System.EventHandler(this.cbMessageColumns_SelectedIndexChanged);
            // 
            // cbDirectMessageColumns
            // 
            this.cbDirectMessageColumns.AccessibleDescription = "";
            this.cbDirectMessageColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDirectMessageColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirectMessageColumns.FormattingEnabled = true;
            this.cbDirectMessageColumns.Location = new System.Drawing.Point(152, 71);
            this.cbDirectMessageColumns.Name = "cbDirectMessageColumns";
            this.cbDirectMessageColumns.Size = new System.Drawing.Size(76, 21);
            this.cbDirectMessageColumns.TabIndex = 6;
            this.cbDirectMessageColumns.SelectedIndexChanged += new System.EventHandler(this.cbDirectMessageColumns_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(136, 153);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = ":";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(43, 153);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Sütun Ekle";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(42, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Mesaj Metnine";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(39, 75);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Mesaj Metni Sütunu : ";
            // 
            // rbOtherMessage
            // 
            this.rbOtherMessage.AutoSize = true;
            this.rbOtherMessage.Location = new System.Drawing.Point(22, 108);
            this.rbOtherMessage.Name = "rbOtherMessage";
            this.rbOtherMessage.Size = new System.Drawing.Size(149, 17);
            this.rbOtherMessage.TabIndex = 1;
            this.rbOtherMessage.Text = "Sütunlardan Mesaj Oluştur";
            this.rbOtherMessage.UseVisualStyleBackColor = true;
            this.rbOtherMessage.CheckedChanged += new System.EventHandler(this.rbOtherMessage_CheckedChanged);
            // 
            // rbDirectMessage
            // 
            this.rbDirectMessage.AutoSize = true;
            this.rbDirectMessage.Checked = true;
            this.rbDirectMessage.Location = new System.Drawing.Point(22, 48);
            this.rbDirectMessage.Name = "rbDirectMessage";
            this.rbDirectMessage.Size = new System.Drawing.Size(194, 17);
            this.rbDirectMessage.TabIndex = 0;
            this.rbDirectMessage.TabStop = true;
            this.rbDirectMessage.Text = "Sütunlarda Bulunan Mesajları Kullan";
            this.rbDirectMessage.UseVisualStyleBackColor = true;
            this.rbDirectMessage.CheckedChanged += new System.EventHandler(this.rbDirectMessage_CheckedChanged);
            // 
            // cbSenderName1
            // 
            this.cbSenderName1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSenderName1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSenderName1.FormattingEnabled = true;
            this.cbSenderName1.Location = new System.Drawing.Point(292, 4);
            this.cbSenderName1.Name = "cbSenderName1";
            this.cbSenderName1.Size = new System.Drawing.Size(138, 21);
            this.cbSenderName1.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(215, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Gönderici Adı : ";
            // 
            // cbPhoneColumns
            // 
            this.cbPhoneColumns.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPhoneColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhoneColumns.FormattingEnabled = true;
            this.cbPhoneColumns.Location = new System.Drawing.Point(125, 5);
            this.cbPhoneColumns.Name = "cbPhoneColumns";
            this.cbPhoneColumns.Size = new System.Drawing.Size(77, 21);
            this.cbPhoneColumns.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Cep Telefonu Sütunu :";
            // 
            // pnlSetSMSNumbers
            // 
            this.pnlSetSMSNumbers.Controls.Add(this.pnlIYScurrent2);
            this.pnlSetSMSNumbers.Controls.Add(this.cbIYSColumns2);
            this.pnlSetSMSNumbers.Controls.Add(this.pbIYSDetail2);
            this.pnlSetSMSNumbers.Controls.Add(this.lblIYS);
            this.pnlSetSMSNumbers.Controls.Add(this.lblTotalPhoneNumbers);
            this.pnlSetSMSNumbers.Controls.Add(this.lbNumbers);
            this.pnlSetSMSNumbers.Controls.Add(this.btnGoSetSMSBefore2);
            this.pnlSetSMSNumbers.Controls.Add(this.btnReadySMS2);
            this.pnlSetSMSNumbers.Controls.Add(this.groupBox3);
            this.pnlSetSMSNumbers.Controls.Add(this.cbSenderName2);
            this.pnlSetSMSNumbers.Controls.Add(this.label29);
            this.pnlSetSMSNumbers.Controls.Add(this.label30);
            this.pnlSetSMSNumbers.Location = new System.Drawing.Point(15, 24);
            this.pnlSetSMSNumbers.Name = "pnlSetSMSNumbers";
            this.pnlSetSMSNumbers.Size = new System.Drawing.Size(438, 374);
            this.pnlSetSMSNumbers.TabIndex = 28;
            this.pnlSetSMSNumbers.Visible = false;
            // 
            // pnlIYScurrent2
            // 
            this.pnlIYScurrent2.BackgroundImage = global::ValdaVan.Properties.Resources.icons8_info_48;
            this.pnlIYScurrent2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlIYScurrent2.InitialImage = null;
            this.pnlIYScurrent2.Location = new System.Drawing.Point(416, 39);
            this.pnlIYScurrent2.Name = "pnlIYScurrent2";
            this.pnlIYScurrent2.Size = new System.Drawing.Size(13, 13);
            this.pnlIYScurrent2.TabIndex = 44;
            this.pnlIYScurrent2.TabStop = false;
            // 
            // cbIYSColumns2
            // 
            this.cbIYSColumns2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbIYSColumns2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIYSColumns2.FormattingEnabled = true;
            this.cbIYSColumns2.Location = new System.Drawing.Point(292, 36);
            this.cbIYSColumns2.Name = "cbIYSColumns2";
            this.cbIYSColumns2.Size = new System.Drawing.Size(120, 21);
            this.cbIYSColumns2.TabIndex = 39;
            this.cbIYSColumns2.SelectedIndexChanged += new System.EventHandler(this.cbIYS_SelectedIndexChanged);
            // 
            // lblIYS
            // 
            this.lblIYS.AutoSize = true;
            this.lblIYS.Location = new System.Drawing.Point(229, 39);
            this.lblIYS.Name = "lblIYS";
            this.lblIYS.Size = new System.Drawing.Size(64, 13);
            this.lblIYS.TabIndex = 36;
            this.lblIYS.Text = "İçerik Türü :";
            // 
            // lblTotalPhoneNumbers
            // 
            this.lblTotalPhoneNumbers.AutoSize = true;
            this.lblTotalPhoneNumbers.Location = new System.Drawing.Point(13, 333);
            this.lblTotalPhoneNumbers.MaximumSize = new System.Drawing.Size(135, 0);
            this.lblTotalPhoneNumbers.MinimumSize = new System.Drawing.Size(135, 0);
            this.lblTotalPhoneNumbers.Name = "lblTotalPhoneNumbers";
            this.lblTotalPhoneNumbers.Size = new System.Drawing.Size(135, 13);
            this.lblTotalPhoneNumbers.TabIndex = 8;
            this.lblTotalPhoneNumbers.Text = "Telefon Sayısı : 0";
            this.lblTotalPhoneNumbers.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbNumbers
            // 
            this.lbNumbers.FormattingEnabled = true;
            this.lbNumbers.Location = new System.Drawing.Point(13, 35);
            this.lbNumbers.Name = "lbNumbers";
            this.lbNumbers.Size = new System.Drawing.Size(137, 290);
            this.lbNumbers.TabIndex = 7;
            // 
            // btnGoSetSMSBefore2
            // 
            this.btnGoSetSMSBefore2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoSetSMSBefore2.Location = new System.Drawing.Point(263, 340);
            this.btnGoSetSMSBefore2.Name = "btnGoSetSMSBefore2";
            this.btnGoSetSMSBefore2.Size = new System.Drawing.Size(75, 23);
            this.btnGoSetSMSBefore2.TabIndex = 6;
            this.btnGoSetSMSBefore2.Text = "Geri";
            this.btnGoSetSMSBefore2.UseVisualStyleBackColor = true;
            this.btnGoSetSMSBefore2.Click += new System.EventHandler(this.btnGoSetSMSBefore_Click);
            // 
            // btnReadySMS2
            // 
            this.btnReadySMS2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadySMS2.Location = new System.Drawing.Point(357, 340);
            this.btnReadySMS2.Name = "btnReadySMS2";
            this.btnReadySMS2.Size = new System.Drawing.Size(75, 23);
            this.btnReadySMS2.TabIndex = 5;
            this.btnReadySMS2.Text = "İleri";
            this.btnReadySMS2.UseVisualStyleBackColor = true;
            this.btnReadySMS2.Click += new System.EventHandler(this.btnReadySMS_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pbApprovedDetail2);
            this.groupBox3.Controls.Add(this.cbApprovedColumns2);
            this.groupBox3.Controls.Add(this.lblApproved2);
            this.groupBox3.Controls.Add(this.cbLanguage2);
            this.groupBox3.Controls.Add(this.lblLength2);
            this.groupBox3.Controls.Add(this.tbMessage2);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Location = new System.Drawing.Point(164, 65);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(267, 258);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Mesaj Metni";
            // 
            // cbApprovedColumns2
            // 
            this.cbApprovedColumns2.BackColor = System.Drawing.SystemColors.Window;
            this.cbApprovedColumns2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbApprovedColumns2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApprovedColumns2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbApprovedColumns2.FormattingEnabled = true;
            this.cbApprovedColumns2.Location = new System.Drawing.Point(135, 232);
            this.cbApprovedColumns2.Name = "cbApprovedColumns2";
            this.cbApprovedColumns2.Size = new System.Drawing.Size(119, 21);
            this.cbApprovedColumns2.TabIndex = 14;
            this.cbApprovedColumns2.Visible = false;
            this.cbApprovedColumns2.SelectedIndexChanged += new System.EventHandler(this.cbApprovedColumns_SelectedIndexChanged);
            // 
            // lblApproved2
            // 
            this.lblApproved2.AutoSize = true;
            this.lblApproved2.Location = new System.Drawing.Point(30, 236);
            this.lblApproved2.Name = "lblApproved2";
            this.lblApproved2.Size = new System.Drawing.Size(87, 13);
            this.lblApproved2.TabIndex = 12;
            this.lblApproved2.Text = "Onay Linki Ekle :";
            this.lblApproved2.Visible = false;
            // 
            // cbLanguage2
            // 
            this.cbLanguage2.AutoSize = true;
            this.cbLanguage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLanguage2.Location = new System.Drawing.Point(10, 21);
            this.cbLanguage2.Name = "cbLanguage2";
            this.cbLanguage2.Size = new System.Drawing.Size(209, 17);
            this.cbLanguage2.TabIndex = 7;
            this.cbLanguage2.Text = "Türkçe Karakterli Göndermek İstiyorum";
            this.cbLanguage2.UseVisualStyleBackColor = true;
            this.cbLanguage2.CheckedChanged += new System.EventHandler(this.cbLanguage_CheckedChanged);
            // 
            // lblLength2
            // 
            this.lblLength2.AutoSize = true;
            this.lblLength2.ForeColor = System.Drawing.Color.DarkGray;
            this.lblLength2.Location = new System.Drawing.Point(13, 215);
            this.lblLength2.Name = "lblLength2";
            this.lblLength2.Size = new System.Drawing.Size(17, 13);
            this.lblLength2.TabIndex = 11;
            this.lblLength2.Text = "lbl";
            this.lblLength2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLength2.Visible = false;
            // 
            // tbMessage2
            // 
            this.tbMessage2.Location = new System.Drawing.Point(10, 66);
            this.tbMessage2.Name = "tbMessage2";
            this.tbMessage2.Size = new System.Drawing.Size(245, 141);
            this.tbMessage2.TabIndex = 10;
            this.tbMessage2.Text = "";
            this.tbMessage2.TextChanged += new System.EventHandler(this.tbMessage_TextChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 49);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 13);
            this.label24.TabIndex = 8;
            this.label24.Text = "Mesaj :";
            // 
            // cbSenderName2
            // 
            this.cbSenderName2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSenderName2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSenderName2.FormattingEnabled = true;
            this.cbSenderName2.Location = new System.Drawing.Point(292, 6);
            this.cbSenderName2.Name = "cbSenderName2";
            this.cbSenderName2.Size = new System.Drawing.Size(137, 21);
            this.cbSenderName2.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(213, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(79, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Gönderici Adı : ";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 10);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(140, 13);
            this.label30.TabIndex = 0;
            this.label30.Text = "Seçilen Telefon Numaraları :";
            // 
            // SendSMSFirstScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(480, 427);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 470);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "SendSMSFirstScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SMS İşlemleri";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.SendSMSFirstScreen_Activated);
            this.Load += new System.EventHandler(this.SendSMSFirstScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbApprovedDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessageLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYSDetail2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYSDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbApprovedDetaill)).EndInit();
            this.pnlNext.ResumeLayout(false);
            this.pnlNext.PerformLayout();
            this.sendSmsLegend.ResumeLayout(false);
            this.pnlWhen.ResumeLayout(false);
            this.pnlWhen.PerformLayout();
            this.pnlSendSmsChoice.ResumeLayout(false);
            this.pnlSendSmsChoice.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlLast.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIYScurrent3)).EndInit();
            this.pnlSetSMS.ResumeLayout(false);
            this.pnlSetSMS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIYScurrent)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlSetSMSNumbers.ResumeLayout(false);
            this.pnlSetSMSNumbers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIYScurrent2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Button btnGoSenderName;
        private System.Windows.Forms.Button btnGoWhen;
        private System.Windows.Forms.DateTimePicker dtpFinish;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.DateTimePicker dtpFinishTime;
        private System.Windows.Forms.Panel pnlNext;
        private System.Windows.Forms.GroupBox sendSmsLegend;
        private System.Windows.Forms.Panel pnlWhen;
        private System.Windows.Forms.Button btnGoSMSChoice;
        private System.Windows.Forms.RadioButton rbNext;
        private System.Windows.Forms.Button btnFirstNext;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbNow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSendSmsChoice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbColumns;
        private System.Windows.Forms.Button btnSetSMSChoice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbNumbers;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlSetSMSNumbers;
        private System.Windows.Forms.ComboBox cbIYSColumns2;
        private System.Windows.Forms.PictureBox pbIYSDetail2;
        private System.Windows.Forms.Label lblIYS;
        private System.Windows.Forms.Label lblTotalPhoneNumbers;
        private System.Windows.Forms.ListBox lbNumbers;
        private System.Windows.Forms.Button btnGoSetSMSBefore2;
        private System.Windows.Forms.Button btnReadySMS2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.PictureBox pbApprovedDetail2;
        private System.Windows.Forms.ComboBox cbApprovedColumns2;
        private System.Windows.Forms.Label lblApproved2;
        private System.Windows.Forms.CheckBox cbLanguage2;
        private System.Windows.Forms.Label lblLength2;
        private System.Windows.Forms.RichTextBox tbMessage2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbSenderName2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel pnlSetSMS;
        private System.Windows.Forms.ComboBox cbIYSColumns;
        private System.Windows.Forms.PictureBox pbIYSDetail;
        private System.Windows.Forms.Button btnGoSetSMSBefore;
        private System.Windows.Forms.Label lblYS2;
        private System.Windows.Forms.Button btnReadySMS;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox tbMessage1;
        private System.Windows.Forms.PictureBox pbApprovedDetaill;
        private System.Windows.Forms.ComboBox cbApprovedColumns1;
        private System.Windows.Forms.Label lblApproved1;
        private System.Windows.Forms.CheckBox cbLanguage1;
        private System.Windows.Forms.Label lblLength1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbMessageColumns;
        private System.Windows.Forms.ComboBox cbDirectMessageColumns;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.RadioButton rbOtherMessage;
        private System.Windows.Forms.RadioButton rbDirectMessage;
        private System.Windows.Forms.ComboBox cbSenderName1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPhoneColumns;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel pnlLast;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblIYStype;
        private System.Windows.Forms.TextBox tbLength;
        private System.Windows.Forms.TextBox tbIYS;
        private System.Windows.Forms.CheckBox cbNoIYSaccept;
        private System.Windows.Forms.TextBox tbSenderName;
        private System.Windows.Forms.TextBox tbLanguage;
        private System.Windows.Forms.TextBox tbEndTime;
        private System.Windows.Forms.TextBox tbStartTime;
        private System.Windows.Forms.PictureBox pbMessageLength;
        private System.Windows.Forms.PictureBox pbMessage;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.RichTextBox tbSendingMessage;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.RichTextBox tbWritingMessage;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblIYSwarning;
        private System.Windows.Forms.Button btnLastBack;
        private System.Windows.Forms.Button btnSendSms;
        private System.Windows.Forms.PictureBox pnlIYScurrent;
        private System.Windows.Forms.PictureBox pnlIYScurrent2;
        private System.Windows.Forms.PictureBox pbIYScurrent3;
    }
}
