/*
 * Creates, edits, deletes and searches VehicleInspectionType rows by assembling SQL text and
 * converting readers through DTO.VehicleInspectionType. Create, Edit and Delete each run
 * BusinessLogic.ValidateBeforePost first. Edit and Delete then call GetRecord, which reloads the
 * stored row by EntryID, compares row versions, and checks the caller's rights when the row has a
 * different creator. Edit writes only the columns whose formatted value changed. The lookup
 * overloads differ in where their SQL comes from: the model's ALL builder, the
 * VehicleInspectionType_S procedure, or the vwVehicleInspectionType view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD

    {
        #region Organized functions
        public static async Task<List<VehicleInspectionType>> Create(VehicleInspectionType VRD)
        {
            //Validate record before posting
            await BusinessLogic.ValidateBeforePost(VRD, Utils.CrudAction.Create);


            #region Insert
            // Five accumulators. Field names, field values and name = value pairs share the same
            // order, while the where string carries the name condition alone. Each piece begins
            // with a separator that is trimmed before the call.
            string _UpdateString = "";
            string _WhereString = "";
            string _ReturnOutputValue = "";
            string _FieldString = "";
            string _FieldValue = "";

            // The name is the only field in the condition, so rows are matched by name alone.
            _ReturnOutputValue = Utils.valNull(VRD.VehicleInspectionTypeName);
            _WhereString = _WhereString + " AND VehicleInspectionTypeName = " + _ReturnOutputValue;
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [VehicleInspectionTypeName]";
            _UpdateString = _UpdateString + ", [VehicleInspectionTypeName] = " + _ReturnOutputValue;

            _ReturnOutputValue = Utils.valNull(VRD.CreatedBy.ToString(), true);
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [CreatedBy]";
            _UpdateString = _UpdateString + ", [CreatedBy] = " + _ReturnOutputValue;

            _ReturnOutputValue = Utils.valNull(Utils.ToDateString(VRD.CreatedOn));
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [CreatedOn]";
            _UpdateString = _UpdateString + ", [CreatedOn] = " + _ReturnOutputValue;

            // UpdatedBy and UpdatedOn are always null on creation.
            _ReturnOutputValue = "null";
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [UpdatedBy]";
            _UpdateString = _UpdateString + ", [UpdatedBy] = " + _ReturnOutputValue;

            _ReturnOutputValue = "null";
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [UpdatedOn]";
            _UpdateString = _UpdateString + ", [UpdatedOn] = " + _ReturnOutputValue;

            // IsDeleted is always written from the text "false", not from the posted object. It
            // goes to valNull without the second argument that CreatedBy uses.
            _ReturnOutputValue = Utils.valNull("false");
            _FieldValue = _FieldValue + ", " + _ReturnOutputValue;
            _FieldString = _FieldString + ", [IsDeleted]";
            _UpdateString = _UpdateString + ", [IsDeleted] = " + _ReturnOutputValue;

            // Substring(2) removes the leading ", " from each list and Substring(5) the leading "
            // AND " from the condition. For example, " AND VehicleInspectionTypeName = X" becomes
            // "VehicleInspectionTypeName = X".
            SqlDataReader _SelectSqlDataReader = await Utils.I("VehicleInspectionType", _FieldString.Substring(2), _FieldValue.Substring(2), _UpdateString.Substring(2), _WhereString.Substring(5).Replace("@EntryID,", "@NewID,"));
            return DTO.VehicleInspectionType(_SelectSqlDataReader);
            #endregion
        }


        public static async Task<List<VehicleInspectionType>> Edit(VehicleInspectionType VRD)
        {

            //Validate record before posting
            await BusinessLogic.ValidateBeforePost(VRD, Utils.CrudAction.Edit);

            #region Update

            string _UpdateString = "";
            string _WhereString = "";
            string _NewValue = "";
            string _LastValue = "";

            // This runs before any SQL text is built. Its checks throw on a missing row, a version
            // mismatch or missing rights, and its result is the baseline for the comparisons
            // below.
            var _LastVehicleInspectionType = await GetRecord(VRD);


            _NewValue = Utils.valNull(VRD.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The row is targeted by EntryID alone.
            _WhereString = _WhereString + " AND EntryID = " + _NewValue;
            


            // Each field is formatted the same way on both sides, so only a change in SQL text
            // adds it to the update.
            _NewValue = Utils.valNull(VRD.VehicleInspectionTypeName);
            _LastValue = Utils.valNull(_LastVehicleInspectionType.VehicleInspectionTypeName);
            if (_NewValue != _LastValue)
            {
                _UpdateString = _UpdateString + ", [VehicleInspectionTypeName] = " + _NewValue;
            }


            // Created fields are never compared, so Edit leaves CreatedBy and CreatedOn as stored.
            _NewValue = Utils.valNull(VRD.UpdatedBy.ToString(), true);
            _LastValue = Utils.valNull(_LastVehicleInspectionType.UpdatedBy.ToString(), true);
            if (_NewValue != _LastValue)
            {
                _UpdateString = _UpdateString + ", [UpdatedBy] = " + _NewValue;
            }

            _NewValue = Utils.valNull(Utils.ToDateString(VRD.UpdatedOn));
            _LastValue = Utils.valNull(Utils.ToDateString(_LastVehicleInspectionType.UpdatedOn));
            if (_NewValue != _LastValue)
            {
                _UpdateString = _UpdateString + ", [UpdatedOn] = " + _NewValue;
            }

            _NewValue = Utils.valNull(VRD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _LastValue = Utils.valNull(_LastVehicleInspectionType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_NewValue != _LastValue)
            {
                _UpdateString = _UpdateString + ", [IsDeleted] = " + _NewValue;
            }


            // With nothing changed, no statement runs and null is returned. This also keeps
            // Substring(2) away from an empty string.
            if (_UpdateString == "")
            {
                return null;
            }
            else
            {

                SqlDataReader _UpdateSqlDataReader = await Utils.K("VehicleInspectionType", _UpdateString.Substring(2), _WhereString.Substring(5).Replace("@EntryID,", "@ReturnID,"));
                return DTO.VehicleInspectionType(_UpdateSqlDataReader);
            }
            #endregion
        }

        public static async Task<int> Delete(VehicleInspectionType VRD)
        {
            //Validate record before posting
            await BusinessLogic.ValidateBeforePost(VRD, Utils.CrudAction.Delete);

            string _WhereString = "";
            string _ID = "";

            // Loaded for its checks, which must pass before the delete condition is built.
            VehicleInspectionType _LastVehicleInspectionType = await GetRecord(VRD);


            #region WHERE CONDITION CONSTRUCT

            _ID = VRD.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(_ID))
            {
                _ID = "0";
            }

            _WhereString = _WhereString + " AND EntryID = " + _ID;

            #endregion

            // The integer result from Utils.M is returned unchanged.
            int result = await Utils.M("VehicleInspectionType", _WhereString.Substring(5).Replace(", @EntryID,", ", @ReturnID,"));

            return result;
        }

        /// <summary>
        /// Shared guard for Edit and Delete. Exactly one stored row must match EntryID and its
        /// SysRowVersion must equal the caller's, otherwise it throws with a message asking the
        /// user to refresh.
        /// </summary>
        private static async Task<VehicleInspectionType> GetRecord(VehicleInspectionType VRD)
        {
            List<VehicleInspectionType> VRDs = await VehicleInspectionType(VRD.EntryID);

            if (VRDs is null || VRDs.Count != 1) throw new Exception("GetRecord() found either no record or more than 1 record");

            VehicleInspectionType _Record = VRDs[0];

            if (_Record.SysRowVersion != VRD.SysRowVersion) throw new Exception("This record changed since you opened its window.  Refresh/Reselect the record and try the action again.");
            // Rights are checked only when UpdatedBy and CreatedBy both have values and differ.
            if ((VRD.UpdatedBy.HasValue && _Record.CreatedBy.HasValue) && (_Record.CreatedBy.Value != VRD.UpdatedBy.Value))
            {
                // Any config row found for the updating user returns the record at once, skipping
                // the user and group checks.
                List<Config> _ConfigTable = await DTO.Config("EntryID = " + VRD.UpdatedBy.Value + "");
                List<UserData> UserDataTable = null;
                if (_ConfigTable is null || _ConfigTable.Count == 0)
                {
                    UserDataTable = await DTO.UserData("entry_id = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND SessionGUID = " + Utils.GetSessionValue(Models.Sessions.SessionID, "0") + " AND Company_id = " + _Record.CreatedBy.Value.ToString() + " AND CASE WHEN " + 1 + " > 0 THEN COALESCE(office_id, -1) ELSE " + 1 + " END");
                    // If no active, undeleted user row is found, the record is returned without
                    // running the group query.
                    if (UserDataTable != null && UserDataTable.Count > 0 && (UserDataTable[0].IsActive && !UserDataTable[0].IsDeleted))
                    {
                        DataTable _DataTable = await Utils.GetDTAsync("SELECT CASE WHEN EntryID = " + VRD.UpdatedBy.Value + " THEN 'YES' ELSE 'NO' END FROM EntityGroups WHERE Company_id = " + _Record.CreatedBy.Value.ToString() + "", false, "", "");
                        // Refuses when the query returns nothing or its first row reads NO; YES in
                        // the first row lets the change go on.
                        if (_DataTable == null || (_DataTable.Rows.Count == 0) || _DataTable.Rows[0][0].ToString() == "NO")
                        {
                            throw new Exception("You don't have rights to update or delete records that originated from another application.  Status Code E808.");
                        }
                        _DataTable = null;
                    }
                }
                else
                {
                    return _Record;
                }
                _ConfigTable = null;
                UserDataTable = null;
            }

            return _Record;
        }

        public static async Task<List<VehicleInspectionType>> VehicleInspectionType()
        {
            SqlDataReader _SelectSqlDataReader = await Utils.V(Models.VehicleInspectionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.VehicleInspectionType(_SelectSqlDataReader);
        }

        /// <summary>
        /// Text over 150 characters throws unless it is "all" in any casing: 151 characters of
        /// search text throws, while "ALL" passes. A null argument fails at ToLower.
        /// </summary>
        public async static Task<List<VehicleInspectionType>> VehicleInspectionType(string WhereCondition)
        {
            if (WhereCondition.ToLower() != "all" && WhereCondition.Length > 150)
            {
                throw new Exception("Invalid Search Text, please contact support");
            }

            // The argument goes through Utils.SingleQuotesExceptNull before being appended after
            // the procedure name.
            SqlDataReader _SelectSqlDataReader = await Utils.V("VehicleInspectionType_S " + Utils.SingleQuotesExceptNull(WhereCondition));

            return DTO.VehicleInspectionType(_SelectSqlDataReader);
        }

        /// <summary>
        /// The value is matched against EntryID in the view, and GetRecord calls this with the
        /// record's EntryID.
        /// </summary>
        public static async Task<List<VehicleInspectionType>> VehicleInspectionType(int Company)
        {
            SqlDataReader _SelectSqlDataReader = await Utils.V("SELECT * FROM vwVehicleInspectionType WHERE EntryID = " + Company.ToString(CultureInfo.InvariantCulture) );

            return DTO.VehicleInspectionType(_SelectSqlDataReader);
        }

        /// <summary>
        /// Private paging overload that passes the filter straight to the ALL builder.
        /// </summary>
        private static async Task<List<VehicleInspectionType>> VehicleInspectionType(string WhereCondition, int PageNumber, int RecordCount)
        {
            SqlDataReader _SelectSqlDataReader = await Utils.V(Models.VehicleInspectionType.ALL(WhereCondition, PageNumber, RecordCount));

            return DTO.VehicleInspectionType(_SelectSqlDataReader);
        }


        /// <summary>
        /// Combines a Company_ID filter with a LIKE match on Name. The search text, after
        /// SingleQuotesExceptNull, is placed between % signs inside the quoted pattern, so it
        /// matches anywhere in the name. PageNumber and RecordCount go to the ALL builder
        /// unchanged.
        /// </summary>
        public static async Task<List<VehicleInspectionType>> VehicleInspectionType(string WhereCondition, int PageNumber, int RecordCount,  int EntityID, int Company, int Office)
        {
            try
            {

                string _WhereString = "";


                // The company filter comes first, so both conditions start with AND and the ALL
                // builder receives them as one appended filter.
                _WhereString = _WhereString + " AND Company_ID = " + Company.ToString(CultureInfo.InvariantCulture) ;


                _WhereString = _WhereString + " AND (Name LIKE'%" + Utils.SingleQuotesExceptNull(WhereCondition) + "%')";


                SqlDataReader _SelectSqlDataReader = await Utils.V(Models.VehicleInspectionType.ALL(_WhereString, PageNumber, RecordCount));

                return DTO.VehicleInspectionType(_SelectSqlDataReader);

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        #endregion

    }
}
