namespace SyreMex
{
    partial class frmSpecGravity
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
            this.lblSG = new System.Windows.Forms.Label();
            this.specGravbox = new System.Windows.Forms.TextBox();
            this.btnReadSG = new System.Windows.Forms.Button();
            this.btnSetSG = new System.Windows.Forms.Button();
            this.sgstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSG
            // 
            this.lblSG.AutoSize = true;
            this.lblSG.Location = new System.Drawing.Point(12, 15);
            this.lblSG.Size = new System.Drawing.Size(80, 13);
            this.lblSG.Text = "Specific Gravity:";
            this.lblSG.Name = "lblSG";
            // 
            // specGravbox
            // 
            this.specGravbox.Location = new System.Drawing.Point(110, 12);
            this.specGravbox.Size = new System.Drawing.Size(80, 20);
            this.specGravbox.Name = "specGravbox";
            // 
            // btnReadSG
            // 
            this.btnReadSG.Location = new System.Drawing.Point(12, 42);
            this.btnReadSG.Size = new System.Drawing.Size(80, 23);
            this.btnReadSG.Text = "Read";
            this.btnReadSG.Name = "btnReadSG";
            this.btnReadSG.Click += new System.EventHandler(this.btnReadSG_Click);
            // 
            // btnSetSG
            // 
            this.btnSetSG.Location = new System.Drawing.Point(110, 42);
            this.btnSetSG.Size = new System.Drawing.Size(80, 23);
            this.btnSetSG.Text = "Set";
            this.btnSetSG.Name = "btnSetSG";
            this.btnSetSG.Click += new System.EventHandler(this.btnSetSG_Click);
            // 
            // sgstatus
            // 
            this.sgstatus.AutoSize = true;
            this.sgstatus.Location = new System.Drawing.Point(12, 74);
            this.sgstatus.Size = new System.Drawing.Size(200, 13);
            this.sgstatus.Text = "";
            this.sgstatus.Name = "sgstatus";
            // 
            // frmSpecGravity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 96);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Specific Gravity";
            this.Controls.Add(this.lblSG);
            this.Controls.Add(this.specGravbox);
            this.Controls.Add(this.btnReadSG);
            this.Controls.Add(this.btnSetSG);
            this.Controls.Add(this.sgstatus);
            this.Name = "frmSpecGravity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSpecGravity_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSG;
        public System.Windows.Forms.TextBox specGravbox;
        private System.Windows.Forms.Button btnReadSG;
        private System.Windows.Forms.Button btnSetSG;
        private System.Windows.Forms.Label sgstatus;
    }
}
