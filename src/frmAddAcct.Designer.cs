namespace ObleTix
{
    partial class frmAddAcct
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
            this.txtUnino = new System.Windows.Forms.TextBox();
            this.lblUnino = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtAcct = new System.Windows.Forms.TextBox();
            this.lblAcct = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtAcctName = new System.Windows.Forms.TextBox();
            this.lblAcctName = new System.Windows.Forms.Label();
            this.cbBankId = new System.Windows.Forms.ComboBox();
            this.cbBranchId = new System.Windows.Forms.ComboBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.lblBranch = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtUnino
            // 
            this.txtUnino.Location = new System.Drawing.Point(112, 8);
            this.txtUnino.MaxLength = 10;
            this.txtUnino.Name = "txtUnino";
            this.txtUnino.Size = new System.Drawing.Size(100, 22);
            this.txtUnino.TabIndex = 0;
            // 
            // lblUnino
            // 
            this.lblUnino.AutoSize = true;
            this.lblUnino.Location = new System.Drawing.Point(50, 13);
            this.lblUnino.Name = "lblUnino";
            this.lblUnino.Size = new System.Drawing.Size(56, 12);
            this.lblUnino.TabIndex = 1;
            this.lblUnino.Text = "統一編號:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(112, 36);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 22);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(74, 41);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(32, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "戶名:";
            // 
            // txtAcct
            // 
            this.txtAcct.Location = new System.Drawing.Point(112, 124);
            this.txtAcct.MaxLength = 16;
            this.txtAcct.Name = "txtAcct";
            this.txtAcct.Size = new System.Drawing.Size(100, 22);
            this.txtAcct.TabIndex = 5;
            // 
            // lblAcct
            // 
            this.lblAcct.AutoSize = true;
            this.lblAcct.Location = new System.Drawing.Point(50, 130);
            this.lblAcct.Name = "lblAcct";
            this.lblAcct.Size = new System.Drawing.Size(56, 12);
            this.lblAcct.TabIndex = 1;
            this.lblAcct.Text = "轉入帳號:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(112, 153);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(218, 22);
            this.txtEmail.TabIndex = 6;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(50, 159);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 12);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "電子郵件:";
            // 
            // txtAcctName
            // 
            this.txtAcctName.Location = new System.Drawing.Point(112, 181);
            this.txtAcctName.MaxLength = 50;
            this.txtAcctName.Name = "txtAcctName";
            this.txtAcctName.Size = new System.Drawing.Size(218, 22);
            this.txtAcctName.TabIndex = 7;
            // 
            // lblAcctName
            // 
            this.lblAcctName.AutoSize = true;
            this.lblAcctName.Location = new System.Drawing.Point(26, 184);
            this.lblAcctName.Name = "lblAcctName";
            this.lblAcctName.Size = new System.Drawing.Size(80, 12);
            this.lblAcctName.TabIndex = 1;
            this.lblAcctName.Text = "我的帳戶名稱:";
            // 
            // cbBankId
            // 
            this.cbBankId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBankId.FormattingEnabled = true;
            this.cbBankId.Location = new System.Drawing.Point(112, 68);
            this.cbBankId.MaxLength = 3;
            this.cbBankId.Name = "cbBankId";
            this.cbBankId.Size = new System.Drawing.Size(218, 20);
            this.cbBankId.TabIndex = 3;
            this.cbBankId.SelectedIndexChanged += new System.EventHandler(this.cbBankId_SelectedIndexChanged);
            this.cbBankId.TextChanged += new System.EventHandler(this.cbBankId_TextChanged);
            // 
            // cbBranchId
            // 
            this.cbBranchId.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBranchId.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBranchId.FormattingEnabled = true;
            this.cbBranchId.Location = new System.Drawing.Point(112, 94);
            this.cbBranchId.MaxLength = 4;
            this.cbBranchId.Name = "cbBranchId";
            this.cbBranchId.Size = new System.Drawing.Size(218, 20);
            this.cbBranchId.TabIndex = 4;
            this.cbBranchId.SelectedIndexChanged += new System.EventHandler(this.cbBranchId_SelectedIndexChanged);
            this.cbBranchId.TextChanged += new System.EventHandler(this.cbBranchId_TextChanged);
            // 
            // lblBank
            // 
            this.lblBank.AutoSize = true;
            this.lblBank.Location = new System.Drawing.Point(74, 73);
            this.lblBank.Name = "lblBank";
            this.lblBank.Size = new System.Drawing.Size(32, 12);
            this.lblBank.TabIndex = 2;
            this.lblBank.Text = "銀行:";
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(74, 98);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(32, 12);
            this.lblBranch.TabIndex = 2;
            this.lblBranch.Text = "分行:";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(112, 212);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(89, 35);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "確定新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // frmAddAcct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 257);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cbBranchId);
            this.Controls.Add(this.cbBankId);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.lblBank);
            this.Controls.Add(this.lblAcctName);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblAcct);
            this.Controls.Add(this.txtAcctName);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtAcct);
            this.Controls.Add(this.lblUnino);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtUnino);
            this.Name = "frmAddAcct";
            this.Text = "新增轉入帳號";
            this.Load += new System.EventHandler(this.frmAddAcct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtUnino;
        private System.Windows.Forms.Label lblUnino;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtAcct;
        private System.Windows.Forms.Label lblAcct;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtAcctName;
        private System.Windows.Forms.Label lblAcctName;
        private System.Windows.Forms.ComboBox cbBankId;
        private System.Windows.Forms.ComboBox cbBranchId;
        private System.Windows.Forms.Label lblBank;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
