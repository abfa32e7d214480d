/*
 * Lets the user pick one of their own saved incoming accounts from ContactBooks.xml, optionally
 * narrowed by account, ID number or name, and append it with an amount and memo as a new row of
 * the table bound to a caller's grid. The constructor reads Banks.xml into a bank table and
 * per-bank branch lists. Load labels each account with its bank and branch and binds the combo
 * box. Selecting an entry fills the detail labels, and Add validates the input, copies fields into
 * whichever columns the target table has, and asks the parent form to reload. ParentForm is read
 * by Load and Add, so it should be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace ObleTix
{
	public partial class frmAddMyAcct : Form
	{
		/// <summary>
		/// Banks.xml and ContactBooks.xml are both resolved against the startup folder rather than
		/// the working directory.
		/// </summary>
		private string appPath = Application.StartupPath;
		private DataTable dtBanks = new DataTable();
		/// <summary>
		/// Bank id to bank name, taken from the rows whose BranchId is "0000".
		/// </summary>
		private SortedList _Banks = new SortedList();
		/// <summary>
		/// Bank id to a SortedList of branch id to branch name, built from every other row.
		/// </summary>
		private SortedList _Branchs = new SortedList();
		private DataTable dtAcct = new DataTable();
		public frmAddMyAcct(DataGridView dgv, PaymentType ptype)
		{
			InitializeComponent();
			this._Ptype = ptype;
			this._Data = (DataTable)dgv.DataSource;
			this._dgv = dgv;

			DataSet myDataSet = new DataSet();
			myDataSet.ReadXml(Path.Combine(appPath, "Banks.xml"));
			DataRow newRow;
			string bankid, branchid, bankName;
			SortedList branchs;
			// SortedList.Add throws on a duplicate key, so a bank id listed twice with branch
			// "0000", or a branch id repeated within one bank, stops construction.
			foreach (var row in myDataSet.Tables[0].Rows)
			{
				newRow = (DataRow)row;
				bankid = (string)newRow["BankId"];
				branchid = (string)newRow["BranchId"];
				bankName = (string)newRow["BankName"];

				if (branchid == "0000")
					this._Banks.Add(bankid, bankName);
				else
				{
					if (this._Branchs.ContainsKey(bankid))
					{
						branchs = (SortedList)this._Branchs[bankid];
						branchs.Add(branchid, bankName);
					}
					else
					{
						branchs = new SortedList();
						branchs.Add(branchid, bankName);
						this._Branchs.Add(bankid, branchs);
					}
				}
			}

			this.dtBanks.Columns.Add("BankId");
			this.dtBanks.Columns.Add("BankName");
			// SortedList keys come out sorted, so dtBanks is ordered by bank id; bank "A1" named
			// "X" becomes the row "A1" / "A1 - X".
			foreach (var key in this._Banks.Keys)
			{
				bankid = (string)key;
				bankName = bankid + " - " + this._Banks[bankid].ToString();
				newRow = this.dtBanks.NewRow();
				newRow["BankId"] = bankid;
				newRow["BankName"] = bankName;
				this.dtBanks.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside '...' in a DataTable.Select filter, e.g.
		/// O'Neil becomes O''Neil.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// For LIKE patterns, wildcard and bracket characters are wrapped in brackets so they match
		/// literally, e.g. "5*" becomes "5[*]", and quotes are doubled as in EscapeFilterValue.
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

		private void frmAddMyAcct_Load(object sender, EventArgs e)
		{
			this.dtAcct = DataGridViewHelper.Open(Path.Combine(appPath, "ContactBooks.xml"), InputType.MyInAccounts);
			this.dtAcct.Columns.Add("DisplayName");
			this.dtAcct.Columns.Add("BankName");
			// When the parent is frmPaymentData2, the memo is limited to 7 characters.
			if (ParentForm is frmPaymentData2)
			{
				this.txtMemo.MaxLength = 7;
			}
			foreach (DataRow row in this.dtAcct.Rows)
			{
				//批次的帳號可能小於實際為戶
				if (this._Ptype == PaymentType.BatchPayment)
				{
					if (ParentForm is frmPaymentData2)
					{
						// An account number longer than 14 characters that still fits in 14 once
						// leading zeros are stripped is cut to its last 14, e.g. "00000" followed
						// by "1234567890123" (18 characters) becomes "01234567890123".
						if (row["InActNo"].ToString().Trim().Length > 14 &&
							row["InActNo"].ToString().Trim().TrimStart('0').Length <= 14)
						{
							row["InActNo"] = row["InActNo"].ToString().Trim().Substring(row["InActNo"].ToString().Trim().Length - 14);
						}
					}
				}

				string bankName = "";
				// An unknown bank or branch yields just "銀行名稱:" plus bank id and branch id run
				// together; a known branch also appends " - " and the branch name.
				DataRow[] existRows = this.dtBanks.Select("BankId='" + EscapeFilterValue(row["InBankId"].ToString()) + "'");
				if (existRows.Length == 0)
				{
					bankName = "銀行名稱:" + row["InBankId"].ToString() + row["InBhId"].ToString();
				}
				else
				{
					SortedList branch = (SortedList)this._Branchs[row["InBankId"].ToString()];
					if (branch != null && branch.ContainsKey(row["InBhId"].ToString()))
					{
						bankName = "銀行名稱:" + row["InBankId"].ToString() + row["InBhId"].ToString() + " - " + branch[row["InBhId"].ToString()].ToString();
					}
					else
						bankName = "銀行名稱:" + row["InBankId"].ToString() + row["InBhId"].ToString();
				}

				// DisplayName shows the account's memo when it has one, otherwise the bank label.
				if (row["InMemo"] == null || row["InMemo"].ToString().Trim() == "")
				{
					row["DisplayName"] = row["InActNo"].ToString() + "(" + bankName + ")";
				}
				else
					row["DisplayName"] = row["InActNo"].ToString() + "(" + row["InMemo"].ToString() + ")";
				row["BankName"] = bankName;
			}

			//當批次交易時只顯示銀行代號118的帳號
			if (this._Ptype == PaymentType.BatchPayment)
			{
				// Batch payments keep only bank 118 accounts; Clone keeps the schema when none
				// match, because CopyToDataTable throws on an empty set.
				if (this.dtAcct.Select("InBankId='118'").Length == 0)
					this.dtAcct = this.dtAcct.Clone();
				else
					this.dtAcct = this.dtAcct.Select("InBankId='118'").CopyToDataTable();
			}

			// A blank first row lets the combo start with no account; its empty InActNo makes the
			// selection handler clear the details and Add report a missing account.
			this.dtAcct.Rows.InsertAt(this.dtAcct.NewRow(), 0);
			this.cbAcno.DisplayMember = "DisplayName";
			this.cbAcno.ValueMember = "InActNo";
			this.cbAcno.DataSource = this.dtAcct;
		}

		private void btnQuery_Click(object sender, EventArgs e)
		{
			string searchText = "";
			if (this.txtAcct.Text.Trim() != "")
			{
				// Non-blank boxes are ANDed, e.g. account "12" and name "Lee" give "InActNo like
				// '%12%' and InName like '%Lee%'".
				searchText = "InActNo like '%" + EscapeLikeValue(this.txtAcct.Text.Trim()) + "%'";
			}

			if (this.txtUnino.Text.Trim() != "")
			{
				if (searchText != "")
				{
					searchText += " and ";
				}
				searchText = searchText + "InIdNo like '%" + EscapeLikeValue(this.txtUnino.Text.Trim()) + "%'";
			}

			if (this.txtName.Text.Trim() != "")
			{
				if (searchText != "")
				{
					searchText += " and ";
				}
				searchText = searchText + "InName like '%" + EscapeLikeValue(this.txtName.Text.Trim()) + "%'";
			}

			if (searchText == "")
			{
				// With no criteria the full dtAcct, which still has its blank first row, is bound
				// again.
				this.cbAcno.DataSource = this.dtAcct;
			}
			else
			{
				DataTable myDtAcct;
				// Empty results are handled with Clone as in Load, and each filtered table gets
				// its own blank first row.
				if (this.dtAcct.Select(searchText).Length == 0)
					myDtAcct = this.dtAcct.Clone();
				else
					myDtAcct = this.dtAcct.Select(searchText).CopyToDataTable();

				myDtAcct.Rows.InsertAt(myDtAcct.NewRow(), 0);
				this.cbAcno.DataSource = myDtAcct;
			}
			InitData();
		}

		private void InitData()
		{
			this.lblActName2.Text = "";
			this.lblBankName2.Text = "";
			this.lblEmail2.Text = "";
			this.lblInMemo2.Text = "";
			this.lblId2.Text = "";
			this.txtMemo.Text = "";
			this.txtAmt.Text = "";
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			this.errorProvider1.SetError(this.txtAmt, "");
			this.errorProvider1.SetError(this.cbAcno, "");
			string errMessage = "";
			// Every error is collected first so a single message box lists them all.
			if (this.cbAcno.SelectedValue == null || this.cbAcno.SelectedValue.ToString().Trim() == "")
			{
				this.errorProvider1.SetError(this.cbAcno, "請選擇轉入帳號");
				errMessage += "請選擇轉入帳號\n";
			}

			long amt = 0;
			if (this.txtAmt.Text.Trim() == "")
			{
				this.errorProvider1.SetError(this.txtAmt, "請輸入金額");
				errMessage += "請輸入金額\n";
			}
			else if (!long.TryParse(this.txtAmt.Text.Trim(), out amt))
			{
				this.errorProvider1.SetError(this.txtAmt, "金額格式輸入錯誤");
				errMessage += "金額格式輸入錯誤\n";
			}
			if (errMessage != "")
			{
				MessageBox.Show(errMessage);
				return;
			}
			// The account is looked up in dtAcct, not the bound table, which works for filtered
			// lists too because their rows are copies of dtAcct rows.
			DataRow acctRow = this.dtAcct.Select("InActNo='" + EscapeFilterValue(this.cbAcno.SelectedValue.ToString()) + "'")[0];
			DataRow dr = this._Data.NewRow();
			// Target tables differ in columns, so each field is written only if its column exists;
			// the memo fills both InMemo and InEmailMemo, and format "0" writes the amount as a
			// plain integer.
			if(this._Data.Columns.Contains("InBankId"))
				dr["InBankId"] = acctRow["InBankId"];
			if (this._Data.Columns.Contains("InActNo"))
				dr["InActNo"] = this.cbAcno.SelectedValue.ToString();
			if (this._Data.Columns.Contains("InBhId"))
				dr["InBhId"] = acctRow["InBhId"];
			if (this._Data.Columns.Contains("InIdNo"))
				dr["InIdNo"] = acctRow["InIdNo"];
			if (this._Data.Columns.Contains("InName"))
				dr["InName"] = acctRow["InName"];
			if (this._Data.Columns.Contains("InEmail"))
				dr["InEmail"] = acctRow["InEmail"];
			if(this._Data.Columns.Contains("InMemo"))
				dr["InMemo"] = this.txtMemo.Text.Trim();
			if (this._Data.Columns.Contains("InEmailMemo"))
				dr["InEmailMemo"] = this.txtMemo.Text.Trim();

			if (this._Data.Columns.Contains("InAmt"))
				dr["InAmt"] = amt.ToString("0");
			if (this._Data.Columns.Contains("TrnAmt"))
				dr["TrnAmt"] = amt.ToString("0");

			// When the grid shows its new-row placeholder and has as many rows as the table, the
			// table's last row is taken to back that placeholder and is removed before the new row
			// is added.
			DataGridViewRow lastRow = null;
			foreach (DataGridViewRow row in _dgv.Rows)
			{
				if (row.IsNewRow)
				{
					lastRow = row;
				}
			}
			if (lastRow != null && this._dgv.Rows.Count == this._Data.Rows.Count)
			{
				this._Data.Rows.RemoveAt(this._Data.Rows.Count - 1);
			}
			this._Data.Rows.Add(dr);
			MessageBox.Show("新增成功");
			this.cbAcno.SelectedValue = "";
			// Any parent that is not frmPaymentData is cast to frmPaymentData2.
			if (this.ParentForm is frmPaymentData)
			{
				((frmPaymentData)this.ParentForm).ReLoadData();
			}
			else
				((frmPaymentData2)this.ParentForm).ReLoadData();
		}

		public Form ParentForm
		{
			get
			{
				return this._ParentForm;
			}
			set
			{
				this._ParentForm = value;
			}
		}

		private void cbAcno_SelectedIndexChanged(object sender, EventArgs e)
		{
			// No selection, or the blank row, clears the details; a real account fills the labels
			// and resets amount and memo.
			if (this.cbAcno.SelectedIndex != -1 && this.cbAcno.SelectedValue != null && this.cbAcno.SelectedValue.ToString().Trim() != "")
			{
				DataRow acctRow = this.dtAcct.Select("InActNo='" + EscapeFilterValue(this.cbAcno.SelectedValue.ToString()) + "'")[0];
				this.lblActName2.Text = acctRow["InName"].ToString();
				this.lblBankName2.Text = acctRow["BankName"].ToString();
				this.lblEmail2.Text = acctRow["InEmail"].ToString();
				this.lblId2.Text = acctRow["InIdNo"].ToString();
				this.txtMemo.Text = "";
				this.txtAmt.Text = "";
			}
			else
			{
				InitData();
			}
		}
	}
}
