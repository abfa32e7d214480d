/*
 * Main MDI window that hosts every editor and maintenance form as a child. The four maintenance
 * forms are kept as single instances in fields: they are created on load, reused when their menu
 * item is clicked, and their field is set back to null by their FormClosing handler, so the next
 * click builds a fresh one. Payment editors are different: each click creates a new frmPaymentData
 * or frmPaymentData2 window for one PaymentType. The import items open a chosen text file straight
 * into an editor. The single dlgOpen dialog is shared, so each handler sets its own Filter and
 * default file name before showing it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
namespace ObleTix
{
	public partial class frmMain : Form
    {
        /// <summary>
        /// Single-instance child forms. A null field means the form was closed and must be rebuilt.
        /// A non-null field is a live instance to show and bring to the front.
        /// </summary>
        private frmContactBooks _contactBooksForm;
        private frmContactBooksIn _contactBooksInForm;
        private frmBank _bankForm;
        private frmUserDifinition _userDifinitionForm;

		public frmMain()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Builds the four maintenance forms up front without showing them. Each gets its
		/// FormClosing handler and this window as its MDI parent. When the VerDSEC app setting is
		/// present and not empty, it is appended to the title in parentheses. For example, a title
		/// "T" with setting "abc" becomes "T(abc)".
		/// </summary>
		private void Main_Load(object sender, EventArgs e)
		{
            _contactBooksForm = new frmContactBooks();
            _contactBooksForm.FormClosing += _contactBooksForm_FormClosing;
            _contactBooksForm.MdiParent = this;

            _contactBooksInForm = new frmContactBooksIn();
            _contactBooksInForm.FormClosing += _contactBooksInForm_FormClosing;
            _contactBooksInForm.MdiParent = this;

            _bankForm = new frmBank();
            _bankForm.FormClosing += _bankForm_FormClosing;
            _bankForm.MdiParent = this;

            _userDifinitionForm = new frmUserDifinition();
            _userDifinitionForm.FormClosing += _userDifinitionForm_FormClosing;
            _userDifinitionForm.MdiParent = this;

            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["VerDSEC"]))
                this.Text = this.Text + "(" + ConfigurationManager.AppSettings["VerDSEC"] + ")"; 
		}

        /// <summary>
        /// Clearing the field makes the next menu click construct a new form. A closed MDI child is
        /// disposed, so calling Show on the old reference would fail.
        /// </summary>
        private void _userDifinitionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _userDifinitionForm = null;
        }

        private void _bankForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bankForm = null;
        }

        private void _contactBooksInForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _contactBooksInForm = null;
        }

        private void _contactBooksForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _contactBooksForm = null;
        }

        /// <summary>
        /// Shared pattern for the four maintenance menus: rebuild and rewire the form if it was
        /// closed, then Show it. Activate brings it to the front when it was already open behind
        /// other children.
        /// </summary>
        private void mnuCBooksOut_Click(object sender, EventArgs e)
        {
            if (_contactBooksForm == null)
            {
                _contactBooksForm = new frmContactBooks();
                _contactBooksForm.FormClosing += _contactBooksForm_FormClosing;
                _contactBooksForm.MdiParent = this;
            }
            _contactBooksForm.Show();
            _contactBooksForm.Activate();
        }

        private void mnuCBookIn_Click(object sender, EventArgs e)
        {
            if (_contactBooksInForm == null)
            {
                _contactBooksInForm = new frmContactBooksIn();
                _contactBooksInForm.FormClosing += _contactBooksInForm_FormClosing;
                _contactBooksInForm.MdiParent = this;
            }
            _contactBooksInForm.Show();
            _contactBooksInForm.Activate();
        }

        private void mnuBank_Click(object sender, EventArgs e)
        {
            if (_bankForm == null)
            {
                _bankForm = new frmBank();
                _bankForm.FormClosing += _bankForm_FormClosing;
                _bankForm.MdiParent = this;
            }
            _bankForm.Show();
            _bankForm.Activate();
        }

        private void mnuDifinition_Click(object sender, EventArgs e)
        {
            if (_userDifinitionForm == null)
            {
                _userDifinitionForm = new frmUserDifinition();
                _userDifinitionForm.FormClosing += _userDifinitionForm_FormClosing;
                _userDifinitionForm.MdiParent = this;
            }
            _userDifinitionForm.Show();
            _userDifinitionForm.Activate();
        }

        /// <summary>
        /// Unlike the maintenance forms, each payment-editor click creates a separate new window.
        /// Two clicks give two independent editors of the same PaymentType.
        /// </summary>
        private void mnuSalaryPayment_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.BatchPayment);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuMultiPayment_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.MultiPayment);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuMultiTransfer_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.MultiTransfer);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuBatchTransfer_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.BatchTransfer);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuPreMultiPayment_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.PreMultiPayment);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuPreMultiTransfer_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.PreMultiTransfer);
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// The About box is modal, and ShowDialog does not dispose the form on close, so it is
        /// disposed explicitly here.
        /// </summary>
        private void mnuAbout_Click(object sender, EventArgs e)
        {
            
            frmAbout fa=new frmAbout();
            fa.ShowDialog();
            fa.Dispose();
        }

        /// <summary>
        /// Re-arranges all open MDI children. This applies to both maintenance forms and payment
        /// editors.
        /// </summary>
        private void mnuVertical_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void mnuHorontal_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void mnuCascading_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        /// <summary>
        /// Loads a saved XML file into the active payment editor. The active child is identified
        /// only by its Name string, so any other child type gets a message instead. Only Cancel
        /// aborts; any other dialog result goes on to LoadOldData with the chosen path.
        /// </summary>
        private void mnuOpen_Click(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild == null)
                return;
            if (this.ActiveMdiChild.Name == "frmPaymentData")
            {
                frmPaymentData paymentForm = (frmPaymentData)this.ActiveMdiChild;

                // The shared dialog may still carry a text-file filter from an import handler, so
                // the XML filter is restored here.
                dlgOpen.Filter = "XML檔案|*.xml";

                DialogResult = dlgOpen.ShowDialog();

                //user click cancel
                if (DialogResult == DialogResult.Cancel)
                    return;

                //user click Ok 
                string fileName = dlgOpen.FileName;

                paymentForm.LoadOldData(fileName);
            }
            else
            {
                MessageBox.Show("請先開啟轉帳或匯款編輯功能");
            }
        }

        /// <summary>
        /// Imports a norlevio text file. The file name is preset so the dialog suggests it. The
        /// existence check runs after the dialog because a typed name can point to a missing file;
        /// in that case a message is shown and no editor opens.
        /// </summary>
        private void norleviotxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
             dlgOpen.Filter = "純文字檔案|*.txt";
             dlgOpen.DefaultExt = "txt";
             dlgOpen.FileName = "Norlevio.txt";
            
             DialogResult = dlgOpen.ShowDialog();

            //user click cancel
            if (DialogResult == DialogResult.Cancel)
                return;

            //user click Ok 
            string fileName = dlgOpen.FileName;
            if (File.Exists(fileName))
            {
                // An imported norlevio file opens as a BatchPayment editor.
                Form pay = new frmPaymentData(PaymentType.BatchPayment, fileName);
                pay.MdiParent = this;
                pay.Show();
            }
            else
            {
                MessageBox.Show("檔案不存在!!");
            }
        }

        /// <summary>
        /// Same flow as the norlevio import, but the chosen file opens in a BatchTransfer editor.
        /// </summary>
        private void batretxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dlgOpen.Filter = "純文字檔案|*.txt";
            dlgOpen.DefaultExt = "txt";
            dlgOpen.FileName = "Batre.txt";

            DialogResult = dlgOpen.ShowDialog();

            //user click cancel
            if (DialogResult == DialogResult.Cancel)
                return;

            //user click Ok 
            string fileName = dlgOpen.FileName;
            if (File.Exists(fileName))
            {
                Form pay = new frmPaymentData(PaymentType.BatchTransfer, fileName);
                pay.MdiParent = this;
                pay.Show();
            }
            else
            {
                MessageBox.Show("檔案不存在!!");
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enabled is recomputed each time the menu drops down because the active child can change
        /// between openings. The item is enabled only when the active child's Name is
        /// frmPaymentData; with no child or any other child, it is disabled.
        /// </summary>
        private void mnuUploadDataEdit_DropDownOpened(object sender, EventArgs e)
        {
            if (this.ActiveMdiChild != null)
            {
                if (this.ActiveMdiChild.Name == "frmPaymentData")
                    this.mnuOpen.Enabled = true;
                else
                    this.mnuOpen.Enabled = false;
            }
            else
                this.mnuOpen.Enabled = false;
        }

        /// <summary>
        /// The two sub-items of the salary menu use the same PaymentType but different editors. Per
        /// the menu text, the counter-file item opens frmPaymentData2 and the online-banking item
        /// opens frmPaymentData.
        /// </summary>
        private void mnuSalaryPayment1_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData2(PaymentType.BatchPayment);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuSalaryPayment2_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.BatchPayment);
            f.MdiParent = this;
            f.Show();
        }

        /// <summary>
        /// Same split for batch transfer: the counter-file item opens frmPaymentData2 and the
        /// online-banking item opens frmPaymentData.
        /// </summary>
        private void mnuBatchTransfer1_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData2(PaymentType.BatchTransfer);
            f.MdiParent = this;
            f.Show();
        }

        private void mnuBatchTransfer2_Click(object sender, EventArgs e)
        {
            Form f = new frmPaymentData(PaymentType.BatchTransfer);
            f.MdiParent = this;
            f.Show();
        }


	}
}
