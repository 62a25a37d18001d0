namespace SyreMex
{
    partial class frmSensorCal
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
            this.sensorpower = new System.Windows.Forms.Button();
            this.calbox = new System.Windows.Forms.GroupBox();
            this.lblCalLow = new System.Windows.Forms.Label();
            this.calLowVal = new System.Windows.Forms.TextBox();
            this.btnCalLow = new System.Windows.Forms.Button();
            this.lblCalHigh = new System.Windows.Forms.Label();
            this.calHighVal = new System.Windows.Forms.TextBox();
            this.btnCalHigh = new System.Windows.Forms.Button();
            this.lblCalLowCaption = new System.Windows.Forms.Label();
            this.lblCalLowDisplay = new System.Windows.Forms.Label();
            this.lblCalHighCaption = new System.Windows.Forms.Label();
            this.lblCalHighDisplay = new System.Windows.Forms.Label();
            this.lblScaleCaption = new System.Windows.Forms.Label();
            this.lblScaleDisplay = new System.Windows.Forms.Label();
            this.lblOffsetCaption = new System.Windows.Forms.Label();
            this.lblOffsetDisplay = new System.Windows.Forms.Label();
            this.btnCalShow = new System.Windows.Forms.Button();
            this.btnCalReset = new System.Windows.Forms.Button();
            this.calstatus = new System.Windows.Forms.Label();
            this.calbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // sensorpower
            // 
            this.sensorpower.Location = new System.Drawing.Point(12, 12);
            this.sensorpower.Size = new System.Drawing.Size(296, 23);
            this.sensorpower.Text = "Turn ON";
            this.sensorpower.Name = "sensorpower";
            this.sensorpower.Click += new System.EventHandler(this.sensorpower_Click);
            // 
            // calbox
            // 
            this.calbox.Controls.Add(this.lblCalLow);
            this.calbox.Controls.Add(this.calLowVal);
            this.calbox.Controls.Add(this.btnCalLow);
            this.calbox.Controls.Add(this.lblCalHigh);
            this.calbox.Controls.Add(this.calHighVal);
            this.calbox.Controls.Add(this.btnCalHigh);
            this.calbox.Controls.Add(this.lblCalLowCaption);
            this.calbox.Controls.Add(this.lblCalLowDisplay);
            this.calbox.Controls.Add(this.lblCalHighCaption);
            this.calbox.Controls.Add(this.lblCalHighDisplay);
            this.calbox.Controls.Add(this.lblScaleCaption);
            this.calbox.Controls.Add(this.lblScaleDisplay);
            this.calbox.Controls.Add(this.lblOffsetCaption);
            this.calbox.Controls.Add(this.lblOffsetDisplay);
            this.calbox.Controls.Add(this.btnCalShow);
            this.calbox.Controls.Add(this.btnCalReset);
            this.calbox.Location = new System.Drawing.Point(12, 44);
            this.calbox.Size = new System.Drawing.Size(296, 176);
            this.calbox.Text = "Calibration";
            this.calbox.Name = "calbox";
            // 
            // lblCalLow
            // 
            this.lblCalLow.AutoSize = true;
            this.lblCalLow.Location = new System.Drawing.Point(6, 22);
            this.lblCalLow.Size = new System.Drawing.Size(80, 13);
            this.lblCalLow.Text = "Low point:";
            this.lblCalLow.Name = "lblCalLow";
            // 
            // calLowVal
            // 
            this.calLowVal.Location = new System.Drawing.Point(90, 19);
            this.calLowVal.Size = new System.Drawing.Size(80, 20);
            this.calLowVal.Name = "calLowVal";
            // 
            // btnCalLow
            // 
            this.btnCalLow.Location = new System.Drawing.Point(176, 17);
            this.btnCalLow.Size = new System.Drawing.Size(110, 23);
            this.btnCalLow.Text = "Calibrate Low";
            this.btnCalLow.Name = "btnCalLow";
            this.btnCalLow.Click += new System.EventHandler(this.btnCalLow_Click);
            // 
            // lblCalHigh
            // 
            this.lblCalHigh.AutoSize = true;
            this.lblCalHigh.Location = new System.Drawing.Point(6, 50);
            this.lblCalHigh.Size = new System.Drawing.Size(80, 13);
            this.lblCalHigh.Text = "High point:";
            this.lblCalHigh.Name = "lblCalHigh";
            // 
            // calHighVal
            // 
            this.calHighVal.Location = new System.Drawing.Point(90, 47);
            this.calHighVal.Size = new System.Drawing.Size(80, 20);
            this.calHighVal.Name = "calHighVal";
            // 
            // btnCalHigh
            // 
            this.btnCalHigh.Location = new System.Drawing.Point(176, 45);
            this.btnCalHigh.Size = new System.Drawing.Size(110, 23);
            this.btnCalHigh.Text = "Calibrate High";
            this.btnCalHigh.Name = "btnCalHigh";
            this.btnCalHigh.Click += new System.EventHandler(this.btnCalHigh_Click);
            // 
            // lblCalLowCaption
            // 
            this.lblCalLowCaption.AutoSize = true;
            this.lblCalLowCaption.Location = new System.Drawing.Point(6, 80);
            this.lblCalLowCaption.Size = new System.Drawing.Size(80, 13);
            this.lblCalLowCaption.Text = "Low:";
            this.lblCalLowCaption.Name = "lblCalLowCaption";
            // 
            // lblCalLowDisplay
            // 
            this.lblCalLowDisplay.AutoSize = true;
            this.lblCalLowDisplay.Location = new System.Drawing.Point(90, 80);
            this.lblCalLowDisplay.Size = new System.Drawing.Size(80, 13);
            this.lblCalLowDisplay.Text = "-";
            this.lblCalLowDisplay.Name = "lblCalLowDisplay";
            // 
            // lblCalHighCaption
            // 
            this.lblCalHighCaption.AutoSize = true;
            this.lblCalHighCaption.Location = new System.Drawing.Point(6, 98);
            this.lblCalHighCaption.Size = new System.Drawing.Size(80, 13);
            this.lblCalHighCaption.Text = "High:";
            this.lblCalHighCaption.Name = "lblCalHighCaption";
            // 
            // lblCalHighDisplay
            // 
            this.lblCalHighDisplay.AutoSize = true;
            this.lblCalHighDisplay.Location = new System.Drawing.Point(90, 98);
            this.lblCalHighDisplay.Size = new System.Drawing.Size(80, 13);
            this.lblCalHighDisplay.Text = "-";
            this.lblCalHighDisplay.Name = "lblCalHighDisplay";
            // 
            // lblScaleCaption
            // 
            this.lblScaleCaption.AutoSize = true;
            this.lblScaleCaption.Location = new System.Drawing.Point(6, 116);
            this.lblScaleCaption.Size = new System.Drawing.Size(80, 13);
            this.lblScaleCaption.Text = "Scale:";
            this.lblScaleCaption.Name = "lblScaleCaption";
            // 
            // lblScaleDisplay
            // 
            this.lblScaleDisplay.AutoSize = true;
            this.lblScaleDisplay.Location = new System.Drawing.Point(90, 116);
            this.lblScaleDisplay.Size = new System.Drawing.Size(80, 13);
            this.lblScaleDisplay.Text = "-";
            this.lblScaleDisplay.Name = "lblScaleDisplay";
            // 
            // lblOffsetCaption
            // 
            this.lblOffsetCaption.AutoSize = true;
            this.lblOffsetCaption.Location = new System.Drawing.Point(6, 134);
            this.lblOffsetCaption.Size = new System.Drawing.Size(80, 13);
            this.lblOffsetCaption.Text = "Offset:";
            this.lblOffsetCaption.Name = "lblOffsetCaption";
            // 
            // lblOffsetDisplay
            // 
            this.lblOffsetDisplay.AutoSize = true;
            this.lblOffsetDisplay.Location = new System.Drawing.Point(90, 134);
            this.lblOffsetDisplay.Size = new System.Drawing.Size(80, 13);
            this.lblOffsetDisplay.Text = "-";
            this.lblOffsetDisplay.Name = "lblOffsetDisplay";
            // 
            // btnCalShow
            // 
            this.btnCalShow.Location = new System.Drawing.Point(90, 146);
            this.btnCalShow.Size = new System.Drawing.Size(80, 23);
            this.btnCalShow.Text = "Show";
            this.btnCalShow.Name = "btnCalShow";
            this.btnCalShow.Click += new System.EventHandler(this.btnCalShow_Click);
            // 
            // btnCalReset
            // 
            this.btnCalReset.Location = new System.Drawing.Point(176, 146);
            this.btnCalReset.Size = new System.Drawing.Size(110, 23);
            this.btnCalReset.Text = "Reset";
            this.btnCalReset.Name = "btnCalReset";
            this.btnCalReset.Click += new System.EventHandler(this.btnCalReset_Click);
            // 
            // calstatus
            // 
            this.calstatus.AutoSize = true;
            this.calstatus.Location = new System.Drawing.Point(12, 228);
            this.calstatus.Size = new System.Drawing.Size(296, 13);
            this.calstatus.Text = "";
            this.calstatus.Name = "calstatus";
            // 
            // frmSensorCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 250);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Sensor Calibration";
            this.Controls.Add(this.sensorpower);
            this.Controls.Add(this.calbox);
            this.Controls.Add(this.calstatus);
            this.Name = "frmSensorCal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSensorCal_FormClosing);
            this.calbox.ResumeLayout(false);
            this.calbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button sensorpower;
        private System.Windows.Forms.GroupBox calbox;
        private System.Windows.Forms.Label lblCalLow;
        private System.Windows.Forms.TextBox calLowVal;
        private System.Windows.Forms.Button btnCalLow;
        private System.Windows.Forms.Label lblCalHigh;
        private System.Windows.Forms.TextBox calHighVal;
        private System.Windows.Forms.Button btnCalHigh;
        private System.Windows.Forms.Label lblCalLowCaption;
        private System.Windows.Forms.Label lblCalLowDisplay;
        private System.Windows.Forms.Label lblCalHighCaption;
        private System.Windows.Forms.Label lblCalHighDisplay;
        private System.Windows.Forms.Label lblScaleCaption;
        private System.Windows.Forms.Label lblScaleDisplay;
        private System.Windows.Forms.Label lblOffsetCaption;
        private System.Windows.Forms.Label lblOffsetDisplay;
        private System.Windows.Forms.Button btnCalShow;
        private System.Windows.Forms.Button btnCalReset;
        private System.Windows.Forms.Label calstatus;
    }
}
