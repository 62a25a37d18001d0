namespace SyreMex
{
    partial class frmGW_ota_config_HART_debounce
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
            this.lblDebounce1 = new System.Windows.Forms.Label();
            this.debounce1 = new System.Windows.Forms.TextBox();
            this.lblDebounce2 = new System.Windows.Forms.Label();
            this.debounce2 = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDebounce1
            // 
            this.lblDebounce1.AutoSize = true;
            this.lblDebounce1.Location = new System.Drawing.Point(12, 15);
            this.lblDebounce1.Name = "lblDebounce1";
            this.lblDebounce1.Size = new System.Drawing.Size(117, 13);
            this.lblDebounce1.TabIndex = 0;
            this.lblDebounce1.Text = "Input 1 Debounce (ms)";
            // 
            // debounce1
            // 
            this.debounce1.Location = new System.Drawing.Point(140, 12);
            this.debounce1.Name = "debounce1";
            this.debounce1.Size = new System.Drawing.Size(60, 20);
            this.debounce1.TabIndex = 1;
            // 
            // lblDebounce2
            // 
            this.lblDebounce2.AutoSize = true;
            this.lblDebounce2.Location = new System.Drawing.Point(12, 43);
            this.lblDebounce2.Name = "lblDebounce2";
            this.lblDebounce2.Size = new System.Drawing.Size(117, 13);
            this.lblDebounce2.TabIndex = 2;
            this.lblDebounce2.Text = "Input 2 Debounce (ms)";
            // 
            // debounce2
            // 
            this.debounce2.Location = new System.Drawing.Point(140, 40);
            this.debounce2.Name = "debounce2";
            this.debounce2.Size = new System.Drawing.Size(60, 20);
            this.debounce2.TabIndex = 3;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(12, 70);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 23);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 102);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 5;
            // 
            // frmGW_ota_config_HART_debounce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 124);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.debounce2);
            this.Controls.Add(this.lblDebounce2);
            this.Controls.Add(this.debounce1);
            this.Controls.Add(this.lblDebounce1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGW_ota_config_HART_debounce";
            this.Text = "Digital Input Debounce";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_ota_config_HART_debounce_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDebounce1;
        private System.Windows.Forms.TextBox debounce1;
        private System.Windows.Forms.Label lblDebounce2;
        private System.Windows.Forms.TextBox debounce2;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Label lblStatus;
    }
}
