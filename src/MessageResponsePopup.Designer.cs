namespace ValdaVan
{
    partial class MessageResponsePopup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageResponsePopup));
            this.lblMessageResultTitle = new System.Windows.Forms.Label();
            this.lblMessageResultDetail = new System.Windows.Forms.Label();
            this.btnGoNewMessage = new System.Windows.Forms.Button();
            this.btnCloseMessageResult = new System.Windows.Forms.Button();
            this.pbSituation = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbSituation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessageResultTitle
            // 
            this.lblMessageResultTitle.AutoSize = true;
            this.lblMessageResultTitle.BackColor = System.Drawing.Color.White;
            this.lblMessageResultTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMessageResultTitle.Location = new System.Drawing.Point(13, 86);
            this.lblMessageResultTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessageResultTitle.MaximumSize = new System.Drawing.Size(393, 0);
            this.lblMessageResultTitle.MinimumSize = new System.Drawing.Size(393, 0);
            this.lblMessageResultTitle.Name = "lblMessageResultTitle";
            this.lblMessageResultTitle.Size = new System.Drawing.Size(393, 13);
            this.lblMessageResultTitle.TabIndex = 1;
            this.lblMessageResultTitle.Text = "label1";
            this.lblMessageResultTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblMessageResultDetail
            // 
            this.lblMessageResultDetail.AutoSize = true;
            this.lblMessageResultDetail.BackColor = System.Drawing.Color.White;
            this.lblMessageResultDetail.Location = new System.Drawing.Point(12, 114);
            this.lblMessageResultDetail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMessageResultDetail.MaximumSize = new System.Drawing.Size(393, 49);
            this.lblMessageResultDetail.MinimumSize = new System.Drawing.Size(393, 49);
            this.lblMessageResultDetail.Name = "lblMessageResultDetail";
            this.lblMessageResultDetail.Size = new System.Drawing.Size(393, 49);
            this.lblMessageResultDetail.TabIndex = 2;
            this.lblMessageResultDetail.Text = "label1";
            this.lblMessageResultDetail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnGoNewMessage
            // 
            this.btnGoNewMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(162)))), ((int)(((byte)(184)))));
            this.btnGoNewMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoNewMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGoNewMessage.ForeColor = System.Drawing.Color.White;
            this.btnGoNewMessage.Location = new System.Drawing.Point(248, 170);
            this.btnGoNewMessage.Margin = new System.Windows.Forms.Padding(4);
            this.btnGoNewMessage.Name = "btnGoNewMessage";
            this.btnGoNewMessage.Size = new System.Drawing.Size(117, 28);
            this.btnGoNewMessage.TabIndex = 3;
            this.btnGoNewMessage.Text = "Yeni Mesaj ";
            this.btnGoNewMessage.UseVisualStyleBackColor = false;
            this.btnGoNewMessage.Click += new System.EventHandler(this.btnGoNewMessage_Click);
            // 
            // btnCloseMessageResult
            // 
            this.btnCloseMessageResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(143)))), ((int)(((byte)(143)))));
            this.btnCloseMessageResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseMessageResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnCloseMessageResult.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.btnCloseMessageResult.Location = new System.Drawing.Point(36, 170);
            this.btnCloseMessageResult.Margin = new System.Windows.Forms.Padding(4);
            this.btnCloseMessageResult.Name = "btnCloseMessageResult";
            this.btnCloseMessageResult.Size = new System.Drawing.Size(117, 28);
            this.btnCloseMessageResult.TabIndex = 4;
            this.btnCloseMessageResult.Text = "Kapat";
            this.btnCloseMessageResult.UseVisualStyleBackColor = false;
            this.btnCloseMessageResult.Click += new System.EventHandler(this.btnCloseMessageResult_Click);
            // 
            // pbSituation
            // 
            this.pbSituation.BackColor = System.Drawing.Color.White;
            this.pbSituation.Image = global::ValdaVan.Properties.Resources.success;
            this.pbSituation.Location = new System.Drawing.Point(175, 14);
            this.pbSituation.Margin = new System.Windows.Forms.Padding(4);
            this.pbSituation.Name = "pbSituation";
            this.pbSituation.Size = new System.Drawing.Size(67, 62);
            this.pbSituation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbSituation.TabIndex = 0;
            this.pbSituation.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Location = new System.Drawing.Point(11, 9);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 203);
            this.panel1.TabIndex = 5;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // MessageResponsePopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.ClientSize = new System.Drawing.Size(424, 222);
            this.Controls.Add(this.btnCloseMessageResult);
            this.Controls.Add(this.btnGoNewMessage);
            this.Controls.Add(this.lblMessageResultDetail);
            this.Controls.Add(this.lblMessageResultTitle);
            this.Controls.Add(this.pbSituation);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(424, 222);
            this.MinimumSize = new System.Drawing.Size(424, 222);
            this.Name = "MessageResponsePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MessageResponsePopup";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.MessageResponsePopup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbSituation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbSituation;
        private System.Windows.Forms.Label lblMessageResultTitle;
        private System.Windows.Forms.Label lblMessageResultDetail;
        private System.Windows.Forms.Button btnGoNewMessage;
        private System.Windows.Forms.Button btnCloseMessageResult;
        private System.Windows.Forms.Panel panel1;
    }
}
