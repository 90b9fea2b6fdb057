/*
 * Reads, edits and deletes WsRmtSinglePaymentReqOut rows through the stored procedures
 * dbo.e43_srv044, e43_srv045 and e43_srv051. Edit and Delete run BusinessLogic validation first,
 * then the local ValidateBeforePost. That method reloads the row, checks its SysRowVersion and
 * applies the CanEditOthersUserAccess and supervisor rules when someone other than the creator
 * edits. Edit compares each field with the reloaded row and sends only changed columns to K.
 * Delete sends only the EntryID condition to M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut(int EntryID)
        {
            // Loads one row by EntryID; ValidateBeforePost requires exactly one result.
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.V($"exec dbo.e43_srv044 {EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)}"));
        }
        public static async Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut()
        {
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut(string DynamicSQLWhereCommand, int PageNumber, int PageSize)
        {
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqOut.ALL(DynamicSQLWhereCommand, PageNumber, PageSize)));
        }

        /// <summary>
        /// lang and warehouse are appended after ALL's text as two extra arguments. Single quotes
        /// in lang are doubled, so "o'x" becomes N'o''x'. A null lang yields N'' because ?. returns
        /// null and concatenation treats it as empty.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut(string DynamicSQLWhereCommand, string lang, int warehouse, int PageNumber, int PageSize)
        {
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.V(ErpWeb.Services.Models.WsRmtSinglePaymentReqOut.ALL(DynamicSQLWhereCommand, PageNumber, PageSize) + ", N'" + lang?.Replace("'", "''") + "', " + warehouse.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut(string WsRmtSinglePaymentReqHdrFK, string authorizationId, string transRef)
        {
            // The header key must be "null" in any case or an int. authorizationId and transRef
            // are limited to 400 characters unless "null". Failing input throws before the
            // procedure runs.
            if (WsRmtSinglePaymentReqHdrFK.ToLower() != "null" && int.TryParse(WsRmtSinglePaymentReqHdrFK, out int fltNum) == false)
                throw new Exception("WsRmtSinglePaymentReqHdrFK must be an integer");
            if (authorizationId.ToLower() != "null" && authorizationId.Length > 400)
                throw new Exception("authorizationId must be less than or equal to 400 characters");
            if (transRef.ToLower() != "null" && transRef.Length > 400)
                throw new Exception("transRef must be less than or equal to 400 characters");
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.V("exec dbo.e43_srv045 " + WsRmtSinglePaymentReqHdrFK + ", " + MyCode.Utils.SingleQuotesExceptNull(authorizationId) + ", " + MyCode.Utils.SingleQuotesExceptNull(transRef)));
        }

        /// <summary>
        /// Returns null when no column changed; otherwise returns the rows that e43_srv051 yields
        /// after the update.
        /// </summary>
        public static async Task<List<WsRmtSinglePaymentReqOut>> Edit(WsRmtSinglePaymentReqOut input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Edit);

            string sql = "";
            string now = "";
            string current = "";
            string updated = "";
            // The reload must come before the comparisons because its values are the baseline; it
            // also throws on a stale version or a refused editor.
            WsRmtSinglePaymentReqOut old = await ValidateBeforePost(input);
            current = MyCode.Utils.valNull(input.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Only EntryID goes into the condition, so the update targets that single row.
            now += $@"	and EntryID=" + current;
            current = MyCode.Utils.valNull(input.WsRmtSinglePaymentReqHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            updated = MyCode.Utils.valNull(old.WsRmtSinglePaymentReqHdrFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Each changed column appends a tab, a comma and "[col]=value"; equal columns add
            // nothing. Changing only status, for example, leaves sql as a tab followed by
            // ",[status]=" and the new text.
            if (current != updated) sql += @"	,[WsRmtSinglePaymentReqHdrFK]=" + current;
            current = MyCode.Utils.valNull(input.authorizationId);
            updated = MyCode.Utils.valNull(old.authorizationId);
            if (current != updated) sql += @"	,[authorizationId]=" + current;
            current = MyCode.Utils.valNull(input.transRef);
            updated = MyCode.Utils.valNull(old.transRef);
            if (current != updated) sql += @"	,[transRef]=" + current;
            // Dates are compared as ToDateString text, so values that format alike are not sent.
            current = MyCode.Utils.valNull(input.transDate.ToDateString());
            updated = MyCode.Utils.valNull(old.transDate.ToDateString());
            if (current != updated) sql += @"	,[transDate]=" + current;
            current = MyCode.Utils.valNull(input.paymentDate.ToDateString());
            updated = MyCode.Utils.valNull(old.paymentDate.ToDateString());
            if (current != updated) sql += @"	,[paymentDate]=" + current;
            current = MyCode.Utils.valNull(input.responseId);
            updated = MyCode.Utils.valNull(old.responseId);
            if (current != updated) sql += @"	,[responseId]=" + current;
            current = MyCode.Utils.valNull(input.responseCode);
            updated = MyCode.Utils.valNull(old.responseCode);
            if (current != updated) sql += @"	,[responseCode]=" + current;
            current = MyCode.Utils.valNull(input.status);
            updated = MyCode.Utils.valNull(old.status);
            if (current != updated) sql += @"	,[status]=" + current;
            current = MyCode.Utils.valNull(input.responseDescription);
            updated = MyCode.Utils.valNull(old.responseDescription);
            if (current != updated) sql += @"	,[responseDescription]=" + current;
            current = MyCode.Utils.valNull(input.UpdatedBy.ToString(), true);
            updated = MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (current != updated) sql += @"	,[UpdatedBy]=" + current;
            current = MyCode.Utils.valNull(input.UpdatedOn.ToDateString());
            updated = MyCode.Utils.valNull(old.UpdatedOn.ToDateString());
            if (current != updated) sql += @"	,[UpdatedOn]=" + current;
            current = MyCode.Utils.valNull(input.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            updated = MyCode.Utils.valNull(old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (current != updated) sql += @"	,[IsDeleted]=" + current;
            // Returning before the procedure call means an unchanged edit never touches the
            // database.
            if (sql == "")
                return null;
            // Substring(2) removes the tab and comma before the first assignment. Substring(5)
            // removes the tab, "and" and the space before "EntryID". The Replace turns the quoted
            // text 'null' into a bare SQL null.
            return DTO.WsRmtSinglePaymentReqOut(await MyCode.Utils.K($"dbo.e43_srv051", sql.Substring(2), now.Substring(5).Replace("'null'", "null")));  // WsRmtSinglePaymentReqOut (update) 
        }
        public static async Task<int> Delete(WsRmtSinglePaymentReqOut input)
        {
            await BusinessLogic.ValidateBeforePost(input, MyCode.Utils.CrudAction.Delete);

            string sql = "";
            string now = "";
            // Called only for its checks; a missing row, a stale version or a refused editor stops
            // the delete here.
            await ValidateBeforePost(input);
            now = input.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(now)) now = "null";
            // Substring(5) below strips the tab, "and" and the space from this text, so M receives
            // "EntryID=" followed by the number.
            sql += @"	and EntryID=" + now;
            return await MyCode.Utils.M($"dbo.e43_srv051", sql.Substring(5).Replace("'null'", "null")); // WsRmtSinglePaymentReqOut (delete)
        }
        /// <summary>
        /// Returns the stored row matching input.EntryID. It throws when the row is missing,
        /// another user saved a newer version, or the editor is neither the owner nor allowed by
        /// the rules below.
        /// </summary>
        public static async Task<WsRmtSinglePaymentReqOut> ValidateBeforePost(WsRmtSinglePaymentReqOut input)
        {
            List<WsRmtSinglePaymentReqOut> rows = await WsRmtSinglePaymentReqOut(input.EntryID);
            // The first message reports that the row is not in the database; it is used for both
            // zero rows and duplicate rows.
            if (rows == null || rows.Count != 1)
                throw new Exception("سطر المستند غير موجود في قاعدة البيانات");
            WsRmtSinglePaymentReqOut old = rows[0];
            // The version comparison is the optimistic concurrency check; the message asks the
            // user to reload the data.
            if (old.SysRowVersion != input.SysRowVersion)
                throw new Exception("قام مستخدم آخر بتغيير البيانات، يجب تحميل البيانات مرة أخرى");
            // The ownership rules apply only when both ids are present and the editor is not the
            // creator.
            if (input.UpdatedBy != null && old.CreatedBy != null && old.CreatedBy != input.UpdatedBy)
            {
                // A CanEditOthersUserAccess entry with rp_Action 'Unlimited' for the editor
                // bypasses the user and supervisor checks entirely.
                IEnumerable<Config> x = await DTO.Config("select top 1 * from dbo.vw_e43_config where   [Key]='CanEditOthersUserAccess'  and UserID=" + input.UpdatedBy + "  and rp_Action='Unlimited'");
                if (x == null || x.Count() == 0)
                {
                    // Looks up the creator's user record for the session's UserEntryID and
                    // SessionID, with module and warehouse type both fixed at 1.
                    IEnumerable<UserData> UserData = await DTO.UserData("select top 1 * from dbo.vw_e43_user_data where CurrentLanguageEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and avt_Code='" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserID=" + old.CreatedBy + " and ModuleEntryID=" + 1 + " and wrhType=" + 1);
                    // The supervisor check runs only when that record exists, is active and is not
                    // deleted. Otherwise the edit is allowed.
                    if (UserData != null && UserData.Count() > 0 && UserData.ElementAt(0).IsActive == true && UserData.ElementAt(0).IsDeleted == false)
                    {
                        // Passes the editor id, the creator id and 1 to fun_e43_SQL_GetSupervisor.
                        DataTable supervisor = await MyCode.Utils.GetDTAsync("select [AddOn].dbo.fun_e43_SQL_GetSupervisor(" + input.UpdatedBy + ", " + old.CreatedBy + ", 1)");
                        // Throws when the function returns nothing, no rows, or "Yes" in the first
                        // cell. Any other first-cell value lets the edit through.
                        if (supervisor == null || supervisor.Rows.Count == 0 || supervisor.Rows[0][0].ToString() == "Yes")
                            throw new Exception("لا يمكنك تغيير بيانات مستند موجود بالفعل, فقط صاحب البيانات والمشرف المباشر عليك هما المسموح لهم");
                    }
                }
            }
            // The returned row is Edit's comparison baseline.
            return old;
        }
    }
}
