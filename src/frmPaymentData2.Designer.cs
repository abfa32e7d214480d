namespace ObleTix
{
    partial class frmPaymentData2
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCnt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.gvPaymentData = new ObleTix.DataGridViewEx();
            this.mnuRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentData)).BeginInit();
            this.mnuRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblCnt);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblAmt);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 48);
            this.panel1.TabIndex = 0;
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnExport.Location = new System.Drawing.Point(146, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(132, 42);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "匯出臨櫃檔案";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnAdd.Location = new System.Drawing.Point(8, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(132, 42);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "選擇常用往來帳戶";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(420, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "總筆數：";
            // 
            // lblCnt
            // 
            this.lblCnt.AutoSize = true;
            this.lblCnt.ForeColor = System.Drawing.Color.Blue;
            this.lblCnt.Location = new System.Drawing.Point(472, 18);
            this.lblCnt.Name = "lblCnt";
            this.lblCnt.Size = new System.Drawing.Size(0, 12);
            this.lblCnt.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(584, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "總金額：";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.ForeColor = System.Drawing.Color.Blue;
            this.lblAmt.Location = new System.Drawing.Point(637, 18);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(0, 12);
            this.lblAmt.TabIndex = 6;
            // 
            // gvPaymentData
            // 
            this.gvPaymentData.AllowUserToAddRows = false;
            this.gvPaymentData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvPaymentData.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gvPaymentData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPaymentData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPaymentData.Location = new System.Drawing.Point(0, 48);
            this.gvPaymentData.Name = "gvPaymentData";
            this.gvPaymentData.RowTemplate.Height = 24;
            this.gvPaymentData.Size = new System.Drawing.Size(784, 364);
            this.gvPaymentData.TabIndex = 7;
            this.gvPaymentData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPaymentData_CellEndEdit);
            this.gvPaymentData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvPaymentData_RowContextMenuStripNeeded);
            // 
            // mnuRow
            // 
            this.mnuRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete});
            this.mnuRow.Name = "mnuRow";
            this.mnuRow.Size = new System.Drawing.Size(99, 26);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new System.Drawing.Size(98, 22);
            this.mnuDelete.Text = "刪除";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // frmPaymentData2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 412);
            this.Controls.Add(this.gvPaymentData);
            this.Controls.Add(this.panel1);
            this.Name = "frmPaymentData2";
            this.Text = "frmPaymentData2";
            this.Load += new System.EventHandler(this.frmPaymentData2_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentData)).EndInit();
            this.mnuRow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblAmt;
        private DataGridViewEx gvPaymentData;
        private System.Windows.Forms.ContextMenuStrip mnuRow;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.SaveFileDialog dlgSave;
    }
}
