/*
 * Edits a grid of payment rows whose column set comes from the PaymentType given to the
 * constructor. Init reads ContactBooks.xml, Banks.xml and OutAcnos.xml from the startup folder,
 * builds the bank and branch lookups, the account pop-up menus and the combo-box sources, and then
 * rebuilds the grid columns. Load turns those columns into a string DataTable, fills it from an
 * input file when one was given, and hands grid and table to DataGridViewHelper, which from then
 * on does cut, copy, paste, delete, open and save. Text and Excel imports write into that same
 * bound table, and export validates with DataUtility before saving XML. Most paths that change
 * rows end by recounting the totals labels, and the call order must stay constructor, Init, then
 * Load, because _gvHelper is null until Load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Excel = Microsoft.Office.Interop.Excel;

namespace ObleTix
{
    public partial class frmPaymentData : Form
    {
        /// <summary>
        /// Created only in frmPaymentData_Load, so every toolbar and menu handler that calls it
        /// depends on Load having run first.
        /// </summary>
        DataGridViewHelper _gvHelper;
        /// <summary>
        /// Fixed by the constructor before Init runs; it picks the grid columns, the parsing branch
        /// in Load, the output type in SaveAndOutPut and the open mode in LoadOldData.
        /// </summary>
        PaymentType _pType;

        /// <summary>
        /// First table of ContactBooks.xml, or null when the file yields no table. Init adds an
        /// InBankName column to it, and Load looks up rows by InActNo here to fill e-mail and ID
        /// number.
        /// </summary>
        DataTable _tbContactBooks;
        /// <summary>
        /// Bank id to bank name, filled only from Banks.xml rows whose BranchId is "0000". Keys
        /// come back sorted, and a second "0000" row for the same bank makes SortedList.Add throw
        /// inside Init.
        /// </summary>
        SortedList _tbBanks = new SortedList();
        /// <summary>
        /// Bank id to a SortedList of branch id to name, built from every Banks.xml row whose
        /// BranchId is not "0000". CreateBranchList reads it to fill a row's branch combo.
        /// </summary>
        SortedList _Branchs = new SortedList();
        /// <summary>
        /// Data source of the designer's InBankId combo column; Init fills it with one row per
        /// bank, whose display text joins id and name.
        /// </summary>
        DataTable dtBanks = new DataTable();

        /// <summary>
        /// Row index of the last cell entered, kept by gvPaymentData_CellEnter.
        /// </summary>
        int _row = 0;
        /// <summary>
        /// Row index updated both when a cell is entered and when a row is left.
        /// </summary>
        int _uprow = 0;

        /// <summary>
        /// Stays empty unless the two-argument constructor is used; Load parses the file only when
        /// this is non-empty.
        /// </summary>
        string _inputFile = "";
        string appPath = Application.StartupPath;
        /// <summary>
        /// Maps each grid column's DataPropertyName to its header text. It is filled in Load with
        /// Hashtable.Add, which throws on a repeated key, so no two grid columns may share a
        /// DataPropertyName.
        /// </summary>
        Hashtable headers = new Hashtable();

        /// <summary>
        /// First table of OutAcnos.xml; stays null when that file yields no table.
        /// </summary>
        DataTable _tbOutacnos;

        /// <summary>
        /// Set by initailExcel before a workbook is opened and cleared in the Excel import's
        /// finally block, so each import makes a fresh connection.
        /// </summary>
        Excel.Application _Excel = null;
        // True when initailExcel attached to the user's running Excel, which the import leaves open.
        bool _ExcelAttached = false;

        /// <summary>
        /// The table the helper bound to the grid, read back from DataSource right after the helper
        /// is built.
        /// </summary>
        DataTable gvPaymentDataTBL;

        /// <summary>
        /// A clone of the designer's first grid column, taken in Init before the columns are
        /// cleared. The get...Column builders clone it again, so every text column they return
        /// starts from its settings.
        /// </summary>
        System.Windows.Forms.DataGridViewColumn baseColumn;


        /// <summary>
        /// Built lazily on the first right-click of a row and reused after that.
        /// </summary>
        System.Windows.Forms.ContextMenuStrip contextMenu;
        /// <summary>
        /// The one delete item of the row menu. Its Click is wired in the constructors rather than
        /// when the menu is built, so the handler is attached once per form.
        /// </summary>
        ToolStripMenuItem toolstrip = new ToolStripMenuItem();

        /// <summary>
        /// InitializeComponent must run before Init, because Init fills and rebinds the designer's
        /// controls and columns.
        /// </summary>
        public frmPaymentData(PaymentType pType)
        {
            InitializeComponent();

            toolstrip.Click += new EventHandler(toolstrip_Click);

            _pType = pType;
            Init();
        }

        /// <summary>
        /// Same as the other constructor, but also keeps a file that Load parses into the first
        /// rows of the grid.
        /// </summary>
        public frmPaymentData(PaymentType pType, string inputFile)
        {
            InitializeComponent();

            toolstrip.Click += new EventHandler(toolstrip_Click);

            _pType = pType;
            _inputFile = inputFile;
            Init();
        }

        /// <summary>
        /// Loads the three XML lookup files, builds the menus and combo sources, then replaces the
        /// designer columns with the set for _pType. ReadXml throws when a file is missing, and
        /// nothing here catches it, so the constructor fails with it.
        /// </summary>
        public void Init()
        {
            // The salary/payment choice and the transaction code list only apply to BatchPayment,
            // so every other type hides them.
            if (_pType != PaymentType.BatchPayment)
            {
                rbtnSalary.Visible = false;
                rbtnPayment.Visible = false;
                cbxAPI.Visible = false;
                label4.Visible = false;
            }
            else
            {
                // Index 0 is the "--請選擇--" placeholder. Splitting it on '-' gives an empty first
                // part, which is how the save paths tell that no code was chosen.
                cbxAPI.SelectedIndex = 0;
            }

            DataSet dsContactBooks = new DataSet();
            dsContactBooks.ReadXml(Path.Combine(appPath, "ContactBooks.xml"));
            if (dsContactBooks.Tables.Count > 0) _tbContactBooks = dsContactBooks.Tables[0];
            DataSet dsBanks = new DataSet();
            dsBanks.ReadXml(Path.Combine(appPath, "Banks.xml"));


            // Each Banks.xml row is cast to string by column, so a row missing BankId, BranchId or
            // BankName throws an InvalidCastException on DBNull.
            if (dsBanks.Tables.Count > 0)
            {
                foreach (DataRow dr in dsBanks.Tables[0].Rows)
                {
                    string bankid = (string)dr["BankId"];
                    string branchid = (string)dr["BranchId"];
                    string bankname = (string)dr["BankName"];

                    // Example: rows (012, 0000, A) and (012, 0001, A-1) give _tbBanks["012"] = "A"
                    // and _Branchs["012"]["0001"] = "A-1".
                    if (branchid == "0000")
                        _tbBanks.Add(bankid, bankname);
                    else
                    {
                        // The first branch of a bank creates its inner list; later branches are
                        // added to it, and a repeated branch id throws.
                        if (_Branchs.ContainsKey(bankid))
                        {
                            SortedList bh = (SortedList)_Branchs[bankid];
                            bh.Add(branchid, bankname);
                        }
                        else
                        {
                            SortedList bh = new SortedList();
                            bh.Add(branchid, bankname);
                            _Branchs.Add(bankid, bh);
                        }
                    }
                }
            }

            // Both columns are plain string columns, matching the string ids used as ValueMember.
            dtBanks.Columns.Add("BankId");
            dtBanks.Columns.Add("BankName");

            foreach (string bankid in _tbBanks.Keys)
            {
                // For MultiTransfer the bank id "118" is left out of the list; getInBankIdColumn
                // applies the same filter.
                if (_pType == PaymentType.MultiTransfer && bankid == "118") continue;

                // Display text is id and name joined by " - ", so id "012" with name "A" shows as
                // "012 - A".
                string bankname = bankid + " - " + _tbBanks[bankid];

                DataRow _dr = dtBanks.NewRow();
                _dr["BankId"] = bankid;
                _dr["BankName"] = bankname;

                dtBanks.Rows.Add(_dr);
            }

            // The designer's InBankId column is bound here; initColums later adds this same column
            // object back into the grid.
            InBankId.DataSource = dtBanks;
            InBankId.DisplayMember = "BankName";
            InBankId.ValueMember = "BankId";

            if (_tbContactBooks != null)
            {
                // This derived column is written only for rows that have an account number;
                // skipped rows keep it as DBNull.
                _tbContactBooks.Columns.Add("InBankName");

                for (int i = 0; i < _tbContactBooks.Rows.Count; i++)
                {
                    DataRow dr = _tbContactBooks.Rows[i];

                    // Each nullable field becomes "" so the tooltip below never prints a null.
                    string inBankId = ((dr.IsNull("InBankId") ? "" : (string)dr["InBankId"]));
                    string bankname = "";

                    string branchId = ((dr.IsNull("InBhId") ? "" : (string)dr["InBhId"]));
                    string actno = ((dr.IsNull("InActNo") ? "" : (string)dr["InActNo"]));
                    string idno = ((dr.IsNull("InIdNo") ? "" : (string)dr["InIdNo"]));
                    string inname = ((dr.IsNull("InName") ? "" : (string)dr["InName"]));
                    string inemail = ((dr.IsNull("InEmail") ? "" : (string)dr["InEmail"]));
                    string inmemo = ((dr.IsNull("InMemo") ? "" : (string)dr["InMemo"]));

                    // Contact rows without an account get no menu item, because the item's text is
                    // what a click copies into the grid.
                    if (actno == "") continue;

                    // The SortedList indexer returns null for an unknown bank id, so an unknown id
                    // leaves the bank name as "".
                    if (!string.IsNullOrEmpty((string)_tbBanks[inBankId]))
                        bankname = (string)_tbBanks[inBankId];

                    dr["InBankName"] = bankname;

                    ToolStripMenuItem mnu = new ToolStripMenuItem();
                    // The item name uses the row index, so names can skip numbers where rows were
                    // left out above.
                    mnu.Name = "mnu" + i.ToString();
                    mnu.AutoToolTip = true;
                    mnu.ToolTipText = string.Format("銀行代碼={0}, 銀行名稱={1}, 分行={2}, 帳號={3}, 統編={4}, 戶名={5}, EMail={6}, Memo={7}"
                        , inBankId, bankname, branchId, actno, idno, inname, inemail, inmemo);
                    // The item text is the account alone; mnuContactBooks_ItemClicked copies this
                    // text into the current row's InActNo.
                    mnu.Text = actno;
                    mnuContactBooks.Items.Add(mnu);
                }

                // The menu is shown only when at least one account was added; an empty menu is set
                // invisible.
                if (mnuContactBooks.Items.Count > 0)
                {
                    mnuContactBooks.Visible = true;
                    mnuContactBooks.TopLevel = false;
                    // In .NET a drop-down that is no longer top-level is off the screen; Mono keeps it shown.
                    mnuContactBooks.Hide();
                }
                else
                    mnuContactBooks.Visible = false;
            }
            else
            {
                mnuContactBooks.Visible = false;
            }


            DataSet dsOut = new DataSet();
            // Same missing-file behaviour as the other ReadXml calls: an exception escapes Init.
            dsOut.ReadXml(Path.Combine(appPath, "OutAcnos.xml"));

            // Source table for the OutActNo combo: OutName is the text shown and OutActNo is the
            // stored value.
            DataTable oldtb = new DataTable();
            oldtb.Columns.Add("OutName");
            oldtb.Columns.Add("OutActNo");

            if (dsOut.Tables.Count > 0)
            {
                _tbOutacnos = dsOut.Tables[0];

                // Here the counter moves only when an item is added, so these item names run
                // without gaps.
                int i = 0;
                foreach (DataRow dr in _tbOutacnos.Rows)
                {
                    string actno = ((dr.IsNull("OutActNo") ? "" : (string)dr["OutActNo"]));
                    string memo = ((dr.IsNull("OutMemo") ? "" : (string)dr["OutMemo"]));

                    if (actno == "") continue;

                    ToolStripMenuItem mnu = new ToolStripMenuItem();
                    mnu.Name = "mnu" + i.ToString();
                    mnu.AutoToolTip = true;
                    mnu.ToolTipText = string.Format("帳號={0}, Memo={1}", actno, memo);
                    mnu.Text = actno;
                    mnuOutAcnos.Items.Add(mnu);

                    i++;
                }

                // The combo list is built in a second pass over all rows, including rows whose
                // account is empty and got no menu item.
                foreach (DataRow dr in _tbOutacnos.Rows)
                {
                    DataRow olddr = oldtb.NewRow();

                    // The label puts the memo in brackets when it has non-blank text, otherwise
                    // the account's name; account "123" named "A" with a blank memo shows as
                    // "123(A)".
                    if (dr["OutMemo"] == null || dr["OutMemo"].ToString().Trim() == "")
                    {
                        olddr["OutName"] = dr["OutActNo"].ToString() + "(" + dr["OutName"].ToString() + ")";
                    }
                    else
                    {
                        olddr["OutName"] = dr["OutActNo"].ToString() + "(" + dr["OutMemo"].ToString() + ")";
                    }                    

                    olddr["OutActNo"] = dr["OutActNo"];
                    oldtb.Rows.Add(olddr);
                }




                // Like the contact menu, this one stays visible only when it has items.
                if (mnuOutAcnos.Items.Count > 0)
                {
                    mnuOutAcnos.Visible = true;
                    mnuOutAcnos.TopLevel = false;
                    // In .NET a drop-down that is no longer top-level is off the screen; Mono keeps it shown.
                    mnuOutAcnos.Hide();
                }
                else
                    mnuOutAcnos.Visible = false;
            }
            else
            {
                mnuOutAcnos.Visible = false;
            }

            // The combo is bound even when OutAcnos.xml had no table, in which case the list is
            // empty.
            OutActNo.DataSource = oldtb;
            OutActNo.DisplayMember = "OutName";
            OutActNo.ValueMember = "OutActNo";


            // The clone has to be taken before Clear, since Columns[0] no longer exists once the
            // designer columns are removed.
            baseColumn = (DataGridViewColumn)this.gvPaymentData.Columns[0].Clone();
            gvPaymentData.Columns.Clear();

            // Adds the columns for _pType; Load later turns these columns into the table's schema
            // in the same order.
            this.initColums();

        }

        /// <summary>
        /// Builds a separate OutActNo combo column whose cell template has its own account list,
        /// read through DataGridViewHelper.Open in MyOutAccounts mode, and labels each account the
        /// same way Init does.
        /// </summary>
        private DataGridViewComboBoxColumn getOutAcnoColumn()
        {
            DataGridViewComboBoxColumnEx dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumnEx();
            dataGridViewComboBoxColumn1.HeaderText = "轉出帳號";
            dataGridViewComboBoxColumn1.Name = "OutActNo";
            dataGridViewComboBoxColumn1.DataPropertyName = "OutActNo";
            dataGridViewComboBoxColumn1.DropDownStyle = ComboBoxStyle.DropDown;
            dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.Width = 250;


            //加入寄出帳號
            DataGridViewComboBoxCell dataGridViewComboBoxCell1 = new DataGridViewComboBoxCell();

            DataTable dtOutAccounts = new DataTable();
            dtOutAccounts.Columns.Add("OutName");
            dtOutAccounts.Columns.Add("OutActNo");

            // The account file is read again here, on each call, rather than taken from
            // _tbOutacnos.
            DataTable dtOutAcnos = DataGridViewHelper.Open(System.IO.Path.Combine(Application.StartupPath, "OutAcnos.xml"), InputType.MyOutAccounts);

            foreach (DataRow dr in dtOutAcnos.Rows)
            {
                DataRow olddr = dtOutAccounts.NewRow();

                // The same memo-or-name bracket rule as Init, so both account lists show identical
                // text.
                if (dr["OutMemo"] == null || dr["OutMemo"].ToString().Trim() == "")
                {
                    olddr["OutName"] = dr["OutActNo"].ToString() + "(" + dr["OutName"].ToString() + ")";
                }
                else
                {
                    olddr["OutName"] = dr["OutActNo"].ToString() + "(" + dr["OutMemo"].ToString() + ")";
                }

                olddr["OutActNo"] = dr["OutActNo"];
                dtOutAccounts.Rows.Add(olddr);
            }

            dataGridViewComboBoxCell1.DataSource = dtOutAccounts;
            dataGridViewComboBoxCell1.DisplayMember = "OutName";
            dataGridViewComboBoxCell1.ValueMember = "OutActNo";

            // The data source sits on the cell template, so each cell made from this column starts
            // with the same list.
            dataGridViewComboBoxColumn1.CellTemplate = dataGridViewComboBoxCell1;

            return dataGridViewComboBoxColumn1;
        }

        /// <summary>
        /// Text column for the payer's own note, limited to 50 characters through the cell
        /// template.
        /// </summary>
        private DataGridViewColumn getOutMemoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "我的註記";
            column.Name = "OutMemo";
            column.DataPropertyName = "OutMemo";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 50;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;

            column.CellTemplate = cell;

            return column;
        }

        /// <summary>
        /// Builds an InBankId combo column with its own bank table, using the same "118" filter and
        /// "id - name" text as Init's dtBanks.
        /// </summary>
        private DataGridViewComboBoxColumn getInBankIdColumn()
        {


            DataGridViewComboBoxColumnEx dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumnEx();
            dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.HeaderText = "轉入銀行代碼";
            dataGridViewComboBoxColumn1.Name = "InBankId";
            dataGridViewComboBoxColumn1.DataPropertyName = "InBankId";
            dataGridViewComboBoxColumn1.DropDownStyle = ComboBoxStyle.DropDown;
            dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewComboBoxColumn1.Width = 200;

            DataGridViewComboBoxCell dataGridViewComboBoxCell1 = new DataGridViewComboBoxCell();


            DataTable dtBanks = new DataTable();
            dtBanks.Columns.Add("BankId");
            dtBanks.Columns.Add("BankName");

            foreach (string bankid in _tbBanks.Keys)
            {
                if (_pType == PaymentType.MultiTransfer && bankid == "118") continue;

                DataRow _dr = dtBanks.NewRow();
                _dr["BankId"] = bankid;
                _dr["BankName"] = bankid + " - " + _tbBanks[bankid];

                dtBanks.Rows.Add(_dr);
            }

            dataGridViewComboBoxCell1.DataSource = dtBanks;
            dataGridViewComboBoxCell1.DisplayMember = "BankName";
            dataGridViewComboBoxCell1.ValueMember = "BankId";

            dataGridViewComboBoxColumn1.CellTemplate = dataGridViewComboBoxCell1;

            return dataGridViewComboBoxColumn1;
        }

        /// <summary>
        /// Plain text column for the payee bank name, with no input length limit.
        /// </summary>
        private DataGridViewColumn getInBankNameColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "轉入銀行名稱";
            column.Name = "InBankName";
            column.DataPropertyName = "InBankName";
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            column.CellTemplate = cell;



            return column;
        }

        /// <summary>
        /// The branch combo starts with an empty template; each row's list is filled later by
        /// CreateBranchList when the bank changes or a value fails to match.
        /// </summary>
        private DataGridViewComboBoxColumn getInBhIdColumn(DataGridViewColumn baseColumn)
        {


            DataGridViewComboBoxColumnEx dataGridViewComboBoxColumn1 = new DataGridViewComboBoxColumnEx();
            dataGridViewComboBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.HeaderText = "轉入分行";
            dataGridViewComboBoxColumn1.Name = "InBhId";
            dataGridViewComboBoxColumn1.DataPropertyName = "InBhId";
            dataGridViewComboBoxColumn1.DropDownStyle = ComboBoxStyle.DropDown;
            dataGridViewComboBoxColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            dataGridViewComboBoxColumn1.Resizable = DataGridViewTriState.True;
            dataGridViewComboBoxColumn1.Width = 200;

            DataGridViewComboBoxCell dataGridViewComboBoxCell1 = new DataGridViewComboBoxCell();


            dataGridViewComboBoxColumn1.CellTemplate = dataGridViewComboBoxCell1;

            return dataGridViewComboBoxColumn1;
        }

        /// <summary>
        /// Payee name, up to 37 characters; initColums cuts this to 20 and renames the header for
        /// BatchPayment.
        /// </summary>
        private DataGridViewColumn getInNameColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "收款人戶名";
            column.Name = "InName";
            column.DataPropertyName = "InName";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 37;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }

        /// <summary>
        /// Payee ID number, up to 11 characters; initColums uses this builder rather than
        /// getInIdNoColumn, which sets 10 for the same InIdNo field.
        /// </summary>
        private DataGridViewColumn getInIdnoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "收款人統一編號";
            column.Name = "InIdNo";
            column.DataPropertyName = "InIdNo";


            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 11;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }

        /// <summary>
        /// Payee account number, up to 16 characters.
        /// </summary>
        private DataGridViewColumn getInAcnoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "轉入帳號";
            column.DataPropertyName = "InActNo";
            column.Name = "InActNo";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 16;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Amount column bound to InAmt, up to 12 characters and right-aligned; TotalRowCntAndAmt
        /// prefers InAmt when summing.
        /// </summary>
        private DataGridViewColumn getInAmtColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "轉入金額";
            column.Name = "InAmt";
            column.DataPropertyName = "InAmt";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 12;

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style = style;

            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Same as the InAmt column but bound to TrnAmt, the amount field of the BatchPayment
        /// layout.
        /// </summary>
        private DataGridViewColumn getTrnAmtColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "轉入金額";
            column.Name = "TrnAmt";
            column.DataPropertyName = "TrnAmt";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 12;

            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = DataGridViewContentAlignment.MiddleRight;
            cell.Style = style;

            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Payee e-mail, up to 50 characters.
        /// </summary>
        private DataGridViewColumn getInEMailColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "收款人電子郵件";
            column.DataPropertyName = "InEmail";
            column.Name = "InEmail";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 50;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Payee memo, up to 37 characters.
        /// </summary>
        private DataGridViewColumn getInMemoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "附言";
            column.Name = "InMemo";
            column.DataPropertyName = "InMemo";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 37;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Notice text, up to 20 characters; the BatchPayment file's memo bytes go into this field.
        /// </summary>
        private DataGridViewColumn getInEmailMemoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "通知內容";
            column.Name = "InEmailMemo";
            column.DataPropertyName = "InEmailMemo";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 20;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }

        /// <summary>
        /// Scheduled date, up to 10 characters, used only by the two Pre types.
        /// </summary>
        private DataGridViewColumn getTranDateColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "預約日期";
            column.Name = "TranDate";
            column.DataPropertyName = "TranDate";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 10;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }
        /// <summary>
        /// Same field as getInIdnoColumn but with a 10-character limit; initColums does not call
        /// it.
        /// </summary>
        private DataGridViewColumn getInIdNoColumn(DataGridViewColumn baseColumn)
        {
            DataGridViewColumn column = (DataGridViewColumn)baseColumn.Clone();

            column.HeaderText = "收款人統編";
            column.Name = "InIdNo";
            column.DataPropertyName = "InIdNo";

            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
            cell.MaxInputLength = 10;
            column.CellTemplate = cell;
            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            column.Resizable = DataGridViewTriState.True;
            return column;
        }

        /// <summary>
        /// Builds the grid's table from the current columns, one string column per grid column in
        /// grid order. The imports depend on that order, since they pair table column i with grid
        /// column i.
        /// </summary>
        private void frmPaymentData_Load(object sender, EventArgs e)
        {
            DataTable tb = new DataTable(_pType.ToString());
            foreach (DataGridViewColumn dc in gvPaymentData.Columns)
            {
                tb.Columns.Add(dc.DataPropertyName);
                headers.Add(dc.DataPropertyName, dc.HeaderText);
            }

            // Only the BatchPayment and BatchTransfer types parse an input file; for any other
            // type the reader opens and nothing is read.
            if (_inputFile != "")
            {
                StreamReader srDataFile = null;
                try
                {
                    // The file is read as big5, so the byte offsets below count big5 bytes, in
                    // which each Chinese character takes two bytes.
                    srDataFile = new StreamReader(_inputFile, Encoding.GetEncoding("big5"));
                    string strErrMsg = "";

                    switch (_pType)
                    {
                        // Fixed-width records of exactly 120 bytes. Lines whose first byte is not
                        // "2" are skipped with no message.
                        case (PaymentType.BatchPayment):

                            int linecnt = 0;
                            while (srDataFile.Peek() > -1)
                            {
                                string strLine = srDataFile.ReadLine();
                                byte[] btLine = Encoding.GetEncoding("big5").GetBytes(strLine);
                                string actno = "";
                                decimal amt = 0;
                                string email = "";
                                string memo = "";

                                // The counter rises before any check, so error numbers match the
                                // line's position in the file, skipped lines included.
                                linecnt++;

                                if (btLine.Length != 120) // 格式驗證
                                {
                                    strErrMsg += "第" + linecnt.ToString() + "筆資料長度不正確\n";
                                    continue;
                                }

                                if (Byte2String(btLine, 0, 1) == "2")
                                {
                                    // The account is bytes 26–39. The amount is twelve
                                    // whole-number bytes from 40 and two decimal bytes from 52,
                                    // joined by '.'.
                                    actno = Byte2String(btLine, 26, 14);

                                    // Example: "000000012345" and "25" become "000000012345.25",
                                    // which parses to 12345.25 and is stored below as "12345".
                                    if (!decimal.TryParse(Byte2String(btLine, 40, 12) + "." + Byte2String(btLine, 52, 2), out amt))
                                    {
                                        strErrMsg += "第" + linecnt.ToString() + "筆資料金額格式不正確\n";
                                        continue;
                                    }

                                    // Memo is bytes 88–99, trimmed, and is written to InEmailMemo.
                                    memo = Byte2String(btLine, 88, 12).Trim();

                                    if (_tbContactBooks != null)
                                    {
                                        // The first contact row with the same account supplies the
                                        // e-mail; without a match the e-mail stays "".
                                        DataRow[] drs = _tbContactBooks.Select("InActNo='" + actno + "'"); // 透過帳號抓出收款人email

                                        if (drs.Length > 0)
                                        {
                                            email = (drs[0].IsNull("InEmail") ? "" : (string)drs[0]["InEmail"]);
                                        }
                                    }

                                    DataRow dr = tb.NewRow();

                                    dr["InActNo"] = actno;
                                    dr["TrnAmt"] = amt.ToString("0");
                                    dr["InEmail"] = email;
                                    dr["InEmailMemo"] = memo;

                                    tb.Rows.Add(dr);
                                }
                            }
                            break;

                        // Comma-separated lines that need at least 16 fields: field 2 is bank plus
                        // branch, 3 the account, 4 the name, 5 the amount, and 16, when present,
                        // the memo.
                        case (PaymentType.BatchTransfer):
                            linecnt = 0;
                            while (srDataFile.Peek() > -1)
                            {
                                string[] datas = srDataFile.ReadLine().Split(new char[] { ',' });
                                string bankid = "";
                                string branchid = "";
                                string actno = "";
                                string idno = "";
                                decimal amt = 0;
                                string email = "";
                                string inName = "";
                                string memo = "";

                                linecnt++;

                                if (datas.Length < 16) // 格式驗證
                                {
                                    strErrMsg += "第" + linecnt.ToString() + "筆資料長度不正確\n";
                                    continue;
                                }

                                actno = datas[3].Trim(); // 收款人帳號
                                inName = datas[4].Trim(); // 戶名
                                if (datas.Length >= 17)
                                {
                                    memo = datas[16].Trim(); // 附言
                                }

                                // A line with a bad amount is dropped before the bank field is
                                // even checked.
                                if (!decimal.TryParse(datas[5], out amt))
                                {
                                    strErrMsg += "第" + linecnt.ToString() + "筆資料金額格式不正確\n";
                                    continue;
                                }

                                // The bank field must be exactly 7 characters; "0121234" splits
                                // into bank "012" and branch "1234".
                                if (datas[2].Length == 7)
                                {
                                    bankid = datas[2].Substring(0, 3);
                                    branchid = datas[2].Substring(3, 4);
                                }
                                else
                                {
                                    strErrMsg += "第" + linecnt.ToString() + "筆資料轉入銀行格式不正確\n";
                                    continue;
                                }

                                // The ID number, like the e-mail, comes only from a matching
                                // contact row, since the file line has no such field used here.
                                if (_tbContactBooks != null)
                                {
                                    DataRow[] drs = _tbContactBooks.Select("InActNo='" + actno + "'"); // 透過帳號抓出收款人email

                                    if (drs.Length > 0)
                                    {
                                        email = (drs[0].IsNull("InEmail") ? "" : (string)drs[0]["InEmail"]);
                                        idno = (drs[0].IsNull("InIdNo") ? "" : (string)drs[0]["InIdNo"]);
                                    }
                                }

                                DataRow dr = tb.NewRow();

                                dr["InActNo"] = actno;
                                dr["InAmt"] = amt.ToString("0");
                                dr["InEmail"] = email;
                                dr["InIdNo"] = idno;
                                dr["InBankId"] = bankid;
                                dr["InBhId"] = branchid;
                                dr["InName"] = inName;
                                dr["InMemo"] = memo;

                                tb.Rows.Add(dr);
                            }
                            break;
                    }

                    srDataFile.Close();
                    srDataFile.Dispose();

                    // The error is thrown only after every line has been read, so rows that passed
                    // are already in tb and still load; the catch below only shows the list.
                    if (strErrMsg != "")
                        throw new Exception(strErrMsg + "錯誤資料將於此批檔案中剔除。");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("匯入資料發生錯誤!!(請檢查您選擇匯入的檔案內容)\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    // Disposes the reader when an exception skipped the Close above.
                    if (srDataFile != null) srDataFile.Dispose();
                }
            }

            // The helper binds tb to the grid, so from here on the grid's DataSource is the table
            // that every other handler reads.
            _gvHelper = new DataGridViewHelper(gvPaymentData, tb);
            gvPaymentDataTBL = (DataTable)this.gvPaymentData.DataSource;
            this.TotalRowCntAndAmt();
        }

        private void tsbCut_Click(object sender, EventArgs e)
        {
            // Cut and paste change the row set, so the totals are recounted; copy does not change
            // it.
            _gvHelper.Cut();
            this.TotalRowCntAndAmt();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            _gvHelper.Copy();
        }

        private void tsbPaste_Click(object sender, EventArgs e)
        {
            _gvHelper.Paste();
            this.TotalRowCntAndAmt();
        }

        private void tspSave_Click(object sender, EventArgs e)
        {
            this.label1.Focus();
            this.SaveAndOutPut();
        }

        /// <summary>
        /// Exports the grid. Rows are validated first, and for BatchPayment with the payment radio
        /// a transaction code is also required. BatchTransfer rows are split into bank "118" rows
        /// and all other rows, and each group may be saved to its own file; every other type goes
        /// through SaveAndOutPut.
        /// </summary>
        private void tsbOutport_Click(object sender, EventArgs e)
        {
            this.label1.Focus();

            DataUtility _DataVal = new DataUtility();

            string errHint = _DataVal.DataValidation(this.gvPaymentData, this._pType, "");

            if (_pType == PaymentType.BatchPayment)
            {
                if (this.rbtnPayment.Checked)
                {
                    string _API_Name = "";
                    if (this.cbxAPI.SelectedItem != null)
                        _API_Name = ((string)this.cbxAPI.SelectedItem).Split(new char[] { '-' })[0];

                    if (_API_Name == "")
                    {
                        errHint += "請選擇交易代碼!!\n";
                    }
                }
            }

            if (errHint == "")
            {
                if (_pType == PaymentType.BatchTransfer)
                {
                    string outFile1 = "";
                    string outFile2 = "";
                    string apiAcno = "";

                    DataTable src_02 = (DataTable)this.gvPaymentData.DataSource;
                    // Clone copies only the schema, so both tables start empty with the grid
                    // table's string columns.
                    DataTable src_02_1 = src_02.Clone();
                    DataTable src_02_2 = src_02.Clone();

                    if (src_02_2.Columns.Contains("InAmt"))
                    {
                        // Renaming does not move the column, so the index-based copy below still
                        // lines up with the source row.
                        src_02_2.Columns["InAmt"].ColumnName = "TrnAmt";
                    }

                    foreach (DataRow dr in src_02.Rows)
                    {
                        if (dr["InBankId"].ToString() == "118")
                        {
                            DataRow newdr = src_02_1.NewRow();

                            for (int i = 0; i < src_02_1.Columns.Count; i++)
                            {
                                // Every column of the grid table is a string column, since Load
                                // added them by name only, so the cast holds, and a null becomes
                                // "".
                                newdr[i] = (dr.IsNull(i) ? "" : (string)dr[i]);
                            }
                            src_02_1.Rows.Add(newdr);
                        }
                        else
                        {
                            DataRow newdr = src_02_2.NewRow();

                            for (int i = 0; i < src_02_2.Columns.Count; i++)
                            {
                                newdr[i] = (dr.IsNull(i) ? "" : (string)dr[i]);
                            }
                            src_02_2.Rows.Add(newdr);
                        }
                    }
                    //先卡是否有自己
                    if (src_02_1.Rows.Count > 0)
                    {

                        if (MessageBox.Show("是否要儲存其他自行轉帳檔案?", "晨星企業付款編輯工具", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            frmSelPaymentType selForm = new frmSelPaymentType();
                            selForm.PaymentType = OutputType.BatchPayment;
                            // apiAcno is read even when the selection form is cancelled; the file
                            // dialog is shown only on OK.
                            this.DialogResult = selForm.ShowDialog();
                            apiAcno = selForm.API_ACNO;
                            if (this.DialogResult == DialogResult.OK)
                            {
                                dlgSave.Filter = "XML檔案|*.xml";
                                dlgSave.FileName = "";
                                dlgSave.Title = "匯出其他自行轉帳檔案";
                                this.DialogResult = dlgSave.ShowDialog();
                                outFile1 = dlgSave.FileName;
                                // A cancelled dialog clears the file name, which is how each group
                                // marks itself as not to be saved.
                                if (this.DialogResult == DialogResult.Cancel) outFile1 = "";
                            }
                        }
                    }

                    //再卡他行
                    if (src_02_2.Rows.Count > 0)
                    {
                        if (MessageBox.Show("是否要儲存他行匯款檔案?", "晨星企業付款編輯工具", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            dlgSave.Filter = "XML檔案|*.xml";
                            dlgSave.FileName = "";
                            dlgSave.Title = "匯出他行匯款檔案";

                            this.DialogResult = dlgSave.ShowDialog();
                            outFile2 = dlgSave.FileName;
                            if (this.DialogResult == DialogResult.Cancel) outFile2 = "";
                        }
                    }
                    //如果兩個檔名都空白就不必輸出
                    if (outFile1 != "" || outFile2 != "")
                    {
                        if (!src_02_2.Columns.Contains("FeeTypeName")) src_02_2.Columns.Add("FeeTypeName");
                        if (!src_02_2.Columns.Contains("InEmailMemo")) src_02_2.Columns.Add("InEmailMemo");

                        foreach (DataRow dr in src_02_2.Rows)
                        {
                            // Every other-bank row gets the same fee-type text.
                            dr["FeeTypeName"] = "付方";
                        }

                        if (!src_02_1.Columns.Contains("InName"))
                        {
                            src_02_1.Columns.Add("InName");
                        }

                        // These renames give the same-bank table the TrnAmt and InEmailMemo names
                        // that the BatchPayment columns use.
                        if (src_02_1.Columns.Contains("InAmt"))
                        {
                            src_02_1.Columns["InAmt"].ColumnName = "TrnAmt";
                        }

                        if (src_02_1.Columns.Contains("InMemo"))
                        {
                            src_02_1.Columns["InMemo"].ColumnName = "InEmailMemo";
                        }

                        _gvHelper.Save(outFile1, outFile2, src_02_1, src_02_2, OutputType.BatchTransfer, apiAcno);

                        MessageBox.Show("資料儲存成功 !!");
                    }
                }
                else
                {
                    this.SaveAndOutPut();
                }
            }
            else
            {
                // On validation errors nothing is saved; the collected messages are shown instead.
                MessageBox.Show(errHint, "資料錯誤", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Appends rows from a fixed-width text file. The byte layout of each field comes from
        /// MySettings.xml, under the node named after _pType, where each Field gives ColName, Memo,
        /// a 1-based Start and a Length.
        /// </summary>
        private void tspImport_Click(object sender, EventArgs e)
        {
            try
            {
                dlgOpen.Filter = "文字檔|*.txt";
                dlgOpen.FileName = "";
                this.DialogResult = dlgOpen.ShowDialog();
                if (this.DialogResult == DialogResult.Cancel) return;

                string fileName = dlgOpen.FileName;
                DataTable tb = new DataTable();

                tb.Columns.Add("ColName");
                tb.Columns.Add("Memo");
                tb.Columns.Add("Start");
                tb.Columns.Add("Length");

                XmlDocument doc = new XmlDocument();
                doc.Load(System.IO.Path.Combine(Application.StartupPath, "MySettings.xml"));

                XmlNode xnSetting = doc.SelectSingleNode("Settings");
                XmlNode xnPaymentType = xnSetting.SelectSingleNode(_pType.ToString());
                // A missing Settings or type node makes SelectSingleNode return null, and the next
                // call throws into the outer catch, which shows the error.
                XmlNodeList xnlFields = xnPaymentType.SelectNodes("Field");

                foreach (XmlNode xn in xnlFields)
                {
                    DataRow dr = tb.NewRow();

                    dr["ColName"] = xn.Attributes["ColName"].Value;
                    dr["Memo"] = xn.Attributes["Memo"].Value;
                    dr["Start"] = xn.Attributes["Start"].Value;
                    dr["Length"] = xn.Attributes["Length"].Value;

                    tb.Rows.Add(dr);
                }

                // Reading and the byte conversion below both use Encoding.Default, so Start and
                // Length count bytes in the system code page.
                StreamReader srDataFile = new StreamReader(fileName, Encoding.Default);
                DataTable srcTable = (DataTable)this.gvPaymentData.DataSource;

                int f = 0;
                string errHint = "";
                while (srDataFile.Peek() > -1)
                {
                    f++;
                    byte[] bLine = Encoding.Default.GetBytes(srDataFile.ReadLine());

                    string ColName = ""; // 儲存格欄名
                    string banid = "";
                    string branchid = "";

                    try
                    {
                        string actno = "";
                        // The InActNo layout must exist; without it drs[0] throws and every line
                        // is reported as an error.
                        DataRow[] drs = tb.Select("ColName='InActNo'");

                        // Start is 1-based: Start 5 with Length 3 reads bytes 4, 5 and 6.
                        int start = Convert.ToInt32(drs[0]["Start"].ToString()) - 1; // 起始位置 (剔除檔頭)
                        int len = Convert.ToInt32(drs[0]["Length"].ToString());  // 字串長度

                        actno = this.GetValue(bLine, start, len);

                        DataRow dr = srcTable.NewRow();

                        // Table column i is paired with grid column i for the header shown in
                        // error messages, which relies on Load having built the table in grid
                        // order.
                        for (int i = 0; i < srcTable.Columns.Count; i++)
                        {
                            string colName = srcTable.Columns[i].ColumnName;
                            ColName = this.gvPaymentData.Columns[i].HeaderText;

                            // TrnAmt takes the layout of InAmt and InEmailMemo that of InMemo, so
                            // one settings node serves both naming sets.
                            if (colName == "TrnAmt")
                            {
                                drs = tb.Select("ColName='InAmt'");
                            }
                            else if (colName == "InEmailMemo")
                            {
                                drs = tb.Select("ColName='InMemo'");
                            }
                            else
                            {
                                drs = tb.Select("ColName='" + colName + "'");
                            }

                            // A field with an empty Start or Length is skipped and stays DBNull; a
                            // column with no Field entry at all throws on drs[0], and the line is
                            // reported.
                            if ((string)drs[0]["Start"] == "" || (string)drs[0]["Length"] == "")
                            {
                                continue; // 檢查有無位置設定
                            }

                            start = int.Parse(drs[0]["Start"].ToString()) - 1; // 起始位置 (剔除檔頭)
                            len = int.Parse(drs[0]["Length"].ToString());  // 字串長度

                            if (colName == "InAmt" || colName == "TrnAmt")
                            {
                                // Amounts are stored with thousands separators, so "0001234"
                                // becomes "1,234"; a blank or non-numeric amount throws and drops
                                // the line.
                                dr[colName] = decimal.Parse(this.GetValue(bLine, start, len)).ToString("#,0");
                            }
                            else if (colName == "InBankId")
                            {
                                banid = this.GetValue(bLine, start, len).Trim();
                                // Bank ids keep at most 3 characters and branch ids at most 4,
                                // after trimming.
                                dr[colName] = (banid.Length > 3 ? banid.Substring(0, 3) : banid);
                            }
                            else if (colName == "InBhId")
                            {
                                branchid = this.GetValue(bLine, start, len).Trim();
                                dr[colName] = (branchid.Length > 4 ? branchid.Substring(0, 4) : branchid);
                            }
                            else
                                dr[colName] = this.GetValue(bLine, start, len);

                        }

                        // A row is added only after all of its columns parsed, so any exception
                        // leaves the whole line out.
                        srcTable.Rows.Add(dr);

                        // When this is the table's only row, its bank and branch cells are set
                        // again to the trimmed values, without the length cut.
                        if (srcTable.Rows.Count == 1 && srcTable.Columns.Contains("InBankId"))
                        {
                            srcTable.Rows[0]["InBankId"] = banid;
                        }

                        if (srcTable.Rows.Count == 1 && srcTable.Columns.Contains("InBhId"))
                        {
                            srcTable.Rows[0]["InBhId"] = branchid;
                        }

                        // 最前最後各多加一行，將空白資料那一列刪除
                        if (gvPaymentData.RowCount - srcTable.Rows.Count == 2)
                        {
                            gvPaymentData.Rows.RemoveAt(gvPaymentData.RowCount - 2);
                        }
                    }
                    catch (Exception ex)
                    {
                        // ColName holds the header of the column being read when the error came;
                        // it is "" when the InActNo step failed.
                        errHint += "第" + f.ToString() + "筆資料[" + ColName + "]匯入發生錯誤：" + ex.Message + "\n";
                    }
                }
                srDataFile.Close();
                if (errHint != "")
                    System.Windows.Forms.MessageBox.Show("匯入資料發生錯誤!!(請檢查您選擇匯入的檔案內容)\n" + errHint + "錯誤資料將於此批檔案中剔除。", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("匯入資料發生錯誤!!(請檢查您選擇匯入的檔案內容)\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // Runs after errors too, but a cancelled file dialog returns before reaching it.
            this.TotalRowCntAndAmt();
        }

        /// <summary>
        /// Decodes a byte range with the system code page; a range past the end of the line throws
        /// ArgumentOutOfRangeException, which the caller's per-line catch reports.
        /// </summary>
        private string GetValue(byte[] src, int start, int len)
        {
            try
            {
                return Encoding.Default.GetString(src, start, len);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves the grid to an XML file chosen by the user, through the helper, with an output
        /// type picked from _pType. For BatchPayment with the payment radio checked a transaction
        /// code is required first.
        /// </summary>
        private void SaveAndOutPut()
        {
            TotalRowCntAndAmt();

            string API_Name = "";

            if (_pType == PaymentType.BatchPayment)
            {
                if (rbtnPayment.Checked)
                {
                    // The placeholder item splits to "", so an unchosen code stops here before any
                    // dialog opens.
                    if (cbxAPI.SelectedItem != null)
                        API_Name = ((string)cbxAPI.SelectedItem).Split(new char[] { '-' })[0];
                    if (API_Name == "")
                    {
                        MessageBox.Show("請選擇交易代碼!!");
                        return;
                    }
                }

            }

            dlgSave.Filter = "XML檔案|*.xml";
            this.DialogResult = dlgSave.ShowDialog();

            if (this.DialogResult == DialogResult.Cancel) return;

            // An OK with an empty file name saves nothing and shows nothing.
            if (dlgSave.FileName != "")
            {
                try
                {
                    switch (_pType)
                    {
                        case (PaymentType.BatchPayment):
                            // The salary radio saves as OutputType.Salary with an empty code,
                            // since the code is read only for the payment radio.
                            _gvHelper.Save(dlgSave.FileName, (rbtnSalary.Checked ? OutputType.Salary : OutputType.BatchPayment), API_Name);
                            break;
                        case (PaymentType.BatchTransfer):
                            _gvHelper.Save(dlgSave.FileName, OutputType.BatchTransfer, "");
                            break;
                        case (PaymentType.MultiPayment):
                            _gvHelper.Save(dlgSave.FileName, OutputType.MultiPayment, "");
                            break;
                        case (PaymentType.MultiTransfer):
                            _gvHelper.Save(dlgSave.FileName, OutputType.MultiTransfer, "");
                            break;
                        // The Pre types save with the same output types as their Multi types.
                        case (PaymentType.PreMultiPayment):
                            _gvHelper.Save(dlgSave.FileName, OutputType.MultiPayment, "");
                            break;
                        case (PaymentType.PreMultiTransfer):
                            _gvHelper.Save(dlgSave.FileName, OutputType.MultiTransfer, "");
                            break;
                    }

                    MessageBox.Show("資料儲存成功 !!");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Recounts the totals on each cell entry, so the labels follow edits once a cell is left.
        /// </summary>
        private void gvPaymentData_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            _row = e.RowIndex;

            if (_row != _uprow)
            {
                _uprow = _row;
            }

            TotalRowCntAndAmt();
        }

        /// <summary>
        /// Loads a saved XML file into the grid through the helper, using the input type that
        /// matches _pType. For BatchPayment the returned transaction code also sets the radios and
        /// the code list.
        /// </summary>
        public void LoadOldData(string loadFile)
        {
            try
            {
                switch (_pType)
                {
                    case (PaymentType.BatchPayment):
                        string API_NAME = _gvHelper.Open(gvPaymentData, loadFile, InputType.BatchPayment, false);
                        // A non-empty code means the file was a payment file. Checking rbtnPayment
                        // raises its handler, which resets the list to index 0, so the matching
                        // item has to be chosen after that.
                        if (API_NAME != "")
                        {
                            rbtnSalary.Checked = false;
                            rbtnPayment.Checked = true;
                            for (int i = 0; i < cbxAPI.Items.Count; i++)
                            {
                                if (((string)cbxAPI.Items[i]).Length >= 3)
                                {
                                    // Items are matched by their first three characters: code
                                    // "201" picks "201-代發薪資", and the placeholder's "--請" never
                                    // matches.
                                    if (((string)cbxAPI.Items[i]).Substring(0, 3) == API_NAME)
                                    {
                                        cbxAPI.SelectedItem = cbxAPI.Items[i];
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            rbtnSalary.Checked = true;
                            rbtnPayment.Checked = false;
                        }
                        break;

                    case (PaymentType.BatchTransfer):
                        _gvHelper.Open(gvPaymentData, loadFile, InputType.BatchTransfer, false);
                        break;
                    case (PaymentType.MultiPayment):
                        _gvHelper.Open(gvPaymentData, loadFile, InputType.MultiPayment, false);
                        break;
                    case (PaymentType.MultiTransfer):
                        _gvHelper.Open(gvPaymentData, loadFile, InputType.MultiTransfer, false);
                        break;
                    case (PaymentType.PreMultiPayment):
                        _gvHelper.Open(gvPaymentData, loadFile, InputType.PreMultiPayment, false);
                        break;
                    case (PaymentType.PreMultiTransfer):
                        _gvHelper.Open(gvPaymentData, loadFile, InputType.PreMultiTransfer, false);
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("開起舊檔發生錯誤！\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }

            TotalRowCntAndAmt();
        }

        /// <summary>
        /// Decodes a big5 byte range; begin and length count bytes, as the fixed offsets in Load
        /// assume.
        /// </summary>
        private string Byte2String(byte[] srcByte, int beginIndex, int length)
        {
            return Encoding.GetEncoding("big5").GetString(srcByte, beginIndex, length);
        }

        private void gvPaymentData_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            _uprow = e.RowIndex;
        }

        /// <summary>
        /// Counts the bound table's rows and sums InAmt, or TrnAmt when there is no InAmt. Values
        /// that fail to parse add 0, and default parsing accepts thousands separators, so "1,234"
        /// and "abc" total 1234. Any exception, such as a null DataSource before Load, is swallowed
        /// and the labels show the figures reached so far.
        /// </summary>
        private void TotalRowCntAndAmt()
        {
            int cnt = 0;
            decimal amt = 0;

            try
            {
                DataTable dt = (DataTable)gvPaymentData.DataSource;

                cnt = dt.Rows.Count;


                if (cnt > 0)
                {
                    decimal decAmt;
                    foreach (DataRow dr in dt.Rows)
                    {
                        decAmt = 0;

                        if (dt.Columns.Contains("InAmt"))
                        {

                            decimal.TryParse(dr["InAmt"].ToString(), out decAmt);
                        }
                        else if (dt.Columns.Contains("TrnAmt"))
                        {
                            decimal.TryParse(dr["TrnAmt"].ToString(), out decAmt);
                        }

                        amt += decAmt;
                    }

                }
            }
            catch (Exception)
            {
            }

            // Example: 2 rows totalling 1234 show "2 筆" and "1,234 元".
            lblCnt.Text = cnt.ToString("#,0") + " 筆";
            lblAmt.Text = amt.ToString("#,0") + " 元";
        }

        /// <summary>
        /// A new bank choice rebuilds that row's branch list and clears the branch, but only in
        /// grids that have a branch column.
        /// </summary>
        private void gvPaymentData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (gvPaymentData.Columns[e.ColumnIndex].Name == "InBankId" && gvPaymentData.Columns.Contains("InBhId"))
            {
                string bankid = gvPaymentData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                DataGridViewComboBoxCell bhIdCell = (DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBhId"];

                CreateBranchList(bankid, "", bhIdCell);
            }
        }

        /// <summary>
        /// Fills one branch cell's combo from _Branchs. A bank with branches gets "id - name" items
        /// and keeps the given branch id; an unknown bank gets an empty list and an empty value.
        /// </summary>
        private void CreateBranchList(string bankid, string branchid, DataGridViewComboBoxCell bhCell)
        {
            SortedList bh = (SortedList)_Branchs[bankid];

            DataTable bhDataTable = new DataTable();
            bhDataTable.Columns.Add("BranchId");
            bhDataTable.Columns.Add("BranchName");

            if (bh != null)
            {
                foreach (string branchId in bh.Keys)
                {
                    string branchname = branchId + " - " + bh[branchId].ToString();

                    DataRow _dr = bhDataTable.NewRow();
                    _dr["BranchId"] = branchId;
                    _dr["BranchName"] = branchname;

                    bhDataTable.Rows.Add(_dr);
                }
                bhCell.Value = branchid;
            }
            else
                bhCell.Value = "";

            bhCell.ValueMember = "BranchId";
            bhCell.DisplayMember = "BranchName";
            // The data source is set last, after the value and the member names.
            bhCell.DataSource = bhDataTable;
        }


        /// <summary>
        /// Handles combo values that are not in their list, such as ids from a loaded or imported
        /// file. A missing bank or branch id is added to its list with the id as its own display
        /// text, and the cell is set to it, so the row keeps the value instead of raising the error
        /// again.
        /// </summary>
        private void gvPaymentData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (gvPaymentData.Columns[e.ColumnIndex].Name == "InBhId")
            {
                // Both cell values are turned into strings, so a null bank or branch value throws
                // here.
                string bankid = gvPaymentData.Rows[e.RowIndex].Cells["InBankId"].Value.ToString();
                string branchid = gvPaymentData.Rows[e.RowIndex].Cells["InBhId"].Value.ToString();

                DataGridViewComboBoxCell bhCell = (DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBhId"];
                // The branch list is rebuilt for the row's current bank and keeps the stored
                // branch id as the value.
                CreateBranchList(bankid, branchid, bhCell);

                DataTable dtBank = (DataTable)((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).DataSource;

                // A bank id not yet in the list is added, then reselected and the grid redrawn so
                // that cell shows it.
                if (dtBank.Select("BankId='" + bankid + "'").Length == 0)
                {
                    DataRow dr = dtBank.NewRow();
                    dr[0] = bankid;
                    dr[1] = bankid;

                    dtBank.Rows.Add(dr);

                    ((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).Value = bankid;
                    gvPaymentData.Refresh();
                    ((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).Selected = true;
                }

                DataTable dtBranch = (DataTable)((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBhId"]).DataSource;

                if (dtBranch.Select("BranchId='" + branchid + "'").Length == 0)
                {
                    DataRow dr = dtBranch.NewRow();
                    dr[0] = branchid;
                    dr[1] = branchid;

                    dtBranch.Rows.Add(dr);
                    ((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["inBhId"]).Value = branchid;
                }
            }

            // Runs for InBankId errors and also after the InBhId block above, when the column is
            // the bank column.
            if (gvPaymentData.Columns[e.ColumnIndex].Name == "InBankId")
            {
                string bankid = gvPaymentData.Rows[e.RowIndex].Cells["InBankId"].Value.ToString();

                DataTable dtBank = (DataTable)((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).DataSource;

                if (dtBank.Select("BankId='" + bankid + "'").Length == 0)
                {
                    DataRow dr = dtBank.NewRow();
                    dr[0] = bankid;
                    dr[1] = bankid;

                    dtBank.Rows.Add(dr);

                    ((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).Value = bankid;
                    gvPaymentData.Refresh();
                    ((DataGridViewComboBoxCell)gvPaymentData.Rows[e.RowIndex].Cells["InBankId"]).Selected = true;
                }
            }
        }

        /// <summary>
        /// Replaces all grid rows with a sheet from an Excel workbook. The sheet is read from A2 to
        /// its last used cell, so row 1 is treated as a header, and sheet column i fills table
        /// column i. Unlike the text import, a cell that fails to parse leaves only that field
        /// empty and the row is still added.
        /// </summary>
        private void tspImportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                dlgOpen.Filter = "Excel 活頁簿 (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls";
                dlgOpen.FileName = "";
                this.DialogResult = dlgOpen.ShowDialog();
                if (this.DialogResult == DialogResult.Cancel) return;

                string fileName = dlgOpen.FileName;
                string[] sheetName = null;
                string errHint = "";
                Excel.Workbook workbook = null;
                Excel.Worksheet workSheet = null;
                Excel.Range range = null;
                try
                {
                    this.initailExcel();
                    // The workbook opens read-only; the 0 is the UpdateLinks argument.
                    workbook = _Excel.Workbooks.Open(dlgOpen.FileName, 0, true);
                    sheetName = new string[workbook.Sheets.Count];

                    int i = 0;
                    foreach (Excel.Worksheet sheet in workbook.Sheets)
                    {
                        sheetName[i] = sheet.Name;
                        i++;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("請檢查是否有安裝Excel軟體." + ex.Message);
                    return;
                }

                if (sheetName == null || sheetName.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Execl中未有工作表");
                    ((Excel._Workbook)workbook).Close();
                    // Excel is quit only when this code started it; an instance it attached to is
                    // left running.
                    if (!_ExcelAttached) _Excel.Quit();
                    return;
                }

                frmExcelWorkType form = new frmExcelWorkType(sheetName);
                this.DialogResult = form.ShowDialog();

                string selectFileName = "";
                if (this.DialogResult == DialogResult.OK)
                {
                    selectFileName = form.WorkType;
                }
                else
                {
                    ((Excel._Workbook)workbook).Close();
                    if (!_ExcelAttached) _Excel.Quit();
                    return;
                }

                // The sheet is looked up by the name chosen in frmExcelWorkType.
                workSheet = (Excel.Worksheet)workbook.Sheets[selectFileName];
                DataSet ds = new DataSet();


                try
                {
                    range = workSheet.get_Range("A2");
                    Excel.Range endrange = workSheet.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell);

                    Excel.Range arRange = workSheet.get_Range(range, endrange);

                    // For a range of more than one cell Value2 gives a 1-based two-dimensional
                    // array. If A2 is already the last cell it is not an array, arrData is null,
                    // and the catch shows its message.
                    object[,] arrData = arRange.Value2 as object[,];
                    long colCnt = arrData.GetLongLength(1);
                    long rowCnt = arrData.GetLongLength(0);

                    DataTable dt = new System.Data.DataTable();
                    for (int colIndex = 1; colIndex <= colCnt; colIndex++)
                    {
                        dt.Columns.Add(colIndex.ToString());
                    }

                    for (int rowIndex = 1; rowIndex <= rowCnt; rowIndex++)
                    {

                        DataRow dr = dt.NewRow();
                        for (int colIndex = 1; colIndex <= colCnt; colIndex++)
                        {
                            // Empty cells become "", and every other value is stored as its
                            // ToString text.
                            dr[colIndex - 1] = arrData[rowIndex, colIndex] == null ? "" : arrData[rowIndex, colIndex].ToString();
                        }
                        dt.Rows.Add(dr);
                    }
                    ds.Tables.Add(dt);
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("請檢查是否有安裝Excel軟體");
                }
                finally
                {
                    ((Excel._Workbook)workbook).Close();
                    workbook = null;

                    if (!_ExcelAttached) _Excel.Quit();
                   // Clearing the field makes the next import go through initailExcel again.
                   _Excel = null;
                }

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >= 1)
                {
                    DataTable srcTable = (DataTable)this.gvPaymentData.DataSource;
                    // The sheet needs at least as many columns as the grid; for example a grid of
                    // 8 columns rejects a sheet of 6, and extra sheet columns are ignored.
                    if (srcTable.Columns.Count > ds.Tables[0].Columns.Count)
                    {
                        System.Windows.Forms.MessageBox.Show("工作表欄位不符請查看匯入Excel格式說明");
                        return;
                    }

                    int xlcount = 0;
                    // Existing rows are cleared only once the sheet has passed the checks above.
                    srcTable.Rows.Clear();

                    for (int irow = 0; irow < ds.Tables[0].Rows.Count; irow++)
                    {
                        bool isDataRowBlank = false;
                        for (int icol = 0; icol < ds.Tables[0].Columns.Count; icol++)
                        {
                            // The flag turns true at the first cell holding non-whitespace text,
                            // so only rows whose cells are all blank are dropped.
                            if (ds.Tables[0].Rows[irow][icol] != null && ds.Tables[0].Rows[irow][icol].ToString().Trim() != "")
                            {
                                isDataRowBlank = true;
                                break;
                            }
                        }

                        if (!isDataRowBlank) //丟棄掉空白列
                            continue;

                        // Error numbers count only non-blank sheet rows, not sheet row numbers.
                        xlcount++;
                        DataRow dr = srcTable.NewRow();

                        string ColName = ""; // 儲存格欄名
                        string banid = "";
                        string branchid = "";

                        for (int i = 0; i < srcTable.Columns.Count; i++)
                        {
                            try
                            {
                                string colName = srcTable.Columns[i].ColumnName;
                                ColName = this.gvPaymentData.Columns[i].HeaderText;

                                // Amounts are reformatted with thousands separators, as in the
                                // text import; an amount that fails to parse leaves that field
                                // empty.
                                if (colName == "InAmt" || colName == "TrnAmt")
                                    dr[colName] = decimal.Parse(ds.Tables[0].Rows[irow][i].ToString()).ToString("#,0");
                                else if (colName == "InBankId")
                                {
                                    banid = ds.Tables[0].Rows[irow][i].ToString().Trim();
                                    // The same 3-character bank and 4-character branch cut as the
                                    // text import.
                                    dr[colName] = (banid.Length > 3 ? banid.Substring(0, 3) : banid);
                                }
                                else if (colName == "InBhId")
                                {
                                    branchid = ds.Tables[0].Rows[irow][i].ToString().Trim();
                                    dr[colName] = (branchid.Length > 4 ? branchid.Substring(0, 4) : branchid);
                                }
                                else
                                    dr[colName] = ds.Tables[0].Rows[irow][i].ToString();
                            }
                            catch (Exception ex)
                            {
                                errHint += "第" + xlcount.ToString() + "筆資料[" + ColName + "]匯入發生錯誤：" + ex.Message + "\n";
                            }
                        }

                        // 最前最後各多加一行，將空白資料那一列刪除
                        if (gvPaymentData.RowCount - srcTable.Rows.Count == 2)
                        {
                            gvPaymentData.Rows.RemoveAt(gvPaymentData.RowCount - 2);
                        }

                        srcTable.Rows.Add(dr);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("工作表裡無作何資料");
                    return;
                }

                if (errHint != "")
                    System.Windows.Forms.MessageBox.Show("匯入資料發生錯誤!!(請檢查您選擇匯入的檔案內容)\n" + errHint + "錯誤資料將於此批檔案中剔除。", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("匯入資料發生錯誤!!(請檢查您選擇匯入的檔案內容)\n" + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            this.TotalRowCntAndAmt();
        }

        /// <summary>
        /// Finds or starts an Excel instance in _Excel. If any process is named "EXCEL" it tries to
        /// attach to the running instance and marks _ExcelAttached; otherwise, or if attaching
        /// fails, it starts a new one. Whichever instance is used ends up visible.
        /// </summary>
        private void initailExcel()
        {
            bool isProcessFound = false; //又沒找到 Excel程序
            // Reset on every call, so a stale true cannot keep a newly started instance from being
            // quit.
            _ExcelAttached = false;

            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Length; i++) //依次序尋遍程序
            {
                Process p = processes[i];
                if (p.ProcessName == "EXCEL")
                {
                    isProcessFound = true;
                    break; //只要偵查到有 Excel  執行程序就會偵查到
                }
            }

            if (!isProcessFound)
            {
                _Excel = new Excel.Application();
                _Excel.Visible = false;
            }
            else
            {
                try
                {
                    Object obj = System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                    _Excel = obj as Excel.Application;
                    _Excel.Visible = false;
                    _ExcelAttached = true;
                }
                catch (Exception)
                {
                    _Excel = new Excel.Application();
                    _Excel.Visible = false;
                }
            }

            _Excel.Visible = true;

        }

        /// <summary>
        /// Init gives these menus an item per account, its Text the account; a click writes the
        /// account into the current row.
        /// </summary>
        private void mnuContactBooks_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every column set includes InActNo, so this mostly guards against an empty grid with
            // no current row.
            if (gvPaymentData.CurrentRow != null && gvPaymentData.Columns.Contains("InActNo"))
                gvPaymentData.CurrentRow.Cells["InActNo"].Value = e.ClickedItem.Text;
        }

        private void mnuOutAcnos_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // BatchPayment and BatchTransfer grids have no OutActNo column, so clicks there do
            // nothing.
            if (gvPaymentData.CurrentRow != null && gvPaymentData.Columns.Contains("OutActNo"))
                gvPaymentData.CurrentRow.Cells["OutActNo"].Value = e.ClickedItem.Text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The account form gets the grid itself and the payment type, and this form is set as
            // its ParentForm.
            frmAddMyAcct form = new frmAddMyAcct(this.gvPaymentData,this._pType);
            form.ParentForm = this;

            this.DialogResult = form.ShowDialog();
        }
        /// <summary>
        /// Adds the columns for each payment type and sets the window title. OutActNo, InBankId and
        /// InBhId are the designer column objects bound in Init; all other columns are built from
        /// baseColumn. A type missing from this switch gets no columns.
        /// </summary>
        private void initColums()
        {
            switch (this._pType)
            {
                case (PaymentType.BatchPayment):
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getTrnAmtColumn(this.baseColumn));
                    DataGridViewColumn tmp = this.getInNameColumn(this.baseColumn);
                    ((DataGridViewTextBoxCell)tmp.CellTemplate).MaxInputLength = 20;
                    tmp.HeaderText = "戶名";
                    this.gvPaymentData.Columns.Add(tmp);
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEmailMemoColumn(this.baseColumn));
                    this.Text = "薪資及本行自行轉帳";
                    break;
                case (PaymentType.MultiPayment):
                    this.gvPaymentData.Columns.Add(this.OutActNo);
                    this.gvPaymentData.Columns.Add(this.getOutMemoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.InBankId);
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAmtColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.Text = "多筆轉帳";
                    break;
                case (PaymentType.MultiTransfer):
                    this.gvPaymentData.Columns.Add(this.OutActNo);
                    this.gvPaymentData.Columns.Add(this.InBankId);
                    this.gvPaymentData.Columns.Add(this.InBhId);
                    this.gvPaymentData.Columns.Add(this.getInIdnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInNameColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAmtColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInMemoColumn(this.baseColumn));
                    // MultiTransfer and PreMultiTransfer place the payer note last, while the
                    // Multi and PreMulti payment types place it second.
                    this.gvPaymentData.Columns.Add(this.getOutMemoColumn(this.baseColumn));
                    this.Text = "多筆匯款";
                    break;
                case (PaymentType.BatchTransfer):
                    this.gvPaymentData.Columns.Add(this.InBankId);
                    this.gvPaymentData.Columns.Add(this.InBhId);
                    this.gvPaymentData.Columns.Add(this.getInIdnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInNameColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAmtColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInMemoColumn(this.baseColumn));
                    this.Text = "整批匯款";
                    break;
                case (PaymentType.PreMultiPayment):
                    this.gvPaymentData.Columns.Add(this.OutActNo);
                    this.gvPaymentData.Columns.Add(this.getOutMemoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.InBankId);
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAmtColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getTranDateColumn(this.baseColumn));
                    this.Text = "預約多筆轉帳";
                    break;
                case (PaymentType.PreMultiTransfer):
                    this.gvPaymentData.Columns.Add(this.OutActNo);
                    this.gvPaymentData.Columns.Add(this.InBankId);
                    this.gvPaymentData.Columns.Add(this.InBhId);
                    this.gvPaymentData.Columns.Add(this.getInIdnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInNameColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAcnoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInAmtColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getTranDateColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInEMailColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getInMemoColumn(this.baseColumn));
                    this.gvPaymentData.Columns.Add(this.getOutMemoColumn(this.baseColumn));
                    this.Text = "預約多筆匯款";
                    break;
            }
        }

        /// <summary>
        /// Only recounts the totals labels.
        /// </summary>
        public void ReLoadData()
        {
            this.TotalRowCntAndAmt();
        }

        private void rbtnSalary_CheckedChanged(object sender, EventArgs e)
        {
            // The salary radio never uses a transaction code, so the list is disabled.
            cbxAPI.Enabled = false;
        }

        private void rbtnPayment_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when this radio is checked and again when it is unchecked, so
            // the list goes back to the placeholder whenever the choice changes in either
            // direction.
            cbxAPI.Enabled = true;
            cbxAPI.SelectedIndex = 0;
        }

        private void tspLoad_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns; any other result loads the chosen file.
            dlgOpen.Filter = "XML檔案|*.xml";
            this.DialogResult = dlgOpen.ShowDialog();
            if (this.DialogResult == DialogResult.Cancel) return;

            string oldFile = dlgOpen.FileName;

            this.LoadOldData(oldFile);
        }

        /// <summary>
        /// Gives every row the same one-item delete menu and selects the right-clicked row before
        /// the menu opens.
        /// </summary>
        private void gvPaymentData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            if (contextMenu == null)
            {
                contextMenu = new System.Windows.Forms.ContextMenuStrip();
                toolstrip.Text = "刪除";                
                contextMenu.Items.Add(toolstrip);
            }

            e.ContextMenuStrip = contextMenu;
            gvPaymentData.Rows[e.RowIndex].Selected = true;
        }

        void toolstrip_Click(object sender, EventArgs e)
        {
            // Deletion goes through the helper, then the totals are recounted.
            _gvHelper.Del();
            this.TotalRowCntAndAmt();
        }

        private void gvPaymentData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index -1 is the row header. Clicking it switches to keystroke/F2 editing and
            // ends any edit, so selecting a row does not open a cell editor.
            if (e.ColumnIndex == -1)
            {
                gvPaymentData.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                gvPaymentData.EndEdit();
            }
            else
            {
                // A click on a real cell brings back edit-on-enter and starts editing at once.
                if (gvPaymentData.EditMode != DataGridViewEditMode.EditOnEnter)
                {
                    gvPaymentData.EditMode = DataGridViewEditMode.EditOnEnter;
                    gvPaymentData.BeginEdit(false);
                }
            }
        }
    }
}
