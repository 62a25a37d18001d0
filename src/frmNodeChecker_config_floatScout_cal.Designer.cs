namespace SyreMex
{
    partial class frmNodeChecker_config_floatScout_cal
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
            this.lblLevel = new System.Windows.Forms.Label();
            this.zeroval_ft = new System.Windows.Forms.TextBox();
            this.lblft = new System.Windows.Forms.Label();
            this.zeroval_in = new System.Windows.Forms.TextBox();
            this.lblin = new System.Windows.Forms.Label();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.btnReadOffset = new System.Windows.Forms.Button();
            this.lbloffset = new System.Windows.Forms.Label();
            this.lblnonzeroed = new System.Windows.Forms.Label();
            this.lblprod = new System.Windows.Forms.Label();
            this.prodLvlCutoff = new System.Windows.Forms.TextBox();
            this.lblint = new System.Windows.Forms.Label();
            this.intLvlCutoff = new System.Windows.Forms.TextBox();
            this.btnSetCutoffs = new System.Windows.Forms.Button();
            this.calstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLevel
            // 
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(12, 15);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.TabIndex = 0;
            this.lblLevel.Text = "Level the operator reads";
            // 
            // zeroval_ft
            // 
            this.zeroval_ft.Location = new System.Drawing.Point(12, 36);
            this.zeroval_ft.Name = "zeroval_ft";
            this.zeroval_ft.Size = new System.Drawing.Size(50, 20);
            this.zeroval_ft.TabIndex = 1;
            // 
            // lblft
            // 
            this.lblft.AutoSize = true;
            this.lblft.Location = new System.Drawing.Point(66, 39);
            this.lblft.Name = "lblft";
            this.lblft.TabIndex = 2;
            this.lblft.Text = "ft";
            // 
            // zeroval_in
            // 
            this.zeroval_in.Location = new System.Drawing.Point(90, 36);
            this.zeroval_in.Name = "zeroval_in";
            this.zeroval_in.Size = new System.Drawing.Size(50, 20);
            this.zeroval_in.TabIndex = 3;
            // 
            // lblin
            // 
            this.lblin.AutoSize = true;
            this.lblin.Location = new System.Drawing.Point(144, 39);
            this.lblin.Name = "lblin";
            this.lblin.TabIndex = 4;
            this.lblin.Text = "in";
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Location = new System.Drawing.Point(12, 64);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(85, 23);
            this.btnCalibrate.TabIndex = 5;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.UseVisualStyleBackColor = true;
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // btnReadOffset
            // 
            this.btnReadOffset.Location = new System.Drawing.Point(103, 64);
            this.btnReadOffset.Name = "btnReadOffset";
            this.btnReadOffset.Size = new System.Drawing.Size(85, 23);
            this.btnReadOffset.TabIndex = 6;
            this.btnReadOffset.Text = "Read Offset";
            this.btnReadOffset.UseVisualStyleBackColor = true;
            this.btnReadOffset.Click += new System.EventHandler(this.btnReadOffset_Click);
            // 
            // lbloffset
            // 
            this.lbloffset.AutoSize = true;
            this.lbloffset.Location = new System.Drawing.Point(12, 95);
            this.lbloffset.Name = "lbloffset";
            this.lbloffset.TabIndex = 7;
            this.lbloffset.Text = "Level Offset:";
            // 
            // lblnonzeroed
            // 
            this.lblnonzeroed.AutoSize = true;
            this.lblnonzeroed.Location = new System.Drawing.Point(12, 115);
            this.lblnonzeroed.Name = "lblnonzeroed";
            this.lblnonzeroed.TabIndex = 8;
            this.lblnonzeroed.Text = "Uncalibrated Reading:";
            // 
            // lblprod
            // 
            this.lblprod.AutoSize = true;
            this.lblprod.Location = new System.Drawing.Point(12, 145);
            this.lblprod.Name = "lblprod";
            this.lblprod.TabIndex = 9;
            this.lblprod.Text = "Product Level Cutoff";
            // 
            // prodLvlCutoff
            // 
            this.prodLvlCutoff.Location = new System.Drawing.Point(140, 142);
            this.prodLvlCutoff.Name = "prodLvlCutoff";
            this.prodLvlCutoff.Size = new System.Drawing.Size(60, 20);
            this.prodLvlCutoff.TabIndex = 10;
            // 
            // lblint
            // 
            this.lblint.AutoSize = true;
            this.lblint.Location = new System.Drawing.Point(12, 171);
            this.lblint.Name = "lblint";
            this.lblint.TabIndex = 11;
            this.lblint.Text = "Interface Level Cutoff";
            // 
            // intLvlCutoff
            // 
            this.intLvlCutoff.Location = new System.Drawing.Point(140, 168);
            this.intLvlCutoff.Name = "intLvlCutoff";
            this.intLvlCutoff.Size = new System.Drawing.Size(60, 20);
            this.intLvlCutoff.TabIndex = 12;
            // 
            // btnSetCutoffs
            // 
            this.btnSetCutoffs.Location = new System.Drawing.Point(12, 196);
            this.btnSetCutoffs.Name = "btnSetCutoffs";
            this.btnSetCutoffs.Size = new System.Drawing.Size(85, 23);
            this.btnSetCutoffs.TabIndex = 13;
            this.btnSetCutoffs.Text = "Set Cutoffs";
            this.btnSetCutoffs.UseVisualStyleBackColor = true;
            this.btnSetCutoffs.Click += new System.EventHandler(this.btnSetCutoffs_Click);
            // 
            // calstatus
            // 
            this.calstatus.AutoSize = true;
            this.calstatus.Location = new System.Drawing.Point(12, 228);
            this.calstatus.Name = "calstatus";
            this.calstatus.TabIndex = 14;
            this.calstatus.Text = "";
            // 
            // frmNodeChecker_config_floatScout_cal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 252);
            this.Controls.Add(this.calstatus);
            this.Controls.Add(this.btnSetCutoffs);
            this.Controls.Add(this.intLvlCutoff);
            this.Controls.Add(this.lblint);
            this.Controls.Add(this.prodLvlCutoff);
            this.Controls.Add(this.lblprod);
            this.Controls.Add(this.lblnonzeroed);
            this.Controls.Add(this.lbloffset);
            this.Controls.Add(this.btnReadOffset);
            this.Controls.Add(this.btnCalibrate);
            this.Controls.Add(this.lblin);
            this.Controls.Add(this.zeroval_in);
            this.Controls.Add(this.lblft);
            this.Controls.Add(this.zeroval_ft);
            this.Controls.Add(this.lblLevel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNodeChecker_config_floatScout_cal";
            this.Text = "Float Scout Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNodeChecker_config_floatScout_cal_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLevel;
        public System.Windows.Forms.TextBox zeroval_ft;
        private System.Windows.Forms.Label lblft;
        public System.Windows.Forms.TextBox zeroval_in;
        private System.Windows.Forms.Label lblin;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.Button btnReadOffset;
        public System.Windows.Forms.Label lbloffset;
        public System.Windows.Forms.Label lblnonzeroed;
        private System.Windows.Forms.Label lblprod;
        public System.Windows.Forms.TextBox prodLvlCutoff;
        private System.Windows.Forms.Label lblint;
        public System.Windows.Forms.TextBox intLvlCutoff;
        private System.Windows.Forms.Button btnSetCutoffs;
        public System.Windows.Forms.Label calstatus;
    }
}
