namespace SyreMex
{
    partial class frmSentinel_statelatch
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
            this.lblLatch = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.chkLatch1 = new System.Windows.Forms.CheckBox();
            this.latch1 = new System.Windows.Forms.TextBox();
            this.duration1 = new System.Windows.Forms.TextBox();
            this.chkLatch2 = new System.Windows.Forms.CheckBox();
            this.latch2 = new System.Windows.Forms.TextBox();
            this.duration2 = new System.Windows.Forms.TextBox();
            this.btnReadLatch = new System.Windows.Forms.Button();
            this.btnSetLatch = new System.Windows.Forms.Button();
            this.latchstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLatch
            // 
            this.lblLatch.AutoSize = true;
            this.lblLatch.Location = new System.Drawing.Point(100, 10);
            this.lblLatch.Size = new System.Drawing.Size(80, 13);
            this.lblLatch.Text = "Latch";
            this.lblLatch.Name = "lblLatch";
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(170, 10);
            this.lblDuration.Size = new System.Drawing.Size(80, 13);
            this.lblDuration.Text = "Duration (s)";
            this.lblDuration.Name = "lblDuration";
            // 
            // chkLatch1
            // 
            this.chkLatch1.AutoSize = true;
            this.chkLatch1.Location = new System.Drawing.Point(12, 30);
            this.chkLatch1.Size = new System.Drawing.Size(80, 17);
            this.chkLatch1.Text = "Channel 1";
            this.chkLatch1.Name = "chkLatch1";
            // 
            // latch1
            // 
            this.latch1.Location = new System.Drawing.Point(100, 28);
            this.latch1.Size = new System.Drawing.Size(60, 20);
            this.latch1.Name = "latch1";
            // 
            // duration1
            // 
            this.duration1.Location = new System.Drawing.Point(170, 28);
            this.duration1.Size = new System.Drawing.Size(60, 20);
            this.duration1.Name = "duration1";
            // 
            // chkLatch2
            // 
            this.chkLatch2.AutoSize = true;
            this.chkLatch2.Location = new System.Drawing.Point(12, 56);
            this.chkLatch2.Size = new System.Drawing.Size(80, 17);
            this.chkLatch2.Text = "Channel 2";
            this.chkLatch2.Name = "chkLatch2";
            // 
            // latch2
            // 
            this.latch2.Location = new System.Drawing.Point(100, 54);
            this.latch2.Size = new System.Drawing.Size(60, 20);
            this.latch2.Name = "latch2";
            // 
            // duration2
            // 
            this.duration2.Location = new System.Drawing.Point(170, 54);
            this.duration2.Size = new System.Drawing.Size(60, 20);
            this.duration2.Name = "duration2";
            // 
            // btnReadLatch
            // 
            this.btnReadLatch.Location = new System.Drawing.Point(12, 84);
            this.btnReadLatch.Size = new System.Drawing.Size(80, 23);
            this.btnReadLatch.Text = "Read";
            this.btnReadLatch.Name = "btnReadLatch";
            this.btnReadLatch.Click += new System.EventHandler(this.btnReadLatch_Click);
            // 
            // btnSetLatch
            // 
            this.btnSetLatch.Location = new System.Drawing.Point(150, 84);
            this.btnSetLatch.Size = new System.Drawing.Size(80, 23);
            this.btnSetLatch.Text = "Set";
            this.btnSetLatch.Name = "btnSetLatch";
            this.btnSetLatch.Click += new System.EventHandler(this.btnSetLatch_Click);
            // 
            // latchstatus
            // 
            this.latchstatus.AutoSize = true;
            this.latchstatus.Location = new System.Drawing.Point(12, 116);
            this.latchstatus.Size = new System.Drawing.Size(220, 13);
            this.latchstatus.Text = "";
            this.latchstatus.Name = "latchstatus";
            // 
            // frmSentinel_statelatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 138);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "State Change Latch";
            this.Controls.Add(this.lblLatch);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.chkLatch1);
            this.Controls.Add(this.latch1);
            this.Controls.Add(this.duration1);
            this.Controls.Add(this.chkLatch2);
            this.Controls.Add(this.latch2);
            this.Controls.Add(this.duration2);
            this.Controls.Add(this.btnReadLatch);
            this.Controls.Add(this.btnSetLatch);
            this.Controls.Add(this.latchstatus);
            this.Name = "frmSentinel_statelatch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSentinel_statelatch_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLatch;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.CheckBox chkLatch1;
        private System.Windows.Forms.TextBox latch1;
        private System.Windows.Forms.TextBox duration1;
        private System.Windows.Forms.CheckBox chkLatch2;
        private System.Windows.Forms.TextBox latch2;
        private System.Windows.Forms.TextBox duration2;
        private System.Windows.Forms.Button btnReadLatch;
        private System.Windows.Forms.Button btnSetLatch;
        private System.Windows.Forms.Label latchstatus;
    }
}
