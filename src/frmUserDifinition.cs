/*
 * Loads MySettings.xml from the program's folder and lists each child element of its root as a
 * payment type in the toolbar combo box. The Field elements of the chosen type are copied into a
 * fresh DataTable that the grid edits. Typed Start and Length values are written back into those
 * elements when another type is chosen and again on save. _fieldNodes and _fields are kept in
 * step: row i of the table was built from node i, and writing the values back depends on that.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ObleTix
{
    /// <summary>
    /// Edits MySettings.xml, which 匯入自訂格式 reads: for the payment type chosen, the 1-based
    /// Start and the Length of each field of the fixed-width import.
    /// </summary>
    public partial class frmUserDifinition : Form
    {
        /// <summary>
        /// Resolved against the program's folder, not the working directory, so the file is found
        /// however the program is started.
        /// </summary>
        string _fileName = Path.Combine(Application.StartupPath, "MySettings.xml");
        XmlDocument _doc = new XmlDocument();
        /// <summary>
        /// The Field elements of the type on show; row i of _fields was built from element i.
        /// </summary>
        XmlNodeList _fieldNodes;
        /// <summary>
        /// Null until the first type is shown; ApplyFields checks this before writing anything
        /// back.
        /// </summary>
        DataTable _fields;

        public frmUserDifinition()
        {
            InitializeComponent();
        }

        private void frmUserDifinition_Load(object sender, EventArgs e)
        {
            // Any error in loading, such as a missing or malformed file, is not caught here and
            // ends the form's load.
            _doc.Load(_fileName);
            foreach (XmlNode node in _doc.DocumentElement.SelectNodes("*"))
            {
                tscPaymentType.Items.Add(node.Name);
            }
            // Setting the index raises SelectedIndexChanged, which builds the first grid. A root
            // with no child elements leaves the list empty, and index 0 is then out of range.
            tscPaymentType.SelectedIndex = 0;
        }

        private void tscPaymentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edits of the type shown so far are kept in the document before another is shown.
            ApplyFields();

            // The combo text is an element name taken from the document, so it works as a child
            // path from the root.
            _fieldNodes = _doc.DocumentElement.SelectSingleNode(tscPaymentType.Text).SelectNodes("Field");
            // Every column is untyped text, so Start and Length keep the attribute strings as they
            // are, with no number check.
            _fields = new DataTable();
            _fields.Columns.Add("ColName");
            _fields.Columns.Add("Memo");
            _fields.Columns.Add("Start");
            _fields.Columns.Add("Length");
            foreach (XmlElement field in _fieldNodes)
            {
                _fields.Rows.Add(field.GetAttribute("ColName"), field.GetAttribute("Memo"), field.GetAttribute("Start"), field.GetAttribute("Length"));
            }

            // Binding creates one grid column per table column, named as the table's columns, so
            // the headers can only be set after this line.
            gvFields.DataSource = _fields;
            gvFields.Columns["ColName"].HeaderText = "欄位名稱";
            // ColName and Memo are locked because ApplyFields writes back only Start and Length.
            gvFields.Columns["ColName"].ReadOnly = true;
            gvFields.Columns["Memo"].HeaderText = "欄位說明";
            gvFields.Columns["Memo"].ReadOnly = true;
            gvFields.Columns["Start"].HeaderText = "起始位置";
            gvFields.Columns["Length"].HeaderText = "長度";
        }

        private void ApplyFields()
        {
            if (_fields == null) return;

            // EndEdit commits the cell being typed into the row, and EndCurrentEdit closes the
            // pending row edit. Without both, the last value typed would not yet be in _fields
            // when it is read below.
            gvFields.EndEdit();
            this.BindingContext[_fields].EndCurrentEdit();
            // The loop is bounded by the node count and reads the row with the same index. Trim
            // stores the values without surrounding spaces.
            for (int i = 0; i < _fieldNodes.Count; i++)
            {
                ((XmlElement)_fieldNodes[i]).SetAttribute("Start", _fields.Rows[i]["Start"].ToString().Trim());
                ((XmlElement)_fieldNodes[i]).SetAttribute("Length", _fields.Rows[i]["Length"].ToString().Trim());
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            ApplyFields();
            // Saves the whole document, so edits to other types, already written back when the
            // selection changed, are saved too.
            _doc.Save(_fileName);
            MessageBox.Show("資料儲存成功 !!");
        }
    }
}
