namespace ObleTix
{
    partial class frmPaymentData
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資原。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaymentData));
            this.mnuContactBooks = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOutport = new System.Windows.Forms.ToolStripButton();
            this.tspSave = new System.Windows.Forms.ToolStripButton();
            this.tspLoad = new System.Windows.Forms.ToolStripButton();
            this.tspImport = new System.Windows.Forms.ToolStripButton();
            this.tspImportExcel = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.dlgSave = new System.Windows.Forms.SaveFileDialog();
            this.mnuOutAcnos = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCnt = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvPaymentData = new ObleTix.DataGridViewEx();
            this.bankId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bankName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutActNo = new ObleTix.DataGridViewComboBoxColumnEx();
            this.InBankId = new ObleTix.DataGridViewComboBoxColumnEx();
            this.InBhId = new ObleTix.DataGridViewComboBoxColumnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxAPI = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rbtnPayment = new System.Windows.Forms.RadioButton();
            this.rbtnSalary = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentData)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuContactBooks
            // 
            this.mnuContactBooks.Name = "mnuContactBooks";
            this.mnuContactBooks.Size = new System.Drawing.Size(61, 4);
            this.mnuContactBooks.Text = "aaa";
            this.mnuContactBooks.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuContactBooks_ItemClicked);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOutport,
            this.tspSave,
            this.tspLoad,
            this.tspImport,
            this.tspImportExcel,
            this.tsbPrint,
            this.toolStripSeparator,
            this.tsbCut,
            this.tsbCopy,
            this.tsbPaste,
            this.toolStripSeparator1,
            this.tsbHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(964, 32);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOutport
            // 
            this.tsbOutport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOutport.Image = ((System.Drawing.Image)(resources.GetObject("tsbOutport.Image")));
            this.tsbOutport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOutport.Name = "tsbOutport";
            this.tsbOutport.Size = new System.Drawing.Size(89, 29);
            this.tsbOutport.Text = "匯出上傳檔(&O)";
            this.tsbOutport.Click += new System.EventHandler(this.tsbOutport_Click);
            // 
            // tspSave
            // 
            this.tspSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspSave.Image = ((System.Drawing.Image)(resources.GetObject("tspSave.Image")));
            this.tspSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspSave.Name = "tspSave";
            this.tspSave.Size = new System.Drawing.Size(74, 22);
            this.tspSave.Text = "資料暫存(&S)";
            this.tspSave.Click += new System.EventHandler(this.tspSave_Click);
            // 
            // tspLoad
            // 
            this.tspLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspLoad.Image = ((System.Drawing.Image)(resources.GetObject("tspLoad.Image")));
            this.tspLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspLoad.Name = "tspLoad";
            this.tspLoad.Size = new System.Drawing.Size(73, 22);
            this.tspLoad.Text = "讀取暫存(&L)";
            this.tspLoad.Click += new System.EventHandler(this.tspLoad_Click);
            // 
            // tspImport
            // 
            this.tspImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspImport.Image = ((System.Drawing.Image)(resources.GetObject("tspImport.Image")));
            this.tspImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspImport.Name = "tspImport";
            this.tspImport.Size = new System.Drawing.Size(94, 22);
            this.tspImport.Text = "匯入自訂格式(&I)";
            this.tspImport.ToolTipText = "匯入(I)";
            this.tspImport.Click += new System.EventHandler(this.tspImport_Click);
            // 
            // tspImportExcel
            // 
            this.tspImportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tspImportExcel.Image = ((System.Drawing.Image)(resources.GetObject("tspImportExcel.Image")));
            this.tspImportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspImportExcel.Name = "tspImportExcel";
            this.tspImportExcel.Size = new System.Drawing.Size(79, 22);
            this.tspImportExcel.Text = "匯入Excel(&E)";
            this.tspImportExcel.Click += new System.EventHandler(this.tspImportExcel_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(29, 29);
            this.tsbPrint.Text = "列印(&P)";
            this.tsbPrint.Visible = false;
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCut
            // 
            this.tsbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCut.Image = ((System.Drawing.Image)(resources.GetObject("tsbCut.Image")));
            this.tsbCut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCut.Name = "tsbCut";
            this.tsbCut.Size = new System.Drawing.Size(52, 22);
            this.tsbCut.Text = "剪下(&U)";
            this.tsbCut.Click += new System.EventHandler(this.tsbCut_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(51, 22);
            this.tsbCopy.Text = "複製(&C)";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsbPaste.Image")));
            this.tsbPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Size = new System.Drawing.Size(50, 22);
            this.tsbPaste.Text = "貼上(&P)";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHelp
            // 
            this.tsbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbHelp.Image")));
            this.tsbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Size = new System.Drawing.Size(29, 29);
            this.tsbHelp.Text = "說明(&L)";
            this.tsbHelp.Visible = false;
            // 
            // mnuOutAcnos
            // 
            this.mnuOutAcnos.Name = "mnuOutAcnos";
            this.mnuOutAcnos.Size = new System.Drawing.Size(61, 4);
            this.mnuOutAcnos.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuOutAcnos_ItemClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3000, 3000);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(595, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "總筆數：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(759, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "總金額：";
            // 
            // lblCnt
            // 
            this.lblCnt.AutoSize = true;
            this.lblCnt.ForeColor = System.Drawing.Color.Blue;
            this.lblCnt.Location = new System.Drawing.Point(647, 7);
            this.lblCnt.Name = "lblCnt";
            this.lblCnt.Size = new System.Drawing.Size(0, 12);
            this.lblCnt.TabIndex = 12;
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.ForeColor = System.Drawing.Color.Blue;
            this.lblAmt.Location = new System.Drawing.Point(812, 7);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(0, 12);
            this.lblAmt.TabIndex = 13;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvPaymentData, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 32);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(964, 458);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // gvPaymentData
            // 
            this.gvPaymentData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gvPaymentData.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllHeaders;
            this.gvPaymentData.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gvPaymentData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvPaymentData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvPaymentData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bankId,
            this.bankName,
            this.OutActNo,
            this.InBankId,
            this.InBhId});
            this.gvPaymentData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvPaymentData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvPaymentData.Location = new System.Drawing.Point(2, 52);
            this.gvPaymentData.Margin = new System.Windows.Forms.Padding(2);
            this.gvPaymentData.Name = "gvPaymentData";
            this.gvPaymentData.RowTemplate.Height = 24;
            this.gvPaymentData.Size = new System.Drawing.Size(960, 411);
            this.gvPaymentData.TabIndex = 5;
            this.gvPaymentData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPaymentData_CellClick);
            this.gvPaymentData.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPaymentData_CellEnter);
            this.gvPaymentData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPaymentData_CellValueChanged);
            this.gvPaymentData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gvPaymentData_DataError);
            this.gvPaymentData.RowContextMenuStripNeeded += new System.Windows.Forms.DataGridViewRowContextMenuStripNeededEventHandler(this.gvPaymentData_RowContextMenuStripNeeded);
            this.gvPaymentData.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvPaymentData_RowLeave);
            // 
            // bankId
            // 
            this.bankId.DataPropertyName = "BankId";
            this.bankId.HeaderText = "銀行代號";
            this.bankId.Name = "bankId";
            this.bankId.Width = 78;
            // 
            // bankName
            // 
            this.bankName.DataPropertyName = "BankName";
            this.bankName.HeaderText = "銀行名稱";
            this.bankName.Name = "bankName";
            this.bankName.Width = 78;
            // 
            // OutActNo
            // 
            this.OutActNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OutActNo.DataPropertyName = "OutActNo";
            this.OutActNo.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.OutActNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.OutActNo.HeaderText = "轉出帳號";
            this.OutActNo.Name = "OutActNo";
            this.OutActNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.OutActNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // InBankId
            // 
            this.InBankId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InBankId.DataPropertyName = "InBankId";
            this.InBankId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InBankId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.InBankId.HeaderText = "銀行代號";
            this.InBankId.Name = "InBankId";
            this.InBankId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // InBhId
            // 
            this.InBhId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InBhId.DataPropertyName = "InBhId";
            this.InBhId.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.InBhId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.InBhId.HeaderText = "分行代號";
            this.InBhId.Name = "InBhId";
            this.InBhId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbxAPI);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.rbtnPayment);
            this.panel1.Controls.Add(this.rbtnSalary);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(958, 44);
            this.panel1.TabIndex = 9;
            // 
            // cbxAPI
            // 
            this.cbxAPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAPI.FormattingEnabled = true;
            this.cbxAPI.Items.AddRange(new object[] {
            "--請選擇--",
            "201-代發薪資",
            "202-代發股息",
            "271-代發承攬運費",
            "283-代發其他薪資",
            "289-代發補助費",
            "290-代發其他收入",
            "291-代發基金專戶",
            "292-代發手續費",
            "253-代發停車費退費",
            "287-代發晨星費用",
            "820-匯款轉存"});
            this.cbxAPI.Location = new System.Drawing.Point(245, 11);
            this.cbxAPI.Name = "cbxAPI";
            this.cbxAPI.Size = new System.Drawing.Size(121, 20);
            this.cbxAPI.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(185, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "交易代碼";
            // 
            // rbtnPayment
            // 
            this.rbtnPayment.AutoSize = true;
            this.rbtnPayment.Location = new System.Drawing.Point(84, 13);
            this.rbtnPayment.Name = "rbtnPayment";
            this.rbtnPayment.Size = new System.Drawing.Size(95, 16);
            this.rbtnPayment.TabIndex = 2;
            this.rbtnPayment.TabStop = true;
            this.rbtnPayment.Text = "本行自行轉帳";
            this.rbtnPayment.UseVisualStyleBackColor = true;
            this.rbtnPayment.CheckedChanged += new System.EventHandler(this.rbtnPayment_CheckedChanged);
            // 
            // rbtnSalary
            // 
            this.rbtnSalary.AutoSize = true;
            this.rbtnSalary.Checked = true;
            this.rbtnSalary.Location = new System.Drawing.Point(9, 13);
            this.rbtnSalary.Name = "rbtnSalary";
            this.rbtnSalary.Size = new System.Drawing.Size(71, 16);
            this.rbtnSalary.TabIndex = 1;
            this.rbtnSalary.TabStop = true;
            this.rbtnSalary.Text = "薪資轉帳";
            this.rbtnSalary.UseVisualStyleBackColor = true;
            this.rbtnSalary.CheckedChanged += new System.EventHandler(this.rbtnSalary_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Gray;
            this.panel2.Location = new System.Drawing.Point(806, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 50);
            this.panel2.TabIndex = 6;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnAdd.Font = new System.Drawing.Font("新細明體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(817, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(132, 42);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "選擇常用往來帳戶";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // frmPaymentData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 490);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblCnt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmPaymentData";
            this.Text = "frmPaymentData";
            this.Load += new System.EventHandler(this.frmPaymentData_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvPaymentData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbOutport;
        private System.Windows.Forms.ToolStripButton tspSave;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton tsbCut;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripButton tsbPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.ContextMenuStrip mnuContactBooks;
        private System.Windows.Forms.SaveFileDialog dlgSave;
        private System.Windows.Forms.ToolStripButton tspImport;
        private System.Windows.Forms.ContextMenuStrip mnuOutAcnos;
        private DataGridViewEx gvPaymentData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog dlgOpen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.ToolStripButton tspImportExcel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn bankId;
        private System.Windows.Forms.DataGridViewTextBoxColumn bankName;
        private DataGridViewComboBoxColumnEx OutActNo;
        private System.Windows.Forms.ComboBox cbxAPI;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbtnPayment;
        private System.Windows.Forms.RadioButton rbtnSalary;
        private DataGridViewComboBoxColumnEx InBankId;
        private DataGridViewComboBoxColumnEx InBhId;
        private System.Windows.Forms.ToolStripButton tspLoad;
    }
}
