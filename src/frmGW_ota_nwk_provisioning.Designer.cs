namespace SyreMex
{
    partial class frmGW_ota_nwk_provisioning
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
            this.lblNetwork = new System.Windows.Forms.Label();
            this.radionetwork = new System.Windows.Forms.TextBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.radionetworkgroup = new System.Windows.Forms.TextBox();
            this.btnProvision = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(12, 15);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(77, 13);
            this.lblNetwork.TabIndex = 0;
            this.lblNetwork.Text = "Radio Network";
            // 
            // radionetwork
            // 
            this.radionetwork.Location = new System.Drawing.Point(120, 12);
            this.radionetwork.Name = "radionetwork";
            this.radionetwork.Size = new System.Drawing.Size(60, 20);
            this.radionetwork.TabIndex = 1;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(12, 43);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(105, 13);
            this.lblGroup.TabIndex = 2;
            this.lblGroup.Text = "Radio Network Group";
            // 
            // radionetworkgroup
            // 
            this.radionetworkgroup.Location = new System.Drawing.Point(120, 40);
            this.radionetworkgroup.Name = "radionetworkgroup";
            this.radionetworkgroup.Size = new System.Drawing.Size(60, 20);
            this.radionetworkgroup.TabIndex = 3;
            // 
            // btnProvision
            // 
            this.btnProvision.Location = new System.Drawing.Point(12, 70);
            this.btnProvision.Name = "btnProvision";
            this.btnProvision.Size = new System.Drawing.Size(75, 23);
            this.btnProvision.TabIndex = 4;
            this.btnProvision.Text = "Provision";
            this.btnProvision.UseVisualStyleBackColor = true;
            this.btnProvision.Click += new System.EventHandler(this.btnProvision_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 102);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 5;
            // 
            // frmGW_ota_nwk_provisioning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 124);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnProvision);
            this.Controls.Add(this.radionetworkgroup);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.radionetwork);
            this.Controls.Add(this.lblNetwork);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGW_ota_nwk_provisioning";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Network Provisioning";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNetwork;
        public System.Windows.Forms.TextBox radionetwork;
        private System.Windows.Forms.Label lblGroup;
        public System.Windows.Forms.TextBox radionetworkgroup;
        private System.Windows.Forms.Button btnProvision;
        private System.Windows.Forms.Label lblStatus;
    }
}
