/*
 * Reads and writes rows of the [dbo].[VehicleOvernightParking] table. Each method builds SQL text,
 * hands it to the Utils helpers, and passes the returned reader to DTO to get a list of
 * VehicleOvernightParking objects. Update_Row and Delete_Row first call Validate_Row. It reloads
 * the stored row by EntryID and compares SysRowVersion. When the editor differs from the creator,
 * it also checks the creator's user record and a manager link in sysUsers before anything is sent.
 * Save_Row builds insert, update and key clauses side by side from the same values, with
 * VehicleClassFK, AddressLocationFK and EffectiveDate as the key. Update_Row sends only the
 * columns whose text differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the default first page: the model's ALL query with an empty criteria string,
        /// Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public async static Task<List<VehicleOvernightParking>> VehicleOvernightParking()
        {
            return DTO.VehicleOvernightParking(await MyCode.Utils.V(ErpWeb.Services.Models.VehicleOvernightParking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<VehicleOvernightParking>> VehicleOvernightParking(int EntryID)
        {
            // The int key is appended without quotes. Validate_Row uses this overload and expects
            // exactly one row back for an existing EntryID.
            return DTO.VehicleOvernightParking(await MyCode.Utils.V("SELECT * FROM [dbo].[VehicleOvernightParking] WHERE [EntryID]=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async static Task<List<VehicleOvernightParking>> VehicleOvernightParking(string vehicleClassFK, string addressLocationFK, string effectiveDate)
        {
            // Each of the three values is compared as quoted text. A null argument becomes an
            // empty string, and every single quote is doubled, so O'Hare is sent as 'O''Hare'.
            return DTO.VehicleOvernightParking(await MyCode.Utils.V("SELECT * FROM [dbo].[VehicleOvernightParking] WHERE [VehicleClassFK]='" + (vehicleClassFK ?? "").Replace("'", "''") + "' AND [AddressLocationFK]='" + (addressLocationFK ?? "").Replace("'", "''") + "' AND [EffectiveDate]='" + (effectiveDate ?? "").Replace("'", "''") + "'"));
        }

        public async static Task<List<VehicleModel>> VehicleModel(string criteria, int pageNumber, int pageSize, string sqlSuffix)
        {
            // The suffix is appended straight after the ALL query text, so it is rejected with an
            // exception before any query runs unless IsFilterCondition accepts it.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VehicleModel.ALL(criteria, pageNumber, pageSize) + sqlSuffix);
            return DTO.VehicleModel(reader);
        }
        #region " Insert, Update, Delete "
        /// <summary>
        /// Loads the stored row for the incoming EntryID and returns it, so callers can compare old
        /// and new values. It throws when the row is missing or not unique, when SysRowVersion
        /// differs (the row was saved again after the caller read it), or when the ownership check
        /// below fails.
        /// </summary>
        public async static Task<VehicleOvernightParking> Validate_Row(VehicleOvernightParking vehicleovernightparking)
        {
            List<VehicleOvernightParking> VehicleOvernightParkings;
            VehicleOvernightParkings = await CRUD.VehicleOvernightParking(vehicleovernightparking.EntryID);
            if (VehicleOvernightParkings == null || VehicleOvernightParkings.Count != 1) throw new Exception("Recourse was not found");
            VehicleOvernightParking vehicleovernightparkingDb = VehicleOvernightParkings[0];
            if (vehicleovernightparkingDb.SysRowVersion != vehicleovernightparking.SysRowVersion) throw new Exception("Recourse version conflict. Someone else changed this data while you were editing");
            // The ownership check runs only when both UpdatedBy and the stored CreatedBy are set
            // and they differ. An edit by the creator, or one where either value is null, goes
            // straight to the return.
            if (vehicleovernightparking.UpdatedBy.HasValue && vehicleovernightparkingDb.CreatedBy.HasValue && vehicleovernightparkingDb.CreatedBy.Value != vehicleovernightparking.UpdatedBy.Value)
            {
                List<UserData> originalUsers;
                // Looks up the creator's user data, filtered by the current session's user ID and
                // session ID. Empty strings are used when those session values are missing.
                originalUsers = await DTO.UserData("WHERE e.EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND e.SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' AND e.UserEntryID_FK=" + vehicleovernightparkingDb.CreatedBy.Value.ToString() + " AND e.SysRowIsDeleted=" + 0.ToString() + " AND e.SysRowIsActive=" + 1.ToString());
                // If the creator's record is not found, or is inactive or deleted, no manager
                // check is made and the edit is allowed.
                if (originalUsers != null && originalUsers.Count > 0 && originalUsers[0].IsActive && (!originalUsers[0].IsDeleted))
                {
                    DataTable originalUserManager;
                    originalUserManager = await MyCode.Utils.GetDTAsync("SELECT COUNT(EntryID) AS Count FROM [dbo].[sysUsers] WHERE SysRowIsActive=1 AND SysRowIsDeleted=0 AND EntryID=" + vehicleovernightparking.UpdatedBy.Value.ToString() + " AND ManagerUserEntryID_FK=" + vehicleovernightparkingDb.CreatedBy.Value.ToString() + "", false, "", "");
                    // The editor passes only if sysUsers has an active, undeleted row for the
                    // editor whose ManagerUserEntryID_FK is the creator. A count of 0, or an empty
                    // result, throws.
                    if (originalUserManager == null || originalUserManager.Rows.Count == 0 || originalUserManager.Rows[0][0].ToString() == "0") throw new Exception("Recource owner was not found");
                    originalUserManager = null;
                }
                originalUsers = null;
            }
            return vehicleovernightparkingDb;
        }
        /// <summary>
        /// Grows four clause strings together: column list, value list, SET list and key WHERE.
        /// Each piece starts with ', ' or ' AND ', so the leading separator can be cut off when the
        /// call is made.
        /// </summary>
        public async static Task<List<VehicleOvernightParking>> Save_Row(VehicleOvernightParking vehicleovernightparking)
        {
            string InsertFields = "";
            string UniqueWhere = "";
            string ValueStr = "";
            string InsertValues = "";
            string UpdateValues = "";

            // VehicleClassFK is one of the three key columns, so it also joins UniqueWhere.
            // ParkingFee, CurrencyFK and FeeFrequencyFK below go only into the insert and update
            // lists.
            ValueStr = vehicleovernightparking.VehicleClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            UniqueWhere = UniqueWhere + " AND [VehicleClassFK]=" + ValueStr;
            InsertFields += ", [VehicleClassFK]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [VehicleClassFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            UniqueWhere = UniqueWhere + " AND [AddressLocationFK]=" + ValueStr;
            InsertFields += ", [AddressLocationFK]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [AddressLocationFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.ParkingFee.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            InsertFields += ", [ParkingFee]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [ParkingFee]=" + ValueStr;

            ValueStr = vehicleovernightparking.CurrencyFK.ToString().valNull(true);
            InsertFields += ", [CurrencyFK]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [CurrencyFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.FeeFrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            InsertFields += ", [FeeFrequencyFK]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [FeeFrequencyFK]=" + ValueStr;

            // Dates go through ToDateString first. Unlike the numeric and key fields, they call
            // valNull without the true flag.
            ValueStr = MyCode.Utils.ToDateString(vehicleovernightparking.EffectiveDate).valNull();
            UniqueWhere = UniqueWhere + " AND [EffectiveDate]=" + ValueStr;
            InsertFields += ", [EffectiveDate]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [EffectiveDate]=" + ValueStr;

            // CreatedBy and CreatedOn are written to SysRowInsertBy and SysRowInsertTime, and the
            // update list carries them as well.
            ValueStr = vehicleovernightparking.CreatedBy.ToString().valNull(true);
            InsertFields += ", [SysRowInsertBy]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [SysRowInsertBy]=" + ValueStr;

            ValueStr = MyCode.Utils.ToDateString(vehicleovernightparking.CreatedOn).valNull();
            InsertFields += ", [SysRowInsertTime]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [SysRowInsertTime]=" + ValueStr;

            // Modified-by, modified-time and the deleted flag are fixed to NULL, NULL and 0 in
            // both the insert and the update lists, so every save resets them.
            ValueStr = "NULL";
            InsertFields += ", [SysRowModifiedBy]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [SysRowModifiedBy]=" + ValueStr;

            ValueStr = "NULL";
            InsertFields += ", [SysRowModifiedTime]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [SysRowModifiedTime]=" + ValueStr;

            ValueStr = "0";
            InsertFields += ", [SysRowIsDeleted]";
            InsertValues += ", " + ValueStr;
            UpdateValues = UpdateValues + ", [SysRowIsDeleted]=" + ValueStr;

            // Substring(2) strips the leading ', ' and Substring(5) the leading ' AND '. For
            // example, ' AND [VehicleClassFK]=3 AND ...' becomes '[VehicleClassFK]=3 AND ...'.
            SqlDataReader reader = await MyCode.Utils.I("[dbo].[VehicleOvernightParking]", InsertFields.Substring(2), InsertValues.Substring(2), UpdateValues.Substring(2), UniqueWhere.Substring(5).Replace(", [SysRowVersion]=CURRENT_TIMESTAMP", ""));
            return DTO.VehicleOvernightParking(reader);
        }
        /// <summary>
        /// Sends only changed columns. Each new value's text is compared with the stored row's text
        /// returned by Validate_Row, and a column joins the SET list only when the two differ.
        /// </summary>
        public async static Task<List<VehicleOvernightParking>> Update_Row(VehicleOvernightParking vehicleovernightparking)
        {
            string UpdateValues = "";
            string WhereValues = "";
            string ValueStr = "";
            string OldValueStr = "";
            // Validation must come first. It throws on a missing row, a version mismatch or a
            // failed ownership check, so nothing is written in those cases.
            VehicleOvernightParking vehicleovernightparkingDb = await CRUD.Validate_Row(vehicleovernightparking);

            // The WHERE clause holds only EntryID, because the key columns such as VehicleClassFK
            // may themselves be changed below.
            ValueStr = vehicleovernightparking.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            WhereValues = WhereValues + " AND [EntryID]=" + ValueStr;

            ValueStr = vehicleovernightparking.VehicleClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            OldValueStr = vehicleovernightparkingDb.VehicleClassFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [VehicleClassFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            OldValueStr = vehicleovernightparkingDb.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [AddressLocationFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.ParkingFee.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            OldValueStr = vehicleovernightparkingDb.ParkingFee.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [ParkingFee]=" + ValueStr;

            ValueStr = vehicleovernightparking.CurrencyFK.ToString().valNull(true);
            OldValueStr = vehicleovernightparkingDb.CurrencyFK.ToString().valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [CurrencyFK]=" + ValueStr;

            ValueStr = vehicleovernightparking.FeeFrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            OldValueStr = vehicleovernightparkingDb.FeeFrequencyFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [FeeFrequencyFK]=" + ValueStr;

            ValueStr = MyCode.Utils.ToDateString(vehicleovernightparking.EffectiveDate).valNull();
            OldValueStr = MyCode.Utils.ToDateString(vehicleovernightparkingDb.EffectiveDate).valNull();
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [EffectiveDate]=" + ValueStr;

            // UpdatedBy and UpdatedOn map to SysRowModifiedBy and SysRowModifiedTime. Unlike
            // Save_Row, this method never sends CreatedBy or CreatedOn.
            ValueStr = vehicleovernightparking.UpdatedBy.ToString().valNull(true);
            OldValueStr = vehicleovernightparkingDb.UpdatedBy.ToString().valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [SysRowModifiedBy]=" + ValueStr;

            ValueStr = MyCode.Utils.ToDateString(vehicleovernightparking.UpdatedOn).valNull();
            OldValueStr = MyCode.Utils.ToDateString(vehicleovernightparkingDb.UpdatedOn).valNull();
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [SysRowModifiedTime]=" + ValueStr;

            ValueStr = vehicleovernightparking.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            OldValueStr = vehicleovernightparkingDb.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (ValueStr != OldValueStr) UpdateValues = UpdateValues + ", [SysRowIsDeleted]=" + ValueStr;

            // When no column differs, the method returns null rather than an empty list, so
            // callers must check for null.
            if (UpdateValues == "") return null;
            // Substring(2) and Substring(5) drop the leading ', ' and ' AND ' separators from the
            // SET and WHERE text.
            SqlDataReader reader = await MyCode.Utils.K("[dbo].[VehicleOvernightParking]", UpdateValues.Substring(2), WhereValues.Substring(5).Replace(", [SysRowVersion]=CURRENT_TIMESTAMP", ""));
            return DTO.VehicleOvernightParking(reader);
        }
        /// <summary>
        /// Runs Validate_Row first, so a stale SysRowVersion or a failed ownership check throws
        /// before the delete. Returns the int that Utils.M gives back.
        /// </summary>
        public async static Task<int> Delete_Row(VehicleOvernightParking vehicleovernightparking)
        {
            string WhereValues = "";
            string ValueStr = "";
            await CRUD.Validate_Row(vehicleovernightparking);

            ValueStr = vehicleovernightparking.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValueStr)) ValueStr = "NULL";
            WhereValues = WhereValues + " AND [EntryID]=" + ValueStr;

            int rows = await MyCode.Utils.M("[dbo].[VehicleOvernightParking]", WhereValues.Substring(5).Replace(", [SysRowVersion]=CURRENT_TIMESTAMP", ""));
            return rows;
        }

        #endregion
    }
}
