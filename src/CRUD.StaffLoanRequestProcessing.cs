/*
 * Guards changes to StaffLoanRequestProcessing rows, reads them in several ways, and creates
 * StaffLoanRequestProcessingAction rows. The guard reloads the stored row by EntryID and requires
 * one match with an equal SysRowVersion. When the updater differs from the creator, it runs
 * config, session and manager lookups, and the manager lookup can reject the change. The read
 * overloads pass SQL text to Utils.V and map the result with DTO.StaffLoanRequestProcessing. The
 * action creator validates first, then builds column, value, assignment and condition lists in
 * step for Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than the request, so callers continue with the current
        /// SysRowVersion.
        /// </summary>
        public static async Task<StaffLoanRequestProcessing> StaffLoanRequestProcessing(StaffLoanRequestProcessing request)
        {
            List<StaffLoanRequestProcessing> q = await StaffLoanRequestProcessing(request.EntryID);
            // Both zero and several matching rows throw "Item not found".
            if (q == null || q.Count != 1) throw new Exception("Item not found");

            StaffLoanRequestProcessing item = q[0];

            // A differing SysRowVersion means the row changed after the caller read it, so the
            // change is refused.
            if (item.SysRowVersion != request.SysRowVersion) throw new Exception("cannot hange a fresher version");

            // cheking
            if (request.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != request.UpdatedBy.Value)
            {
                // Any row returned by this lookup skips every later check and leads straight to
                // the return.
                List<Config> qq = await DTO.Config("select dbo.ConcatLookup2(" + request.UpdatedBy.Value.ToString() + ",' DO NOT IGNORE THIS ITEM - INTERNAL PROCESS',' ADD THIS ITEM',' U')");
                if (qq != null && qq.Count > 0)
                {
                    // do not do any check
                }
                else
                {
                    // The query needs an active user row for the session user that either matches
                    // the session ID or has the creator's ID listed in a confirmed, undeleted
                    // UserDelegation of _Type 1 whose date range covers now. Missing session
                    // values are passed as the text "null".
                    List<UserData> qqq = await DTO.UserData("SELECT * FROM UserData WHERE EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                        " AND ( SessionID collate Arabic_CI_AI = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'" +
                        " or '" + item.CreatedBy.Value.ToString() + "' in ( SELECT a.UserEntry AS[ID] from UserDelegation a where a.IsDeleted = 0 and a.StartDate<=getdate() and getdate() <= a.EndDate and a.IsConfirmed = 1" +
                        " and a._Type = " + 1.ToString() + " )) and IsActive = " + 1.ToString());

                    // Only the first user row is examined. If it is absent, inactive or deleted,
                    // the manager check is skipped and the row is returned.
                    if (qqq != null && qqq.Count > 0 && qqq[0].IsActive == true && qqq[0].IsDeleted == false)
                    {
                        // dbo.IsUserManagerOf is called with the updater first and the creator
                        // second.
                        DataTable dt = await Utils.GetDTAsync("select dbo.[IsUserManagerOf](" + request.UpdatedBy.Value.ToString() + ", " + item.CreatedBy.Value.ToString() + ", A.EntityType) [OK] from EntityType A where A.EntryID = 8108;", false, "", "");
                        // An empty result, or a first value of "0", is treated as not a manager
                        // and throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You cannot change others works");
                        dt = null;
                    }

                    qq = null; qqq = null;
                }
            }

            return item;
        }

        /// <summary>
        /// Uses the shared default page number and page size with empty search text.
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing()
        {
            return DTO.StaffLoanRequestProcessing(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessing.ALL(string.Empty, Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing(int entry) { return DTO.StaffLoanRequestProcessing(await Utils.V("SELECT * FROM StaffLoanRequestProcessing WHERE EntryID=" + entry.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessingByStaffRequest(string entry, string createdBy, string updatedBy, string visit)
        {
            // Each of the four arguments accepts "null" in any letter case to mean IS NULL.
            // Otherwise the first three must parse as int and visit as a DateTime under the
            // current culture.
            if (entry.ToLower() != "null" && !int.TryParse(entry, out _)) throw new Exception("Entry is not valid");
            if (createdBy.ToLower() != "null" && !int.TryParse(createdBy, out _)) throw new Exception("createdBy is not valid");
            if (updatedBy.ToLower() != "null" && !int.TryParse(updatedBy, out _)) throw new Exception("updatedBy is not valid");
            if (visit.ToLower() != "null" && !DateTime.TryParse(visit, out _)) throw new Exception("visit is not valid");

            // updatedBy filters ActionBy and visit filters ViewedOn. Only visit is quoted, through
            // SingleQuotesExceptNull. With entry "12" and the rest "null", the text ends
            // StaffLoanRequest = 12 AND CreatedBy IS NULL AND ActionBy IS NULL AND ViewedOn IS
            // NULL.
            return DTO.StaffLoanRequestProcessing(await Utils.V("SELECT * FROM StaffLoanRequestProcessing WHERE StaffLoanRequest" + (entry.ToLower() == "null" ? " IS NULL" : " = " + entry) + " AND CreatedBy" + (createdBy.ToLower() == "null" ? " IS NULL" : " = " + createdBy) + " AND ActionBy" + (updatedBy.ToLower() == "null" ? " IS NULL" : " = " + updatedBy) + " AND ViewedOn" + (visit.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(visit))));
        }
        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing(string condition, int page, int size) { return DTO.StaffLoanRequestProcessing(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessing.ALL(condition, page, size))); }
        /// <summary>
        /// fieldName is added as a bare identifier after IsColumnName accepts it. For "ActionBy"
        /// and 3 this appends " and ActionBy = 3".
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing(string condition, string fieldName, int fieldValue, int page, int size) { if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName)); return DTO.StaffLoanRequestProcessing(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessing.ALL(condition, page, size) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// ALL is built before the throw expression tests suffix, but Utils.V is reached only if
        /// IsFilterCondition accepts it. The suffix is appended with no separator.
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessing>> StaffLoanRequestProcessing(string condition, int page, int size, string suffix) { return DTO.StaffLoanRequestProcessing(await Utils.V(ErpWeb.Services.Models.StaffLoanRequestProcessing.ALL(condition, page, size) + (IsFilterCondition(suffix) ? suffix : throw new Exception("Invalid filter")))); }

        public static async Task<List<StaffLoanRequestProcessingAction>> StaffLoanRequestProcessingAction(StaffLoanRequestProcessingAction request)
        {
            // Validation runs before any list is built, so a rejected request makes no database
            // call.
            await BusinessLogic.ValidateBeforePost(request, Utils.CrudAction.Create);

            string insertColumns = "", insertVars = "", comIns = "", value = "", conditions = "";

            // ProcessingActionFK, ParentFK and ActionBy also join conditions, so those three make
            // up the match condition. insertVars collects column names and insertColumns the
            // values.
            value = Utils.valNull(request.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            conditions += " AND ProcessingActionFK = " + value;
            insertVars += ", ProcessingActionFK"; insertColumns += ", " + value; comIns += @", ProcessingActionFK = " + value;

            value = Utils.valNull(request.ParentFK.ToString(), true);
            conditions += " AND ParentFK = " + value;
            insertVars += ", ParentFK"; insertColumns += ", " + value; comIns += @", ParentFK = " + value;

            value = Utils.valNull(request.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            conditions += " AND ActionBy = " + value;
            insertVars += ", ActionBy"; insertColumns += ", " + value; comIns += @", ActionBy = " + value;

            value = Utils.valNull(request.ActionRequired);
            insertVars += ", ActionRequired"; insertColumns += ", " + value; comIns += @", ActionRequired = " + value;

            value = Utils.valNull(request.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            insertVars += ", ExpectedDuration"; insertColumns += ", " + value; comIns += @", ExpectedDuration = " + value;

            value = Utils.valNull(request.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            insertVars += ", DurationUnit"; insertColumns += ", " + value; comIns += @", DurationUnit = " + value;

            value = Utils.valNull(request.SortOrder);
            insertVars += ", SortOrder"; insertColumns += ", " + value; comIns += @", SortOrder = " + value;

            value = Utils.valNull(request.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            insertVars += ", IsRequired"; insertColumns += ", " + value; comIns += @", IsRequired = " + value;

            value = Utils.valNull(request.CreatedBy.ToString(), true);
            insertVars += ", CreatedBy"; insertColumns += ", " + value; comIns += @", CreatedBy = " + value;

            value = Utils.valNull(Utils.ToDateString(request.CreatedOn));
            insertVars += ", CreatedOn"; insertColumns += ", " + value; comIns += @", CreatedOn = " + value;

            // IsActive and IsDeleted are written as null and Version as 0, whatever the request
            // holds.
            value = "null";
            insertVars += ", IsActive"; insertColumns += ", " + value; comIns += @", IsActive = " + value;

            value = "null";
            insertVars += ", IsDeleted"; insertColumns += ", " + value; comIns += @", IsDeleted = " + value;

            value = "0";
            insertVars += ", Version"; insertColumns += ", " + value; comIns += @", Version = " + value;

            // Substring(2) removes the leading ", " and Substring(5) the leading " AND ". The
            // Replace turns "ParentFK = null" into "ParentFK is null", matching the spaced " = "
            // used when building conditions.
            SqlDataReader cmd = await Utils.I("StaffLoanRequestProcessingAction", insertVars.Substring(2), insertColumns.Substring(2), comIns.Substring(2), conditions.Substring(5).Replace("= null", "is null"));

            List<StaffLoanRequestProcessingAction> item = DTO.StaffLoanRequestProcessingAction(cmd);
            return item;
        }
    }
}
