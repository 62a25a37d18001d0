namespace SyreMex
{
    partial class frmNodeLoad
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
            this.lblNotAvailable = new System.Windows.Forms.Label();
            this.lblFolder = new System.Windows.Forms.Label();
            this.lstFirmware = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNotAvailable
            // 
            this.lblNotAvailable.Location = new System.Drawing.Point(12, 9);
            this.lblNotAvailable.Name = "lblNotAvailable";
            this.lblNotAvailable.Size = new System.Drawing.Size(410, 30);
            this.lblNotAvailable.TabIndex = 0;
            this.lblNotAvailable.Text = "Loading firmware is not available in this build: the loader\'s protocol is not par" +
    "t of it. Nothing is sent to the device.";
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(12, 42);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(410, 30);
            this.lblFolder.TabIndex = 1;
            // 
            // lstFirmware
            // 
            this.lstFirmware.FormattingEnabled = true;
            this.lstFirmware.Location = new System.Drawing.Point(12, 75);
            this.lstFirmware.Name = "lstFirmware";
            this.lstFirmware.Size = new System.Drawing.Size(410, 121);
            this.lstFirmware.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmNodeLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 240);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstFirmware);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.lblNotAvailable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNodeLoad";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upgrade Mainboard Firmware";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblNotAvailable;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.ListBox lstFirmware;
        private System.Windows.Forms.Button btnClose;
    }
}
