/*
 * Shows the main form's caption and the product version when the about box loads.
 */
using System;
using System.Windows.Forms;

namespace ObleTix
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            Form main = Application.OpenForms["frmMain"];
            // The title stays empty when no form named frmMain is open.
            if (main != null) lblTitle.Text = main.Text;
            lblVersion.Text = "版本 " + Application.ProductVersion;
        }
    }
}
