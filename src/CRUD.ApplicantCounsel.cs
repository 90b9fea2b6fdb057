/*
 * Updates, deletes and lists ApplicantCounsel rows, reading from the vw_ApplicantCounsel view and
 * writing to the ApplicantCounsel table through Utils.K and Utils.M. Update and Delete both await
 * BusinessLogic.ValidateBeforePost and then ValidateHeader. ValidateHeader reloads the row by
 * EntryID, demands a matching SysRowVersion, and runs a config, user and master-file permission
 * check when someone other than the creator edits. Update compares every column with the reloaded
 * copy and sends only the ones that differ, keyed on EntryID; Delete keys on EntryID alone. The
 * list overloads check or reformat their string arguments before splicing them into query text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Update

        public static async Task<List<ApplicantCounsel>> Update(ApplicantCounsel entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            string history = string.Empty;
            string except = string.Empty;

            string v = string.Empty;
            string v2 = string.Empty;

            ApplicantCounsel r = await ValidateHeader(entity);

            // except holds the key as " AND EntryID=n"; the leading " AND " is five characters,
            // which Substring(5) removes before the call.
            v = valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);

            except += " AND EntryID=" + v;

            // Each column is turned into text by valNull for both the posted and the stored
            // object, and a difference appends ", [Column]=value" to history. Example: a posted
            // IsLeadCounsel true over a stored false appends only that fragment if no other column
            // changed.
            v = valNull(entity.CaseApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(r.CaseApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) history += ", [CaseApplicantFK]=" + v;
            v = valNull(entity.CounselFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(r.CounselFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) history += ", [CounselFK]=" + v;
            v = valNull(entity.DateStarted.ToDateString());
            v2 = valNull(r.DateStarted.ToDateString());
            if (v != v2) history += ", [DateStarted]=" + v;
            v = valNull(entity.DateStopped.ToDateString());
            v2 = valNull(r.DateStopped.ToDateString());
            if (v != v2) history += ", [DateStopped]=" + v;
            v = valNull(entity.IsLeadCounsel.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(r.IsLeadCounsel.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) history += ", [IsLeadCounsel]=" + v;
            v = valNull(entity.UpdatedBy.ToString(), true);
            v2 = valNull(r.UpdatedBy.ToString(), true);
            if (v != v2) history += ", [UpdatedBy]=" + v;
            v = valNull(entity.UpdatedOn.ToDateString());
            v2 = valNull(r.UpdatedOn.ToDateString());
            if (v != v2) history += ", [UpdatedOn]=" + v;
            v = valNull(entity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = valNull(r.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) history += ", [IsDeleted]=" + v;
            // EstimatedLegalFees may be null; ?. and ?? turn it into an empty string before
            // valNull, so null on both sides compares equal and adds nothing.
            v = valNull(entity.EstimatedLegalFees?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            v2 = valNull(r.EstimatedLegalFees?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v != v2) history += ", [EstimatedLegalFees]=" + v;

            // An unchanged entity returns null without calling Utils.K, so callers must expect
            // null as well as a list.
            if (history == "")
                return null;

            // history loses its leading comma and space, and in the key every @ followed by
            // WILD_TEXT collapses to a bare @.
            SqlDataReader myData = await Utils.K("ApplicantCounsel", history.Substring(2), except.Substring(5).Replace("@" + WILD_TEXT, "@"));
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region Delete

        public static async Task<int> Delete(ApplicantCounsel entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete);

            string parm = "";

            string x = "";

            // ValidateHeader throws for a missing row, a stale version or a denied updater, so the
            // delete call below is never reached in those cases.
            ApplicantCounsel r = await ValidateHeader(entity);

            // The key is built as " AND EntryID=n" and trimmed the same way as in Update; the int
            // from Utils.M is returned unchanged.
            x = entity.EntryID.ToString(CultureInfo.InvariantCulture); ; if (string.IsNullOrEmpty(x)) { x = WILD_NULL;  } parm += " AND EntryID=" + x;

            int rowsAffected = await Utils.M("ApplicantCounsel", parm.Substring(5).Replace("@" + WILD_TEXT, "@"));
            return rowsAffected;
        }
        #endregion

        #region List

        /// <summary>Get all the required entities with pagination that needs to be shown in index page</summary>
        public static async Task<List<ApplicantCounsel>> ApplicantCounsel()
        {
            SqlDataReader myData = await V(ErpWeb.Services.Models.ApplicantCounsel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region List

        public static async Task<List<ApplicantCounsel>> ApplicantCounsel(int entryID)
        {
            // ValidateHeader depends on this query returning exactly one row for an existing
            // EntryID.
            SqlDataReader myData = await V("SELECT * FROM vw_ApplicantCounsel E WHERE E.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region ListByCaseApplicantFK

        /// <summary>Get all the required entities with pagination that needs to be shown in index page</summary>
        public static async Task<List<ApplicantCounsel>> ApplicantCounselByCaseApplicant(string FK, int pageIndex, int pageSize)
        {           
            // FK goes into the first ALL slot, the one other callers fill with a keyword or
            // condition, alongside the page index and size.
            SqlDataReader myData = await V(ErpWeb.Services.Models.ApplicantCounsel.ALL(FK, pageIndex, pageSize));
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region List

        public static async Task<List<ApplicantCounsel>> ApplicantCounsel(string CaseApplicantFK, string CounselFK, string DateStarted)
        {
            // Each argument must equal Utils.WILD_NULL after ToLower or parse as an int or date;
            // otherwise the exception names the bad field. A null argument throws at ToLower. The
            // parsed values are dropped, and the original strings are concatenated, with
            // DateStarted inside single quotes.
            if (CaseApplicantFK.ToLower() != Utils.WILD_NULL &&  ! int.TryParse(CaseApplicantFK, out int parsedInt))
                throw new System.Exception(string.Format(CultureInfo.InvariantCulture, "{0} '{1}'", Resources.Database.ERROR_INVALID_FIELD_VALUE, nameof(CaseApplicantFK)));

            if (CounselFK.ToLower() != Utils.WILD_NULL &&  ! int.TryParse(CounselFK, out parsedInt))
                throw new System.Exception(string.Format(CultureInfo.InvariantCulture, "{0} '{1}'", Resources.Database.ERROR_INVALID_FIELD_VALUE, nameof(CounselFK)));

            if (DateStarted.ToLower() != Utils.WILD_NULL &&  ! DateTime.TryParse(DateStarted, out DateTime parsedDateTime))
                throw new System.Exception(string.Format(CultureInfo.InvariantCulture, "{0} '{1}'", Resources.Database.ERROR_INVALID_FIELD_VALUE, nameof(DateStarted)));

            SqlDataReader myData = await V("SELECT * FROM vw_ApplicantCounsel WHERE CaseApplicantFK = " + CaseApplicantFK + " AND CounselFK = " + CounselFK + " AND DateStarted = '" + DateStarted + "'");
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region List

        /// <summary>Get all the required entities with pagination that needs to be shown in index page</summary>
        public static async Task<List<ApplicantCounsel>> ApplicantCounsel(string q, string DateStarted, int EntryID, int CaseApplicantFK, int CounselFK)
        {  
            // dateStartedSql stays Utils.WILD_NULL only when DateStarted equals it in any letter
            // case; a null DateStarted enters the block and throws.
            string dateStartedSql = Utils.WILD_NULL;
            if (DateStarted == null || DateStarted.ToLower() != Utils.WILD_NULL)
            {
                // Surrounding spaces and single quotes are trimmed, and the rest is parsed with
                // the invariant culture. The value is then rewritten as yyyy-MM-ddTHH:mm:ss.fff
                // inside quotes, so every accepted input format reaches the query in one fixed
                // form.
                if (DateStarted == null || !DateTime.TryParse(DateStarted.Trim().Trim('\''), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDateStarted))
                    throw new System.Exception(string.Format(CultureInfo.InvariantCulture, "{0} '{1}'", Resources.Database.ERROR_INVALID_FIELD_VALUE, nameof(DateStarted)));
                dateStartedSql = "'" + parsedDateStarted.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }

            // Here ALL receives q together with the two foreign keys. The date bound, the ordering
            // by DateStopped descending and the EntryID digits are appended after it, in that
            // order.
            SqlDataReader myData = await V(ErpWeb.Services.Models.ApplicantCounsel.ALL(q, CaseApplicantFK, CounselFK) 
                        + " AND DateStarted <= " + dateStartedSql + " ORDER BY DateStopped DESC" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ApplicantCounsel(myData);
        }
        #endregion

        #region ValidateHeader

        private static async Task<ApplicantCounsel> ValidateHeader(ApplicantCounsel entity)
        {
            List<ApplicantCounsel> data = await ApplicantCounsel(entity.EntryID);
            // Zero rows and several rows both raise ERROR_INVALID_PRIMARY.
            if (data == null || data.Count != 1)
                throw new System.Exception(Resources.Database.ERROR_INVALID_PRIMARY);

            ApplicantCounsel r = data[0];
            // The posted SysRowVersion must equal the stored one; otherwise the message joins
            // ALERT_EDIT and ERROR_SYS_ROW_VERSION.
            if (r.SysRowVersion != entity.SysRowVersion)
                throw new System.Exception(Resources.Modals.ALERT_EDIT + Resources.Database.ERROR_SYS_ROW_VERSION);

            // The permission path runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ; an edit by the creator, or one with no UpdatedBy, skips it.
            if (entity.UpdatedBy.HasValue
                && r.CreatedBy.HasValue
                && r.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // Any non-deleted config row whose Site equals the updater id lets the change
                // through.
                List<Config> config = await DTO.Config($@"SELECT * FROM vw_Config WHERE IsDeleted = 0 AND Site = '{entity.UpdatedBy.Value.ToString()}'");
                if (config == null || config.Count == 0)
                {
                    // The session user entry and session id select the user row; the session id
                    // goes through SingleQuotesExceptNull, while the entry id is inserted as
                    // returned.
                    List<UserData> user = await DTO.UserData($@"SELECT * FROM vw_UserData WHERE EntryID = {Utils.GetSessionValue(Sessions.UserEntryID)} AND SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} AND Site = {r.CreatedBy.Value.ToString()} AND IsMasterFile = 1 AND Entity = 1");
                    // If no active, undeleted user row comes back, no further check is made and
                    // the stored record is returned.
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        // A master-file row for the updater whose ServiceCode is the creator id or
                        // 0 is required. No row, or a first cell equal to the ERROR_UNAUTHORIZED
                        // text, throws ERROR_UNAUTHORIZED.
                        DataTable dt = await GetDTAsync($"SELECT TOP 1 ServiceCode FROM vw_MasterFile WHERE EntryID = {entity.UpdatedBy.Value.ToString()} AND (ServiceCode = {r.CreatedBy.Value.ToString()} OR ServiceCode = 0)");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Resources.Database.ERROR_UNAUTHORIZED)
                            throw new System.Exception(Resources.Database.ERROR_UNAUTHORIZED);
                        dt = null;
                    }
                    config = null;
                    user = null;
                }
            }
            // The stored record is returned so that Update can compare against it column by
            // column.
            return r;
        }
        #endregion
    }
}
