/*
 * Edits, deletes and reads PayHistoryStaging rows by building SQL text and passing it to helpers
 * imported statically from Utils. Edit and delete share one gate, PayHistoryStagingCheck. It
 * reloads the stored row, compares row versions and checks whether the updating user may change a
 * row created by someone else. Edit then compares every field with that stored copy and sends only
 * the changed columns. Both writers validate, check, then write in that order, so a failed
 * validation or rights check stops before anything is sent, and the read overloads all map through
 * DTO.PayHistoryStaging.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Checks that the PayHistoryStaging still exists unchanged and may be edited by the current user.
        /// </summary>
        /// <param name="model">The model to be checked.</param>
        /// <returns>the stored model as PayHistoryStaging</returns>
        private static async Task<PayHistoryStaging> PayHistoryStagingCheck(PayHistoryStaging model)
        {
            // The row is reloaded through the EntryID overload below; anything other than exactly
            // one result throws.
            List<PayHistoryStaging> DM = await PayHistoryStaging(model.EntryID);
            if (DM == null || DM.Count != 1) throw new Exception("<h3>Record not found !<h3>");
            PayHistoryStaging current = DM[0];
            // A differing SysRowVersion means the row changed since the caller read it, so the
            // edit is refused.
            if (current.SysRowVersion != model.SysRowVersion) throw new Exception("The record was changed by another user.");
            // Rights checks apply only when both user ids are present and differ; for example,
            // UpdatedBy 4 on a row created by 4 returns the stored row at once.
            if (model.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("SELECT * FROM Config WHERE UserFK = " + model.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                // Any non-deleted Config row for the updater grants the edit without further
                // checks.
                if (configs != null && configs.Count > 0) return current;
                // Loads the creator through the UserDataGet procedure with the session's user and
                // session id, asking for page 1 with one record.
                List<UserData> users = await DTO.UserData("EXEC UserDataGet @CurrentUser = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + current.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @RecordsPerPage = " + 1.ToString());
                // Only an active, non-deleted creator leads to the CanEditRecordOf test.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf receives the updater and creator ids; a result of "0",
                    // or no row, throws.
                    DataTable DT = await GetDTAsync("SELECT dbo.CanEditRecordOf(" + model.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit this record.");
                }
            }
            return current;
        }

        /// <summary>
        /// Edit the PayHistoryStaging to database PayHistoryStaging.
        /// </summary>
        /// <param name="model">The model to be edited.</param>
        /// <returns>list of PayHistoryStaging</returns>
        public static async Task<List<PayHistoryStaging>> PayHistoryStagingEdit(PayHistoryStaging model)
        {
            // querystring gathers ", col = value" pairs for the SET part; colvalstring holds the "
            // AND EntryID = value" condition.
            string querystring = "", colvalstring = "";

            await BusinessLogic.ValidateBeforePost(model, CrudAction.Edit);

            // The stored copy returned by the check is the baseline each field is compared
            // against.
            PayHistoryStaging oldModel = await PayHistoryStagingCheck(model);
            string val0 = ""; string val1 = "";
            val0 = valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            colvalstring = colvalstring + " AND EntryID = " + val0;
            #region lognotchanged
            // Both sides pass through valNull with the same arguments, so a column is written only
            // when its text differs. For example, Amount 10 stored and 10 sent adds nothing, while
            // 12 sent adds ", Amount = 12".
            val0 = valNull(model.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.PayItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", PayItemFK = " + val0;
            val0 = valNull(model.Amount.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", Amount = " + val0;
            val0 = valNull(model.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", EmployeeFK = " + val0;
            val0 = valNull(model.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.PayGradeFK.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", PayGradeFK = " + val0;
            val0 = valNull(model.pYear.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.pYear.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", pYear = " + val0;
            val0 = valNull(model.pMonth.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.pMonth.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", pMonth = " + val0;
            val0 = valNull(model.DeductionBeneficiaryAccountFK.ToString(), true);
            val1 = valNull(oldModel.DeductionBeneficiaryAccountFK.ToString(), true);
            if (val0 != val1) querystring = querystring + ", DeductionBeneficiaryAccountFK = " + val0;
            val0 = valNull(model.PayGradeAmountFK.ToString(), true);
            val1 = valNull(oldModel.PayGradeAmountFK.ToString(), true);
            if (val0 != val1) querystring = querystring + ", PayGradeAmountFK = " + val0;
            val0 = valNull(model.PayItemDeductionBeneficiaryFK.ToString(), true);
            val1 = valNull(oldModel.PayItemDeductionBeneficiaryFK.ToString(), true);
            if (val0 != val1) querystring = querystring + ", PayItemDeductionBeneficiaryFK = " + val0;
            val0 = valNull(model.PayItemScheduleFK.ToString(), true);
            val1 = valNull(oldModel.PayItemScheduleFK.ToString(), true);
            if (val0 != val1) querystring = querystring + ", PayItemScheduleFK = " + val0;
            val0 = valNull(model.PayGradeEmployeeFK.ToString(), true);
            val1 = valNull(oldModel.PayGradeEmployeeFK.ToString(), true);
            if (val0 != val1) querystring = querystring + ", PayGradeEmployeeFK = " + val0;
            val0 = valNull(model.EmployeeStagingFK.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.EmployeeStagingFK.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", EmployeeStagingFK = " + val0;
            val0 = valNull(model.UpdatedBy.ToString(), true);
            val1 = valNull(oldModel.UpdatedBy.ToString(), true);
            if (val0 != val1) querystring = querystring + ", UpdatedBy = " + val0;
            // UpdatedOn is compared as the text from ToDateString, so two times that format the
            // same count as unchanged.
            val0 = valNull(ToDateString(model.UpdatedOn));
            val1 = valNull(ToDateString(oldModel.UpdatedOn));
            if (val0 != val1) querystring = querystring + ", UpdatedOn = " + val0;
            val0 = valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = valNull(oldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val0 != val1) querystring = querystring + ", IsDeleted = " + val0;
            #endregion
            // When no field changed, null is returned rather than an empty list, and nothing is
            // written.
            if (querystring == "") return null;
            // Substring(2) and Substring(5) drop the leading ", " and " AND ". Replacing "= NULL"
            // with "IS NULL" keeps a null key comparison meaningful, since = NULL never matches in
            // SQL.
            SqlDataReader DT = await K("PayHistoryStaging", querystring.Substring(2), colvalstring.Substring(5).Replace("= NULL", "IS NULL"));
            List<PayHistoryStaging> DM = DTO.PayHistoryStaging(DT);
            return (DM);
        }

        /// <summary>
        /// Delete the PayHistoryStaging from database PayHistoryStaging.
        /// </summary>
        /// <param name="model">The model to be deleted.</param>
        /// <returns>number of rows affected</returns>
        public static async Task<int> PayHistoryStagingDelete(PayHistoryStaging model)
        {
            string WHERE = "";

            await BusinessLogic.ValidateBeforePost(model, CrudAction.Delete);

            PayHistoryStaging oldModel = await PayHistoryStagingCheck(model);
            // EntryID is formatted with the invariant culture and is the only delete condition.
            string val0 = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val0)) { val0 = "null"; };
            WHERE = WHERE + " AND EntryID = " + val0;
            // Substring(5) removes the leading " AND " before the condition is passed on, and the
            // int from M is returned unchanged.
            int val = await M("PayHistoryStaging", WHERE.Substring(5).Replace("= NULL", "IS NULL"));
            return (val);
        }

        /// <summary>
        /// Gets all the rows in the PayHistoryStaging.
        /// </summary>
        /// <returns>a JSON list of PayHistoryStaging</returns>
        public static async Task<List<PayHistoryStaging>> PayHistoryStaging()
        {
            SqlDataReader DT = await V(ErpWeb.Services.Models.PayHistoryStaging.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return (DTO.PayHistoryStaging(DT));
        }

        /// <summary>
        /// Gets all the rows using WHERE clause and paging.
        /// </summary>
        /// <param name="WHERE">The WHERE clause in SQL.</param>
        /// <param name="pageNumber">Current page number. Starts from 1</param>
        /// <param name="recordPerPage">Records per page.</param>
        /// <returns>a JSON list of PayHistoryStaging</returns>
        public static async Task<List<PayHistoryStaging>> PayHistoryStaging(string WHERE, int pageNumber, int recordPerPage)
        {
            SqlDataReader DT = await V(ErpWeb.Services.Models.PayHistoryStaging.ALL(WHERE, pageNumber, recordPerPage));
            return (DTO.PayHistoryStaging(DT));
        }
            
        public static async Task<List<PayHistoryStaging>> PayHistoryStaging(int EntryID)
        {
            // Reads straight from the PayHistoryStaging table by key; PayHistoryStagingCheck
            // counts on this overload returning one row per EntryID.
            SqlDataReader DT = await V(@"SELECT * FROM PayHistoryStaging WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return (DTO.PayHistoryStaging(DT));
        }
            
        public static async Task<List<PayHistoryStaging>> PayHistoryStaging(string year, string month, string payItemFK, string payItemScheduleFK, string payGradeAmountFK)
        {
            int tmpInt = 0;
            // Each argument must be an integer or "null" in any letter case, checked before any
            // SQL is built. "null" becomes IS NULL: payItemFK "12" adds PayItemFK = 12, and "NULL"
            // adds PayItemFK IS NULL.
            if (year.ToLower() != "null" && !int.TryParse(year, out tmpInt)) throw new Exception("Year must be numeric or the value 'null'.");
            if (month.ToLower() != "null" && !int.TryParse(month, out tmpInt)) throw new Exception("Month must be numeric or the value 'null'.");
            if (payItemFK.ToLower() != "null" && !int.TryParse(payItemFK, out tmpInt)) throw new Exception("PayItemFK must be numeric or the value 'null'.");
            if (payItemScheduleFK.ToLower() != "null" && !int.TryParse(payItemScheduleFK, out tmpInt)) throw new Exception("PayItemScheduleFK must be numeric or the value 'null'.");
            if (payGradeAmountFK.ToLower() != "null" && !int.TryParse(payGradeAmountFK, out tmpInt)) throw new Exception("PayGradeAmountFK must be numeric or the value 'null'.");
            // Unlike the other reads, this one queries PayHistoryStagingView and joins all five
            // conditions with AND.
            SqlDataReader DT = await V(@"select * FROM PayHistoryStagingView WHERE pYear" + (year.ToLower() == "null" ? " IS NULL" : " = " + year) + " AND pMonth" + (month.ToLower() == "null" ? " IS NULL" : " = " + month) + " AND PayItemFK" + (payItemFK.ToLower() == "null" ? " IS NULL" : " = " + payItemFK) + " AND PayItemScheduleFK" + (payItemScheduleFK.ToLower() == "null" ? " IS NULL" : " = " + payItemScheduleFK) + " AND PayGradeAmountFK" + (payGradeAmountFK.ToLower() == "null" ? " IS NULL" : " = " + payGradeAmountFK));
            return (DTO.PayHistoryStaging(DT));
        }
    }
}
