/*
 * Saves VatPayment and Vehicle records and queries VatPayment rows. SaveVatPayment first runs
 * TakeVatPayment, which loads the stored row and enforces the row version and creator rules, then
 * builds an EntryID condition for a single call. The VatPayment query overloads build SQL from the
 * ALL(...) query or a direct SELECT, checking column names and filter text before concatenation.
 * SaveVehicle validates the vehicle, then uses a local helper to build column, value and
 * assignment lists, keyed by chassis number and ParentFK.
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
        /// Any exception from TakeVatPayment (missing record, stale version, missing authorization)
        /// aborts the save before the condition is built.
        /// </summary>
        public static async Task<int> SaveVatPayment(VatPayment VatPayment)
        {
            string Condition = "", EntryID = "";

            VatPayment VatPaymentBackup = await TakeVatPayment(VatPayment);

            EntryID = VatPayment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
                EntryID = "NULL";
            // Example: Condition " AND EntryID = 42" becomes "EntryID = 42" after Substring(5),
            // and any '' in it becomes NULL.
            Condition = Condition + " AND EntryID = " + EntryID;

            int NewEntryID = await Utils.M(ModifySql.EntryID.ToString(), Condition.Substring(5).Replace("''", "NULL"));
            return NewEntryID;
        }

        /// <summary>
        /// Requires exactly one stored row and a matching SysRowVersion. When the updater is not
        /// the creator, it requires either a qualifying session user row or at least one
        /// authorization record, and it returns the stored row.
        /// </summary>
        private static async Task<VatPayment> TakeVatPayment(VatPayment VatPayment)
        {
            List<VatPayment> objVatPayment = await CRUD.VatPayment(VatPayment.EntryID);
            if (objVatPayment == null || objVatPayment.Count != 1)
                throw new Exception("Record does not exist");
            VatPayment _VatPayment = objVatPayment[0];
            if (_VatPayment.SysRowVersion != VatPayment.SysRowVersion)
                throw new Exception("Record was updated by another user ");
            else if (VatPayment.UpdatedBy.HasValue && _VatPayment.CreatedBy.HasValue && _VatPayment.CreatedBy.Value != VatPayment.UpdatedBy.Value)
            {
                // Filters on the session user id and session id, a role equal to the record's
                // creator id, feature 1, and permission level above 1.
                List<UserData> _UserData = await DTO.UserData("AND ue.[EntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND ue.[SessionID] = " + Utils.GetSessionValue(Sessions.SessionID, "") + " AND ur.[RoleFK] = " + _VatPayment.CreatedBy.Value + " AND r.[FeatureFK] = " + 1 + " AND r.[PermissionLevelFK] >  " + 1);
                // The authorization lookup runs only when no usable user row is found, meaning
                // none came back or it is inactive or deleted. A usable user row skips it.
                if (_UserData == null || _UserData.Count == 0 || !_UserData[0].IsActive || _UserData[0].IsDeleted)
                {
                    // Counts authorizations for this updater and creator pair with IsAuthorized =
                    // 1 and status 1, 2 or 3. A count of "0", an empty result or a null table
                    // raises the exception.
                    DataTable dtAuthorizations = await Utils.GetDTAsync("SELECT COUNT(*) FROM VatPaymentAuthorization WHERE UserEntryFK = " + VatPayment.UpdatedBy
                        + " AND CreatedByFK = " + _VatPayment.CreatedBy + " AND IsAuthorized = 1 AND AuthorizationStatus IN (1,2,3)", false);
                    if (dtAuthorizations == null || dtAuthorizations.Rows.Count == 0 || dtAuthorizations.Rows[0][0].ToString() == "0")
                        throw new Exception("Record was inserted by another user,you cannot modify nor delete it");
                }
            }

            return _VatPayment;
        }

        /// <summary>
        /// Returns the first default page with an empty condition.
        /// </summary>
        public static async Task<List<VatPayment>> VatPayment()
        {
             return DTO.VatPayment(await Utils.V(ErpWeb.Services.Models.VatPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The query text is ModifySql.EntryID followed directly by the id digits.
        /// </summary>
        public static async Task<List<VatPayment>> VatPayment(int EntryID)
        {
             return  DTO.VatPayment(await Utils.V(ModifySql.EntryID + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VatPayment>> VatPayment(string CondCol, string Value)
        {
            // CondCol must pass IsColumnName. Value is appended as given, so the caller supplies
            // it already in SQL form, e.g. a quoted string.
            if (!IsColumnName(CondCol)) throw new ArgumentException("Invalid column name.", nameof(CondCol));
            return  DTO.VatPayment(await Utils.V("SELECT * FROM VatPayment WHERE " + CondCol + " = " + Value));
        }
        public static async Task<List<VatPayment>> VatPayment(string condition, int page, int list)
        {
             return  DTO.VatPayment(await Utils.V(ErpWeb.Services.Models.VatPayment.ALL(condition, page, list)));
        }
        public static async Task<List<VatPayment>> VatPayment(string condition, string CondCol, int Value, int page, int list)
        {
             if (!IsColumnName(CondCol)) throw new ArgumentException("Invalid column name.", nameof(CondCol));
             // Appends " AND <column> = <n>", with the int formatted in the invariant culture.
             return  DTO.VatPayment(await Utils.V(ErpWeb.Services.Models.VatPayment.ALL(condition, page, list) + " AND " + CondCol + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VatPayment>> VatPayment(string condition, int page, int list, string Relation)
        {
             // Relation is appended directly after the ALL(...) query, so it must pass
             // IsFilterCondition first.
             if (!IsFilterCondition(Relation)) throw new Exception("Invalid filter");
             return  DTO.VatPayment(await Utils.V(ErpWeb.Services.Models.VatPayment.ALL(condition, page, list) + Relation));
        }


        public static async Task<List<Vehicle>> SaveVehicle(Vehicle Vehicle)
        {
            // Validation with the Create action runs before any text is built.
            await BusinessLogic.ValidateBeforePost(Vehicle, Utils.CrudAction.Create);

            // Condition collects only ChassisNumber and ParentFK, the pair passed as the row
            // condition. Each of the other three strings collects every field.
            string Fields = "", Condition = "", FieldValues = "", UpdateValues = "";

            // Each call adds the same field to all three lists. After ChassisNumber and TagID,
            // Fields is ", ChassisNumber, TagID" and UpdateValues holds ", ChassisNumber = <v>,
            // TagID = <v>".
            void AddField(string Name, string Value)
            {
                Fields += ", " + Name;
                FieldValues += ", " + Value;
                UpdateValues += ", " + Name + " = " + Value;
            }

            string ChassisNumber = Utils.valNull(Vehicle.ChassisNumber);
            Condition += " AND ChassisNumber = " + ChassisNumber;
            AddField("ChassisNumber", ChassisNumber);
            AddField("TagID", Utils.valNull(Vehicle.TagID));
            AddField("VehicleTypeFK", Utils.valNull(Vehicle.VehicleTypeFK.ToString(CultureInfo.InvariantCulture), true));
            AddField("VehicleModelFK", Utils.valNull(Vehicle.VehicleModelFK.ToString(CultureInfo.InvariantCulture), true));
            AddField("VehicleColorFK", Utils.valNull(Vehicle.VehicleColorFK.ToString(), true));
            AddField("IsPrivateUse", Utils.valNull(Vehicle.IsPrivateUse.ToString(CultureInfo.InvariantCulture), true));
            AddField("RegistrationNumber", Utils.valNull(Vehicle.RegistrationNumber));
            AddField("EngineNumber", Utils.valNull(Vehicle.EngineNumber));
            AddField("SeatingCapacity", Utils.valNull(Vehicle.SeatingCapacity.ToString(), true));
            AddField("DateImported", Utils.valNull(Utils.ToDateString(Vehicle.DateImported)));
            // A null CifValue becomes an empty string before valNull, because ?. yields null and
            // ?? replaces it with "".
            AddField("CifValue", Utils.valNull(Vehicle.CifValue?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            AddField("CurrencyFK", Utils.valNull(Vehicle.CurrencyFK.ToString(), true));
            AddField("CustomsDutyFK", Utils.valNull(Vehicle.CustomsDutyFK.ToString(), true));
            AddField("IsRightHandDrive", Utils.valNull(Vehicle.IsRightHandDrive.ToString(CultureInfo.InvariantCulture), true));
            AddField("Notes", Utils.valNull(Vehicle.Notes));
            AddField("CreatedBy", Utils.valNull(Vehicle.CreatedBy.ToString(), true));
            AddField("CreatedOn", Utils.valNull(Utils.ToDateString(Vehicle.CreatedOn)));
            // Every save writes NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted, whatever the
            // vehicle carries.
            AddField("UpdatedBy", "NULL");
            AddField("UpdatedOn", "NULL");
            AddField("IsDeleted", "0");
            AddField("YearOfManufacture", Utils.valNull(Vehicle.YearOfManufacture.ToString(), true));

            // ParentFK is added last, both to the condition and to the field lists.
            string strParentFK = Utils.valNull(Vehicle.ParentFK.ToString(), true);
            Condition += " AND ParentFK = " + strParentFK;
            AddField("ParentFK", strParentFK);

            // Substring(2) removes the leading ", " from each list, and Substring(5) removes " AND
            // " from the condition. The Replace turns an empty quoted literal such as
            // "ChassisNumber = ''" into "ChassisNumber = NULL".
            SqlDataReader Reader = await Utils.I("Vehicle", Fields.Substring(2), FieldValues.Substring(2), UpdateValues.Substring(2), Condition.Substring(5).Replace("''", "NULL"));
            return DTO.Vehicle(Reader);
        }

    }
}
