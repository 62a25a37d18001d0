namespace SyreMex
{
    partial class frmSentinel_fastpoll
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
            this.chkMonitor = new System.Windows.Forms.CheckBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.cbRegister = new System.Windows.Forms.ComboBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.tbDuration = new System.Windows.Forms.TextBox();
            this.chkThreshold = new System.Windows.Forms.CheckBox();
            this.tbThreshold = new System.Windows.Forms.TextBox();
            this.btnReadMonitor = new System.Windows.Forms.Button();
            this.btnSetMonitor = new System.Windows.Forms.Button();
            this.monitorstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkMonitor
            // 
            this.chkMonitor.AutoSize = true;
            this.chkMonitor.Location = new System.Drawing.Point(12, 12);
            this.chkMonitor.Size = new System.Drawing.Size(150, 17);
            this.chkMonitor.Text = "Adaptive reporting on";
            this.chkMonitor.Name = "chkMonitor";
            // 
            // lblRegister
            // 
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(12, 40);
            this.lblRegister.Size = new System.Drawing.Size(80, 13);
            this.lblRegister.Text = "Register:";
            this.lblRegister.Name = "lblRegister";
            // 
            // cbRegister
            // 
            this.cbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRegister.Location = new System.Drawing.Point(100, 37);
            this.cbRegister.Size = new System.Drawing.Size(180, 21);
            this.cbRegister.Name = "cbRegister";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(12, 68);
            this.lblDuration.Size = new System.Drawing.Size(80, 13);
            this.lblDuration.Text = "Seconds:";
            this.lblDuration.Name = "lblDuration";
            // 
            // tbDuration
            // 
            this.tbDuration.Location = new System.Drawing.Point(100, 65);
            this.tbDuration.Size = new System.Drawing.Size(80, 20);
            this.tbDuration.Name = "tbDuration";
            // 
            // chkThreshold
            // 
            this.chkThreshold.AutoSize = true;
            this.chkThreshold.Location = new System.Drawing.Point(12, 94);
            this.chkThreshold.Size = new System.Drawing.Size(80, 17);
            this.chkThreshold.Text = "Threshold:";
            this.chkThreshold.Name = "chkThreshold";
            this.chkThreshold.CheckedChanged += new System.EventHandler(this.chkThreshold_CheckedChanged);
            // 
            // tbThreshold
            // 
            this.tbThreshold.Location = new System.Drawing.Point(100, 92);
            this.tbThreshold.Size = new System.Drawing.Size(80, 20);
            this.tbThreshold.Enabled = false;
            this.tbThreshold.Name = "tbThreshold";
            // 
            // btnReadMonitor
            // 
            this.btnReadMonitor.Location = new System.Drawing.Point(100, 120);
            this.btnReadMonitor.Size = new System.Drawing.Size(80, 23);
            this.btnReadMonitor.Text = "Read";
            this.btnReadMonitor.Name = "btnReadMonitor";
            this.btnReadMonitor.Click += new System.EventHandler(this.btnReadMonitor_Click);
            // 
            // btnSetMonitor
            // 
            this.btnSetMonitor.Location = new System.Drawing.Point(200, 120);
            this.btnSetMonitor.Size = new System.Drawing.Size(80, 23);
            this.btnSetMonitor.Text = "Set";
            this.btnSetMonitor.Name = "btnSetMonitor";
            this.btnSetMonitor.Click += new System.EventHandler(this.btnSetMonitor_Click);
            // 
            // monitorstatus
            // 
            this.monitorstatus.AutoSize = true;
            this.monitorstatus.Location = new System.Drawing.Point(12, 152);
            this.monitorstatus.Size = new System.Drawing.Size(270, 13);
            this.monitorstatus.Text = "";
            this.monitorstatus.Name = "monitorstatus";
            // 
            // frmSentinel_fastpoll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 174);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Adaptive Reporting";
            this.Controls.Add(this.chkMonitor);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.cbRegister);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.tbDuration);
            this.Controls.Add(this.chkThreshold);
            this.Controls.Add(this.tbThreshold);
            this.Controls.Add(this.btnReadMonitor);
            this.Controls.Add(this.btnSetMonitor);
            this.Controls.Add(this.monitorstatus);
            this.Name = "frmSentinel_fastpoll";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSentinel_fastpoll_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkMonitor;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.ComboBox cbRegister;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.TextBox tbDuration;
        private System.Windows.Forms.CheckBox chkThreshold;
        private System.Windows.Forms.TextBox tbThreshold;
        private System.Windows.Forms.Button btnReadMonitor;
        private System.Windows.Forms.Button btnSetMonitor;
        private System.Windows.Forms.Label monitorstatus;
    }
}
