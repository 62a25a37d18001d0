namespace SyreMex
{
    partial class frmSensorZero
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
            this.zerobox = new System.Windows.Forms.GroupBox();
            this.lblZeroVal = new System.Windows.Forms.Label();
            this.zeroval = new System.Windows.Forms.TextBox();
            this.setzero = new System.Windows.Forms.Button();
            this.lblZeroOffset = new System.Windows.Forms.Label();
            this.lblZeroOffsetDisplay = new System.Windows.Forms.Label();
            this.readzero = new System.Windows.Forms.Button();
            this.resetzero = new System.Windows.Forms.Button();
            this.deadbandbox = new System.Windows.Forms.GroupBox();
            this.lblDeadband = new System.Windows.Forms.Label();
            this.deadbandval = new System.Windows.Forms.TextBox();
            this.readdeadband = new System.Windows.Forms.Button();
            this.setdeadband = new System.Windows.Forms.Button();
            this.zerostatus = new System.Windows.Forms.Label();
            this.zerobox.SuspendLayout();
            this.deadbandbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // zerobox
            // 
            this.zerobox.Controls.Add(this.lblZeroVal);
            this.zerobox.Controls.Add(this.zeroval);
            this.zerobox.Controls.Add(this.setzero);
            this.zerobox.Controls.Add(this.lblZeroOffset);
            this.zerobox.Controls.Add(this.lblZeroOffsetDisplay);
            this.zerobox.Controls.Add(this.readzero);
            this.zerobox.Controls.Add(this.resetzero);
            this.zerobox.Location = new System.Drawing.Point(12, 12);
            this.zerobox.Size = new System.Drawing.Size(296, 100);
            this.zerobox.Text = "Zero Offset";
            this.zerobox.Name = "zerobox";
            // 
            // lblZeroVal
            // 
            this.lblZeroVal.AutoSize = true;
            this.lblZeroVal.Location = new System.Drawing.Point(6, 22);
            this.lblZeroVal.Size = new System.Drawing.Size(80, 13);
            this.lblZeroVal.Text = "Zero value:";
            this.lblZeroVal.Name = "lblZeroVal";
            // 
            // zeroval
            // 
            this.zeroval.Location = new System.Drawing.Point(90, 19);
            this.zeroval.Size = new System.Drawing.Size(80, 20);
            this.zeroval.Name = "zeroval";
            // 
            // setzero
            // 
            this.setzero.Location = new System.Drawing.Point(176, 17);
            this.setzero.Size = new System.Drawing.Size(110, 23);
            this.setzero.Text = "Set Zero";
            this.setzero.Name = "setzero";
            this.setzero.Click += new System.EventHandler(this.setzero_Click);
            // 
            // lblZeroOffset
            // 
            this.lblZeroOffset.AutoSize = true;
            this.lblZeroOffset.Location = new System.Drawing.Point(6, 50);
            this.lblZeroOffset.Size = new System.Drawing.Size(80, 13);
            this.lblZeroOffset.Text = "Zero offset:";
            this.lblZeroOffset.Name = "lblZeroOffset";
            // 
            // lblZeroOffsetDisplay
            // 
            this.lblZeroOffsetDisplay.AutoSize = true;
            this.lblZeroOffsetDisplay.Location = new System.Drawing.Point(90, 50);
            this.lblZeroOffsetDisplay.Size = new System.Drawing.Size(80, 13);
            this.lblZeroOffsetDisplay.Text = "-";
            this.lblZeroOffsetDisplay.Name = "lblZeroOffsetDisplay";
            // 
            // readzero
            // 
            this.readzero.Location = new System.Drawing.Point(90, 70);
            this.readzero.Size = new System.Drawing.Size(80, 23);
            this.readzero.Text = "Read";
            this.readzero.Name = "readzero";
            this.readzero.Click += new System.EventHandler(this.readzero_Click);
            // 
            // resetzero
            // 
            this.resetzero.Location = new System.Drawing.Point(176, 70);
            this.resetzero.Size = new System.Drawing.Size(110, 23);
            this.resetzero.Text = "Reset";
            this.resetzero.Name = "resetzero";
            this.resetzero.Click += new System.EventHandler(this.resetzero_Click);
            // 
            // deadbandbox
            // 
            this.deadbandbox.Controls.Add(this.lblDeadband);
            this.deadbandbox.Controls.Add(this.deadbandval);
            this.deadbandbox.Controls.Add(this.readdeadband);
            this.deadbandbox.Controls.Add(this.setdeadband);
            this.deadbandbox.Location = new System.Drawing.Point(12, 118);
            this.deadbandbox.Size = new System.Drawing.Size(296, 76);
            this.deadbandbox.Text = "Deadband";
            this.deadbandbox.Name = "deadbandbox";
            // 
            // lblDeadband
            // 
            this.lblDeadband.AutoSize = true;
            this.lblDeadband.Location = new System.Drawing.Point(6, 22);
            this.lblDeadband.Size = new System.Drawing.Size(80, 13);
            this.lblDeadband.Text = "Deadband:";
            this.lblDeadband.Name = "lblDeadband";
            // 
            // deadbandval
            // 
            this.deadbandval.Location = new System.Drawing.Point(90, 19);
            this.deadbandval.Size = new System.Drawing.Size(80, 20);
            this.deadbandval.Name = "deadbandval";
            // 
            // readdeadband
            // 
            this.readdeadband.Location = new System.Drawing.Point(90, 46);
            this.readdeadband.Size = new System.Drawing.Size(80, 23);
            this.readdeadband.Text = "Read";
            this.readdeadband.Name = "readdeadband";
            this.readdeadband.Click += new System.EventHandler(this.readdeadband_Click);
            // 
            // setdeadband
            // 
            this.setdeadband.Location = new System.Drawing.Point(176, 46);
            this.setdeadband.Size = new System.Drawing.Size(110, 23);
            this.setdeadband.Text = "Set";
            this.setdeadband.Name = "setdeadband";
            this.setdeadband.Click += new System.EventHandler(this.setdeadband_Click);
            // 
            // zerostatus
            // 
            this.zerostatus.AutoSize = true;
            this.zerostatus.Location = new System.Drawing.Point(12, 202);
            this.zerostatus.Size = new System.Drawing.Size(296, 13);
            this.zerostatus.Text = "";
            this.zerostatus.Name = "zerostatus";
            // 
            // frmSensorZero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 224);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Sensor Zero";
            this.Controls.Add(this.zerobox);
            this.Controls.Add(this.deadbandbox);
            this.Controls.Add(this.zerostatus);
            this.Name = "frmSensorZero";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSensorZero_FormClosing);
            this.deadbandbox.ResumeLayout(false);
            this.deadbandbox.PerformLayout();
            this.zerobox.ResumeLayout(false);
            this.zerobox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox zerobox;
        private System.Windows.Forms.Label lblZeroVal;
        private System.Windows.Forms.TextBox zeroval;
        private System.Windows.Forms.Button setzero;
        private System.Windows.Forms.Label lblZeroOffset;
        private System.Windows.Forms.Label lblZeroOffsetDisplay;
        private System.Windows.Forms.Button readzero;
        private System.Windows.Forms.Button resetzero;
        private System.Windows.Forms.GroupBox deadbandbox;
        private System.Windows.Forms.Label lblDeadband;
        private System.Windows.Forms.TextBox deadbandval;
        private System.Windows.Forms.Button readdeadband;
        private System.Windows.Forms.Button setdeadband;
        private System.Windows.Forms.Label zerostatus;
    }
}
