/*
 * xUnit tests that drive the batch transfer editor (frmPaymentData) inside Remote.Run. The answers
 * passed to Ui.Answer after an action are given to the dialogs it opens, in order. Export through
 * tsbOutport splits the rows: the bank 118 row goes to a payment file, which the salary payment
 * editor loads with its type and code, and the other rows go to an XML file typed BatchTransfer.
 * One test checks that a payment type with no code is refused and that a cancelled save writes no
 * file. The other checks that tabbing across a new row commits only that row.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class BatchTransferTests
    {
        /// <summary>
        /// Answers the form that asks what kind of file the own-bank rows become. The later check
        /// reads the code at index 1 back as "201-代發薪資".
        /// </summary>
        static Action<Form> PaymentWithCode201 = form =>
        {
            Ui.Get<RadioButton>(form, "rbtnPayment").Checked = true;
            Ui.Get<ComboBox>(form, "cbxAPI").SelectedIndex = 1;
            Ui.Get<Button>(form, "btnOK").PerformClick();
        };

        [Fact]
        public void OutportSplitsHomeBankRowsIntoAnOwnBankFile()
        {
            Remote.Run(() =>
            {
                string own = Path.GetFullPath("own.xml");
                string other = Path.GetFullPath("other.xml");
                frmMain main = ShowMain();
                frmPaymentData editor = Open<frmPaymentData>(main, "mnuBatchTransfer2");
                // Values are given in column order. The bank 118 row with HomeAccount is the
                // own-bank row, and amounts are typed without separators.
                Table(editor).Rows.Add("118", "0017", "", "王小明", HomeAccount, "1000", "", "一月");
                Table(editor).Rows.Add("004", "0017", "", "李大同", "12345678", "2000", "", "");
                // Answers in order: Yes, the type form, the own-bank file name, Yes again, the
                // other file name, and a closing OK.
                Ui.Answer(() => Click(editor, "tsbOutport"),
                    Ui.Message(DialogResult.Yes), PaymentWithCode201, Ui.File(own),
                    Ui.Message(DialogResult.Yes), Ui.File(other),
                    Ui.Message(DialogResult.OK));

                // Loading the own-bank file in a salary payment editor shows the one row with
                // "1000" as "1,000", its memo, and the payment type with code 201.
                frmPaymentData payment = Open<frmPaymentData>(main, "mnuSalaryPayment2");
                Ui.Answer(() => Click(payment, "tspLoad"), Ui.File(own));
                Assert.Equal(1, Table(payment).Rows.Count);
                Assert.Equal(HomeAccount, Table(payment).Rows[0]["InActNo"]);
                Assert.Equal("1,000", Table(payment).Rows[0]["TrnAmt"]);
                Assert.Equal("一月", Table(payment).Rows[0]["InEmailMemo"]);
                Assert.True(Ui.Get<RadioButton>(payment, "rbtnPayment").Checked);
                Assert.Equal("201-代發薪資", Ui.Get<ComboBox>(payment, "cbxAPI").SelectedItem);

                XmlDocument doc = new XmlDocument();
                doc.Load(other);
                // The other file's root is typed BatchTransfer and holds one element per row
                // exported. Its row carries the fee name 付方.
                Assert.Equal("BatchTransfer", doc.DocumentElement.GetAttribute("Type"));
                Assert.Equal(1, doc.DocumentElement.ChildNodes.Count);
                XmlElement row = (XmlElement)doc.DocumentElement.FirstChild;
                Assert.Equal("12345678", row["InActNo"].InnerText);
                Assert.Equal("2,000", row["TrnAmt"].InnerText);
                Assert.Equal("付方", row["FeeTypeName"].InnerText);

                // Payment without a code is refused; a cancelled save dialog leaves its file out.
                string other2 = Path.GetFullPath("other2.xml");
                string refusal = null;
                // Deleting the first own-bank file means the check below passes only if this
                // second export writes none.
                File.Delete(own);
                Action<Form> paymentWithoutCode = form =>
                {
                    Ui.Get<RadioButton>(form, "rbtnPayment").Checked = true;
                    Ui.Get<Button>(form, "btnOK").PerformClick();
                };
                // The type form answered without a code draws the refusal, and the form is
                // answered again with code 201. Ui.File(null) then cancels the own-bank save,
                // while the other file still goes to other2.
                Ui.Answer(() => Click(editor, "tsbOutport"),
                    Ui.Message(DialogResult.Yes), paymentWithoutCode, Ui.Message(DialogResult.OK, m => refusal = m), PaymentWithCode201, Ui.File(null),
                    Ui.Message(DialogResult.Yes), Ui.File(other2),
                    Ui.Message(DialogResult.OK));
                Assert.Equal("請選擇交易代碼!!", refusal);
                Assert.False(File.Exists(own));
                Assert.True(File.Exists(other2));
            });
        }

        [Fact]
        public void TabFromTheLastCellOntoTheNewRowAddsNoRow()
        {
            Remote.Run(() =>
            {
                string other = Path.GetFullPath("other.xml");
                frmPaymentData editor = Open<frmPaymentData>(ShowMain(), "mnuBatchTransfer2");
                DataGridView grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
                // In an empty table, row 0 is the grid's new row.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                // Eight values, one per column, each followed by Tab, so the last Tab leaves the
                // final cell.
                foreach (string text in new[] { "004", "0017", "", "李大同", "12345678", "2000", "", "" })
                {
                    grid.EditingControl.Text = text;
                    Ui.Press(grid, Keys.Tab);
                }
                // The current cell moves to row 1, yet the table holds one row, so stepping onto
                // the next new row adds no empty row.
                Assert.Equal(1, grid.CurrentCellAddress.Y);
                Assert.Equal(1, Table(editor).Rows.Count);
                Assert.Equal("李大同", Table(editor).Rows[0]["InName"]);

                // With one row and no own-bank rows, the export asks once and writes only the
                // other file.
                Ui.Answer(() => Click(editor, "tsbOutport"), Ui.Message(DialogResult.Yes), Ui.File(other), Ui.Message(DialogResult.OK));
                XmlDocument doc = new XmlDocument();
                doc.Load(other);
                Assert.Equal(1, doc.DocumentElement.ChildNodes.Count);
                Assert.Equal("0017", ((XmlElement)doc.DocumentElement.FirstChild)["InBhId"].InnerText);
            });
        }
    }
}
