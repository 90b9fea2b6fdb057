/*
 * Reads AppointmentRequestAttachmentType and AppointmentType rows and writes AppointmentType rows
 * for the shared CRUD partial class. Each read overload builds query text from the model's ALL
 * method, sometimes extended with filter or ORDER BY text. It awaits Utils.V on that text and maps
 * the result through the matching DTO method. Insert, update and delete first await
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetCurrentAppointmentType, which
 * reloads the stored row, rejects a stale SysRowVersion and checks whether the caller may change
 * another user's record, before the write goes to Utils.K or Utils.M.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Read Methods

        /// <summary>
        /// Filters on ParentID and passes page 1 and page size 1 to ALL. The id is formatted with
        /// the invariant culture, so its text does not depend on the server locale.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(int pParentID)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL("ParentID=" + pParentID.ToString(System.Globalization.CultureInfo.InvariantCulture), 1, 1)); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }

        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string pWhereClause, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL(pWhereClause, pPageNo, pPageSize)); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }

        /// <summary>
        /// Throws Invalid filter unless IsFilterCondition accepts pOrderBy. It then appends " ORDER
        /// BY ", the column text and pSortOrder as a number after the text ALL returns. For
        /// pOrderBy "Name" and pSortOrder 1 the suffix is " ORDER BY Name 1".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string pWhereClause, string pOrderBy, int pSortOrder, int pPageNo, int pPageSize)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL(pWhereClause, pPageNo, pPageSize) + " ORDER BY " + pOrderBy + " " + pSortOrder.ToString(System.Globalization.CultureInfo.InvariantCulture)); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }

        /// <summary>
        /// Unlike the previous overload, pOrderByClause is appended with no separator or keyword,
        /// so the caller supplies its own leading space and ORDER BY text. It must still pass
        /// IsFilterCondition.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string pWhereClause, int pPageNo, int pPageSize, string pOrderByClause)
        {
            if (!IsFilterCondition(pOrderByClause)) throw new Exception("Invalid filter");
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL(pWhereClause, pPageNo, pPageSize) + pOrderByClause); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }

        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(string pWhereClause, bool isNewWhereClause, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL(pWhereClause, pPageNo, pPageSize)); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }

        /// <summary>
        /// The filter comes from bool.ToString, so it reads "IsDeleted = True" or "IsDeleted =
        /// False" rather than 1 or 0.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentRequestAttachmentType>> AppointmentRequestAttachmentType(bool IsDeleted, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentRequestAttachmentType.ALL("IsDeleted = " + IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), pPageNo, pPageSize)); //async
            return DTO.AppointmentRequestAttachmentType(vDr);
        }
        /// <summary>
        /// Uses an empty filter and the page defaults held in Utils.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType()
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); //async
            return DTO.AppointmentType(vDr);
        }

        /// <summary>
        /// GetCurrentAppointmentType relies on this overload, passing the record's EntryID as
        /// pParentID and expecting exactly one row back.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType(int pParentID)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL("ParentID=" + pParentID.ToString(System.Globalization.CultureInfo.InvariantCulture), 1, 1)); //async
            return DTO.AppointmentType(vDr);
        }

        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType(string pWhereClause, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL(pWhereClause, pPageNo, pPageSize)); //async
            return DTO.AppointmentType(vDr);
        }

        /// <summary>
        /// Same guard as the other ORDER BY overloads, but no sort direction is added: the suffix
        /// is " ORDER BY " followed by pOrderBy as given.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType(string pWhereClause, string pOrderBy, int pPageNo, int pPageSize)
        {
            if (!IsFilterCondition(pOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL(pWhereClause, pPageNo, pPageSize) + " ORDER BY " + pOrderBy); //async
            return DTO.AppointmentType(vDr);
        }

        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType(string pWhereClause, bool isNewWhereClause, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL(pWhereClause, pPageNo, pPageSize)); //async
            return DTO.AppointmentType(vDr);
        }

        public static async System.Threading.Tasks.Task<List<AppointmentType>> AppointmentType(bool IsDeleted, int pPageNo, int pPageSize)
        {
            SqlDataReader vDr = null;
            vDr = await Utils.V(ErpWeb.Services.Models.AppointmentType.ALL("IsDeleted = " + IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), pPageNo, pPageSize)); //async
            return DTO.AppointmentType(vDr);
        }
        #endregion

        #region Insert / Update / Delete

        /// <summary>
        /// Builds four strings in step: x collects column names, val_a the matching values, val_c
        /// column = value pairs, and y an and-joined match condition on AppointmentTypeName only.
        /// CreatedBy and CreatedOn come from the object, while UpdatedBy and UpdatedOn are forced
        /// to null and IsDeleted to 0. Each fragment starts with a separator that is cut off before
        /// the call.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentType>> InsertAppointmentType(AppointmentType pObjAppointmentType)
        {
            await BusinessLogic.ValidateBeforePost(pObjAppointmentType, Utils.CrudAction.Create);
            String x = "", y = "", val = "", val_c = "", val_a = "";
            val = Utils.valNull(pObjAppointmentType.AppointmentTypeName);
            x = x + ", AppointmentTypeName";
            val_a = val_a + ", " + val;
            y = y + " and AppointmentTypeName = " + val;
            val_c = val_c + ",[AppointmentTypeName] = " + val;
            val = Utils.valNull(pObjAppointmentType.CreatedBy.ToString(), true);
            val_a = val_a + ", " + val;
            x = x + ", CreatedBy";
            val_c = val_c + ",[CreatedBy] = " + val;
            val = Utils.valNull(Utils.ToDateString(pObjAppointmentType.CreatedOn));
            val_a = val_a + ", " + val;
            x = x + ", CreatedOn";
            val_c = val_c + ",[CreatedOn] = " + val;
            val = "null";
            val_a = val_a + ", " + val;
            x = x + ", UpdatedBy";
            val_c = val_c + ",[UpdatedBy] = " + val;
            val = "null";
            val_a = val_a + ", " + val;
            x = x + ", UpdatedOn";
            val_c = val_c + ",[UpdatedOn] = " + val;
            val = "0";
            val_a = val_a + ", " + val;
            x = x + ", IsDeleted";
            val_c = val_c + ",[IsDeleted] = " + val;
            // Substring(2) drops the leading ", " from x and val_a, Substring(1) drops the leading
            // comma from val_c, and Substring(5) drops " and " from y. So " and
            // AppointmentTypeName = " + val becomes "AppointmentTypeName = " + val. The Replace
            // collapses any "and 0 = 0 and" sequence to a single and.
            var vDr = await Utils.I("ws_AppointmentType", x.Substring(2), val_a.Substring(2), val_c.Substring(1), y.Substring(5).Replace("and 0 = 0 and", "and"));
            return DTO.AppointmentType(vDr);
        }

        /// <summary>
        /// Sends only the columns whose new valNull text differs from the stored row's, keyed by
        /// EntryID. Only AppointmentTypeName, UpdatedBy, UpdatedOn and IsDeleted are compared, so
        /// no other field is changed here.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AppointmentType>> UpdateAppointmentType(AppointmentType pObjAppointmentType)
        {
            await BusinessLogic.ValidateBeforePost(pObjAppointmentType, Utils.CrudAction.Edit);
            String x = "", y = "", val = "", chk = "";
            AppointmentType objOldAppointmentType;
            // Throws before anything is written if the row is missing, its SysRowVersion differs,
            // or the caller may not edit another user's record.
            objOldAppointmentType = await GetCurrentAppointmentType(pObjAppointmentType);
            val = pObjAppointmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            val = Utils.valNull(val, true);
            y = y + " and [EntryID]=" + val;
            val = Utils.valNull(pObjAppointmentType.AppointmentTypeName);
            chk = Utils.valNull(objOldAppointmentType.AppointmentTypeName);
            if (val != chk) x = x + ",[AppointmentTypeName]=" + val;
            val = Utils.valNull(pObjAppointmentType.UpdatedBy.ToString(), true);
            chk = Utils.valNull(objOldAppointmentType.UpdatedBy.ToString(), true);
            if (val != chk) x = x + ",[UpdatedBy]=" + val;
            val = Utils.valNull(Utils.ToDateString(pObjAppointmentType.UpdatedOn));
            chk = Utils.valNull(Utils.ToDateString(objOldAppointmentType.UpdatedOn));
            if (val != chk) x = x + ",[UpdatedOn]=" + val;
            val = Utils.valNull(pObjAppointmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            chk = Utils.valNull(objOldAppointmentType.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != chk) x = x + ",[IsDeleted]=" + val;
            // When no column changed, nothing is written and the result is null rather than an
            // empty list, so callers must check for null.
            if (x == "") return null;
            // x.Substring(1) drops the leading comma, and y.Substring(5) turns " and [EntryID]=" +
            // val into "[EntryID]=" + val.
            var vDr = await Utils.K("ws_AppointmentType", x.Substring(1), y.Substring(5).Replace("and 0 = 0 and", "and"));
            return DTO.AppointmentType(vDr);
        }

        /// <summary>
        /// Returns whatever Utils.M yields for the delete keyed by EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<Int32> DeleteAppointmentType(AppointmentType pObjAppointmentType)
        {
            await BusinessLogic.ValidateBeforePost(pObjAppointmentType, Utils.CrudAction.Delete);
            AppointmentType objOldAppointmentType;
            // Called so that a missing, changed or protected record stops the delete with an
            // exception before Utils.M runs.
            objOldAppointmentType = await GetCurrentAppointmentType(pObjAppointmentType);
            string x = pObjAppointmentType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(x)) x = "null";
            var i = " and [EntryID]=" + x;
            return await Utils.M("ws_AppointmentType", i.Substring(5).Replace("and 0 = 0 and", "and"));
        }

        /// <summary>
        /// Loads the stored row and enforces three rules in order. Exactly one row must come back,
        /// and its SysRowVersion must equal the client's. When UpdatedBy is set and differs from
        /// the stored CreatedBy, the editor needs permission.
        /// </summary>
        private static async System.Threading.Tasks.Task<AppointmentType> GetCurrentAppointmentType(AppointmentType pObjAppointmentType)
        {
            List<AppointmentType> lstAppointmentType = await CRUD.AppointmentType(pObjAppointmentType.EntryID);
            if (lstAppointmentType == null || lstAppointmentType.Count != 1)
                throw new Exception("The record could not be found.");
            AppointmentType objCurrentAppointmentType = lstAppointmentType[0];
            if (!(objCurrentAppointmentType.SysRowVersion == pObjAppointmentType.SysRowVersion))
                throw new Exception("The record has been changed by another user.");
            // The ownership check runs only when both ids are present and differ. A user editing
            // their own record, or a request with no UpdatedBy, skips it.
            if (pObjAppointmentType.UpdatedBy.HasValue && objCurrentAppointmentType.CreatedBy.HasValue && objCurrentAppointmentType.CreatedBy.Value != pObjAppointmentType.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("UserID=" + pObjAppointmentType.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                // Any non-deleted Config row for the editing user returns early, without calling
                // the permission function.
                if (lstConfig != null && lstConfig.Count > 0) return objCurrentAppointmentType;
                List<UserData> lstUserData = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + objCurrentAppointmentType.CreatedBy.Value.ToString() + "&PageNo=" + 1.ToString() + "&PageSize=" + 1.ToString());
                // The permission function is consulted only when the creator is found and is
                // active and not deleted. Otherwise the row is returned without it.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    DataTable dtPermission = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecordOf(" + pObjAppointmentType.UpdatedBy.Value.ToString() + ", " + objCurrentAppointmentType.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result or a first cell reading 0 denies the change; any other value
                    // allows it.
                    if (dtPermission == null || dtPermission.Rows.Count == 0 || dtPermission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }
            return objCurrentAppointmentType;
        }
        #endregion
    }
}
