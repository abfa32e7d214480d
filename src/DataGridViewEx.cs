using System.Windows.Forms;

namespace ObleTix {
    /// <summary>
    /// Grid that hands the DropDownStyle of a DataGridViewComboBoxColumnEx to the combo box that
    /// edits its cell, so that a code can be typed as well as picked.
    /// </summary>
    public class DataGridViewEx : DataGridView {
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) {
            base.OnEditingControlShowing(e);
            DataGridViewComboBoxColumnEx column = this.CurrentCell.OwningColumn as DataGridViewComboBoxColumnEx;
            ComboBox comboBox = e.Control as ComboBox;
            if (column != null && comboBox != null)
                comboBox.DropDownStyle = column.DropDownStyle;
        }

        /// <summary>
        /// Mono's DataGridViewColumn.Clone shares the header cell and keeps the display place of
        /// the column it copies, so the columns cloned from one template would all show the header
        /// set last, in reverse order; each column gets a header cell of its own and its place
        /// when it is added.
        /// </summary>
        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) {
            e.Column.HeaderCell = (DataGridViewColumnHeaderCell)e.Column.HeaderCell.Clone();
            e.Column.DisplayIndex = e.Column.Index;
            base.OnColumnAdded(e);
        }

        /// <summary>
        /// Mono begins the edit of a combo box cell of the new row by reporting a change to no
        /// value, and reports it as a data error when the cell is left empty, where .NET reports
        /// neither; the handlers of this grid have no value to read then.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            if (!IsEmptyCell(e.ColumnIndex, e.RowIndex))
                base.OnCellValueChanged(e);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) {
            if (!IsEmptyCell(e.ColumnIndex, e.RowIndex))
                base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        /// <summary>
        /// Mono takes the move onto the new row that follows the list's position, as when a first
        /// row is added to an empty table, for the user starting a row, and adds an empty one to
        /// the table; only a row past the end of the list is a row the user starts.
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) {
            if (DataSource == null || e.Row.Index >= BindingContext[DataSource, DataMember].Count)
                base.OnUserAddedRow(e);
        }

        /// <summary>
        /// Mono never asks for a row's shortcut menu (RowContextMenuStripNeeded); the grid asks
        /// when a row is right-clicked, as .NET does, and shows the menu it is given.
        /// </summary>
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e) {
            base.OnCellMouseUp(e);
            if (e.Button != MouseButtons.Right || e.RowIndex < 0)
                return;
            DataGridViewRowContextMenuStripNeededEventArgs args = new DataGridViewRowContextMenuStripNeededEventArgs(e.RowIndex);
            OnRowContextMenuStripNeeded(args);
            if (args.ContextMenuStrip != null)
                args.ContextMenuStrip.Show(this, PointToClient(MousePosition));
        }

        bool IsEmptyCell(int columnIndex, int rowIndex) {
            return columnIndex >= 0 && rowIndex >= 0 && this[columnIndex, rowIndex].Value == null;
        }
    }
}
