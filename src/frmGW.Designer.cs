namespace SyreMex
{
    partial class frmGW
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionbox = new System.Windows.Forms.GroupBox();
            this.comList = new System.Windows.Forms.ComboBox();
            this.refreshButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.nodebox = new System.Windows.Forms.GroupBox();
            this.lblmodbusid = new System.Windows.Forms.Label();
            this.modbusidbox = new System.Windows.Forms.NumericUpDown();
            this.configurebtn = new System.Windows.Forms.Button();
            this.regeditbtn = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.gwstatuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.connectionbox.SuspendLayout();
            this.nodebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modbusidbox)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(344, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.debugTerminalToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // debugTerminalToolStripMenuItem
            // 
            this.debugTerminalToolStripMenuItem.Name = "debugTerminalToolStripMenuItem";
            this.debugTerminalToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.debugTerminalToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.debugTerminalToolStripMenuItem.Text = "Debug Terminal";
            this.debugTerminalToolStripMenuItem.Click += new System.EventHandler(this.debugTerminalToolStripMenuItem_Click);
            // 
            // connectionbox
            // 
            this.connectionbox.Controls.Add(this.comList);
            this.connectionbox.Controls.Add(this.refreshButton);
            this.connectionbox.Controls.Add(this.connectButton);
            this.connectionbox.Location = new System.Drawing.Point(12, 32);
            this.connectionbox.Name = "connectionbox";
            this.connectionbox.Size = new System.Drawing.Size(320, 56);
            this.connectionbox.TabIndex = 1;
            this.connectionbox.TabStop = false;
            this.connectionbox.Text = "Gateway Connection";
            // 
            // comList
            // 
            this.comList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comList.FormattingEnabled = true;
            this.comList.Location = new System.Drawing.Point(8, 22);
            this.comList.Name = "comList";
            this.comList.Size = new System.Drawing.Size(130, 21);
            this.comList.TabIndex = 0;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(144, 20);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 1;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // connectButton
            // 
            this.connectButton.Location = new System.Drawing.Point(225, 20);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(85, 23);
            this.connectButton.TabIndex = 2;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // nodebox
            // 
            this.nodebox.Controls.Add(this.lblmodbusid);
            this.nodebox.Controls.Add(this.modbusidbox);
            this.nodebox.Controls.Add(this.configurebtn);
            this.nodebox.Controls.Add(this.regeditbtn);
            this.nodebox.Location = new System.Drawing.Point(12, 96);
            this.nodebox.Name = "nodebox";
            this.nodebox.Size = new System.Drawing.Size(320, 56);
            this.nodebox.TabIndex = 2;
            this.nodebox.TabStop = false;
            this.nodebox.Text = "Remote Node";
            // 
            // lblmodbusid
            // 
            this.lblmodbusid.AutoSize = true;
            this.lblmodbusid.Location = new System.Drawing.Point(8, 25);
            this.lblmodbusid.Name = "lblmodbusid";
            this.lblmodbusid.Size = new System.Drawing.Size(58, 13);
            this.lblmodbusid.TabIndex = 0;
            this.lblmodbusid.Text = "Modbus ID";
            // 
            // modbusidbox
            // 
            this.modbusidbox.Location = new System.Drawing.Point(72, 22);
            this.modbusidbox.Maximum = new decimal(new int[] {
            247,
            0,
            0,
            0});
            this.modbusidbox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modbusidbox.Name = "modbusidbox";
            this.modbusidbox.Size = new System.Drawing.Size(60, 20);
            this.modbusidbox.TabIndex = 1;
            this.modbusidbox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // configurebtn
            // 
            this.configurebtn.Location = new System.Drawing.Point(144, 20);
            this.configurebtn.Name = "configurebtn";
            this.configurebtn.Size = new System.Drawing.Size(75, 23);
            this.configurebtn.TabIndex = 2;
            this.configurebtn.Text = "Configure";
            this.configurebtn.UseVisualStyleBackColor = true;
            this.configurebtn.Click += new System.EventHandler(this.configurebtn_Click);
            // 
            // regeditbtn
            // 
            this.regeditbtn.Location = new System.Drawing.Point(225, 20);
            this.regeditbtn.Name = "regeditbtn";
            this.regeditbtn.Size = new System.Drawing.Size(85, 23);
            this.regeditbtn.TabIndex = 3;
            this.regeditbtn.Text = "Register Editor";
            this.regeditbtn.UseVisualStyleBackColor = true;
            this.regeditbtn.Click += new System.EventHandler(this.regeditbtn_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gwstatuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 164);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(344, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // gwstatuslabel
            // 
            this.gwstatuslabel.Name = "gwstatuslabel";
            this.gwstatuslabel.Size = new System.Drawing.Size(0, 17);
            // 
            // frmGW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 186);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.nodebox);
            this.Controls.Add(this.connectionbox);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmGW";
            this.Text = "Modbus Gateway";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.connectionbox.ResumeLayout(false);
            this.nodebox.ResumeLayout(false);
            this.nodebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modbusidbox)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugTerminalToolStripMenuItem;
        private System.Windows.Forms.GroupBox connectionbox;
        private System.Windows.Forms.ComboBox comList;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.GroupBox nodebox;
        private System.Windows.Forms.Label lblmodbusid;
        private System.Windows.Forms.NumericUpDown modbusidbox;
        private System.Windows.Forms.Button configurebtn;
        private System.Windows.Forms.Button regeditbtn;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel gwstatuslabel;
    }
}
