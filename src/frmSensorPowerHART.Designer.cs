namespace SyreMex
{
    partial class frmSensorPowerHART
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSensorPowerHART));
            this.sensorpowerlabel = new System.Windows.Forms.Label();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.sensorpower = new System.Windows.Forms.Button();
            this.lblchangehartid = new System.Windows.Forms.Label();
            this.lblscanhartid = new System.Windows.Forms.Label();
            this.fromHART = new System.Windows.Forms.ComboBox();
            this.lblto = new System.Windows.Forms.Label();
            this.toHART = new System.Windows.Forms.ComboBox();
            this.setHARTid = new System.Windows.Forms.Button();
            this.scanHART = new System.Windows.Forms.Button();
            this.lblhartfindsts = new System.Windows.Forms.Label();
            this.chB = new System.Windows.Forms.RadioButton();
            this.chA = new System.Windows.Forms.RadioButton();
            this.lblHartSetStatus = new System.Windows.Forms.Label();
            this.status.SuspendLayout();
            this.SuspendLayout();
            // 
            // sensorpowerlabel
            // 
            this.sensorpowerlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sensorpowerlabel.Location = new System.Drawing.Point(9, 9);
            this.sensorpowerlabel.Name = "sensorpowerlabel";
            this.sensorpowerlabel.Size = new System.Drawing.Size(396, 29);
            this.sensorpowerlabel.TabIndex = 16;
            this.sensorpowerlabel.Text = "The button below will turn power on/off to the sensor. This is used for provisioning (PACTware, HART Communicator, etc).";
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(0, 17);
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.status.Location = new System.Drawing.Point(0, 190);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(417, 22);
            this.status.TabIndex = 15;
            this.status.Text = "statusStrip1";
            // 
            // sensorpower
            // 
            this.sensorpower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sensorpower.BackColor = System.Drawing.Color.Gray;
            this.sensorpower.Enabled = false;
            this.sensorpower.Location = new System.Drawing.Point(12, 57);
            this.sensorpower.Name = "sensorpower";
            this.sensorpower.Size = new System.Drawing.Size(393, 64);
            this.sensorpower.TabIndex = 14;
            this.sensorpower.Text = "Sensor Power is OFF";
            this.sensorpower.UseVisualStyleBackColor = false;
            this.sensorpower.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sensorpower_MouseUp);
            // 
            // lblchangehartid
            // 
            this.lblchangehartid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblchangehartid.AutoSize = true;
            this.lblchangehartid.Location = new System.Drawing.Point(70, 162);
            this.lblchangehartid.Name = "lblchangehartid";
            this.lblchangehartid.Size = new System.Drawing.Size(44, 13);
            this.lblchangehartid.TabIndex = 17;
            this.lblchangehartid.Text = "From ID";
            // 
            // lblscanhartid
            // 
            this.lblscanhartid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblscanhartid.AutoSize = true;
            this.lblscanhartid.Location = new System.Drawing.Point(70, 135);
            this.lblscanhartid.Name = "lblscanhartid";
            this.lblscanhartid.Size = new System.Drawing.Size(85, 13);
            this.lblscanhartid.TabIndex = 18;
            this.lblscanhartid.Text = "HART Devices: ";
            // 
            // fromHART
            // 
            this.fromHART.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fromHART.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fromHART.FormattingEnabled = true;
            this.fromHART.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.fromHART.Location = new System.Drawing.Point(120, 158);
            this.fromHART.Name = "fromHART";
            this.fromHART.Size = new System.Drawing.Size(45, 21);
            this.fromHART.TabIndex = 19;
            this.fromHART.SelectedIndexChanged += new System.EventHandler(this.FromHART_SelectedIndexChanged);
            this.fromHART.TextChanged += new System.EventHandler(this.FromHART_TextChanged);
            // 
            // lblto
            // 
            this.lblto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblto.AutoSize = true;
            this.lblto.Location = new System.Drawing.Point(171, 162);
            this.lblto.Name = "lblto";
            this.lblto.Size = new System.Drawing.Size(30, 13);
            this.lblto.TabIndex = 20;
            this.lblto.Text = "to ID";
            // 
            // toHART
            // 
            this.toHART.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.toHART.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toHART.FormattingEnabled = true;
            this.toHART.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.toHART.Location = new System.Drawing.Point(207, 158);
            this.toHART.Name = "toHART";
            this.toHART.Size = new System.Drawing.Size(45, 21);
            this.toHART.TabIndex = 21;
            this.toHART.SelectedIndexChanged += new System.EventHandler(this.ToHART_SelectedIndexChanged);
            this.toHART.TextChanged += new System.EventHandler(this.ToHART_TextChanged);
            // 
            // setHARTid
            // 
            this.setHARTid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.setHARTid.Enabled = false;
            this.setHARTid.Location = new System.Drawing.Point(12, 158);
            this.setHARTid.Name = "setHARTid";
            this.setHARTid.Size = new System.Drawing.Size(52, 21);
            this.setHARTid.TabIndex = 22;
            this.setHARTid.Text = "SET";
            this.setHARTid.UseVisualStyleBackColor = true;
            this.setHARTid.Click += new System.EventHandler(this.setHARTid_Click);
            // 
            // scanHART
            // 
            this.scanHART.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.scanHART.Location = new System.Drawing.Point(12, 131);
            this.scanHART.Name = "scanHART";
            this.scanHART.Size = new System.Drawing.Size(52, 21);
            this.scanHART.TabIndex = 23;
            this.scanHART.Text = "SCAN";
            this.scanHART.UseVisualStyleBackColor = true;
            this.scanHART.Click += new System.EventHandler(this.scanHART_Click);
            // 
            // lblhartfindsts
            // 
            this.lblhartfindsts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblhartfindsts.Location = new System.Drawing.Point(161, 135);
            this.lblhartfindsts.Name = "lblhartfindsts";
            this.lblhartfindsts.Size = new System.Drawing.Size(244, 13);
            this.lblhartfindsts.TabIndex = 24;
            this.lblhartfindsts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chB
            // 
            this.chB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chB.AutoSize = true;
            this.chB.Location = new System.Drawing.Point(96, 39);
            this.chB.Name = "chB";
            this.chB.Size = new System.Drawing.Size(74, 17);
            this.chB.TabIndex = 26;
            this.chB.TabStop = true;
            this.chB.Text = "Channel B";
            this.chB.UseVisualStyleBackColor = true;
            this.chB.Visible = false;
            // 
            // chA
            // 
            this.chA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chA.AutoSize = true;
            this.chA.Location = new System.Drawing.Point(16, 39);
            this.chA.Name = "chA";
            this.chA.Size = new System.Drawing.Size(74, 17);
            this.chA.TabIndex = 25;
            this.chA.TabStop = true;
            this.chA.Text = "Channel A";
            this.chA.UseVisualStyleBackColor = true;
            this.chA.Visible = false;
            // 
            // lblHartSetStatus
            // 
            this.lblHartSetStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHartSetStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHartSetStatus.Location = new System.Drawing.Point(258, 162);
            this.lblHartSetStatus.Name = "lblHartSetStatus";
            this.lblHartSetStatus.Size = new System.Drawing.Size(147, 13);
            this.lblHartSetStatus.TabIndex = 27;
            this.lblHartSetStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSensorPowerHART
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(417, 212);
            this.Controls.Add(this.lblHartSetStatus);
            this.Controls.Add(this.chB);
            this.Controls.Add(this.chA);
            this.Controls.Add(this.lblhartfindsts);
            this.Controls.Add(this.scanHART);
            this.Controls.Add(this.setHARTid);
            this.Controls.Add(this.toHART);
            this.Controls.Add(this.lblto);
            this.Controls.Add(this.fromHART);
            this.Controls.Add(this.lblscanhartid);
            this.Controls.Add(this.lblchangehartid);
            this.Controls.Add(this.sensorpowerlabel);
            this.Controls.Add(this.status);
            this.Controls.Add(this.sensorpower);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSensorPowerHART";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HART Sensor Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSensorPower_FormClosing);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label sensorpowerlabel;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.Button sensorpower;
        private System.Windows.Forms.Label lblchangehartid;
        private System.Windows.Forms.Label lblscanhartid;
        private System.Windows.Forms.Label lblto;
        private System.Windows.Forms.Button setHARTid;
        private System.Windows.Forms.Button scanHART;
        private System.Windows.Forms.RadioButton chB;
        private System.Windows.Forms.RadioButton chA;
        public System.Windows.Forms.ComboBox fromHART;
        public System.Windows.Forms.ComboBox toHART;
        public System.Windows.Forms.Label lblhartfindsts;
        public System.Windows.Forms.Label lblHartSetStatus;
    }
}
