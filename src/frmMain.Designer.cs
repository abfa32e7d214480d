using System;
using System.Windows.Forms;

namespace ObleTix
{
	public partial class frmMain : Form
    {
		private System.ComponentModel.IContainer components = null;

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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuUploadDataEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalaryPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalaryPayment1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSalaryPayment2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreMultiPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultiTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreMultiTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchTransfer1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBatchTransfer2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.整批轉帳norleviotxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.整批匯款batretxtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataMaintain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCBooksOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCBookIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDifinition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuBank = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHorontal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCascading = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(593, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUploadDataEdit,
            this.mnuDataMaintain,
            this.mnuWindow,
            this.mnuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(593, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuUploadDataEdit
            // 
            this.mnuUploadDataEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuOpen,
            this.toolStripSeparator2,
            toolStripMenuItem1,
            this.mnuExit});
            this.mnuUploadDataEdit.Name = "mnuUploadDataEdit";
            this.mnuUploadDataEdit.Size = new System.Drawing.Size(105, 20);
            this.mnuUploadDataEdit.Text = "編輯上傳檔案(&F)";
            this.mnuUploadDataEdit.DropDownOpened += new System.EventHandler(this.mnuUploadDataEdit_DropDownOpened);
            // 
            // mnuNew
            // 
            this.mnuNew.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSalaryPayment,
            this.mnuMultiPayment,
            this.mnuPreMultiPayment,
            this.mnuMultiTransfer,
            this.mnuPreMultiTransfer,
            this.mnuBatchTransfer});
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Size = new System.Drawing.Size(152, 22);
            this.mnuNew.Text = "新增(&N)";
            // 
            // mnuSalaryPayment
            // 
            this.mnuSalaryPayment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSalaryPayment1,
            this.mnuSalaryPayment2});
            this.mnuSalaryPayment.Name = "mnuSalaryPayment";
            this.mnuSalaryPayment.Size = new System.Drawing.Size(182, 22);
            this.mnuSalaryPayment.Text = "薪資及本行自行轉帳";
            // 
            // mnuSalaryPayment1
            // 
            this.mnuSalaryPayment1.Name = "mnuSalaryPayment1";
            this.mnuSalaryPayment1.Size = new System.Drawing.Size(146, 22);
            this.mnuSalaryPayment1.Text = "製作臨櫃檔案";
            this.mnuSalaryPayment1.Click += new System.EventHandler(this.mnuSalaryPayment1_Click);
            // 
            // mnuSalaryPayment2
            // 
            this.mnuSalaryPayment2.Name = "mnuSalaryPayment2";
            this.mnuSalaryPayment2.Size = new System.Drawing.Size(146, 22);
            this.mnuSalaryPayment2.Text = "製作網銀檔案";
            this.mnuSalaryPayment2.Click += new System.EventHandler(this.mnuSalaryPayment2_Click);
            // 
            // mnuMultiPayment
            // 
            this.mnuMultiPayment.Name = "mnuMultiPayment";
            this.mnuMultiPayment.Size = new System.Drawing.Size(182, 22);
            this.mnuMultiPayment.Text = "多筆轉帳";
            this.mnuMultiPayment.Click += new System.EventHandler(this.mnuMultiPayment_Click);
            // 
            // mnuPreMultiPayment
            // 
            this.mnuPreMultiPayment.Name = "mnuPreMultiPayment";
            this.mnuPreMultiPayment.Size = new System.Drawing.Size(182, 22);
            this.mnuPreMultiPayment.Text = "預約多筆轉帳";
            this.mnuPreMultiPayment.Visible = false;
            this.mnuPreMultiPayment.Click += new System.EventHandler(this.mnuPreMultiPayment_Click);
            // 
            // mnuMultiTransfer
            // 
            this.mnuMultiTransfer.Name = "mnuMultiTransfer";
            this.mnuMultiTransfer.Size = new System.Drawing.Size(182, 22);
            this.mnuMultiTransfer.Text = "多筆匯款";
            this.mnuMultiTransfer.Click += new System.EventHandler(this.mnuMultiTransfer_Click);
            // 
            // mnuPreMultiTransfer
            // 
            this.mnuPreMultiTransfer.Name = "mnuPreMultiTransfer";
            this.mnuPreMultiTransfer.Size = new System.Drawing.Size(182, 22);
            this.mnuPreMultiTransfer.Text = "預約多筆匯款";
            this.mnuPreMultiTransfer.Visible = false;
            this.mnuPreMultiTransfer.Click += new System.EventHandler(this.mnuPreMultiTransfer_Click);
            // 
            // mnuBatchTransfer
            // 
            this.mnuBatchTransfer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBatchTransfer1,
            this.mnuBatchTransfer2});
            this.mnuBatchTransfer.Name = "mnuBatchTransfer";
            this.mnuBatchTransfer.Size = new System.Drawing.Size(182, 22);
            this.mnuBatchTransfer.Text = "整批匯款";
            // 
            // mnuBatchTransfer1
            // 
            this.mnuBatchTransfer1.Name = "mnuBatchTransfer1";
            this.mnuBatchTransfer1.Size = new System.Drawing.Size(146, 22);
            this.mnuBatchTransfer1.Text = "製作臨櫃檔案";
            this.mnuBatchTransfer1.Click += new System.EventHandler(this.mnuBatchTransfer1_Click);
            // 
            // mnuBatchTransfer2
            // 
            this.mnuBatchTransfer2.Name = "mnuBatchTransfer2";
            this.mnuBatchTransfer2.Size = new System.Drawing.Size(146, 22);
            this.mnuBatchTransfer2.Text = "製作網銀檔案";
            this.mnuBatchTransfer2.Click += new System.EventHandler(this.mnuBatchTransfer2_Click);
            // 
            // mnuOpen
            // 
            this.mnuOpen.Enabled = false;
            this.mnuOpen.Name = "mnuOpen";
            this.mnuOpen.Size = new System.Drawing.Size(152, 22);
            this.mnuOpen.Text = "開啟舊檔(&O)";
            this.mnuOpen.Visible = false;
            this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.整批轉帳norleviotxtToolStripMenuItem,
            this.整批匯款batretxtToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "匯入板信檔案";
            // 
            // 整批轉帳norleviotxtToolStripMenuItem
            // 
            this.整批轉帳norleviotxtToolStripMenuItem.Name = "整批轉帳norleviotxtToolStripMenuItem";
            this.整批轉帳norleviotxtToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.整批轉帳norleviotxtToolStripMenuItem.Text = "整批轉帳（norlevio.txt）";
            this.整批轉帳norleviotxtToolStripMenuItem.Click += new System.EventHandler(this.norleviotxtToolStripMenuItem_Click);
            // 
            // 整批匯款batretxtToolStripMenuItem
            // 
            this.整批匯款batretxtToolStripMenuItem.Name = "整批匯款batretxtToolStripMenuItem";
            this.整批匯款batretxtToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.整批匯款batretxtToolStripMenuItem.Text = "整批匯款（batre.txt）";
            this.整批匯款batretxtToolStripMenuItem.Click += new System.EventHandler(this.batretxtToolStripMenuItem_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(152, 22);
            this.mnuExit.Text = "離開(&X)";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuDataMaintain
            // 
            this.mnuDataMaintain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCBooksOut,
            this.mnuCBookIn,
            this.mnuDifinition,
            this.toolStripSeparator1,
            this.mnuBank});
            this.mnuDataMaintain.Name = "mnuDataMaintain";
            this.mnuDataMaintain.Size = new System.Drawing.Size(83, 20);
            this.mnuDataMaintain.Text = "資料管理(&A)";
            // 
            // mnuCBooksOut
            // 
            this.mnuCBooksOut.Name = "mnuCBooksOut";
            this.mnuCBooksOut.Size = new System.Drawing.Size(187, 22);
            this.mnuCBooksOut.Text = "轉出帳號管理(&O)";
            this.mnuCBooksOut.Click += new System.EventHandler(this.mnuCBooksOut_Click);
            // 
            // mnuCBookIn
            // 
            this.mnuCBookIn.Name = "mnuCBookIn";
            this.mnuCBookIn.Size = new System.Drawing.Size(187, 22);
            this.mnuCBookIn.Text = "轉入帳號管理(&I)";
            this.mnuCBookIn.Click += new System.EventHandler(this.mnuCBookIn_Click);
            // 
            // mnuDifinition
            // 
            this.mnuDifinition.Name = "mnuDifinition";
            this.mnuDifinition.Size = new System.Drawing.Size(187, 22);
            this.mnuDifinition.Text = "自定匯入格式設定(&D)";
            this.mnuDifinition.Click += new System.EventHandler(this.mnuDifinition_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
            // 
            // mnuBank
            // 
            this.mnuBank.Name = "mnuBank";
            this.mnuBank.Size = new System.Drawing.Size(187, 22);
            this.mnuBank.Text = "銀行代碼對照表(&B)";
            this.mnuBank.Click += new System.EventHandler(this.mnuBank_Click);
            // 
            // mnuWindow
            // 
            this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHorontal,
            this.mnuVertical,
            this.mnuCascading});
            this.mnuWindow.Name = "mnuWindow";
            this.mnuWindow.Size = new System.Drawing.Size(63, 20);
            this.mnuWindow.Text = "視窗(W)";
            // 
            // mnuHorontal
            // 
            this.mnuHorontal.Name = "mnuHorontal";
            this.mnuHorontal.Size = new System.Drawing.Size(148, 22);
            this.mnuHorontal.Text = "水平並排(&H)";
            this.mnuHorontal.Click += new System.EventHandler(this.mnuHorontal_Click);
            // 
            // mnuVertical
            // 
            this.mnuVertical.Name = "mnuVertical";
            this.mnuVertical.Size = new System.Drawing.Size(148, 22);
            this.mnuVertical.Text = "垂直並排(&V)";
            this.mnuVertical.Click += new System.EventHandler(this.mnuVertical_Click);
            // 
            // mnuCascading
            // 
            this.mnuCascading.Name = "mnuCascading";
            this.mnuCascading.Size = new System.Drawing.Size(148, 22);
            this.mnuCascading.Text = "瀑布式並排(&F)";
            this.mnuCascading.Click += new System.EventHandler(this.mnuCascading_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(60, 20);
            this.mnuHelp.Text = "說明(&H)";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(210, 22);
            this.mnuAbout.Text = "關於整批多筆付款工具(&A)";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // dlgOpen
            // 
            this.dlgOpen.FileName = "openFileDialog1";
            this.dlgOpen.Filter = "XML檔案|*.xml";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 412);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "板信商銀企業付款編輯工具";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Main_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private StatusStrip statusStrip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuDataMaintain;
        private ToolStripMenuItem mnuCBooksOut;
        private ToolStripMenuItem mnuCBookIn;
        private ToolStripMenuItem mnuWindow;
        private ToolStripMenuItem mnuHelp;
        private ToolStripMenuItem mnuAbout;
        private OpenFileDialog dlgOpen;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuBank;
        private ToolStripMenuItem mnuUploadDataEdit;
        private ToolStripMenuItem mnuNew;
        private ToolStripMenuItem mnuSalaryPayment;
        private ToolStripMenuItem mnuMultiPayment;
        private ToolStripMenuItem mnuMultiTransfer;
        private ToolStripMenuItem mnuBatchTransfer;
        private ToolStripMenuItem mnuOpen;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHorontal;
        private ToolStripMenuItem mnuVertical;
        private ToolStripMenuItem mnuCascading;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem 整批轉帳norleviotxtToolStripMenuItem;
        private ToolStripMenuItem 整批匯款batretxtToolStripMenuItem;
        private ToolStripMenuItem mnuPreMultiPayment;
        private ToolStripMenuItem mnuPreMultiTransfer;
        private ToolStripMenuItem mnuDifinition;
        private ToolStripMenuItem mnuSalaryPayment1;
        private ToolStripMenuItem mnuSalaryPayment2;
        private ToolStripMenuItem mnuBatchTransfer1;
        private ToolStripMenuItem mnuBatchTransfer2;
	}
}
