/*
 * Edits, deletes and reads rows of the WsUbnAuthorizationToken table by building SQL text, passing
 * it to Utils helpers and mapping the returned data through DTO.WsUbnAuthorizationToken. Update
 * and Delete both run BusinessLogic.ValidateBeforePost first and then GetOriginalBeforePost.
 * GetOriginalBeforePost reloads the stored row by EntryID, rejects a stale SysRowVersion and
 * enforces the rule about changing rows created by another user. Update compares each column with
 * the stored row and sends only the changed ones. The read overloads differ only in how they build
 * the WHERE, paging or ORDER BY text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //CRUD code of Ubn WebApi Authorization Token

        #region Sql Queries

        #region "Update"
        public static async Task<List<WsUbnAuthorizationToken>> Update(WsUbnAuthorizationToken _WsUbnAuthorizationToken)
        {
            // Validation runs before anything is read from the database, so a rejected entity
            // never reaches the row-version or ownership checks.
            await BusinessLogic.ValidateBeforePost(_WsUbnAuthorizationToken, Utils.CrudAction.Edit);

            WsUbnAuthorizationToken _WsUbnAuthorizationToken_Original;

            #region Audit Columns 
            // sqlUpdateColumns collects one comma-prefixed "Column = value" fragment per changed
            // column, and sqlUpdateValues holds the EntryID key text passed alongside it.
            string sqlUpdateColumns = "";
            string sqlUpdateValues = "";
            // In every comparison below, valOriginal holds the incoming value from the caller and
            // valUpdated holds the value stored in the database.
            string valOriginal = "";
            string valUpdated = "";

            // This call throws when the row is missing, when its SysRowVersion differs, or when
            // the user may not change another user's row, so no SQL is built for a rejected edit.
            _WsUbnAuthorizationToken_Original = await GetOriginalBeforePost(_WsUbnAuthorizationToken);

            // The key is always recorded, whether or not any column changed.
            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlUpdateValues = sqlUpdateValues + "<tr><td>EntryID</td><td>" + valOriginal;

            // Numeric and flag columns are rendered with the invariant culture and passed to
            // valNull with true, while text columns use the one-argument form. Each column is
            // appended only when the two normalised strings differ.
            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.WsUbnApiFK.ToString(CultureInfo.InvariantCulture), true);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.WsUbnApiFK.ToString(CultureInfo.InvariantCulture), true);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",WsUbnApiFK = '" + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.CustomerID);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.CustomerID);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",CustomerID = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.UserName);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.UserName);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",UserName = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.Password);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.Password);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",Password = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.Token);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.Token);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",Token = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.ResponseCode);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.ResponseCode);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",ResponseCode = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.ErrorMessage);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.ErrorMessage);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",ErrorMessage = " + valOriginal;

            // UpdatedBy is nullable, so a missing value gives an empty string from ToString before
            // valNull normalises it.
            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.UpdatedBy.ToString(), true);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.UpdatedBy.ToString(), true);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",UpdatedBy = '" + valOriginal;

            // Dates are compared as the text from Utils.ToDateString, so two values that format
            // the same count as unchanged.
            valOriginal = Utils.valNull(Utils.ToDateString(_WsUbnAuthorizationToken.UpdatedOn));
            valUpdated = Utils.valNull(Utils.ToDateString(_WsUbnAuthorizationToken_Original.UpdatedOn));
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",UpdatedOn = " + valOriginal;

            valOriginal = Utils.valNull(_WsUbnAuthorizationToken.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valUpdated = Utils.valNull(_WsUbnAuthorizationToken_Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valOriginal != valUpdated)
                sqlUpdateColumns = sqlUpdateColumns + ",IsDeleted = '" + valOriginal;

            // Every fragment starts with a comma, so Substring(1) drops only the first one. For
            // example, if only UserName and Token changed, ",UserName = X,Token = Y" becomes
            // "UserName = X,Token = Y".
            if (sqlUpdateColumns != "")
            {
                var dt = await Utils.K("WsUbnAuthorizationToken", sqlUpdateColumns.Substring(1), sqlUpdateValues.Substring(5).Replace("<tr>", ""));
                return DTO.WsUbnAuthorizationToken(dt);
            }
            #endregion
            // Returns null rather than an empty list when no column differs, so callers must treat
            // null as "nothing changed".
            return null;
        }
        #endregion

        #region "Delete"
        /// <summary>
        /// Runs the same validation and stored-row checks as Update. The returned row is not used
        /// afterwards, so the call serves only to throw on a missing, stale or forbidden row.
        /// </summary>
        public static async Task<int> Delete(WsUbnAuthorizationToken _WsUbnAuthorizationToken)
        {
            await BusinessLogic.ValidateBeforePost(_WsUbnAuthorizationToken, Utils.CrudAction.Delete);

            string sqlUpdateValues = "";
            WsUbnAuthorizationToken _WsUbnAuthorizationToken_Updated = default(WsUbnAuthorizationToken);
            _WsUbnAuthorizationToken_Updated = await GetOriginalBeforePost(_WsUbnAuthorizationToken);
            // EntryID is an int, so its invariant text is the key placed after the EntryID cell
            // marker.
            string EntryIDRel = _WsUbnAuthorizationToken.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryIDRel))
                EntryIDRel = "";
            sqlUpdateValues = sqlUpdateValues + "<tr><td>EntryID</td><td>" + EntryIDRel;
            return await Utils.M("WsUbnAuthorizationToken", sqlUpdateValues.Substring(5).Replace("<tr>", ""));
        }
        #endregion

        #region "Check"
        /// <summary>
        /// Returns the stored row for the entity's EntryID after enforcing optimistic concurrency
        /// and the cross-user edit rule. Update and Delete both rely on it throwing before any
        /// write.
        /// </summary>
        private static async Task<WsUbnAuthorizationToken> GetOriginalBeforePost(WsUbnAuthorizationToken _WsUbnAuthorizationToken)
        {
            var originals = await WsUbnAuthorizationToken(_WsUbnAuthorizationToken.EntryID);
            // Exactly one row must come back; zero rows and more than one row are both reported as
            // not found.
            if (originals == null || originals.Count != 1)
                throw new Exception("Record not found.");

            var original = originals[0];
            // The caller's SysRowVersion must equal the stored one, so an entity loaded before
            // another user's save is rejected.
            if (!(original.SysRowVersion == _WsUbnAuthorizationToken.SysRowVersion))
                throw new Exception("Record has been changed by another user.");

            // The ownership check applies only when UpdatedBy and CreatedBy are both set and
            // differ. A row with no creator, or an entity with no updater, skips it.
            if (_WsUbnAuthorizationToken.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != _WsUbnAuthorizationToken.UpdatedBy.Value)
            {
                // Any Config row with key EditOthersRecords for the updating user grants
                // permission outright and skips the remaining lookups.
                var configs = await DTO.Config("UserID = " + _WsUbnAuthorizationToken.UpdatedBy.Value.ToString() + " AND ConfigKey = 'EditOthersRecords'");
                if (configs != null && configs.Count > 0)
                    return original;

                // Looks up the creating user through spUserData, passing the current session's
                // user and session IDs and asking for page 1 with one row.
                var users = await DTO.UserData("EXEC spUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @EntryID = " + original.CreatedBy.Value.ToString() + ", @PageNo = " + 1.ToString() + ", @RowsPerPage = " + 1.ToString());
                // If the creator is not found, is inactive or is deleted, no further check is made
                // and the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("SELECT dbo.fnCanEditUserRecords(" + _WsUbnAuthorizationToken.UpdatedBy.Value.ToString() + "," + original.CreatedBy.Value.ToString() + ")", false, "", "");
                    // fnCanEditUserRecords is asked about the pair (updater, creator). A null
                    // table, no rows or a first cell of "0" throws; any other value allows the
                    // edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change records of other users.");
                }
            }
            return original;
        }
        #endregion

        #region "Select"
        #region Get By ID
        /// <summary>
        /// CreatedBy is selected together with the data columns so that the ownership check in
        /// GetOriginalBeforePost can read it. That method requires this list to hold exactly one
        /// row.
        /// </summary>
        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(int EntryID)
        {
            var sqlCommand = "SELECT WsUbnAuthorizationToken.EntryID,WsUbnAuthorizationToken.WsUbnApiFK,WsUbnAuthorizationToken.CustomerID,WsUbnAuthorizationToken.UserName,WsUbnAuthorizationToken.Password,WsUbnAuthorizationToken.Token,WsUbnAuthorizationToken.ResponseCode,WsUbnAuthorizationToken.ErrorMessage,WsUbnAuthorizationToken.UpdatedBy,WsUbnAuthorizationToken.UpdatedOn,WsUbnAuthorizationToken.IsDeleted,WsUbnAuthorizationToken.CreatedBy FROM WsUbnAuthorizationToken WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
            var dt = await Utils.V(sqlCommand);
            return DTO.WsUbnAuthorizationToken(dt);
        }
        #endregion

        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(string WsUbnApiFK, string CustomerID, string UserName)
        {
            // Blank filters skip validation. A non-blank WsUbnApiFK must parse as an int, and
            // CustomerID and UserName are limited to 50 and 150 characters. ToLower on a null
            // argument throws NullReferenceException, so callers must pass empty strings rather
            // than null.
            if (WsUbnApiFK.ToLower() != "" && !int.TryParse(WsUbnApiFK, out int parsedWsUbnApiFK))
                throw new Exception("WsUbnApiFK must be numeric.");
            if (CustomerID.ToLower() != "" && CustomerID.Length > 50)
                throw new Exception("CustomerID cannot exceed 50 characters.");
            if (UserName.ToLower() != "" && UserName.Length > 150)
                throw new Exception("UserName cannot exceed 150 characters.");

            // WsUbnApiFK is inserted as bare text, while CustomerID and UserName go through
            // Utils.SingleQuotesExceptNull.
            var sqlCommand = "SELECT WsUbnAuthorizationToken.EntryID,WsUbnAuthorizationToken.WsUbnApiFK,WsUbnAuthorizationToken.CustomerID,WsUbnAuthorizationToken.UserName,WsUbnAuthorizationToken.Password,WsUbnAuthorizationToken.Token,WsUbnAuthorizationToken.ResponseCode,WsUbnAuthorizationToken.ErrorMessage,WsUbnAuthorizationToken.UpdatedBy,WsUbnAuthorizationToken.UpdatedOn,WsUbnAuthorizationToken.IsDeleted,WsUbnAuthorizationToken.CreatedBy FROM WsUbnAuthorizationToken WHERE WsUbnApiFK = " + WsUbnApiFK + " AND CustomerID = " + Utils.SingleQuotesExceptNull(CustomerID) + " AND UserName = " + Utils.SingleQuotesExceptNull(UserName);
            var dt = await Utils.V(sqlCommand);
            return DTO.WsUbnAuthorizationToken(dt);
        }

        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken()
        {
            // Uses an empty search text with the default page number and page size from Utils.
            var sqlCommand = ErpWeb.Services.Models.WsUbnAuthorizationToken.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            var dt = await Utils.V(sqlCommand);
            return DTO.WsUbnAuthorizationToken(dt);
        }

        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(string SearchText, int PageNo, int RowsPerPage)
        {
            var sqlCommand = ErpWeb.Services.Models.WsUbnAuthorizationToken.ALL(SearchText, PageNo, RowsPerPage);
            var dt = await Utils.V(sqlCommand);
            return DTO.WsUbnAuthorizationToken(dt);
        }

        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(string SearchText, string SortBy, int SortOrder, int PageNo, int RowsPerPage)
        {
            // SortBy is stripped of every character other than word characters, dots and square
            // brackets, so "dbo.[UserName] DESC" becomes "dbo.[UserName]DESC". SortOrder is then
            // appended as its invariant integer text, so 1 yields " ORDER BY UserName 1".
            var sqlCommand = ErpWeb.Services.Models.WsUbnAuthorizationToken.ALL(SearchText, PageNo, RowsPerPage) + " ORDER BY " + Regex.Replace(SortBy ?? "", @"[^\w\.\[\]]", "") + " " + SortOrder.ToString(CultureInfo.InvariantCulture);

            var dt = await Utils.V(sqlCommand);
            return DTO.WsUbnAuthorizationToken(dt);
        }
        #endregion
        #endregion
    }
}
