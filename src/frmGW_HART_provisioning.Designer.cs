namespace SyreMex
{
    partial class frmGW_HART_provisioning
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
            this.hartlist = new System.Windows.Forms.ListView();
            this.columnParameter = new System.Windows.Forms.ColumnHeader();
            this.columnValue = new System.Windows.Forms.ColumnHeader();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // hartlist
            // 
            this.hartlist.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnParameter,
            this.columnValue});
            this.hartlist.FullRowSelect = true;
            this.hartlist.Location = new System.Drawing.Point(12, 12);
            this.hartlist.Name = "hartlist";
            this.hartlist.Size = new System.Drawing.Size(300, 180);
            this.hartlist.TabIndex = 0;
            this.hartlist.UseCompatibleStateImageBehavior = false;
            this.hartlist.View = System.Windows.Forms.View.Details;
            // 
            // columnParameter
            // 
            this.columnParameter.Text = "Parameter";
            this.columnParameter.Width = 130;
            // 
            // columnValue
            // 
            this.columnValue.Text = "Value";
            this.columnValue.Width = 160;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(12, 200);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(96, 205);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 2;
            // 
            // frmGW_HART_provisioning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 232);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.hartlist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGW_HART_provisioning";
            this.Text = "HART Sensor Advanced Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_HART_provisioning_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView hartlist;
        private System.Windows.Forms.ColumnHeader columnParameter;
        private System.Windows.Forms.ColumnHeader columnValue;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblStatus;
    }
}
