/*
 * Creates BackupContact rows from raw text, pages and filters BackupContact rows, and inserts,
 * updates and deletes CallType rows. Update and delete pass through CallType(CallType), which
 * reloads the stored row by a parameterised EntryID query and enforces the row-version and
 * cross-user checks. Each result reader is mapped through DTO.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Inserts a contact and maps the OUTPUT columns of the new row. sCellPhone must be "null"
        /// or parse as a long: "12345" passes and "12-34" throws. The email must be "null" or at
        /// most 500 characters. sSqlSuffix is appended after VALUES as is.
        /// </summary>
        public static async Task<List<BackupContact>> CreateBackupContact(string sCellPhone, string sEmail, string sSqlSuffix)
        {
            if (sCellPhone.ToLower() != "null") if (!long.TryParse(sCellPhone, out long _)) throw new Exception("Cell Phone must contain integer only.");
            if (sEmail.ToLower() != "null") if (sEmail.Length > 500) throw new Exception("Length of email can not exceed 500 characters.");

            SqlDataReader res = await MyCode.Utils.V("INSERT BackupContact (CellPhone, Email)"
                + " OUTPUT Inserted.EntryID, Inserted.DateAdded, Inserted.DateModified, Inserted.IsActive, Inserted.IsDeleted, Inserted.CreatedBy, Inserted.CreatedOn, Inserted.UpdatedBy, Inserted.UpdatedOn, Inserted.SysRowVersion"
                + " VALUES (" + sCellPhone + "," + MyCode.Utils.SingleQuotesExceptNull(sEmail) + ")" + sSqlSuffix);

            return DTO.BackupContact(res);
        }

        public static async Task<List<BackupContact>> BackupContact(string sDefaultPageSize, int nPageSize, int nCurrentPage)
        {
            // BackupContact.ALL takes the current page before the page size, the reverse of this
            // method's parameter order.
            SqlDataReader res = await MyCode.Utils.V(Models.BackupContact.ALL(sDefaultPageSize, nCurrentPage, nPageSize));
            return DTO.BackupContact(res);
        }

        public static async Task<List<BackupContact>> BackupContact(string sDefaultPageSize, string sWhere, int nOrderBy, int nPageSize, int nCurrentPage)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            // The integer after ORDER BY is read by SQL Server as a column position. For example,
            // 2 sorts by the second selected column.
            SqlDataReader res = await MyCode.Utils.V(Models.BackupContact.ALL(sDefaultPageSize, nCurrentPage, nPageSize) + " WHERE " + sWhere + " ORDER BY " + nOrderBy.ToString(CultureInfo.InvariantCulture));
            return DTO.BackupContact(res);
        }

        public static async Task<List<BackupContact>> BackupContact(string sDefaultPageSize, int nPageSize, int nCurrentPage, string sFilter)
        {
            // The filter is appended directly after the ALL query once IsFilterCondition accepts
            // it.
            if (!IsFilterCondition(sFilter)) throw new Exception("Invalid filter");
            SqlDataReader res = await MyCode.Utils.V(Models.BackupContact.ALL(sDefaultPageSize, nCurrentPage, nPageSize) + sFilter);
            return DTO.BackupContact(res);
        }

        /// <summary>
        /// Inserts a CallType with audit defaults. Where holds only the CallTypeName match: " and
        /// CallTypeName = &lt;value&gt;" becomes "CallTypeName = &lt;value&gt;" after Substring(5),
        /// and any " OR " is then replaced with " AND ".
        /// </summary>
        public static async Task<List<CallType>> CallTypeInsert(CallType oCallType)
        {
            await BusinessLogic.ValidateBeforePost(oCallType, MyCode.Utils.CrudAction.Create);

            string Fields = "";
            string Insert = "";
            string Values = "";
            string Where = "";
            string Value = "";

            Value = MyCode.Utils.valNull(oCallType.CallTypeName);
            Where = Where + " and CallTypeName = " + Value;
            Insert = Insert + ", " + Value;
            Fields = Fields + ", CallTypeName";
            Values = Values + ", CallTypeName=" + Value;
            Value = MyCode.Utils.valNull(oCallType.CreatedBy.ToString(), true);
            Insert = Insert + ", " + Value;
            Fields = Fields + ", CreatedBy";
            Values = Values + ", CreatedBy=" + Value;
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oCallType.CreatedOn));
            Insert = Insert + ", " + Value;
            Fields = Fields + ", CreatedOn";
            Values = Values + ", CreatedOn=" + Value;
            // New CallType rows get null UpdatedBy and UpdatedOn and IsDeleted 0 regardless of the
            // object.
            Value = "null";
            Insert = Insert + ", " + Value;
            Fields = Fields + ", UpdatedBy";
            Values = Values + ", UpdatedBy=" + Value;
            Value = "null";
            Insert = Insert + ", " + Value;
            Fields = Fields + ", UpdatedOn";
            Values = Values + ", UpdatedOn=" + Value;
            Value = "0";
            Insert = Insert + ", " + Value;
            Fields = Fields + ", IsDeleted";
            Values = Values + ", IsDeleted=" + Value;

            SqlDataReader oSqlDataReader = await MyCode.Utils.I("CallType", Fields.Substring(2), Insert.Substring(2), Values.Substring(2), Where.Substring(5).Replace(" OR ", " AND "));

            return DTO.CallType(oSqlDataReader);
        }

        public static async Task<int> CallTypeDelete(CallType oCallType)
        {
            await BusinessLogic.ValidateBeforePost(oCallType, MyCode.Utils.CrudAction.Delete);
            string Where = "";
            CallType oSourceCallType;

            // Called for its checks. A missing, stale or disallowed record throws here before
            // anything is deleted.
            oSourceCallType = await CallType(oCallType);

            string strEntryID = oCallType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "null";
            Where = Where + " and EntryID = " + strEntryID;

            int cnt = await MyCode.Utils.M("CallType", Where.Substring(5).Replace(" OR ", " AND "));

            return cnt;
        }

        /// <summary>
        /// Sends only the fields among CallTypeName, UpdatedBy, UpdatedOn and IsDeleted whose
        /// rendered text differs from the stored row. It returns null without calling Utils.K when
        /// none differ.
        /// </summary>
        public static async Task<List<CallType>> CallTypeUpdate(CallType oCallType)
        {
            await BusinessLogic.ValidateBeforePost(oCallType, MyCode.Utils.CrudAction.Edit);
            string Where = "";
            string Values = "";
            CallType oSourceCallType;
            string Value;
            string SourceValue;

            oSourceCallType = await CallType(oCallType);
            Value = MyCode.Utils.valNull(oCallType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and EntryID = " + Value;

            Value = MyCode.Utils.valNull(oCallType.CallTypeName);
            SourceValue = MyCode.Utils.valNull(oSourceCallType.CallTypeName);
            if (Value != SourceValue) Values = Values + ", CallTypeName=" + Value;
            Value = MyCode.Utils.valNull(oCallType.UpdatedBy.ToString(), true);
            SourceValue = MyCode.Utils.valNull(oSourceCallType.UpdatedBy.ToString(), true);
            if (Value != SourceValue) Values = Values + ", UpdatedBy=" + Value;
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oCallType.UpdatedOn));
            SourceValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oSourceCallType.UpdatedOn));
            if (Value != SourceValue) Values = Values + ", UpdatedOn=" + Value;
            Value = MyCode.Utils.valNull(oCallType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            SourceValue = MyCode.Utils.valNull(oSourceCallType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Value != SourceValue) Values = Values + ", IsDeleted=" + Value;
            if (Values == "") return null;
            SqlDataReader res = await MyCode.Utils.K("CallType", Values.Substring(2), Where.Substring(5).Replace(" OR ", " AND "));

            return DTO.CallType(res);
        }

        /// <summary>
        /// Returns the stored CallType after requiring exactly one row and an equal SysRowVersion.
        /// When UpdatedBy and CreatedBy both have values and differ, it applies the Config,
        /// UserData and fn_GetUserRole checks.
        /// </summary>
        public static async Task<CallType> CallType(CallType oCallType)
        {
            List<CallType> oCallTypes = await CallType(oCallType.EntryID);
            if (oCallTypes == null || oCallTypes.Count != 1) throw new Exception("Concurrency Check : This record does not exist.");
            CallType oRCallType = oCallTypes[0];
            if (oRCallType.SysRowVersion != oCallType.SysRowVersion) throw new Exception("Concurrency Check : This record has been modified before saving.");

            // The nested ifs mean the check runs only when both IDs have values and they are not
            // equal.
            if (oCallType.UpdatedBy != null && oRCallType.CreatedBy != null) if (oRCallType.CreatedBy.Value != oCallType.UpdatedBy.Value)
                {
                    List<Config> oConfigs = await DTO.Config("AND EntryID = " + oCallType.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                    if (oConfigs == null || oConfigs.Count == 0)
                    {
                        List<UserData> oUsers = await DTO.UserData("and EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                            + " and SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")
                            + "' and CreatedBy=" + oRCallType.CreatedBy.Value.ToString()
                            + " and IsActive=" + 1.ToString()
                            + " and dbo.fn_GetUserRole(EntryID)=" + 1.ToString());
                        if (oUsers != null && oUsers.Count > 0 && oUsers[0].IsActive && !oUsers[0].IsDeleted)
                        {
                            System.Data.DataTable oDT = await MyCode.Utils.GetDTAsync("SELECT dbo.fn_GetUserRole(" + oCallType.UpdatedBy.Value.ToString() + ", " + oRCallType.CreatedBy.Value.ToString() + ") as Role", false, "", "");
                            // Access is refused when the role query returns no row, a DBNull, or
                            // the text "null" in its first cell.
                            if (oDT == null || oDT.Rows.Count == 0 || oDT.Rows[0].IsNull(0) || (oDT.Rows[0][0].ToString() == "null"))
                            {
                                throw new Exception("Data Access : You do not have access on this record.");
                            }
                            oDT = null;
                        }
                        oUsers = null;
                    }
                    oConfigs = null;
                }

            return oRCallType;
        }

        public static async Task<List<CallType>> CallType(int nEntryID)
        {
            // EntryID is passed as a SqlParameter rather than concatenated into the query.
            SqlDataReader res = await MyCode.Utils.V("SELECT * FROM CallType WHERE EntryID = @EntryID", new SqlParameter("@EntryID", nEntryID));
            return DTO.CallType(res);
        }
    }
}
