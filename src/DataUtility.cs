/*
 * Validates and normalizes payment and transfer rows bound to a WinForms DataGridView, and
 * supplies two standalone helpers: a half-width to full-width text converter and a tiered fee
 * calculator. The grid-level DataValidation maps each column's bound field to its header caption.
 * It then runs the row-level DataValidation on every DataTable row, which dispatches on known
 * field names, rewrites amounts, dates and account numbers in place, and returns row-numbered
 * error lines. Account fields go through CheckAccount, which combines the bank id, PaymentType and
 * the hypothesized-account switch, and ends 14-character numbers with a weighted check-digit test.
 * Rows with any error are highlighted yellow in the grid.
 */
using System;
using System.Linq;

namespace ObleTix
{
    public class DataUtility
    {
        /// <summary>
        /// Maps each character to full-width form: ASCII 33–126 are shifted by 65248 (0xFEE0) into
        /// the full-width block, so 'A' (65) becomes 65313 'Ａ'. A space, or any character that does
        /// not survive a Big5 round trip, becomes U+3000 (12288, ideographic space), and everything
        /// else is kept.
        /// </summary>
        public static String ToWChar(string v)
        {
            System.Text.Encoding big5 = System.Text.Encoding.GetEncoding("big5");
            System.Text.StringBuilder ReturnValue = new System.Text.StringBuilder();
            int q;

            char a;
            string by;
            char[] copy = v.ToCharArray();
            for (int i = 0; i < copy.Length; i++)
            {
                a = copy[i];
                by = big5.GetString(big5.GetBytes(a.ToString()));
                q = Convert.ToInt32(a);
                if (q == 32 || (a != '?' && by == "?"))
                    ReturnValue.Append(Convert.ToChar(12288));
                else if (q < 65248) //未超出全型範圍  
                    ReturnValue.Append(Convert.ToChar(q + (q > 32 && q < 127 ? 65248 : 0)));
                else
                    ReturnValue.Append(Convert.ToChar(q));
            }
            return ReturnValue.ToString();
        }


        /// <summary>
        /// Fee is 30 for amounts up to 2,000,000, plus 10 for each started 1,000,000 above that.
        /// For example, 2,500,000 gives 40, 3,000,000 gives 40 and 3,000,001 gives 50, while zero
        /// or negative amounts give 30.
        /// </summary>
        public static int TotalFee(decimal amt)
        {

            int fee = 30;
            amt -= 2000000;
            // Runs once per started million, so a fractional remainder such as 0.5 still adds a
            // full 10.
            while (amt > 0)
            {
                fee += 10;
                amt -= 1000000;
            }

            return fee;
        }

        /// <summary>
        /// Validates every row of the grid's bound DataTable and concatenates the per-row messages.
        /// It then paints failing rows yellow and resets all others to the default color.
        /// DataSource must be a DataTable, or the cast throws.
        /// </summary>
        public string DataValidation(System.Windows.Forms.DataGridView thisView, PaymentType _pType, string checkHypothesized = "")
        {
            string errMsg = "";
            System.Collections.Generic.List<int> lstWrongRowIdx = new System.Collections.Generic.List<int>();

            System.Data.DataTable dtSource = (System.Data.DataTable)thisView.DataSource;

            // Keyed by each column's DataPropertyName, with its HeaderText as the value;
            // Hashtable.Add throws if two columns bind the same property. Only fields present here
            // are checked by the row validator.
            System.Collections.Hashtable htHeader = new System.Collections.Hashtable();

            for (int i = 0; i < thisView.Columns.Count; i++)
            {
                string columnName = thisView.Columns[i].DataPropertyName;
                string columnCaption = thisView.Columns[i].HeaderText;
                htHeader.Add(columnName, columnCaption);
            }

            for (int rowIndex = 0; rowIndex < dtSource.Rows.Count; rowIndex++)
            {
                System.Data.DataRow srcRow = dtSource.Rows[rowIndex];

                string r = "";
                // The row validator may rewrite cells of srcRow (amount, date and account fields).
                // The table is therefore normalized as a side effect even when errors are
                // returned.
                r = DataValidation(srcRow, rowIndex, htHeader, _pType, checkHypothesized);
                if (r != "")
                {
                    errMsg += r;
                    lstWrongRowIdx.Add(rowIndex);
                }
            }

            thisView.DataSource = dtSource;


            // The collected indices are DataTable row positions matched against grid row
            // positions. Highlighting lines up with the data only while the grid shows rows in
            // table order.
            for (int i = 0; i < thisView.Rows.Count; i++)
            {
                if (lstWrongRowIdx.Contains(i))
                    thisView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                else
                    thisView.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            }


            return errMsg;
        }



        /// <summary>
        /// Checks one row against the fields named in header and returns its error lines, each
        /// prefixed with the 1-based row number idx + 1; an empty string means the row passed.
        /// checkHypothesized goes to CheckAccount for the payee account: "1" makes hypothesized
        /// accounts fail, and any other value lets them pass.
        /// </summary>
        public string DataValidation(System.Data.DataRow drSrc, int idx, System.Collections.Hashtable header, PaymentType _pType, string checkHypothesized = "")
        {
            string errMsg = "";

            string inbankid = "";
            // The bank id used for the amount limits and the payee account check comes from the
            // row when the grid has that column. Without it, BatchPayment assumes "118" and other
            // types use "", which CheckAccount treats as a bank other than "118".
            if (header.ContainsKey("InBankId"))
            {
                inbankid = drSrc.IsNull("InBankId") ? "" : (string)drSrc["InBankId"];
            }
            else if (_pType == PaymentType.BatchPayment)
            {
                inbankid = "118";
            }


            // Match returns only the first run, so comparing its Value with the whole string tests
            // that the text is digits only (or letters and digits only). An empty string also
            // passes this test.
            System.Text.RegularExpressions.Regex rgNumbers = new System.Text.RegularExpressions.Regex("[0-9]+");
            System.Text.RegularExpressions.Regex rgNumbersAndAlphas = new System.Text.RegularExpressions.Regex("[a-zA-Z0-9]+");

            // Hashtable key order is not column order, so a row's messages may appear in any field
            // order. Field names not listed in the switch fall through unchecked.
            foreach (string columnName in header.Keys)
            {
                string columnCaption = (string)header[columnName];
                string account = "";

                decimal amt = 0;

                switch (columnName)
                {
                    case "InAmt":
                    case "TrnAmt":
                        amt = 0;
                        if (decimal.TryParse(drSrc[columnName].ToString(), out amt) == false)
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                        }
                        else
                        {
                            // Payment types sent to a bank other than "118" are capped at
                            // 2,000,000 per row, and every transfer type is capped at 50,000,000.
                            // An over-limit amount still goes on to the checks below.
                            switch (_pType)
                            {
                                case PaymentType.BatchPayment:
                                case PaymentType.MultiPayment://bop轉帳
                                case PaymentType.PreMultiPayment:
                                    {
                            if (inbankid != "118")
                                        {
                                            if (amt > 2000000 )
                                            {
                                                errMsg += "第" + (idx + 1) + "筆資料錯誤，轉帳金額單筆不得超過二百萬\n";
                                            }
                                        }
                                    }
                                    break;
                                default:  //匯款
                                    {
                                        if (amt > 50000000)
                                        {
                                            errMsg += "第" + (idx + 1) + "筆資料錯誤，匯款金額單筆不得超過五千萬\n";
                                        }
                                    }
                                    break;

                            }

                            // Rejects values below 1 and any whose text contains a decimal point;
                            // since decimal keeps its scale, "100.00" is rejected too. Passing
                            // values are rewritten with thousands separators, so 1234567 becomes
                            // "1,234,567", which TryParse accepts again on a later validation
                            // pass.
                            if (amt < 1 || amt.ToString().IndexOf(".") != -1)
                            {
                                errMsg += "第" + (idx + 1) + "筆資料錯誤，金額不得為0、負數或含小數點\n";
                            }
                            else
                                drSrc[columnName] = amt.ToString("#,0");
                        }
                        break;
                    case "TranDate":
                        System.DateTime dt = System.DateTime.Today;
                        // Valid dates are rewritten as yyyy/MM/dd; the "/" in a custom format
                        // emits the current culture's date separator.
                        if (System.DateTime.TryParse(drSrc[columnName].ToString(), out dt) == false)
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                        }
                        else
                            drSrc[columnName] = dt.ToString("yyyy/MM/dd");
                        break;
                    case "InActNo":
                        // Dashes and surrounding spaces are removed, and the stripped value is
                        // written back at the end even when the row fails. For BatchPayment the
                        // result must be exactly 14 characters before CheckAccount runs.
                        account = drSrc[columnName].ToString().Replace("-", "").Trim();
                        if (account == "")
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]不能為空值\n";
                        }
                        else
                        {
                            if (_pType == PaymentType.BatchPayment && account.Length != 14)
                            {
                                errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]長度必須為14碼\n";
                            }
                            else
                            {
                                if (CheckAccount(account, inbankid, _pType, columnName, checkHypothesized) == false)
                                {
                                    errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                                }
                                else if (rgNumbers.Match(account).Value != account)
                                {
                                    errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                                }

                            }
                        }
                        drSrc[columnName] = account;
                        break;
                    case "OutActNo":
                        account = drSrc[columnName].ToString().Replace("-", "").Trim();
                        if (account == "")
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]不能為空值\n";
                        }
                        else
                        {
                            // The payer account is always checked as bank "118" with
                            // checkHypothesized "1", so a hypothesized payer account never passes.
                            if (CheckAccount(account, "118", _pType, columnName, "1") == false)
                            {
                                errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                            }
                            else if (rgNumbers.Match(account).Value != account)
                            {
                                errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                            }
                        }
                        drSrc[columnName] = account;
                        break;
                    case "InEmail":
                        string inmail = drSrc[columnName].ToString();
                        if (inmail.Trim() != "")
                        {
                            string[] emails = inmail.Split('@');
                            if (emails.Length == 2)
                            {
                                string[] tres = emails[1].Split('.');
                                if (tres.Length < 2)
                                {
                                    errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                                }
                                else
                                    continue;
                            }

                            else
                            {
                                //無@號,@號不只一個           
                                errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]格式不正確\n";
                            }
                        }
                        break;
                    case "InBankId":
                        // An empty id gets both the empty-value message and the length message
                        // below.
                        if (inbankid == "")
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]不能為空值\n";
                        }
                        // The id must be exactly 3 digits after trimming.
                        if (inbankid.Trim().Length != 3)
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]輸入錯誤\n";
                        }
                        else if (rgNumbers.Match(inbankid.Trim()).Value != inbankid.Trim())
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]輸入錯誤\n";
                        }
                        break;
                    case "InBhId":
                        // Same rule as the bank id, but with exactly 4 digits.
                        string inbhid = drSrc.IsNull("InBhId") ? "" : (string)drSrc["InBhId"];
                        if (inbhid == "")
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]不能為空值\n";
                        }
                        if (inbhid.Trim().Length != 4)
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]輸入錯誤\n";
                        }
                        else if (rgNumbers.Match(inbhid.Trim()).Value != inbhid.Trim())
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]輸入錯誤\n";
                        }
                        break;
                    case "InName":
                        // The payee name is required for every type except BatchPayment.
                        if (_pType != PaymentType.BatchPayment)
                        {
                            string inName = drSrc.IsNull("InName") ? "" : (string)drSrc["InName"];
                            if (inName == "")
                            {
                                errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]不能為空值\n";
                            }
                        }
                        break;
                    case "InIdNo":
                        string inid = drSrc.IsNull("InIdNo") ? "" : drSrc["InIdNo"].ToString().Trim();
                        // The id number may be empty; otherwise only ASCII letters and digits are
                        // allowed.
                        if (rgNumbersAndAlphas.Match(inid.Trim()).Value != inid.Trim())
                        {
                            errMsg += "第" + (idx + 1) + "筆資料[" + columnCaption + "]輸入錯誤\n";
                        }
                        break;
                }
            }




            return errMsg;
        }

        /// <summary>
        /// Strips leading zeros, then treats the account as hypothesized if at least 14 characters
        /// remain and it starts with 7 or 9. "0071234567890123" becomes "71234567890123" and
        /// returns true, while a 16-character number with three leading zeros leaves 13 characters
        /// and returns false.
        /// </summary>
        public static bool IsHypothesized(string account)
        {
            account = account.TrimStart('0');
            if (account.Length >= 14 && (account.StartsWith("7") || account.StartsWith("9")))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns whether an account number fits the rules for its bank and PaymentType; transfer
        /// types and payment types take separate branches. Within each branch only bank "118" gets
        /// detailed checks: length 14–16, hypothesized handling, prefix and fifth-digit rules, and
        /// the check digit once 14 characters remain. Other banks accept any length up to 16 for
        /// transfers and anything for payments.
        /// </summary>
        private bool CheckAccount(string acno, string bankid, PaymentType _pType, string field, string checkHypothesized = "")
        {
            if (_pType == PaymentType.BatchTransfer || _pType == PaymentType.MultiTransfer || _pType == PaymentType.PreMultiTransfer)
            {
                if (bankid == "118")
                {
                    if (acno.Length >= 14 && acno.Length <= 16)
                    {
                        // With checkHypothesized "1" a hypothesized number fails here. Otherwise
                        // it is accepted at once and skips all later rules.
                        if (checkHypothesized == "1")
                        {
                            if (DataUtility.IsHypothesized(acno))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (DataUtility.IsHypothesized(acno))
                            {
                                return true;
                            }
                        }


                        if (acno.Substring(0, 1) == "6")
                            return false;

                        // A 15- or 16-character number starting with 0 is reduced to its last 14
                        // characters, so it then gets the check-digit test. A 15- or 16-character
                        // number without a leading zero skips that test.
                        if (acno.Substring(0, 1) == "0" && acno.Length > 14)
                            acno = acno.Substring(acno.Length - 14, 14);


                        // Index 4 is the fifth character, and these digits are rejected. Digits 1
                        // or 2 are also rejected when the next two characters appear in the list
                        // below.
                        if (acno.Substring(4, 1) == "3" || acno.Substring(4, 1) == "4" || acno.Substring(4, 1) == "7" || acno.Substring(4, 1) == "8")
                            return false;

                        if (acno.Substring(4, 1) == "1" || acno.Substring(4, 1) == "2")
                        {
                            string[] yn = { "11", "12", "13", "15", "16", "17", "18", "20", "21", "22", "23", "53", "54", "55", "56", "57", "58", "60", "61", "66", "67", "98" };
                            if (yn.Contains(acno.Substring(5, 2)))
                                return false;
                        }
                        // Only the payer field also rejects a fifth digit 0, or a 1 followed by
                        // "41".
                        if (field == "OutActNo")
                        {
                            if (acno.Substring(4, 1) == "0" || (acno.Substring(4, 1) == "1" && acno.Substring(5, 2) == "41"))
                                return false;
                        }


                        if (acno.Length == 14)
                        {
                            return MELTAZOAccountValidation(acno);
                        }
                        else
                            return true;

                    }
                    else
                        return false;
                }
                else
                {
                    if (acno.Length > 16)
                        return false;
                    else
                        return true;
                }
            }
            else
            {
                if (bankid == "118")
                {
                    if (acno.Length >= 14 && acno.Length <= 16)
                    {
                        // BatchPayment follows the transfer rules, but without the payer-only
                        // rule.
                        if (_pType == PaymentType.BatchPayment)
                        {
                            if (checkHypothesized == "1")
                            {
                                if (DataUtility.IsHypothesized(acno))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (DataUtility.IsHypothesized(acno))
                                {
                                    return true;
                                }
                            }


                            if (acno.Substring(0, 1) == "6")
                                return false;

                            if (acno.Substring(0, 1) == "0" && acno.Length > 14)
                                acno = acno.Substring(acno.Length - 14, 14);


                            if (acno.Substring(4, 1) == "3" || acno.Substring(4, 1) == "4" || acno.Substring(4, 1) == "7" || acno.Substring(4, 1) == "8")
                                return false;

                            if (acno.Substring(4, 1) == "1" || acno.Substring(4, 1) == "2")
                            {
                                string[] yn = { "11", "12", "13", "15", "16", "17", "18", "20", "21", "22", "23", "53", "54", "55", "56", "57", "58", "60", "61", "66", "67", "98" };
                                if (yn.Contains(acno.Substring(5, 2)))
                                    return false;
                            }


                        }
                        else
                        {
                            // Other payment types return at once on a hypothesized number, false
                            // only when checkHypothesized is "1". They also accept a leading 6,
                            // where the other branches reject it.
                            if (DataUtility.IsHypothesized(acno))
                            {
                                return checkHypothesized != "1";
                            }
                            if (acno.Substring(0, 1) == "6")
                                return true;

                            if (acno.Substring(0, 1) == "0" && acno.Length > 14)
                                acno = acno.Substring(acno.Length - 14, 14);


                            if (acno.Substring(4, 1) == "3" || acno.Substring(4, 1) == "4" || acno.Substring(4, 1) == "7" || acno.Substring(4, 1) == "8")
                                return false;

                            if (acno.Substring(4, 1) == "1" || acno.Substring(4, 1) == "2")
                            {
                                string[] yn = { "11", "12", "13", "15", "16", "17", "18", "20", "21", "22", "23", "53", "54", "55", "56", "57", "58", "60", "61", "66", "67", "98" };
                                if (yn.Contains(acno.Substring(5, 2)))
                                    return false;
                            }
                            if (field == "OutActNo")
                            {
                                if (acno.Substring(4, 1) == "0" || (acno.Substring(4, 1) == "1" && acno.Substring(5, 2) == "41"))
                                    return false;
                            }
                        }

                        // Both payment paths end here: 14 characters get the check-digit test, and
                        // 15 or 16 are accepted.
                        if (acno.Length == 14)
                        {
                            return MELTAZOAccountValidation(acno);
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
                else
                    return true;
            }
        }

        /// <summary>
        /// Weights the first 13 digits by 7,6,5,4,3,2,1,7,6,5,4,3,2, takes the last digit d of the
        /// sum, and expects the 14th character to be (10 − d) mod 10. For "1234567890123x" the sum
        /// is 210 and d is 0, so x must be 0. A non-digit or a string shorter than 14 makes
        /// int.Parse or Substring throw, which is caught and returns false.
        /// </summary>
        public bool MELTAZOAccountValidation(string acno)
        {
            string checkdigit = "";
            try
            {
                int total = 0;
                for (int i = 0; i < 13; i++)
                {
                    switch (i + 1)
                    {
                        case 1:
                            total += (int.Parse(acno.Substring(i, 1)) * 7);
                            break;
                        case 2:
                            total += (int.Parse(acno.Substring(i, 1)) * 6);
                            break;
                        case 3:
                            total += (int.Parse(acno.Substring(i, 1)) * 5);
                            break;
                        case 4:
                            total += (int.Parse(acno.Substring(i, 1)) * 4);
                            break;
                        case 5:
                            total += (int.Parse(acno.Substring(i, 1)) * 3);
                            break;
                        case 6:
                            total += (int.Parse(acno.Substring(i, 1)) * 2);
                            break;
                        case 7:
                            total += (int.Parse(acno.Substring(i, 1)));
                            break;
                        case 8:
                            total += (int.Parse(acno.Substring(i, 1)) * 7);
                            break;
                        case 9:
                            total += (int.Parse(acno.Substring(i, 1)) * 6);
                            break;
                        case 10:
                            total += (int.Parse(acno.Substring(i, 1)) * 5);
                            break;
                        case 11:
                            total += (int.Parse(acno.Substring(i, 1)) * 4);
                            break;
                        case 12:
                            total += (int.Parse(acno.Substring(i, 1)) * 3);
                            break;
                        case 13:
                            total += (int.Parse(acno.Substring(i, 1)) * 2);
                            break;
                    }

                }
                // The string's last character is the units digit, since total is never negative.
                // 10 minus a units digit of 0 gives "10", which is mapped to "0" below.
                checkdigit = (10 - int.Parse(total.ToString().Substring(total.ToString().Length - 1, 1))).ToString();
                if (checkdigit == "10")
                    checkdigit = "0";

                if (acno.Substring(13, 1) == checkdigit)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
