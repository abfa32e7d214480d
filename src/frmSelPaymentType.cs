using System;
using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// Asks how the own-bank file of a batch remittance is written: salary (no code) or payment
    /// with a transaction code, as the batch-payment editor offers.
    /// </summary>
    public partial class frmSelPaymentType : Form
    {
        OutputType _paymentType = OutputType.BatchPayment;
        string _apiAcno = "";

        public frmSelPaymentType()
        {
            InitializeComponent();
            cbxAPI.SelectedIndex = 0;
        }

        public OutputType PaymentType
        {
            get { return _paymentType; }
            set { _paymentType = value; }
        }

        /// <summary>
        /// The chosen transaction code's three digits, "" for salary.
        /// </summary>
        public string API_ACNO
        {
            get { return _apiAcno; }
        }

        private void frmSelPaymentType_Load(object sender, EventArgs e)
        {
            rbtnPayment.Checked = (_paymentType == OutputType.BatchPayment);
            rbtnSalary.Checked = !rbtnPayment.Checked;
        }

        private void rbtnPayment_CheckedChanged(object sender, EventArgs e)
        {
            cbxAPI.Enabled = rbtnPayment.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string api = "";
            if (rbtnPayment.Checked)
            {
                api = ((string)cbxAPI.SelectedItem).Split(new char[] { '-' })[0];
                if (api == "")
                {
                    MessageBox.Show("請選擇交易代碼!!");
                    return;
                }
            }

            _paymentType = (rbtnSalary.Checked ? OutputType.Salary : OutputType.BatchPayment);
            _apiAcno = api;
            this.DialogResult = DialogResult.OK;
        }
    }
}
