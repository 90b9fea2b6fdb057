/*
 * Reads VehicleOvernightParkingFeeAAttachmentType rows through several overloads. Each builds SQL
 * against vwVehicleOvernightParkingFeeAAttachmentType or the model's ALL paging query, and DTO
 * turns the reader into a list. Check reloads a row by EntryID and throws unless exactly one row
 * comes back and its SysRowVersion matches. When the editor is an active creator's non-owner, it
 * also throws if dbo.fnCanUpdate returns 0 for that pair.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<VehicleOvernightParkingFeeAAttachmentType> Check(VehicleOvernightParkingFeeAAttachmentType row)
        {
            List<VehicleOvernightParkingFeeAAttachmentType> rows = await VehicleOvernightParkingFeeAAttachmentType(row.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Record not found.");

            VehicleOvernightParkingFeeAAttachmentType dbRow = rows[0];
            if (!(dbRow.SysRowVersion == row.SysRowVersion)) throw new Exception("The record was changed by another user.");

            // The permission check is skipped when UpdatedBy or the stored CreatedBy is missing,
            // or when the two match.
            if (row.UpdatedBy.HasValue && dbRow.CreatedBy.HasValue && dbRow.CreatedBy.Value != row.UpdatedBy.Value)
            {
                // Looks up the creator through sp_S_UserData, searching on EntryID with page 1 and
                // page size 1. The text NULL is passed when a session value is missing.
                List<UserData> users = await DTO.UserData("exec sp_S_UserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "', @SearchString = 'EntryID = " + dbRow.CreatedBy.Value.ToString()
                    + "', @Page = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.fnCanUpdate(" + row.UpdatedBy.Value.ToString() + "," + dbRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    // fnCanUpdate receives the editor first and the creator second. A result of 0,
                    // or no row at all, throws.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to change this record.");
                }
            }

            return dbRow;
        }

        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType() => DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(int id) => DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V("select * from vwVehicleOvernightParkingFeeAAttachmentType where EntryID = " + id.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// The sql argument is appended right after the view name, so it must begin with its own
        /// clause, such as a where condition.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string sql) => DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V("select * from vwVehicleOvernightParkingFeeAAttachmentType " + sql));

        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string searchString, int page, int pageSize) => DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType.ALL(searchString, page, pageSize)));

        /// <summary>
        /// fieldName must pass IsColumnName, or ArgumentException is thrown before any query runs.
        /// The int value is added as an extra ' and field = value' term after the ALL text.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string searchString, string fieldName, int fieldValue, int page, int pageSize) => !IsColumnName(fieldName) ? throw new ArgumentException("Invalid field name.") : DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType.ALL(searchString, page, pageSize) + " and " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// orderBy must pass two checks. IsOrderByClause is tested first and throws
        /// ArgumentException; IsFilterCondition is tested while the query text is built and throws
        /// a plain Exception. The accepted text is appended directly to the ALL text.
        /// </summary>
        public static async Task<List<VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string searchString, int page, int pageSize, string orderBy) => !IsOrderByClause(orderBy) ? throw new ArgumentException("Invalid order clause.") : DTO.VehicleOvernightParkingFeeAAttachmentType(await Utils.V(ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType.ALL(searchString, page, pageSize) + (IsFilterCondition(orderBy) ? orderBy : throw new Exception("Invalid filter"))));
    }
}
