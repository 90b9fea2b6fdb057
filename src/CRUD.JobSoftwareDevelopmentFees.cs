/*
 * Updates, deletes and reads JobSoftwareDevelopmentFees rows. Single-row and filtered reads use
 * the vwJobSoftwareDevelopmentFees view, and paged lists use the query from
 * Models.JobSoftwareDevelopmentFees.ALL. Update and Delete validate through
 * BusinessLogic.ValidateBeforePost and then call GetForUpdate. GetForUpdate reloads the row,
 * rejects a missing row or a changed SysRowVersion, and runs access, session and position checks
 * when the updater is not the creator. Update sends only the columns whose formatted value changed
 * and returns null when none did.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<JobSoftwareDevelopmentFees>> Update(JobSoftwareDevelopmentFees pThis)
        {
            // S stays null unless the update statement is sent.
            List<JobSoftwareDevelopmentFees> S = null;
            await BusinessLogic.ValidateBeforePost(pThis, CrudAction.Edit);
            // Fields collects ", Column = value" pieces and Vals the " AND EntryID = ..."
            // condition. Substring(2) and Substring(5) later strip those leading separators.
            string Fields = "", Vals = "";
            string pThisValue = "", pOtherValue = "";
            // pThat is the stored row that every column is compared with. GetForUpdate throws
            // before any SQL is built if the incoming copy is stale.
            JobSoftwareDevelopmentFees pThat = await GetForUpdate(pThis);
            // EntryID goes only into the condition, so it is never one of the updated columns.
            pThisValue = valNull(pThis.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Vals += " AND EntryID = " + pThisValue;
            // Each column is formatted the same way for both rows, and an assignment is added only
            // when the two strings differ.
            pThisValue = valNull(pThis.JobFK.ToString(CultureInfo.InvariantCulture), true);
            pOtherValue = valNull(pThat.JobFK.ToString(CultureInfo.InvariantCulture), true);
            if (pThisValue != pOtherValue) Fields += ", JobFK = " + pThisValue;
            pThisValue = valNull(pThis.Developer.ToString(CultureInfo.InvariantCulture), true);
            pOtherValue = valNull(pThat.Developer.ToString(CultureInfo.InvariantCulture), true);
            if (pThisValue != pOtherValue) Fields += ", Developer = " + pThisValue;
            pThisValue = valNull(pThis.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            pOtherValue = valNull(pThat.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            if (pThisValue != pOtherValue) Fields += ", TeamSize = " + pThisValue;
            // BillingRate is nullable. A null becomes an empty string first, so two nulls compare
            // equal and a change between null and a value is still detected.
            pThisValue = valNull(pThis.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            pOtherValue = valNull(pThat.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (pThisValue != pOtherValue) Fields += ", BillingRate = " + pThisValue;
            pThisValue = valNull(pThis.BillingFrequencyFK.ToString(), true);
            pOtherValue = valNull(pThat.BillingFrequencyFK.ToString(), true);
            if (pThisValue != pOtherValue) Fields += ", BillingFrequencyFK = " + pThisValue;
            pThisValue = valNull(pThis.Amount.ToString(CultureInfo.InvariantCulture), true);
            pOtherValue = valNull(pThat.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (pThisValue != pOtherValue) Fields += ", Amount = " + pThisValue;
            pThisValue = valNull(pThis.CurrencyFK.ToString(), true);
            pOtherValue = valNull(pThat.CurrencyFK.ToString(), true);
            if (pThisValue != pOtherValue) Fields += ", CurrencyFK = " + pThisValue;
            // Dates are compared after ToDateString, so values that format to the same text count
            // as unchanged.
            pThisValue = valNull(MyCode.Utils.ToDateString(pThis.TransDate));
            pOtherValue = valNull(MyCode.Utils.ToDateString(pThat.TransDate));
            if (pThisValue != pOtherValue) Fields += ", TransDate = " + pThisValue;
            pThisValue = valNull(pThis.Reference);
            pOtherValue = valNull(pThat.Reference);
            if (pThisValue != pOtherValue) Fields += ", Reference = " + pThisValue;
            pThisValue = valNull(pThis.Notes);
            pOtherValue = valNull(pThat.Notes);
            if (pThisValue != pOtherValue) Fields += ", Notes = " + pThisValue;
            // UpdatedBy and UpdatedOn are written only when they differ from the stored row, like
            // any other column.
            pThisValue = valNull(pThis.UpdatedBy.ToString(), true);
            pOtherValue = valNull(pThat.UpdatedBy.ToString(), true);
            if (pThisValue != pOtherValue) Fields += ", UpdatedBy = " + pThisValue;
            pThisValue = valNull(MyCode.Utils.ToDateString(pThis.UpdatedOn));
            pOtherValue = valNull(MyCode.Utils.ToDateString(pThat.UpdatedOn));
            if (pThisValue != pOtherValue) Fields += ", UpdatedOn = " + pThisValue;
            pThisValue = valNull(pThis.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            pOtherValue = valNull(pThat.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (pThisValue != pOtherValue) Fields += ", IsDeleted = " + pThisValue;
            pThisValue = valNull(pThis.CostAllocation.ToString(), true);
            pOtherValue = valNull(pThat.CostAllocation.ToString(), true);
            if (pThisValue != pOtherValue) Fields += ", CostAllocation = " + pThisValue;
            pThisValue = valNull(pThis.ItemCount.ToString(), true);
            pOtherValue = valNull(pThat.ItemCount.ToString(), true);
            if (pThisValue != pOtherValue) Fields += ", ItemCount = " + pThisValue;
            // Null, not an empty list, means nothing differed and no statement was sent.
            if (Fields == "") return null;
            // For example, with EntryID 9 and only TeamSize changed, the arguments are a single
            // TeamSize assignment and "EntryID = 9".
            var dr = await MyCode.Utils.K("JobSoftwareDevelopmentFees", Fields.Substring(2), Vals.Substring(5).Replace("'NULL'", "NULL"));
            S = DTO.JobSoftwareDevelopmentFees(dr);
            return (S);
        }

        /// <summary>
        /// Deletes by EntryID after validation and the GetForUpdate checks, returning the int from
        /// Utils.M.
        /// </summary>
        public static async Task<int> Delete(JobSoftwareDevelopmentFees pThis)
        {
            string Filter; string pThisValue;
            await BusinessLogic.ValidateBeforePost(pThis, CrudAction.Delete);
            Filter = "";
            pThisValue = "";
            // Called only for its checks. It throws when the row is missing, was changed, or the
            // update permission checks fail.
            await GetForUpdate(pThis);
            pThisValue = pThis.EntryID.ToString(CultureInfo.InvariantCulture);
            // The "null" fallback applies only to an empty string, which a number's ToString does
            // not produce.
            if (string.IsNullOrEmpty(pThisValue)) pThisValue = "null";
            Filter += " AND EntryID = " + pThisValue;
            // Substring(5) removes the leading " AND ", leaving "EntryID = n".
            var I = await MyCode.Utils.M("JobSoftwareDevelopmentFees", Filter.Substring(5).Replace("'NULL'", "NULL"));
            return (I);
        }

        /// <summary>
        /// Loads the stored row for the caller's EntryID and returns it as the comparison baseline,
        /// throwing when the caller may not proceed.
        /// </summary>
        private static async Task<JobSoftwareDevelopmentFees> GetForUpdate(JobSoftwareDevelopmentFees pThis)
        {
            List<JobSoftwareDevelopmentFees> L;
            L = await CRUD.JobSoftwareDevelopmentFees(pThis.EntryID);
            // Zero matching rows, or several, throw "Fee Allocation record not found".
            if (L == null || L.Count != 1) throw new Exception("Fee Allocation record not found");
            JobSoftwareDevelopmentFees pThat = L[0];
            // A different SysRowVersion means the row was saved after the client read it, so the
            // call throws.
            if (pThat.SysRowVersion != pThis.SysRowVersion) throw new Exception("Fee Allocation was changed by another user");
            // The extra checks run only when an updater is given, the row has a creator, and the
            // two differ.
            if (pThis.UpdatedBy.HasValue && pThat.CreatedBy.HasValue && pThat.CreatedBy.Value != pThis.UpdatedBy.Value)
            {
                var CC = await DTO.Config("Sec.Users.GetUserSpeedAccess(" + pThis.UpdatedBy.Value.ToString() + ", 'Edit')");
                // Any row returned by the GetUserSpeedAccess lookup for 'Edit' accepts the update
                // at once.
                if (CC != null && CC.Count > 0) return (pThat);
                // Looks up the creator through sp_OneUser1 using the current session's user and
                // session ids, with null when a session value is absent.
                var User = await DTO.UserData("EXEC sp_OneUser1 " + GetSessionValue(Sessions.UserEntryID, "null") + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", " + pThat.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (User != null && User.Count > 0 && User[0].IsActive && !User[0].IsDeleted)
                {
                    var TeamDT = await MyCode.Utils.GetDTAsync("EXEC Sec.Users.IsUserInPosition " + pThis.UpdatedBy.Value.ToString() + ", " + pThat.CreatedBy.Value.ToString() + ", 'Dev.Developers'", false, "", "");
                    // Only a first cell of exactly "1" lets the update through. No rows or any
                    // other value throws. If the creator lookup found nothing usable, this check
                    // is skipped and the row is returned.
                    if (TeamDT == null || TeamDT.Rows.Count == 0 || TeamDT.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("You are not allowed to update this Fee Allocation");
                    }
                }
            }
            return (pThat);
        }

        /// <summary>
        /// Lists rows with an empty filter and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees()
        {
            List<JobSoftwareDevelopmentFees> S = null;
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareDevelopmentFees.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            S = DTO.JobSoftwareDevelopmentFees(dr);
            return (S);
        }

        /// <summary>
        /// ID, L and M are passed to ALL in the positions that the parameterless overload fills
        /// with an empty filter, Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees(string ID, int L, int M)
        {
            List<JobSoftwareDevelopmentFees> S = null;
            var dr = await MyCode.Utils.V(ErpWeb.Services.Models.JobSoftwareDevelopmentFees.ALL(ID, L, M));
            S = DTO.JobSoftwareDevelopmentFees(dr);
            return (S);
        }

        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees(int ID)
        {
            List<JobSoftwareDevelopmentFees> S = null;
            // Reads the single row with this EntryID from the view. The id uses invariant
            // formatting.
            var dr = await MyCode.Utils.V("SELECT * FROM vwJobSoftwareDevelopmentFees WHERE EntryID = " + ID.ToString(CultureInfo.InvariantCulture));
            S = DTO.JobSoftwareDevelopmentFees(dr);
            return (S);
        }

        /// <summary>
        /// Each argument is either the text "null", compared case-insensitively, or text that must
        /// parse as an int (a date for TransDate). Anything else throws before the query is built.
        /// </summary>
        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees(string EntryID, string JobFK, string Developer, string TransDate, string CurrencyFK, string CostAllocation)
        {
            List<JobSoftwareDevelopmentFees> S = null;
            int Temp; if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out Temp)) { throw new Exception("Invalid Value for ID"); } 
            if (JobFK.ToLower() != "null" && !int.TryParse(JobFK, out Temp)) { throw new Exception("Invalid Value for CreatedBy"); } 
            if (Developer.ToLower() != "null" && !int.TryParse(Developer, out Temp)) { throw new Exception("Invalid Value for UpdatedBy"); } 
            DateTime DTemp; 
            if (TransDate.ToLower() != "null" && !System.DateTime.TryParse(TransDate, out DTemp)) { throw new Exception("Invalid Value for TransDate"); }
            if (CurrencyFK.ToLower() != "null" && !int.TryParse(CurrencyFK, out Temp)) { throw new Exception("Invalid Value for SysCompanyFK"); }
            if (CostAllocation.ToLower() != "null" && !int.TryParse(CostAllocation, out Temp)) { throw new Exception("Invalid Value for AccountingClassificationFK"); }
            // The (1=1) start lets every condition be appended with AND. Each "null" becomes IS
            // NULL and every other value is an exact match, so there is no wildcard. For example,
            // JobFK "5" with every other argument "null" returns only job 5 rows whose other
            // filtered columns are all NULL.
            var dr = await MyCode.Utils.V("SELECT * FROM vwJobSoftwareDevelopmentFees WHERE (1=1)" + " AND EntryID" + (EntryID.ToLower() == "null" ? " IS NULL" : " = " + EntryID) + "" + " AND JobFK" + (JobFK.ToLower() == "null" ? " IS NULL" : " = " + JobFK) + "" + " AND Developer" + (Developer.ToLower() == "null" ? " IS NULL" : " = " + Developer) + "" + " AND TransDate" + (TransDate.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(TransDate)) + "" + " AND CurrencyFK" + (CurrencyFK.ToLower() == "null" ? " IS NULL" : " = " + CurrencyFK) + "" + " AND CostAllocation" + (CostAllocation.ToLower() == "null" ? " IS NULL" : " = " + CostAllocation) + "");
            S = DTO.JobSoftwareDevelopmentFees(dr);
            return (S);
        }
    }
}
