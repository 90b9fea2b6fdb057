/*
 * Updates, deletes and reads WsTsaRcAPI rows kept in the WsTsaRc table by building SQL fragments
 * for the Utils helpers, with DTO.WsTsaRcAPI returning the typed list. Update and Delete first
 * call BusinessLogic.ValidateBeforePost, then CheckRecordAccess. That guard reloads the row by
 * EntryID through WsTsaRcAPI(int) and throws if the row is missing, has a different SysRowVersion,
 * or was created by another user whom the caller may not edit. The read overloads differ only in
 * how WHERE text, ordering and paging arguments reach Utils.V.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Xml.XPath;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models 
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes only the columns whose formatted new value differs from the stored one, out of
        /// eleven: FunctionName, HttpEndPoint, HttpMethod, XmlRoot, XmlRootUser, XmlRootTrans,
        /// Notes, HttpResponseEndPoint, UpdatedBy, UpdatedOn and IsDeleted. CreatedBy and CreatedOn
        /// are never touched.
        /// </summary>
        public static async Task<List<WsTsaRcAPI>> Update(WsTsaRcAPI obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sqlCols = "";
            string sqlWhere = "";
            string newValue = "";
            string oldValue = "";

            WsTsaRcAPI dbRcd = await CheckRecordAccess(obj);

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Conditions are collected comma-led and later joined with ' AND '; here there is only
            // the EntryID one.
            sqlWhere = sqlWhere + ",EntryID=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.FunctionName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.FunctionName);
            // Both sides go through valNull, so the comparison is on the SQL text each would
            // produce, not on the raw values.
            if (newValue != oldValue) sqlCols = sqlCols + ", FunctionName=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.HttpEndPoint);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.HttpEndPoint);
            if (newValue != oldValue) sqlCols = sqlCols + ", HttpEndPoint=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.HttpMethod);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.HttpMethod);
            if (newValue != oldValue) sqlCols = sqlCols + ", HttpMethod=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.XmlRoot);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.XmlRoot);
            if (newValue != oldValue) sqlCols = sqlCols + ", XmlRoot=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.XmlRootUser);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.XmlRootUser);
            if (newValue != oldValue) sqlCols = sqlCols + ", XmlRootUser=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.XmlRootTrans);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.XmlRootTrans);
            if (newValue != oldValue) sqlCols = sqlCols + ", XmlRootTrans=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.Notes);
            if (newValue != oldValue) sqlCols = sqlCols + ", Notes=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.HttpResponseEndPoint);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.HttpResponseEndPoint);
            if (newValue != oldValue) sqlCols = sqlCols + ", HttpResponseEndPoint=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sqlCols = sqlCols + ", UpdatedBy=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(obj.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(dbRcd.UpdatedOn));
            if (newValue != oldValue) sqlCols = sqlCols + ", UpdatedOn=" + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(dbRcd.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sqlCols = sqlCols + ", IsDeleted=" + newValue;

            // No differing column means no query is sent and the result is null, not an empty
            // list.
            if (sqlCols == "")
                return null;

            // Substring(2) strips the leading ', ' from the column list. Substring(1) strips the
            // leading comma from the condition, and Replace turns any remaining commas into ' AND
            // '. The table name passed is WsTsaRc, not the class name.
            SqlDataReader oReader = await ErpWeb.Services.MyCode.Utils.K("WsTsaRc", sqlCols.Substring(2), sqlWhere.Substring(1).Replace(",", " AND "));
            return DTO.WsTsaRcAPI(oReader);
        }

        /// <summary>
        /// Shared guard for Update and Delete, returning the stored row. It requires exactly one
        /// row for the EntryID ('Invalid selection' otherwise) and an equal SysRowVersion, so a
        /// copy loaded before someone else's save is rejected.
        /// </summary>
        private static async Task<WsTsaRcAPI> CheckRecordAccess(WsTsaRcAPI obj)
        {
            List<WsTsaRcAPI> data = await WsTsaRcAPI(obj.EntryID);
            if (data == null || data.Count != 1)
                throw new System.Exception("Invalid selection");

            WsTsaRcAPI dbRcd = data[0];

            if (dbRcd.SysRowVersion != obj.SysRowVersion)
                throw new System.Exception("The record has been updated by another user. Please reenter your updates.");

            // Ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (obj.UpdatedBy.HasValue && dbRcd.CreatedBy.HasValue && dbRcd.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // Any Config row for the editor's EntryID with AppKey 'Aps_CMLater' returns the
                // row at once, skipping the rest.
                List<Config> cfg = await DTO.Config("EntryID=" + obj.UpdatedBy.Value.ToString() + " AND AppKey='Aps_CMLater'");

                if (cfg != null && cfg.Count > 0)
                    return dbRcd;

                // Looks for the creator as an active, unlocked, not deleted user of type 'C' and
                // class 'P', matched against the current session values (empty text when absent).
                // COALESCE(ParentEntryID,1)>1 requires a parent id above 1: a null parent becomes
                // 1 and fails, as do 0 and 1.
                List<UserData> usr = await DTO.UserData("UserType='C' AND IsActive=1 AND IsDeleted=0 AND UserClass='P' AND locked=0 AND ForceLogout='N' AND SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND SysSessionId='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' AND EntryID=" + dbRcd.CreatedBy.Value.ToString() + " AND COALESCE(ParentEntryID," + 1.ToString() + ")>" + 1.ToString());

                // If the creator is not found this way, no further check is made and the row is
                // returned.
                if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select PortalID from UserData where (UserType='G' OR (EntryID=" + obj.UpdatedBy.Value.ToString() + " AND (ParentEntryID IS NULL OR ParentEntryID=0))) AND (EntryID=" + dbRcd.CreatedBy.Value.ToString() + ")", false, "", "");
                    // The edit is refused when the PortalID query yields no table, no row, or an
                    // empty first cell.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "")
                        throw new System.Exception("Records cannot be updated by selected user.");
                }
            }
            return dbRcd;
        }

        /// <summary>
        /// Validates with CrudAction.Delete and runs CheckRecordAccess only for its exceptions. It
        /// then passes the table name and the EntryID condition to Utils.M and returns its int.
        /// </summary>
        public static async Task<int> Delete(WsTsaRcAPI obj)
        {
            await BusinessLogic.ValidateBeforePost(obj, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sqlWhere = "";
            string pKey = "";

            await CheckRecordAccess(obj);

            pKey = obj.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(pKey)) pKey = "NULL";
            // For EntryID 42 this gives ',EntryID=42', which Substring(1) turns into 'EntryID=42',
            // leaving no comma for Replace.
            sqlWhere = sqlWhere + ",EntryID=" + pKey;

            int rc = await ErpWeb.Services.MyCode.Utils.M("WsTsaRc", sqlWhere.Substring(1).Replace(",", " AND "));
            return rc;
        }
    
        #region CRUD support methods
        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI()
        {
            // Uses empty WHERE text and the default page number and page size from Utils.
            var oReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsTsaRcAPI.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsTsaRcAPI(oReader);
        }
            
        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(int Id)
        {
            // Passes only a condition on WsTsaRc.EntryID to Utils.V. CheckRecordAccess relies on
            // this overload to reload a single row.
            var oReader = await ErpWeb.Services.MyCode.Utils.V("WsTsaRc.EntryID=" + Id.ToString(CultureInfo.InvariantCulture));
            return DTO.WsTsaRcAPI(oReader);
        }

        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(string orderBy)
        {
            // An orderBy longer than 250 characters throws, and a null orderBy throws
            // NullReferenceException at ToLower.
            if (orderBy.ToLower() != "" && orderBy.Length > 250)
                throw new System.Exception("Invalid Parameter Length");

            // The text passed is '1=1' followed by orderBy as formatted by
            // Utils.SingleQuotesExceptNull.
            var oReader = await ErpWeb.Services.MyCode.Utils.V("1=1" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(orderBy));
            return DTO.WsTsaRcAPI(oReader);
        }

        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(string sqlWhere, int pageNo, int pageSize)
        {
            // ALL takes the page number before the page size, in the same order as this signature.
            var oReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsTsaRcAPI.ALL(sqlWhere, pageNo, pageSize));
            return DTO.WsTsaRcAPI(oReader);
        }

        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(string sqlWhere, string orderBy, int BoundedToUserID, int RowsPerPage, int PageNo)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // orderBy must pass IsFilterCondition and is joined as an AND condition after the ALL
            // text. COALESCE(BoundedToUserID,1) counts a null BoundedToUserID as 1: with an
            // argument of 1, rows with null are included; with 5, only rows bound to 5 are.
            var oReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsTsaRcAPI.ALL(sqlWhere, PageNo, RowsPerPage) + " AND " + orderBy + " AND COALESCE(BoundedToUserID,1)=" + BoundedToUserID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsTsaRcAPI(oReader);
        }

        public static async Task<List<WsTsaRcAPI>> WsTsaRcAPI(string sqlWhere, int RowsPerPage, int PageNo, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            // RowsPerPage and PageNo are reordered into ALL's (page number, page size) order.
            // orderBy is appended with no separator, so it must begin with its own space and
            // keyword.
            var oReader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsTsaRcAPI.ALL(sqlWhere, PageNo, RowsPerPage) + orderBy);
            return DTO.WsTsaRcAPI(oReader);
        }
        #endregion
    }
}
