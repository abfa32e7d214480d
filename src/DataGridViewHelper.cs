using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ObleTix
{
    /// <summary>
    /// Binds a DataTable to a grid and moves its rows to and from the clipboard and files: the
    /// account books and bank table as DataSet XML, the payments as the upload file
    /// &lt;MeltazoCorpPayment Type="..." API="..."&gt;&lt;Row&gt;...&lt;/Row&gt;&lt;/MeltazoCorpPayment&gt;.
    /// </summary>
    public class DataGridViewHelper
    {
        const string UploadNamespace = "urn:meltazo-schema";

        DataGridView _gv;
        DataTable _table;

        public DataGridViewHelper(DataGridView gv, DataTable table)
        {
            _gv = gv;
            _table = table;
            _gv.DataSource = _table;
        }

        /// <summary>
        /// Reads an account book or the bank table; the table has all of its type's columns even
        /// when the file holds no rows.
        /// </summary>
        public static DataTable Open(string fileName, InputType type)
        {
            string[] columns;
            switch (type)
            {
                case InputType.MyOutAccounts:
                    columns = new string[] { "OutActNo", "OutName", "OutMemo" };
                    break;
                case InputType.MyInAccounts:
                    columns = new string[] { "InBankId", "InBhId", "InActNo", "InIdNo", "InName", "InEmail", "InMemo" };
                    break;
                default:
                    columns = new string[] { "BankId", "BranchId", "BankName" };
                    break;
            }

            DataSet ds = new DataSet();
            ds.ReadXml(fileName);
            DataTable table = (ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable(type.ToString()));
            foreach (string column in columns)
            {
                if (!table.Columns.Contains(column)) table.Columns.Add(column);
            }
            return table;
        }

        /// <summary>
        /// Puts the rows of an upload file into gv's table, after the rows it has when append is
        /// true, else in their place. Returns the file's transaction code, "" when it has none.
        /// </summary>
        public string Open(DataGridView gv, string fileName, InputType type, bool append)
        {
            SchemaValidator validator = new SchemaValidator();
            using (FileStream content = File.OpenRead(fileName))
            {
                if (!validator.IsValidate(content)) throw new Exception(validator.ErrMessage);
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);

            DataTable table = (DataTable)gv.DataSource;
            if (!append) table.Rows.Clear();

            foreach (XmlElement rowNode in doc.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                DataRow dr = table.NewRow();
                foreach (XmlElement field in rowNode.ChildNodes.OfType<XmlElement>())
                {
                    if (table.Columns.Contains(field.LocalName)) dr[field.LocalName] = field.InnerText;
                }
                table.Rows.Add(dr);
            }
            return doc.DocumentElement.GetAttribute("API");
        }

        /// <summary>
        /// MyAccount ends the edit in progress and writes the table as DataSet XML with its schema,
        /// so that columns left empty in every row come back; the payment types write the upload
        /// file.
        /// </summary>
        public void Save(string fileName, OutputType type, string api)
        {
            if (type == OutputType.MyAccount)
            {
                _gv.EndEdit();
                _gv.BindingContext[_table].EndCurrentEdit();
                _table.WriteXml(fileName, XmlWriteMode.WriteSchema);
            }
            else
                WriteUpload(fileName, _table, type, api);
        }

        /// <summary>
        /// Batch remittance: t1, the rows of the home bank, goes to file1 as a batch payment (Salary
        /// without a transaction code), t2 to file2 as type; an empty path is skipped.
        /// </summary>
        public void Save(string file1, string file2, DataTable t1, DataTable t2, OutputType type, string apiAcno)
        {
            if (file1 != "") WriteUpload(file1, t1, (apiAcno == "" ? OutputType.Salary : OutputType.BatchPayment), apiAcno);
            if (file2 != "") WriteUpload(file2, t2, type, "");
        }

        static void WriteUpload(string fileName, DataTable table, OutputType type, string api)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("MeltazoCorpPayment", UploadNamespace);
                writer.WriteAttributeString("Type", type.ToString());
                if (api != "") writer.WriteAttributeString("API", api);
                foreach (DataRow dr in table.Rows)
                {
                    writer.WriteStartElement("Row", UploadNamespace);
                    foreach (DataColumn column in table.Columns)
                    {
                        writer.WriteElementString(column.ColumnName, UploadNamespace, dr[column].ToString());
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The selected cells as text, a tab between cells and a line break between rows; a cell
        /// inside the block that is not selected gives an empty field.
        /// </summary>
        public void Copy()
        {
            List<DataGridViewCell> cells = _gv.SelectedCells.Cast<DataGridViewCell>().Where(c => !c.OwningRow.IsNewRow).ToList();
            if (cells.Count == 0) return;

            StringBuilder text = new StringBuilder();
            List<int> columns = cells.Select(c => c.ColumnIndex).Distinct().OrderBy(i => i).ToList();
            foreach (int rowIndex in cells.Select(c => c.RowIndex).Distinct().OrderBy(i => i))
            {
                DataGridViewRow row = _gv.Rows[rowIndex];
                text.Append(string.Join("\t", columns.Select(i => row.Cells[i].Selected ? Convert.ToString(row.Cells[i].Value) : ""))).Append("\r\n");
            }
            Clipboard.SetText(text.ToString());
        }

        public void Cut()
        {
            _gv.EndEdit();
            Copy();
            foreach (DataGridViewCell cell in _gv.SelectedCells)
            {
                if (!cell.OwningRow.IsNewRow) cell.Value = DBNull.Value;
            }
        }

        /// <summary>
        /// The clipboard's text from the current cell on, a row per line and a column per tab;
        /// rows are added where the text has more lines than the grid has rows left.
        /// </summary>
        public void Paste()
        {
            if (_gv.CurrentCell == null || !Clipboard.ContainsText()) return;

            int rowIndex = _gv.CurrentCell.RowIndex;
            int columnIndex = _gv.CurrentCell.ColumnIndex;
            string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);

            _gv.CancelEdit();
            for (int i = 0; i < lines.Length; i++)
            {
                if (rowIndex + i >= _table.Rows.Count) _table.Rows.Add(_table.NewRow());
                string[] values = lines[i].Split('\t');
                for (int j = 0; j < values.Length && columnIndex + j < _gv.Columns.Count; j++)
                {
                    _table.Rows[rowIndex + i][_gv.Columns[columnIndex + j].DataPropertyName] = values[j];
                }
            }
        }

        /// <summary>
        /// Removes the selected rows from the table.
        /// </summary>
        public void Del()
        {
            _gv.EndEdit();
            List<DataRow> rows = _gv.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
            _gv.CurrentCell = null;
            foreach (DataRow dr in rows)
            {
                _table.Rows.Remove(dr);
            }
        }
    }
}
