/*
 * Handles VehicleModel edits, key-based removal through Utils.M, creation from raw strings, and
 * paged reads for the shared CRUD class. Edit and Delete both run business validation and then
 * Validate. Validate reloads the stored row by EntryID and rejects a changed SysRowVersion. When
 * the editor is not the creator, it also checks group, session and user data before letting the
 * call proceed. Edit compares every field of the posted and stored rows as formatted text and
 * writes only those that differ. The readers query VehicleModel directly or through the
 * VehicleModel.ALL builder and hand the reader to DTO.VehicleModel.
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
        /// <summary>
        /// Edits the item
        /// </summary>
        public static async Task<List<VehicleModel>> Edit(VehicleModel item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string SQLSET = "";
            string SQLWHERE = "";
            string valDB;
            string valReq;
            // Validate must run before the comparison because it supplies itemDB. It throws on a
            // missing row, a version conflict or a failed ownership check.
            VehicleModel itemDB = await CRUD.Validate(item);
            valDB = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The WHERE text starts with " AND ", which Substring(5) removes before the update
            // call.
            SQLWHERE = SQLWHERE + " AND EntryID=" + valDB;
            // valDB holds the posted item's value and valReq the stored one. A column is added to
            // SQLSET only when the two formatted strings differ, and the posted value is the one
            // written. For example, a stored KgWeight of 1200 and a posted 1250 add ", KgWeight="
            // followed by the formatted 1250.
            valDB = Utils.valNull(item.VehicleManufacturerFK.ToString(CultureInfo.InvariantCulture), true);
            valReq = Utils.valNull(itemDB.VehicleManufacturerFK.ToString(CultureInfo.InvariantCulture), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "VehicleManufacturerFK=" + valDB;
            valDB = Utils.valNull(item.ModelName);
            valReq = Utils.valNull(itemDB.ModelName);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "ModelName=" + valDB;
            valDB = Utils.valNull(item.VehicleMakeFK.ToString(), true);
            valReq = Utils.valNull(itemDB.VehicleMakeFK.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "VehicleMakeFK=" + valDB;
            valDB = Utils.valNull(item.FuelTypeFK.ToString(), true);
            valReq = Utils.valNull(itemDB.FuelTypeFK.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "FuelTypeFK=" + valDB;
            // Nullable decimals become an empty string when null, so a null on both sides compares
            // equal and is not written.
            valDB = Utils.valNull(item.FuelCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valReq = Utils.valNull(itemDB.FuelCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "FuelCapacity=" + valDB;
            valDB = Utils.valNull(item.EngineCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valReq = Utils.valNull(itemDB.EngineCapacity?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "EngineCapacity=" + valDB;
            valDB = Utils.valNull(item.KgWeight.ToString(), true);
            valReq = Utils.valNull(itemDB.KgWeight.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "KgWeight=" + valDB;
            valDB = Utils.valNull(item.WheelCount.ToString(), true);
            valReq = Utils.valNull(itemDB.WheelCount.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "WheelCount=" + valDB;
            valDB = Utils.valNull(item.BrandnewPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valReq = Utils.valNull(itemDB.BrandnewPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "BrandnewPrice=" + valDB;
            valDB = Utils.valNull(item.CurrencyFK.ToString(), true);
            valReq = Utils.valNull(itemDB.CurrencyFK.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "CurrencyFK=" + valDB;
            // UpdatedBy and UpdatedOn are compared like any other field, so an unchanged pair adds
            // nothing to SQLSET.
            valDB = Utils.valNull(item.UpdatedBy.ToString(), true);
            valReq = Utils.valNull(itemDB.UpdatedBy.ToString(), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "UpdatedBy=" + valDB;
            valDB = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            valReq = Utils.valNull(Utils.ToDateString(itemDB.UpdatedOn));
            if (valDB != valReq) SQLSET = SQLSET + ", " + "UpdatedOn=" + valDB;
            valDB = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valReq = Utils.valNull(itemDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valDB != valReq) SQLSET = SQLSET + ", " + "IsDeleted=" + valDB;
            // Returns null when nothing differs, which also keeps Substring from failing on an
            // empty SQLSET. Callers must expect null rather than an empty list.
            if (SQLSET == "") return null;
            // Substring(2) drops the first ", " from SQLSET. Any [UserDBAlias] token in the WHERE
            // text is swapped for the value from getSessionUserAndDB.
            SqlDataReader DR = await Utils.K("VehicleModel", SQLSET.Substring(2), SQLWHERE.Substring(5).Replace("[UserDBAlias]", Utils.getSessionUserAndDB()));
            return DTO.VehicleModel(DR);
        }

        /// <summary>
        /// Deletes the item
        /// </summary>
        public static async Task<int> Delete(VehicleModel item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string SQLWHERE = "";
            // Validate throws on a missing row, a stale version or a failed ownership test. Only
            // after it passes is the EntryID condition given to Utils.M, whose count is returned.
            VehicleModel itemDB = await CRUD.Validate(item);
            string entryID = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = Messages.T_0;
            SQLWHERE = SQLWHERE + " AND EntryID=" + entryID;
            int ret = await Utils.M("VehicleModel", SQLWHERE.Substring(5).Replace("[UserDBAlias]", Utils.getSessionUserAndDB()));
            return ret;
        }

        /// <summary>
        /// Checks the datarow version and the access and returns the stored item
        /// </summary>
        public static async Task<VehicleModel> Validate(VehicleModel item)
        {
            List<VehicleModel> l = await CRUD.VehicleModel(item.EntryID);
            // Exactly one stored row must match the EntryID, and its SysRowVersion must equal the
            // posted one.
            if (l == null || l.Count != 1) throw new Exception(Messages.E_NOENTRY);
            VehicleModel itemDB = l[0];
            if (itemDB.SysRowVersion != item.SysRowVersion)
                throw new Exception(Messages.X_POSTED_REJECTED);

            // Ownership checks run only when UpdatedBy and CreatedBy are both set and differ. A
            // matching active Config row for the editor ends them.
            if (item.UpdatedBy != null && itemDB.CreatedBy != null && itemDB.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> userGroup = await DTO.Config("entrytypefk=" + item.UpdatedBy.Value.ToString() + " AND IsActive=1 AND IsDeleted=0");
                if (userGroup == null || userGroup.Count == 0)
                {
                    List<UserData> ud = await DTO.UserData("a.compcode=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND a.sessionid=" + Utils.GetSessionValue(Sessions.SessionID) + " AND userid=" + itemDB.CreatedBy.Value.ToString() + " AND IsActive=" + 1.ToString() + " AND b.IsDeleted=" + 0.ToString());
                    // Only an active, non-deleted user row for the session and creator leads to
                    // the group query. Otherwise the stored row is returned without it.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        DataTable DT = await Utils.GetDTAsync("SELECT EntryID FROM UserData WHERE IsActive=1 AND IsDeleted=0 AND CompCode=" + item.UpdatedBy.Value.ToString() + " UNION SELECT EntryID FROM UserData WHERE IsDeleted=0 AND IsActive=1 AND CompCode=" + itemDB.CreatedBy.Value.ToString() + " AND UserID IN (SELECT EntryID FROM Config WHERE EntryTypeFK=0x05 AND IsDeleted=0 AND IsActive=1)");
                        // The union lists active user entries for the editor, plus those for the
                        // creator whose UserID appears in Config. An empty result, or a first
                        // EntryID equal to the posted CreatedBy, throws E_NOTGROUPMANAGER.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == item.CreatedBy.Value.ToString())
                        {
                            throw new Exception(Messages.E_NOTGROUPMANAGER);
                        }
                        DT = null;
                    }
                    ud = null;
                }
                userGroup = null;
            }

            return itemDB;
        }

        /// <summary>
        /// Gets the specified VehicleModel.
        /// </summary>
        public static async Task<List<VehicleModel>> VehicleModel(int ID)
        {
            // Reads the table directly by key. Validate relies on this list holding exactly one
            // row.
            SqlDataReader DR = await Utils.V("SELECT * FROM VehicleModel WHERE EntryID=" + ID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleModel(DR);
        }

        /// <summary>
        /// Adds a VehicleModel and returns the stored row.
        /// </summary>
        public static async Task<List<VehicleModel>> Add(string VehicleManufacturerFK, string ModelName, string VehicleMakeFK, string FuelTypeFK, string CreatedBy)
        {
            int parsed;
            // Each foreign key string must parse as an int unless, lowercased, it equals
            // Messages.T_0; in that case it is placed in the SQL as given. A ModelName longer than
            // 150 characters is refused under the same exception.
            if (VehicleManufacturerFK.ToLower() != Messages.T_0 && !int.TryParse(VehicleManufacturerFK, out parsed))
            {
                throw new Exception("Invalid VehicleManufacturerFK");
            }
            if (ModelName.ToLower() != Messages.T_0 && ModelName.Length > 150)
            {
                throw new Exception("ModelName is too long");
            }
            if (VehicleMakeFK.ToLower() != Messages.T_0 && !int.TryParse(VehicleMakeFK, out parsed))
            {
                throw new Exception("Invalid VehicleMakeFK");
            }
            if (FuelTypeFK.ToLower() != Messages.T_0 && !int.TryParse(FuelTypeFK, out parsed))
            {
                throw new Exception("Invalid FuelTypeFK");
            }
            // Numeric keys are inserted without quotes, while ModelName and CreatedBy go through
            // SingleQuotesExceptNull. OUTPUT INSERTED.* makes the insert itself return the new
            // row, which is handed to DTO.VehicleModel.
            SqlDataReader DR = await Utils.V("INSERT INTO VehicleModel (VehicleManufacturerFK, ModelName, VehicleMakeFK, FuelTypeFK, CreatedBy) OUTPUT INSERTED.* VALUES (" + VehicleManufacturerFK + ", " + Utils.SingleQuotesExceptNull(ModelName) + ", " + VehicleMakeFK + ", " + FuelTypeFK + ", " + Utils.SingleQuotesExceptNull(CreatedBy) + ")");
            return DTO.VehicleModel(DR);
        }

        /// <summary>
        /// Gets the list of VehicleModels.
        /// </summary>
        public static async Task<List<VehicleModel>> VehicleModels()
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.VehicleModel.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleModel(DR);
        }

        public static async Task<List<VehicleModel>> VehicleModels(string SQLWHERE, int pageStart, int pageSize)
        {
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.VehicleModel.ALL(SQLWHERE, pageStart, pageSize));
            return DTO.VehicleModel(DR);
        }

        /// <summary>
        /// Gets the list of VehicleModels whose field has the given value.
        /// </summary>
        public static async Task<List<VehicleModel>> VehicleModels(string SQLWHERE, string fieldName, int fieldValue, int pageStart, int pageSize)
        {
            // fieldName must pass IsColumnName before it is concatenated; otherwise
            // ArgumentException is thrown and no query runs. The filter is appended after the ALL
            // text with AND.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.VehicleModel.ALL(SQLWHERE, pageStart, pageSize) + " AND " + fieldName + "=" + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleModel(DR);
        }
    }
}
