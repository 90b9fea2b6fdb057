/*
 * Maintains attachment-type records for vehicle plate number applications. It reads them by id, by
 * name or in pages, and sends changes and deletes through the
 * spVehiclePlateNumberAppnAttachmentTypeUpdate stored procedure. Both write paths run
 * BusinessLogic.ValidateBeforePost and then GetRecordForUpdate before anything is sent.
 * GetRecordForUpdate reloads the stored row, rejects a stale SysRowVersion and may check the
 * editor's rights against the creator's role. The query methods build SQL text, pass it to Utils.V
 * and map the reader through DTO.VehiclePlateNumberAppnAttachmentType.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region ReadRecord
        /// <summary>
        /// Returns null when no compared field differs from the stored row. Otherwise it returns
        /// the list mapped from what Utils.K gives back for the update procedure.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> ReadRecord(VehiclePlateNumberAppnAttachmentType vehiclePlateNumberAppnAttachmentType)
        {
            // The edit validation runs before this method loads the stored row, so a validation
            // failure throws before the comparison starts.
            await BusinessLogic.ValidateBeforePost(vehiclePlateNumberAppnAttachmentType, CrudAction.Edit);

            // sSPParam carries only the key, while sAuditTrial1 collects Name:value pairs for
            // changed fields. Both start every append with ', ' so the appends look alike, and
            // that prefix is cut off before the call.
            string sSPParam = "";
            string sAuditTrial1 = "";

            // Throws if the row is missing, was changed since the caller read it, or fails the
            // permission check. The returned row is the baseline for every comparison below.
            VehiclePlateNumberAppnAttachmentType vehiclePlateNumberAppnAttachmentType1 = await GetRecordForUpdate(vehiclePlateNumberAppnAttachmentType);

            string sAuditTrial2 = valNull(vehiclePlateNumberAppnAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sSPParam = sSPParam + ", EntryID=" + sAuditTrial2;

            string sAuditTrial3 = valNull(vehiclePlateNumberAppnAttachmentType.VehiclePlateNumberAppnAttachmentTypeName);
            string sAuditTrial4 = valNull(vehiclePlateNumberAppnAttachmentType1.VehiclePlateNumberAppnAttachmentTypeName);
            // Each field is compared as valNull text on both sides, and only the incoming value is
            // recorded.
            if (sAuditTrial3 != sAuditTrial4) sAuditTrial1 = sAuditTrial1 + ", VehiclePlateNumberAppnAttachmentTypeName:" + sAuditTrial3;

            string sAuditTrial5 = valNull(vehiclePlateNumberAppnAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            string sAuditTrial6 = valNull(vehiclePlateNumberAppnAttachmentType1.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            // For example, if only IsRequired changes, sAuditTrial1 ends as ', IsRequired:'
            // followed by valNull's text for the new value.
            if (sAuditTrial5 != sAuditTrial6) sAuditTrial1 = sAuditTrial1 + ", IsRequired:" + sAuditTrial5;

            string sAuditTrial7 = valNull(vehiclePlateNumberAppnAttachmentType.UpdatedBy.ToString(), true);
            string sAuditTrial8 = valNull(vehiclePlateNumberAppnAttachmentType1.UpdatedBy.ToString(), true);
            if (sAuditTrial7 != sAuditTrial8) sAuditTrial1 = sAuditTrial1 + ", UpdatedBy:" + sAuditTrial7;

            // Dates are compared as ToDateString text rather than as raw DateTime values.
            string sAuditTrial9 = valNull(ToDateString(vehiclePlateNumberAppnAttachmentType.UpdatedOn));
            string sAuditTrial10 = valNull(ToDateString(vehiclePlateNumberAppnAttachmentType1.UpdatedOn));
            if (sAuditTrial9 != sAuditTrial10) sAuditTrial1 = sAuditTrial1 + ", UpdatedOn:" + sAuditTrial9;

            string sAuditTrial11 = valNull(vehiclePlateNumberAppnAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string sAuditTrial12 = valNull(vehiclePlateNumberAppnAttachmentType1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sAuditTrial11 != sAuditTrial12) sAuditTrial1 = sAuditTrial1 + ", IsDeleted:" + sAuditTrial11;

            // When nothing changed, no procedure call is made and callers get null, not an empty
            // list.
            if (sAuditTrial1 == "") return null;

            // Substring(2) removes the leading ', ' from both lists. The change list is non-empty
            // here and sSPParam always holds the key, so neither Substring can fail. Any quoted
            // 'Null' in the key list becomes a bare SQL NULL.
            SqlDataReader dataReader = await Utils.K("spVehiclePlateNumberAppnAttachmentTypeUpdate", sAuditTrial1.Substring(2), sSPParam.Substring(2).Replace("'Null'", "NULL"));
            var result = DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
            return result;
        }
        #endregion

        #region ExecuteDelete
        /// <summary>
        /// Executes a Http.Delete request from the UI and forwards to update record
        /// </summary>
        public static async Task<int> ExecuteDelete(VehiclePlateNumberAppnAttachmentType vehiclePlateNumberAppnAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(vehiclePlateNumberAppnAttachmentType, CrudAction.Delete);

            string sAuditTrial1 = "";
            // The reloaded row is not compared here. The call makes a missing, stale or forbidden
            // record throw before the procedure runs.
            VehiclePlateNumberAppnAttachmentType vehiclePlateNumberAppnAttachmentType1 = await GetRecordForUpdate(vehiclePlateNumberAppnAttachmentType);

            string sAuditTrial2 = vehiclePlateNumberAppnAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(sAuditTrial2)) sAuditTrial2 = "";

            // Only the key is sent. For example, EntryID 42 gives ', EntryID=42', which becomes
            // 'EntryID=42' after Substring(2). The integer from Utils.M is returned as is.
            sAuditTrial1 = sAuditTrial1 + ", EntryID=" + sAuditTrial2;

            int result = await Utils.M("spVehiclePlateNumberAppnAttachmentTypeUpdate", sAuditTrial1.Substring(2).Replace("'Null'", "NULL"));
            return result;
        }
        #endregion

        #region VehiclePlateNumberAppnAttachmentType
        /// <summary>
        /// Loads the stored row for the incoming EntryID and guards a write against it. Exactly one
        /// row must come back, and its SysRowVersion must equal the caller's. A role check follows
        /// only when the editor differs from the creator and no earlier exit applies.
        /// </summary>
        private static async Task<VehiclePlateNumberAppnAttachmentType> GetRecordForUpdate(VehiclePlateNumberAppnAttachmentType pVehiclePlateNumberAppnAttachmentType)
        {
            List<VehiclePlateNumberAppnAttachmentType> lVehiclePlateNumberAppnAttachmentType
                                                                             = await CRUD.VehiclePlateNumberAppnAttachmentType(pVehiclePlateNumberAppnAttachmentType.EntryID);
            if (lVehiclePlateNumberAppnAttachmentType == null || lVehiclePlateNumberAppnAttachmentType.Count != 1)
                throw new System.Exception("Record not found");

            VehiclePlateNumberAppnAttachmentType vehiclePlateNumberAppnAttachmentType = lVehiclePlateNumberAppnAttachmentType[0];
            if (!(vehiclePlateNumberAppnAttachmentType.SysRowVersion == pVehiclePlateNumberAppnAttachmentType.SysRowVersion))
                throw new System.Exception("Record has changed");

            // All permission checks are skipped when UpdatedBy or CreatedBy is null, or when the
            // editor is the creator. The .Value calls below are reached only when both are set.
            if (!((pVehiclePlateNumberAppnAttachmentType.UpdatedBy != null && vehiclePlateNumberAppnAttachmentType.CreatedBy != null) &&
                    (pVehiclePlateNumberAppnAttachmentType.UpdatedBy != vehiclePlateNumberAppnAttachmentType.CreatedBy))) return vehiclePlateNumberAppnAttachmentType;


            // A ConfigTable row flagged IsAuthDataSource whose EntryID equals UpdatedBy ends the
            // check with success.
            List<Config> lConfig = await DTO.Config("select * from ConfigTable where IsAuthDataSource='True' and EntryID=" + pVehiclePlateNumberAppnAttachmentType.UpdatedBy.Value.ToString() + "");
            if (lConfig != null && lConfig.Count > 0) return vehiclePlateNumberAppnAttachmentType;//Auth not at database level

            // Looks for an active user row that matches the session's user id and session id and
            // the creator's EntryID. If none is found, or it is inactive or deleted, the record is
            // returned without the role check.
            List<UserData> lUser = await DTO.UserData("Select top 1 * from UserDataTable where IsActive='True' and IsDeleted='False' and UserID='" + Utils.GetSessionValue(Sessions.UserEntryID, "")+ "' and UserSessionValue ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'  and EntryID=" + vehiclePlateNumberAppnAttachmentType.CreatedBy.Value.ToString() + " order by CreatedOn");
            if (lUser == null || !(lUser.Count > 0) || !lUser[0].IsActive || lUser[0].IsDeleted) return vehiclePlateNumberAppnAttachmentType;//user not found or disabled

            // Counts active ExceptionQuery_TableColumns rows whose EntryID equals UpdatedBy and
            // whose name matches a LIKE pattern made of the creator's role name inside '[' and
            // ']'. The role is found through UserLocalTable and UserRoleTable from the creator's
            // EntryID.
            DataTable dataTable = await Utils.GetDTAsync("Select count(ExceptionQuery_TableColumns.EntryID) from ExceptionQuery_TableColumns where ExceptionQuery_TableColumns.IsActive='True' and ExceptionQuery_TableColumns.IsDeleted='False' and ExceptionQuery_TableColumns.EntryID="
            + pVehiclePlateNumberAppnAttachmentType.UpdatedBy.Value.ToString() + " and ExceptionQuery_TableColumns.ExceptionQuery_TableColumnsName like '%[' + (select UserRoleName from UserRoleTable where UserRoleTable.IsActive='True' and UserRoleTable.IsDeleted='False' and UserRoleTable.EntryID=(Select UserLocalTable.UserRoleTableEntryID from UserLocalTable where UserLocalTable.IsActive='True' and UserLocalTable.IsDeleted='False' and UserLocalTable.EntryID="
            + vehiclePlateNumberAppnAttachmentType.CreatedBy.Value.ToString() + ")) + ']%'", false, "", "");
            // No row, or a count of zero, means no matching exception entry, so the write is
            // refused with an exception.
            if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
            {
                throw new System.Exception("You donot Have permission to Update this record");
            }
            dataTable = null;
            lConfig = null;
            lUser = null;

            return vehiclePlateNumberAppnAttachmentType;
        }

        /// <summary>
        /// Returns the first page of records
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType()
        {
            // Passes an empty query string with the default page number and page size to ALL.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }

        /// <summary>
        /// Returns the record with the given entry id
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(int pEntryID)
        {
            // Looks up the row by key, with the id formatted invariantly. GetRecordForUpdate
            // relies on this to return exactly one row.
            SqlDataReader dataReader = await Utils.V("select * from VehiclePlateNumberAppnAttachmentTypeTable where EntryID=" + pEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }

        /// <summary>
        /// Returns the records with the given name
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string pVehiclePlateNumberAppnAttachmentTypeName)
        {
            // Names over 150 characters are rejected before any query. A null name throws at
            // ToLower before the length test.
            if (pVehiclePlateNumberAppnAttachmentTypeName.ToLower() != "" && pVehiclePlateNumberAppnAttachmentTypeName.Length > 150)
                throw new System.Exception("VehiclePlateNumberAppnAttachmentTypeName is too long");

            // Exact-match lookup. The name goes through SingleQuotesExceptNull before it is
            // appended to the SQL text.
            SqlDataReader dataReader = await Utils.V("select * from VehiclePlateNumberAppnAttachmentTypeTable where VehiclePlateNumberAppnAttachmentTypeName=" + SingleQuotesExceptNull(pVehiclePlateNumberAppnAttachmentTypeName));
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }

        /// <summary>
        /// Used for Json api calls where page and page size need to be parameterised
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string pQueryString, 
                                                                                                int pPageNum, int pPageSize)
        {
            // Works like the parameterless overload, but the caller chooses the query string, page
            // number and page size.
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachmentType.ALL(pQueryString, pPageNum, pPageSize));
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }

        /// <summary>
        /// Used for Json api calls where page and page size need to be parameterised
        /// and the records are filtered by a column value
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string pQueryString, 
                                                    string pColumnName, int pColumnValue, int pPageNum, int pPageSize)
        {
            // The column name is checked by IsColumnName because it enters the SQL as raw text.
            // The condition is appended after ALL's text; for example, IsRequired with 1 adds '
            // and A.IsRequired=1'.
            if (!IsColumnName(pColumnName)) throw new ArgumentException("Invalid column name.", nameof(pColumnName));
            SqlDataReader dataReader
                = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachmentType.ALL(pQueryString, pPageNum, pPageSize) +
                                                                                                           " and A." + pColumnName + "=" + pColumnValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }
        /// <summary>
        /// Used for Json api calls where queryString, page and page size need to be parameterised
        /// and some sql is passed in from the UI
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string pQueryString, 
                                                                                                                int pPageNum, int pPageSize, string pQueryWhere)
        {
            // pQueryWhere must pass IsFilterCondition. It is then appended unchanged after ALL's
            // text, and this method adds no separator.
            if (!IsFilterCondition(pQueryWhere)) throw new Exception("Invalid filter");
            SqlDataReader dataReader = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnAttachmentType.ALL(pQueryString, pPageNum, pPageSize) +
                pQueryWhere);
            return DTO.VehiclePlateNumberAppnAttachmentType(dataReader);
        }
        #endregion
    }
}
