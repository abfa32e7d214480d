/*
 * Calls the validation and formatting rules of DataUtility and SchemaValidator directly in the
 * test process, with no Remote.Run and no window. Check builds a one-row DataTable from name/value
 * pairs and passes it to DataValidation with a header map. The tests then match fragments of the
 * returned message, and an empty string means the row passed. Other tests cover the fee formula,
 * account check digits, the 16-digit hypothesized accounts, full-width conversion and the upload
 * schema.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace ObleTix.Tests
{
    /// <summary>The public rules that the editors' checks rest on, called in this process.</summary>
    public class DataUtilityTests
    {
        /// <summary>
        /// Arguments alternate column name and value, so an odd count reads past the end at
        /// columnsAndValues[i + 1]. The header maps each column to itself, which is why messages
        /// quote raw names such as [InActNo].
        /// </summary>
        static string Check(PaymentType type, params string[] columnsAndValues)
        {
            DataTable table = new DataTable();
            Hashtable header = new Hashtable();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                table.Columns.Add(columnsAndValues[i]);
                header.Add(columnsAndValues[i], columnsAndValues[i]);
            }
            DataRow row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
                row[columnsAndValues[i]] = columnsAndValues[i + 1];
            table.Rows.Add(row);
            // Every fault found in the row is joined into the one returned string, as the
            // multi-fault test below relies on.
            return new DataUtility().DataValidation(row, 0, header, type);
        }

        [Fact]
        public void FeeIsThirtyUpToTwoMillionAndTenMoreForEachStartedMillion()
        {
            // Worked values: 2,000,000 costs 30; 2,000,001 starts the third million and costs 40;
            // 3,000,001 starts the fourth million and costs 50.
            Assert.Equal(30, DataUtility.TotalFee(0));
            Assert.Equal(30, DataUtility.TotalFee(2000000));
            Assert.Equal(40, DataUtility.TotalFee(2000001));
            Assert.Equal(50, DataUtility.TotalFee(3000001));
        }

        [Fact]
        public void HomeBankCheckDigitAndHypothesizedAccounts()
        {
            DataUtility utility = new DataUtility();
            // HomeAccount passes the check digit. The same digits ending in 1 fail, and so does a
            // letter in the last place.
            Assert.True(utility.MELTAZOAccountValidation(PaymentEditorTests.HomeAccount));
            Assert.False(utility.MELTAZOAccountValidation("12345678901231"));
            Assert.False(utility.MELTAZOAccountValidation("1234567890123A"));
            // Only this 16-digit form counts; a 13-digit number and an ordinary 14-digit account
            // do not.
            Assert.True(DataUtility.IsHypothesized("0079000000000001"));
            Assert.False(DataUtility.IsHypothesized("7900000000001"));
            Assert.False(DataUtility.IsHypothesized("12345678901230"));
        }

        [Fact]
        public void ToWCharWidensAsciiAndSpaces()
        {
            // Each ASCII character, the space included, maps to its full-width form; the space
            // becomes U+3000.
            Assert.Equal("Ａ　１？", DataUtility.ToWChar("A 1?"));
        }

        [Fact]
        public void AmountsAreCappedByPaymentTypeAndFormatted()
        {
            // The two-million cap of MultiPayment applies to bank 004 but not to bank 118.
            // MultiTransfer instead caps at fifty million.
            Assert.Contains("轉帳金額單筆不得超過二百萬", Check(PaymentType.MultiPayment, "InBankId", "004", "InAmt", "2000001"));
            Assert.DoesNotContain("二百萬", Check(PaymentType.MultiPayment, "InBankId", "118", "InAmt", "2000001"));
            Assert.Contains("匯款金額單筆不得超過五千萬", Check(PaymentType.MultiTransfer, "InBankId", "004", "InAmt", "50000001"));
            // A decimal amount gets the zero/negative/decimal message, while a non-number gets the
            // format message instead.
            Assert.Contains("金額不得為0、負數或含小數點", Check(PaymentType.BatchPayment, "TrnAmt", "100.5"));
            Assert.Contains("[TrnAmt]格式不正確", Check(PaymentType.BatchPayment, "TrnAmt", "abc"));
        }

        [Fact]
        public void AccountsFollowTheRulesOfTheirBankAndType()
        {
            // The dashes are ignored: "1234-5678-901230" is checked as 12345678901230, the same
            // digits as HomeAccount.
            Assert.Equal("", Check(PaymentType.BatchPayment, "InActNo", "1234-5678-901230"));
            Assert.Contains("[InActNo]長度必須為14碼", Check(PaymentType.BatchPayment, "InActNo", "1234567890123"));
            Assert.Contains("[InActNo]格式不正確", Check(PaymentType.BatchPayment, "InActNo", "12345678901231"));
            // For MultiTransfer to bank 004, a lone space counts as empty. A 16-digit account
            // passes there, so the 14-digit rule does not apply to that case.
            Assert.Contains("[InActNo]不能為空值", Check(PaymentType.MultiTransfer, "InBankId", "004", "InActNo", " "));
            Assert.Equal("", Check(PaymentType.MultiTransfer, "InBankId", "004", "InActNo", "1234567890123456"));
            // A payer account of type 0 passes the check digit but is no debit account.
            Assert.True(new DataUtility().MELTAZOAccountValidation("12340123456785"));
            // The payer rule is enforced in DataValidation on top of the check digit just
            // asserted.
            Assert.Contains("[OutActNo]格式不正確", Check(PaymentType.MultiPayment, "OutActNo", "12340123456785"));
            Assert.Equal("", Check(PaymentType.MultiPayment, "OutActNo", PaymentEditorTests.HomeAccount2));
            // A 7/9 account is a payee's account only, never the payer's.
            Assert.Equal("", Check(PaymentType.MultiPayment, "InBankId", "118", "InActNo", "71234567890123"));
            Assert.Contains("[OutActNo]格式不正確", Check(PaymentType.MultiPayment, "OutActNo", "71234567890123"));
        }

        [Fact]
        public void BankBranchNameAndEmailChecks()
        {
            string message = Check(PaymentType.MultiTransfer, "InBankId", "", "InBhId", "17", "InName", "", "InEmail", "a.b.com");
            Assert.Contains("[InBankId]不能為空值", message);
            Assert.Contains("[InBankId]輸入錯誤", message);
            Assert.Contains("[InBhId]輸入錯誤", message);
            Assert.Contains("[InName]不能為空值", message);
            Assert.Contains("[InEmail]格式不正確", message);
            // For BatchPayment an empty InName is allowed.
            Assert.Equal("", Check(PaymentType.BatchPayment, "InName", "", "InEmail", "a@b.com"));
        }

        [Fact]
        public void SchemaAcceptsAnUploadFileAndRefusesAnyOtherXml()
        {
            string upload = "<MeltazoCorpPayment xmlns=\"urn:meltazo-schema\" Type=\"Salary\"><Row><InActNo>1</InActNo><TrnAmt>5</TrnAmt></Row></MeltazoCorpPayment>";
            // A new SchemaValidator is made for each stream, so banks keeps its own ErrMessage for
            // the last assertion.
            Assert.True(new SchemaValidator().IsValidate(new MemoryStream(Encoding.UTF8.GetBytes(upload))));

            SchemaValidator wrongType = new SchemaValidator();
            // Only the Type attribute differs from the accepted upload, so the schema restricts
            // its value.
            Assert.False(wrongType.IsValidate(new MemoryStream(Encoding.UTF8.GetBytes(upload.Replace("Salary", "Other")))));

            SchemaValidator banks = new SchemaValidator();
            using (FileStream content = File.OpenRead("Banks.xml"))
            {
                Assert.False(banks.IsValidate(content));
            }
            // ErrMessage is still readable after IsValidate returns false and the file stream has
            // been closed.
            Assert.Contains("schema", banks.ErrMessage);
        }
    }
}
