/*
 * Deletes, verifies and reads maintenance types, and inserts parking zone coverage rows.
 * MaintenanceTypeForUpdate is the shared gate. It reloads the row through MaintenanceType(int),
 * rejects a missing row or a changed SysRowVersion, and applies config and user-association checks
 * when another user is updating. MaintenanceTypeDelete and the Edit method for maintenance types
 * both call it before writing. The read overloads differ only in the text they pass to Utils.V;
 * each casts the reader to SqlDataReader and maps it with DTO.MaintenanceType. ParkingZoneCoverage
 * validates the item for Create and builds four parallel strings for the insert call.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Data;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;



namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<int> MaintenanceTypeDelete(MaintenanceType MaintenanceType)
        {
            // Delete validation runs first. MaintenanceTypeForUpdate then throws if the row is
            // missing, stale or not editable by UpdatedBy, so Utils.M is reached only after all of
            // these pass. Its int result is returned unchanged.
            await BusinessLogic.ValidateBeforePost(MaintenanceType, Utils.CrudAction.Delete);
            string ColumnNamesSetFirstPart;
            string x;
            ColumnNamesSetFirstPart = "";
            x = "";
            MaintenanceType MaintenanceTypeOld;
            MaintenanceType MaintenanceTypeSP;
            // This call enforces the row-version and rights checks before the delete text is
            // built.
            MaintenanceTypeSP = await MaintenanceTypeForUpdate(MaintenanceType);
            MaintenanceTypeOld = MaintenanceTypeSP;
            MaintenanceTypeSP = null;
            x = MaintenanceType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(x))
                x = "null";
            ColumnNamesSetFirstPart = ColumnNamesSetFirstPart + " AND EntryID = " + x;
            int RowsAffected;
            // Substring(5) removes the leading " AND ", so EntryID 42 gives "EntryID = 42". Any
            // Constants.cComma in that text is then replaced with Constants.cSingleSpace.
            RowsAffected = await Utils.M("MaintenanceType", ColumnNamesSetFirstPart.Substring(5).Replace(Constants.cComma, Constants.cSingleSpace));
            return RowsAffected;
        }


        /// <summary>
        /// Returns the stored row after all checks pass. Only EntryID, SysRowVersion and UpdatedBy
        /// are read from the caller's object.
        /// </summary>
        public static async Task<MaintenanceType> MaintenanceTypeForUpdate(MaintenanceType MaintenanceType)
        {
            List<MaintenanceType> MaintenanceTypes;
            List<MaintenanceType> MaintenanceTypesSP;
            MaintenanceType MaintenanceTypeS;
            MaintenanceTypesSP = await CRUD.MaintenanceType(MaintenanceType.EntryID);
            MaintenanceTypes = MaintenanceTypesSP;
            MaintenanceTypesSP = null;
            // Null or a count other than one throws DTO_GetFailed, so duplicate rows are refused
            // as well as missing ones.
            if (MaintenanceTypes == null || MaintenanceTypes.Count != 1)
                throw new Exception(Constants.ResourceFailureMessage.DTO_GetFailed);
            MaintenanceTypeS = MaintenanceTypes[0];
            // A different SysRowVersion means the row changed after the caller read it, so
            // DTO_NotValidRowVersion is thrown.
            if (MaintenanceTypeS.SysRowVersion != MaintenanceType.SysRowVersion)
                throw new Exception(Constants.ResourceFailureMessage.DTO_NotValidRowVersion);
            // The rights checks apply only when UpdatedBy and the stored CreatedBy both have
            // values and differ.
            if (MaintenanceType.UpdatedBy.HasValue && MaintenanceTypeS.CreatedBy.HasValue && MaintenanceTypeS.CreatedBy.Value != MaintenanceType.UpdatedBy.Value)
            {
                List<Config> ConfigS;
                List<Config> ConfigsSP;
                // The Config key is built from UpdatedBy. A non-empty result skips every further
                // check; a null or empty one leads to the user-association lookup.
                ConfigsSP = await DTO.Config("ADMPLUS_ENABLE_CRD_REUSENEW_BY_USER_" + MaintenanceType.UpdatedBy.Value.ToString() + "_ON");
                ConfigS = ConfigsSP;
                ConfigsSP = null;
                if (ConfigS == null || ConfigS.Count == 0)
                {
                    List<UserData> UserDatas;
                    List<UserData> UserDatasSP;
                    // The condition matches the session user and session against the creator. The
                    // AssocType and AssocCategory enum values enter the text as their GetHashCode
                    // strings, the same conversion used for the comparison below.
                    UserDatasSP = await DTO.UserData("X.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND X.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") + " AND X.RelatedUserFK = " + MaintenanceTypeS.CreatedBy.Value.ToString() + " AND X.AssocType = " + Models.UserData.enumUserDataAssocType.eAlias.GetHashCode().ToString() + " AND X.AssocCategory = " + Models.UserData.enumUserDataAssocCategory.eConnection.GetHashCode().ToString());
                    UserDatas = UserDatasSP;
                    UserDatasSP = null;
                    // Only an active, non-deleted first match leads to the association check.
                    // Otherwise the stored row is returned.
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {
                        DataTable vtbl = new DataTable();
                        DataTable vtblSP;
                        // Rows are ordered by AssocType, then AssocCategory descending, and only
                        // the first row's AssocType is examined.
                        vtblSP = await Utils.GetDTAsync("SELECT X.AssocType FROM sysUserData X WHERE X.Interactive = 1 AND X.RalnotoUserFK = " + MaintenanceType.UpdatedBy.Value.ToString() + " AND X.RelatedUserFK = " + MaintenanceTypeS.CreatedBy.Value.ToString() + " ORDER BY X.AssocType, X.AssocCategory DESC", false, "", "");
                        vtbl = vtblSP;
                        vtblSP = null;
                        // No association row, or a first AssocType equal to eManagerApprover,
                        // refuses the update with DTO_MaintenanceTypeUpdateNotAllowed.
                        if (vtbl == null || vtbl.Rows.Count == 0 || vtbl.Rows[0][0].ToString() == Models.UserData.enumUserDataAssocType.eManagerApprover.GetHashCode().ToString())
                            throw new Exception(Constants.ResourceFailureMessage.DTO_MaintenanceTypeUpdateNotAllowed);
                        vtbl = null;
                    }
                    UserDatas = null;
                }
                ConfigS = null;
            }
            return MaintenanceTypeS;
        }


        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType()
        {
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            // The explicit cast throws InvalidCastException if the reader is any IDataReader other
            // than SqlDataReader. The same cast appears in each reader below.
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }




        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType(int EntryID)
        {
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            // AddByMember supplies the text for a single EntryID. MaintenanceTypeForUpdate relies
            // on this overload returning exactly one row for an existing entry.
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.AddByMember(EntryID));
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }



        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType(string p_sName)
        {
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            // The length test is skipped for the word null in any case. Any other value over 150
            // characters throws DTO_ExceedCountLimit before the name goes through
            // Utils.SingleQuotesExceptNull into ByName.
            if (p_sName.ToLower() != "null" && p_sName.Length > 150)
                throw new Exception(Constants.ResourceFailureMessage.DTO_ExceedCountLimit);
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.ByName(Utils.SingleQuotesExceptNull(p_sName)));
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }




        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType(string p_sName, int p_iPageIndex, int p_iPageSize)
        {
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            // Name, page index and page size go straight into ALL, without the filter checks the
            // overloads below apply.
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.ALL(p_sName, p_iPageIndex, p_iPageSize));
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }




        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType(string p_sName, string p_sFieldName, int p_iFieldValue, int p_iPageIndex, int p_iPageSize)
        {
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            // The field name enters the query as a column, so IsColumnName must accept it. For
            // example, p_sFieldName "IsDeleted" with p_iFieldValue 0 appends " AND IsDeleted = 0".
            if (!IsColumnName(p_sFieldName)) throw new ArgumentException("Invalid column name.", nameof(p_sFieldName));
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.ALL(p_sName, p_iPageIndex, p_iPageSize) + " AND " + p_sFieldName + " = " + p_iFieldValue.ToString(CultureInfo.InvariantCulture));
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }




        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<MaintenanceType>> MaintenanceType(string p_sName, int p_iPageIndex, int p_iPageSize, string p_sOrderBy)
        {
            // p_sOrderBy is appended as is after the ALL text, so it is checked before anything
            // else. A rejected string throws "Invalid filter".
            if (!IsFilterCondition(p_sOrderBy)) throw new Exception("Invalid filter");
            List<MaintenanceType> MaintenanceTypes;
            IDataReader drSP;
            SqlDataReader dr;
            drSP = await Utils.V(ErpWeb.Services.Models.MaintenanceType.ALL(p_sName, p_iPageIndex, p_iPageSize) + p_sOrderBy);
            dr = (SqlDataReader)drSP;
            drSP = null;
            MaintenanceTypes = DTO.MaintenanceType(dr);
            return MaintenanceTypes;
        }




        /// <summary>
        /// CRUD alias
        /// </summary>
        public static async Task<List<ParkingZoneCoverage>> ParkingZoneCoverage(ParkingZoneCoverage ParkingZoneCoverage)
        {
            // Validates for Create, then builds four strings in step: short column codes each
            // ending in =, the values, a second copy of the values, and ColumnNames. ColumnNames
            // joins codes with values for the first three fields only.
            await BusinessLogic.ValidateBeforePost(ParkingZoneCoverage, Utils.CrudAction.Create);
            string ColumnNames;
            string ColumnNamesSetFirstPart;
            string ColumnNamesSetLastPart;
            string ColumnValues;
            ColumnNames = "";
            ColumnNamesSetFirstPart = "";
            ColumnNamesSetLastPart = "";
            ColumnValues = "";
            string x;
            // Foreign keys are formatted with the invariant culture and passed to valNull with
            // true. Dates go through ToDateString first.
            x = Utils.valNull(ParkingZoneCoverage.PrepaidParkingZoneFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames = ColumnNames + "FK" + x;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += "FK=";
            ColumnValues = ColumnValues + "," + x;
            x = Utils.valNull(ParkingZoneCoverage.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            ColumnNames = ColumnNames + ",LFK" + x;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",LFK=";
            ColumnValues = ColumnValues + "," + x;
            x = Utils.valNull(Utils.ToDateString(ParkingZoneCoverage.DateAdded));
            ColumnNames = ColumnNames + ",S" + x;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",S=";
            ColumnValues = ColumnValues + "," + x;
            // From DateRemoved onward, fields add only to the code and value strings and no longer
            // to ColumnNames.
            x = Utils.valNull(Utils.ToDateString(ParkingZoneCoverage.DateRemoved));
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",ST=";
            ColumnValues = ColumnValues + "," + x;
            x = Utils.valNull(ParkingZoneCoverage.Notes);
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",RK=";
            ColumnValues = ColumnValues + "," + x;
            x = Utils.valNull(ParkingZoneCoverage.CreatedBy.ToString(), true);
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",CBY=";
            ColumnValues = ColumnValues + "," + x;
            x = Utils.valNull(Utils.ToDateString(ParkingZoneCoverage.CreatedOn));
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",CR8ON=";
            ColumnValues = ColumnValues + "," + x;
            // The update columns are given Constants.cSingleSpace and the deleted flag
            // Constants.cSingleZero, rather than values from the item.
            x = Constants.cSingleSpace;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",U8BY=";
            ColumnValues = ColumnValues + "," + x;
            x = Constants.cSingleSpace;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",U8ON=";
            ColumnValues = ColumnValues + "," + x;
            x = Constants.cSingleZero;
            ColumnNamesSetLastPart = ColumnNamesSetLastPart + "," + x;
            ColumnNamesSetFirstPart += ",ISD=";
            ColumnValues = ColumnValues + "," + x;
            List<ParkingZoneCoverage> ParkingZoneCoverages;
            IDataReader drSP;
            SqlDataReader dr;
            // Before the call, two characters are cut from the front of the first three strings
            // and five from ColumnNames. Commas in ColumnNames are replaced with
            // Constants.cSingleSpace.
            drSP = await Utils.I("pZ8ParkingZoneCoverageI", ColumnNamesSetFirstPart.Substring(2), ColumnNamesSetLastPart.Substring(2), ColumnValues.Substring(2), ColumnNames.Substring(5).Replace(Constants.cComma, Constants.cSingleSpace));
            dr = (SqlDataReader)drSP;
            drSP = null;
            // The reader is mapped to the list returned to the caller, the same way the other
            // create methods return their results.
            ParkingZoneCoverages = DTO.ParkingZoneCoverage(dr);
            return ParkingZoneCoverages;
        }
    }
}
