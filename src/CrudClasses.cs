/*
 * Provides data access for two record kinds: paged lists of detained-suspect attachment types, and
 * create, update, delete and fetch for detention requests. Create builds parallel comma-prefixed
 * strings of column names, values and name:value pairs, plus a parent-key condition, trims their
 * leading separators and hands them to Utils.I. Update and delete first run ValidateBeforePost,
 * then CheckDetentionRequestConcurrency, which reloads the stored row by EntryID, compares
 * SysRowVersion and can demand that a non-creator updater share the creator's group. Update then
 * sends only the changed columns to Utils.K, and delete sends an entryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region DetainedSuspectAttachmentType
        public static async Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(string SessionVar, int Sys_page_size, int Sys_Page_No)
        {
            // ALL takes the page number before the page size, the reverse of this method's
            // parameter order.
            SqlDataReader sqlDataReader = await Utils.V(Models.DetainedSuspectAttachmentType.ALL(SessionVar, Sys_Page_No, Sys_page_size));
            return DTO.DetainedSuspectAttachmentType(sqlDataReader);
        }
        public static async Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(string SessionVar, string ListFilter, int ContinueAfter, int Sys_page_size, int Sys_Page_No)
        {
            // The filter goes inside quotes and continueAfter is formatted with the invariant
            // culture, so the number's text does not depend on the server's current culture.
            SqlDataReader sqlDataReader = await Utils.V(Models.DetainedSuspectAttachmentType.ALL(SessionVar, Sys_Page_No, Sys_page_size) + ", listFilter:\"" + ListFilter + "\", continueAfter:" + ContinueAfter.ToString(CultureInfo.InvariantCulture));
            return DTO.DetainedSuspectAttachmentType(sqlDataReader);
        }
        public static async Task<List<DetainedSuspectAttachmentType>> DetainedSuspectAttachmentType(string SessionVar, int Sys_page_size, int Sys_Page_No, string IDsFilter)
        {
            // IDsFilter is appended to the query text as it stands, so it must pass
            // IsFilterCondition first; if it fails, no query runs and a plain "Invalid filter"
            // exception is thrown.
            if (!IsFilterCondition(IDsFilter)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await Utils.V(Models.DetainedSuspectAttachmentType.ALL(SessionVar, Sys_Page_No, Sys_page_size) + IDsFilter);
            return DTO.DetainedSuspectAttachmentType(sqlDataReader);
        }
        #endregion

        #region DetentionRequest
        public static async Task<List<DetentionRequest>> CreateDetentionRequest(DetentionRequest DetentionRequest)
        {
            // Validation runs before any query text is built, so if it throws, nothing is sent.
            await BusinessLogic.ValidateBeforePost(DetentionRequest, Utils.CrudAction.Create);
            // Every piece appended below starts with a separator (",", ", " or " and "), and the
            // first one is cut off with Substring just before the call.
            string queryFields = "";
            string queryParentKeys = "";
            string field;
            string queryValueList = "";
            string queryValues = "";

            //**** this is the field with the parent key
            field = Utils.valNull(DetentionRequest.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            // The parent key is the only term in the parent-key condition; its leading " and " is
            // five characters long, which is why Substring(5) is used later.
            queryParentKeys = queryParentKeys + " and \"caseSuspectFK\"=" + field;
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",caseSuspectFK";
            queryValues = queryValues + ",caseSuspectFK:" + field;

            // valNull is given true for the numeric and id fields and not for the text and date
            // fields.
            field = Utils.valNull(DetentionRequest.RequestedDuration.ToString(CultureInfo.InvariantCulture), true);
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",requestedDuration";
            queryValues = queryValues + ",requestedDuration:" + field;

            field = Utils.valNull(DetentionRequest.DetentionReason);
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",detentionReason";
            queryValues = queryValues + ",detentionReason:" + field;

            // CreatedBy is nullable, so a null value reaches valNull as an empty string.
            field = Utils.valNull(DetentionRequest.CreatedBy.ToString(), true);
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",createdBy";
            queryValues = queryValues + ",createdBy:" + field;

            field = Utils.valNull(Utils.ToDateString(DetentionRequest.CreatedOn));
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",createdOn";
            queryValues = queryValues + ",createdOn:" + field;

            // On create, updatedBy and updatedOn are always written as literal null and isDeleted
            // as 0, whatever the incoming object holds.
            field = "null";
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",updatedBy";
            queryValues = queryValues + ",updatedBy:" + field;

            field = "null";
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",updatedOn";
            queryValues = queryValues + ",updatedOn:" + field;

            field = "0";
            queryValueList = queryValueList + ", " + field;
            queryFields = queryFields + ",isDeleted";
            queryValues = queryValues + ",isDeleted:" + field;

            // Example: " and \"caseSuspectFK\"=12" becomes "\"caseSuspectFK\"=12", and any marker
            // sequence left in the condition is replaced by a double quote.
            SqlDataReader sqlDataReader = await Utils.I("detentionRequest", queryFields.Substring(1), queryValueList.Substring(2), queryValues.Substring(1), queryParentKeys.Substring(5).Replace("NV.X2.BC.X", "\""));

            return DTO.DetentionRequest(sqlDataReader);

        }

        public static async Task<List<DetentionRequest>> UpdateDetentionRequest(DetentionRequest DetentionRequest)
        {
            // Runs the Edit validation, which must pass before the stored row is read.
            await BusinessLogic.ValidateBeforePost(DetentionRequest, Utils.CrudAction.Edit);

            string queryFields = "";
            string queryValues = "";
            string field = "";
            string oldField = "";

            // Throws if the row is missing, the version is stale or the group rule fails;
            // otherwise the returned stored row is the baseline for the field comparison below.
            DetentionRequest OldDetentionRequest = await CheckDetentionRequestConcurrency(DetentionRequest);
            // EntryID only forms the key condition and is never compared, so an update cannot
            // change it.
            field = Utils.valNull(DetentionRequest.EntryID.ToString(CultureInfo.InvariantCulture), true);
            queryValues = queryValues + " and \"entryID\"=" + field;

            //*** Start logic to see which field is different
            //**** this is the field with the parent key
            field = Utils.valNull(DetentionRequest.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            oldField = Utils.valNull(OldDetentionRequest.CaseSuspectFK.ToString(CultureInfo.InvariantCulture), true);
            // Only values whose formatted text differs are added; for example, a stored duration
            // of 5 and an incoming 7 add ",requestedDuration=" followed by the formatted 7.
            if (field != oldField) queryFields = queryFields + ",caseSuspectFK=" + field;

            field = Utils.valNull(DetentionRequest.RequestedDuration.ToString(CultureInfo.InvariantCulture), true);
            oldField = Utils.valNull(OldDetentionRequest.RequestedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (field != oldField) queryFields = queryFields + ",requestedDuration=" + field;

            field = Utils.valNull(DetentionRequest.DetentionReason);
            oldField = Utils.valNull(OldDetentionRequest.DetentionReason);
            if (field != oldField) queryFields = queryFields + ",detentionReason=" + field;

            // createdBy and createdOn are not compared, so an update never rewrites them.
            field = Utils.valNull(DetentionRequest.UpdatedBy.ToString(), true);
            oldField = Utils.valNull(OldDetentionRequest.UpdatedBy.ToString(), true);
            if (field != oldField) queryFields = queryFields + ",updatedBy=" + field;

            field = Utils.valNull(Utils.ToDateString(DetentionRequest.UpdatedOn));
            oldField = Utils.valNull(Utils.ToDateString(OldDetentionRequest.UpdatedOn));
            if (field != oldField) queryFields = queryFields + ",updatedOn=" + field;

            // isDeleted is part of the comparison, so a soft delete can also be made through an
            // update.
            field = Utils.valNull(DetentionRequest.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldField = Utils.valNull(OldDetentionRequest.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (field != oldField) queryFields = queryFields + ",isDeleted=" + field;

            //*** End logic to see which field is different

            if (queryFields == "")
                return null;
            else
            {
                // Strips the leading comma from the SET list and " and " from the key condition.
                SqlDataReader sqlDataReader = await Utils.K("detentionRequest", queryFields.Substring(1), queryValues.Substring(5).Replace("NV.X2.BC.X", "\""));
                return DTO.DetentionRequest(sqlDataReader);
            }
        }

        public static async Task<int> DeleteDetentionRequest(DetentionRequest DetentionRequest)
        {
            await BusinessLogic.ValidateBeforePost(DetentionRequest, Utils.CrudAction.Delete);

            string queryValues = "";
            string field = "";

            // The result is not needed for the delete itself; the call runs for its exceptions,
            // which stop the delete before anything is sent.
            DetentionRequest OldDetentionRequest = await CheckDetentionRequestConcurrency(DetentionRequest);

            field = DetentionRequest.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(field)) field = "null";
            queryValues = queryValues + " and \"entryID\"=" + field;
            return await Utils.M("detentionRequest", queryValues.Substring(5).Replace("NV.X2.BC.X", "\""));
        }

        public static async Task<List<DetentionRequest>> DetentionRequest(int EntryID)
        {
            // EntryID is bound as a SQL parameter, not concatenated into the query text.
            SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM detentionRequest WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID));
            return DTO.DetentionRequest(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored copy of the record after checking its existence, its row version and,
        /// for a different updater, the user rules below.
        /// </summary>
        private static async Task<DetentionRequest> CheckDetentionRequestConcurrency(DetentionRequest DetentionRequest)
        {
            //*** Begin data validation: concurrency check
            List<DetentionRequest> OldDetentionRequests = await CRUD.DetentionRequest(DetentionRequest.EntryID);
            // Zero rows, several rows or a null list all throw, so callers can rely on exactly one
            // baseline row.
            if (OldDetentionRequests == null || OldDetentionRequests.Count != 1)
                throw new Exception("Record not found: the detention request does not exist or is not unique");
            DetentionRequest OldDetentionRequest = OldDetentionRequests[0];

            //*** Compare sys row version.  
            if (OldDetentionRequest.SysRowVersion != DetentionRequest.SysRowVersion)
                throw new Exception("ConcurrencyConflictError: Sys_row_version ID does not match DB");

            //** Check if userID is also the createdBy person by comparing old data
            bool CreatedByIsUpdatedBy = true;
            // The flag stays true when either id is null, which skips the user check. Example:
            // creator 7 and updater 9 give false, and the check runs.
            if (DetentionRequest.UpdatedBy != null && OldDetentionRequest.CreatedBy != null)
                CreatedByIsUpdatedBy = (OldDetentionRequest.CreatedBy.Value == DetentionRequest.UpdatedBy.Value);

            if (!CreatedByIsUpdatedBy)
            {
                // The lookup is keyed by the updater's id; if it returns any row, the remaining
                // checks are skipped.
                List<Config> Config = await DTO.Config("int:m1_4arw,symbol:~pZufx2_3h{*B__B{y7u^4t_u{o$4ap07wd<,val:FGKJDICODMIMKJIMEAIBNLHANK〖Isym5〗,val:DS〖estr3″NO_CONFIG″str3〗,val:DS〖estr3″NO_ID″str2〗,val:DS〖estr3″NO_ISDELETED″str2〗,val:DS〖estr3″NO_ISACTIVE″str2〗,val:DS〖estr4″NO_CAPTION″str3〗,val:DS〖estr3″NO_ISSYSTEM″str3〗isym〗," + DetentionRequest.UpdatedBy.Value.ToString() + "int〗");
                if (Config == null || Config.Count == 0)
                {
                    // Missing session values fall back to the text "null" in the request.
                    List<UserData> usr = await DTO.UserData("int:m1_4arw,symbol:~pZufx2__c*m@4::wwpy@v_y,val:FMOLGLJJKCAKIDNLIFKAIBNLHANK〖Isym5〗,val:DS〖estr3″1″str2〗,val:DS〖estr3″" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "″str3〗,hidden:DS〖estr3″" + Utils.GetSessionValue(Sessions.SessionID, "null") + "″str3〗,val:DS〖estr3″sysusr_users.sysGrp″str2〗,val:I〖int" + OldDetentionRequest.CreatedBy.Value.ToString() + "int〗,val:DS〖estr3″" + 1.ToString() + "″str2〗,val:DS〖estr3″" + 1.ToString());

                    // If the creator's user record is not found, inactive or deleted, the check
                    // ends here without error.
                    if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                    {
                        // Returns a row only when the updater belongs to at least one group the
                        // creator is in.
                        DataTable dt = await Utils.GetDTAsync("select 1 from \"sysusr\".\"users\" where \"userID\"=" + DetentionRequest.UpdatedBy.Value.ToString() + " and \"grpFK\" in (select distinct \"grpFK\" from \"sysusr\".\"users\" where \"userID\"=" + OldDetentionRequest.CreatedBy.Value.ToString() + ")", false, "", "");
                        // An empty result, or a first cell of "0", means the updater is outside
                        // the creator's groups, and the operation is refused.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                            throw new Exception("Authentication Error: The user who originally created the detention request can only delete it, or the administrator who belongs to the same group (hint:forBid)");
                    }
                }
            }
            //*** End data validation: concurrency check

            return OldDetentionRequest;
        }

        #endregion


    }
}
