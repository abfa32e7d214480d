using System.Windows.Forms;

namespace ObleTix
{
    /// <summary>
    /// Lists the sheets of the workbook being imported; WorkType is the one chosen.
    /// </summary>
    public partial class frmExcelWorkType : Form
    {
        public frmExcelWorkType(string[] sheetNames)
        {
            InitializeComponent();
            lstWorkType.Items.AddRange(sheetNames);
            lstWorkType.SelectedIndex = 0;
        }

        public string WorkType
        {
            get { return (string)lstWorkType.SelectedItem; }
        }
    }
}
