namespace SyreMex
{
    partial class frmWIOModule_statelatch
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
            this.lblstate = new System.Windows.Forms.Label();
            this.lblduration = new System.Windows.Forms.Label();
            this.lblinput1 = new System.Windows.Forms.Label();
            this.latch1 = new System.Windows.Forms.ComboBox();
            this.duration1 = new System.Windows.Forms.TextBox();
            this.status1 = new System.Windows.Forms.Label();
            this.lblinput2 = new System.Windows.Forms.Label();
            this.latch2 = new System.Windows.Forms.ComboBox();
            this.duration2 = new System.Windows.Forms.TextBox();
            this.status2 = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblstatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblstate
            // 
            this.lblstate.Location = new System.Drawing.Point(80, 9);
            this.lblstate.Name = "lblstate";
            this.lblstate.Size = new System.Drawing.Size(40, 13);
            this.lblstate.AutoSize = true;
            this.lblstate.Text = "Latch";
            // 
            // lblduration
            // 
            this.lblduration.Location = new System.Drawing.Point(160, 9);
            this.lblduration.Name = "lblduration";
            this.lblduration.Size = new System.Drawing.Size(70, 13);
            this.lblduration.AutoSize = true;
            this.lblduration.Text = "Duration (s)";
            // 
            // lblinput1
            // 
            this.lblinput1.Location = new System.Drawing.Point(12, 28);
            this.lblinput1.Name = "lblinput1";
            this.lblinput1.Size = new System.Drawing.Size(50, 13);
            this.lblinput1.AutoSize = true;
            this.lblinput1.Text = "Input 1";
            // 
            // latch1
            // 
            this.latch1.FormattingEnabled = true;
            this.latch1.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.latch1.Location = new System.Drawing.Point(80, 25);
            this.latch1.Name = "latch1";
            this.latch1.Size = new System.Drawing.Size(70, 21);
            this.latch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // duration1
            // 
            this.duration1.Location = new System.Drawing.Point(160, 25);
            this.duration1.Name = "duration1";
            this.duration1.Size = new System.Drawing.Size(70, 20);
            // 
            // status1
            // 
            this.status1.Location = new System.Drawing.Point(240, 28);
            this.status1.Name = "status1";
            this.status1.Size = new System.Drawing.Size(0, 13);
            this.status1.AutoSize = true;
            this.status1.Text = "";
            // 
            // lblinput2
            // 
            this.lblinput2.Location = new System.Drawing.Point(12, 55);
            this.lblinput2.Name = "lblinput2";
            this.lblinput2.Size = new System.Drawing.Size(50, 13);
            this.lblinput2.AutoSize = true;
            this.lblinput2.Text = "Input 2";
            // 
            // latch2
            // 
            this.latch2.FormattingEnabled = true;
            this.latch2.Items.AddRange(new object[] {
            "OFF",
            "ON"});
            this.latch2.Location = new System.Drawing.Point(80, 52);
            this.latch2.Name = "latch2";
            this.latch2.Size = new System.Drawing.Size(70, 21);
            this.latch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // duration2
            // 
            this.duration2.Location = new System.Drawing.Point(160, 52);
            this.duration2.Name = "duration2";
            this.duration2.Size = new System.Drawing.Size(70, 20);
            // 
            // status2
            // 
            this.status2.Location = new System.Drawing.Point(240, 55);
            this.status2.Name = "status2";
            this.status2.Size = new System.Drawing.Size(0, 13);
            this.status2.AutoSize = true;
            this.status2.Text = "";
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(160, 80);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(70, 23);
            this.btnWrite.Text = "Write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblstatus
            // 
            this.lblstatus.Location = new System.Drawing.Point(12, 110);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(0, 13);
            this.lblstatus.AutoSize = true;
            this.lblstatus.Text = "";
            // 
            // frmWIOModule_statelatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 131);
            this.Controls.Add(this.lblstate);
            this.Controls.Add(this.lblduration);
            this.Controls.Add(this.lblinput1);
            this.Controls.Add(this.latch1);
            this.Controls.Add(this.duration1);
            this.Controls.Add(this.status1);
            this.Controls.Add(this.lblinput2);
            this.Controls.Add(this.latch2);
            this.Controls.Add(this.duration2);
            this.Controls.Add(this.status2);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.lblstatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWIOModule_statelatch";
            this.Text = "State Change Latch Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblstate;
        private System.Windows.Forms.Label lblduration;
        private System.Windows.Forms.Label lblinput1;
        internal System.Windows.Forms.ComboBox latch1;
        internal System.Windows.Forms.TextBox duration1;
        internal System.Windows.Forms.Label status1;
        private System.Windows.Forms.Label lblinput2;
        internal System.Windows.Forms.ComboBox latch2;
        internal System.Windows.Forms.TextBox duration2;
        internal System.Windows.Forms.Label status2;
        internal System.Windows.Forms.Button btnWrite;
        internal System.Windows.Forms.Label lblstatus;
    }
}
