/*
 * Builds an empty table whose columns are fixed by the payment type. The user fills it through a
 * chooser dialog or by editing cells, and the form keeps the row count and amount total current.
 * The constructor picks the layout, Load creates and binds the table, and each edit, add or delete
 * calls ReLoadData to recount. Export commits the open edit, validates, asks for a file name, then
 * writes one Big5 record per row, each followed by CR LF.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// Edits the rows that the bank's counter takes as text files: Norlevio.txt for a batch payment,
    /// Batre.txt for a batch remittance, in the layouts that 匯入板信檔案 reads back.
    /// </summary>
    public partial class frmPaymentData2 : Form
    {
        DataGridViewHelper _gvHelper;
        PaymentType _pType;
        string[] _columns;
        string[] _headers;

        /// <summary>
        /// Load pairs _columns and _headers by index, so they must keep the same length and order;
        /// any type other than BatchPayment gets the remittance layout.
        /// </summary>
        public frmPaymentData2(PaymentType pType)
        {
            InitializeComponent();

            _pType = pType;
            if (_pType == PaymentType.BatchPayment)
            {
                _columns = new string[] { "InActNo", "TrnAmt", "InName", "InEmailMemo" };
                _headers = new string[] { "轉入帳號", "轉入金額", "戶名", "通知內容" };
                this.Text = "薪資及本行自行轉帳 - 製作臨櫃檔案";
            }
            else
            {
                _columns = new string[] { "InBankId", "InBhId", "InActNo", "InName", "InAmt", "InType", "InFee", "InMemo" };
                _headers = new string[] { "轉入銀行代碼", "轉入分行", "轉入帳號", "收款人戶名", "轉入金額", "匯款種類", "匯費", "附言" };
                this.Text = "整批匯款 - 製作臨櫃檔案";
            }
        }

        private void frmPaymentData2_Load(object sender, EventArgs e)
        {
            // Columns are added without a type, so they hold strings and amounts have to be parsed
            // wherever they are used.
            DataTable tb = new DataTable(_pType.ToString());
            foreach (string column in _columns)
            {
                tb.Columns.Add(column);
            }

            _gvHelper = new DataGridViewHelper(gvPaymentData, tb);
            for (int i = 0; i < _columns.Length; i++)
            {
                gvPaymentData.Columns[_columns[i]].HeaderText = _headers[i];
            }
            // Runs once here so an empty table shows 0 筆 and 0 元.
            this.ReLoadData();
        }

        /// <summary>
        /// Refreshes 總筆數 and 總金額; an amount that does not parse counts as 0.
        /// </summary>
        public void ReLoadData()
        {
            DataTable tb = (DataTable)gvPaymentData.DataSource;
            string amtColumn = (_pType == PaymentType.BatchPayment ? "TrnAmt" : "InAmt");
            decimal amt = 0;
            foreach (DataRow dr in tb.Rows)
            {
                decimal decAmt;
                // Example: amounts "1000", "abc" and "250" give 1,250 元, while the count is 3 筆
                // because every row is counted.
                if (decimal.TryParse(dr[amtColumn].ToString(), out decAmt)) amt += decAmt;
            }

            lblCnt.Text = tb.Rows.Count.ToString("#,0") + " 筆";
            lblAmt.Text = amt.ToString("#,0") + " 元";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (_pType == PaymentType.BatchPayment)
            {
                frmAddMyAcct form = new frmAddMyAcct(gvPaymentData, PaymentType.BatchPayment);
                form.ParentForm = this;
                form.ShowDialog();
            }
            else
            {
                frmAddMyAcct2 form = new frmAddMyAcct2(gvPaymentData);
                form.ParentForm = this;
                form.ShowDialog();
            }
        }

        private void gvPaymentData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.ReLoadData();
        }

        private void gvPaymentData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            e.ContextMenuStrip = mnuRow;
            // Selecting the row under the pointer makes the clicked row the selected one when 刪除
            // runs.
            gvPaymentData.Rows[e.RowIndex].Selected = true;
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            _gvHelper.Del();
            this.ReLoadData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its value is in the table before validation and
            // writing.
            gvPaymentData.EndEdit();

            string errHint = new DataUtility().DataValidation(gvPaymentData, _pType, "");
            if (errHint != "")
            {
                MessageBox.Show(errHint, "資料錯誤", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            dlgSave.Filter = "純文字檔案|*.txt";
            dlgSave.FileName = (_pType == PaymentType.BatchPayment ? "Norlevio.txt" : "Batre.txt");
            // Cancelling leaves no file; File.Create below replaces an existing file of that name.
            if (dlgSave.ShowDialog() == DialogResult.Cancel) return;

            Encoding big5 = Encoding.GetEncoding("big5");
            using (FileStream file = File.Create(dlgSave.FileName))
            {
                foreach (DataRow dr in ((DataTable)gvPaymentData.DataSource).Rows)
                {
                    byte[] record = (_pType == PaymentType.BatchPayment ? NorlevioRecord(dr, big5) : big5.GetBytes(BatreLine(dr)));
                    file.Write(record, 0, record.Length);
                    // CR LF is written as raw bytes after every record, including the last.
                    file.Write(new byte[] { 13, 10 }, 0, 2);
                }
            }
            MessageBox.Show("資料儲存成功 !!");
        }

        /// <summary>
        /// 120 bytes: byte 0 "2"; bytes 26-39 the 14-digit account; bytes 40-51 the whole amount in
        /// 12 digits and bytes 52-53 "00"; bytes 88-99 the memo, cut at a whole character; spaces
        /// elsewhere.
        /// </summary>
        private static byte[] NorlevioRecord(DataRow dr, Encoding big5)
        {
            byte[] record = big5.GetBytes("2".PadRight(120));
            // Copies exactly the first 14 characters of the account, so the value needs at least
            // 14.
            big5.GetBytes(dr["InActNo"].ToString(), 0, 14, record, 26);
            // Example: "1500" becomes "000000001500" plus "00", filling bytes 40-53; the format
            // rounds away any fraction.
            big5.GetBytes(decimal.Parse(dr["TrnAmt"].ToString()).ToString("000000000000") + "00", 0, 14, record, 40);

            string memo = dr["InEmailMemo"].ToString();
            // Big5 Chinese characters take two bytes, so eight of them (16 bytes) are trimmed to
            // six (12 bytes); dropping whole characters cuts only at character boundaries.
            while (big5.GetByteCount(memo) > 12)
            {
                memo = memo.Substring(0, memo.Length - 1);
            }
            big5.GetBytes(memo, 0, memo.Length, record, 88);
            return record;
        }

        /// <summary>
        /// 17 comma-separated fields: [0] InType, [2] bank and branch, [3] account, [4] name,
        /// [5] whole amount, [6] InFee, [16] memo; the others empty.
        /// </summary>
        private static string BatreLine(DataRow dr)
        {
            // Unset entries stay null and string.Join writes them as empty, giving 16 commas per
            // line; for example, bank "123" and branch "4567" make field 2 "1234567".
            string[] fields = new string[17];
            fields[0] = dr["InType"].ToString();
            fields[2] = dr["InBankId"].ToString() + dr["InBhId"].ToString();
            fields[3] = dr["InActNo"].ToString();
            fields[4] = dr["InName"].ToString();
            fields[5] = decimal.Parse(dr["InAmt"].ToString()).ToString("0");
            fields[6] = dr["InFee"].ToString();
            fields[16] = dr["InMemo"].ToString();
            return string.Join(",", fields);
        }
    }
}
