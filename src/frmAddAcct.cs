/*
 * Collects one incoming transfer account from the user and appends it as a row to a DataTable the
 * caller passes in. The constructor loads a bank and branch list from Banks.xml in the startup
 * folder and binds the banks to cbBankId; choosing a bank builds that bank's branch list and binds
 * it to cbBranchId. Typing in either combo narrows its list through the TextUpdate handlers, and
 * selecting an item restores the full list. Typing a full code selects it through the TextChanged
 * handlers. btnAdd_Click validates every field and shows all errors together; on success it adds
 * the row, clears the inputs and calls ReLoadData on ParentForm, which the caller must set first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ObleTix
{
    public partial class frmAddAcct : Form
    {
        /// <summary>
        /// The caller's table itself: new rows go straight into it, and its InActNo column is read
        /// for the duplicate check.
        /// </summary>
        DataTable _AcctData;
        Form _ParentForm;
        /// <summary>
        /// Field initializers run before this body, so _Banks, _Branchs, dtBanks and appPath
        /// already exist here.
        /// </summary>
        public frmAddAcct(DataTable dt)
        {
            InitializeComponent();
            _AcctData = dt;
            // ReadXml infers the schema, so the first table must hold BankId, BranchId and
            // BankName. A missing file throws out of the constructor, and a DBNull in one of those
            // columns makes the string casts throw.
            DataSet ds = new DataSet(); ds.ReadXml(System.IO.Path.Combine(appPath, "Banks.xml"));
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string bankId = (string)dr["BankId"];
                    string branchId = (string)dr["BranchId"];
                    string bankName = (string)dr["BankName"];
                    // A branch id of "0000" marks a bank's own row; every other row is a branch.
                    // SortedList.Add throws on a repeated bank id here, or on a repeated branch id
                    // within one bank below.
                    if (branchId == "0000")
                        _Banks.Add(bankId, bankName);
                    else
                    {
                        // Branches are grouped per bank id in their own SortedList, so each bank's
                        // branches later come out in ascending branch-id order.
                        if ( _Branchs.ContainsKey(bankId))
                        {
                            SortedList sl = (SortedList)_Branchs[bankId];
                            sl.Add(branchId, bankName);
                        }
                        else
                        {
                            SortedList sl = new SortedList();
                            sl.Add(branchId, bankName);
                            _Branchs.Add(bankId, sl);
                        }
                    }
                }
            dtBanks.Columns.Add("BankId");
            dtBanks.Columns.Add("BankName");
            foreach (string key in _Banks.Keys)
            {
                string bankId = key;
                // _Banks is sorted by id, so rows are added in id order. Each row shows as id,
                // dash, name: BankId "004" with name "X" gives "004 - X". The TextUpdate and
                // TextChanged handlers rely on that id prefix.
                string bankName = bankId + " - " + _Banks[key].ToString();
                DataRow dr = dtBanks.NewRow();
                dr["BankId"] = bankId;
                dr["BankName"] = bankName;
                dtBanks.Rows.Add(dr);
            }
            // The blank row goes last. Selecting value "" picks it, so the combo starts empty, and
            // "" serves as the no-bank value throughout.
            DataRow dr1 = dtBanks.NewRow();
            dr1["BankId"] = "";
            dr1["BankName"] = "";
            dtBanks.Rows.Add(dr1);
            cbBankId.DisplayMember = "BankName";
            cbBankId.ValueMember = "BankId";
            cbBankId.DataSource = dtBanks;
            cbBankId.SelectedValue = "";
            cbBankId.TextUpdate += new EventHandler(cbBankId_TextUpdate);
        }
        /// <summary>
        /// Full bank list including the blank row. The handlers compare DataSource with this
        /// reference to tell whether a filtered copy is bound, and rebind it when one is.
        /// </summary>
        DataTable dtBanks = new DataTable();
        /// <summary>
        /// Bank id to bank name, taken from rows whose branch id is "0000".
        /// </summary>
        SortedList _Banks = new SortedList();
        /// <summary>
        /// Bank id to a SortedList of branch id to branch name, filled once in the constructor.
        /// </summary>
        SortedList _Branchs = new SortedList();
        string appPath = Application.StartupPath;
        /// <summary>
        /// Used only for MELTAZOAccountValidation in the bank 118 account check.
        /// </summary>
        DataUtility utility = new DataUtility();
         /// <summary>
         /// Branch table of the bank last selected. It is replaced on every bank change and plays
         /// the role of dtBanks for the branch handlers.
         /// </summary>
         DataTable dtBranchs = new DataTable();

         /// <summary>
         /// Makes typed text literal inside a DataTable.Select LIKE pattern. The wildcards * and %
         /// and the brackets are wrapped in brackets, and a quote is doubled so it stays inside the
         /// '...' literal. Example: 1%'a becomes 1[%]''a.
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
         /// Filters the bank list as the user types. If no display name starts with the text but
         /// some contain it, a copy holding just those rows is bound; otherwise the full list is
         /// bound again. Because display names start with the id, typing an id keeps the full list,
         /// while typing part of a bank name narrows it.
         /// </summary>
         public void cbBankId_TextUpdate(object sender, EventArgs e)
         {
             if (cbBankId.Text.Trim() != "")
             {
                 string txt = cbBankId.Text.Trim();
                 string filter = EscapeLikeValue(txt);
                 // The Length > 0 test is needed because CopyToDataTable throws when given no
                 // rows.
                 if (dtBanks.Select("BankName like '" + filter + "%'").Length == 0 && dtBanks.Select("BankName like '%" + filter + "%'").Length > 0)
                 {
                     // Binding raises SelectedIndexChanged, whose handler would bind the full list again.
                     cbBankId.SelectedIndexChanged -= new EventHandler(cbBankId_SelectedIndexChanged);
                     cbBankId.DataSource = dtBanks.Select("BankName like '%" + filter + "%'").CopyToDataTable();
                     cbBankId.SelectedIndexChanged += new EventHandler(cbBankId_SelectedIndexChanged);
                 }
                 else
                 {
                     if (cbBankId.DataSource != dtBanks)
                     {
                         cbBankId.DataSource = dtBanks;
                     }
                 }
                 // Rebinding can change both the selection and the text. The selection is
                 // therefore cleared, the typed text is put back, and the caret is moved to its
                 // end so typing continues in place.
                 cbBankId.SelectedValue ="";
                 cbBankId.Text = txt;  
                 cbBankId.Select(cbBankId.Text.Length, 0);
             }
             else
             {
                 // Cleared text brings back the full list with the blank row selected.
                 if (cbBankId.DataSource != dtBanks)
                 {
                     cbBankId.DataSource = dtBanks;
                 }
                 cbBankId.SelectedValue = "";
             }
         }
        /// <summary>
        /// Must be set before a row is added, because btnAdd_Click casts it to frmContactBooksIn to
        /// call ReLoadData.
        /// </summary>
        public Form ParentForm
        {
            get { return _ParentForm; }
            set { _ParentForm = value; }
        }
        private void frmAddAcct_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears earlier error marks, then checks every field in turn. Each failure is added to
        /// message instead of stopping, so one box lists all problems, and the row is added only
        /// when message stays empty.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            errorProvider1.SetError(txtUnino, "");
            errorProvider1.SetError(cbBranchId, "");
            errorProvider1.SetError(cbBankId, "");
            errorProvider1.SetError(txtAcctName, "");
            errorProvider1.SetError(txtAcct, "");
            string message = "";
            string bankId = "";
            string branchId = "";
            // Match returns the first run of letters or digits, so comparing its Value with the
            // whole text accepts only text made entirely of them. Example: A123-45678 matches only
            // A123 and fails. An empty number gives an empty match and passes, which makes this
            // field optional.
            System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]+" );
            // A non-empty number must have 8 to 10 characters; for example, 7 characters fails
            // here and never reaches the regex.
            if (txtUnino.Text.Trim().Length > 0 && (txtUnino.Text.Trim().Length < 8 || txtUnino.Text.Trim().Length > 10))
            {
                errorProvider1.SetError(txtUnino, "統一編號格式不正確");
                message += "統一編號格式不正確\n";
            }
            else
            {
                if (regex1.Match(txtUnino.Text.Trim()).Value != txtUnino.Text.Trim())
                {
                    errorProvider1.SetError(txtUnino, "統一編號格式不正確");
                    message += "統一編號格式不正確\n";
                }
            }
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[0-9]+");
            // With no selection, or the blank row selected, the check falls back to the typed
            // text, which must be exactly 3 digits. A selected item only has its value's length
            // checked. bankId stays "" on any failure.
            if (cbBankId.SelectedValue == null || cbBankId.SelectedValue.ToString().Trim() == "")
            {
                if (cbBankId.Text.Trim() == "")
                {
                    errorProvider1.SetError(cbBankId, "請選擇銀行代碼");
                    message += "請選擇銀行代碼\n";
                }
                else if (cbBankId.Text.Trim().Length != 3)
                {
                    errorProvider1.SetError(cbBankId, "銀行代碼輸入錯誤");
                    message += "銀行代碼輸入錯誤\n";
                }
                else if (regex.Match(cbBankId.Text.Trim()).Value != cbBankId.Text.Trim())
                {
                    errorProvider1.SetError(cbBankId, "銀行代碼輸入錯誤");
                    message += "銀行代碼輸入錯誤\n";
                }
                else
                {
                    bankId = cbBankId.Text.Trim();
                }
            }
            else if (cbBankId.SelectedValue.ToString().Length != 3)
            {
                errorProvider1.SetError(cbBankId, "銀行代碼輸入錯誤");
                message += "銀行代碼輸入錯誤\n";
            }
            else
            {
                bankId = cbBankId.SelectedValue.ToString();
            }
            // Same scheme for the branch with 4 digits; the blank branch row with nothing typed
            // counts as missing.
            if (cbBranchId.SelectedValue == null || cbBranchId.SelectedValue.ToString().Trim() == "")
            {
                if (cbBranchId.Text.Trim() == "")
                {
                    errorProvider1.SetError(cbBranchId, "分行代號格式不正確");
                    message += "分行代號格式不正確\n";
                }
                else if (cbBranchId.Text.Trim().Length != 4)
                {
                    errorProvider1.SetError(cbBranchId, "分行代碼輸入錯誤");
                    message += "分行代碼輸入錯誤\n";
                }
                else if (regex.Match(cbBranchId.Text.Trim()).Value != cbBranchId.Text.Trim())
                {
                    errorProvider1.SetError(cbBranchId, "分行代碼輸入錯誤");
                    message += "分行代碼輸入錯誤\n";
                }
                else
                {
                    branchId = cbBranchId.Text.Trim();
                }
            }
            else if (cbBranchId.SelectedValue.ToString().Length != 4)
            {
                errorProvider1.SetError(cbBranchId, "分行代碼輸入錯誤");
                message += "分行代碼輸入錯誤\n";
            }
            else
            {
                branchId = cbBranchId.SelectedValue.ToString().Trim();
            }
            if (txtAcct.Text.Trim() == "")
            {
                errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                message += "請輸入轉入帳號\n";
            }
            else
            {
                // Both sides are trimmed and left-padded with zeros to 16 characters, so 123 and
                // 0000123 count as the same account. The first match stops the scan.
                bool dup = false;
                foreach (DataRow ad in _AcctData.Rows)
                {
                    if (ad["InActNo"].ToString().Trim().PadLeft(16, '0') == txtAcct.Text.Trim().PadLeft(16, '0'))
                    {
                        errorProvider1.SetError(txtAcct, "帳號[" + txtAcct.Text.Trim() + "]已重複");
                        message += "帳號[" + txtAcct.Text.Trim() + "]已重複\n";
                        dup = true;
                        break;
                    }
                }
                if (!dup)
                {
                    // Bank 118 accounts must have 14 to 16 characters, followed by the checks
                    // below. Any other bank only needs digits.
                    if (bankId == "118")
                    {
                        string acctNo = txtAcct.Text.Trim();
                        if (acctNo.Length >= 14 && acctNo.Length <= 16)
                        {
                            // An account that starts with 6, 7 or 9 once its leading zeros are
                            // removed, and still has at least 14 characters, passes with no
                            // further checks. For example, 91234567890123 passes, while
                            // 0012345678901234 goes on.
                            if (!((acctNo.TrimStart('0').StartsWith("7") || acctNo.TrimStart('0').StartsWith("9") || acctNo.TrimStart('0').StartsWith("6")) && acctNo.TrimStart('0').Length >= 14))
                            {
                                // A 15- or 16-character number starting with 0 is cut to its last
                                // 14 characters, so index 4 below counts within that form.
                                // Example: 0012345678901234 becomes 12345678901234, whose index 4
                                // is 5, so it goes to MELTAZOAccountValidation.
                                if (acctNo.Substring(0, 1) == "0" && acctNo.Length > 14)
                                    acctNo = acctNo.Substring(acctNo.Length - 14, 14);
                                // The character at index 4 decides the rule: 3, 4, 7 or 8 is
                                // refused; 1 or 2 is refused when the two characters after it are
                                // in the list below; any other value goes to
                                // MELTAZOAccountValidation.
                                if (acctNo.Substring(4,1) == "3" || acctNo.Substring(4,1) == "4" || acctNo.Substring(4,1) == "7" || acctNo.Substring(4,1) == "8")
                                {
                                    errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                                    message += "帳號[" + acctNo + "]格式不正確\n";
                                }
                                else if (acctNo.Substring(4, 1) == "1" || acctNo.Substring(4, 1) == "2")
                                {
                                    // Example: 00001110000000 has 1 at index 4 and 11 after it, so
                                    // it is refused. 00001190000000 has 19, which is not listed,
                                    // so it passes without MELTAZOAccountValidation.
                                    string[] dd = new string[] { "11", "12", "13", "15", "16", "17", "18", "20","21", "22", "23", "53", "54", "55", "56", "57", "58", "60", "61", "66", "67", "98" };
                                    if (dd.Contains(acctNo.Substring(5, 2)))
                                    {
                                        errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                                        message += "帳號[" + acctNo + "]格式不正確\n";
                                    }
                                }
                                else if (!utility.MELTAZOAccountValidation(acctNo))
                                {
                                    errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                                    message += "帳號[" + acctNo + "]格式不正確\n";
                                }
                            }
                        }
                        else
                        {
                            // Reached by bank 118 numbers shorter than 14 or longer than 16
                            // characters.
                            errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                            message += "帳號[" + acctNo + "]格式不正確\n";
                        }
                    }
                    else if (regex.Match(txtAcct.Text.Trim()).Value != txtAcct.Text.Trim())
                    {
                        // Outside bank 118 the account must be all digits, tested by whole-text
                        // match as with regex1.
                        errorProvider1.SetError(txtAcct, "請輸入轉入帳號");
                        message += "帳號[" + txtAcct.Text.Trim() + "]格式不正確\n";
                    }
                }
            }
            // Nothing is added while any check failed; the user corrects the fields and clicks
            // again.
            if (message != "")
            {
                MessageBox.Show(message);
            }
            else
            {
                // The caller's table must have these seven columns. The account is stored trimmed
                // but not zero-padded.
                DataRow dr = _AcctData.NewRow();
                dr["InBankId"] = bankId;
                dr["InActNo"] = txtAcct.Text.Trim();
                dr["InBhId"] = branchId;
                dr["InIdNo"] = txtUnino.Text.Trim();
                dr["InName"] = txtName.Text.Trim();
                dr["InEmail"] = txtEmail.Text.Trim();
                dr["InMemo"] = txtAcctName.Text.Trim();
                _AcctData.Rows.Add(dr);
                // Fields are cleared for another entry and both combos are reset to their blank
                // rows, while the form stays open.
                txtAcct.Text = "";
                txtAcctName.Text = "";
                txtEmail.Text = "";
                txtName.Text = "";
                txtUnino.Text = "";
                cbBankId.SelectedValue = "";
                cbBranchId.SelectedValue ="" ;
                ((frmContactBooksIn)ParentForm).ReLoadData();
            }
        }
       
        /// <summary>
        /// Runs when a bank is picked and returns while nothing is selected. A pick made from a
        /// filtered copy first rebinds the full list, which moves the selection, so the saved id is
        /// selected again before the branch list is built.
        /// </summary>
        private void cbBankId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBankId.SelectedValue == null)
                return;
            string bankId = cbBankId.SelectedValue.ToString();
            if (cbBankId.DataSource != dtBanks)
            {
                cbBankId.DataSource = dtBanks;
            }
            cbBankId.SelectedValue = bankId;
            // Looking up the blank bank "" or an id with no branches gives null, which leaves only
            // the blank branch row.
            SortedList sl = (SortedList)_Branchs[cbBankId.SelectedValue];
            DataTable dt = new DataTable();
            dt.Columns.Add("BranchId");
            dt.Columns.Add("BranchName");
            if (sl != null)
            {
                foreach (string branchId in sl.Keys)
                {
                    // Shown as branch id, dash, name; this is the id-prefix form the branch
                    // TextChanged handler relies on.
                    string branchName = branchId + " - " + sl[branchId].ToString();
                    DataRow dr = dt.NewRow();
                    dr["BranchId"] = branchId;
                    dr["BranchName"] = branchName;
                    dt.Rows.Add(dr);
                }
            }
            DataRow dr1 = dt.NewRow();
            dr1["BranchId"] = "";
            dr1["BranchName"] = "";
            // Unlike the bank list, the blank row goes first here, and value "" selects it.
            dt.Rows.InsertAt(dr1, 0);
            cbBranchId.ValueMember = "BranchId";
            cbBranchId.DisplayMember = "BranchName";
            // Saved before binding so the branch TextUpdate and SelectedIndexChanged handlers
            // filter against this bank's list and restore it.
            dtBranchs = dt;
            cbBranchId.DataSource = dt;
            cbBranchId.SelectedValue = "";
            // Detached first, so the handler stays attached once however often the bank changes.
            cbBranchId.TextUpdate -= new EventHandler(cbBranchId_TextUpdate);
            cbBranchId.TextUpdate += new EventHandler(cbBranchId_TextUpdate);
        }

        /// <summary>
        /// Same filtering as cbBankId_TextUpdate, over dtBranchs. The handler is attached only once
        /// a bank selection has built dtBranchs with its BranchName column.
        /// </summary>
        private void cbBranchId_TextUpdate(object sender, EventArgs e)
        {
            if (cbBranchId.Text.Trim() != "")
            {
                string txt = cbBranchId.Text.Trim();
                string filter = EscapeLikeValue(txt);
                if (dtBranchs.Select("BranchName like '" + filter + "%'").Length == 0 && dtBranchs.Select("BranchName like '%" + filter + "%'").Length > 0)
                {
                    cbBranchId.SelectedIndexChanged -= new EventHandler(cbBranchId_SelectedIndexChanged);
                    cbBranchId.DataSource = dtBranchs.Select("BranchName like '%" + filter + "%'").CopyToDataTable();
                    cbBranchId.SelectedIndexChanged += new EventHandler(cbBranchId_SelectedIndexChanged);
                }
                else
                {
                    if (cbBranchId.DataSource != dtBranchs)
                    {
                        cbBranchId.DataSource = dtBranchs;
                    }
                }
                cbBranchId.SelectedValue = "";
                cbBranchId.Text = txt;
                cbBranchId.Select(cbBranchId.Text.Length, 0);
            }
            else
            {
                if (cbBranchId.DataSource != dtBranchs)
                {
                    cbBranchId.DataSource = dtBranchs;
                }
                cbBranchId.SelectedValue = "";
            }
        }

        private void txtBankId_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A pick from a filtered branch copy rebinds the full branch list, then selects the picked
        /// id again in it.
        /// </summary>
        private void cbBranchId_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBranchId.SelectedValue == null)
                return;
            string BranchId = cbBranchId.SelectedValue.ToString();
            if (cbBranchId.DataSource != dtBranchs)
            {
                cbBranchId.DataSource = dtBranchs;
            }
            cbBranchId.SelectedValue = BranchId;
        }

        /// <summary>
        /// Once at least 3 characters are typed and some item's display text starts with the first
        /// 3, the item whose value equals them is selected. For example, typing 004 selects BankId
        /// 004.
        /// </summary>
        private void cbBankId_TextChanged(object sender, EventArgs e)
        {
            if (cbBankId.Text.Trim().Length >= 3)
            {
                if (cbBankId.FindString(cbBankId.Text.Substring(0, 3)) > -1)
                {
                    cbBankId.SelectedValue = cbBankId.Text.Substring(0, 3);
                }
            }
        }

        /// <summary>
        /// Same for branches with 4 characters; 0012 selects BranchId 0012 when that branch is
        /// listed.
        /// </summary>
        private void cbBranchId_TextChanged(object sender, EventArgs e)
        {
            if (cbBranchId.Text.Trim().Length >= 4)
            {
                if (cbBranchId.FindString(cbBranchId.Text.Substring(0, 4)) > -1)
                {
                    cbBranchId.SelectedValue = cbBranchId.Text.Substring(0, 4);
                }
            }
        }
    }
}
