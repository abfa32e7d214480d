/*
 * Shows the payee list kept in ContactBooks.xml beside the executable in a grid, relabels its
 * columns in Chinese, and lets the user add, delete and save entries. Load must run first: it
 * builds the helper that delete and save both use, and it binds the table that the add dialog
 * edits directly.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// The payees of ContactBooks.xml: added through frmAddAcct, which checks them, removed with
    /// 刪除, written back with 儲存.
    /// </summary>
    public partial class frmContactBooksIn : Form
    {
        DataGridViewHelper _gvHelper;
        /// <summary>
        /// Load and save share this one path, so saving overwrites the file that was read.
        /// </summary>
        string _fileName = Path.Combine(Application.StartupPath, "ContactBooks.xml");

        public frmContactBooksIn()
        {
            InitializeComponent();
        }

        private void frmContactBooksIn_Load(object sender, EventArgs e)
        {
            _gvHelper = new DataGridViewHelper(gvContactBooks, DataGridViewHelper.Open(_fileName, InputType.MyInAccounts));
            gvContactBooks.Columns["InBankId"].HeaderText = "銀行";
            gvContactBooks.Columns["InBhId"].HeaderText = "分行";
            gvContactBooks.Columns["InActNo"].HeaderText = "轉入帳號";
            gvContactBooks.Columns["InIdNo"].HeaderText = "統一編號";
            gvContactBooks.Columns["InName"].HeaderText = "戶名";
            gvContactBooks.Columns["InEmail"].HeaderText = "電子郵件";
            gvContactBooks.Columns["InMemo"].HeaderText = "我的帳戶名稱";
        }

        /// <summary>
        /// Called by frmAddAcct after it has added a row to the table.
        /// </summary>
        public void ReLoadData()
        {
            gvContactBooks.Refresh();
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets the grid's own table, so rows it adds are already bound and only
            // need a repaint.
            frmAddAcct form = new frmAddAcct((DataTable)gvContactBooks.DataSource);
            form.ParentForm = this;
            form.ShowDialog();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            _gvHelper.Del();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The confirmation appears only once Save returns without throwing.
            _gvHelper.Save(_fileName, OutputType.MyAccount, "");
            MessageBox.Show("資料儲存成功 !!");
        }
    }
}
