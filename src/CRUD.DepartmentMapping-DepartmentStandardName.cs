/*
 * Adds DepartmentMapping read overloads that append paging, ordering or filter text to
 * DepartmentMapping.ALL. It also reads, creates, edits and deletes DepartmentStandardName rows
 * against the Department_StandardName table. Create and Edit build comma-led fragments through
 * MyCode.Utils.valNull and trim the separators before the final call, and Edit sends only columns
 * whose formatted value differs from the stored row. Edit and Delete first call CheckUpdatedOn,
 * which fetches a list with obj.EntryID, requires exactly one entry and compares SysRowVersion.
 * When the editor is not the creator, it also consults config and user data and may throw.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<DepartmentMapping>> DepartmentMapping(string where, int start, int end)
        {
            return DTO.DepartmentMapping((await MyCode.Utils.V(ErpWeb.Services.Models.DepartmentMapping.ALL(where, start, end))));
        }
        public static async System.Threading.Tasks.Task<List<DepartmentMapping>> DepartmentMapping(string where, string orderBy, int afterRow, int start, int end)
        {
            // orderBy and an Rnum bound are appended after the ALL text; afterRow 50 adds " WHERE
            // Rnum > 50", leaving out rows numbered 50 or lower.
            return DTO.DepartmentMapping((await MyCode.Utils.V(ErpWeb.Services.Models.DepartmentMapping.ALL(where, start, end) + " " + orderBy + " WHERE Rnum > " + afterRow.ToString(System.Globalization.CultureInfo.InvariantCulture))));
        }

        public static async System.Threading.Tasks.Task<List<DepartmentMapping>> DepartmentMapping(string where, int start, int end, string skuid)
        {
            // skuid is appended verbatim, so it is checked with IsFilterCondition first, and a
            // rejected value throws.
            if (!IsFilterCondition(skuid)) throw new Exception("Invalid filter");
            return DTO.DepartmentMapping((await MyCode.Utils.V(ErpWeb.Services.Models.DepartmentMapping.ALL(where, start, end) + skuid)));
        }

        public static async System.Threading.Tasks.Task<List<DepartmentStandardName>> DepartmentStandardName()
        {
            // Uses an empty filter with the shared default page number and size.
            return DTO.DepartmentStandardName((await MyCode.Utils.V(ErpWeb.Services.Models.DepartmentStandardName.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault))));
        }

        public static async System.Threading.Tasks.Task<List<DepartmentStandardName>> DepartmentStandardName(int start)
        {
            // Passes start and start + 25 as the paging arguments; for start 100 that is 100 and
            // 125.
            return DTO.DepartmentStandardName((await MyCode.Utils.V(ErpWeb.Services.Models.DepartmentStandardName.ALL("", start, start + 25))));
        }

        public static async System.Threading.Tasks.Task<List<DepartmentStandardName>> Create(DepartmentStandardName obj)
        {
            await BusinessLogic.ValidateBeforePost(obj,MyCode.Utils.CrudAction.Create);
            string updatedFields = "";
            string insertedFields = "", insertValues = "", sql = "";
            string v = "";

            /* MyCode.Utils.valNull blocks SQLInjections */

            v = MyCode.Utils.valNull(obj.StandardName);  //Nvarchar blocks SQLInjections
            // StandardName is the only column in the match condition, which becomes "StandardName
            // = <value>" once Substring(5) removes the leading " AND ".
            sql = sql + " AND StandardName = " + v;
            insertedFields += ", StandardName";
            insertValues += ", " + v;
            updatedFields += ", StandardName = " + v;
            v = MyCode.Utils.valNull(obj.CreatedBy.ToString(), true);
            insertedFields += ", CreatedBy";
            insertValues += ", " + v;
            updatedFields += ", CreatedBy = " + v;
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.CreatedOn));
            insertedFields += ", CreatedOn";
            insertValues += ", " + v;
            updatedFields += ", CreatedOn = " + v;
            // New rows always get NULL UpdatedBy and UpdatedOn and IsDeleted 0, whatever the
            // object carries.
            v = "NULL";
            insertedFields += ", UpdatedBy";
            insertValues += ", " + v;
            updatedFields += ", UpdatedBy = " + v;
            v = "NULL";
            insertedFields += ", UpdatedOn";
            insertValues += ", " + v;
            updatedFields += ", UpdatedOn = " + v;
            v = "0";
            insertedFields += ", IsDeleted";
            insertValues += ", " + v;
            updatedFields += ", IsDeleted = " + v;

            // Substring(2) strips the leading ", " from each list and Substring(5) the leading "
            // AND " from the condition.
            var reader = await MyCode.Utils.I("Department_StandardName", insertedFields.Substring(2), insertValues.Substring(2), updatedFields.Substring(2), sql.Substring(5));
            return DTO.DepartmentStandardName(reader);
        }

        public static async System.Threading.Tasks.Task<List<DepartmentStandardName>> Edit(DepartmentStandardName obj)
        {
            await BusinessLogic.ValidateBeforePost(obj,MyCode.Utils.CrudAction.Edit);
            string updatedFields = "";
            string sql = "";
            string v = "";

            /* MyCode.Utils.valNull blocks SQLInjections */

            DepartmentStandardName old;
            // Must come first: it throws on a missing or changed row or a refused editor, and its
            // result is the baseline that each column is compared against.
            old = await CRUD.CheckUpdatedOn(obj);

            v = MyCode.Utils.valNull(obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sql = sql + " AND EntryID = " + v;
            v = MyCode.Utils.valNull(obj.StandardName);  //Nvarchar blocks SQLInjections
            string old_StandardName = MyCode.Utils.valNull(old.StandardName);  //Nvarchar blocks SQLInjections
            // A column is added only when its formatted new value differs from the stored one; if
            // no column changes, the method returns null below without a database call.
            if (v != old_StandardName) updatedFields = updatedFields + ", StandardName = " + v;
            v = MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            string old_UpdatedBy = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (v != old_UpdatedBy) updatedFields = updatedFields + ", UpdatedBy = " + v;
            v = MyCode.Utils.valNull(MyCode.Utils.ToDateString(obj.UpdatedOn));
            string old_UpdatedOn = MyCode.Utils.valNull(MyCode.Utils.ToDateString(old.UpdatedOn));
            if (v != old_UpdatedOn) updatedFields = updatedFields + ", UpdatedOn = " + v;
            v = MyCode.Utils.valNull(obj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            string old_IsDeleted = MyCode.Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (v != old_IsDeleted) updatedFields = updatedFields + ", IsDeleted = " + v;
            if(updatedFields == "") 
            { 
                return null; 
            }

            // Doubling single quotes leaves a numeric condition such as "EntryID = 9" unchanged.
            var reader = await MyCode.Utils.K("Department_StandardName", updatedFields.Substring(2), sql.Substring(5).Replace("\'","\'\'"));
            return DTO.DepartmentStandardName(reader);
        }

        public static async System.Threading.Tasks.Task<int> Delete(DepartmentStandardName obj)
        {
            await BusinessLogic.ValidateBeforePost(obj,MyCode.Utils.CrudAction.Delete);
            string sql = "";
            string entryID = "";

            DepartmentStandardName old;
            // Called for its checks only; the returned row is not used by the delete.
            old = await CRUD.CheckUpdatedOn(obj);

            entryID = obj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
                entryID = "NULL";
            sql = sql + " AND EntryID = " + entryID;

            // The int from Utils.M is passed back unchanged.
            var affected = await MyCode.Utils.M("Department_StandardName", sql.Substring(5).Replace("\'","\'\'"));
            return affected;
        }
        internal static async System.Threading.Tasks.Task<DepartmentStandardName> CheckUpdatedOn(DepartmentStandardName obj)
        {
            var list = await CRUD.DepartmentStandardName(obj.EntryID);

            // Any count other than one throws, including an empty result.
            if (list == null || list.Count != 1)
                throw new Exception("Multiple Recordes found byt CheckUpdatedOn");

            var old = list[0];

            // The caller's SysRowVersion must equal the stored one, or the change is rejected as
            // stale.
            if (old.SysRowVersion != obj.SysRowVersion)
                throw new Exception("Data has been changed");

            // The remaining checks run only when both ids are present and differ.
            if (obj.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                var config = await DTO.Config("WHERE CompanyEntryID = " + obj.UpdatedBy.Value.ToString() + " AND key = 'Restrict User to their own Record Only'");
                // Any config row returned allows the change at once.
                if ((config != null && config.Count > 0))
                    return old;

                var usr = await DTO.UserData("LEFT JOIN Users_Departments AS ufd on ufd.UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND ufd.SessionID = '" + Convert.ToString(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")).Replace("'", "''") + "' LEFT JOIN Users_Roles AS urs on urs.UserEntryID = " + old.CreatedBy.Value.ToString() + " AND urs.RoleNumber = " + 1.ToString() + " AND urs.Present = " + 1.ToString());
                // The department check runs only if the first user row is active and not deleted;
                // otherwise the stored row is returned.
                if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync("SELECT [dbo].[Users_Departments_Exists](" + obj.UpdatedBy.Value.ToString() + ", " + old.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a first cell of "0" throws; any other value allows the
                    // change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Sales Reps not allowed to update other's Record");
                    dt = null;
                }
                usr = null;
            }
            return old;
        }
    }
}
