namespace ObleTix
{
    partial class frmBank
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
            this.gvBanks = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gvBanks)).BeginInit();
            this.SuspendLayout();
            // 
            // gvBanks
            // 
            this.gvBanks.AllowUserToAddRows = false;
            this.gvBanks.AllowUserToDeleteRows = false;
            this.gvBanks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvBanks.BackgroundColor = System.Drawing.Color.LightYellow;
            this.gvBanks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBanks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvBanks.Location = new System.Drawing.Point(0, 0);
            this.gvBanks.Name = "gvBanks";
            this.gvBanks.ReadOnly = true;
            this.gvBanks.RowTemplate.Height = 24;
            this.gvBanks.Size = new System.Drawing.Size(484, 412);
            this.gvBanks.TabIndex = 0;
            // 
            // frmBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 412);
            this.Controls.Add(this.gvBanks);
            this.Name = "frmBank";
            this.Text = "銀行代碼對照表";
            this.Load += new System.EventHandler(this.frmBank_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvBanks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gvBanks;
    }
}
