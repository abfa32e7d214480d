/*
 * Loads the payer accounts into the grid through a helper that the delete and save buttons then
 * use, so those buttons need Load to have run.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// The payer accounts of OutAcnos.xml: added and changed in the grid, removed with 刪除,
    /// written back with 儲存.
    /// </summary>
    public partial class frmContactBooks : Form
    {
        DataGridViewHelper _gvHelper;
        string _fileName = Path.Combine(Application.StartupPath, "OutAcnos.xml");

        public frmContactBooks()
        {
            InitializeComponent();
        }

        private void frmContactBooks_Load(object sender, EventArgs e)
        {
            // Open adds OutActNo, OutName and OutMemo when the file lacks them, so these columns
            // exist even for an empty file.
            _gvHelper = new DataGridViewHelper(gvOutAcnos, DataGridViewHelper.Open(_fileName, InputType.MyOutAccounts));
            gvOutAcnos.Columns["OutActNo"].HeaderText = "轉出帳號";
            gvOutAcnos.Columns["OutName"].HeaderText = "戶名";
            gvOutAcnos.Columns["OutMemo"].HeaderText = "我的註記";
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            _gvHelper.Del();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Save ends the edit in progress first, so text still being typed is written too.
            _gvHelper.Save(_fileName, OutputType.MyAccount, "");
            MessageBox.Show("資料儲存成功 !!");
        }
    }
}
