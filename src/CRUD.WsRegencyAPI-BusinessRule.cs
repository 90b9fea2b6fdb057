/*
 * Loads, lists, creates and edits WsRegencyAPI and BusinessRule rows by building SQL text for
 * MyCode.Utils helpers, with DTO methods turning each returned reader into typed lists. Edits
 * follow one order: validate the incoming object, fetch the stored row and require exactly one
 * with an unchanged SysRowVersion, then compare field by field so only changed columns are
 * written. GetWsRegencyAPIForUpdate adds user checks when the updater is not the creator. The
 * create path writes fixed audit values instead of taking them from the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region WsRegencyAPI

        /// <summary>
        /// Returns the stored WsRegencyAPI that v edits, or throws if it is missing, has changed
        /// since v was read, or the updater fails the rule check below.
        /// </summary>
        public static async Task<WsRegencyAPI> GetWsRegencyAPIForUpdate(WsRegencyAPI v)
        {
            List<WsRegencyAPI> Result = await WsRegencyAPI(v.EntryID); 

            // Zero rows and more than one row are treated alike, so the EntryID must identify a
            // single record.
            if (Result == null || Result.Count != 1)
                throw new Exception("WsRegencyAPI record is not found to update.");

            WsRegencyAPI o = Result[0];

            // A differing SysRowVersion means the row was saved again after v was loaded, so the
            // edit is refused rather than overwriting that save.
            if (o.SysRowVersion != v.SysRowVersion)
                throw new Exception("Please reload WsRegencyAPI; its record has changed since last load.");

            // The user checks run only when UpdatedBy and CreatedBy are both set and differ; a
            // creator editing their own row, or a row missing either value, goes straight to the
            // return.
            if (v.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != v.UpdatedBy.Value)
            {

                // If the Config lookup keyed on the updater's EntryID yields any row, the stored
                // record is returned at once and the later checks do not run.
                List<Config> SendEmailReplyTo = await DTO.Config("Select Top 1 Email as value from UserData Where  EntryID=" + v.UpdatedBy.Value.ToString() + "");
                if (SendEmailReplyTo != null && SendEmailReplyTo.Count > 0)
                    return o;

                // Looks for an active, undeleted UserData row for the session user and session id
                // whose UserRole equals the creator; single quotes in the session id are doubled
                // inside the literal. Without such a row the stored record is returned and
                // UserRule is not consulted.
                List<UserData> UserRRAccessList = await DTO.UserData("Select * from UserData Where  EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionObject='" + ("" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).Replace("'", "''") + "' AND UserRole= " + o.CreatedBy.Value.ToString() + " AND IsActive= " + 1.ToString() + " AND IsDeleted=  " + 0.ToString());
                if (UserRRAccessList == null || UserRRAccessList.Count <= 0 || !UserRRAccessList[0].IsActive || UserRRAccessList[0].IsDeleted)
                    return o;

                // isnull makes a null IsActive count as inactive and a null IsDeleted count as
                // deleted, so such UserRule rows never match.
                DataTable dataTable1 = await MyCode.Utils.GetDTAsync("Select top 1 * from UserRule Where  UserEntryFK=" + v.UpdatedBy.Value.ToString() + " AND CompanyFK=" + o.CreatedBy.Value.ToString() + " AND  isnull(IsActive,0)=1 AND isnull(IsDeleted,1)= 0", false, "", "");
                // No rule row, or a first column whose text is "0", throws; any other first-column
                // value lets the edit go ahead.
                if (dataTable1 == null || dataTable1.Rows.Count == 0 || dataTable1.Rows[0][0].ToString() == "0")
                    throw new Exception("Your un-authorized; please request to the creator as email is sent");
                dataTable1 = null;

                SendEmailReplyTo = null;
                UserRRAccessList = null;
            }

            return o;
        }

        public static async Task<List<WsRegencyAPI>> WsRegencyAPI(string FilterWhereClause, int PageNo = 1, int PageSize = 25)
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ALL(FilterWhereClause, PageNo, PageSize));
            return DTO.WsRegencyAPI(reader);
        }

        public static async Task<List<WsRegencyAPI>> WsRegencyAPI(int EntryID)
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ID(EntryID));
            return DTO.WsRegencyAPI(reader);
        }

        /// <summary>
        /// The key text is rejected when longer than 250 characters.
        /// </summary>
        public static async Task<List<WsRegencyAPI>> WsRegencyAPIByPK(string _DataItem)
        {
            if (_DataItem.ToLower() != "" && _DataItem.Length > 250)
                throw new Exception("PrimaryKeyValues in WHERE clause string seems incorrect. Exceeds maximum length for the field.");

            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ByPK(_DataItem));
            return DTO.WsRegencyAPI(reader);
        }

        /// <summary>
        /// Reads the first unfiltered page using the page number and size defaults from
        /// MyCode.Utils.
        /// </summary>
        public static async Task<List<WsRegencyAPI>> WsRegencyAPI()
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.WsRegencyAPI(reader);
        }

        public static async Task<List<WsRegencyAPI>> WsRegencyAPI(string FilterWhereClause, string Column, int Value, int PageNo, int PageSize)
        {
            // Column and Value are appended right after the ALL query text with nothing in
            // between, so Column has to carry its own keyword and operator; Value is written
            // invariantly, so -5 stays -5 in any culture.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ALL(FilterWhereClause, PageNo, PageSize) + "" + Column + "" + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WsRegencyAPI(reader);
        }

        public static async Task<List<WsRegencyAPI>> WsRegencyAPI(string FilterWhereClause, int PageNo, int PageSize, string AdditionalClause)
        {
            // AdditionalClause is appended only after IsFilterCondition accepts it; otherwise the
            // call throws before any query is built.
            if (!IsFilterCondition(AdditionalClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.WsRegencyAPI.ALL(FilterWhereClause, PageNo, PageSize) + AdditionalClause);
            return DTO.WsRegencyAPI(reader);
        }

        #endregion


        #region  Business Roles

        /// <summary>
        /// Inserts a BusinessRule after create validation. Four strings grow together: the column
        /// list fName, the value list paras, the column=value pairs sharp and the condition
        /// updateClause, each entry carrying a leading separator trimmed at the end. Only Rulename
        /// enters updateClause.
        /// </summary>
        public static async Task<List<BusinessRule>> BusinessRule(BusinessRule v)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Create);

            string sharp = "", fName = "", fValue = "", paras = "", updateClause = "";

            fValue = MyCode.Utils.valNull(v.Rulename);
            updateClause += " AND Rulename=" + fValue;
            fName += ", Rulename ";
            paras += ", " + fValue;

            sharp += ", Rulename=" + fValue;


            fValue = MyCode.Utils.valNull(v.WhyNeeded);
            fName += ", WhyNeeded ";
            paras += ", " + fValue;

            sharp += ", WhyNeeded=" + fValue;


            fValue = MyCode.Utils.valNull(v.CreatedBy.ToString(), true);
            fName += ", CreatedBy ";
            paras += ", " + fValue;

            sharp += ", CreatedBy=" + fValue;


            fValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(v.CreatedOn));
            fName += ", CreatedOn ";
            paras += ", " + fValue;

            sharp += ", CreatedOn=" + fValue;


            // A new rule always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // v holds.
            fValue = "null";
            fName += ", UpdatedBy ";
            paras += ", " + fValue;

            sharp += ", UpdatedBy=" + fValue;


            fValue = "null";
            fName += ", UpdatedOn ";
            paras += ", " + fValue;

            sharp += ", UpdatedOn=" + fValue;


            fValue = "0";
            fName += ", IsDeleted ";
            paras += ", " + fValue;

            sharp += ", IsDeleted=" + fValue;


            fValue = MyCode.Utils.valNull(v.ACLRoleFK.ToString(), true);
            fName += ", ACLRoleFK ";
            paras += ", " + fValue ;

            sharp += ", ACLRoleFK=" + fValue;


            // Substring(2) drops the leading ", " from each list and Substring(5) drops the
            // leading " AND ", so " AND Rulename=X" becomes "Rulename=X"; the Replace removes any
            // further " AND".
            SqlDataReader reader = await MyCode.Utils.I("BusinessRules", fName.Substring(2), paras.Substring(2), sharp.Substring(2), updateClause.Substring(5).Replace(" AND",""));
            List<BusinessRule> Result = DTO.BusinessRule(reader);
            return Result;
        }

        /// <summary>
        /// Edits a BusinessRule: after edit validation and GetBusinessRuleForUpdate, each column is
        /// compared with the stored row as valNull text and only differing ones go into sharp.
        /// CreatedBy and CreatedOn are never compared, so an edit cannot change them.
        /// </summary>
        public static async Task<List<BusinessRule>> BusinessRule(BusinessRule v, bool reInsert)
        {
            await BusinessLogic.ValidateBeforePost(v, MyCode.Utils.CrudAction.Edit);

            string sharp = "", fValue = "", updateClause = "";

            BusinessRule o = await GetBusinessRuleForUpdate(v);

            fValue = MyCode.Utils.valNull(v.EntryID.ToString(), true);
            // EntryID alone forms the condition; Substring(5) later turns " AND EntryID=7" into
            // "EntryID=7".
            updateClause += " AND EntryID=" + fValue ;

            fValue = MyCode.Utils.valNull(v.Rulename);
            string oldValue = MyCode.Utils.valNull(o.Rulename);
            if (fValue != oldValue)
                sharp += ", Rulename=" + fValue;

            fValue = MyCode.Utils.valNull(v.WhyNeeded);
            oldValue = MyCode.Utils.valNull(o.WhyNeeded);
            if (fValue != oldValue)
                sharp += ", WhyNeeded=" + fValue;

            fValue = MyCode.Utils.valNull(v.UpdatedBy.ToString(), true);
            oldValue = MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
            if (fValue != oldValue)
                sharp += ", UpdatedBy=" + fValue;

            fValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(v.UpdatedOn));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.UpdatedOn));
            if (fValue != oldValue)
                sharp += ", UpdatedOn=" + fValue;

            fValue = MyCode.Utils.valNull(v.IsDeleted.ToString(), true);

            oldValue = MyCode.Utils.valNull(o.IsDeleted.ToString(), true);

            if (fValue != oldValue)
                sharp += ", IsDeleted=" + fValue;


            fValue = MyCode.Utils.valNull(v.ACLRoleFK.ToString(), true);
            oldValue = MyCode.Utils.valNull(o.ACLRoleFK.ToString(), true);
            if (fValue != oldValue)
                sharp += ", ACLRoleFK=" + fValue;

            
            // When no column differs nothing is written and null, not an empty list, is returned.
            if (sharp == "")
                return null;

            SqlDataReader reader = await MyCode.Utils.K("BusinessRules", sharp.Substring(2),updateClause.Substring(5).Replace(" AND","")); 

       
            List<BusinessRule> Result = DTO.BusinessRule(reader);
            return Result;
        }
        #endregion

    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored BusinessRule that item changes: it must still be there once, and unchanged since item was read
        /// (the row-version check of the other CRUD checks).
        /// </summary>
        private static async System.Threading.Tasks.Task<BusinessRule> GetBusinessRuleForUpdate(BusinessRule item)
        {
            System.Collections.Generic.List<BusinessRule> rows = await CRUD.BusinessRule(item.EntryID);
            if (rows == null || rows.Count != 1)
                throw new System.Exception(global::A.OTWB.B(1492669));
            BusinessRule row = rows[0];
            if (row.SysRowVersion != item.SysRowVersion)
                throw new System.Exception(global::A.OTWB.B(1492740));
            return row;
        }
    }
}
