namespace SyreMex
{
    partial class frmRadioStatsConfig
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
            this.chkRadioStatsEnable = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.tbRadioStatsInterval = new System.Windows.Forms.TextBox();
            this.lblHours = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkRadioStatsEnable
            // 
            this.chkRadioStatsEnable.AutoSize = true;
            this.chkRadioStatsEnable.Location = new System.Drawing.Point(12, 12);
            this.chkRadioStatsEnable.Name = "chkRadioStatsEnable";
            this.chkRadioStatsEnable.Size = new System.Drawing.Size(118, 17);
            this.chkRadioStatsEnable.TabIndex = 0;
            this.chkRadioStatsEnable.Text = "Send Radio Stats";
            this.chkRadioStatsEnable.UseVisualStyleBackColor = true;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(12, 41);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(45, 13);
            this.lblInterval.TabIndex = 1;
            this.lblInterval.Text = "Interval:";
            // 
            // tbRadioStatsInterval
            // 
            this.tbRadioStatsInterval.Location = new System.Drawing.Point(63, 38);
            this.tbRadioStatsInterval.Name = "tbRadioStatsInterval";
            this.tbRadioStatsInterval.Size = new System.Drawing.Size(50, 20);
            this.tbRadioStatsInterval.TabIndex = 2;
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(119, 41);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(75, 13);
            this.lblHours.TabIndex = 3;
            this.lblHours.Text = "hours (1 - 24)";
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 68);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 4;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(93, 68);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 5;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 98);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(260, 20);
            this.lblStatus.TabIndex = 6;
            // 
            // frmRadioStatsConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 125);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.tbRadioStatsInterval);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.chkRadioStatsEnable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRadioStatsConfig";
            this.Text = "Radio Stats";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRadioStatsConfig_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox chkRadioStatsEnable;
        private System.Windows.Forms.Label lblInterval;
        public System.Windows.Forms.TextBox tbRadioStatsInterval;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblStatus;
    }
}
