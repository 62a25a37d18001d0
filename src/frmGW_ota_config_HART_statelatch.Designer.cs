namespace SyreMex
{
    partial class frmGW_ota_config_HART_statelatch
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
            this.chkLatch1 = new System.Windows.Forms.CheckBox();
            this.latchDuration1 = new System.Windows.Forms.NumericUpDown();
            this.chkLatch2 = new System.Windows.Forms.CheckBox();
            this.latchDuration2 = new System.Windows.Forms.NumericUpDown();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.latchDuration1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.latchDuration2)).BeginInit();
            this.SuspendLayout();
            // 
            // chkLatch1
            // 
            this.chkLatch1.AutoSize = true;
            this.chkLatch1.Location = new System.Drawing.Point(12, 30);
            this.chkLatch1.Name = "chkLatch1";
            this.chkLatch1.Size = new System.Drawing.Size(106, 17);
            this.chkLatch1.TabIndex = 0;
            this.chkLatch1.Text = "Latch Channel 1";
            this.chkLatch1.UseVisualStyleBackColor = true;
            // 
            // latchDuration1
            // 
            this.latchDuration1.Location = new System.Drawing.Point(140, 29);
            this.latchDuration1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.latchDuration1.Name = "latchDuration1";
            this.latchDuration1.Size = new System.Drawing.Size(60, 20);
            this.latchDuration1.TabIndex = 1;
            // 
            // chkLatch2
            // 
            this.chkLatch2.AutoSize = true;
            this.chkLatch2.Location = new System.Drawing.Point(12, 58);
            this.chkLatch2.Name = "chkLatch2";
            this.chkLatch2.Size = new System.Drawing.Size(106, 17);
            this.chkLatch2.TabIndex = 2;
            this.chkLatch2.Text = "Latch Channel 2";
            this.chkLatch2.UseVisualStyleBackColor = true;
            // 
            // latchDuration2
            // 
            this.latchDuration2.Location = new System.Drawing.Point(140, 57);
            this.latchDuration2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.latchDuration2.Name = "latchDuration2";
            this.latchDuration2.Size = new System.Drawing.Size(60, 20);
            this.latchDuration2.TabIndex = 3;
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(137, 9);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(69, 13);
            this.lblSeconds.TabIndex = 4;
            this.lblSeconds.Text = "Latch (sec)";
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(12, 88);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 120);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 6;
            // 
            // frmGW_ota_config_HART_statelatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 142);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblSeconds);
            this.Controls.Add(this.latchDuration2);
            this.Controls.Add(this.chkLatch2);
            this.Controls.Add(this.latchDuration1);
            this.Controls.Add(this.chkLatch1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGW_ota_config_HART_statelatch";
            this.Text = "State Change Latch Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_ota_config_HART_statelatch_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.latchDuration1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.latchDuration2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkLatch1;
        private System.Windows.Forms.NumericUpDown latchDuration1;
        private System.Windows.Forms.CheckBox chkLatch2;
        private System.Windows.Forms.NumericUpDown latchDuration2;
        private System.Windows.Forms.Label lblSeconds;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblStatus;
    }
}
