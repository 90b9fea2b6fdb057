/*
 * Deletes, reads and searches WsUbnAccountStmt rows. Delete1 validates the entity, then calls
 * UpdateAndReturn to confirm that the stored row still has the caller's SysRowVersion and that the
 * updating user may change another user's row. Only after that does it run the
 * Webs_WsUbnAccountStmt_Delete procedure. The read overloads build SQL text, await Utils.V and map
 * the reader with DTO.WsUbnAccountStmt; the six-argument search validates each argument before
 * passing it to Webs_WsUbnAccountStmt_Search.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<int> Delete1(WsUbnAccountStmt entity)
        {
            await BusinessLogic.ValidateBeforePost(entity, MyCode.Utils.CrudAction.Delete);
            var SP = "";
            var entryID = "";
            // Has to run before the delete command is built: it throws when the row is missing,
            // changed, or beyond the updater's authority, which aborts the delete.
            var entityOld = await CRUD.UpdateAndReturn(entity);
            entryID = entity.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) entryID = "NULL";
            SP = (SP + ("" + "exec Webs_WsUbnAccountStmt_Delete " + entryID));
            // SP starts empty, so Substring(5) drops the leading "exec " and GetExecAsync
            // receives, for EntryID 12, "Webs_WsUbnAccountStmt_Delete 12".
            return await Utils.GetExecAsync(SP.Substring(5).Replace(" null ", " NULL "));
        }
        private static async Task<WsUbnAccountStmt> UpdateAndReturn(WsUbnAccountStmt entity)
        {
            #region get old data to check row version changed or not
            
            WsUbnAccountStmt entityOld;

            // This lookup has no Active or Deleted filter, so soft-deleted rows are still found.
            var ret = await WsUbnAccountStmt(entity.EntryID);
            var retData = ret;
            if (retData == null || retData.Count != 1) throw new Exception("Data not Found");
            entityOld = retData[0];

            #endregion

            #region Check RV  throw custom record change exception
            // A SysRowVersion mismatch means another write landed after the caller loaded the
            // entity.
            if (entityOld.SysRowVersion != entity.SysRowVersion ) throw new Exception("Data can not update, change exception");

            // The authority checks apply only when updater and creator are both known and differ.
            if (entity.UpdatedBy != null && entityOld.CreatedBy != null && entityOld.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // A set, active, undeleted Config_NotAllowSelfApproval row for the updater ends
                // the check early and returns the stored row.
                var conf = await DTO.Config("select * from Config where IsConfigSet = 1 and IsActive = 1 and IsDeleted = 0 and Name = 'Config_NotAllowSelfApproval' and UserEntryID = " + entity.UpdatedBy.Value.ToString());
                if (conf != null && conf.Count > 0) return entityOld;

                // Matches the session user and session ID against a UserData row whose
                // CompanyUnitEntryID is the creator, with branch and project fixed to 1.
                var userdata = await DTO.UserData("select * from UserData where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " and CompanyUnitEntryID = " + entityOld.CreatedBy.Value.ToString()  + " and BranchEntryID = " + 1.ToString() + " and ProjectEntryID = " + 1.ToString());
                if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !(userdata[0].IsDeleted))
                {
                    // Returns '1' when the ampUserAppAuth limit is at least the VmUnionOrderAmount
                    // amount for this updater and creator pair, otherwise '0'; a subquery that
                    // finds no amount at or above the limit yields NULL, so the ELSE gives '0'.
                    var dt = await Utils.GetDTAsync("select case when ampUserAppAuth.Limit >= (Select amount from VmUnionOrderAmount where EntryUserID = " + entity.UpdatedBy.Value.ToString() + " and OrderUserID = " + entityOld.CreatedBy.Value.ToString() + " and amount >= ampUserAppAuth.Limit) then '1' else '0' end from ampUserAppAuth",false,"","");

                    // A missing table, no rows, or '0' in the first cell all refuse the update.
                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == "0") )
                    {
                    throw new Exception("You have not enough authority to update this data");
                    }
                                    
                    dt = null;
                }
            }
            #endregion
    
            return entityOld;
        }
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmt()
        {
            // First page with an empty filter and the Utils paging defaults.
            var SqlDataReader = await Utils.V(Models.WsUbnAccountStmt.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmt(int id)
        {
            var SqlDataReader = await Utils.V("select * from WsUbnAccountStmt where EntryID = " + id.ToString(CultureInfo.InvariantCulture));
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
        
 
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmtSearchByDyanamic(string searchString, int startRowIndex, int maximumRows)
        {
            var SqlDataReader = await Utils.V(Models.WsUbnAccountStmt.ALL(searchString, startRowIndex, maximumRows));
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmtSearchByDyanamic(string searchString, int startRowIndex, int maximumRows, string condition)
        {
            // The extra condition is appended verbatim after the ALL query, so IsFilterCondition
            // has to accept it first.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var SqlDataReader = await Utils.V(Models.WsUbnAccountStmt.ALL(searchString, startRowIndex, maximumRows) + condition);
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmt(string searchString, string searchByAddedBy, string edTable, string fromDate, string toDate, string searchByStatus)
        {
            int id;
            // Any argument equal to Constants.NULL_TEXT, compared after ToLower, skips validation;
            // the others have to parse as int, stay within 50 characters, or parse as a date; a
            // null argument throws at ToLower.
            if (searchString.ToLower() != Constants.NULL_TEXT)
                if (!(int.TryParse(searchString, out id)))
                    throw (new Exception("Invalid value"));
            if (searchByAddedBy.ToLower() != Constants.NULL_TEXT)
                if (!(int.TryParse(searchByAddedBy, out id)))
                    throw (new Exception("Invalid value"));
            if (edTable.ToLower() != Constants.NULL_TEXT)
                if (edTable.Length > 50)
                    throw (new Exception("Maximum length exceeding"));
            DateTime date;
            if (fromDate.ToLower() != Constants.NULL_TEXT)
                if (!(DateTime.TryParse(fromDate, out date)))
                    throw (new Exception("Invalid date format"));
            if (toDate.ToLower() != Constants.NULL_TEXT)
                if (!(DateTime.TryParse(toDate, out date)))
                    throw (new Exception("Invalid date format"));
            if (searchByStatus.ToLower() != Constants.NULL_TEXT)
                if (!(int.TryParse(searchByStatus, out id)))
                    throw (new Exception("Invalid value"));
            // Arguments go into the procedure call in fixed positional order: dates are wrapped in
            // single quotes, the numeric arguments are inserted as raw text, and edTable goes
            // through SingleQuotesExceptNull.
            var SqlDataReader = await Utils.V("exec Webs_WsUbnAccountStmt_Search "
             + searchString
             + ", " + searchByAddedBy
             + ", " + Utils.SingleQuotesExceptNull(edTable)
             + ", '" + fromDate
             + "', '" + toDate
             + "', " + searchByStatus);
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
        public static async Task<List<WsUbnAccountStmt>> WsUbnAccountStmt(string searchString, string dbName, int statusCode, int startRowIndex, int maximumRows)
        {
            // Appends ", 'dbName', statusCode" after the ALL query; single quotes in dbName are
            // doubled and a null dbName becomes empty, so a'b is sent as 'a''b'.
            var SqlDataReader = await Utils.V(Models.WsUbnAccountStmt.ALL(searchString, startRowIndex, maximumRows)
                + ", '" + (dbName ?? string.Empty).Replace("'", "''") + "', " + statusCode.ToString(CultureInfo.InvariantCulture));
            var result = DTO.WsUbnAccountStmt(SqlDataReader);
            return result;
        }
    }
}
