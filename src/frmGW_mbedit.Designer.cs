namespace SyreMex
{
    partial class frmGW_mbedit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGW_mbedit));
            this.lblModbusId = new System.Windows.Forms.Label();
            this.lblRegAddr = new System.Windows.Forms.Label();
            this.modbusid = new System.Windows.Forms.Label();
            this.nodeaddr = new System.Windows.Forms.Label();
            this.lblRegQuantity = new System.Windows.Forms.Label();
            this.battvolt = new System.Windows.Forms.Label();
            this.nodetype = new System.Windows.Forms.Label();
            this.rssi = new System.Windows.Forms.Label();
            this.registerTable = new System.Windows.Forms.DataGridView();
            this.displayhex = new System.Windows.Forms.CheckBox();
            this.displayaddrhex = new System.Windows.Forms.CheckBox();
            this.openRegistersFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveRegistersFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tbModbusId = new System.Windows.Forms.TextBox();
            this.tbRegQuantity = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statuslabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbRegAddr = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.registerTable)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblModbusId
            // 
            this.lblModbusId.AutoSize = true;
            this.lblModbusId.Location = new System.Drawing.Point(12, 16);
            this.lblModbusId.Name = "lblModbusId";
            this.lblModbusId.Size = new System.Drawing.Size(59, 13);
            this.lblModbusId.TabIndex = 1;
            this.lblModbusId.Text = "Modbus ID";
            // 
            // lblRegAddr
            // 
            this.lblRegAddr.AutoSize = true;
            this.lblRegAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegAddr.Location = new System.Drawing.Point(12, 42);
            this.lblRegAddr.Name = "lblRegAddr";
            this.lblRegAddr.Size = new System.Drawing.Size(84, 13);
            this.lblRegAddr.TabIndex = 2;
            this.lblRegAddr.Text = "Starting Address";
            // 
            // modbusid
            // 
            this.modbusid.AutoSize = true;
            this.modbusid.Location = new System.Drawing.Point(117, 53);
            this.modbusid.Name = "modbusid";
            this.modbusid.Size = new System.Drawing.Size(0, 13);
            this.modbusid.TabIndex = 3;
            // 
            // nodeaddr
            // 
            this.nodeaddr.AutoSize = true;
            this.nodeaddr.Location = new System.Drawing.Point(117, 75);
            this.nodeaddr.Name = "nodeaddr";
            this.nodeaddr.Size = new System.Drawing.Size(0, 13);
            this.nodeaddr.TabIndex = 4;
            // 
            // lblRegQuantity
            // 
            this.lblRegQuantity.AutoSize = true;
            this.lblRegQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegQuantity.Location = new System.Drawing.Point(12, 68);
            this.lblRegQuantity.Name = "lblRegQuantity";
            this.lblRegQuantity.Size = new System.Drawing.Size(103, 13);
            this.lblRegQuantity.TabIndex = 5;
            this.lblRegQuantity.Text = "Number of Registers";
            // 
            // battvolt
            // 
            this.battvolt.AutoSize = true;
            this.battvolt.Location = new System.Drawing.Point(117, 97);
            this.battvolt.Name = "battvolt";
            this.battvolt.Size = new System.Drawing.Size(0, 13);
            this.battvolt.TabIndex = 6;
            // 
            // nodetype
            // 
            this.nodetype.AutoSize = true;
            this.nodetype.Location = new System.Drawing.Point(21, 28);
            this.nodetype.Name = "nodetype";
            this.nodetype.Size = new System.Drawing.Size(0, 13);
            this.nodetype.TabIndex = 8;
            // 
            // rssi
            // 
            this.rssi.AutoSize = true;
            this.rssi.Location = new System.Drawing.Point(117, 119);
            this.rssi.Name = "rssi";
            this.rssi.Size = new System.Drawing.Size(0, 13);
            this.rssi.TabIndex = 10;
            // 
            // registerTable
            // 
            this.registerTable.AllowUserToAddRows = false;
            this.registerTable.AllowUserToDeleteRows = false;
            this.registerTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.registerTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.registerTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.registerTable.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.registerTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.registerTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.registerTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.registerTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.registerTable.Location = new System.Drawing.Point(12, 94);
            this.registerTable.MultiSelect = false;
            this.registerTable.Name = "registerTable";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.registerTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.registerTable.RowHeadersVisible = false;
            this.registerTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.registerTable.Size = new System.Drawing.Size(508, 352);
            this.registerTable.TabIndex = 11;
            this.registerTable.CurrentCellDirtyStateChanged += new System.EventHandler(this.registerTable_CurrentCellDirtyStateChanged);
            this.registerTable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.registerTable_EditingControlShowing);
            // 
            // displayhex
            // 
            this.displayhex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displayhex.AutoSize = true;
            this.displayhex.Location = new System.Drawing.Point(394, 452);
            this.displayhex.Name = "displayhex";
            this.displayhex.Size = new System.Drawing.Size(126, 17);
            this.displayhex.TabIndex = 8;
            this.displayhex.Text = "Display Value in HEX";
            this.displayhex.UseVisualStyleBackColor = true;
            this.displayhex.CheckedChanged += new System.EventHandler(this.displayhex_CheckedChanged);
            // 
            // displayaddrhex
            // 
            this.displayaddrhex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.displayaddrhex.AutoSize = true;
            this.displayaddrhex.Location = new System.Drawing.Point(255, 452);
            this.displayaddrhex.Name = "displayaddrhex";
            this.displayaddrhex.Size = new System.Drawing.Size(137, 17);
            this.displayaddrhex.TabIndex = 7;
            this.displayaddrhex.Text = "Display Address in HEX";
            this.displayaddrhex.UseVisualStyleBackColor = true;
            this.displayaddrhex.CheckedChanged += new System.EventHandler(this.displayaddrhex_CheckedChanged);
            // 
            // openRegistersFileDialog
            // 
            this.openRegistersFileDialog.FileName = "openFileDialog1";
            // 
            // tbModbusId
            // 
            this.tbModbusId.AcceptsReturn = true;
            this.tbModbusId.Location = new System.Drawing.Point(123, 12);
            this.tbModbusId.Name = "tbModbusId";
            this.tbModbusId.Size = new System.Drawing.Size(45, 20);
            this.tbModbusId.TabIndex = 0;
            this.tbModbusId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbRegQuantity
            // 
            this.tbRegQuantity.AcceptsReturn = true;
            this.tbRegQuantity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRegQuantity.Location = new System.Drawing.Point(123, 64);
            this.tbRegQuantity.Name = "tbRegQuantity";
            this.tbRegQuantity.Size = new System.Drawing.Size(45, 20);
            this.tbRegQuantity.TabIndex = 2;
            this.tbRegQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRegQuantity.TextChanged += new System.EventHandler(this.tbRegQuantity_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statuslabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 553);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(534, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statuslabel
            // 
            this.statuslabel.Name = "statuslabel";
            this.statuslabel.Size = new System.Drawing.Size(0, 17);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(398, 29);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(122, 25);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load Table from File";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(398, 59);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(122, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save Table to File";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbRegAddr
            // 
            this.tbRegAddr.AcceptsReturn = true;
            this.tbRegAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRegAddr.Location = new System.Drawing.Point(123, 38);
            this.tbRegAddr.Name = "tbRegAddr";
            this.tbRegAddr.Size = new System.Drawing.Size(45, 20);
            this.tbRegAddr.TabIndex = 1;
            this.tbRegAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRegAddr.TextChanged += new System.EventHandler(this.tbRegAddr_TextChanged);
            // 
            // btnRead
            // 
            this.btnRead.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnRead.Enabled = false;
            this.btnRead.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new System.Drawing.Point(35, 494);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(200, 44);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "READ Registers";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnWrite.Enabled = false;
            this.btnWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.Location = new System.Drawing.Point(269, 494);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(200, 44);
            this.btnWrite.TabIndex = 10;
            this.btnWrite.Text = "WRITE Registers";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(180, 38);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(61, 46);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "Apply to Table";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnApply.MouseHover += new System.EventHandler(this.btnApply_MouseHover);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.AutoSize = true;
            this.btnInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInfo.Location = new System.Drawing.Point(489, 9);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(27, 15);
            this.btnInfo.TabIndex = 4;
            this.btnInfo.Text = "Info";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // frmGW_mbedit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(534, 575);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.lblRegAddr);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tbRegAddr);
            this.Controls.Add(this.lblRegQuantity);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbRegQuantity);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tbModbusId);
            this.Controls.Add(this.displayaddrhex);
            this.Controls.Add(this.displayhex);
            this.Controls.Add(this.registerTable);
            this.Controls.Add(this.rssi);
            this.Controls.Add(this.nodetype);
            this.Controls.Add(this.battvolt);
            this.Controls.Add(this.nodeaddr);
            this.Controls.Add(this.modbusid);
            this.Controls.Add(this.lblModbusId);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGW_mbedit";
            this.Text = "Read/Write Modbus Registers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGW_mbedit_FormClosing);
            this.Shown += new System.EventHandler(this.frmGW_mbedit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.registerTable)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblModbusId;
        private System.Windows.Forms.Label lblRegAddr;
        private System.Windows.Forms.Label lblRegQuantity;
        protected internal System.Windows.Forms.Label nodetype;
        protected internal System.Windows.Forms.Label rssi;
        protected internal System.Windows.Forms.Label modbusid;
        protected internal System.Windows.Forms.Label nodeaddr;
        protected internal System.Windows.Forms.Label battvolt;
        protected internal System.Windows.Forms.DataGridView registerTable;
        private System.Windows.Forms.CheckBox displayhex;
        private System.Windows.Forms.CheckBox displayaddrhex;
        private System.Windows.Forms.OpenFileDialog openRegistersFileDialog;
        private System.Windows.Forms.SaveFileDialog saveRegistersFileDialog;
        private System.Windows.Forms.TextBox tbModbusId;
        private System.Windows.Forms.TextBox tbRegQuantity;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statuslabel;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox tbRegAddr;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label btnInfo;
    }
}
