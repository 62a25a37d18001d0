namespace SyreMex
{
    partial class frmWIOModule_debounce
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
            this.lbldebounce0 = new System.Windows.Forms.Label();
            this.debounce0 = new System.Windows.Forms.TextBox();
            this.lbldebounce1 = new System.Windows.Forms.Label();
            this.debounce1 = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbldebounce0
            // 
            this.lbldebounce0.Location = new System.Drawing.Point(12, 15);
            this.lbldebounce0.Name = "lbldebounce0";
            this.lbldebounce0.Size = new System.Drawing.Size(120, 13);
            this.lbldebounce0.AutoSize = true;
            this.lbldebounce0.Text = "DI1 Debounce (ms)";
            // 
            // debounce0
            // 
            this.debounce0.Location = new System.Drawing.Point(150, 12);
            this.debounce0.Name = "debounce0";
            this.debounce0.Size = new System.Drawing.Size(100, 20);
            // 
            // lbldebounce1
            // 
            this.lbldebounce1.Location = new System.Drawing.Point(12, 41);
            this.lbldebounce1.Name = "lbldebounce1";
            this.lbldebounce1.Size = new System.Drawing.Size(120, 13);
            this.lbldebounce1.AutoSize = true;
            this.lbldebounce1.Text = "DI2 Debounce (ms)";
            // 
            // debounce1
            // 
            this.debounce1.Location = new System.Drawing.Point(150, 38);
            this.debounce1.Name = "debounce1";
            this.debounce1.Size = new System.Drawing.Size(100, 20);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(150, 66);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(100, 23);
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblstatus
            // 
            this.lblstatus.Location = new System.Drawing.Point(12, 98);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(0, 13);
            this.lblstatus.AutoSize = true;
            this.lblstatus.Text = "";
            // 
            // frmWIOModule_debounce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.Controls.Add(this.lbldebounce0);
            this.Controls.Add(this.debounce0);
            this.Controls.Add(this.lbldebounce1);
            this.Controls.Add(this.debounce1);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lblstatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWIOModule_debounce";
            this.Text = "Digital Input Debounce";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbldebounce0;
        internal System.Windows.Forms.TextBox debounce0;
        private System.Windows.Forms.Label lbldebounce1;
        internal System.Windows.Forms.TextBox debounce1;
        internal System.Windows.Forms.Button btnWrite;
        internal System.Windows.Forms.Label lblstatus;
    }
}
