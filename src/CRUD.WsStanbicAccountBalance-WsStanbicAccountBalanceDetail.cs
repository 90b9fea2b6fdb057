/*
 * Reads and maintains WsStanbicAccountBalance headers and their WsStanbicAccountBalanceDetail
 * rows. Header reads append a filter to the paged statement from WsStanbicAccountBalance.ALL.
 * Detail reads either select one row by EntryID through a SqlParameter or page through the detail
 * ALL statement. Create, update and delete first pass BusinessLogic.ValidateBeforePost. Update and
 * delete then go through FetchWsStanbicAccountBalanceDetail, so every write sees a current,
 * permitted record. Writes build comma- and AND-prefixed fragments, trim the leading separator and
 * pass them to I, K or M, and DTO maps the reader back.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //[Start] [Reading]
        public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalance(string search, string filterField, int filterValue, int pageNo, int pageSize)
        {
            // The filter field and value are appended after the ALL text, each behind its own
            // marker, and the value is written with invariant culture.
            string webSql = ErpWeb.Services.Models.WsStanbicAccountBalance.ALL(search, pageNo, pageSize) + "{FilterField}" + filterField + "{FilterValue}" + filterValue.ToString(CultureInfo.InvariantCulture);
            SqlDataReader wsData = await Utils.V(webSql);

            return DTO.WsStanbicAccountBalance(wsData);
        }//WsStanbicAccountBalance
        public static async Task<List<WsStanbicAccountBalance>> WsStanbicAccountBalance(string search, int pageNo, int pageSize, string sqlFilter)
        {
            // sqlFilter is appended to the ALL text exactly as given.
            string webSql = ErpWeb.Services.Models.WsStanbicAccountBalance.ALL(search, pageNo, pageSize) + sqlFilter;
            SqlDataReader wsData = await Utils.V(webSql);

            return DTO.WsStanbicAccountBalance(wsData);
        }//WsStanbicAccountBalance
        public static async Task<List<WsStanbicAccountBalanceDetail>> WsStanbicAccountBalanceDetail(int EntryID)
        {
            string webSql = "SELECT * FROM [dbo].[tbWsStanbicAccountBalanceDetail] WHERE EntryID = @EntryID";
            // The key travels as the @EntryID parameter instead of being written into the query
            // text.
            SqlDataReader wsData = await Utils.V(webSql, new SqlParameter("@EntryID", EntryID));

            return DTO.WsStanbicAccountBalanceDetail(wsData);
        }//WsStanbicAccountBalanceDetail
        public static async Task<List<WsStanbicAccountBalanceDetail>> WsStanbicAccountBalanceDetail()
        {
            // Uses an empty condition with the default page number and size from Utils.
            string webSql = ErpWeb.Services.Models.WsStanbicAccountBalanceDetail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader wsData = await Utils.V(webSql);

            return DTO.WsStanbicAccountBalanceDetail(wsData);
        }//WsStanbicAccountBalanceDetail
        //[End]

        //[Start] Insert, Fetch, Update, Delete
        public static async Task<List<WsStanbicAccountBalanceDetail>> CreateWsStanbicAccountBalanceDetail(WsStanbicAccountBalanceDetail formData)
        {
            // Validation runs before any SQL is assembled, and a failure stops the insert.
            await BusinessLogic.ValidateBeforePost(formData, Utils.CrudAction.Create);

            // Four parallel fragments are built per column: the column list, the value list and
            // "[col]=value" pairs. Only the FK and BalanceType also go into an AND condition,
            // which is passed last to I.
            string sqlField, sqlFieldVal, sqlInsertVal, dbValue;
            string sqlWhere;

            sqlField = "";
            sqlWhere = "";
            sqlFieldVal = "";
            sqlInsertVal = "";

            dbValue = Utils.valNull(formData.WsStanbicAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " AND WsStanbicAccountBalanceFK = " + dbValue;
            sqlField += ", WsStanbicAccountBalanceFK"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [WsStanbicAccountBalanceFK]=" + dbValue;

            dbValue = Utils.valNull(formData.BalanceType);
            sqlWhere += " AND BalanceType = " + dbValue;
            sqlField += ", BalanceType"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [BalanceType]=" + dbValue;

            dbValue = Utils.valNull(formData.CreatedBy.ToString(), true);
            sqlField += ", CreatedBy"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [CreatedBy]=" + dbValue;

            dbValue = Utils.valNull(Utils.ToDateString(formData.CreatedOn));
            sqlField += ", CreatedOn"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [CreatedOn]=" + dbValue;

            // Audit columns are fixed on insert: UpdatedBy and UpdatedOn are always NULL and
            // IsDeleted is always 0, whatever the form sent.
            dbValue = "NULL";
            sqlField += ", UpdatedBy"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [UpdatedBy]=" + dbValue;

            dbValue = "NULL";
            sqlField += ", UpdatedOn"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [UpdatedOn]=" + dbValue;

            dbValue = "0";
            sqlField += ", IsDeleted"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [IsDeleted]=" + dbValue;

            // A missing amount becomes an empty string before valNull. Present amounts use
            // invariant culture, so 12.5 is written with a dot.
            dbValue = Utils.valNull(formData.DrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sqlField += ", DrBalanceAmountValue"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [DrBalanceAmountValue]=" + dbValue;

            dbValue = Utils.valNull(formData.CrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            sqlField += ", CrBalanceAmountValue"; sqlFieldVal += ", " + dbValue; sqlInsertVal += ", [CrBalanceAmountValue]=" + dbValue;


            // Substring(2) removes the leading ", " of each list and Substring(5) the leading "
            // AND ". With FK 3, the condition starts "WsStanbicAccountBalanceFK = 3 AND
            // BalanceType = ".
            SqlDataReader wsData = await Utils.I("WsStanbicAccountBalanceDetail", sqlField.Substring(2), sqlFieldVal.Substring(2), sqlInsertVal.Substring(2), sqlWhere.Substring(5).Replace("[.]", "."));

            return DTO.WsStanbicAccountBalanceDetail(wsData);
        }//CreateWsStanbicAccountBalanceDetail
        /// <summary>
        /// Gate shared by update and delete. It loads the stored row, demands exactly one match and
        /// an unchanged SysRowVersion, then checks rights when the editor is not the creator.
        /// </summary>
        private static async Task<WsStanbicAccountBalanceDetail> FetchWsStanbicAccountBalanceDetail(WsStanbicAccountBalanceDetail formData)
        {
            List<WsStanbicAccountBalanceDetail> dbList = await WsStanbicAccountBalanceDetail(formData.EntryID);
            if (dbList == null || dbList.Count != 1) throw new Exception("The record could not be found.");

            WsStanbicAccountBalanceDetail dbData = dbList[0];
            if (dbData.SysRowVersion != formData.SysRowVersion) throw new Exception("The record has been changed by another user.");

            if (formData.UpdatedBy.HasValue && dbData.CreatedBy.HasValue && dbData.CreatedBy.Value != formData.UpdatedBy.Value)
            {
                List<Config> configList = await DTO.Config("{ConfigFilter}" + formData.UpdatedBy.Value.ToString() + "{ConfigFilterEnd}");
                // A Config match for the editor ends the check and returns the stored row.
                if (configList != null && configList.Count > 0) return dbData;

                List<UserData> userList = await DTO.UserData("{UserFilter}" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "{SessionFilter}" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "{CreatorFilter}" + dbData.CreatedBy.Value.ToString() + "{PageNo}" + 1.ToString() + "{PageSize}" + 1.ToString());
                // Without an active, undeleted session row, the permission query is skipped and
                // the stored row is returned.
                if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("{PermissionQuery}" + formData.UpdatedBy.Value.ToString() + ", " + dbData.CreatedBy.Value.ToString() + "{PermissionQueryEnd}", false, "", "");
                    // An empty permission result, or a first column equal to 0, refuses the
                    // change.
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return dbData;
        }//FetchWsStanbicAccountBalanceDetail
        public static async Task<List<WsStanbicAccountBalanceDetail>> UpdateWsStanbicAccountBalanceDetail(WsStanbicAccountBalanceDetail formData)
        {
            await BusinessLogic.ValidateBeforePost(formData, Utils.CrudAction.Edit);

            string sqlUpdateVal, dbValue, postValue;
            string sqlWhere;

            sqlUpdateVal = ""; sqlWhere = "";

            // Throws before any SQL is built when the row is missing, was changed by someone else
            // or may not be edited by this user.
            WsStanbicAccountBalanceDetail dbData = await FetchWsStanbicAccountBalanceDetail(formData);
            WsStanbicAccountBalanceDetail postData = dbData; dbData = null;

            // In this method, dbValue carries the submitted value and postValue the stored one; a
            // column is written only when they differ.
            dbValue = Utils.valNull(formData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlWhere += " AND EntryID = " + dbValue;

            dbValue = Utils.valNull(formData.WsStanbicAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            postValue = Utils.valNull(postData.WsStanbicAccountBalanceFK.ToString(CultureInfo.InvariantCulture), true);
            if (dbValue != postValue) sqlUpdateVal += ", [WsStanbicAccountBalanceFK]=" + dbValue;

            dbValue = Utils.valNull(formData.BalanceType);
            postValue = Utils.valNull(postData.BalanceType);
            if (dbValue != postValue) sqlUpdateVal += ", [BalanceType]=" + dbValue;

            dbValue = Utils.valNull(formData.UpdatedBy.ToString(), true);
            postValue = Utils.valNull(postData.UpdatedBy.ToString(), true);
            if (dbValue != postValue) sqlUpdateVal += ", [UpdatedBy]=" + dbValue;

            dbValue = Utils.valNull(Utils.ToDateString(formData.UpdatedOn));
            postValue = Utils.valNull(Utils.ToDateString(postData.UpdatedOn));
            if (dbValue != postValue) sqlUpdateVal += ", [UpdatedOn]=" + dbValue;

            dbValue = Utils.valNull(formData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            postValue = Utils.valNull(postData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (dbValue != postValue) sqlUpdateVal += ", [IsDeleted]=" + dbValue;

            dbValue = Utils.valNull(formData.DrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            postValue = Utils.valNull(postData.DrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (dbValue != postValue) sqlUpdateVal += ", [DrBalanceAmountValue]=" + dbValue;

            dbValue = Utils.valNull(formData.CrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            postValue = Utils.valNull(postData.CrBalanceAmountValue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (dbValue != postValue) sqlUpdateVal += ", [CrBalanceAmountValue]=" + dbValue;


            // Returns null rather than an empty list.
            if (sqlUpdateVal == "") return null; //No changes

            // For example, when only BalanceType changed, the SET text is "[BalanceType]=<value>"
            // and the condition is "EntryID = <id>".
            SqlDataReader wsData = await Utils.K("WsStanbicAccountBalanceDetail", sqlUpdateVal.Substring(2), sqlWhere.Substring(5).Replace("[.]", "."));
            return DTO.WsStanbicAccountBalanceDetail(wsData);
        }//UpdateWsStanbicAccountBalanceDetail
        public static async Task<int> DeleteWsStanbicAccountBalanceDetail(WsStanbicAccountBalanceDetail dataToDelete)
        {
            await BusinessLogic.ValidateBeforePost(dataToDelete, Utils.CrudAction.Delete);

            string sqlWhere;
            sqlWhere = "";

            // Called for its checks: a missing, changed or forbidden row throws here, and nothing
            // is deleted.
            WsStanbicAccountBalanceDetail dbData = await FetchWsStanbicAccountBalanceDetail(dataToDelete);
            string dbValue = dataToDelete.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(dbValue)) dbValue = "NULL";

            //only delete data that matches specified entryId
            sqlWhere += " AND EntryID = " + dbValue;


            // The integer from M is returned unchanged.
            int result = await Utils.M("WsStanbicAccountBalanceDetail", sqlWhere.Substring(5).Replace("[.]", "."));

            return result;
        }//DeleteWsStanbicAccountBalanceDetail
        //[End]


    }//CRUD
}//Namespace
