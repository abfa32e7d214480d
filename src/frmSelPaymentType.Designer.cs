namespace ObleTix
{
    partial class frmSelPaymentType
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
            this.rbtnSalary = new System.Windows.Forms.RadioButton();
            this.rbtnPayment = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxAPI = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbtnSalary
            // 
            this.rbtnSalary.AutoSize = true;
            this.rbtnSalary.Location = new System.Drawing.Point(12, 15);
            this.rbtnSalary.Name = "rbtnSalary";
            this.rbtnSalary.Size = new System.Drawing.Size(71, 16);
            this.rbtnSalary.TabIndex = 1;
            this.rbtnSalary.TabStop = true;
            this.rbtnSalary.Text = "薪資轉帳";
            this.rbtnSalary.UseVisualStyleBackColor = true;
            // 
            // rbtnPayment
            // 
            this.rbtnPayment.AutoSize = true;
            this.rbtnPayment.Location = new System.Drawing.Point(89, 15);
            this.rbtnPayment.Name = "rbtnPayment";
            this.rbtnPayment.Size = new System.Drawing.Size(95, 16);
            this.rbtnPayment.TabIndex = 2;
            this.rbtnPayment.TabStop = true;
            this.rbtnPayment.Text = "本行自行轉帳";
            this.rbtnPayment.UseVisualStyleBackColor = true;
            this.rbtnPayment.CheckedChanged += new System.EventHandler(this.rbtnPayment_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "交易代碼";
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
            this.cbxAPI.Location = new System.Drawing.Point(71, 44);
            this.cbxAPI.Name = "cbxAPI";
            this.cbxAPI.Size = new System.Drawing.Size(150, 20);
            this.cbxAPI.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(65, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(146, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmSelPaymentType
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(240, 115);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbxAPI);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rbtnPayment);
            this.Controls.Add(this.rbtnSalary);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelPaymentType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "其他自行轉帳檔案";
            this.Load += new System.EventHandler(this.frmSelPaymentType_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbtnSalary;
        private System.Windows.Forms.RadioButton rbtnPayment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxAPI;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
