/*
 * Writes XSysClientCategory rows and reads XSysGateway rows. Create and Edit first run
 * BusinessLogic.ValidateBeforePost, then grow parallel comma-prefixed strings field by field and
 * trim them before handing them to Utils. Edit first loads the stored record through
 * GetExistingRecord. The XSysGateway(XSysGateway) overload loads one row by EntryID and applies
 * version and ownership checks before returning it. The other XSysGateway overloads build SELECT
 * or EXEC text and map the reader through DTO.XSysGateway.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Four strings grow together: stmt1 lists the columns, stmt2 their values, and
        /// _paramsString the col=value pairs. insertIntoUsernamePasswordResetRequest collects " and
        /// col=value" terms for ParentFK and CategoryName only, and that condition is passed last
        /// to Utils.I. UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
        /// whatever Data holds.
        /// </summary>
        public static async Task<List<XSysClientCategory>> Create(XSysClientCategory Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            string stmt1 = "";
            string stmt2 = "";
            string columnValue = "";
            string _paramsString = "";
            string insertIntoUsernamePasswordResetRequest = "";
            // Each value is computed once and reused, so a field's text is identical in the value
            // list, the pair list and the condition.
            columnValue = Utils.valNull(Data.ParentFK.ToString(), true);
            stmt1 = stmt1 + ",ParentFK";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",ParentFK=" + columnValue;
            insertIntoUsernamePasswordResetRequest = insertIntoUsernamePasswordResetRequest + " and ParentFK=" + columnValue;
            columnValue = Utils.valNull(Data.CategoryName);
            stmt1 = stmt1 + ",CategoryName";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",CategoryName=" + columnValue;
            insertIntoUsernamePasswordResetRequest = insertIntoUsernamePasswordResetRequest + " and CategoryName=" + columnValue;
            columnValue = Utils.valNull(Data.CreatedBy.ToString(), true);
            stmt1 = stmt1 + ",CreatedBy";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",CreatedBy=" + columnValue;
            columnValue = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
            stmt1 = stmt1 + ",CreatedOn";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",CreatedOn=" + columnValue;
            columnValue = "null";
            stmt1 = stmt1 + ",UpdatedBy";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",UpdatedBy=" + columnValue;
            columnValue = "null";
            stmt1 = stmt1 + ",UpdatedOn";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",UpdatedOn=" + columnValue;
            columnValue = "0";
            stmt1 = stmt1 + ",IsDeleted";
            stmt2 = stmt2 + "," + columnValue;
            _paramsString = _paramsString + ",IsDeleted=" + columnValue;
            // Substring(1) drops the leading comma and Substring(5) drops the leading " and ". For
            // example, ",ParentFK,CategoryName,..." becomes "ParentFK,CategoryName,...", and the
            // condition starts at "ParentFK=".
            System.Data.SqlClient.SqlDataReader reader = await Utils.I("XSysClientCategory", stmt1.Substring(1), stmt2.Substring(1), _paramsString.Substring(1), insertIntoUsernamePasswordResetRequest.Substring(5).Replace(",@", ",")); ;
            return DTO.XSysClientCategory(reader);
        }
        /// <summary>
        /// Loads the stored record via GetExistingRecord, which throws if the row is missing, its
        /// SysRowVersion differs or the editor is refused. It then writes only the fields whose
        /// valNull text changed. ParentFK, CategoryName, UpdatedBy, UpdatedOn and IsDeleted are
        /// compared; CreatedBy and CreatedOn are not.
        /// </summary>
        public static async Task<List<XSysClientCategory>> Edit(XSysClientCategory Data)
        {
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string stmt1 = "";
            string stmt2 = "";
            string columnValue = "";
            string storedColumnValue = "";
            XSysClientCategory xSysClientCategoryValueBefore = await GetExistingRecord(Data);
            columnValue = Utils.valNull(Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // stmt2 carries only the EntryID key, while stmt1 collects the changed col=value
            // pairs.
            stmt2 = stmt2 + ",EntryID=" + columnValue;
            columnValue = Utils.valNull(Data.ParentFK.ToString(), true);
            storedColumnValue = Utils.valNull(xSysClientCategoryValueBefore.ParentFK.ToString(), true);
            if (columnValue != storedColumnValue) stmt1 = stmt1 + ",ParentFK=" + columnValue;
            columnValue = Utils.valNull(Data.CategoryName);
            storedColumnValue = Utils.valNull(xSysClientCategoryValueBefore.CategoryName);
            if (columnValue != storedColumnValue) stmt1 = stmt1 + ",CategoryName=" + columnValue;
            columnValue = Utils.valNull(Data.UpdatedBy.ToString(), true);
            storedColumnValue = Utils.valNull(xSysClientCategoryValueBefore.UpdatedBy.ToString(), true);
            if (columnValue != storedColumnValue) stmt1 = stmt1 + ",UpdatedBy=" + columnValue;
            columnValue = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
            storedColumnValue = Utils.valNull(Utils.ToDateString(xSysClientCategoryValueBefore.UpdatedOn));
            if (columnValue != storedColumnValue) stmt1 = stmt1 + ",UpdatedOn=" + columnValue;
            columnValue = Utils.valNull(Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            storedColumnValue = Utils.valNull(xSysClientCategoryValueBefore.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (columnValue != storedColumnValue) stmt1 = stmt1 + ",IsDeleted=" + columnValue;
            // When nothing changed, Utils.K is not called and the result is null, not an empty
            // list.
            if (stmt1 == "") return null;
            System.Data.SqlClient.SqlDataReader reader = await Utils.K("XSysClientCategory", stmt1.Substring(1), stmt2.Substring(1).Replace(",@", ",")); ;
            return DTO.XSysClientCategory(reader);
        }
        /// <summary>
        /// Re-reads the row by EntryID and throws unless exactly one row comes back with the
        /// caller's SysRowVersion. If the caller's UpdatedBy differs from the row's CreatedBy, a
        /// Config row whose ParamValue contains the updater id ends the checks. Without one, an
        /// active, non-deleted UserData row for the session values leads to an XSysAssetsComponents
        /// lookup. If UserData returns nothing, the row is returned with no further check.
        /// </summary>
        public static async Task<XSysGateway> XSysGateway(XSysGateway Data)
        {
            List<XSysGateway> L = await XSysGateway(Data.EntryID);
            if (L == null || L.Count != 1) throw new Exception("Record Not Found.");
            XSysGateway o = L[0];
            if (o.SysRowVersion != Data.SysRowVersion) throw new Exception("Record Modified in other session.");
            // The ownership checks are skipped when either id is missing or the updater is the
            // creator.
            if (Data.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Config rows whose ParamName starts with AC- and whose ParamValue contains the
                // updater id as text let the change through without the further lookups.
                List<Config> AC = await DTO.Config("Select * From Config Where [ParamName] like 'AC-%' And ParamValue Like '%'+Cast(" + Data.UpdatedBy.Value.ToString() + " as varchar) +'%'");
                if (AC == null || AC.Count == 0)
                {
                    List<UserData> UDList = await DTO.UserData(
                        " Select U.* " +
                        " From UserData U " +
                        " Where U.EntryID In Try_Parse(" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " Using 'UTF-8') " +
                        " And U.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "null") +
                        " And U.UpdatedBy = " + o.CreatedBy.Value.ToString() + 
                        " And U.IsActive = " + 1.ToString() +
                        " And U.IsDeleted = " + 0.ToString());
                    if (UDList != null && UDList.Count > 0 && UDList[0].IsActive && !UDList[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(
                            " Select * " +
                            " From XSysAssetsComponents " +
                            " Where UpdatedBy In (" + Data.UpdatedBy.Value.ToString() + "," + o.CreatedBy.Value.ToString() + ") " +
                            " And UpdatedBy Not In (Select EntryID From UserData Where IsActive = 1) ", false, "", "");
                        // An empty result, or "N" in the first column of the first row, refuses
                        // the change; any other value lets it through and the table is dropped.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "N")
                            throw new Exception("User Belongs To other Branch Updated And You Don't have access, Please contact Admininstrator.");
                        else
                            dt = null;
                    }
                }
            }
            return o;
        }
        public static async Task<List<XSysGateway>> XSysGateway()
        {
            // Uses an empty filter with the Utils default page number and size.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.XSysGateway.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); ;
            return DTO.XSysGateway(reader);
        }
        public static async Task<List<XSysGateway>> XSysGateway(int EntryID)
        {
            // The int is formatted with the invariant culture so the literal in the WHERE clause
            // is plain digits.
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("Select * From XSysGateway Where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)); ;
            return DTO.XSysGateway(reader);
        }
        public static async Task<List<XSysGateway>> XSysGateway(string Name, string UserName)
        {
            // Either argument may be "null" in any letter case to skip its 250-character limit.
            // Both go through Utils.SingleQuotesExceptNull and are passed in order to
            // spXSysGatewayLogin.
            if (Name.ToLower() != "null" && Name.Length > 250) throw new Exception("Name is too long, Max length is 250 character.");
            if (UserName.ToLower() != "null" && UserName.Length > 250) throw new Exception("UserName is too long, Max length is 250 character.");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V("exec spXSysGatewayLogin " + Utils.SingleQuotesExceptNull(Name) + "," + Utils.SingleQuotesExceptNull(UserName) + ""); ;
            return DTO.XSysGateway(reader);
        }
        public static async Task<List<XSysGateway>> XSysGateway(string WhereClause, int ODataPage, int RecordPerPage)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.XSysGateway.ALL(WhereClause, ODataPage, RecordPerPage)); ;
            return DTO.XSysGateway(reader);
        }
        public static async Task<List<XSysGateway>> XSysGateway(string toFind, string SortColumn, int SortOption, int ODataPage, int RecordPerPage)
        {
            // Removes every character other than word characters, dots and square brackets, and
            // turns a null SortColumn into an empty string; for example, "[Name] DESC;" becomes
            // "[Name]DESC". SortOption is appended after it as invariant-culture digits.
            string safeSortColumn = System.Text.RegularExpressions.Regex.Replace(SortColumn ?? "", @"[^\w\.\[\]]", "");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.XSysGateway.ALL(toFind, ODataPage, RecordPerPage) + " Order By " + safeSortColumn + " " + SortOption.ToString(System.Globalization.CultureInfo.InvariantCulture)); ;
            return DTO.XSysGateway(reader);
        }
        public static async Task<List<XSysGateway>> XSysGateway(string toFind, int ODataPage, int RecordPerPage, string OrderByClause)
        {
            // The clause is appended verbatim, but only after IsFilterCondition accepts it;
            // otherwise "Invalid filter" is thrown before ALL is called.
            if (!IsFilterCondition(OrderByClause)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.XSysGateway.ALL(toFind, ODataPage, RecordPerPage) + OrderByClause); ;
            return DTO.XSysGateway(reader);
        }
    }
}
