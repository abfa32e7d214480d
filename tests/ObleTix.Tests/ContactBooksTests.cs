/*
 * Tests of the payee book (frmContactBooksIn, filled through frmAddAcct) and the payer book
 * (frmContactBooks). Entries saved are read back when the book is opened again and are offered to
 * a payment editor. frmAddAcct refuses an empty account, a repeated account, or one of the wrong
 * form for bank 118.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ObleTix.Tests.PaymentEditorTests;

namespace ObleTix.Tests
{
    public class ContactBooksTests
    {
        /// <summary>
        /// The grid's DataSource is the table the book edits.
        /// </summary>
        static DataTable Book(Form form, string grid)
        {
            return (DataTable)Ui.Get<DataGridView>(form, grid).DataSource;
        }

        /// <summary>Fills frmAddAcct and presses 確定新增.</summary>
        internal static void AddPayee(Form form, string bank, string branch, string account, string name)
        {
            // The bank is set before the branch, in the order a user picks them.
            Ui.Get<ComboBox>(form, "cbBankId").SelectedValue = bank;
            Ui.Get<ComboBox>(form, "cbBranchId").SelectedValue = branch;
            Ui.Get<TextBox>(form, "txtAcct").Text = account;
            Ui.Get<TextBox>(form, "txtName").Text = name;
            Ui.Get<Button>(form, "btnAdd").PerformClick();
        }

        [Fact]
        public void PayeesAddedAndSavedAreListedAgainAndOfferedToAnEditor()
        {
            Remote.Run(() =>
            {
                frmMain main = ShowMain();
                frmContactBooksIn book = Open<frmContactBooksIn>(main, "mnuCBookIn");
                // One add form takes both payees and is then closed.
                Ui.Answer(() => Click(book, "tsbAdd"), form =>
                {
                    AddPayee(form, "118", "0017", HomeAccount, "王小明");
                    AddPayee(form, "004", "0017", "12345678", "李大同");
                    form.Close();
                });
                // Save is answered with OK; closing and opening the book again shows what was
                // written.
                Ui.Answer(() => Click(book, "tsbSave"), Ui.Message(DialogResult.OK));
                book.Close();

                book = Open<frmContactBooksIn>(main, "mnuCBookIn");
                // Rows come back in the order they were added.
                Assert.Equal(new[] { HomeAccount, "12345678" }, Book(book, "gvContactBooks").Rows.Cast<DataRow>().Select(r => (string)r["InActNo"]));

                frmPaymentData editor = Open<frmPaymentData>(main, "mnuMultiTransfer");
                Ui.Answer(() => Ui.Get<Button>(editor, "btnAdd").PerformClick(), form =>
                {
                    // Choosing the payee by account is enough: bank, branch and name come from the
                    // book, as the checks below show.
                    Ui.Get<ComboBox>(form, "cbAcno").SelectedValue = "12345678";
                    Ui.Get<TextBox>(form, "txtAmt").Text = "1500";
                    Ui.Get<Button>(form, "btnAdd").PerformClick();
                    form.Close();
                }, Ui.Message(DialogResult.OK));
                DataRow row = Table(editor).Rows.Cast<DataRow>().Single();
                Assert.Equal("004", row["InBankId"]);
                Assert.Equal("0017", row["InBhId"]);
                Assert.Equal("李大同", row["InName"]);
                Assert.Equal("1500", row["InAmt"]);
                // The amount label formats 1500 with a thousands separator.
                Assert.Equal("1,500 元", Ui.Get<Label>(editor, "lblAmt").Text);
            });
        }

        [Fact]
        public void AddAcctRefusesEmptyRepeatedAndWrongHomeBankAccounts()
        {
            Remote.Run(() =>
            {
                frmContactBooksIn book = Open<frmContactBooksIn>(ShowMain(), "mnuCBookIn");
                List<string> messages = new List<string>();
                // Four tries draw three messages. The first has no account, the second is
                // accepted, the third repeats it, and the fourth has the wrong form.
                Ui.Answer(() => Click(book, "tsbAdd"), form =>
                {
                    AddPayee(form, "004", "0017", "", "李大同");
                    AddPayee(form, "004", "0017", "12345678", "李大同");
                    // "0012345678" is refused as a repeat of "12345678" under the same bank and
                    // branch, so leading zeros do not make an account new.
                    AddPayee(form, "004", "0017", "0012345678", "李大同");
                    AddPayee(form, "118", "0017", "12345678901231", "王小明");
                    form.Close();
                }, Ui.Message(DialogResult.OK, messages.Add), Ui.Message(DialogResult.OK, messages.Add), Ui.Message(DialogResult.OK, messages.Add));
                // Each message ends with a newline, and only the one accepted payee reaches the
                // book.
                Assert.Equal(new[] { "請輸入轉入帳號\n", "帳號[0012345678]已重複\n", "帳號[12345678901231]格式不正確\n" }, messages);
                Assert.Equal(1, Book(book, "gvContactBooks").Rows.Count);
            });
        }

        [Fact]
        public void PayerAccountSavedIsOfferedInANewMultiPaymentEditor()
        {
            Remote.Run(() =>
            {
                frmMain main = ShowMain();
                frmContactBooks book = Open<frmContactBooks>(main, "mnuCBooksOut");
                DataGridView grid = Ui.Get<DataGridView>(book, "gvOutAcnos");
                // Fills row 0, the new row of an empty book.
                Ui.Type(grid, 0, "OutActNo", "22225222222221");
                Ui.Type(grid, 0, "OutName", "公司");
                Ui.Type(grid, 0, "OutMemo", "薪資戶");
                // Enter moves onto the new row, which is not saved.
                Ui.Press(grid, Keys.Enter);
                Ui.Answer(() => Click(book, "tsbSave"), Ui.Message(DialogResult.OK));
                book.Close();

                book = Open<frmContactBooks>(main, "mnuCBooksOut");
                Assert.Equal("公司", Book(book, "gvOutAcnos").Rows[0]["OutName"]);

                frmPaymentData editor = Open<frmPaymentData>(main, "mnuMultiPayment");
                grid = Ui.Get<DataGridView>(editor, "gvPaymentData");
                // The payer column's DataSource holds one row per saved payer. Its display text
                // joins the account and the memo in brackets.
                DataTable payers = (DataTable)((DataGridViewComboBoxColumn)grid.Columns["OutActNo"]).DataSource;
                Assert.Equal("22225222222221(薪資戶)", payers.Rows.Cast<DataRow>().Single()["OutName"]);
            });
        }
    }
}
