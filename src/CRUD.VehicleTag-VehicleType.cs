using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Awaits Delete validation, then VerifyVehicleTag; an exception from either stops the
        /// delete. The row returned by the verification is not kept.
        /// </summary>
        public static async Task<int> DeleteVehicleTag(VehicleTag tag)
        {
            await BusinessLogic.ValidateBeforePost(tag, Utils.CrudAction.Delete);
            var condition = "";
            var entryId = "";
            await CRUD.VerifyVehicleTag(tag);
            entryId = tag.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            // The condition is one B text followed by the EntryID. Substring(5) then drops its
            // first five characters, and Replace swaps one B text for another before Utils.M runs.
            condition = condition + global::A.OTWB.B(1492638) + entryId;
            var result = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2933624), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
        /// <summary>
        /// Returns the stored tag when exactly one row has tag.EntryID and the SysRowVersion
        /// matches; otherwise it throws. When UpdatedBy is set and differs from CreatedBy, an empty
        /// Config result leads to a user lookup on the creator. For an active, non-deleted creator,
        /// a table query then runs, and a missing row or a first cell equal to B(1534)'s text
        /// throws.
        /// </summary>
        public static async Task<VehicleTag> VerifyVehicleTag(VehicleTag tag)
        {
            var existing = await CRUD.VehicleTag(tag.EntryID);
            if (existing == null || existing.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var current = existing[0];
            if (current.SysRowVersion != tag.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The permission checks are skipped when the ids are equal or when either is missing.
            if (tag.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != tag.UpdatedBy.Value)
            {
                var configs = await DTO.Config(global::A.OTWB.B(14533) + tag.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row ends the check and allows the change.
                if (configs == null || configs.Count == 0)
                {
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // A creator who is not found, is inactive or is deleted also allows the
                    // change.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + tag.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return current;
        }
        public static async Task<List<VehicleTag>> VehicleTag()
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTag.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var result = DTO.VehicleTag(reader);
            return result;
        }
        /// <summary>
        /// The id is appended as invariant-culture digits after a fixed B text.
        /// </summary>
        public static async Task<List<VehicleTag>> VehicleTag(int entryId)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2933657) + entryId.ToString(CultureInfo.InvariantCulture));
            var result = DTO.VehicleTag(reader);
            return result;
        }
        /// <summary>
        /// Unless the lower-cased id equals B(1525)'s text, it must parse as an integer, or the
        /// method throws before querying. The id is then appended as given.
        /// </summary>
        public static async Task<List<VehicleTag>> VehicleTag(string entryId)
        {
            if (entryId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(entryId, out var parsedId))
            {
                throw new Exception(global::A.OTWB.B(1992255));
            }
            var reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2933764) + entryId);
            var result = DTO.VehicleTag(reader);
            return result;
        }
        public static async Task<List<VehicleTag>> VehicleTag(string condition, int pageNumber, int pageSize)
        {
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTag.ALL(condition, pageNumber, pageSize));
            var result = DTO.VehicleTag(reader);
            return result;
        }
        /// <summary>
        /// filterColumn must pass IsColumnName, or an ArgumentException naming filterColumn is
        /// thrown before the query is built. filterValue is appended as invariant integer text.
        /// </summary>
        public static async Task<List<VehicleTag>> VehicleTag(string condition, string filterColumn, int filterValue, int pageNumber, int pageSize)
        {
            if (!IsColumnName(filterColumn)) throw new ArgumentException("Invalid column name.", nameof(filterColumn));
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTag.ALL(condition, pageNumber, pageSize) + global::A.OTWB.B(1493668) + filterColumn + global::A.OTWB.B(1493675) + filterValue.ToString(CultureInfo.InvariantCulture));
            var result = DTO.VehicleTag(reader);
            return result;
        }
        /// <summary>
        /// suffix must pass IsFilterCondition and is then appended directly after the ALL query.
        /// </summary>
        public static async Task<List<VehicleTag>> VehicleTag(string condition, int pageNumber, int pageSize, string suffix)
        {
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            var reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleTag.ALL(condition, pageNumber, pageSize) + suffix);
            var result = DTO.VehicleTag(reader);
            return result;
        }
        /// <summary>
        /// Inserts a vehicle type through Utils.I after Create validation. The match condition uses
        /// VehicleTypeName only, and CreatedBy and CreatedOn come from the input. The last three
        /// columns take fixed B texts whatever the input holds.
        /// </summary>
        public static async Task<List<VehicleType>> InsertVehicleType(VehicleType vehicleType)
        {
            await BusinessLogic.ValidateBeforePost(vehicleType, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            var columns = "";
            var condition = "";
            string value = "", values = "", updates = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(vehicleType.VehicleTypeName);
            condition = condition + global::A.OTWB.B(2933875) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2933922);
            updates = updates + global::A.OTWB.B(2933957) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(vehicleType.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(vehicleType.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) strip each list's leading separator before the call,
            // and the condition then gets the same Replace as the delete.
            var reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2933998), columns.Substring(2), values.Substring(2), updates.Substring(2), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var result = DTO.VehicleType(reader);
            return result;
        }
    }
}
