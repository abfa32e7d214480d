/*
 * Loads the bank table when the form opens and gives its three columns their headers.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// The bank and branch codes of Banks.xml, read only.
    /// </summary>
    public partial class frmBank : Form
    {
        public frmBank()
        {
            InitializeComponent();
        }

        private void frmBank_Load(object sender, EventArgs e)
        {
            // MyBanks takes Open's default columns, BankId, BranchId and BankName, so the lookups
            // below find each one even when the file holds no rows.
            gvBanks.DataSource = DataGridViewHelper.Open(Path.Combine(Application.StartupPath, "Banks.xml"), InputType.MyBanks);
            gvBanks.Columns["BankId"].HeaderText = "銀行代號";
            gvBanks.Columns["BranchId"].HeaderText = "分行代號";
            gvBanks.Columns["BankName"].HeaderText = "銀行名稱";
        }
    }
}
