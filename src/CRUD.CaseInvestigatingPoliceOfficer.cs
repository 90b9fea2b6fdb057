/*
 * Implements edit, delete, a concurrency and rights check, lookups, a search and paged reports for
 * CaseInvestigatingPoliceOfficer rows. Edit and delete first run BusinessLogic.ValidateBeforePost
 * and then CaseInvestigatingPoliceOfficer_POST. That method reloads the stored row, rejects a
 * stale SysRowVersion and enforces creator or supervisor rights; only after it returns is SQL
 * built for Utils.K or Utils.M. Edit writes only the columns whose formatted value differs from
 * the stored row. Every read builds SQL text, awaits Utils.V and maps the result with
 * DTO.CaseInvestigatingPoliceOfficer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        ///     Perform EDIT action
        /// </summary>
        /// <param name="_CaseInvestigatingPoliceOfficer"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer(CaseInvestigatingPoliceOfficer _CaseInvestigatingPoliceOfficer)
        {
            // Validation runs before the stored row is read, so an object rejected here never
            // reaches the version check.
            await BusinessLogic.ValidateBeforePost(_CaseInvestigatingPoliceOfficer, Utils.CrudAction.Edit);

            var columnName = "";
            var sqlValues = "";
            var _int = "";
            var _intOriginal = "";

            // original is the stored row, returned only after the version and rights checks pass.
            // This call throws on a missing row, a stale SysRowVersion or missing rights, so
            // nothing is written in those cases.
            var original = await CaseInvestigatingPoliceOfficer_POST(_CaseInvestigatingPoliceOfficer);

            // EntryID goes only into sqlValues, the key of the update, and is never compared, so
            // this method never lists it among the changed columns.
            _int = _CaseInvestigatingPoliceOfficer.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            sqlValues += ",EntryID=" + _int;

            // Each column is compared as formatted text, new against original, and only a
            // difference adds ",col=value" to columnName. For example, a stored JudicialCaseFK of
            // 12 and a sent value of 15 adds ",JudicialCaseFK=15", while an IpoFK equal on both
            // sides adds nothing.
            _int = _CaseInvestigatingPoliceOfficer.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _intOriginal = original.JudicialCaseFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_int != _intOriginal) columnName = columnName + ",JudicialCaseFK=" + _int;

            _int = _CaseInvestigatingPoliceOfficer.IpoFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            _intOriginal = original.IpoFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_int != _intOriginal) columnName = columnName + ",IpoFK=" + _int;

            var _stringValue = _CaseInvestigatingPoliceOfficer.DateStarted.ToDateString().valNull();
            var _stringValueOriginal = original.DateStarted.ToDateString().valNull();
            if (_stringValue != _stringValueOriginal) columnName = columnName + ",DateStarted=" + _stringValue;

            _stringValue = _CaseInvestigatingPoliceOfficer.DateStopped.ToDateString().valNull();
            _stringValueOriginal = original.DateStopped.ToDateString().valNull();
            if (_stringValue != _stringValueOriginal) columnName = columnName + ",DateStopped=" + _stringValue;

            // CreatedBy, CreatedOn and SysRowVersion are not compared, so an edit through this
            // method never changes them.
            _int = _CaseInvestigatingPoliceOfficer.UpdatedBy.ToString().valNull(true);
            _intOriginal = original.UpdatedBy.ToString().valNull(true);
            if (_int != _intOriginal) columnName = columnName + ",UpdatedBy=" + _int;

            _stringValue = _CaseInvestigatingPoliceOfficer.UpdatedOn.ToDateString().valNull();
            _stringValueOriginal = original.UpdatedOn.ToDateString().valNull();
            if (_stringValue != _stringValueOriginal) columnName = columnName + ",UpdatedOn=" + _stringValue;

            _int = _CaseInvestigatingPoliceOfficer.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            _intOriginal = original.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (_int != _intOriginal) columnName = columnName + ",IsDeleted=" + _int;

            // When nothing differs, the method returns null instead of a list and issues no SQL,
            // so callers have to handle a null result.
            if (columnName == "")
                return null;

            // Substring(1) drops the leading comma of each string, and any '' in the key text
            // becomes NULL before Utils.K receives the changed columns and the key.
            var reader = await Utils.K("CaseInvestigatingPoliceOfficer", columnName.Substring(1), sqlValues.Substring(1).Replace("''", "NULL"));
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform DELETE action
        /// </summary>
        /// <param name="_CaseInvestigatingPoliceOfficer"></param>
        /// <returns></returns>
        public static async Task<int> CaseInvestigatingPoliceOfficer_Delete(CaseInvestigatingPoliceOfficer _CaseInvestigatingPoliceOfficer)
        {
            // Deletion still goes through CaseInvestigatingPoliceOfficer_POST, so a stale
            // SysRowVersion or missing rights stops it with an exception before Utils.M is
            // reached.
            await BusinessLogic.ValidateBeforePost(_CaseInvestigatingPoliceOfficer, Utils.CrudAction.Delete);

            var sqlValues = "";

            var original = await CaseInvestigatingPoliceOfficer_POST(_CaseInvestigatingPoliceOfficer);

            // The key is EntryID alone; empty text would be replaced with NULL, as on the edit
            // path.
            var _stringValue = _CaseInvestigatingPoliceOfficer.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(_stringValue)) _stringValue = "NULL";
            sqlValues += ",EntryID=" + _stringValue;

            // Returns the int that Utils.M produces for this table and key.
            var result = await Utils.M("CaseInvestigatingPoliceOfficer", sqlValues.Substring(1).Replace("''", "NULL"));
            return result;
        }

        /// <summary>
        ///     Perform POST action
        /// </summary>
        /// <param name="_CaseInvestigatingPoliceOfficer"></param>
        /// <returns></returns>
        public static async Task<CaseInvestigatingPoliceOfficer> CaseInvestigatingPoliceOfficer_POST(CaseInvestigatingPoliceOfficer _CaseInvestigatingPoliceOfficer)
        {
            // Loads the stored row by EntryID. Any count other than exactly one, including none or
            // a null list, is treated as an error.
            var original = await CaseInvestigatingPoliceOfficer(_CaseInvestigatingPoliceOfficer.EntryID);

            if (original == null || original.Count != 1)
                throw new Exception("Cannot retrieve the original record to verify any potential conflict/discrepancy.");
            var originalSysRecord = original[0];

            // The caller has to send the SysRowVersion it originally read. If another save changed
            // the stored version in between, the two differ and the save is refused.
            if (originalSysRecord.SysRowVersion != _CaseInvestigatingPoliceOfficer.SysRowVersion)
                throw new Exception("You are attempting to save an outdated record which might already have been updated by another user. Please reload data then re-enter the record.");

            // Rights checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. If Config has an undeleted row whose EntryID is the editor, every further
            // check is skipped.
            if (_CaseInvestigatingPoliceOfficer.UpdatedBy != null && originalSysRecord.CreatedBy != null && originalSysRecord.CreatedBy != _CaseInvestigatingPoliceOfficer.UpdatedBy)
            {
                var config = await DTO.Config("SELECT * FROM Config WHERE EntryID=" + _CaseInvestigatingPoliceOfficer.UpdatedBy.Value + " AND IsDeleted=0");

                if (config == null || config.Count == 0)
                {
                    // Reads the creator from UserAccountView, joined to group memberships filtered
                    // by the session UserEntryID and SessionID values. The row is kept only if it
                    // is active, undeleted and has InCompleteBoundary of at most 1. If no row
                    // comes back, the edit is allowed.
                    var ud = await DTO.UserData("SELECT UserAccountView.EntryID,UserName,FullName,(Case When UserGroupMembers.EntryID Is null Then 0 else 1 end) as IsAdmin" +
                        ",UserAccountView.InCompleteBoundary,Email,IsActive,IsDeleted,AuthenticationType " +
                        "FROM UserAccountView " +
                        "LEFT JOIN " +
                        "(SELECT EntryID, UserFK FROM UserGroupMembers WHERE IsDeleted=0 AND GroupFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND MemberCanDelegate=1) AS UserGroupMembers " +
                        "ON UserGroupMembers.UserFK = UserAccountView.EntryID " +
                        @"INNER JOIN
                        (SELECT UserFK FROM UserGroupMembers WHERE IsDeleted=0 AND GroupFK=" + Utils.GetSessionValue(Sessions.SessionID, "") + ") AS currentUserGroup " +
                               "ON currentUserGroup.UserFK = UserAccountView.EntryID " +
                        "WHERE UserAccountView.EntryID=" + originalSysRecord.CreatedBy.Value + " " +
                              "AND UserAccountView.IsDeleted=0 and UserAccountView.IsActive=" + 1 + " " +
                              "AND UserAccountView.InCompleteBoundary <= " + 1);

                    // Only an active, undeleted creator row leads on to the supervisor check.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // Takes the newest UserConnectedToStaff link (highest EntryID) from the
                        // editor as supervisor to the creator. No link, or an IsConfirmed of 0 in
                        // that newest row, refuses the edit even if an older link was confirmed.
                        var dt = await Utils.GetDTAsync("SELECT IsConfirmed FROM UserConnectedToStaff WHERE SupervisorUserFK=" + _CaseInvestigatingPoliceOfficer.UpdatedBy.Value +
                                                   " AND UserFK=" + originalSysRecord.CreatedBy.Value + " AND IsDeleted=0 Order By EntryID DESC", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You do not have access rights to edit this information. " +
                                                "This is restricted by protection rules across your system. " +
                                                "Please contact your system administrator. Thank you.");
                        }
                    }
                }
            }

            return originalSysRecord;
        }

        /// <summary>
        ///     Perform a GET request
        /// </summary>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer()
        {
            // Unfiltered first page at the default page number and page size.
            var reader = await Utils.V(global::ErpWeb.Services.Models.CaseInvestigatingPoliceOfficer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform a GET_BY_ID request
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer(int _id)
        {
            // Returns a list rather than a single object; CaseInvestigatingPoliceOfficer_POST
            // accepts it only when it holds exactly one row.
            var reader = await Utils.V("SELECT * FROM CaseInvestigatingPoliceOfficer WHERE EntryID=" + _id.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform a SEARCH request
        /// </summary>
        /// <param name="_keyNames"></param>
        /// <param name="_keyValues"></param>
        /// <param name="_dateValues"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer_Search(string _keyNames, string _keyValues, string _dateValues)
        {
            #region Get switch values

            // Each non-empty argument has to parse as its type before it is quoted into the
            // procedure call, and an empty string skips its check. Both _keyNames and _keyValues
            // must be integers, so "5" passes and "abc" throws.
            if (_keyNames.ToLower() != "")
            {
                int _intValue;
                if (!int.TryParse(_keyNames, out _intValue))
                    throw new Exception("Cannot convert Key Values to valid values");
            }

            if (_keyValues.ToLower() != "")
            {
                int _intValue;
                if (!int.TryParse(_keyValues, out _intValue))
                    throw new Exception("Cannot convert Key Values to valid values");
            }

            if (_dateValues.ToLower() != "")
            {
                DateTime _dateValue;
                if (!DateTime.TryParse(_dateValues, out _dateValue))
                    throw new Exception("Cannot convert Date Values to valid values");
            }

            #endregion

            // The three values are passed in single quotes as positional arguments to
            // CaseInvestigatingPoliceOfficer_Search, in the order names, values, dates.
            var reader = await Utils.V("EXEC CaseInvestigatingPoliceOfficer_Search '" + _keyNames + "','" + _keyValues + "','" + _dateValues + "'");
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform a REPORT request
        /// </summary>
        /// <param name="_filter"></param>
        /// <param name="_take"></param>
        /// <param name="_page"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer_ReportAll(string _filter, int _take, int _page)
        {
            // The signature takes _take before _page, but ALL takes the page first, so they are
            // reordered in this call; _filter goes to ALL unchanged.
            var reader = await Utils.V(global::ErpWeb.Services.Models.CaseInvestigatingPoliceOfficer.ALL(_filter, _page, _take));
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform a REPORT request
        /// </summary>
        /// <param name="_filter"></param>
        /// <param name="_take"></param>
        /// <param name="_page"></param>
        /// <param name="_orderBy"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer_ReportAll(string _filter, int _take, int _page, string _orderBy)
        {
            // The order expression has to pass IsFilterCondition before it is placed after ORDER
            // BY.
            if (!IsFilterCondition(_orderBy)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.CaseInvestigatingPoliceOfficer.ALL(_filter, _page, _take) + " ORDER BY " + _orderBy);
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }

        /// <summary>
        ///     Perform a REPORT request
        /// </summary>
        /// <param name="_filter"></param>
        /// <param name="_orderBy"></param>
        /// <param name="_orderDirection"></param>
        /// <param name="_take"></param>
        /// <param name="_page"></param>
        /// <returns></returns>
        public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer_ReportAll(string _filter, string _orderBy, int _orderDirection, int _take, int _page)
        {
            if (!IsFilterCondition(_orderBy)) throw new Exception("Invalid filter");
            // _orderDirection is appended as its integer text after the order expression, for
            // example ORDER BY DateStarted 1.
            var reader = await Utils.V(ErpWeb.Services.Models.CaseInvestigatingPoliceOfficer.ALL(_filter, _page, _take) + " ORDER BY " + _orderBy + " " + _orderDirection.ToString(CultureInfo.InvariantCulture));
            return DTO.CaseInvestigatingPoliceOfficer(reader);
        }
    }
}
