/*
 * Reads, creates, edits and deletes ChatBotIntro records. Reads compose SELECT text, pass it to
 * Utils.V and map the SqlDataReader with DTO.ChatBotIntro. C, U and D each call
 * BusinessLogic.ValidateBeforePost first. U and D then call BeforePost, which re-reads the stored
 * row, enforces the SysRowVersion match and the cross-user access check, and returns the stored
 * copy that U compares against. Writes reach Utils.I, Utils.K or Utils.M as column lists and
 * "Column = value" fragments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ChatBotIntro>> ChatBotIntro()
        {
            SqlDataReader sqlDataReader;
            // First page of all intro messages, using the default page number and page size.
            sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatBotIntro.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatBotIntro(sqlDataReader);
        }
        public static async Task<List<ChatBotIntro>> ChatBotIntro(string whereClause, int startIndex, int maxRow)
        {
            SqlDataReader sqlDataReader;
            // whereClause, startIndex and maxRow go to ChatBotIntro.ALL unchanged.
            sqlDataReader = await Utils.V(ErpWeb.Services.Models.ChatBotIntro.ALL(whereClause, startIndex, maxRow));
            return DTO.ChatBotIntro(sqlDataReader);
        }
        public static async Task<List<ChatBotIntro>> ChatBotIntro(int entryID)
        {
            SqlDataReader sqlDataReader;
            // The id is formatted in invariant culture, so the text holds only digits and an
            // optional minus sign. BeforePost relies on this returning exactly one row.
            sqlDataReader = await Utils.V("SELECT * FROM ChatBotIntro WHERE EntryID = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChatBotIntro(sqlDataReader);
        }
        public static async Task<List<ChatBotIntro>> Autocomplete(string field, string value)
        {
            int i;

            // field must pass IsColumnName because it is spliced into the query bare, not quoted.
            if (!IsColumnName(field)) { throw new Exception("Invalid value passed in for field when calling GetChatBotIntroAutocompleteList"); }
            // Values over 150 characters are rejected unless the value is "null" in any casing. A
            // null value throws NullReferenceException at ToLower.
            if (value.ToLower() != "null" && value.Length > 150) { throw new Exception("Value provided is too long for query when calling GetChatBotIntroAutocompleteList"); }
            // The value is quoted by SingleQuotesExceptNull and compared with LIKE, so any
            // wildcard characters in it take effect.
            SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM ChatBotIntro WHERE " + field + " LIKE " + Utils.SingleQuotesExceptNull(value));
            return DTO.ChatBotIntro(sqlDataReader);
        }

        public static async Task<List<ChatBotIntro>> C(ChatBotIntro chatBotIntro)
        {
            await BusinessLogic.ValidateBeforePost(chatBotIntro, Utils.CrudAction.Create);

            // sqlInsert is the column list, sqlInsertValues the values in the same order,
            // sqlInsertLogValues "Column = value" pairs, and sqlInsertLog " AND " conditions for
            // ChatBotClientFK and MessageText only.
            string sqlInsert = "", sqlInsertLog = "", v = "";
            string sqlInsertValues = "", sqlInsertLogValues = "";

            v = Utils.valNull(chatBotIntro.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
            sqlInsertLog += " AND ChatBotClientFK = " + v; sqlInsertValues += ", " + v;
            sqlInsert += ", ChatBotClientFK"; sqlInsertLogValues += ", ChatBotClientFK = " + v;

            // MessageText is matched with LIKE in the log condition but assigned with = in the
            // pairs.
            v = Utils.valNull(chatBotIntro.MessageText); sqlInsertLog += " AND MessageText LIKE " + v; sqlInsertValues += ", " + v;
            sqlInsert += ", MessageText"; sqlInsertLogValues += ", MessageText = " + v;

            v = Utils.valNull(chatBotIntro.CreatedBy.ToString(), true); sqlInsertValues += ", " + v;
            sqlInsert += ", CreatedBy"; sqlInsertLogValues += ", CreatedBy = " + v;

            v = Utils.valNull(Utils.ToDateString(chatBotIntro.CreatedOn)); sqlInsertValues += ", " + v;
            sqlInsert += ", CreatedOn"; sqlInsertLogValues += ", CreatedOn = " + v;

            // A new row always gets null UpdatedBy and UpdatedOn and IsDeleted 0, ignoring the
            // caller's values.
            v = "null"; sqlInsertValues += ", " + v;
            sqlInsert += ", UpdatedBy"; sqlInsertLogValues += ", UpdatedBy = " + v;

            v = "null"; sqlInsertValues += ", " + v;
            sqlInsert += ", UpdatedOn"; sqlInsertLogValues += ", UpdatedOn = " + v;

            v = "0"; sqlInsertValues += ", " + v;
            sqlInsert += ", IsDeleted"; sqlInsertLogValues += ", IsDeleted = " + v;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND "; for FK 3
            // the log text becomes "ChatBotClientFK = 3 AND MessageText LIKE ...". Replace strips
            // every "[".
            SqlDataReader sqlDataReader = await Utils.I(@"ChatBotIntro", sqlInsert.Substring(2), sqlInsertValues.Substring(2),
                sqlInsertLogValues.Substring(2), sqlInsertLog.Substring(5).Replace("[", ""));

            return DTO.ChatBotIntro(sqlDataReader);
        }
        public static async Task<List<ChatBotIntro>> U(ChatBotIntro chatBotIntro)
        {
            await BusinessLogic.ValidateBeforePost(chatBotIntro, Utils.CrudAction.Edit);

            string sqlUpdate = "", sqlUpdateLog = "", v = "", v2 = "";
            // Returns the stored row or throws; its values are what each field below is compared
            // against.
            ChatBotIntro oldEntity = await BeforePost(chatBotIntro);

            v = Utils.valNull(chatBotIntro.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Goes into the log text only; the id itself is never written to sqlUpdate.
            sqlUpdateLog += ", 'ID chatBotIntro', " + v;

            v = Utils.valNull(chatBotIntro.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(oldEntity.ChatBotClientFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through valNull with the same flag before comparing, so only columns
            // whose normalised text differs are written.
            if (v != v2) { sqlUpdate += ", ChatBotClientFK = " + v; }
            v = Utils.valNull(chatBotIntro.MessageText);
            v2 = Utils.valNull(oldEntity.MessageText);
            if (v != v2) { sqlUpdate += ", MessageText = " + v; }
            v = Utils.valNull(chatBotIntro.UpdatedBy.ToString(), true);
            v2 = Utils.valNull(oldEntity.UpdatedBy.ToString(), true);
            if (v != v2) { sqlUpdate += ", UpdatedBy = " + v; }
            v = Utils.valNull(Utils.ToDateString(chatBotIntro.UpdatedOn));
            v2 = Utils.valNull(Utils.ToDateString(oldEntity.UpdatedOn));
            if (v != v2) { sqlUpdate += ", UpdatedOn = " + v; }
            v = Utils.valNull(chatBotIntro.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(oldEntity.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) { sqlUpdate += ", IsDeleted = " + v; }

            // Nothing changed: null is returned and Utils.K is never called. Callers must handle a
            // null list.
            if (sqlUpdate == "") { return null; }
            // If only MessageText changed, sqlUpdate ", MessageText = x" becomes "MessageText =
            // x".
            SqlDataReader sqlDataReader = await Utils.K("ChatBotIntro", sqlUpdate.Substring(2), sqlUpdateLog.Substring(5).Replace("[", ""));

            return DTO.ChatBotIntro(sqlDataReader);
        }
        public static async Task<int> D(ChatBotIntro chatBotIntro)
        {
            await BusinessLogic.ValidateBeforePost(chatBotIntro, Utils.CrudAction.Delete);

            string sqlUpdateLog = "", strID = "";
            // Awaited so a missing, stale or inaccessible record throws before the delete call.
            ChatBotIntro oldEntity = await BeforePost(chatBotIntro);

            strID = chatBotIntro.EntryID.ToString(CultureInfo.InvariantCulture);
            // The fallback "null" applies only to an empty id text.
            if (string.IsNullOrEmpty(strID)) { strID = "null"; }
            sqlUpdateLog += ", 'ID chatBotIntro', " + strID;

            // Returns the int from Utils.M; the first five characters of the log text are dropped
            // and every "[" removed.
            return await Utils.M("ChatBotIntro", sqlUpdateLog.Substring(5).Replace("[", ""));
        }
        /// <summary>
        /// Shared by U and D: throws "Record does not exit" unless exactly one row matches, and
        /// throws when SysRowVersion differs from the caller's.
        /// </summary>
        private static async Task<ChatBotIntro> BeforePost(ChatBotIntro chatBotIntro)
        {
            List<Config> configList;
            List<UserData> userDataList;
            DataTable dataTable;
            List<ChatBotIntro> chatBotIntroList = await CRUD.ChatBotIntro(chatBotIntro.EntryID);
            if (chatBotIntroList == null || chatBotIntroList.Count != 1) { throw new Exception("Record does not exit"); }

            ChatBotIntro returnEntity = chatBotIntroList[0];
            if (returnEntity.SysRowVersion != chatBotIntro.SysRowVersion) { throw new Exception("Record was modified after it was loaded."); }

            // The access check runs only when an editor other than the stored creator is named.
            if (chatBotIntro.UpdatedBy.HasValue && returnEntity.CreatedBy.HasValue && returnEntity.CreatedBy.Value != chatBotIntro.UpdatedBy.Value)
            {
                configList = await DTO.Config($"SELECT * FROM Config WHERE COPCode = {chatBotIntro.UpdatedBy.Value.ToString()} AND ConfigID = 'SecureDataAccessByCOPCode'");

                // Only when no SecureDataAccessByCOPCode config row exists for the editor is the
                // user and org-chart check made; with such a row the record is returned unchecked.
                if (configList == null || configList.Count == 0)
                {
                    // Session values default to "null"; the session id is quoted, the user id is
                    // not.
                    userDataList = await DTO.UserData($"SELECT * FROM UserData WHERE EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))} AND SourceTypeFK = {returnEntity.CreatedBy.Value.ToString()} and IsActive = {1.ToString()} and IsDeleted = {0.ToString()}");
                    // When the session user row is missing, inactive or deleted, the org-chart
                    // function is not called and the record is returned.
                    if ((userDataList != null) && userDataList.Count > 0 && userDataList[0].IsActive && (!userDataList[0].IsDeleted))
                    {
                        dataTable = await Utils.GetDTAsync($"SELECT dbo.Fn_DoesCOPCodeFallWithinUsersOrgChart({chatBotIntro.UpdatedBy.Value.ToString()}, {returnEntity.CreatedBy.Value.ToString()}) AS RetVal");
                        // Fn_DoesCOPCodeFallWithinUsersOrgChart receives the editor and creator
                        // ids; no row or a first cell of "0" throws.
                        if ((dataTable == null) || (dataTable.Rows.Count == 0) || (dataTable.Rows[0][0].ToString() == "0")) { throw new Exception("User does not have access to this record"); }
                        dataTable = null;
                    }
                }
                configList = null;
                userDataList = null;
            }

            return returnEntity;
        }
    }
}
