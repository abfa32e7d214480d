/*
 * Tests of copy, cut, paste and row delete in the salary payment editor (frmPaymentData). Each
 * test starts from two rows and checks the table, the clipboard text, and the count and amount
 * labels.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class ClipboardTests
    {
        /// <summary>
        /// Rows are given in column order: account, amount, name, email, memo. ClearSelection makes
        /// sure only the rows a test selects get copied.
        /// </summary>
        static frmPaymentData EditorWithTwoRows(out DataGridView grid)
        {
            frmPaymentData editor = Open<frmPaymentData>(ShowMain(), "mnuSalaryPayment2");
            Table(editor).Rows.Add(HomeAccount, "1000", "王小明", "a@b.com", "一月");
            Table(editor).Rows.Add(HomeAccount2, "2500", "李大同", "", "二月");
            grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
            grid.ClearSelection();
            return editor;
        }

        [Fact]
        public void CopiedRowsPasteAsNewRows()
        {
            Remote.Run(() =>
            {
                DataGridView grid;
                frmPaymentData editor = EditorWithTwoRows(out grid);
                grid.Rows[0].Selected = true;
                grid.Rows[1].Selected = true;
                Click(editor, "tsbCopy");
                // Each selected row is copied as tab-separated cells ending in CRLF. The empty
                // email of the second row shows as two tabs side by side.
                Assert.Equal(HomeAccount + "\t1000\t王小明\ta@b.com\t一月\r\n" + HomeAccount2 + "\t2500\t李大同\t\t二月\r\n", Clipboard.GetText());

                // With two rows in the table, row index 2 is the new row, so the paste adds rows
                // there instead of overwriting.
                grid.CurrentCell = grid.Rows[2].Cells[0];
                Click(editor, "tsbPaste");
                // The two copied rows are added after the first two, so the label shows 4 rows and
                // 1000+2500+1000+2500 = "7,000 元".
                Assert.Equal(4, Table(editor).Rows.Count);
                Assert.Equal(HomeAccount2, Table(editor).Rows[3]["InActNo"]);
                Assert.Equal("二月", Table(editor).Rows[3]["InEmailMemo"]);
                Assert.Equal("4 筆", Ui.Get<Label>(editor, "lblCnt").Text);
                Assert.Equal("7,000 元", Ui.Get<Label>(editor, "lblAmt").Text);
            });
        }

        [Fact]
        public void AClickOnTheNewRowWhileACellIsEditedTypesAndPastesIntoNewRows()
        {
            Remote.Run(() =>
            {
                DataGridView grid;
                frmPaymentData editor = EditorWithTwoRows(out grid);
                // Clicking a cell opens its editor. Clicking the new row at index 2 while editing
                // must not carry the edited text into rows 0 or 1.
                Ui.Click(grid, "InName", 0);
                Assert.True(grid.IsCurrentCellInEditMode);
                Ui.Click(grid, "InName", 2);
                // A key typed begins the edit.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "NewGuy";
                Ui.Press(grid, Keys.Tab);
                // The Tab commits the typed name as a third row, and row 1 keeps its name.
                Assert.Equal(3, Table(editor).Rows.Count);
                Assert.Equal("李大同", Table(editor).Rows[1]["InName"]);
                Assert.Equal("NewGuy", Table(editor).Rows[2]["InName"]);

                // The clipboard holds only account and amount, so the paste fills those two cells
                // of each new row.
                Clipboard.SetText(HomeAccount + "\t1000\r\n" + HomeAccount2 + "\t2500\r\n");
                Ui.Click(grid, "InName", 0);
                // After typing, row 3 is the new row. Pasting there adds rows 3 and 4 and leaves
                // row 2 as it was.
                Ui.Click(grid, "InActNo", 3);
                Click(editor, "tsbPaste");
                Assert.Equal(5, Table(editor).Rows.Count);
                Assert.Equal("NewGuy", Table(editor).Rows[2]["InName"]);
                Assert.Equal(HomeAccount2, Table(editor).Rows[4]["InActNo"]);
            });
        }

        [Fact]
        public void CutEmptiesTheClickedCellThatIsBeingEdited()
        {
            Remote.Run(() =>
            {
                DataGridView grid;
                frmPaymentData editor = EditorWithTwoRows(out grid);
                // Setting the current cell opens its editor, as the next check confirms, so the
                // cut acts on a cell being edited.
                grid.CurrentCell = grid.Rows[0].Cells["TrnAmt"];
                Assert.True(grid.IsCurrentCellInEditMode);
                Click(editor, "tsbCut");
                grid.CurrentCell = grid.Rows[1].Cells["InName"];
                // The cut cell's text goes to the clipboard as one line, and the cell is left as
                // DBNull.
                Assert.Equal("1000\r\n", Clipboard.GetText());
                Assert.Equal(DBNull.Value, Table(editor).Rows[0]["TrnAmt"]);
                Assert.Equal("王小明", Table(editor).Rows[0]["InName"]);
                // The total drops to 2500 because row 0 no longer has an amount.
                Assert.Equal("2,500 元", Ui.Get<Label>(editor, "lblAmt").Text);
            });
        }

        [Fact]
        public void DeleteFromTheRowMenuRemovesThatRow()
        {
            Remote.Run(() =>
            {
                DataGridView grid;
                frmPaymentData editor = EditorWithTwoRows(out grid);
                // Under Mono the right-clicked cell is the current one, with its editor open.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                Assert.True(grid.IsCurrentCellInEditMode);
                // Right-clicks column 1 of row 0; the first menu item removes that row.
                Ui.RightClick(grid, 1, 0);
                Ui.Get<ContextMenuStrip>(editor, "contextMenu").Items[0].PerformClick();
                // After the delete, the current cell is either null or a cell still in this grid.
                Assert.True(grid.CurrentCell == null || grid.CurrentCell.DataGridView == grid);
                grid.EndEdit();
                Assert.Equal(1, Table(editor).Rows.Count);
                Assert.Equal(HomeAccount2, Table(editor).Rows[0]["InActNo"]);
                // Column 1 is read through its DataPropertyName, and the stored value is compared
                // as text.
                Assert.Equal("2500", Table(editor).Rows[0][grid.Columns[1].DataPropertyName].ToString());
                Assert.Equal("1 筆", Ui.Get<Label>(editor, "lblCnt").Text);

                // The same right-click now hits the remaining row, and deleting it leaves the
                // table empty.
                Ui.RightClick(grid, 1, 0);
                Ui.Get<ContextMenuStrip>(editor, "contextMenu").Items[0].PerformClick();
                Assert.Equal(0, Table(editor).Rows.Count);
            });
        }
    }
}
