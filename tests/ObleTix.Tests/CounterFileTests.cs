/*
 * Tests of the counter files that frmPaymentData2 exports and the import menus read back into
 * frmPaymentData. Norlevio is a fixed-width file with 122-byte records. Batre is comma-separated
 * Big5 text with 17 fields per row. Payee details that the pick form does not set, such as email
 * and ID number, come from ContactBooks.xml, which WritePayees writes first. A row with no amount
 * stops the export with a message, and nothing is written.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class CounterFileTests
    {
        /// <summary>Payees in the book beside the program, as 轉入帳號管理 keeps them.</summary>
        internal static void WritePayees()
        {
            // The table name and the inline schema let the book be read back with the same
            // columns.
            DataTable book = new DataTable("MyInAccounts");
            foreach (string column in new[] { "InBankId", "InBhId", "InActNo", "InIdNo", "InName", "InEmail", "InMemo" })
                book.Columns.Add(column);
            // Cells left empty in the book's grid are saved as no value at all.
            book.Rows.Add("118", "0017", HomeAccount, "A123456789", "王小明", "a@b.com", "");
            // A null email is saved as no value, so this row comes back with an empty InEmail
            // after import.
            book.Rows.Add("118", "0028", HomeAccount2, "", "李大同", null, "");
            // 張三 has no ID number, so the Batre row read back has an empty InIdNo.
            book.Rows.Add("004", "0017", "12345678", null, "張三", null, "");
            book.WriteXml("ContactBooks.xml", XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Builds one answer for the pick form. A remittance type is chosen only when the index is
        /// above 0, and the fee label is read before Add is pressed.
        /// </summary>
        static Action<Form> PickPayee(string account, string amount, string memo, int remittanceType = 0, Action<string> fee = null)
        {
            return form =>
            {
                Ui.Get<ComboBox>(form, "cbAcno").SelectedValue = account;
                if (remittanceType > 0) Ui.Get<ComboBox>(form, "cbType").SelectedIndex = remittanceType;
                Ui.Get<TextBox>(form, "txtAmt").Text = amount;
                Ui.Get<TextBox>(form, "txtMemo").Text = memo;
                if (fee != null) fee(Ui.Get<Label>(form, "lblFee").Text);
                Ui.Get<Button>(form, "btnAdd").PerformClick();
            };
        }

        static void AddPayees(frmPaymentData2 editor, params Action<Form>[] picks)
        {
            // One pick form takes all picks and is then closed.
            Action<Form> pickAll = form =>
            {
                foreach (Action<Form> pick in picks) pick(form);
                form.Close();
            };
            // The answers are the pick form followed by one OK per pick, since each add shows a
            // message. For example, two picks give three answers.
            Ui.Answer(() => Ui.Get<Button>(editor, "btnAdd").PerformClick(), new[] { pickAll }.Concat(Enumerable.Repeat(Ui.Message(DialogResult.OK), picks.Length)).ToArray());
        }

        static frmPaymentData Import(frmMain main, string menu, string file)
        {
            // The import menu opens a file dialog, which is answered with the path; the editor it
            // opens is the active MDI child.
            Ui.Answer(() => Ui.Get<ToolStripMenuItem>(main, menu).PerformClick(), Ui.File(file));
            return (frmPaymentData)main.ActiveMdiChild;
        }

        [Fact]
        public void NorlevioFileWrittenForTheCounterReadsBackInABatchPaymentEditor()
        {
            Remote.Run(() =>
            {
                WritePayees();
                string file = Path.GetFullPath("Norlevio.txt");
                frmMain main = ShowMain();
                frmPaymentData2 editor = Open<frmPaymentData2>(main, "mnuSalaryPayment1");
                AddPayees(editor, PickPayee(HomeAccount, "1000", "一月薪資"), PickPayee(HomeAccount2, "2500", "獎金"));
                Assert.Equal("3,500 元", Ui.Get<Label>(editor, "lblAmt").Text);
                Ui.Answer(() => Ui.Get<Button>(editor, "btnExport").PerformClick(), Ui.File(file), Ui.Message(DialogResult.OK));

                // The first record is 120 bytes of data and CRLF. The amount 1000 sits at bytes 40
                // to 53 as 14 digits, 1000 × 100 = 100000 padded with zeros.
                byte[] record = File.ReadAllBytes(file).Take(122).ToArray();
                Assert.Equal("2", Encoding.ASCII.GetString(record, 0, 1));
                Assert.Equal("00000000100000", Encoding.ASCII.GetString(record, 40, 14));
                Assert.Equal("\r\n", Encoding.ASCII.GetString(record, 120, 2));

                frmPaymentData imported = Import(main, "整批轉帳norleviotxtToolStripMenuItem", file);
                Assert.Equal(new[] { HomeAccount + "/1000/一月薪資/a@b.com", HomeAccount2 + "/2500/獎金/" },
                    Table(imported).Rows.Cast<DataRow>().Select(r => r["InActNo"] + "/" + r["TrnAmt"] + "/" + r["InEmailMemo"] + "/" + r["InEmail"]));
            });
        }

        [Fact]
        public void BatreFileWrittenForTheCounterReadsBackInABatchTransferEditor()
        {
            Remote.Run(() =>
            {
                WritePayees();
                string file = Path.GetFullPath("Batre.txt");
                frmMain main = ShowMain();
                frmPaymentData2 editor = Open<frmPaymentData2>(main, "mnuBatchTransfer1");
                string fee1 = null, fee2 = null;
                // Type index 1 with 2,000,000 gives fee 30, and type index 2 with 2,000,001 gives
                // fee 40.
                AddPayees(editor, PickPayee("12345678", "2000000", "貨款", 1, f => fee1 = f), PickPayee(HomeAccount, "2000001", "", 2, f => fee2 = f));
                Assert.Equal("30", fee1);
                Assert.Equal("40", fee2);
                Ui.Answer(() => Ui.Get<Button>(editor, "btnExport").PerformClick(), Ui.File(file), Ui.Message(DialogResult.OK));

                string[] fields = File.ReadAllLines(file, Encoding.GetEncoding("big5"))[0].Split(',');
                Assert.Equal(17, fields.Length);
                // Field 2 joins bank and branch: "004" + "0017" = "0040017".
                Assert.Equal(new[] { "1", "0040017", "12345678", "張三", "2000000", "30" }, new[] { fields[0], fields[2], fields[3], fields[4], fields[5], fields[6] });

                frmPaymentData imported = Import(main, "整批匯款batretxtToolStripMenuItem", file);
                // Only HomeAccount's payee has an ID number in the book, and the empty memo stays
                // empty.
                Assert.Equal(new[] { "004/0017/12345678/張三/2000000/貨款/", "118/0017/" + HomeAccount + "/王小明/2000001//A123456789" },
                    Table(imported).Rows.Cast<DataRow>().Select(r => r["InBankId"] + "/" + r["InBhId"] + "/" + r["InActNo"] + "/" + r["InName"] + "/" + r["InAmt"] + "/" + r["InMemo"] + "/" + r["InIdNo"]));
            });
        }

        [Fact]
        public void RowWithoutAmountIsListedAndNothingIsWritten()
        {
            Remote.Run(() =>
            {
                WritePayees();
                frmPaymentData2 editor = Open<frmPaymentData2>(ShowMain(), "mnuSalaryPayment1");
                AddPayees(editor, PickPayee(HomeAccount, "1000", ""));
                // Clears the amount of the only row after it was added.
                Ui.Type(Ui.Get<DataGridView>(editor, "gvPaymentData"), 0, "TrnAmt", "");
                string message = null;
                Ui.Answer(() => Ui.Get<Button>(editor, "btnExport").PerformClick(), Ui.Message(DialogResult.OK, m => message = m));
                // The message names the 1-based row and the column, and no file is written.
                Assert.Equal("第1筆資料[轉入金額]格式不正確\n", message);
                Assert.False(File.Exists("Norlevio.txt"));
            });
        }
    }
}
