/*
 * Lets the user pick a saved payee account, enter an amount, remittance type and memo, and append
 * one new row to the DataTable behind a caller's DataGridView. The constructor reads Banks.xml
 * into bank and branch lookups. Load reads the contact book, builds a display text and bank text
 * for each account, and binds the accounts to the combo box behind a blank first row. Query
 * narrows that list with LIKE filters, choosing an account fills the detail labels, and typing an
 * amount refreshes the fee label that Add copies into the new row. Before Add is clicked, the
 * caller must set ParentForm to a frmPaymentData2, because Add calls its ReLoadData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.IO;

namespace ObleTix
{
    public partial class frmAddMyAcct2 : Form
    {
        /// <summary>
        /// Table bound to the caller's grid; btnAdd_Click appends the finished row here, and _dgv
        /// is kept only to find the grid's new-row placeholder.
        /// </summary>
        DataTable _Data;
        DataGridView _dgv;
        Form _ParentForm;

        string appPath = Application.StartupPath;

        /// <summary>
        /// One row per bank, taken from the Banks.xml entries whose branch is "0000", with BankName
        /// stored as "id - name"; Load uses it only to test whether a bank id is known.
        /// </summary>
        private DataTable dtBanks = new DataTable();

        // 1.轉入銀行 2.轉入分行代碼 3.轉入帳號 4.帳號統一編號 5.轉入戶名 6.email 7.轉入帳號存款別 8.轉入提醒註記
        private System.Collections.SortedList _Banks = new System.Collections.SortedList();
        /// <summary>
        /// Maps a bank id to its own SortedList of branch id to branch name, so a branch is found
        /// by looking up the bank first and then the branch.
        /// </summary>
        private System.Collections.SortedList _Branchs = new System.Collections.SortedList();
        private DataTable dtAcct = new DataTable();
        /// <summary>
        /// dgv.DataSource must be a DataTable or the cast throws. A bank id listed twice with
        /// branch "0000", or a branch listed twice under one bank, makes SortedList.Add throw
        /// ArgumentException.
        /// </summary>
        public frmAddMyAcct2(DataGridView dgv)
        {
            InitializeComponent();

            _Data = (DataTable)dgv.DataSource;
            _dgv = dgv;

            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(appPath, "Banks.xml"));

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string _BankId = (string)dr["BankId"];
                string _BranchId = (string)dr["BranchId"];
                string _BankName = (string)dr["BankName"];

                // A branch id of "0000" marks the bank itself; every other row is a branch and
                // goes into that bank's branch list, which is created the first time the bank is
                // seen.
                if (_BranchId == "0000")
                    this._Banks.Add(_BankId, _BankName); // 轉入銀行  key=>值:Item 
                else
                {
                    if (this._Branchs.ContainsKey(_BankId))
                    {
                        System.Collections.SortedList sl = (System.Collections.SortedList)this._Branchs[_BankId];
                        sl.Add(_BranchId, _BankName);
                    }
                    else
                    {
                        System.Collections.SortedList sl = new System.Collections.SortedList();
                        sl.Add(_BranchId, _BankName);
                        this._Branchs.Add(_BankId, sl);
                    }
                }
            }

            dtBanks.Columns.Add("BankId");
            dtBanks.Columns.Add("BankName");
            // SortedList returns its keys in sorted order, so dtBanks ends up ordered by bank id.
            foreach (object o in this._Banks.Keys)
            {
                string _BankId = (string)o;
                string _BankName = _BankId + " - " + this._Banks[_BankId].ToString();
                DataRow dr = dtBanks.NewRow();
                dr["BankId"] = _BankId;
                dr["BankName"] = _BankName;
                dtBanks.Rows.Add(dr);
            }

        }

        private void frmAddMyAcct_Load(object sender, EventArgs e)
        {
            dtAcct = DataGridViewHelper.Open(Path.Combine(appPath, "ContactBooks.xml"), InputType.MyInAccounts);
            dtAcct.Columns.Add("DisplayName");
            dtAcct.Columns.Add("BankName");

            foreach (DataRow dr in dtAcct.Rows)
            {
                // 將16位轉換成14位
                if (dr["InActNo"].ToString().Trim().Length > 14 && dr["InActNo"].ToString().Trim().TrimStart(new char[]{'0'}).Length <= 14)
                {
                    // Keeps the last 14 characters, and only when removing leading zeros leaves 14
                    // or fewer, so no nonzero digit is dropped; for example "0012345678901234" (16
                    // characters, 14 after the zeros) becomes "12345678901234".
                    dr["InActNo"] = dr["InActNo"].ToString().Trim().Substring(dr["InActNo"].ToString().Trim().Length - 14);
                }

                string bank = ""; // 銀行名稱
                // Doubling single quotes keeps a bank id that contains an apostrophe from breaking
                // the Select filter string.
                DataRow[] bankRows = dtBanks.Select("BankId='" + dr["InBankId"].ToString().Replace("'", "''") + "'");
                if (bankRows.Length == 0)
                {
                    // An unknown bank, or a branch missing from the branch list, shows only the
                    // bank id and branch id; the branch name is added only when both lookups
                    // succeed.
                    bank = "銀行名稱:" + dr["InBankId"].ToString() + dr["InBhId"].ToString();
                }
                else
                {
                    System.Collections.SortedList bhSortList = (System.Collections.SortedList)this._Branchs[dr["InBankId"].ToString()];
                    if (bhSortList != null && bhSortList.ContainsKey(dr["InBhId"].ToString()))
                    {
                        bank = "銀行名稱:" + dr["InBankId"].ToString() + dr["InBhId"].ToString() + " - " + bhSortList[dr["InBhId"].ToString()].ToString();
                    }
                    else
                    {
                        bank = "銀行名稱:" + dr["InBankId"].ToString() + dr["InBhId"].ToString();
                    }
                }
                
                // The account's own memo, when present, takes the place of the bank text in the
                // combo entry, e.g. "12345678901234(salary)".
                if (dr["InMemo"] == null || dr["InMemo"].ToString().Trim() == "")
                {
                    dr["DisplayName"] = dr["InActNo"].ToString() + "(" + bank + ")";
                }
                else
                {
                    dr["DisplayName"] = dr["InActNo"].ToString() + "(" + dr["InMemo"].ToString() + ")";
                }
                 dr["BankName"] = bank;
            }

            // 增加空白
            dtAcct.Rows.InsertAt(dtAcct.NewRow(), 0);
            // Because the value member is InActNo, the blank first row yields an empty value, and
            // cbAcno_SelectedIndexChanged treats that as no selection.
            cbAcno.DisplayMember = "DisplayName";
            cbAcno.ValueMember = "InActNo";
            cbAcno.DataSource = dtAcct;

        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE expression: *, %, [ and ] are wrapped in brackets so
        /// they match literally, and quotes are doubled, so "a*b" becomes "a[*]b".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 查詢帳號
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Each filled field adds one LIKE clause, and the clauses are joined with "and", so
            // every filled field must match; empty fields are ignored.
            string condition = "";
            if (txtAcct.Text.Trim() != "")
            {
                condition = "InActNo like '%" + EscapeLikeValue(txtAcct.Text.Trim()) + "%'";
            }

            if (txtUnino.Text.Trim() != "")
            {
                if (condition != "")
                {
                    condition += " and ";
                }
                condition += "InIdNo like '%" + EscapeLikeValue(txtUnino.Text.Trim()) + "%'";
            }

            if (txtName.Text.Trim() != "")
            {
                if (condition != "")
                {
                    condition += " and ";
                }
                condition += "InName like '%" + EscapeLikeValue(txtName.Text.Trim()) + "%'";
            }

            // With no criteria, the full account table is bound again.
            if (condition == "")
            {
                cbAcno.DataSource = dtAcct;
            }
            else
            {
                // 不存在，重新定義Table
                DataTable queryTable = dtAcct.Select(condition).Length == 0 ? dtAcct.Clone() : dtAcct.Select(condition).CopyToDataTable();
                // The filtered table gets the same blank first row as Load, so nothing is selected
                // after a query.
                queryTable.Rows.InsertAt(queryTable.NewRow(), 0);
                cbAcno.DataSource = queryTable;
            }

            // Rebinding changes the selection, so the detail labels and inputs are cleared
            // afterwards.
            InitData();
        }

        private void InitData()
        {
            lblActName2.Text = "";
            lblBankName2.Text = "";
            lblEmail2.Text = "";
            lblInMemo2.Text = "";
            lblId2.Text = "";
            txtMemo.Text = "";
            txtAmt.Text = "";
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Earlier error marks are cleared first, so only the current failures are shown.
            errorProvider1.SetError(txtAmt, "");
            errorProvider1.SetError(cbAcno, "");
            errorProvider1.SetError(cbType, "");

            string allErr = "";
            if (cbAcno.SelectedValue == null || cbAcno.SelectedValue.ToString().Trim() == "")
            {
                errorProvider1.SetError(cbAcno, "請選擇轉入帳號");
                allErr += "請選擇轉入帳號\n";
            }

            long amt = 0;
            if (txtAmt.Text.Trim() == "")
            {
                errorProvider1.SetError(txtAmt, "請輸入金額");
                allErr += "請輸入金額\n";
            }
            else if (long.TryParse(txtAmt.Text.Trim(), out  amt) == false)
            {
                errorProvider1.SetError(txtAmt, "金額格式輸入錯誤");
                allErr += "金額格式輸入錯誤\n";
            }

            // Index 0 is the "please select" placeholder and -1 means nothing is selected, so both
            // fail.
            if (cbType.SelectedIndex < 1)
            {
                errorProvider1.SetError(cbType, "請選擇匯款種類");
                allErr += "請選擇匯款種類\n";
            }

            if (allErr != "")
            {
                MessageBox.Show(allErr);
                return;
            }

            // The account is looked up again in dtAcct rather than the combo's table; this also
            // works after a query, because the filtered copy keeps InActNo. If two accounts share
            // a number, the first match is used.
            DataRow dr = dtAcct.Select("InActNo='" + cbAcno.SelectedValue.ToString() + "'")[0];

            DataRow drOut = _Data.NewRow();

            // Each field is written only if the target table has that column, so tables with
            // different column sets can be filled by this dialog.
            if (_Data.Columns.Contains("InBankId"))
            {
                drOut["InBankId"] = dr["InBankId"];
            }

            if (_Data.Columns.Contains("InActNo"))
            {
                drOut["InActNo"] = cbAcno.SelectedValue.ToString();
            }

            if (_Data.Columns.Contains("InBhId"))
            {
                drOut["InBhId"] = dr["InBhId"];
            }

            if (_Data.Columns.Contains("InIdNo"))
            {
                drOut["InIdNo"] = dr["InIdNo"];
            }

            if (_Data.Columns.Contains("InName"))
            {
                drOut["InName"] = dr["InName"];
            }

            if (_Data.Columns.Contains("InEmail"))
            {
                drOut["InEmail"] = dr["InEmail"];
            }

            if (_Data.Columns.Contains("InMemo"))
            {
                drOut["InMemo"] = txtMemo.Text.Trim();
            }

            if (_Data.Columns.Contains("InAmt"))
            {
                drOut["InAmt"] = amt.ToString("0");
            }
            //InFee 匯款手續費
            if (_Data.Columns.Contains("InFee"))
            {
                // Taken from the label as shown, so it reflects the amount that txtAmt_TextChanged
                // last parsed.
                drOut["InFee"] = lblFee.Text.Trim();
            }
            //InType 匯款種類
            if (_Data.Columns.Contains("InType"))
            {
                // Keeps the code before the colon, so "9:聯行" is stored as "9".
                drOut["InType"] = cbType.SelectedItem.ToString().Split(':')[0];
            }

            // Looks for the grid's placeholder row for new entries.
            DataGridViewRow dgvNewRow = null;
            foreach (DataGridViewRow row in _dgv.Rows)
            {
                if (row.IsNewRow)
                {
                    dgvNewRow = row;
                }
            }

            // 允許新增
            if (dgvNewRow != null && _dgv.Rows.Count == _Data.Rows.Count)
            {
                // When the placeholder exists and the grid shows as many rows as the table holds,
                // the table's last row is removed before the new row is appended.
                _Data.Rows.RemoveAt(_Data.Rows.Count - 1);
            }
            _Data.Rows.Add(drOut);
            MessageBox.Show("新增成功");
            cbAcno.SelectedValue = "";
            ((frmPaymentData2)ParentForm).ReLoadData();
        }

        /// <summary>
        /// This property hides Form's own ParentForm, so the value the caller assigns here is the
        /// one btnAdd_Click casts and reloads.
        /// </summary>
        public Form ParentForm
        {
            get { return _ParentForm; }
            set { _ParentForm = value; }
        }

        /// <summary>
        /// 轉入帳號
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbAcno_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank row, or having no selection, clears the details instead of looking up an
            // account.
            if (cbAcno.SelectedIndex != -1 && cbAcno.SelectedValue != null && cbAcno.SelectedValue.ToString().Trim() != "")
            {
                // The amount and memo are reset whenever a different account is chosen, which also
                // recomputes the fee through txtAmt_TextChanged only when the new text parses.
                DataRow dr = dtAcct.Select("InActNo='" + cbAcno.SelectedValue.ToString() + "'")[0];
                lblActName2.Text = dr["InName"].ToString();
                lblBankName2.Text = dr["BankName"].ToString();
                lblEmail2.Text = dr["InEmail"].ToString();
                lblId2.Text = dr["InIdNo"].ToString();
                txtMemo.Text = "";
                txtAmt.Text = "";
            }
            else
            {
                InitData();
            }
        }

        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
            long amt = 0;
            // Fee is recomputed only while the text parses as long, as btnAdd_Click reads it;
            // otherwise the previous fee stays on screen.
            if (long.TryParse(txtAmt.Text, out amt))
            {
                lblFee.Text = DataUtility.TotalFee(amt).ToString();
            }
        }
    }
}
