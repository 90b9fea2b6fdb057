/*
 * Handles reads and changes for GalriniaFramework and GalriniaSettings rows by building SQL text,
 * passing it to Utils.V, Utils.I, Utils.K or Utils.M, and mapping the returned reader through the
 * matching DTO method. Every write first awaits BusinessLogic.ValidateBeforePost. The
 * GalriniaFramework delete then loads the stored row through GetGalriniaFrameworkOldRecord, which
 * throws on a missing row, a SysRowVersion mismatch or a denied permission. The GalriniaSettings
 * update relies on ValidateExistingGalriniaSettings, defined in the other part of this partial
 * class.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Linq;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for the given EntryID or throws, so callers stop before writing.
        /// The row must come back exactly once and carry the SysRowVersion the caller read.
        /// Permission checks run only when UpdatedBy and CreatedBy are both set and differ, for
        /// example UpdatedBy 7 editing a row created by 3. When they match, or either is empty, the
        /// row is returned at once.
        /// </summary>
        private static async Task<GalriniaFramework> GetGalriniaFrameworkOldRecord(GalriniaFramework GalriniaFramework)
        {
            var OldRecords = await CRUD.GalriniaFramework(GalriniaFramework.EntryID);

            if (OldRecords == null || OldRecords.Count != 1) throw new Exception("Record not found.");

            var OldRecord = OldRecords[0];

            if (!(OldRecord.SysRowVersion == GalriniaFramework.SysRowVersion)) throw new Exception("Row is already updated or deleted.");

            if (GalriniaFramework.UpdatedBy.HasValue && OldRecord.CreatedBy.HasValue && OldRecord.CreatedBy.Value != GalriniaFramework.UpdatedBy.Value) {
                var loggedInUsers = await DTO.Config($"select * from SubProject.dbo.Config where EntryID = {GalriniaFramework.UpdatedBy.Value.ToString()}");

                // Any Config row for the updating user ends the check early and allows the change.
                if (loggedInUsers != null && loggedInUsers.Count > 0)
                    return OldRecord;

                // The lookup ties the session's user and session ID to the row's creator. If no
                // active, undeleted row comes back, no further check runs and the stored row is
                // returned below.
                var UserData = await DTO.UserData($"select * from SubProject.dbo.[User] where EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} and SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} and V1 = {OldRecord.CreatedBy.Value.ToString()} and Permissions = {1.ToString()} and ParentPermissions = {1.ToString()}");

                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted) {
                    var dt = await Utils.GetDTAsync($"SubProject.dbo.ufn_GetParentIDBasedOnPermissionsForDelete({GalriniaFramework.UpdatedBy.Value.ToString()}, {OldRecord.CreatedBy.Value.ToString()}, '', '')", false, "", "");

                    // No table, no rows, or a first cell of "0" all deny the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit or delete the entry.");
                }
            }
            return OldRecord;
        }

        #region All_Methods
        /// <summary>
        /// Deletes one GalriniaFramework row by EntryID. GetGalriniaFrameworkOldRecord is awaited
        /// for its checks, and any exception it throws stops the delete before Utils.M runs.
        /// </summary>
        public static async Task<int> M_GalriniaFramework(GalriniaFramework GalriniaFramework)
        {
            await BusinessLogic.ValidateBeforePost(GalriniaFramework, Utils.CrudAction.Delete);

            string John = "", name = "";

            GalriniaFramework OldRecord = (await GetGalriniaFrameworkOldRecord(GalriniaFramework));

            name = GalriniaFramework.EntryID.ToString(CultureInfo.InvariantCulture);

            if(string.IsNullOrEmpty(name))
                name = "null";

            // With EntryID 42, John is " where EntryID = 42". Substring(7) drops the leading "
            // where ", so Utils.M receives "EntryID = 42".
            John += " where EntryID = " + name;
            return await Utils.M("SubProject.dbo.GalriniaFramework", John.Substring(7).Replace("' @", "@param"));
        }

        public static async Task<List<GalriniaFramework>> GalriniaFramework()
        {
            return DTO.GalriniaFramework(await Utils.V(Models.GalriniaFramework.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// GetGalriniaFrameworkOldRecord treats any result other than exactly one row as a missing
        /// record.
        /// </summary>
        public static async Task<List<GalriniaFramework>> GalriniaFramework(int EntryID)
        {
            return DTO.GalriniaFramework(await Utils.V("select * from SubProject.dbo.ufn_GetGalriniaFrameworkDetails(" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<GalriniaFramework>> GalriniaFramework(string SearchText)
        {
            // SearchText must not be null, because ToLower is called on it. Text longer than 250
            // characters is rejected before the query is built.
            if (SearchText.ToLower() != "null" && SearchText.Length > 250) 
            {
                throw new Exception("Maximum 250 chars are allowed in the Search text.");
            }
            return DTO.GalriniaFramework(await Utils.V("select [SubProject].dbo.ufn_GetConfigDetails( " + Utils.SingleQuotesExceptNull(SearchText)));
        }

        public static async Task<List<GalriniaFramework>> GalriniaFramework(string SearchText, int Source, int PageSize)
        {
            return DTO.GalriniaFramework(await Utils.V(Models.GalriniaFramework.ALL(SearchText, Source, PageSize)));
        }

        public static async Task<List<GalriniaFramework>> GalriniaFramework(string SearchText, int Source, int PageSize, string orderBy)
        {
            // The pattern accepts an empty string, or an optional "order by" followed by
            // comma-separated names made of word characters, dots and brackets, each optionally
            // followed by asc or desc. For example "order by Name desc, EntryID" passes, while
            // text with a semicolon, quote or parenthesis fails.
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort order.");

            // orderBy is appended directly after the text ALL returns, so here it must carry its
            // own "order by" keyword to sort.
            return DTO.GalriniaFramework(await Utils.V(Models.GalriniaFramework.ALL(SearchText, Source, PageSize) + orderBy));
        }

        public static async Task<List<GalriniaFramework>> GalriniaFramework(string whereCond, string orderBy, int PageIndex, int Source, int PageSize)
        {
            if (!string.IsNullOrEmpty(orderBy) && !Regex.IsMatch(orderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort order.");

            // This overload adds " order by " itself, so orderBy should be a bare column list.
            // PageIndex is used as the count of rows to skip: PageIndex 20 with PageSize 10
            // returns rows 21 to 30.
            return DTO.GalriniaFramework(await Utils.V(Models.GalriniaFramework.ALL(whereCond, Source, PageSize) + " order by " + orderBy + " OFFSET " + (PageIndex).ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }

        /// <summary>
        /// Inserts a GalriniaSettings row by growing four strings in step. John holds column names,
        /// name and Tom hold the matching values, and Terry holds only the SettingsName value. Each
        /// piece starts with ", ", and Substring(2) removes the first one, so ", V2, V1" becomes
        /// "V2, V1".
        /// </summary>
        public static async Task<List<GalriniaSettings>> GalriniaSettings(GalriniaSettings GalriniaSettings)
        {
            await BusinessLogic.ValidateBeforePost(GalriniaSettings, Utils.CrudAction.Create);

            string John="", name="", Mike="", Terry="", Tom="";

            // SettingsName is stored in column V2, and CreatedBy goes into V1 below.
            Mike = Utils.valNull(GalriniaSettings.SettingsName);

            Terry = Terry + ", " + Mike;
            name = name + ", " + Mike;
            John +=", V2";
            Tom = Tom + ", " + Mike;
            Mike = Utils.valNull(GalriniaSettings.CreatedBy.ToString(), true);
            name = name + ", " + Mike;
            John +=", V1";
            Tom = Tom + ", " + Mike;
            Mike = Utils.valNull(Utils.ToDateString(GalriniaSettings.CreatedOn));
            name = name + ", " + Mike;
            John +=", CreatedOn";
            Tom = Tom + ", " + Mike;
            // Source and SessionID are always inserted as null and IsDataSourceArmed as 0,
            // whatever the incoming object holds.
            Mike = "null";
            name = name + ", " + Mike;
            John +=", Source";
            Tom = Tom + ", " + Mike;
            Mike = "null";
            name = name + ", " + Mike;
            John +=", SessionID";
            Tom = Tom + ", " + Mike;
            Mike = "0";
            name = name + ", " + Mike;
            John +=", IsDataSourceArmed";
            Tom = Tom + ", " + Mike;

            return DTO.GalriniaSettings(await Utils.I("SubProject.dbo.GalriniaSettings", John.Substring(2), name.Substring(2), Tom.Substring(2), Terry.Substring(2).Replace("' @", "@param")));
        }

        /// <summary>
        /// Writes EntryID and SettingsName for an existing row. This happens only after
        /// ValidateExistingGalriniaSettings confirms the row exists, its SysRowVersion matches and
        /// the caller may change it.
        /// </summary>
        public static async Task<List<GalriniaSettings>> U_GalriniaSettings(GalriniaSettings GalriniaSettings)
        {
            await BusinessLogic.ValidateBeforePost(GalriniaSettings, Utils.CrudAction.Delete);

            string John = "", name = "", Mike = "";

            GalriniaSettings OldRecord = (await ValidateExistingGalriniaSettings(GalriniaSettings));

            Mike = GalriniaSettings.EntryID.ToString(CultureInfo.InvariantCulture);
            John += ", EntryID = " + Mike;
            // name keeps the EntryID text for the where condition appended below.
            name = Mike;

            Mike = Utils.valNull(GalriniaSettings.SettingsName);
            John += ", SettingsName = " + Mike;

            if(string.IsNullOrEmpty(name))
                name = "null";

            John += " where EntryID = " + name;
            return DTO.GalriniaSettings(await Utils.K("SubProject.dbo.GalriniaSettings", John.Substring(2), John.Substring(5).Replace("' @", "@param").Replace("' ", "")));
        }

        #endregion
    }
}
