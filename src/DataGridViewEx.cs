using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObleTix {
    /// <summary>
    /// Grid that hands the DropDownStyle of a DataGridViewComboBoxColumnEx to the combo box that
    /// edits its cell, so that a code can be typed as well as picked.
    /// </summary>
    public class DataGridViewEx : DataGridView {
        DataRow startedRow;
        object editStartValue;
        bool restoringValue;
        bool enteringNewRow;

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e) {
            base.OnEditingControlShowing(e);
            DataGridViewComboBoxColumnEx column = this.CurrentCell.OwningColumn as DataGridViewComboBoxColumnEx;
            ComboBox comboBox = e.Control as ComboBox;
            if (column != null && comboBox != null)
                comboBox.DropDownStyle = column.DropDownStyle;
            // Mono's combo box shows the first item of its list for an empty cell, which the edit
            // then keeps; the cell stays empty until the user picks an item.
            if (comboBox != null && Convert.ToString(CurrentCell.Value) == "")
                comboBox.SelectedIndex = -1;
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
        /// Mono's own new row loses what is typed into it: when the user starts typing or picking
        /// in it, a row is added to the table and the edit moves into that row. It is taken out
        /// again if it is left empty, as .NET drops an untouched new row.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e) {
            DataTable table = DataSource as DataTable;
            if (table != null && e.RowIndex == NewRowIndex) {
                e.Cancel = true;
                DataRow row = table.NewRow();
                table.Rows.Add(row);
                CurrentCell = this[e.ColumnIndex, table.Rows.IndexOf(row)];
                BeginEdit(true);
                startedRow = row;
                return;
            }
            base.OnCellBeginEdit(e);
            editStartValue = this[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Mono begins the edit of a combo box cell of the new row by reporting a change to no
        /// value, which is not passed on: the handlers have no value to read. And Mono keeps the
        /// text of the item picked in a combo box cell instead of its value: the value is put in
        /// its place, which reports the change again unless it is the value the edit began with.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            if (restoringValue || IsEmptyCell(e.ColumnIndex, e.RowIndex))
                return;
            DataGridViewComboBoxCell cell = this[e.ColumnIndex, e.RowIndex] as DataGridViewComboBoxCell;
            DataTable items = (cell == null ? null : cell.DataSource as DataTable);
            if (items != null && cell.DisplayMember != "" && cell.DisplayMember != cell.ValueMember) {
                DataRow item = items.Rows.Cast<DataRow>().FirstOrDefault(row => row[cell.DisplayMember].Equals(cell.Value));
                if (item != null) {
                    restoringValue = item[cell.ValueMember].Equals(editStartValue);
                    cell.Value = item[cell.ValueMember];
                    restoringValue = false;
                    return;
                }
            }
            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Mono reports a combo box cell of the new row left empty as a data error, where .NET
        /// keeps it empty; the DataError handlers have no value to read then.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) {
            if (!IsEmptyCell(e.ColumnIndex, e.RowIndex))
                base.OnDataError(displayErrorDialogIfNoHandler, e);
        }

        /// <summary>
        /// Mono takes every move onto its new row, by the user or by the list, for the user starting
        /// a row and would add one to the table at once; the row is added only when something is
        /// typed or picked in it (OnCellBeginEdit).
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e) {
            if (!(DataSource is DataTable))
                base.OnUserAddedRow(e);
        }

        /// <summary>
        /// Mono keeps the cell being edited when the rows of the table are cleared, and then
        /// leaves out the first row added after; the edit is cancelled before the table is cleared.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e) {
            base.OnDataSourceChanged(e);
            DataTable table = DataSource as DataTable;
            if (table != null)
                table.TableClearing += delegate { CancelEdit(); };
        }

        /// <summary>
        /// Mono sets the list's position to the new row that the current cell enters; the table
        /// has no row there, so the list goes to its last row, and the grid would follow it there
        /// while a click or a paste meant the new row. The current cell stays on the new row.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick) {
            if (enteringNewRow)
                return false;
            enteringNewRow = DataSource is DataTable && rowIndex == NewRowIndex && rowIndex != CurrentCellAddress.Y;
            try {
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            } finally {
                enteringNewRow = false;
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e) {
            base.OnCurrentCellChanged(e);
            if (startedRow != null && (startedRow.RowState == DataRowState.Detached || CurrentCellAddress.Y != startedRow.Table.Rows.IndexOf(startedRow)))
                DropStartedRowIfEmpty();
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            DropStartedRowIfEmpty();
        }

        void DropStartedRowIfEmpty() {
            DataRow row = startedRow;
            startedRow = null;
            if (row != null && row.RowState != DataRowState.Detached && row.ItemArray.All(value => Convert.ToString(value) == ""))
                BeginInvoke((MethodInvoker)delegate { row.Table.Rows.Remove(row); });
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
