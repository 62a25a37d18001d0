namespace SyreMex
{
    partial class frmSentinel_debounce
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
            this.lblDebounce0 = new System.Windows.Forms.Label();
            this.debounce0 = new System.Windows.Forms.TextBox();
            this.lblDebounce1 = new System.Windows.Forms.Label();
            this.debounce1 = new System.Windows.Forms.TextBox();
            this.btnReadDebounce = new System.Windows.Forms.Button();
            this.btnSetDebounce = new System.Windows.Forms.Button();
            this.debouncestatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDebounce0
            // 
            this.lblDebounce0.AutoSize = true;
            this.lblDebounce0.Location = new System.Drawing.Point(12, 15);
            this.lblDebounce0.Size = new System.Drawing.Size(80, 13);
            this.lblDebounce0.Text = "Input 1 (ms):";
            this.lblDebounce0.Name = "lblDebounce0";
            // 
            // debounce0
            // 
            this.debounce0.Location = new System.Drawing.Point(110, 12);
            this.debounce0.Size = new System.Drawing.Size(80, 20);
            this.debounce0.Name = "debounce0";
            // 
            // lblDebounce1
            // 
            this.lblDebounce1.AutoSize = true;
            this.lblDebounce1.Location = new System.Drawing.Point(12, 41);
            this.lblDebounce1.Size = new System.Drawing.Size(80, 13);
            this.lblDebounce1.Text = "Input 2 (ms):";
            this.lblDebounce1.Name = "lblDebounce1";
            // 
            // debounce1
            // 
            this.debounce1.Location = new System.Drawing.Point(110, 38);
            this.debounce1.Size = new System.Drawing.Size(80, 20);
            this.debounce1.Name = "debounce1";
            // 
            // btnReadDebounce
            // 
            this.btnReadDebounce.Location = new System.Drawing.Point(12, 68);
            this.btnReadDebounce.Size = new System.Drawing.Size(80, 23);
            this.btnReadDebounce.Text = "Read";
            this.btnReadDebounce.Name = "btnReadDebounce";
            this.btnReadDebounce.Click += new System.EventHandler(this.btnReadDebounce_Click);
            // 
            // btnSetDebounce
            // 
            this.btnSetDebounce.Location = new System.Drawing.Point(110, 68);
            this.btnSetDebounce.Size = new System.Drawing.Size(80, 23);
            this.btnSetDebounce.Text = "Set";
            this.btnSetDebounce.Name = "btnSetDebounce";
            this.btnSetDebounce.Click += new System.EventHandler(this.btnSetDebounce_Click);
            // 
            // debouncestatus
            // 
            this.debouncestatus.AutoSize = true;
            this.debouncestatus.Location = new System.Drawing.Point(12, 100);
            this.debouncestatus.Size = new System.Drawing.Size(200, 13);
            this.debouncestatus.Text = "";
            this.debouncestatus.Name = "debouncestatus";
            // 
            // frmSentinel_debounce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 122);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "Digital Input Debounce";
            this.Controls.Add(this.lblDebounce0);
            this.Controls.Add(this.debounce0);
            this.Controls.Add(this.lblDebounce1);
            this.Controls.Add(this.debounce1);
            this.Controls.Add(this.btnReadDebounce);
            this.Controls.Add(this.btnSetDebounce);
            this.Controls.Add(this.debouncestatus);
            this.Name = "frmSentinel_debounce";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSentinel_debounce_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDebounce0;
        private System.Windows.Forms.TextBox debounce0;
        private System.Windows.Forms.Label lblDebounce1;
        private System.Windows.Forms.TextBox debounce1;
        private System.Windows.Forms.Button btnReadDebounce;
        private System.Windows.Forms.Button btnSetDebounce;
        private System.Windows.Forms.Label debouncestatus;
    }
}
