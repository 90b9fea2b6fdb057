/*
 * Reads, updates and deletes GalriniaSettings rows and updates EmployeeAgent rows by building SQL
 * text and passing it to Utils helpers, with DTO methods turning each returned reader into a list.
 * The read overloads differ only in the condition they supply: default paging, a key, a name
 * pattern, a checked column filter or a checked filter string. Update and delete first run
 * BusinessLogic.ValidateBeforePost and then ValidateExistingGalriniaSettings, which reloads the
 * stored row and refuses stale or unauthorised changes. The update writes only the columns whose
 * text differs from the stored row.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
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
        #region "Data GET"
        /// <summary>
        /// Passes an empty search text with Utils.PageNumberDefault and Utils.PageSizeDefault, so
        /// the result is limited to the page those defaults select.
        /// </summary>
        public static async Task<List<GalriniaSettings>> GalriniaSettings()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.GalriniaSettings.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GalriniaSettings(rdr);
        }

        public static async Task<List<GalriniaSettings>> GalriniaSettings(int EntryID)
        {
            // The key is formatted with the invariant culture so its text does not depend on the
            // server culture. Rows flagged IsDeleted are excluded, so a soft-deleted record gives
            // an empty list.
            SqlDataReader rdr = await Utils.V("SELECT * FROM GalriniaSettings WHERE (IsDeleted = 0) AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GalriniaSettings(rdr);
        }

        public static async Task<List<GalriniaSettings>> GalriniaSettings(string SettingsName)
        {
            // The 250-character limit is skipped when the value is "undefined" in any letter case.
            // A null value throws at ToLower before any query is built.
            if (SettingsName.ToLower() != "undefined" && SettingsName.Length > 250)
            {
                throw new Exception(Resources.Error_PageLoad2);
            }
            // The name is compared with LIKE, so wildcard characters in it act as patterns rather
            // than literal text.
            SqlDataReader rdr = await Utils.V("SELECT * FROM GalriniaSettings WHERE (IsDeleted = 0) AND SettingsName LIKE " + Utils.SingleQuotesExceptNull(SettingsName));
            return DTO.GalriniaSettings(rdr);
        }

        public static async Task<List<GalriniaSettings>> GalriniaSettings(string q, int page, int pageSize)
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.GalriniaSettings.ALL(q, page, pageSize));
            return DTO.GalriniaSettings(rdr);
        }

        public static async Task<List<GalriniaSettings>> GalriniaSettings(string q, string fieldName, int fieldValue, int page, int pageSize)
        {
            // The column name goes into the SQL as raw text, so it must pass IsColumnName first.
            // The int value is appended as invariant-culture text; for example, "CompanyID" and 5
            // add " AND CompanyID = 5".
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.GalriniaSettings.ALL(q, page, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.GalriniaSettings(rdr);
        }

        public static async Task<List<GalriniaSettings>> GalriniaSettings(string q, int page, int pageSize, string filter)
        {
            // The filter is appended directly after the base query text with nothing inserted
            // between them, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.GalriniaSettings.ALL(q, page, pageSize) + filter);
            return DTO.GalriniaSettings(rdr);
        }
        #endregion

        #region "CRUD Operations"

        /// <summary>
        /// Returns the stored row for T.EntryID or throws. It throws when the key does not match
        /// exactly one undeleted row, and when the stored SysRowVersion differs from the caller's,
        /// which stops a change based on stale data. When the editor is not the creator, any Config
        /// row for the editor allows the change at once. Otherwise, if the creator is found active
        /// and not deleted, a UserHierarchy link from the editor to the creator is required. If
        /// either user ID is null, the checks are skipped.
        /// </summary>
        private static async Task<GalriniaSettings> ValidateExistingGalriniaSettings(GalriniaSettings T)
        {
            var rows = await GalriniaSettings(T.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("The record was not found.");
            var existingRow = rows[0];
            if (existingRow.SysRowVersion != T.SysRowVersion) throw new Exception("The record was changed by another user.");
            if (T.UpdatedBy.HasValue && existingRow.CreatedBy.HasValue && existingRow.CreatedBy.Value != T.UpdatedBy.Value)
            {
                var config = await DTO.Config("SELECT * FROM Config WHERE (UserEntryID = " + T.UpdatedBy.Value.ToString() + ")");
                if (config != null && config.Count > 0) return existingRow;
                var users = await DTO.UserData("EXEC UserData_Get @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @EntryID = " + existingRow.CreatedBy.Value.ToString() + ", @Page = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // COUNT(*) yields one row. A count of "0" means there is no hierarchy link,
                    // and a null or empty table is refused in the same way.
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserHierarchy WHERE (ParentUserID = " + T.UpdatedBy.Value.ToString() + ") AND (ChildUserID = " + existingRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return existingRow;
        }

        /// <summary>
        /// Returns null when no compared column differs, so callers must treat null as "nothing
        /// written".
        /// </summary>
        public static async Task<List<GalriniaSettings>> UpdateGalriniaSettings(GalriniaSettings T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);
            var qryCol = "";
            var qryWhere = "";
            var s1 = "";
            var s2 = "";

            // This must run before the comparisons because existingRow supplies the old value for
            // each field. It can also throw, which stops the update.
            var existingRow = await ValidateExistingGalriniaSettings(T);
            s1 = Utils.valNull(T.EntryID.ToString(CultureInfo.InvariantCulture), true);
            qryWhere = qryWhere + " AND EntryID = " + s1;
            if (Utils.valNull(T.SettingsName) != Utils.valNull(existingRow.SettingsName)) qryCol = qryCol + ", SettingsName = " + Utils.valNull(T.SettingsName);
            // Both sides are turned into text through Utils.valNull before comparing, so a field
            // is written only when its text form differs. A null nullable value gives an empty
            // string from ToString.
            s1 = Utils.valNull(T.UpdatedBy.ToString(), true);
            s2 = Utils.valNull(existingRow.UpdatedBy.ToString(), true);
            if (s1 != s2) qryCol = qryCol + ", UpdatedBy = " + s1;
            s1 = Utils.valNull(Utils.ToDateString(T.UpdatedOn));
            s2 = Utils.valNull(Utils.ToDateString(existingRow.UpdatedOn));
            if (s1 != s2) qryCol = qryCol + ", UpdatedOn = " + s1;
            s1 = Utils.valNull(T.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            s2 = Utils.valNull(existingRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (s1 != s2) qryCol = qryCol + ", IsDeleted = " + s1;
            if (qryCol == "") return null;
            // Each column fragment starts with ", ", and Substring(2) removes the first one. For
            // key 12, qryWhere is " AND EntryID = 12", and Substring(5) leaves "EntryID = 12".
            SqlDataReader rdr = await Utils.K("GalriniaSettings", qryCol.Substring(2), qryWhere.Substring(5).Replace("GalriniaSettings.", ""));
            return DTO.GalriniaSettings(rdr);
        }

        /// <summary>
        /// Runs the same existence, row-version and ownership checks as the update, then deletes by
        /// key and returns the int from Utils.M.
        /// </summary>
        public static async Task<int> DeleteGalriniaSettings(GalriniaSettings T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);
            var qryWhere = "";
            string rowID;
            var existingRow = await ValidateExistingGalriniaSettings(T);
            rowID = T.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(rowID)) rowID = "0";
            qryWhere = qryWhere + " AND EntryID = " + rowID;
            return await Utils.M("GalriniaSettings", qryWhere.Substring(5).Replace("GalriniaSettings.", ""));
        }

        /// <summary>
        /// Does not reload the stored row, so CompanyID and FullName are written on every call. For
        /// AgentID 7, the condition " AND (AgentID = 7)" becomes "(AgentID = 7)" after
        /// Substring(5).
        /// </summary>
        public static async Task<List<EmployeeAgent>> UpdateEmployeeAgent(EmployeeAgent T)
        {
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Edit);

            var qryCol = "";
            var qryWhere = "";
            var s1 = "";
            s1 = Utils.valNull(T.AgentID.ToString(CultureInfo.InvariantCulture), true);
            qryWhere = qryWhere + " AND (AgentID = " + s1 + ")";
            s1 = Utils.valNull(T.CompanyID.ToString(), true);
            qryCol = qryCol + ", CompanyID = " + s1;
            s1 = Utils.valNull(T.FullName);
            qryCol = qryCol + ", FullName = " + s1;
            // The using block disposes the reader once DTO.EmployeeAgent returns, so the mapper
            // must read every row it needs before returning.
            using (SqlDataReader rdr = await Utils.V("UPDATE EmployeeAgent SET " + qryCol.Substring(2) + " WHERE " + qryWhere.Substring(5).Replace("EmployeeAgent.", "")))
            {
                return DTO.EmployeeAgent(rdr);
            }
        }
        #endregion
    }
}
