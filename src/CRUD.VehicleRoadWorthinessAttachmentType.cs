/*
 * Reads attachment types through several lookups, and updates or deletes one after checking it
 * against the stored copy. Each read builds command text, passes it to Utils.V and maps the reader
 * through DTO. Update and Delete both validate with BusinessLogic.ValidateBeforePost and then call
 * the private Get, which reloads the row, compares SysRowVersion and runs the creator check. They
 * then send a comma-joined EntryID key to the Vehicle.spVehicleRoadWorthinessAttachmentTypeCUD
 * procedure through Utils.K or Utils.M, and Update also sends only the changed columns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType()
        {
            // Unfiltered read of the default page at the default page size.
            var cmdText = ErpWeb.Services.Models.VehicleRoadWorthinessAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            var sqlDataReader = await Utils.V(cmdText);

            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(int entryId)
        {
            // This lookup passes the EntryID as the @EntryID SqlParameter instead of writing it
            // into the text, and it reads straight from dbo.tbVehicleRoadWorthinessAttachmentType.
            var sqlDataReader = await Utils.V("SELECT * FROM dbo.tbVehicleRoadWorthinessAttachmentType WHERE EntryID=@EntryID", new SqlParameter("@EntryID", entryId));
            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(string userName)
        {
            // userName may be the text null in any letter case. Otherwise it is limited to 150
            // characters, and longer input throws TEXT_LENGTH_EXCEEDED before any query runs.
            if (userName.ToLower() != "null" && userName.Length > 150) throw new Exception("TEXT_LENGTH_EXCEEDED");
            var cmdText = "" + Utils.SingleQuotesExceptNull(userName);
            var sqlDataReader = await Utils.V(cmdText);
            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(string q, int page, int pageSize)
        {
            var cmdText = ErpWeb.Services.Models.VehicleRoadWorthinessAttachmentType.ALL(q, page, pageSize);
            var sqlDataReader = await Utils.V(cmdText);

            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(string q, string columnName, int value, int page, int pageSize)
        {
            // When columnName is given, it must start with a letter or underscore and contain only
            // letters, digits and underscores. For example, IsRequired passes but "Is Required"
            // throws INVALID_COLUMN_NAME. A null or empty name skips the check.
            if (!string.IsNullOrEmpty(columnName) && !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$")) throw new Exception("INVALID_COLUMN_NAME");
            var cmdText = ErpWeb.Services.Models.VehicleRoadWorthinessAttachmentType.ALL(q, page, pageSize) + "" + columnName + "" + value.ToString(CultureInfo.InvariantCulture);
            var sqlDataReader = await Utils.V(cmdText);

            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        public static async Task<List<VehicleRoadWorthinessAttachmentType>> VehicleRoadWorthinessAttachmentType(string q, int page, int pageSize, string whereClause)
        {
            // whereClause is appended unchanged after the ALL text.
            var cmdText = ErpWeb.Services.Models.VehicleRoadWorthinessAttachmentType.ALL(q, page, pageSize) + whereClause;
            var sqlDataReader = await Utils.V(cmdText);

            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }

        /// <summary>
        /// Returns the stored copy for entity.EntryID. It throws when the lookup finds anything but
        /// one row or when SysRowVersion no longer matches, so Update and Delete act only on the
        /// version the caller last read.
        /// </summary>
        private static async Task<VehicleRoadWorthinessAttachmentType> Get(VehicleRoadWorthinessAttachmentType entity)
        {
            var list = await VehicleRoadWorthinessAttachmentType(entity.EntryID);
            if (list == null || list.Count != 1) throw new Exception("");
            var oldEntity = list[0];
            if (oldEntity.SysRowVersion != entity.SysRowVersion) throw new Exception("");

            // The creator check runs only when the editor and the recorded creator are both set
            // and differ.
            if (entity.UpdatedBy.HasValue && oldEntity.CreatedBy.HasValue && oldEntity.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                var config = await DTO.Config("" + entity.UpdatedBy.Value.ToString() + "");
                // Any Config row found ends the check at once and returns the stored copy.
                if (config != null && config.Count > 0) return oldEntity;

                var userData = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + oldEntity.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                // The table lookup runs only for an active, undeleted creator. Otherwise the
                // stored copy is returned without it.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var dataTable = await Utils.GetDTAsync("" + entity.UpdatedBy.Value.ToString() + "" + oldEntity.CreatedBy.Value.ToString() + "", false, "", "");
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "") throw new Exception("");
                }
            }

            return oldEntity;
        }

        /// <summary>
        /// Only fields whose valNull forms differ between entity and the stored copy enter the SET
        /// list. For example, flipping only IsRequired adds a single IsRequired assignment.
        /// CreatedBy and CreatedOn are never compared, so they cannot change through this method.
        /// </summary>
        public async static Task<List<VehicleRoadWorthinessAttachmentType>> Update(VehicleRoadWorthinessAttachmentType entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Edit);

            var updateSet = "";
            var whereClause = "";
            var value = "";
            var value2 = "";

            // Get must run before the comparisons. It supplies oldEntity, and it throws on a stale
            // SysRowVersion or on refused access before anything is written.
            var oldEntity = await Get(entity);

            value = Utils.valNull(entity.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + ", " + nameof(entity.EntryID) + "=" + value;
			value = Utils.valNull(entity.VehicleRoadWorthinessAttachmentTypeName);
			value2 = Utils.valNull(oldEntity.VehicleRoadWorthinessAttachmentTypeName);
			if (value != value2)  updateSet= updateSet + ", " + nameof(entity.VehicleRoadWorthinessAttachmentTypeName) + "=" + value;
			value = Utils.valNull((entity.IsRequired).ToString(CultureInfo.InvariantCulture), true);
			value2 = Utils.valNull((oldEntity.IsRequired).ToString(CultureInfo.InvariantCulture), true);
			if (value != value2)  updateSet= updateSet + ", " + nameof(entity.IsRequired) + "=" + value;
			value = Utils.valNull((entity.UpdatedBy).ToString(), true);
			value2 = Utils.valNull((oldEntity.UpdatedBy).ToString(), true);
			if (value != value2)  updateSet= updateSet + ", " + nameof(entity.UpdatedBy) + "=" + value;
			value = Utils.valNull(Utils.ToDateString(entity.UpdatedOn));
			value2 = Utils.valNull(Utils.ToDateString(oldEntity.UpdatedOn));
			if (value != value2)  updateSet= updateSet + ", " + nameof(entity.UpdatedOn) + "=" + value;
			value = Utils.valNull((entity.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			value2 = Utils.valNull((oldEntity.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			if (value != value2)  updateSet= updateSet + ", " + nameof(entity.IsDeleted) + "=" + value;

			// When nothing differs, no procedure call is made and the method returns null instead
			// of a list, so callers must handle null.
			if (updateSet == "") return null;

            // Substring(2) drops the leading separator, and the Replace joins the key pairs with
            // bare commas, for example EntryID=7.
            var sqlDataReader = await Utils.K("Vehicle.spVehicleRoadWorthinessAttachmentTypeCUD", updateSet.Substring(2), whereClause.Substring(2).Replace(", ", ","));
            return DTO.VehicleRoadWorthinessAttachmentType(sqlDataReader);
        }
        public async static Task<int> Delete(VehicleRoadWorthinessAttachmentType entity)
        {
            // Deletes through the same procedure, passing only the EntryID key, and returns the
            // int that Utils.M gives back.
            await BusinessLogic.ValidateBeforePost(entity, Utils.CrudAction.Delete); 

            var whereClause = "";
            var entryId = "";

            // Get runs first so that a stale SysRowVersion or refused access throws before the
            // delete is sent.
            var oldEntity = await Get(entity);
            entryId = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId)) entryId="null";

			whereClause = whereClause + ", " + nameof(entity.EntryID) + "=" + entryId;

			var rowAffected = await Utils.M("Vehicle.spVehicleRoadWorthinessAttachmentTypeCUD", whereClause.Substring(2).Replace(", ",","));
            return rowAffected;
        }

    }
}
