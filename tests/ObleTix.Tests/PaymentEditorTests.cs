/*
 * Holds helpers shared by the UI tests and tests of the payment editor frmPaymentData. The helpers
 * are two sample accounts, opening a menu's MDI child, reaching an editor's DataTable and clicking
 * toolbar buttons. Each UI test runs its body through Remote.Run in its own process with fresh
 * data files. It opens an editor from the main menu, fills its DataTable directly, and drives
 * save, load and outport through Ui.Answer, which answers file dialogs and message boxes in order.
 * The combo-column test opens no window and runs in the test process.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObleTix.Tests
{
    public class PaymentEditorTests
    {
        /// <summary>
        /// Both accounts pass the check-digit validation (see DataUtilityTests), and HomeAccount2
        /// is also accepted as a payer account.
        /// </summary>
        internal const string HomeAccount = "12345678901230";
        internal const string HomeAccount2 = "11805000123452";

        /// <summary>
        /// Show runs the form's Load, so the menus and title are ready before a menu item is
        /// clicked.
        /// </summary>
        internal static frmMain ShowMain()
        {
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        /// <summary>Clicks a menu item of the main window and returns the window it opened.</summary>
        internal static T Open<T>(frmMain main, string menu) where T : Form
        {
            Ui.Get<ToolStripMenuItem>(main, menu).PerformClick();
            // The click opens the editor at once, so it is the active MDI child right afterwards;
            // the cast throws if the menu opens another form type.
            return (T)main.ActiveMdiChild;
        }

        internal static DataTable Table(Form editor)
        {
            // The grid is bound to a DataTable. Rows added to it show in the grid, which is how
            // the tests enter data without typing.
            return (DataTable)Ui.Get<DataGridView>(editor, "gvPaymentData").DataSource;
        }

        internal static void Click(Form form, string button)
        {
            Ui.Get<ToolStripButton>(form, button).PerformClick();
        }

        [Fact]
        public void EachEditorOpensWithItsColumnsBanksAndEmptyTotals()
        {
            Remote.Run(() =>
            {
                frmMain main = ShowMain();
                // Column order is part of each expectation, compared as one comma-joined string.
                var editors = new[]
                {
                    new { Menu = "mnuSalaryPayment2", Columns = "InActNo,TrnAmt,InName,InEmail,InEmailMemo" },
                    new { Menu = "mnuMultiPayment", Columns = "OutActNo,OutMemo,InBankId,InActNo,InAmt,InEmail" },
                    new { Menu = "mnuMultiTransfer", Columns = "OutActNo,InBankId,InBhId,InIdNo,InName,InActNo,InAmt,InEmail,InMemo,OutMemo" },
                    new { Menu = "mnuBatchTransfer2", Columns = "InBankId,InBhId,InIdNo,InName,InActNo,InAmt,InEmail,InMemo" },
                };
                foreach (var expected in editors)
                {
                    frmPaymentData editor = Open<frmPaymentData>(main, expected.Menu);
                    Assert.Equal(expected.Columns, string.Join(",", Table(editor).Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    Assert.Equal("0 筆", Ui.Get<Label>(editor, "lblCnt").Text);
                    Assert.Equal("0 元", Ui.Get<Label>(editor, "lblAmt").Text);
                    DataGridView grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
                    // Only editors with a bank column have a bank combo, so the salary editor
                    // stops here.
                    if (!grid.Columns.Contains("InBankId")) continue;
                    DataTable banks = (DataTable)((DataGridViewComboBoxColumn)grid.Columns["InBankId"]).DataSource;
                    Assert.Contains(banks.Rows.Cast<DataRow>(), r => (string)r["BankId"] == "004");
                    // Bank 118 is left out of the bank choices of multi-transfer only.
                    Assert.Equal(expected.Menu != "mnuMultiTransfer", banks.Rows.Cast<DataRow>().Any(r => (string)r["BankId"] == "118"));
                }

                // This payment type is not opened through a menu here, so the editor is built from
                // its type and made an MDI child by hand.
                frmPaymentData preMulti = new frmPaymentData(PaymentType.PreMultiTransfer);
                preMulti.MdiParent = main;
                preMulti.Show();
                Assert.Equal("預約多筆匯款", preMulti.Text);
                Assert.True(Table(preMulti).Columns.Contains("TranDate"));
            });
        }

        [Fact]
        public void DesignerWritesAComboColumnStyleOtherThanTheStartingOne()
        {
            // No window opens, so this runs without Remote.Run.
            DataGridViewComboBoxColumnEx column = new DataGridViewComboBoxColumnEx();
            PropertyDescriptor style = TypeDescriptor.GetProperties(column)["DropDownStyle"];
            // The starting style is not written by the designer; once it changes, it is.
            Assert.False(style.ShouldSerializeValue(column));
            column.DropDownStyle = ComboBoxStyle.DropDownList;
            Assert.True(style.ShouldSerializeValue(column));
        }

        [Fact]
        public void AccountMenusStayOffTheScreen()
        {
            Remote.Run(() =>
            {
                DataTable payers = new DataTable("MyOutAccounts");
                payers.Columns.Add("OutActNo");
                payers.Columns.Add("OutName");
                payers.Columns.Add("OutMemo");
                payers.Rows.Add("22225222222221", "公司", "");
                // The payer file is written beside the program before the editor opens, with one
                // account, so its menu should hold a single item.
                payers.WriteXml("OutAcnos.xml", XmlWriteMode.WriteSchema);
                CounterFileTests.WritePayees();

                frmPaymentData editor = Open<frmPaymentData>(ShowMain(), "mnuMultiPayment");
                // Both menus are filled when the editor opens but stay hidden until they are
                // called up.
                Assert.Single(Ui.Get<ContextMenuStrip>(editor, "mnuOutAcnos").Items);
                Assert.Equal(3, Ui.Get<ContextMenuStrip>(editor, "mnuContactBooks").Items.Count);
                Assert.False(Ui.Get<ContextMenuStrip>(editor, "mnuOutAcnos").Visible);
                Assert.False(Ui.Get<ContextMenuStrip>(editor, "mnuContactBooks").Visible);
            });
        }

        [Fact]
        public void SavedFileLoadsBackWithPaymentModeAndCode()
        {
            Remote.Run(() =>
            {
                string file = Path.GetFullPath("saved.xml");
                frmMain main = ShowMain();
                frmPaymentData editor = Open<frmPaymentData>(main, "mnuSalaryPayment2");
                // Values follow the salary columns: InActNo, TrnAmt, InName, InEmail, InEmailMemo.
                Table(editor).Rows.Add(HomeAccount, "1000", "王小明", "a@b.com", "一月");
                Table(editor).Rows.Add(HomeAccount2, "2500", "李大同", "", "");
                Ui.Get<RadioButton>(editor, "rbtnPayment").Checked = true;
                // Index 1 must come back after loading as "201-代發薪資".
                Ui.Get<ComboBox>(editor, "cbxAPI").SelectedIndex = 1;
                // Saving asks for a file name, then shows one message box.
                Ui.Answer(() => Click(editor, "tspSave"), Ui.File(file), Ui.Message(DialogResult.OK));

                // A cell of a row is being edited when the file is loaded.
                frmPaymentData loaded = Open<frmPaymentData>(main, "mnuSalaryPayment2");
                Table(loaded).Rows.Add(HomeAccount, "1", "", "", "");
                DataGridView grid = Ui.Get<DataGridView>(loaded, "gvPaymentData");
                grid.CurrentCell = grid.Rows[0].Cells["TrnAmt"];
                // Loading asks only for the file and shows no message, and it replaces the row
                // already present.
                Ui.Answer(() => Click(loaded, "tspLoad"), Ui.File(file));
                // The two loaded rows plus the grid's new row make 3.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal(new[] { HomeAccount, HomeAccount2 }, Table(loaded).Rows.Cast<DataRow>().Select(r => (string)r["InActNo"]));
                Assert.Equal("一月", Table(loaded).Rows[0]["InEmailMemo"]);
                Assert.True(Ui.Get<RadioButton>(loaded, "rbtnPayment").Checked);
                Assert.Equal("201-代發薪資", Ui.Get<ComboBox>(loaded, "cbxAPI").SelectedItem);
                Assert.Equal("2 筆", Ui.Get<Label>(loaded, "lblCnt").Text);
                // 1000 + 2500 = 3,500, shown with a separator; the count and total are recomputed
                // on load.
                Assert.Equal("3,500 元", Ui.Get<Label>(loaded, "lblAmt").Text);
            });
        }

        [Fact]
        public void OutportListsWrongRowsInYellowAndWritesOnlyValidRows()
        {
            Remote.Run(() =>
            {
                string file = Path.GetFullPath("upload.xml");
                frmMain main = ShowMain();
                frmPaymentData editor = Open<frmPaymentData>(main, "mnuSalaryPayment2");
                DataGridView grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
                // Row 1 has no payee account and row 2 an amount of 0. Both faults are listed in
                // one message, and no file dialog opens.
                Table(editor).Rows.Add("", "1000", "", "", "");
                Table(editor).Rows.Add(HomeAccount, "0", "", "", "");
                string message = null;
                Ui.Answer(() => Click(editor, "tsbOutport"), Ui.Message(DialogResult.OK, m => message = m));
                Assert.Contains("第1筆資料[轉入帳號]不能為空值", message);
                Assert.Contains("第2筆資料錯誤，金額不得為0、負數或含小數點", message);
                // A row with an error is painted yellow.
                Assert.Equal(Color.Yellow, grid.Rows[0].DefaultCellStyle.BackColor);
                // No file dialog was answered, so nothing was written.
                Assert.False(File.Exists(file));

                Table(editor).Rows[0]["InActNo"] = HomeAccount2;
                Table(editor).Rows[1]["TrnAmt"] = "1200";
                Ui.Answer(() => Click(editor, "tsbOutport"), Ui.File(file), Ui.Message(DialogResult.OK));
                // Once the rows are corrected, the colour goes back to Color.Empty and a file name
                // is asked for.
                Assert.Equal(Color.Empty, grid.Rows[0].DefaultCellStyle.BackColor);
                using (FileStream content = File.OpenRead(file))
                {
                    Assert.True(new SchemaValidator().IsValidate(content));
                }
                // The written amount carries a separator: "1200" becomes "1,200".
                Assert.Contains("<TrnAmt>1,200</TrnAmt>", File.ReadAllText(file));
            });
        }

        [Fact]
        public void LoadingAFileThatIsNoUploadFileShowsTheSchemaMessage()
        {
            Remote.Run(() =>
            {
                frmMain main = ShowMain();
                frmPaymentData editor = Open<frmPaymentData>(main, "mnuMultiPayment");
                string message = null;
                // Banks.xml is not an upload file, so loading fails the schema check. The message
                // begins with the load-error text and includes the validator's message.
                Ui.Answer(() => Click(editor, "tspLoad"), Ui.File(Path.GetFullPath("Banks.xml")), Ui.Message(DialogResult.OK, m => message = m));
                Assert.StartsWith("開起舊檔發生錯誤！", message);
                Assert.Contains("schema", message);
                // The failed load leaves the table empty.
                Assert.Equal(0, Table(editor).Rows.Count);
            });
        }
    }
}
