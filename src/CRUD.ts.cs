/*
 * Updates, deletes and reads CsvBankTrans rows. An update or delete first runs BusinessLogic
 * validation. ReadCsvBankTransForUpdate then reloads the stored row by EntryID and checks its
 * SysRowVersion against the caller's copy; when the updater is not the creator, it also checks
 * institution and login access, and any failure throws before the write. The update builds a SET
 * list holding only the columns whose values differ from the stored row, plus an EntryID
 * condition, and passes both to K, while delete passes the EntryID condition to M. The read
 * overloads build SELECT text and map the returned reader through DTO.CsvBankTrans.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when nothing differs, otherwise the rows that DTO.CsvBankTrans maps from
        /// the reader returned by K. An exception from validation or from ReadCsvBankTransForUpdate
        /// stops the update before any SQL text is built.
        /// </summary>
        public static async Task<List<CsvBankTrans>> UpdateCsvBankTrans(CsvBankTrans _CsvBankTrans)
        {
            List<CsvBankTrans> Result;
            // Filter1 collects ", Column=value" pairs for every changed column. Filter2 is reused
            // for the incoming value of the column being checked, Value2 holds the stored value
            // and Value1 holds the key condition.
            string Filter1 = "";
            string Filter2 = "";
            string Value1 = "";
            string Value2 = "";

            await BusinessLogic.ValidateBeforePost(_CsvBankTrans, Utils.CrudAction.Edit);

            // The stored copy is the baseline for change detection. This call also throws on a
            // row-version conflict, so a copy read before someone else's save never reaches K.
            CsvBankTrans dctCsvBankTrans = await ReadCsvBankTransForUpdate(_CsvBankTrans);
            Filter2 = _CsvBankTrans.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            // Value1 starts with " AND " so the prefix can be stripped the same way later; EntryID
            // 7 gives " AND EntryID=7".
            Value1 = Value1 + " AND EntryID=" + Filter2;

            Filter2 = _CsvBankTrans.BankName.valNull();
            // Both sides are compared as strings after valNull, so two values that render the same
            // text count as unchanged and the column is left out of the SET list.
            if (Filter2 != dctCsvBankTrans.BankName.valNull())
                Filter1 = Filter1 + ", BankName=" + Filter2;
            // Numeric and flag fields go through valNull(true), and dates go through ToDateString
            // first, so the incoming and stored values are compared in the same rendered form.
            Filter2 = _CsvBankTrans.CbnCode.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            Value2 = dctCsvBankTrans.CbnCode.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", CbnCode=" + Filter2;
            Filter2 = _CsvBankTrans.ReportingDate.ToDateString().valNull();
            Value2 = dctCsvBankTrans.ReportingDate.ToDateString().valNull();
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", ReportingDate=" + Filter2;
            Filter2 = _CsvBankTrans.UniqueTransactionID.valNull();
            if (Filter2 != dctCsvBankTrans.UniqueTransactionID.valNull())
                Filter1 = Filter1 + ", UniqueTransactionID=" + Filter2;
            Filter2 = _CsvBankTrans.PayerAccountName.valNull();
            if (Filter2 != dctCsvBankTrans.PayerAccountName.valNull())
                Filter1 = Filter1 + ", PayerAccountName=" + Filter2;
            Filter2 = _CsvBankTrans.PayerNUBAN.ToString().valNull(true);
            Value2 = dctCsvBankTrans.PayerNUBAN.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", PayerNUBAN=" + Filter2;
            Filter2 = _CsvBankTrans.PayerAccountNumber.valNull();
            if (Filter2 != dctCsvBankTrans.PayerAccountNumber.valNull())
                Filter1 = Filter1 + ", PayerAccountNumber=" + Filter2;
            Filter2 = _CsvBankTrans.PayeeAccountName.valNull();
            if (Filter2 != dctCsvBankTrans.PayeeAccountName.valNull())
                Filter1 = Filter1 + ", PayeeAccountName=" + Filter2;
            Filter2 = _CsvBankTrans.PayeeNUBAN.ToString().valNull(true);
            Value2 = dctCsvBankTrans.PayeeNUBAN.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", PayeeNUBAN=" + Filter2;
            Filter2 = _CsvBankTrans.PayeeAccountNumber.valNull();
            if (Filter2 != dctCsvBankTrans.PayeeAccountNumber.valNull())
                Filter1 = Filter1 + ", PayeeAccountNumber=" + Filter2;
            Filter2 = _CsvBankTrans.TransactionCurrency.valNull();
            if (Filter2 != dctCsvBankTrans.TransactionCurrency.valNull())
                Filter1 = Filter1 + ", TransactionCurrency=" + Filter2;
            Filter2 = _CsvBankTrans.TransactionAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.TransactionAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", TransactionAmount=" + Filter2;
            Filter2 = _CsvBankTrans.TransactionDate.ToDateString().valNull();
            Value2 = dctCsvBankTrans.TransactionDate.ToDateString().valNull();
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", TransactionDate=" + Filter2;
            Filter2 = _CsvBankTrans.IncomeAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.IncomeAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", IncomeAmount=" + Filter2;
            Filter2 = _CsvBankTrans.VatOnTransactionAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.VatOnTransactionAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", VatOnTransactionAmount=" + Filter2;
            Filter2 = _CsvBankTrans.VatOnIncomeAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.VatOnIncomeAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", VatOnIncomeAmount=" + Filter2;
            Filter2 = _CsvBankTrans.WhtOnTransactionAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.WhtOnTransactionAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", WhtOnTransactionAmount=" + Filter2;
            Filter2 = _CsvBankTrans.WhtOnIncomeAmount.ToString().valNull(true);
            Value2 = dctCsvBankTrans.WhtOnIncomeAmount.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", WhtOnIncomeAmount=" + Filter2;
            Filter2 = _CsvBankTrans.DateVatRemitted.ToDateString().valNull();
            Value2 = dctCsvBankTrans.DateVatRemitted.ToDateString().valNull();
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", DateVatRemitted=" + Filter2;
            Filter2 = _CsvBankTrans.DateWhtRemitted.ToDateString().valNull();
            Value2 = dctCsvBankTrans.DateWhtRemitted.ToDateString().valNull();
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", DateWhtRemitted=" + Filter2;
            Filter2 = _CsvBankTrans.Notes.valNull();
            if (Filter2 != dctCsvBankTrans.Notes.valNull())
                Filter1 = Filter1 + ", Notes=" + Filter2;
            // UpdatedBy and UpdatedOn use the same comparison, so they are written only when they
            // differ from the stored values.
            Filter2 = _CsvBankTrans.UpdatedBy.ToString().valNull(true);
            Value2 = dctCsvBankTrans.UpdatedBy.ToString().valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", UpdatedBy=" + Filter2;
            Filter2 = _CsvBankTrans.UpdatedOn.ToDateString().valNull();
            Value2 = dctCsvBankTrans.UpdatedOn.ToDateString().valNull();
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", UpdatedOn=" + Filter2;
            Filter2 = _CsvBankTrans.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            Value2 = dctCsvBankTrans.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (Filter2 != Value2)
                Filter1 = Filter1 + ", IsDeleted=" + Filter2;
            // With no changed column, no statement is sent and callers get null rather than an
            // empty list.
            if (Filter1 == "")
                return null;

            SqlDataReader Dr;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, if Notes and UpdatedBy changed on row 7, K receives "Notes=...,
            // UpdatedBy=..." and "EntryID=7". Both Substring calls need non-empty strings, which
            // the early return above and the assignment of Value1 provide.
            Dr =  await K("CsvBankTrans", Filter1.Substring(2), Value1.Substring(5).Replace(" AND AND ", " AND "));
            Result = DTO.CsvBankTrans(Dr);
            return Result;
        }

        /// <summary>
        /// Returns the int produced by M for the EntryID condition.
        /// </summary>
        public static async Task<int> DeleteCsvBankTrans(CsvBankTrans _CsvBankTrans)
        {
            int Result;
            string Filter1 = "";
            string Value1 = "";

            await BusinessLogic.ValidateBeforePost(_CsvBankTrans, Utils.CrudAction.Delete);

            // Called for its checks: a missing row, a row-version mismatch or a failed access
            // check throws here, and M is never reached.
            CsvBankTrans dctCsvBankTrans = await ReadCsvBankTransForUpdate(_CsvBankTrans);
            Value1 = _CsvBankTrans.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Value1))
                Value1 = "null";
            // Uses the same " AND " prefix pattern as the update; EntryID 7 becomes "EntryID=7"
            // after Substring(5).
            Filter1 = Filter1 + " AND EntryID=" + Value1;

            Result = await M("CsvBankTrans", Filter1.Substring(5).Replace(" AND AND ", " AND "));
            return Result;
        }

        /// <summary>
        /// Returns the stored row only when exactly one row is found for the caller's EntryID, its
        /// SysRowVersion matches and any access check passes; every other outcome throws.
        /// </summary>
        public static async Task<CsvBankTrans> ReadCsvBankTransForUpdate(CsvBankTrans _CsvBankTrans)
        {
               CsvBankTrans Result;
            List<CsvBankTrans> LstCsvBankTrans = await CsvBankTrans(_CsvBankTrans.EntryID);
            // Zero rows and more than one row both throw, so callers always get a single row.
            if (ReferenceEquals(LstCsvBankTrans, null) || LstCsvBankTrans.Count != 1)
                throw new Exception("Error Reading CsvBankTrans");
            Result   = LstCsvBankTrans[0];

            // This is an optimistic concurrency check. If the row was saved after the caller read
            // it, the versions differ and the call throws with "DataConflict".
            if (Result.SysRowVersion != _CsvBankTrans.SysRowVersion)
                throw new Exception("Error Updating CsvBankTrans (DataConflict)");

            // The access checks run only when both ids are present and the updater is not the
            // creator, so users editing their own rows skip them.
            if (_CsvBankTrans.UpdatedBy.HasValue && Result.CreatedBy.HasValue)
                if (Result.CreatedBy.Value != _CsvBankTrans.UpdatedBy.Value)
            {
                // Any row here means the updater has an active, undeleted login tied to a Config
                // entry. That alone allows the edit without the checks below.
                List<Config> Config = await DTO.Config("Select 1 Inst from Config INNER JOIN Logins ON Config.Entryid=Logins.InstEntryid where Logins.UserEntryId=" + _CsvBankTrans.UpdatedBy.Value.ToString() + " AND Logins.IsActive=1 and Logins.IsDeleted=0");
                if (Config ==null || Config.Count == 0) {
                // Looks up the creator's user record only through the login that matches the
                // current session's user and session ids. Single quotes in the session values are
                // doubled before the values are placed in the text.
                List<UserData> LstUser = await DTO.UserData("Select Top 1 UserEntryId " +
                        "FROM UserData " +
                        "INNER JOIN Logins ON UserData.LoginId = Logins.EntryID " +
                        "WHERE Logins.EntryId='" + Utils.GetSessionValue(Sessions.UserEntryID, "null").Replace("'", "''") +
                        "' And Logins.SessionId='" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") +
                        "' And UserData.UserEntryId='" + Result.CreatedBy.Value.ToString() +
                        "' And Logins.IsActive = " + 1.ToString() +
                        " And Logins.IsDeleted = 0 And UserData.IsDeleted = 0 And UserData.IsActive = " + 1.ToString());
                // When this lookup returns no row, no further check runs and the stored row is
                // returned.
                if (LstUser !=null && LstUser.Count > 0 && LstUser[0].IsActive && !LstUser[0].IsDeleted)
                        {
                        // Counts active user records for the updater whose LoginId is the
                        // creator's most recent active login, meaning the one with the highest
                        // EntryId. A count of "0", or no result at all, means the updater is not
                        // under that login and the edit is refused.
                        DataTable DT = await GetDTAsync("Select count(UserEntryId) from UserData where IsActive=1 and IsDeleted=0 and UserEntryId=" + _CsvBankTrans.UpdatedBy.Value.ToString() + " And LoginId=(Select Top 1 EntryId From Logins where UserEntryId=" + Result.CreatedBy.Value.ToString() + " and IsActive=1 and IsDeleted=0 Order By EntryId DESC)");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("This Staff does not have access to this Institution");
                        }
                        DT = null;
                    }
            }
            }

            return Result;
        }

        /// <summary>
        /// Returns one page, using the Utils default page number and page size with an empty first
        /// argument to CsvBankTrans.ALL.
        /// </summary>
        public static async Task<List<CsvBankTrans>> CsvBankTrans()
        {
            SqlDataReader Dr;
            Dr =  await V(ErpWeb.Services.Models.CsvBankTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CsvBankTrans(Dr);
        }

        public static async Task<List<CsvBankTrans>> CsvBankTrans(int EntryId)
        {
            SqlDataReader Dr;
            // Filters on the CsvTransId column. The invariant culture keeps the number's text
            // independent of the server locale.
            Dr =  await V("Select * from CsvBankTrans Where CsvTransId = " + EntryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CsvBankTrans(Dr);
        }

        /// <summary>
        /// Runs an exact-match search on nine columns, each passed as text. Passing the literal
        /// "null", in any casing, skips that argument's validation, while a C# null argument throws
        /// at ToLower.
        /// </summary>
        public static async Task<List<CsvBankTrans>> CsvBankTrans(string CbnCode, string UniqueTransactionID, string PayerAccountName, string PayerNUBAN, string PayerAccountNumber, string PayeeAccountName, string PayeeNUBAN, string PayeeAccountNumber, string TransactionCurrency)
        {
            // Numeric arguments must parse, CbnCode as Int32 and the NUBANs as Int64, because they
            // are placed into the query unquoted.
            if (CbnCode.ToLower() != "null" && !Int32.TryParse(CbnCode, out var _))
                throw new Exception("Invalid input for CsvBankTrans.CbnCode");
            // The length caps are 50 for ids and account numbers, 250 for names and 3 for the
            // currency; for example, "NGNX" fails with length 4.
            if (UniqueTransactionID.ToLower() != "null" && UniqueTransactionID.Length > 50)
                throw new Exception("Invalid length for CsvBankTrans.UniqueTransactionID");
            if (PayerAccountName.ToLower() != "null" && PayerAccountName.Length > 250)
                throw new Exception("Invalid length for CsvBankTrans.PayerAccountName");
            if (PayerNUBAN.ToLower() != "null" && !Int64.TryParse(PayerNUBAN, out var _))
                throw new Exception("Invalid input for CsvBankTrans.PayerNUBAN");
            if (PayerAccountNumber.ToLower() != "null" && PayerAccountNumber.Length > 50)
                throw new Exception("Invalid length for CsvBankTrans.PayerAccountNumber");
            if (PayeeAccountName.ToLower() != "null" && PayeeAccountName.Length > 250)
                throw new Exception("Invalid length for CsvBankTrans.PayeeAccountName");
            if (PayeeNUBAN.ToLower() != "null" && !Int64.TryParse(PayeeNUBAN, out var _))
                throw new Exception("Invalid input for CsvBankTrans.PayeeNUBAN");
            if (PayeeAccountNumber.ToLower() != "null" && PayeeAccountNumber.Length > 50)
                throw new Exception("Invalid length for CsvBankTrans.PayeeAccountNumber");
            if (TransactionCurrency.ToLower() != "null" && TransactionCurrency.Length > 3)
                throw new Exception("Invalid length for CsvBankTrans.TransactionCurrency");
            SqlDataReader Dr;
            // ISNULL maps stored NULLs to 0 for numeric columns and to '#' for text columns, so
            // every column takes part in the match. Text arguments pass through
            // SingleQuotesExceptNull, while numeric ones are inserted as given.
            Dr =  await V("Select * from CsvBankTrans Where (ISNULL(CbnCode, 0) = " + CbnCode + ") And (ISNULL(UniqueTransactionID, '#') = " + SingleQuotesExceptNull(UniqueTransactionID) + ") And (ISNULL(PayerAccountName, '#') = " + SingleQuotesExceptNull(PayerAccountName) + ") And (ISNULL(PayerNUBAN, 0) = " + PayerNUBAN + ") And (ISNULL(PayerAccountNumber, '#') = " + SingleQuotesExceptNull(PayerAccountNumber) + ") And (ISNULL(PayeeAccountName, '#') = " + SingleQuotesExceptNull(PayeeAccountName) + ") And (ISNULL(PayeeNUBAN, 0) = " + PayeeNUBAN + ") And (ISNULL(PayeeAccountNumber, '#') = " + SingleQuotesExceptNull(PayeeAccountNumber) + ") And (ISNULL(TransactionCurrency, '#') = " + SingleQuotesExceptNull(TransactionCurrency) + ")");
            return DTO.CsvBankTrans(Dr);
        }

  }
}
