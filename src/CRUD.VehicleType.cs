/*
 * Covers vehicle types: readers by id, by search, by page and by filter, plus update and delete.
 * Query text comes from OTWB.B pieces or VehicleType.ALL joined with caller values, sent through
 * Utils.V, and mapped by DTO.VehicleType. Update and delete validate with
 * BusinessLogic.ValidateBeforePost, then call GetVehicleTypeForEdit, which checks that exactly one
 * row exists, that the row version matches and that a different editor holds the needed config
 * rights. Update sends only the changed columns, and returns null when none changed.
 */
#pragma warning disable S1135 // Track uses of "TODO" tags
#pragma warning disable CA1822
#pragma warning disable S1172
#pragma warning disable S4462
#pragma warning disable S1854
#pragma warning disable S2589
#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously

using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleType>> VehicleType(int entryId)
        {
            var dr = await Utils.V(OTWB.B(2934033) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> SearchVehicleType(string search)
        {
            // The literal "null" is compared case-insensitively and skips the length rule; any
            // other term longer than 150 characters throws.
            if (search.ToLower() != "null" && search.Length > 150)
            {
                throw new Exception("Length exceeds limit of 150 char");
            }
            var dr = await Utils.V(OTWB.B(2934221) + Utils.SingleQuotesExceptNull(search));
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> VehicleTypeFirstPage()
        {
            var dr = await Utils.V(Models.VehicleType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> VehicleTypeList(string search, int pageNo, int pageSize)
        {
            var dr = await Utils.V(Models.VehicleType.ALL(search, pageNo, pageSize));
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> VehicleTypeList(string search, int pageNo, int pageSize, string condition)
        {
            // The condition is appended directly after the ALL query, so it has to pass
            // IsFilterCondition first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var dr = await Utils.V(Models.VehicleType.ALL(search, pageNo, pageSize) + condition);
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> VehicleTypeListTop(string search, string condition, int top, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            // Wraps the condition in a where clause and limits the result to the first top rows;
            // for top = 5 the tail reads "offset 0 rows fetch next 5 rows only".
            var dr = await Utils.V(Models.VehicleType.ALL(search, pageNo, pageSize) + @" where " + condition + @" offset 0 rows fetch next " + top.ToString(CultureInfo.InvariantCulture) + " rows only");
            return DTO.VehicleType(dr);
        }

        public static async Task<List<VehicleType>> UpdateVehicleType(VehicleType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string setClause = "", whereClause = "", newValue = "", oldValue = "";

            // The stored row is loaded before comparing; this throws on a missing row, a version
            // mismatch or a refused edit.
            var old = await GetVehicleTypeForEdit(item);

            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID is used only in the key condition, never in the SET list.
            whereClause += OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(item.VehicleTypeName);
            oldValue = Utils.valNull(old.VehicleTypeName);
            // A column is written only when its formatted new value differs from the stored one;
            // the same pattern follows for UpdatedBy, UpdatedOn and IsDeleted.
            if (newValue != oldValue) setClause += OTWB.B(2933957) + newValue;

            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue) setClause += OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (newValue != oldValue) setClause += OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) setClause += OTWB.B(1492516) + newValue;

            // When nothing changed, no update is issued and the caller gets null.
            if (setClause == "")
            {
                return null;
            }
            // The SET list loses its first two characters and the key condition its first five,
            // followed by the same Replace used in delete.
            var dr = await Utils.K(OTWB.B(2933998), setClause.Substring(2), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.VehicleType(dr);
        }

        public static async Task<int> DeleteVehicleType(VehicleType item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string whereClause = "", entryId = "";

            // The returned row is not used; the call is there for its checks, which throw before M
            // runs.
            var old = await GetVehicleTypeForEdit(item);

            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId = "null";

            whereClause = whereClause + OTWB.B(1492638) + entryId;

            // M's int result is returned unchanged.
            var x = await Utils.M(OTWB.B(2933998), whereClause.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return x;
        }

        public static async Task<VehicleType> GetVehicleTypeForEdit(VehicleType item)
        {
            // Exactly one row must come back for the id; a null result, zero rows or several rows
            // all throw.
            var list = await VehicleType(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception(OTWB.B(1492669));

            var old = list[0];
            // Matching SysRowVersion means no one else has saved the row since the caller read it.
            if (old.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // Permission checks apply only when a set UpdatedBy differs from a set CreatedBy.
            if (item.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any ALLOW_EDIT_BY_USER config row for the editor's id allows the edit without
                // further queries.
                var config = await DTO.Config(@"SELECT * FROM Config WHERE C = 'ALLOW_EDIT_BY_USER' AND CompanyID = " + item.UpdatedBy.Value.ToString() + @"");
                if (config == null || config.Count == 0)
                {
                    // Finds the current session user in vwAllEntities filtered by the creator id,
                    // with SchemaNo and ListPageNo both 1; missing session values fall back to
                    // "null".
                    var users = await DTO.UserData(@"SELECT ae.*, CreatedByName = ae.AdminName, CreatedByEmailID = ae.AdminEmailID FROM	vwAllEntities ae WHERE UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + @" and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + @" and CreatedBy = " + old.CreatedBy.Value.ToString() + @" and SchemaNo = " + 1.ToString() + @" and ListPageNo = " + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var dr = await Utils.GetDTAsync(@" SELECT * FROM Config 
                     WHERE C = 'ALLOW_EDIT_BY_ADMIN'
                     AND CompanyID = " + item.UpdatedBy.Value.ToString() + @" 
                     AND ConfigID = " + old.CreatedBy.Value.ToString() + @"", false, "", "");
                        // With an active session user, an ALLOW_EDIT_BY_ADMIN config row for the
                        // editor and creator must exist and its first cell must not be "0",
                        // otherwise the edit is refused.
                        if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == "0") throw new Exception(@"You are not allowed to edit.");
                    }
                }
            }
            return old;
        }
    }
}
