/*
 * Updates, deletes and reads PensionerVerificationAttachment rows, building command text from
 * App_Data.SQL.SQLScript and Sys constants. Update and Delete first validate, then call the
 * private PensionerVerificationAttachment(entity), which reloads the row by EntryID and checks its
 * row version and the updater's right to edit before any change is sent to K or M. Update includes
 * only the fields whose text form changed and returns null when none did. The public read
 * overloads build a WHERE clause, or append checked column, value or order text to the ALL query,
 * and map the reader with DTO.PensionerVerificationAttachment.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

#endregion

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        /// <summary>
        /// Returns the mapped reader from K, or null when no compared field changed.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachmentUpdate(
            PensionerVerificationAttachment p_oPensionerVerificationAttachmentFE) {
            await BusinessLogic.ValidateBeforePost(p_oPensionerVerificationAttachmentFE, CrudAction.Edit);

            var s_sCrudMode = "";
            var s_sCommandText = "";
            var s_value = "";
            var s_oldValue = "";

            // Throws if the row is missing, stale or not editable by this user.
            var s_oPensionerVerificationAttachmentBE = await PensionerVerificationAttachment(p_oPensionerVerificationAttachmentFE);

            // The key is appended to the PensionerVerificationAttachmentUpdate script text to form
            // the command condition.
            s_value = valNull(p_oPensionerVerificationAttachmentFE.EntryID.ToString(CultureInfo.InvariantCulture), true);
            s_sCommandText += App_Data.SQL.SQLScript.PensionerVerificationAttachmentUpdate + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.PensionerVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.PensionerVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field compares the valNull text of the incoming and stored values and, on a
            // difference, appends the Sys column constant and the new value; CreatedBy and
            // CreatedOn are not compared, so this method never changes them.
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.PensionerVerificationFk + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.Filename);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.Filename);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.Filename + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.FileSize.ToString(), true);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.FileSize.ToString(), true);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.FileSize + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.MimeType);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.MimeType);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.MimeType + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.Notes);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.Notes);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.Notes + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.AttachmentType.ToString(), true);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.AttachmentType.ToString(), true);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.AttachmentType + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.UpdatedBy.ToString(), true);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.UpdatedBy.ToString(), true);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.UpdatedBy + s_value;
            s_value = valNull(ToDateString(p_oPensionerVerificationAttachmentFE.UpdatedOn));
            s_oldValue = valNull(ToDateString(s_oPensionerVerificationAttachmentBE.UpdatedOn));
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.UpdatedOn + s_value;
            s_value = valNull(p_oPensionerVerificationAttachmentFE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s_oldValue = valNull(s_oPensionerVerificationAttachmentBE.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s_value != s_oldValue)
                s_sCrudMode += Sys.PensionerVerificationAttachment.IsDeleted + s_value;

            // With no changes K is not called, so callers must handle a null result.
            if (s_sCrudMode == "") return null;

            // K receives Sys.PensionerVerificationAttachment.SysRowVersion, the change text
            // without its first two characters, and the command text without its first five
            // characters and with Sys.EntryId removed.
            var s_oSqlDataReader = await ErpWeb.Services.MyCode.Utils.K(Sys.PensionerVerificationAttachment.SysRowVersion,
                s_sCrudMode.Substring(2), s_sCommandText.Substring(5).Replace(Sys.EntryId, ""));
            return DTO.PensionerVerificationAttachment(s_oSqlDataReader);
        }


        /// <summary>
        ///     To Delete a PensionerVerificationAttachment table entity with corresponding entry id
        /// </summary>
        /// <param name="p_oPensionerVerificationAttachmentFE">p_oPensionerVerificationAttachmentFE is of type PensionerVerificationAttachment </param>
        /// <returns> Returns an integer representing the number of rows affected.</returns>
        public static async Task<int> PensionerVerificationAttachmentDelete(
            PensionerVerificationAttachment p_oPensionerVerificationAttachmentFE) {
            // Returns the row count reported by M after validation and the pre-update checks.
            await BusinessLogic.ValidateBeforePost(p_oPensionerVerificationAttachmentFE, CrudAction.Delete);

            var s_sCommandText = "";


            // The returned row is not used further; the call is made for its checks, which throw
            // on failure.
            var s_oPensionerVerificationAttachmentBE =await PensionerVerificationAttachment(p_oPensionerVerificationAttachmentFE);

            var s_sEntryId = p_oPensionerVerificationAttachmentFE.EntryID.ToString(CultureInfo.InvariantCulture);
            // EntryID is an int, so its string is never empty and the "null" fallback never
            // applies.
            if (string.IsNullOrEmpty(s_sEntryId)) s_sEntryId = "null";

            // Delete builds its condition from the same PensionerVerificationAttachmentUpdate
            // script text that Update uses.
            s_sCommandText = s_sCommandText + App_Data.SQL.SQLScript.PensionerVerificationAttachmentUpdate + s_sEntryId;

            return await ErpWeb.Services.MyCode.Utils.M(Sys.PensionerVerificationAttachment.SysRowVersion,
                s_sCommandText.Substring(5).Replace(Sys.EntryId, ""));
        }

        /// <summary>
        ///     To retrive a PensionerVerificationAttachment table entity.
        /// </summary>
        /// <param name="p_oPensionerVerificationAttachmentFE">
        ///     p_oPensionerVerificationAttachmentFE is of type
        ///     PensionerVerificationAttachment
        /// </param>
        /// <returns> Returns an PensionerVerificationAttachment table entity.</returns>
        private static async Task<PensionerVerificationAttachment> PensionerVerificationAttachment(
            PensionerVerificationAttachment p_oPensionerVerificationAttachmentFE) {

            // Reloads the stored row through the int overload, which filters on EntryId.
            var s_lPensionerVerificationAttachment = await PensionerVerificationAttachment(p_oPensionerVerificationAttachmentFE.EntryID);

            // A null list or any count other than exactly one throws Sys.RecordNotFound.
            if (s_lPensionerVerificationAttachment == null || s_lPensionerVerificationAttachment.Count != 1)
                throw new Exception(Sys.RecordNotFound);

            var s_oPensionerVerificationAttachmentBE = s_lPensionerVerificationAttachment[0];

            // A differing SysRowVersion means the caller's copy is stale.
            if (s_oPensionerVerificationAttachmentBE.SysRowVersion != p_oPensionerVerificationAttachmentFE.SysRowVersion)
                throw new Exception(Sys.TheRecordHasBeenModifiedRefreshAndTryAgain);

            // No further checks run when UpdatedBy or the stored CreatedBy is missing or both are
            // equal; for example, updater 5 on a row created by 5 returns here.
            if (!p_oPensionerVerificationAttachmentFE.UpdatedBy.HasValue || !s_oPensionerVerificationAttachmentBE.CreatedBy.HasValue ||
                s_oPensionerVerificationAttachmentBE.CreatedBy.Value == p_oPensionerVerificationAttachmentFE.UpdatedBy.Value)
                return s_oPensionerVerificationAttachmentBE;

            // A non-deleted Config row whose EntryId equals the updater lets the edit through.
            var user = await DTO.Config("Select EntryId from Config where EnTryId=" +
                                        p_oPensionerVerificationAttachmentFE.UpdatedBy.Value + " and IsDeleted = 0");
            if (user != null && user.Count > 0) return s_oPensionerVerificationAttachmentBE;

            // Looks up the creator in View_UserData for the current session user and session id,
            // keeping only active, non-deleted rows.
            var creator = await
                DTO.UserData(@"Select EntryId,ModifierName,IsActive,IsDeleted From View_UserData Where UserDataEntryId=" +
                             GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionId =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) +
                             " and EntryId=" + s_oPensionerVerificationAttachmentBE.CreatedBy.Value + "" +
                             " And IsActive=" + 1 + " and IsDeleted <>" + 1);
            // If the creator is not found, inactive or deleted, the edit is allowed; the query
            // already filters on the same two flags.
            if (creator == null || creator.Count <= 0 || !creator[0].IsActive || creator[0].IsDeleted)
                return s_oPensionerVerificationAttachmentBE;

            // Reads non-deleted Config rows with ForiegnValue '50' or '51', each yielding 1 only
            // if its EntryId is the updater or the creator; only the first row counts, so with a
            // first EntryId of 3, updater 8 and creator 9 the result is 0 and the edit is refused.
            var dt = await GetDTAsync(@"Select Cast(case when EntryId <> " + p_oPensionerVerificationAttachmentFE.UpdatedBy.Value +
                                      " and EntryId <> " + s_oPensionerVerificationAttachmentBE.CreatedBy.Value + @"
THEN 0 else 1 end as int) IsAuthorized From Config Where ForiegnValue IN('50','51') AND IsDeleted = 0", false, "", "");

            // An empty or null result is refused in the same way as a 0.
            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
            {
                throw new Exception(Sys.NonCreatorOrNonAdminCannotEditIfCreatorIsActive);
            }

            dt = null;

            return s_oPensionerVerificationAttachmentBE;
        }


        /// <summary>
        ///     Selects the first page of records from PensionerVerificationAttachment table.
        /// </summary>
        /// <returns>It Return PensionerVerificationAttachment Collections.</returns>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment() {
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PensionerVerificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }

        /// <summary>
        ///     Retrives an PensionerVerificationAttachment table records with primary key value and returns Collections.
        /// </summary>
        /// <param name="p_sEntryId">p_sEntryId used as  primary key to retrive records.</param>
        /// <returns>It Returns PensionerVerificationAttachment Collections.</returns>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment(int p_sEntryId) {
            var sqlDataReader =
                await ErpWeb.Services.MyCode.Utils.V(App_Data.SQL.SQLScript.PensionerVerificationAttachmentGet(" WHERE " + Sys.PensionerVerificationAttachment.EntryId +
                                                                                "=" + p_sEntryId.ToString(CultureInfo.InvariantCulture)));
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }

        /// <summary>
        ///     Selects records from PensionerVerificationAttachment table whose entry id equals the passed entry id or
        ///     whose text matches the passed search text.
        /// </summary>
        /// <param name="p_sEntryId">p_sEntryId represents the entry id. Can be Null also</param>
        /// <param name="p_sSearchText">p_sSearchText represents the Search Text.Can be Null also</param>
        /// <returns>It Return PensionerVerificationAttachment Collections.</returns>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment(string p_sEntryId, string p_sSearchText) {
            // p_sEntryId must be "null" in any case or an int, and the search text must be "null"
            // or at most 250 characters; a null argument throws at ToLower.
            int s_iEntryId;
            if (p_sEntryId.ToLower() != "null") if (!int.TryParse(p_sEntryId, out s_iEntryId)) throw new Exception(Sys.InvalidSearchText);

            if (p_sSearchText.ToLower() != "null")
                if (p_sSearchText.Length > 250)
                    throw new Exception(Sys.PleaseEnterUpTo250CharactersInTheSearchText);
            // p_sEntryId is inserted as typed, and the search text is joined with "or" after
            // processing by SingleQuotesExceptNull.
            var sWhere = " WHERE " + Sys.EntryId + "=" + p_sEntryId + " or  " +
                         SingleQuotesExceptNull(p_sSearchText);
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(App_Data.SQL.SQLScript.PensionerVerificationAttachmentGet(sWhere));
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }

        /// <summary>
        /// p_iStart and p_iEnd are passed to ALL in its page number and page size positions.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment(string sSearchText, int p_iStart,
            int p_iEnd) {
            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PensionerVerificationAttachment.ALL(sSearchText, p_iStart, p_iEnd));
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }

        /// <summary>
        /// A non-null column name made only of letters, digits, underscores, dots and brackets is
        /// appended with Sys.AndClause, Sys.EqualsOperator and the integer value; for example
        /// "PensionerVerificationFK" with 12.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachment(string p_sSearchText,
            string p_sColumnName, int p_iColumnValue, int p_iStart, int p_iEnd) {
            if (p_sColumnName == null || !Regex.IsMatch(p_sColumnName, @"^[A-Za-z0-9_\.\[\]]+$"))
                throw new Exception(Sys.InvalidSearchText);

            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PensionerVerificationAttachment.ALL(p_sSearchText, p_iStart, p_iEnd) + Sys.AndClause +
                p_sColumnName + Sys.EqualsOperator + p_iColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }

        /// <summary>
        /// A non-blank definition must be a comma-separated list of column names, each with an
        /// optional ASC or DESC, optionally after ORDER BY, matched ignoring case; "ORDER BY
        /// Filename DESC, EntryID" passes, but a trailing comma fails, and null or blank text skips
        /// the check and is appended as-is.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachment>> PensionerVerificationAttachmentOrderBy(string p_sSearchText,
            int start, int end, string definition) {
            if (!string.IsNullOrWhiteSpace(definition) &&
                !Regex.IsMatch(definition,
                    @"^\s*(ORDER\s+BY\s+)?[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?(\s*,\s*[A-Za-z0-9_\.\[\]]+(\s+(ASC|DESC))?)*\s*$",
                    RegexOptions.IgnoreCase))
                throw new Exception(Sys.InvalidSearchText);

            var sqlDataReader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.PensionerVerificationAttachment.ALL(p_sSearchText, start, end) + definition);
            return DTO.PensionerVerificationAttachment(sqlDataReader);
        }
    }
}
