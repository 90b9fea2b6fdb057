/*
 * Reads, searches, edits and deletes JobAuditFees rows. Each method builds SQL text, hands it to
 * V, K or M, and turns any returned reader into a list through DTO.JobAuditFees. Edit and delete
 * both run BusinessLogic.ValidateBeforePost first and then BPExistsE. BPExistsE reloads the row by
 * EntryID, rejects it when its SysRowVersion differs from the caller's copy, and applies the
 * record-locking rules. Edit compares each column's posted value with the reloaded one and sends
 * only the changed columns, so the reload must come before the SET list is built.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Job
        /// <summary>
        /// Unfiltered read: an empty filter and the default page number and page size from Utils
        /// are passed to JobAuditFees.ALL. The filtered overload below does the same with values
        /// supplied by the caller.
        /// </summary>
        public static async Task<List<JobAuditFees>> JobAuditFees()
        {
            var reader = await V(ErpWeb.Services.Models.JobAuditFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.JobAuditFees(reader);
        }

        /// <summary>
        /// Loads rows by key. EntryID is formatted with the invariant culture, so the number
        /// carries no culture-specific characters in the SQL text. The result is still a list, and
        /// BPExistsE requires it to hold exactly one item.
        /// </summary>
        public static async Task<List<JobAuditFees>> JobAuditFees(int entryID)
        {
            var reader = await V("SELECT * FROM JobAuditFees WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));

            return DTO.JobAuditFees(reader);
        }

        /// <summary>
        /// Same as the parameterless overload, but the caller's filter, page number and page size
        /// go straight to JobAuditFees.ALL.
        /// </summary>
        public static async Task<List<JobAuditFees>> JobAuditFees(string filter, int pageNumber, int pageSize)
        {
            var reader = await V(ErpWeb.Services.Models.JobAuditFees.ALL(filter, pageNumber, pageSize));

            return DTO.JobAuditFees(reader);
        }

        /// <summary>
        /// Each argument is either the literal "0", which skips its check, or text that must parse
        /// as its type. Any other value throws before the SQL is built, so only parsed numbers,
        /// parsed dates and "0" reach the EXEC string.
        /// </summary>
        public static async Task<List<JobAuditFees>> JobAuditFeesSearch(string entryId, string jobFK, string auditors, string financialAuditFK, string transDate, string currencyFK, string updatedBy)
        {
            int number;
            DateTime date;

            if (entryId.ToLower() != "0" && !int.TryParse(entryId, out number)) throw new Exception("Invalid EntryID value.");
            if (jobFK.ToLower() != "0" && !int.TryParse(jobFK, out number)) throw new Exception("Invalid JobFK value.");
            if (auditors.ToLower() != "0" && !int.TryParse(auditors, out number)) throw new Exception("Invalid Auditors value.");
            if (financialAuditFK.ToLower() != "0" && !int.TryParse(financialAuditFK, out number)) throw new Exception("Invalid FinancialAuditFK value.");
            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the server's culture settings. The accepted text is inserted as typed, not
            // reformatted.
            if (transDate.ToLower() != "0" && !DateTime.TryParse(transDate, out date)) throw new Exception("Invalid TransDate value.");
            if (currencyFK.ToLower() != "0" && !int.TryParse(currencyFK, out number)) throw new Exception("Invalid CurrencyFK value.");
            if (updatedBy.ToLower() != "0" && !int.TryParse(updatedBy, out number)) throw new Exception("Invalid UpdatedBy value.");

            // Values are concatenated verbatim after the checks above. TransDate is the only value
            // wrapped in single quotes, so the default "0" is sent as @TransDate = '0' while the
            // others are sent as bare 0.
            string SQL = "EXEC JobAuditFees_Search @EntryID = " + entryId +
                         ", @JobFK = " + jobFK +
                         ", @Auditors = " + auditors +
                         ", @FinancialAuditFK = " + financialAuditFK +
                         ", @TransDate = '" + transDate +
                         "', @CurrencyFK = " + currencyFK +
                         ", @UpdatedBy = " + updatedBy +
                         ";";

            var reader = await V(SQL);

            return DTO.JobAuditFees(reader);
        }

        /// <summary>
        /// Updates only the columns whose posted value differs from the stored row. It returns null
        /// without touching the database when nothing changed; otherwise it returns the rows mapped
        /// from K's reader.
        /// </summary>
        public static async Task<List<JobAuditFees>> JobAuditFeesEdit(JobAuditFees xParam)
        {
            // Validation runs before the existence and version check, so a validation failure is
            // reported even when the row is already gone.
            await BusinessLogic.ValidateBeforePost(xParam, Utils.CrudAction.Edit);

            string SetSQL = "";
            string WhereSQL = "";
            string newValue = "";
            string oldValue = "";

            // Throws if the row is missing, its SysRowVersion has moved on, or the locking rules
            // refuse the user. The returned row supplies every old value compared below.
            var origData = await BPExistsE(xParam);

            // EntryID only forms the WHERE clause and never appears in SET, so the key itself
            // cannot be changed by this method.
            newValue = valNull(xParam.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereSQL += " AND EntryID = " + newValue;

            newValue = valNull(xParam.JobFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.JobFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", JobFK = " + newValue;

            newValue = valNull(xParam.Auditors.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.Auditors.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", Auditors = " + newValue;

            newValue = valNull(xParam.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.TeamSize.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", TeamSize = " + newValue;

            newValue = valNull(xParam.FinancialAuditFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.FinancialAuditFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", FinancialAuditFK = " + newValue;

            // BillingRate is nullable, and null becomes an empty string before valNull. A null on
            // both sides therefore compares equal and adds no SET entry.
            newValue = valNull(xParam.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(origData.BillingRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (newValue != oldValue) SetSQL += ", BillingRate = " + newValue;

            // These fields are formatted without a culture, but both sides use the same call, so
            // the string comparison still detects a change.
            newValue = valNull(xParam.BillingFrequencyFK.ToString(), true);
            oldValue = valNull(origData.BillingFrequencyFK.ToString(), true);
            if (newValue != oldValue) SetSQL += ", BillingFrequencyFK = " + newValue;

            newValue = valNull(xParam.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", Amount = " + newValue;

            newValue = valNull(xParam.CurrencyFK.ToString(), true);
            oldValue = valNull(origData.CurrencyFK.ToString(), true);
            if (newValue != oldValue) SetSQL += ", CurrencyFK = " + newValue;

            // Dates are compared as ToDateString output, so a difference that ToDateString does
            // not render is not detected and produces no SET entry.
            newValue = valNull(ToDateString(xParam.TransDate));
            oldValue = valNull(ToDateString(origData.TransDate));
            if (newValue != oldValue) SetSQL += ", TransDate = " + newValue;

            // Reference and Notes call valNull without the true flag that the numeric columns
            // pass. The compared string is exactly what is written into SET.
            newValue = valNull(xParam.Reference);
            oldValue = valNull(origData.Reference);
            if (newValue != oldValue) SetSQL += ", Reference = " + newValue;

            newValue = valNull(xParam.Notes);
            oldValue = valNull(origData.Notes);
            if (newValue != oldValue) SetSQL += ", Notes = " + newValue;

            newValue = valNull(xParam.UpdatedBy.ToString(), true);
            oldValue = valNull(origData.UpdatedBy.ToString(), true);
            if (newValue != oldValue) SetSQL += ", UpdatedBy = " + newValue;

            newValue = valNull(ToDateString(xParam.UpdatedOn));
            oldValue = valNull(ToDateString(origData.UpdatedOn));
            if (newValue != oldValue) SetSQL += ", UpdatedOn = " + newValue;

            newValue = valNull(xParam.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(origData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) SetSQL += ", IsDeleted = " + newValue;

            newValue = valNull(xParam.CostAllocation.ToString(), true);
            oldValue = valNull(origData.CostAllocation.ToString(), true);
            if (newValue != oldValue) SetSQL += ", CostAllocation = " + newValue;

            newValue = valNull(xParam.ItemCount.ToString(), true);
            oldValue = valNull(origData.ItemCount.ToString(), true);
            if (newValue != oldValue) SetSQL += ", ItemCount = " + newValue;

            // An empty SET list means every column matched the stored row. Returning here avoids
            // issuing an update with no assignments.
            if (SetSQL == "") return null;

            // Substring(2) drops the leading ", " of the first SET item, and Substring(5) drops
            // the leading " AND " of the WHERE text. For example, " AND EntryID = 7" becomes
            // "EntryID = 7". Any double quotes in the WHERE text are turned into single quotes.
            var reader = await K("JobAuditFees", SetSQL.Substring(2), WhereSQL.Substring(5).Replace("\"", "'"));

            return DTO.JobAuditFees(reader);
        }

        /// <summary>
        /// Deletes by EntryID and returns the count from M. Delete runs the same validation and
        /// BPExistsE call as edit, so it throws before deletion when the row is missing, stale or
        /// locked.
        /// </summary>
        public static async Task<int> JobAuditFeesDelete(JobAuditFees xParam)
        {
            await BusinessLogic.ValidateBeforePost(xParam, Utils.CrudAction.Delete);

            string WhereSQL = "";
            string EntryId = "";

            var origData = await BPExistsE(xParam);

            EntryId = xParam.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(EntryId)) EntryId = "0";

            WhereSQL += " AND EntryID = " + EntryId;

            int cnt = await M("JobAuditFees", WhereSQL.Substring(5).Replace("\"", "'"));

            return cnt;
        }
        #endregion

        #region Helper
        /// <summary>
        /// Guard shared by edit and delete. It throws unless exactly one row exists for
        /// xParam.EntryID and that row's SysRowVersion equals the caller's. It then applies record
        /// locking and returns the freshly read row.
        /// </summary>
        private static async Task<JobAuditFees> BPExistsE(JobAuditFees xParam)
        {
            var editData = await JobAuditFees(xParam.EntryID);

            // Zero rows and duplicate rows are both reported as a missing record.
            if (editData == null || editData.Count != 1) throw new Exception("Audit Fees record does not exist.");

            var origData = editData[0];

            if (origData.SysRowVersion != xParam.SysRowVersion) throw new Exception("Another user updated or deleted this record since you open it. please reload record.");

            #region "RecordLocking"
            // Locking applies only when UpdatedBy and the stored CreatedBy are both present and
            // name different users. A user editing their own record, or a post without UpdatedBy,
            // goes straight to the return.
            bool recordLocked = xParam.UpdatedBy.HasValue && origData.CreatedBy.HasValue && origData.CreatedBy.Value != xParam.UpdatedBy.Value;
            if (recordLocked)
            {
                var Records = await DTO.Config(@"WHERE EntryType=""UserEntryId""" +
                                          @" AND SearchView=""[Config]""" +
                                          @" AND EntryFK = " + xParam.UpdatedBy.Value); // getConfig

                // Any matching Config entry for the updating user lets the change through at once,
                // before the user-status check.
                if (Records != null && Records.Count > 0) return origData;

                //# check the users current status /role
                var Authenticated = await DTO.UserData(@" WHERE userId = " + GetSessionValue(Sessions.UserEntryID, "0") +
                                                       @" AND authid = " + GetSessionValue(Sessions.SessionID, "0") +
                                                       @" AND entryId = " + origData.CreatedBy.Value +
                                                       @" AND includeInActives=" + 1 +
                                                       @" AND includeDeleted=" + 1); // getUserData

                // The UserHistory check runs only when the lookup finds a user that is active and
                // not deleted. If no such user is found, the record is treated as not locked.
                if (Authenticated != null && Authenticated.Count > 0 && Authenticated[0].IsActive && !Authenticated[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT * FROM UserHistory WHERE PrevUpdatedBy = " + xParam.UpdatedBy.Value + " AND UpdatedBy = " + origData.CreatedBy.Value + " ORDER BY sysrowversion desc", false, "", "");
                    // The record is locked when no history row links the two users, or when the
                    // first column of the newest row (sysrowversion descending) reads "True".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0]?.ToString() == "True") throw new Exception("error: The Audit Fees record is locked, please contact your System Administrator.");
                    dt = null;
                }

                Records = null;
                Authenticated = null;
            }
            #endregion "RecordLocking"

            return origData;
        }
        #endregion
    }
}
