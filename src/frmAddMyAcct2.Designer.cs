namespace ObleTix
{
    partial class frmAddMyAcct2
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtAcct = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblAcct = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtUnino = new System.Windows.Forms.TextBox();
            this.lblUnino = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAcno = new System.Windows.Forms.Label();
            this.lblId = new System.Windows.Forms.Label();
            this.lblActName = new System.Windows.Forms.Label();
            this.cbAcno = new System.Windows.Forms.ComboBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblMemo = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblId2 = new System.Windows.Forms.Label();
            this.lblActName2 = new System.Windows.Forms.Label();
            this.lblBankName2 = new System.Windows.Forms.Label();
            this.lblEmail2 = new System.Windows.Forms.Label();
            this.txtAmt = new System.Windows.Forms.TextBox();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.lblInMemo = new System.Windows.Forms.Label();
            this.lblInMemo2 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblFee = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.btnQuery.ForeColor = System.Drawing.Color.Black;
            this.btnQuery.Location = new System.Drawing.Point(266, 49);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(78, 41);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.Text = "查詢";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtAcct
            // 
            this.txtAcct.Location = new System.Drawing.Point(90, 61);
            this.txtAcct.MaxLength = 16;
            this.txtAcct.Name = "txtAcct";
            this.txtAcct.Size = new System.Drawing.Size(127, 22);
            this.txtAcct.TabIndex = 9;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(266, 21);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(127, 22);
            this.txtName.TabIndex = 8;
            // 
            // lblAcct
            // 
            this.lblAcct.AutoSize = true;
            this.lblAcct.Location = new System.Drawing.Point(52, 64);
            this.lblAcct.Name = "lblAcct";
            this.lblAcct.Size = new System.Drawing.Size(32, 12);
            this.lblAcct.TabIndex = 6;
            this.lblAcct.Text = "帳號:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(228, 27);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(32, 12);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "戶名:";
            // 
            // txtUnino
            // 
            this.txtUnino.Location = new System.Drawing.Point(90, 21);
            this.txtUnino.MaxLength = 10;
            this.txtUnino.Name = "txtUnino";
            this.txtUnino.Size = new System.Drawing.Size(127, 22);
            this.txtUnino.TabIndex = 7;
            // 
            // lblUnino
            // 
            this.lblUnino.AutoSize = true;
            this.lblUnino.Location = new System.Drawing.Point(28, 27);
            this.lblUnino.Name = "lblUnino";
            this.lblUnino.Size = new System.Drawing.Size(56, 12);
            this.lblUnino.TabIndex = 4;
            this.lblUnino.Text = "統一編號:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(-1, 96);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 2);
            this.panel1.TabIndex = 11;
            // 
            // lblAcno
            // 
            this.lblAcno.AutoSize = true;
            this.lblAcno.Location = new System.Drawing.Point(52, 116);
            this.lblAcno.Name = "lblAcno";
            this.lblAcno.Size = new System.Drawing.Size(32, 12);
            this.lblAcno.TabIndex = 6;
            this.lblAcno.Text = "帳號:";
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(28, 148);
            this.lblId.Name = "lblId";
            this.lblId.Size = new System.Drawing.Size(56, 12);
            this.lblId.TabIndex = 6;
            this.lblId.Text = "統一編號:";
            // 
            // lblActName
            // 
            this.lblActName.AutoSize = true;
            this.lblActName.Location = new System.Drawing.Point(52, 176);
            this.lblActName.Name = "lblActName";
            this.lblActName.Size = new System.Drawing.Size(32, 12);
            this.lblActName.TabIndex = 6;
            this.lblActName.Text = "戶名:";
            // 
            // cbAcno
            // 
            this.cbAcno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAcno.FormattingEnabled = true;
            this.cbAcno.Location = new System.Drawing.Point(90, 113);
            this.cbAcno.Name = "cbAcno";
            this.cbAcno.Size = new System.Drawing.Size(331, 20);
            this.cbAcno.TabIndex = 12;
            this.cbAcno.SelectedIndexChanged += new System.EventHandler(this.cbAcno_SelectedIndexChanged);
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(28, 203);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(56, 12);
            this.lblBankName.TabIndex = 6;
            this.lblBankName.Text = "銀行名稱:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(28, 231);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(56, 12);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "電子郵件:";
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Location = new System.Drawing.Point(28, 308);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(56, 12);
            this.lblAmt.TabIndex = 6;
            this.lblAmt.Text = "匯款金額:";
            // 
            // lblMemo
            // 
            this.lblMemo.AutoSize = true;
            this.lblMemo.Location = new System.Drawing.Point(51, 363);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(32, 12);
            this.lblMemo.TabIndex = 6;
            this.lblMemo.Text = "附言:";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.PowderBlue;
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(173, 399);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(78, 41);
            this.btnAdd.TabIndex = 16;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblId2
            // 
            this.lblId2.AutoSize = true;
            this.lblId2.Location = new System.Drawing.Point(91, 148);
            this.lblId2.Name = "lblId2";
            this.lblId2.Size = new System.Drawing.Size(0, 12);
            this.lblId2.TabIndex = 13;
            // 
            // lblActName2
            // 
            this.lblActName2.AutoSize = true;
            this.lblActName2.Location = new System.Drawing.Point(90, 176);
            this.lblActName2.Name = "lblActName2";
            this.lblActName2.Size = new System.Drawing.Size(0, 12);
            this.lblActName2.TabIndex = 13;
            // 
            // lblBankName2
            // 
            this.lblBankName2.AutoSize = true;
            this.lblBankName2.Location = new System.Drawing.Point(91, 203);
            this.lblBankName2.Name = "lblBankName2";
            this.lblBankName2.Size = new System.Drawing.Size(0, 12);
            this.lblBankName2.TabIndex = 13;
            // 
            // lblEmail2
            // 
            this.lblEmail2.AutoSize = true;
            this.lblEmail2.Location = new System.Drawing.Point(91, 231);
            this.lblEmail2.Name = "lblEmail2";
            this.lblEmail2.Size = new System.Drawing.Size(0, 12);
            this.lblEmail2.TabIndex = 13;
            // 
            // txtAmt
            // 
            this.txtAmt.Location = new System.Drawing.Point(90, 305);
            this.txtAmt.MaxLength = 12;
            this.txtAmt.Name = "txtAmt";
            this.txtAmt.Size = new System.Drawing.Size(100, 22);
            this.txtAmt.TabIndex = 14;
            this.txtAmt.TextChanged += new System.EventHandler(this.txtAmt_TextChanged);
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(91, 358);
            this.txtMemo.MaxLength = 6;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(100, 22);
            this.txtMemo.TabIndex = 15;
            // 
            // lblInMemo
            // 
            this.lblInMemo.AutoSize = true;
            this.lblInMemo.Location = new System.Drawing.Point(4, 255);
            this.lblInMemo.Name = "lblInMemo";
            this.lblInMemo.Size = new System.Drawing.Size(80, 12);
            this.lblInMemo.TabIndex = 15;
            this.lblInMemo.Text = "我的帳號名稱:";
            // 
            // lblInMemo2
            // 
            this.lblInMemo2.AutoSize = true;
            this.lblInMemo2.Location = new System.Drawing.Point(91, 255);
            this.lblInMemo2.Name = "lblInMemo2";
            this.lblInMemo2.Size = new System.Drawing.Size(0, 12);
            this.lblInMemo2.TabIndex = 15;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 282);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "匯款種類:";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.ItemHeight = 12;
            this.cbType.Items.AddRange(new object[] {
            "---請選擇---",
            "1:一般",
            "9:聯行"});
            this.cbType.Location = new System.Drawing.Point(90, 279);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(121, 20);
            this.cbType.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(51, 337);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "匯費:";
            // 
            // lblFee
            // 
            this.lblFee.AutoSize = true;
            this.lblFee.Location = new System.Drawing.Point(88, 337);
            this.lblFee.Name = "lblFee";
            this.lblFee.Size = new System.Drawing.Size(0, 12);
            this.lblFee.TabIndex = 6;
            // 
            // frmAddMyAcct2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 452);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblInMemo2);
            this.Controls.Add(this.lblInMemo);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.txtAmt);
            this.Controls.Add(this.lblEmail2);
            this.Controls.Add(this.lblBankName2);
            this.Controls.Add(this.lblActName2);
            this.Controls.Add(this.lblId2);
            this.Controls.Add(this.cbAcno);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.txtAcct);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblMemo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFee);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.lblActName);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lblAcno);
            this.Controls.Add(this.lblAcct);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtUnino);
            this.Controls.Add(this.lblUnino);
            this.Name = "frmAddMyAcct2";
            this.Text = "選擇收款人資料";
            this.Load += new System.EventHandler(this.frmAddMyAcct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox txtAcct;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblAcct;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtUnino;
        private System.Windows.Forms.Label lblUnino;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAcno;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.Label lblActName;
        private System.Windows.Forms.ComboBox cbAcno;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblId2;
        private System.Windows.Forms.Label lblActName2;
        private System.Windows.Forms.Label lblBankName2;
        private System.Windows.Forms.Label lblEmail2;
        private System.Windows.Forms.TextBox txtAmt;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Label lblInMemo;
        private System.Windows.Forms.Label lblInMemo2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFee;
    }
}
