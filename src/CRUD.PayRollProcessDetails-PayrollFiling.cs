/*
 * Reads payroll process rows through list, single-row, search and paged queries, inserts payroll
 * filings, and checks whether a stored payroll process row may be edited by the requesting user.
 * Each reader builds SQL text, awaits Utils.V with it and passes the result to the matching DTO
 * method. PayrollFilingCreate runs BusinessLogic.ValidateBeforePost first. It then builds a column
 * list, a value list, a SET list and a match condition in a single pass, and hands all four to
 * Utils.I. PayRollProcessDetailsSave depends on the single-row reader and returns the stored row
 * once its row-version and cross-user checks pass. Every catch block rethrows the exception
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault to ALL.
        /// </summary>
        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails()
        {
            try
            {
                return DTO.PayRollProcessDetails(await Utils.V(Models.PayRollProcessDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails(int EntryID)
        {
            try
            {
                // EntryID is an int formatted with the invariant culture, so only digits and an
                // optional minus sign reach the text. Callers check the count themselves;
                // PayRollProcessDetailsSave requires exactly one row.
                return DTO.PayRollProcessDetails(await Utils.V(@"SELECT * FROM PayrollProcess_List WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetailsSearch(string CustomerTaxAuthorityFK, string CurrencyFK, string PayrollDate)
        {
            try
            {
                // Each argument is either the word null, in any letter case, or text that must
                // parse as an int or a date.
                int id;
                DateTime date;
                // A null argument throws NullReferenceException at ToLower before any check runs.
                // "NULL" and "Null" pass because of ToLower, "12" passes int.TryParse, and "12a"
                // throws "Invalid tax authority".
                if (CustomerTaxAuthorityFK.ToLower() != "null" && !int.TryParse(CustomerTaxAuthorityFK, out id))
                    throw new Exception("Invalid tax authority");
                if (CurrencyFK.ToLower() != "null" && !int.TryParse(CurrencyFK, out id))
                    throw new Exception("Invalid currency");
                // DateTime.TryParse uses the current culture, so the accepted date formats depend
                // on the thread culture. The procedure still receives the caller's original
                // string, not the parsed value.
                if (PayrollDate.ToLower() != "null" && !DateTime.TryParse(PayrollDate, out date))
                    throw new Exception("Invalid payroll date");

                // The arguments go in the order tax authority, currency, payroll date. The first
                // two are placed as given, unquoted; only the date goes through
                // Utils.SingleQuotesExceptNull. For example, "5", "null" and "null" start the text
                // "EXEC PayrollProcess_Search 5, null, ", followed by that helper's output.
                return DTO.PayRollProcessDetails(await Utils.V(@"EXEC PayrollProcess_Search " + CustomerTaxAuthorityFK + ", " + CurrencyFK + ", " + Utils.SingleQuotesExceptNull(PayrollDate)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails(string Filter, int PageNo, int PageSize)
        {
            try
            {
                return DTO.PayRollProcessDetails(await Utils.V(Models.PayRollProcessDetails.ALL(Filter, PageNo, PageSize)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails(string Filter, string FieldName, int FieldValue, int PageNo, int PageSize)
        {
            try
            {
                // FieldName is spliced in as SQL text, so IsColumnName must accept it first.
                // FieldValue is an int formatted with the invariant culture. For example,
                // FieldName "CurrencyFK" with FieldValue 3 appends " AND CurrencyFK = 3" after
                // ALL's text.
                if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
                return DTO.PayRollProcessDetails(await Utils.V(Models.PayRollProcessDetails.ALL(Filter, PageNo, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails(string Filter, int PageNo, int PageSize, string OrderBy)
        {
            // This check sits outside the try block, unlike the other overloads, but the exception
            // reaches the caller the same way. OrderBy is appended directly after ALL's text with
            // no separator, so any spacing has to be inside OrderBy itself.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            try
            {
                return DTO.PayRollProcessDetails(await Utils.V(Models.PayRollProcessDetails.ALL(Filter, PageNo, PageSize) + OrderBy));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<PayrollFiling>> PayrollFilingCreate(PayrollFiling Details)
        {
            try
            {
				// If validation throws, no SQL text is built and Utils.I is never called.
				await BusinessLogic.ValidateBeforePost(Details, Utils.CrudAction.Create);
// Each column adds ", name" to Keys, ", value" to Values and ", name = value" to SET. Columns that
// identify a duplicate also add " AND name = value" to Where.
string Keys = "", Values = "", SET = "", Val = "", Where = "";

Val = Utils.valNull((Details.CustomerTaxAuthorityFK).ToString(CultureInfo.InvariantCulture), true);
Keys = Keys + @", CustomerTaxAuthorityFK";
Values = Values + ", " + Val;
SET = SET + @", CustomerTaxAuthorityFK = " + Val;
Where = Where + @" AND CustomerTaxAuthorityFK = " + Val;

Val = Utils.valNull(Utils.ToDateString(Details.PeriodCoveredStart)); 
Keys = Keys + @", PeriodCoveredStart";
Values = Values + ", " + Val;
SET = SET + @", PeriodCoveredStart = " + Val;
Where = Where + @" AND PeriodCoveredStart = " + Val;

Val = Utils.valNull(Utils.ToDateString(Details.PeriodCoveredEnd)); 
// PeriodCoveredEnd is written but left out of Where, like every column after CurrencyFK. The match
// condition therefore uses only CustomerTaxAuthorityFK, PeriodCoveredStart, PayrollDate and
// CurrencyFK.
Keys = Keys + @", PeriodCoveredEnd";
Values = Values + ", " + Val;
SET = SET + @", PeriodCoveredEnd = " + Val;

Val = Utils.valNull(Utils.ToDateString(Details.PayrollDate)); 
Keys = Keys + @", PayrollDate";
Values = Values + ", " + Val;
SET = SET + @", PayrollDate = " + Val;
Where = Where + @" AND PayrollDate = " + Val;

Val = Utils.valNull(Details.CurrencyFK.ToString(), true);
Keys = Keys + @", CurrencyFK";
Values = Values + ", " + Val;
SET = SET + @", CurrencyFK = " + Val;
Where = Where + @" AND CurrencyFK = " + Val;

// GrossPayroll is nullable; a missing value becomes an empty string before Utils.valNull sees it.
Val = Utils.valNull(Details.GrossPayroll?.ToString(CultureInfo.InvariantCulture) ?? "", true);
Keys = Keys + @", GrossPayroll";
Values = Values + ", " + Val;
SET = SET + @", GrossPayroll = " + Val;

Val = Utils.valNull((Details.PayeDue).ToString(CultureInfo.InvariantCulture), true);
Keys = Keys + @", PayeDue";
Values = Values + ", " + Val;
SET = SET + @", PayeDue = " + Val;

Val = Utils.valNull(Details.BillDetailsFK.ToString(), true);
Keys = Keys + @", BillDetailsFK";
Values = Values + ", " + Val;
SET = SET + @", BillDetailsFK = " + Val;

Val = Utils.valNull(Details.CreatedBy.ToString(), true);
Keys = Keys + @", CreatedBy";
Values = Values + ", " + Val;
SET = SET + @", CreatedBy = " + Val;

Val = Utils.valNull(Utils.ToDateString(Details.CreatedOn));
Keys = Keys + @", CreatedOn";
Values = Values + ", " + Val;
SET = SET + @", CreatedOn = " + Val;

// A new filing always starts with UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, whatever
// Details holds.
Val = "NULL";
Keys = Keys + @", UpdatedBy";
Values = Values + ", " + Val;
SET = SET + @", UpdatedBy = " + Val;

Val = "NULL";
Keys = Keys + @", UpdatedOn";
Values = Values + ", " + Val;
SET = SET + @", UpdatedOn = " + Val;

Val = "0";
Keys = Keys + @", IsDeleted";
Values = Values + ", " + Val;
SET = SET + @", IsDeleted = " + Val;


                // Substring(2) strips the leading ", " from Keys, Values and SET, and Substring(5)
                // strips the leading " AND " from Where. For example, ", CustomerTaxAuthorityFK,
                // PeriodCoveredStart" becomes "CustomerTaxAuthorityFK, PeriodCoveredStart". " =
                // null" is then rewritten to " IS NULL", because an equality test against NULL
                // never matches in SQL. The replace is case-sensitive, so only lowercase null is
                // rewritten.
                return DTO.PayrollFiling(await Utils.I("PayrollProcess_Create", Keys.Substring(2), Values.Substring(2), SET.Substring(2), Where.Substring(5).Replace(" = null", " IS NULL")));
            }
            catch (Exception)
            {
                throw;
            }
           
        }

        public static async Task<PayRollProcessDetails> PayRollProcessDetailsSave(PayRollProcessDetails Details)
        {
            try
            {
                // A null list, or any count other than one, stops with "Pay roll process not
                // found".
                var oldList = await CRUD.PayRollProcessDetails(Details.EntryID);
                if (oldList == null || oldList.Count != 1) throw new Exception("Pay roll process not found");
                var oldDetails = oldList[0];

                // The caller's SysRowVersion must equal the stored one, so a row changed since the
                // caller read it is rejected.
                if (oldDetails.SysRowVersion != Details.SysRowVersion) throw new Exception("Concurrency issue, rowversion mismatch");
                // The rights check runs only when UpdatedBy and the stored CreatedBy are both set
                // and differ. A creator editing their own row skips it, and so does a missing id
                // on either side.
                if (Details.UpdatedBy.HasValue && oldDetails.CreatedBy.HasValue)
                {
                    if (oldDetails.CreatedBy.Value != Details.UpdatedBy.Value)
                    {
                        // A non-empty config result for the key "FetchEmployeeList" plus the
                        // editor's id allows the edit with no further checks. For example, editor
                        // 7 looks up "FetchEmployeeList7".
                        var accessConfig = await DTO.Config("FetchEmployeeList" + Details.UpdatedBy.Value + "");
                        if (accessConfig == null || accessConfig.Count == 0)
                        {
                            // Fetches the creator's user record using the session's user id and
                            // session id. If the creator is not returned, or is inactive or
                            // deleted, the SBU query is skipped and the edit is allowed.
                            var user =
                                    await DTO.UserData(
                                        "EXEC User_List -1,-1,-1,'" +
                                        Utils.GetSessionValue(Sessions.UserEntryID) +
                                        "',-1,-1,'I', null,null,-1,-1, 1,0,'" +
                                        Utils.GetSessionValue(Sessions.SessionID) +
                                        "'," + oldDetails.CreatedBy.Value + ",-1,-1,-1, " + 1 + "," + 1);
                            if (user != null && user.Count > 0 && user[0].IsActive &&
                                !user[0].IsDeleted)
                            {
                                // The query yields 'Y' when the creator has no SBU row, or when
                                // the editor has a row with the same SBUTypeFK; otherwise it
                                // yields 'N'. Example: editor 7 and creator 3, whose SBU type is
                                // 2, give 'Y' only if user 7 also has type 2. A creator with
                                // several SBU rows produces several result rows, and only the
                                // first is read.
                                var sql =
                                        await Utils.GetDTAsync(
                                            "SELECT (CASE WHEN S.SBUTypeFK IS NULL OR USBU.SBUTypeFK = S.SBUTypeFK THEN 'Y' ELSE 'N' END) FROM (VALUES (" +
                                            Details.UpdatedBy.Value + ", " +
                                            oldDetails.CreatedBy.Value +
                                            ")) P(UpdatedByFK, CreatedByFK) LEFT OUTER JOIN UserData_SBU S ON S.UserDataFK = P.CreatedByFK LEFT OUTER JOIN UserData_SBU USBU ON USBU.UserDataFK = P.UpdatedByFK AND USBU.SBUTypeFK = S.SBUTypeFK");
                                // A null table, no rows, or 'N' in the first cell all refuse the
                                // edit.
                                if (sql == null || sql.Rows.Count == 0 || sql.Rows[0][0].ToString() == "N")
                                    throw new Exception("System can not allow to edit the saved pay roll process");
                            }
                        }
                    }
                }

                // Returns the stored row, not Details; nothing is written in this method.
                return oldDetails;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
