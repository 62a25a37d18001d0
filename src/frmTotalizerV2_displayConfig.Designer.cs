namespace SyreMex {
    partial class frmTotalizerV2_displayConfig {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.cbFlowInst = new System.Windows.Forms.CheckBox();
            this.cbFlowAvg = new System.Windows.Forms.CheckBox();
            this.btnSetDisplayConfig = new System.Windows.Forms.Button();
            this.btnGetDisplayConfig = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbVolumeToday = new System.Windows.Forms.CheckBox();
            this.cbVolumeYesterday = new System.Windows.Forms.CheckBox();
            this.cbVolumeThisMonth = new System.Windows.Forms.CheckBox();
            this.cbVolumeLastMonth = new System.Windows.Forms.CheckBox();
            this.cbVolumeTotal = new System.Windows.Forms.CheckBox();
            this.cbVolumeResettable = new System.Windows.Forms.CheckBox();
            this.cbKfactor = new System.Windows.Forms.CheckBox();
            this.cbRadioStatus = new System.Windows.Forms.CheckBox();
            this.btnDefaultDisplayConfig = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFlowInst
            // 
            this.cbFlowInst.AutoSize = true;
            this.cbFlowInst.Location = new System.Drawing.Point(12, 39);
            this.cbFlowInst.Name = "cbFlowInst";
            this.cbFlowInst.Size = new System.Drawing.Size(97, 17);
            this.cbFlowInst.TabIndex = 3;
            this.cbFlowInst.Text = "Inst. Flow Rate";
            this.cbFlowInst.UseVisualStyleBackColor = true;
            // 
            // cbFlowAvg
            // 
            this.cbFlowAvg.AutoSize = true;
            this.cbFlowAvg.Location = new System.Drawing.Point(12, 62);
            this.cbFlowAvg.Name = "cbFlowAvg";
            this.cbFlowAvg.Size = new System.Drawing.Size(96, 17);
            this.cbFlowAvg.TabIndex = 4;
            this.cbFlowAvg.Text = "Avg Flow Rate";
            this.cbFlowAvg.UseVisualStyleBackColor = true;
            // 
            // btnSetDisplayConfig
            // 
            this.btnSetDisplayConfig.Location = new System.Drawing.Point(184, 271);
            this.btnSetDisplayConfig.Name = "btnSetDisplayConfig";
            this.btnSetDisplayConfig.Size = new System.Drawing.Size(52, 26);
            this.btnSetDisplayConfig.TabIndex = 6;
            this.btnSetDisplayConfig.Text = "Set";
            this.btnSetDisplayConfig.UseVisualStyleBackColor = true;
            this.btnSetDisplayConfig.Click += new System.EventHandler(this.btnSetDisplayConfig_Click);
            // 
            // btnGetDisplayConfig
            // 
            this.btnGetDisplayConfig.Location = new System.Drawing.Point(126, 271);
            this.btnGetDisplayConfig.Name = "btnGetDisplayConfig";
            this.btnGetDisplayConfig.Size = new System.Drawing.Size(52, 26);
            this.btnGetDisplayConfig.TabIndex = 5;
            this.btnGetDisplayConfig.Text = "Get";
            this.btnGetDisplayConfig.UseVisualStyleBackColor = true;
            this.btnGetDisplayConfig.Click += new System.EventHandler(this.btnGetDisplayConfig_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 308);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(248, 22);
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // cbVolumeToday
            // 
            this.cbVolumeToday.AutoSize = true;
            this.cbVolumeToday.Location = new System.Drawing.Point(12, 85);
            this.cbVolumeToday.Name = "cbVolumeToday";
            this.cbVolumeToday.Size = new System.Drawing.Size(82, 17);
            this.cbVolumeToday.TabIndex = 63;
            this.cbVolumeToday.Text = "Today’s Vol";
            this.cbVolumeToday.UseVisualStyleBackColor = true;
            // 
            // cbVolumeYesterday
            // 
            this.cbVolumeYesterday.AutoSize = true;
            this.cbVolumeYesterday.Location = new System.Drawing.Point(12, 108);
            this.cbVolumeYesterday.Name = "cbVolumeYesterday";
            this.cbVolumeYesterday.Size = new System.Drawing.Size(99, 17);
            this.cbVolumeYesterday.TabIndex = 64;
            this.cbVolumeYesterday.Text = "Yesterday’s Vol";
            this.cbVolumeYesterday.UseVisualStyleBackColor = true;
            // 
            // cbVolumeThisMonth
            // 
            this.cbVolumeThisMonth.AutoSize = true;
            this.cbVolumeThisMonth.Location = new System.Drawing.Point(12, 131);
            this.cbVolumeThisMonth.Name = "cbVolumeThisMonth";
            this.cbVolumeThisMonth.Size = new System.Drawing.Size(104, 17);
            this.cbVolumeThisMonth.TabIndex = 65;
            this.cbVolumeThisMonth.Text = "This Month's Vol";
            this.cbVolumeThisMonth.UseVisualStyleBackColor = true;
            // 
            // cbVolumeLastMonth
            // 
            this.cbVolumeLastMonth.AutoSize = true;
            this.cbVolumeLastMonth.Location = new System.Drawing.Point(12, 154);
            this.cbVolumeLastMonth.Name = "cbVolumeLastMonth";
            this.cbVolumeLastMonth.Size = new System.Drawing.Size(104, 17);
            this.cbVolumeLastMonth.TabIndex = 66;
            this.cbVolumeLastMonth.Text = "Last Month's Vol";
            this.cbVolumeLastMonth.UseVisualStyleBackColor = true;
            // 
            // cbVolumeTotal
            // 
            this.cbVolumeTotal.AutoSize = true;
            this.cbVolumeTotal.Location = new System.Drawing.Point(12, 177);
            this.cbVolumeTotal.Name = "cbVolumeTotal";
            this.cbVolumeTotal.Size = new System.Drawing.Size(68, 17);
            this.cbVolumeTotal.TabIndex = 67;
            this.cbVolumeTotal.Text = "Total Vol";
            this.cbVolumeTotal.UseVisualStyleBackColor = true;
            // 
            // cbVolumeResettable
            // 
            this.cbVolumeResettable.AutoSize = true;
            this.cbVolumeResettable.Location = new System.Drawing.Point(12, 200);
            this.cbVolumeResettable.Name = "cbVolumeResettable";
            this.cbVolumeResettable.Size = new System.Drawing.Size(95, 17);
            this.cbVolumeResettable.TabIndex = 68;
            this.cbVolumeResettable.Text = "Resettable Vol";
            this.cbVolumeResettable.UseVisualStyleBackColor = true;
            // 
            // cbKfactor
            // 
            this.cbKfactor.AutoSize = true;
            this.cbKfactor.Location = new System.Drawing.Point(12, 223);
            this.cbKfactor.Name = "cbKfactor";
            this.cbKfactor.Size = new System.Drawing.Size(66, 17);
            this.cbKfactor.TabIndex = 69;
            this.cbKfactor.Text = "K-Factor";
            this.cbKfactor.UseVisualStyleBackColor = true;
            // 
            // cbRadioStatus
            // 
            this.cbRadioStatus.AutoSize = true;
            this.cbRadioStatus.Location = new System.Drawing.Point(12, 246);
            this.cbRadioStatus.Name = "cbRadioStatus";
            this.cbRadioStatus.Size = new System.Drawing.Size(87, 17);
            this.cbRadioStatus.TabIndex = 70;
            this.cbRadioStatus.Text = "Radio Status";
            this.cbRadioStatus.UseVisualStyleBackColor = true;
            // 
            // btnDefaultDisplayConfig
            // 
            this.btnDefaultDisplayConfig.Location = new System.Drawing.Point(8, 271);
            this.btnDefaultDisplayConfig.Name = "btnDefaultDisplayConfig";
            this.btnDefaultDisplayConfig.Size = new System.Drawing.Size(94, 26);
            this.btnDefaultDisplayConfig.TabIndex = 71;
            this.btnDefaultDisplayConfig.Text = "Set to Default";
            this.btnDefaultDisplayConfig.UseVisualStyleBackColor = true;
            this.btnDefaultDisplayConfig.Click += new System.EventHandler(this.btnDefaultDisplayConfig_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "Select LCD display screens to be skipped:";
            // 
            // frmTotalizerV2_displayConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(248, 330);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDefaultDisplayConfig);
            this.Controls.Add(this.cbKfactor);
            this.Controls.Add(this.cbRadioStatus);
            this.Controls.Add(this.cbVolumeTotal);
            this.Controls.Add(this.cbVolumeResettable);
            this.Controls.Add(this.cbVolumeThisMonth);
            this.Controls.Add(this.cbVolumeLastMonth);
            this.Controls.Add(this.cbVolumeToday);
            this.Controls.Add(this.cbVolumeYesterday);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSetDisplayConfig);
            this.Controls.Add(this.btnGetDisplayConfig);
            this.Controls.Add(this.cbFlowInst);
            this.Controls.Add(this.cbFlowAvg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTotalizerV2_displayConfig";
            this.Text = "Configure Display";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTotalizerV2_displayConfig_FormClosing);
            this.Load += new System.EventHandler(this.btnGetDisplayConfig_Click);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSetDisplayConfig;
        private System.Windows.Forms.Button btnGetDisplayConfig;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        public System.Windows.Forms.CheckBox cbFlowInst;
        public System.Windows.Forms.CheckBox cbFlowAvg;
        public System.Windows.Forms.CheckBox cbVolumeToday;
        public System.Windows.Forms.CheckBox cbVolumeYesterday;
        public System.Windows.Forms.CheckBox cbVolumeThisMonth;
        public System.Windows.Forms.CheckBox cbVolumeLastMonth;
        public System.Windows.Forms.CheckBox cbVolumeTotal;
        public System.Windows.Forms.CheckBox cbVolumeResettable;
        public System.Windows.Forms.CheckBox cbKfactor;
        public System.Windows.Forms.CheckBox cbRadioStatus;
        private System.Windows.Forms.Button btnDefaultDisplayConfig;
        private System.Windows.Forms.Label label1;
    }
}
