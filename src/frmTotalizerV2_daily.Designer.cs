namespace SyreMex {
    partial class frmTotalizerV2_daily {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTotalizerV2_daily));
            this.exportToCSV = new System.Windows.Forms.Button();
            this.btnClearLog = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.saveLogCSV = new System.Windows.Forms.SaveFileDialog();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.volumeLog = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.lbPreviousMonthFlowTotal = new System.Windows.Forms.Label();
            this.lblCurrentMonthFlowTotal = new System.Windows.Forms.Label();
            this.lblCurrentBatch = new System.Windows.Forms.Label();
            this.lblPreviousBatch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // exportToCSV
            // 
            this.exportToCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.exportToCSV.Location = new System.Drawing.Point(235, 494);
            this.exportToCSV.Name = "exportToCSV";
            this.exportToCSV.Size = new System.Drawing.Size(100, 23);
            this.exportToCSV.TabIndex = 2;
            this.exportToCSV.Text = "Export to CSV";
            this.exportToCSV.UseVisualStyleBackColor = true;
            this.exportToCSV.Click += new System.EventHandler(this.exportToCSV_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearLog.Location = new System.Drawing.Point(124, 494);
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(100, 23);
            this.btnClearLog.TabIndex = 1;
            this.btnClearLog.Text = "Clear Log";
            this.btnClearLog.UseVisualStyleBackColor = true;
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(12, 494);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Timestamp";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Volume";
            this.columnHeader2.Width = 116;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Battery (V)";
            this.columnHeader4.Width = 70;
            // 
            // volumeLog
            // 
            this.volumeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.volumeLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.volumeLog.GridLines = true;
            this.volumeLog.HideSelection = false;
            this.volumeLog.Location = new System.Drawing.Point(12, 56);
            this.volumeLog.Name = "volumeLog";
            this.volumeLog.Size = new System.Drawing.Size(323, 432);
            this.volumeLog.TabIndex = 23;
            this.volumeLog.UseCompatibleStateImageBehavior = false;
            this.volumeLog.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Units";
            // 
            // lbPreviousMonthFlowTotal
            // 
            this.lbPreviousMonthFlowTotal.AutoSize = true;
            this.lbPreviousMonthFlowTotal.Location = new System.Drawing.Point(12, 34);
            this.lbPreviousMonthFlowTotal.Name = "lbPreviousMonthFlowTotal";
            this.lbPreviousMonthFlowTotal.Size = new System.Drawing.Size(185, 13);
            this.lbPreviousMonthFlowTotal.TabIndex = 30;
            this.lbPreviousMonthFlowTotal.Text = "Previous Month Flow Total: Unknown";
            // 
            // lblCurrentMonthFlowTotal
            // 
            this.lblCurrentMonthFlowTotal.AutoSize = true;
            this.lblCurrentMonthFlowTotal.Location = new System.Drawing.Point(12, 8);
            this.lblCurrentMonthFlowTotal.Name = "lblCurrentMonthFlowTotal";
            this.lblCurrentMonthFlowTotal.Size = new System.Drawing.Size(178, 13);
            this.lblCurrentMonthFlowTotal.TabIndex = 29;
            this.lblCurrentMonthFlowTotal.Text = "Current Month Flow Total: Unknown";
            // 
            // lblCurrentBatch
            // 
            this.lblCurrentBatch.AutoSize = true;
            this.lblCurrentBatch.Location = new System.Drawing.Point(12, 8);
            this.lblCurrentBatch.Name = "lblCurrentBatch";
            this.lblCurrentBatch.Size = new System.Drawing.Size(176, 13);
            this.lblCurrentBatch.TabIndex = 31;
            this.lblCurrentBatch.Text = "Current Batch Flow Total: Unknown";
            this.lblCurrentBatch.Visible = false;
            // 
            // lblPreviousBatch
            // 
            this.lblPreviousBatch.AutoSize = true;
            this.lblPreviousBatch.Location = new System.Drawing.Point(12, 34);
            this.lblPreviousBatch.Name = "lblPreviousBatch";
            this.lblPreviousBatch.Size = new System.Drawing.Size(183, 13);
            this.lblPreviousBatch.TabIndex = 32;
            this.lblPreviousBatch.Text = "Previous Batch Flow Total: Unknown";
            this.lblPreviousBatch.Visible = false;
            // 
            // frmTotalizerV2_daily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(347, 529);
            this.Controls.Add(this.volumeLog);
            this.Controls.Add(this.exportToCSV);
            this.Controls.Add(this.btnClearLog);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblCurrentMonthFlowTotal);
            this.Controls.Add(this.lblCurrentBatch);
            this.Controls.Add(this.lbPreviousMonthFlowTotal);
            this.Controls.Add(this.lblPreviousBatch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTotalizerV2_daily";
            this.Text = "Daily Flow Log";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTotalizerV2_daily_FormClosing);
            this.Shown += new System.EventHandler(this.frmTotalizerV2_daily_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button exportToCSV;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.SaveFileDialog saveLogCSV;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        protected internal System.Windows.Forms.ListView volumeLog;
        protected internal System.Windows.Forms.Label lbPreviousMonthFlowTotal;
        protected internal System.Windows.Forms.Label lblCurrentMonthFlowTotal;
        protected internal System.Windows.Forms.Label lblCurrentBatch;
        protected internal System.Windows.Forms.Label lblPreviousBatch;
    }
}
