namespace SyreMex
{
    partial class frmTotalizerV2_zeroBtnOptions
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
            this.cbBatchMode = new System.Windows.Forms.CheckBox();
            this.cbGrandTotalZeroEnable = new System.Windows.Forms.CheckBox();
            this.cbBatchZeroEnable = new System.Windows.Forms.CheckBox();
            this.lblResettableMode = new System.Windows.Forms.Label();
            this.cbResettableMode = new System.Windows.Forms.ComboBox();
            this.lblResettablePeriod = new System.Windows.Forms.Label();
            this.cbResettablePeriod = new System.Windows.Forms.ComboBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbBatchMode
            // 
            this.cbBatchMode.AutoSize = true;
            this.cbBatchMode.Location = new System.Drawing.Point(12, 12);
            this.cbBatchMode.Name = "cbBatchMode";
            this.cbBatchMode.Size = new System.Drawing.Size(84, 17);
            this.cbBatchMode.TabIndex = 0;
            this.cbBatchMode.Text = "Batch Mode";
            this.cbBatchMode.UseVisualStyleBackColor = true;
            // 
            // cbGrandTotalZeroEnable
            // 
            this.cbGrandTotalZeroEnable.AutoSize = true;
            this.cbGrandTotalZeroEnable.Location = new System.Drawing.Point(12, 35);
            this.cbGrandTotalZeroEnable.Name = "cbGrandTotalZeroEnable";
            this.cbGrandTotalZeroEnable.Size = new System.Drawing.Size(200, 17);
            this.cbGrandTotalZeroEnable.TabIndex = 1;
            this.cbGrandTotalZeroEnable.Text = "Zero button zeroes the grand total";
            this.cbGrandTotalZeroEnable.UseVisualStyleBackColor = true;
            // 
            // cbBatchZeroEnable
            // 
            this.cbBatchZeroEnable.AutoSize = true;
            this.cbBatchZeroEnable.Enabled = false;
            this.cbBatchZeroEnable.Location = new System.Drawing.Point(12, 58);
            this.cbBatchZeroEnable.Name = "cbBatchZeroEnable";
            this.cbBatchZeroEnable.Size = new System.Drawing.Size(200, 17);
            this.cbBatchZeroEnable.TabIndex = 2;
            this.cbBatchZeroEnable.Text = "Zero button zeroes the current batch";
            this.cbBatchZeroEnable.UseVisualStyleBackColor = true;
            // 
            // lblResettableMode
            // 
            this.lblResettableMode.AutoSize = true;
            this.lblResettableMode.Location = new System.Drawing.Point(12, 87);
            this.lblResettableMode.Name = "lblResettableMode";
            this.lblResettableMode.Size = new System.Drawing.Size(90, 13);
            this.lblResettableMode.TabIndex = 3;
            this.lblResettableMode.Text = "Resettable Mode:";
            // 
            // cbResettableMode
            // 
            this.cbResettableMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResettableMode.Enabled = false;
            this.cbResettableMode.FormattingEnabled = true;
            this.cbResettableMode.Items.AddRange(new object[] {
            "Manual",
            "Periodic"});
            this.cbResettableMode.Location = new System.Drawing.Point(120, 84);
            this.cbResettableMode.Name = "cbResettableMode";
            this.cbResettableMode.Size = new System.Drawing.Size(110, 21);
            this.cbResettableMode.TabIndex = 4;
            // 
            // lblResettablePeriod
            // 
            this.lblResettablePeriod.AutoSize = true;
            this.lblResettablePeriod.Location = new System.Drawing.Point(12, 114);
            this.lblResettablePeriod.Name = "lblResettablePeriod";
            this.lblResettablePeriod.Size = new System.Drawing.Size(94, 13);
            this.lblResettablePeriod.TabIndex = 5;
            this.lblResettablePeriod.Text = "Resettable Period:";
            // 
            // cbResettablePeriod
            // 
            this.cbResettablePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResettablePeriod.Enabled = false;
            this.cbResettablePeriod.FormattingEnabled = true;
            this.cbResettablePeriod.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Monthly"});
            this.cbResettablePeriod.Location = new System.Drawing.Point(120, 111);
            this.cbResettablePeriod.Name = "cbResettablePeriod";
            this.cbResettablePeriod.Size = new System.Drawing.Size(110, 21);
            this.cbResettablePeriod.TabIndex = 6;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(120, 143);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(52, 26);
            this.btnGet.TabIndex = 7;
            this.btnGet.Text = "Get";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(178, 143);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(52, 26);
            this.btnSet.TabIndex = 8;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 180);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(244, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // frmTotalizerV2_zeroBtnOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 202);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.cbResettablePeriod);
            this.Controls.Add(this.lblResettablePeriod);
            this.Controls.Add(this.cbResettableMode);
            this.Controls.Add(this.lblResettableMode);
            this.Controls.Add(this.cbBatchZeroEnable);
            this.Controls.Add(this.cbGrandTotalZeroEnable);
            this.Controls.Add(this.cbBatchMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmTotalizerV2_zeroBtnOptions";
            this.Text = "Zero Button Options";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTotalizerV2_zeroBtnOptions_FormClosing);
            this.Shown += new System.EventHandler(this.frmTotalizerV2_zeroBtnOptions_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbBatchMode;
        private System.Windows.Forms.CheckBox cbGrandTotalZeroEnable;
        private System.Windows.Forms.CheckBox cbBatchZeroEnable;
        private System.Windows.Forms.Label lblResettableMode;
        private System.Windows.Forms.ComboBox cbResettableMode;
        private System.Windows.Forms.Label lblResettablePeriod;
        private System.Windows.Forms.ComboBox cbResettablePeriod;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
    }
}
