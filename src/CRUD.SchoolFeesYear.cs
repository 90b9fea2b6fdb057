/*
 * Edits and deletes SchoolFeesYear rows and reads them directly or through stored procedures. Edit
 * and Delete first await BusinessLogic.ValidateBeforePost, then call PreDelete. PreDelete loads
 * the stored row, checks SysRowVersion and applies the cross-user rules before any key text is
 * built. Edit compares each formatted field with the stored value and sends only the changed ones
 * through Utils.K, while Delete passes only the EntryID key to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<SchoolFeesYear>> Edit(SchoolFeesYear record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit);

            string changes = "";
            string keys = "";
            string StrFrom = "", StrTo = "";

            #region "Setup"

            // PreDelete serves edit as well as delete; it throws when the row is missing or stale,
            // or when the user lacks permission for another user's record.
            SchoolFeesYear gOriginal = await PreDelete(record);

            StrFrom = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key text begins with " AND ", which the Substring(5) call below removes.
            keys += " AND EntryID=" + StrFrom;

            StrFrom = Utils.valNull(record.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.SchoolYearFK.ToString(CultureInfo.InvariantCulture), true);
            // Fields are compared as formatted strings, and only a differing incoming value is
            // added to changes.
            if (StrFrom != StrTo)
                changes += ", SchoolYearFK=" + StrFrom;

            StrFrom = Utils.valNull(record.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.BillItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (StrFrom != StrTo)
                changes += ", BillItemFK=" + StrFrom;

            StrFrom = Utils.valNull(record.Amount.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (StrFrom != StrTo)
                changes += ", Amount=" + StrFrom;

            StrFrom = Utils.valNull(Utils.ToDateString(record.DateStarted));
            StrTo = Utils.valNull(Utils.ToDateString(gOriginal.DateStarted));
            if (StrFrom != StrTo)
                changes += ", DateStarted=" + StrFrom;

            StrFrom = Utils.valNull(Utils.ToDateString(record.DateStopped));
            StrTo = Utils.valNull(Utils.ToDateString(gOriginal.DateStopped));
            if (StrFrom != StrTo)
                changes += ", DateStopped=" + StrFrom;

            StrFrom = Utils.valNull(record.OncePerYear.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.OncePerYear.ToString(CultureInfo.InvariantCulture), true);
            if (StrFrom != StrTo)
                changes += ", OncePerYear=" + StrFrom;

            StrFrom = Utils.valNull(record.OncePerAcademicPeriod.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.OncePerAcademicPeriod.ToString(CultureInfo.InvariantCulture), true);
            if (StrFrom != StrTo)
                changes += ", OncePerAcademicPeriod=" + StrFrom;

            // CreatedBy and CreatedOn are not compared, so an edit never rewrites them.
            StrFrom = Utils.valNull(record.UpdatedBy.ToString(), true);
            StrTo = Utils.valNull(gOriginal.UpdatedBy.ToString(), true);
            if (StrFrom != StrTo)
                changes += ", UpdatedBy=" + StrFrom;

            StrFrom = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
            StrTo = Utils.valNull(Utils.ToDateString(gOriginal.UpdatedOn));
            if (StrFrom != StrTo)
                changes += ", UpdatedOn=" + StrFrom;

            StrFrom = Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            StrTo = Utils.valNull(gOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (StrFrom != StrTo)
                changes += ", IsDeleted=" + StrFrom;

            #endregion
            // changes.Substring(1) removes only the comma, so ", Amount=5" becomes " Amount=5"
            // with a leading space, and keys.Substring(5) turns " AND EntryID=12" into
            // "EntryID=12".
            if (changes != "")
                return DTO.SchoolFeesYear(await Utils.K(Resource1.SchoolFeesYear, changes.Substring(1), keys.Substring(5).Replace("School Fees Year Edited", Resource1.SchoolFeesYearEdited)));
            // Returns null when nothing differs, without calling the database.
            return null;
        }
        public async static Task<int> Delete(SchoolFeesYear record)
        {
            await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete);

            string keys = "", entryId = "";
            #region "Setup"

            SchoolFeesYear gOriginal = await PreDelete(record);

            entryId = record.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID string is replaced by "null" so the key term keeps a value.
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = "null";
            }
            keys += " AND EntryID=" + entryId;

            #endregion

            // The key text is trimmed the same way as in Edit, and the integer from Utils.M is
            // returned.
            return await Utils.M(Resource1.SchoolFeesYear, keys.Substring(5).Replace("School Fees Year Edited", Resource1.SchoolFeesYearEdited));
        }
        public async static Task<SchoolFeesYear> PreDelete(SchoolFeesYear record)
        {
            // The stored row is fetched by EntryID, and anything other than exactly one row raises
            // NoRecordFoundWithTheGivenCriteria.
            var gOriginal = await SchoolFeesYear(record.EntryID);
            if (!(gOriginal != null && gOriginal.Count == 1))
                throw new Exception(Resource1.NoRecordFoundWithTheGivenCriteria);
            var original = gOriginal[0];

            // A SysRowVersion mismatch means the record was saved after the caller read it.
            if (!(original.SysRowVersion == record.SysRowVersion))
                throw new Exception(Resource1.RecordUpdatedByAnotherUser);

            // Cross-user rules apply only when UpdatedBy and CreatedBy both have values and
            // differ. A Config row tied to an active system-administrator group skips them.
            if (record.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != record.UpdatedBy.Value)
            {
                var updatedBy = await DTO.Config("ID=" + record.UpdatedBy.Value.ToString() + " AND OwnerGroupFK IN (SELECT EntryID FROM sec.UserGroup WHERE IsActive=1 AND IsDeleted=0 AND IsSystemAdministrator=1)");
                if (updatedBy == null || updatedBy.Count == 0)
                {
                    // The creator is looked up through Sec.UserData with the session IDs, with
                    // "null" as the fallback, and only an active, non-deleted creator leads to the
                    // SysUser query.
                    var createdBy = await DTO.UserData("Select * FROM Sec.UserData(" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",0," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ") WHERE EntryID=" + original.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND IsDeleted<>" + 1.ToString());
                    if (createdBy != null && createdBy.Count > 0 && createdBy[0].IsActive && !createdBy[0].IsDeleted)
                    {
                        var dt = await Utils.GetDTAsync("Select OwnerGroupFK FROM Config.SysUser WHERE EntryID=" + record.UpdatedBy.Value.ToString() + " AND EntryID IN (SELECT CreatedBy FROM Peanut.SchoolFeesYear WHERE EntryID=" + record.EntryID.ToString(CultureInfo.InvariantCulture) + ")", false, "", "");
                        // The method throws when that query has no rows or its first cell is "0".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception(Resource1.InvalidPleaseContactTheSystemAdministratorForMoreInformation);
                        }
                        dt = null;
                    }
                    createdBy = null;
                }
                updatedBy = null;
            }
            return original;
        }
        /// <summary>
        /// A null search or sortType becomes empty and single quotes are doubled, so "O'Neil" is
        /// sent as N'O''Neil'; page and rows are inserted as plain numbers.
        /// </summary>
        public async static Task<List<SchoolFeesYear>> StrProc(string search, int page, int rows, string sortType)
        {
            return DTO.SchoolFeesYear(
                await Utils.V("EXEC [Config].[SysUserPopulate] " +
                    "@Search=N'" + (search ?? "").Replace("'", "''") +
                    "',@Page=" + page +
                    ",@Rows=" + rows +
                    ",@SortType=N'" + (sortType ?? "").Replace("'", "''") + "'"));
        }
        public async static Task<List<SchoolFeesYear>> StrProcSingle(string param1, string param2, string param3)
        {
            int intValue;
            DateTime dateValue;

            // Each parameter must be "null" in any case, or parse as its type; a null argument
            // throws a NullReferenceException at ToLower.
            if (param1.ToLower() != "null" && !int.TryParse(param1, out intValue))
            {
                throw new Exception(Resource1.InputMustBeInteger);
            }
            if (param2.ToLower() != "null" && !int.TryParse(param2, out intValue))
            {
                throw new Exception(Resource1.InputMustBeInteger);
            }
            if (param3.ToLower() != "null" && !DateTime.TryParse(param3, out dateValue))
            {
                throw new Exception(Resource1.InputMustBeADateTimeField);
            }

            // param1 and param2 are always quoted, so "null" is sent as the string N'null'. param3
            // alone becomes SQL null when it is "null" in any case; for example "NULL" gives
            // @Param3=null.
            return DTO.SchoolFeesYear(
                await Utils.V("EXEC [Config].[SysUserPopulateSingle] " +
                "@Param1=N'" + param1 +
                "',@Param2=N'" + param2 +
                "',@Param3=" + (param3.ToLower() == "null" ? "null" : "N'" + param3 + "'")));
        }
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear()
        {
            return DTO.SchoolFeesYear(
                await Utils.V(ErpWeb.Services.Models.SchoolFeesYear.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear(int id)
        {
            return DTO.SchoolFeesYear(
                await Utils.V(Resources.Resource1.SchoolFeesYear + id.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear(string search, int page, int rows)
        {
            return DTO.SchoolFeesYear(
                await Utils.V(ErpWeb.Services.Models.SchoolFeesYear.ALL(search, page, rows)));
        }
        public async static Task<List<SchoolFeesYear>> SchoolFeesYear(string search, string sysRowVersion, int updatedBy, int page, int rows)
        {
            // A null sysRowVersion becomes empty and its single quotes are doubled; it is appended
            // after Resource1.AndSysRowVersion, and updatedBy is appended after
            // Resource1.AndUpdatedBy.
            return DTO.SchoolFeesYear(
                await Utils.V(ErpWeb.Services.Models.SchoolFeesYear.ALL(search, page, rows) + Resources.Resource1.AndSysRowVersion + (sysRowVersion ?? "").Replace("'", "''") + Resources.Resource1.AndUpdatedBy + updatedBy.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
