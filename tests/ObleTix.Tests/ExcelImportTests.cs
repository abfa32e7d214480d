/*
 * Drives the Excel import of the multi-transfer editor in a child process. The user picks a
 * workbook in the file dialog, then a sheet in the program's sheet chooser, which Sheet answers. A
 * matching sheet replaces the rows already in the table, even while one of their cells is current.
 * A sheet with fewer columns is refused with a message and leaves the earlier rows as they were.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class ExcelImportTests
    {
        /// <summary>
        /// Returns an Ui.Answer step for the sheet chooser: it selects the sheet by its name in
        /// lstWorkType and confirms with btnOK.
        /// </summary>
        static Action<Form> Sheet(string name)
        {
            return form =>
            {
                Ui.Get<ListBox>(form, "lstWorkType").SelectedItem = name;
                Ui.Get<Button>(form, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void ChosenSheetReplacesTheRowsAndASheetWithFewerColumnsIsRefused()
        {
            Remote.Run(() =>
            {
                string workbook = Path.GetFullPath(Path.Combine("Data", "Payments.xlsx"));
                frmPaymentData editor = Open<frmPaymentData>(ShowMain(), "mnuMultiTransfer");
                Table(editor).Rows.Add("22225222222221", "004", "0017", "", "舊資料", "99999999", "5", "", "", "");
                // A cell of that row is being edited when the sheet is imported.
                DataGridView grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
                grid.CurrentCell = grid.Rows[0].Cells["InName"];

                Ui.Answer(() => Click(editor, "tspImportExcel"), Ui.File(workbook), Sheet("資料"));
                // The sheet's blank fourth row is left out.
                Assert.Equal(new[] { "11111111", "22222222", "33333333" }, Table(editor).Rows.Cast<DataRow>().Select(r => (string)r["InActNo"]));
                // The three data rows plus the grid's new row make 4.
                Assert.Equal(4, grid.Rows.Count);
                Assert.Equal("1,000", Table(editor).Rows[0]["InAmt"]);
                Assert.Equal("附言一", Table(editor).Rows[0]["InMemo"]);
                // Bank and branch ids keep their leading zeros: "700" and "0021".
                Assert.Equal("700", Table(editor).Rows[2]["InBankId"]);
                Assert.Equal("0021", Table(editor).Rows[2]["InBhId"]);
                // The total label is the sum of the three imported amounts, 6,000, with a
                // thousands separator.
                Assert.Equal("6,000 元", Ui.Get<Label>(editor, "lblAmt").Text);

                string message = null;
                Ui.Answer(() => Click(editor, "tspImportExcel"), Ui.File(workbook), Sheet("短"), Ui.Message(DialogResult.OK, m => message = m));
                Assert.Equal("工作表欄位不符請查看匯入Excel格式說明", message);
                // Still 3 rows: the refused sheet did not touch the earlier import.
                Assert.Equal(3, Table(editor).Rows.Count);
            });
        }
    }
}
