namespace SyreMex
{
    partial class frmWirelessIO_Module_analog_zero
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWirelessIO_Module_analog_zero));
            this.channelSelect = new System.Windows.Forms.ComboBox();
            this.btn420 = new System.Windows.Forms.RadioButton();
            this.channelbox = new System.Windows.Forms.GroupBox();
            this.calstatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.analogtypebox = new System.Windows.Forms.GroupBox();
            this.btn15 = new System.Windows.Forms.RadioButton();
            this.lblnonzeroed = new System.Windows.Forms.Label();
            this.setzero = new System.Windows.Forms.Button();
            this.unitslow = new System.Windows.Forms.Label();
            this.zeroval = new System.Windows.Forms.TextBox();
            this.lblzerovalue = new System.Windows.Forms.Label();
            this.readzero = new System.Windows.Forms.Button();
            this.lbloffset = new System.Windows.Forms.Label();
            this.resultsbox = new System.Windows.Forms.GroupBox();
            this.resetzero = new System.Windows.Forms.Button();
            this.zerovaluesbox = new System.Windows.Forms.GroupBox();
            this.statusStrip1.SuspendLayout();
            this.analogtypebox.SuspendLayout();
            this.resultsbox.SuspendLayout();
            this.zerovaluesbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // channelSelect
            // 
            this.channelSelect.FormattingEnabled = true;
            this.channelSelect.Items.AddRange(new object[] {
            "AI1",
            "AI2",
            "AI3",
            "AI4"});
            this.channelSelect.Location = new System.Drawing.Point(183, 38);
            this.channelSelect.Name = "channelSelect";
            this.channelSelect.Size = new System.Drawing.Size(99, 21);
            this.channelSelect.TabIndex = 59;
            this.channelSelect.SelectedIndexChanged += new System.EventHandler(this.channelSelect_SelectedIndexChanged);
            // 
            // btn420
            // 
            this.btn420.AutoSize = true;
            this.btn420.Checked = true;
            this.btn420.Enabled = false;
            this.btn420.Location = new System.Drawing.Point(16, 19);
            this.btn420.Name = "btn420";
            this.btn420.Size = new System.Drawing.Size(103, 17);
            this.btn420.TabIndex = 0;
            this.btn420.TabStop = true;
            this.btn420.Text = "4 - 20mA Sensor";
            this.btn420.UseVisualStyleBackColor = true;
            this.btn420.CheckedChanged += new System.EventHandler(this.btnType_CheckedChanged);
            // 
            // channelbox
            // 
            this.channelbox.Location = new System.Drawing.Point(176, 12);
            this.channelbox.Name = "channelbox";
            this.channelbox.Size = new System.Drawing.Size(115, 69);
            this.channelbox.TabIndex = 66;
            this.channelbox.TabStop = false;
            this.channelbox.Text = "Channel";
            // 
            // calstatus
            // 
            this.calstatus.Name = "calstatus";
            this.calstatus.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calstatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 240);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(304, 22);
            this.statusStrip1.TabIndex = 65;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // analogtypebox
            // 
            this.analogtypebox.Controls.Add(this.btn15);
            this.analogtypebox.Controls.Add(this.btn420);
            this.analogtypebox.Location = new System.Drawing.Point(12, 12);
            this.analogtypebox.Name = "analogtypebox";
            this.analogtypebox.Size = new System.Drawing.Size(158, 69);
            this.analogtypebox.TabIndex = 60;
            this.analogtypebox.TabStop = false;
            this.analogtypebox.Text = "Analog Sensor Configuration";
            // 
            // btn15
            // 
            this.btn15.AutoSize = true;
            this.btn15.Enabled = false;
            this.btn15.Location = new System.Drawing.Point(16, 42);
            this.btn15.Name = "btn15";
            this.btn15.Size = new System.Drawing.Size(89, 17);
            this.btn15.TabIndex = 1;
            this.btn15.Text = "1 - 5V Sensor";
            this.btn15.UseVisualStyleBackColor = true;
            this.btn15.CheckedChanged += new System.EventHandler(this.btnType_CheckedChanged);
            // 
            // lblnonzeroed
            // 
            this.lblnonzeroed.Location = new System.Drawing.Point(6, 42);
            this.lblnonzeroed.Name = "lblnonzeroed";
            this.lblnonzeroed.Size = new System.Drawing.Size(267, 13);
            this.lblnonzeroed.TabIndex = 7;
            this.lblnonzeroed.Text = "Non-Zeroed Reading:";
            // 
            // setzero
            // 
            this.setzero.Location = new System.Drawing.Point(218, 13);
            this.setzero.Name = "setzero";
            this.setzero.Size = new System.Drawing.Size(52, 23);
            this.setzero.TabIndex = 3;
            this.setzero.Text = "Set";
            this.setzero.UseVisualStyleBackColor = true;
            this.setzero.Click += new System.EventHandler(this.setzero_Click);
            // 
            // unitslow
            // 
            this.unitslow.AutoSize = true;
            this.unitslow.Location = new System.Drawing.Point(190, 19);
            this.unitslow.Name = "unitslow";
            this.unitslow.Size = new System.Drawing.Size(22, 13);
            this.unitslow.TabIndex = 4;
            this.unitslow.Text = "mA";
            // 
            // zeroval
            // 
            this.zeroval.Location = new System.Drawing.Point(118, 16);
            this.zeroval.Name = "zeroval";
            this.zeroval.Size = new System.Drawing.Size(71, 20);
            this.zeroval.TabIndex = 2;
            // 
            // lblzerovalue
            // 
            this.lblzerovalue.AutoSize = true;
            this.lblzerovalue.Location = new System.Drawing.Point(50, 18);
            this.lblzerovalue.Name = "lblzerovalue";
            this.lblzerovalue.Size = new System.Drawing.Size(62, 13);
            this.lblzerovalue.TabIndex = 0;
            this.lblzerovalue.Text = "Zero Value:";
            // 
            // readzero
            // 
            this.readzero.Location = new System.Drawing.Point(12, 205);
            this.readzero.Name = "readzero";
            this.readzero.Size = new System.Drawing.Size(138, 23);
            this.readzero.TabIndex = 63;
            this.readzero.Text = "Read Zero Offset";
            this.readzero.UseVisualStyleBackColor = true;
            this.readzero.Click += new System.EventHandler(this.readzero_Click);
            // 
            // lbloffset
            // 
            this.lbloffset.Location = new System.Drawing.Point(6, 22);
            this.lbloffset.Name = "lbloffset";
            this.lbloffset.Size = new System.Drawing.Size(264, 13);
            this.lbloffset.TabIndex = 5;
            this.lbloffset.Text = "Zero Offset:";
            // 
            // resultsbox
            // 
            this.resultsbox.Controls.Add(this.lbloffset);
            this.resultsbox.Location = new System.Drawing.Point(12, 156);
            this.resultsbox.Name = "resultsbox";
            this.resultsbox.Size = new System.Drawing.Size(279, 43);
            this.resultsbox.TabIndex = 62;
            this.resultsbox.TabStop = false;
            this.resultsbox.Text = "Results";
            // 
            // resetzero
            // 
            this.resetzero.Location = new System.Drawing.Point(153, 205);
            this.resetzero.Name = "resetzero";
            this.resetzero.Size = new System.Drawing.Size(138, 23);
            this.resetzero.TabIndex = 64;
            this.resetzero.Text = "Erase Zero Offset";
            this.resetzero.UseVisualStyleBackColor = true;
            this.resetzero.Click += new System.EventHandler(this.resetzero_Click);
            // 
            // zerovaluesbox
            // 
            this.zerovaluesbox.Controls.Add(this.lblnonzeroed);
            this.zerovaluesbox.Controls.Add(this.setzero);
            this.zerovaluesbox.Controls.Add(this.unitslow);
            this.zerovaluesbox.Controls.Add(this.zeroval);
            this.zerovaluesbox.Controls.Add(this.lblzerovalue);
            this.zerovaluesbox.Location = new System.Drawing.Point(12, 87);
            this.zerovaluesbox.Name = "zerovaluesbox";
            this.zerovaluesbox.Size = new System.Drawing.Size(279, 63);
            this.zerovaluesbox.TabIndex = 61;
            this.zerovaluesbox.TabStop = false;
            // 
            // frmWirelessIO_Module_analog_zero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(304, 262);
            this.Controls.Add(this.channelSelect);
            this.Controls.Add(this.channelbox);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.analogtypebox);
            this.Controls.Add(this.readzero);
            this.Controls.Add(this.resultsbox);
            this.Controls.Add(this.resetzero);
            this.Controls.Add(this.zerovaluesbox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWirelessIO_Module_analog_zero";
            this.Text = "Analog Sensor Zero";
            this.Activated += new System.EventHandler(this.frmWirelessIO_Module_analog_zero_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMultiIO_Module_analog_zero_FormClosing);
            this.Shown += new System.EventHandler(this.frmWirelessIO_Module_analog_zero_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.analogtypebox.ResumeLayout(false);
            this.analogtypebox.PerformLayout();
            this.resultsbox.ResumeLayout(false);
            this.zerovaluesbox.ResumeLayout(false);
            this.zerovaluesbox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox channelSelect;
        private System.Windows.Forms.RadioButton btn420;
        private System.Windows.Forms.GroupBox channelbox;
        private System.Windows.Forms.ToolStripStatusLabel calstatus;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.GroupBox analogtypebox;
        private System.Windows.Forms.RadioButton btn15;
        protected internal System.Windows.Forms.Label lblnonzeroed;
        private System.Windows.Forms.Button setzero;
        protected internal System.Windows.Forms.Label unitslow;
        protected internal System.Windows.Forms.TextBox zeroval;
        private System.Windows.Forms.Label lblzerovalue;
        private System.Windows.Forms.Button readzero;
        protected internal System.Windows.Forms.Label lbloffset;
        private System.Windows.Forms.GroupBox resultsbox;
        private System.Windows.Forms.Button resetzero;
        private System.Windows.Forms.GroupBox zerovaluesbox;
    }
}
