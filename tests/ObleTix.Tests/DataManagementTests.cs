/*
 * Drives the running program through Remote.Run and checks two data-management paths. The bank
 * window's grid must match the rows of Banks.xml. A field layout saved in the user-definition
 * window must survive reopening and then be used by a fixed-width text import into the salary
 * editor. Open, Table, Click and the sample accounts come from PaymentEditorTests through the
 * static using, and Ui.Answer closes the file dialogs and message boxes in the order they appear.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class DataManagementTests
    {
        [Fact]
        public void BankTableListsTheRowsOfBanksXml()
        {
            Remote.Run(() =>
            {
                // Open clicks the menu item and casts the active MDI child, so this menu must open
                // a frmBank or the cast throws.
                frmBank banks = Open<frmBank>(ShowMain(), "mnuBank");
                DataGridView grid = Ui.Get<DataGridView>(banks, "gvBanks");
                DataSet expected = new DataSet();
                expected.ReadXml("Banks.xml");
                // The expected count comes from Banks.xml read fresh from the copied output
                // folder, so the test follows the file rather than a fixed number.
                Assert.Equal(expected.Tables[0].Rows.Count, grid.Rows.Count);
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["BankId"].Value == "118" && (string)r.Cells["BankName"].Value == "晨星商業銀行");
                Assert.Equal("銀行代號", grid.Columns["BankId"].HeaderText);
            });
        }

        [Fact]
        public void ImportLayoutSavedInUserDifinitionIsReadByTheCustomImport()
        {
            Remote.Run(() =>
            {
                frmMain main = ShowMain();
                frmUserDifinition settings = Open<frmUserDifinition>(main, "mnuDifinition");
                // The window opens on the BatchPayment layout, whose first two fields are InActNo
                // and InAmt.
                Assert.Equal("BatchPayment", Ui.Get<ToolStripComboBox>(settings, "tscPaymentType").Text);
                DataGridView fields = Ui.Get<DataGridView>(settings, "gvFields");
                Assert.Equal("InActNo", fields.Rows[0].Cells["ColName"].Value);
                Assert.Equal("InAmt", fields.Rows[1].Cells["ColName"].Value);
                // The account takes characters 1 to 14 and the amount 15 to 24. So a line of
                // HomeAccount + "0000001000" splits into the 14-digit account and the 10-digit
                // amount.
                Ui.Type(fields, 0, "Start", "1");
                Ui.Type(fields, 0, "Length", "14");
                Ui.Type(fields, 1, "Start", "15");
                Ui.Type(fields, 1, "Length", "10");
                // Saving shows one message box, closed with OK. Reopening the window below proves
                // the layout is stored, not just held by the closed form.
                Ui.Answer(() => Click(settings, "tsbSave"), Ui.Message(DialogResult.OK));
                settings.Close();

                settings = Open<frmUserDifinition>(main, "mnuDifinition");
                fields = Ui.Get<DataGridView>(settings, "gvFields");
                Assert.Equal(new[] { "1", "14", "15", "10" }, new[] { fields.Rows[0].Cells["Start"].Value, fields.Rows[0].Cells["Length"].Value, fields.Rows[1].Cells["Start"].Value, fields.Rows[1].Cells["Length"].Value });

                string file = Path.GetFullPath("custom.txt");
                // The file holds two records that fit the layout and the line "123", which is too
                // short for it.
                File.WriteAllText(file, HomeAccount + "0000001000\r\n" + HomeAccount2 + "0000002500\r\n123\r\n", Encoding.Default);
                frmPaymentData editor = Open<frmPaymentData>(main, "mnuSalaryPayment2");
                // This row is added before the import; the assertion below shows the imported rows
                // are appended after it.
                Table(editor).Rows.Add("22225222222221", "1", "", "", "");
                string message = null;
                // The import asks for the file, then reports its outcome in one message box,
                // captured into message.
                Ui.Answer(() => Click(editor, "tspImport"), Ui.File(file), Ui.Message(DialogResult.OK, m => message = m));
                Assert.Equal(new[] { "22225222222221", HomeAccount, HomeAccount2 }, Table(editor).Rows.Cast<DataRow>().Select(r => (string)r["InActNo"]));
                // The amount "0000002500" comes back as "2,500", with leading zeros dropped and a
                // thousands separator added.
                Assert.Equal("2,500", Table(editor).Rows[2]["TrnAmt"]);
                // Only record 3, the short line, is reported; the two well-formed lines raise no
                // error.
                Assert.Contains("第3筆資料", message);
                Assert.DoesNotContain("第2筆資料", message);
                // The file is closed after the import.
                File.Open(file, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            });
        }
    }
}
