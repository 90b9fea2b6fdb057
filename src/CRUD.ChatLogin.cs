/*
 * Reads, edits and deletes ChatLogin rows. Edit and delete first run business validation and then
 * VerifyChatLogin. VerifyChatLogin loads the stored row by EntryID through a parameterized query,
 * enforces the row-version match and, when the updater is not the creator, a permission check;
 * only after that is any SQL text built. ApiEDIT sends only the columns whose formatted value
 * differs from the stored copy VerifyChatLogin returned, so every comparison runs against that
 * copy. The read methods build a SELECT, or take one from ChatLogin.ALL with paging, and map the
 * rows through DTO.ChatLogin.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

#endregion

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column differs, so callers must read null as "nothing to save"
        /// rather than as a failure. Validation and VerifyChatLogin both run before any SQL is
        /// built, and either one may throw.
        /// </summary>
        public static async Task<List<ChatLogin>> ApiEDIT(ChatLogin ChatLogin)
        {
            await BusinessLogic.ValidateBeforePost(ChatLogin, CrudAction.Edit);
            var l_Where = "";
            var l_Update = "";
            var l_KeyId = "";
            var l_ColumnValue = "";

            // The stored row fetched here is the baseline for every comparison below. If it is
            // missing or its SysRowVersion differs, this call throws and nothing is sent.
            var l_oldChatLogin = await VerifyChatLogin(ChatLogin);
            var l_ChatLogin = l_oldChatLogin;
            l_oldChatLogin = null;

            // EntryID is used only as the key in the WHERE text; it is never compared or updated.
            l_KeyId = valNull(ChatLogin.EntryID.ToString(CultureInfo.InvariantCulture), true);
            l_Where = l_Where + " AND EntryID=" + l_KeyId;
            // Each block renders the new and the stored value the same way and appends ",
            // Column=value" only when the two strings differ. Example: stored PhoneNumber 555, new
            // 556 and nothing else changed gives l_Update ", PhoneNumber=556". Numeric and flag
            // columns pass true as the second valNull argument; text and dates use the
            // one-argument form.
            l_ColumnValue = valNull(ChatLogin.PhoneCountryCodeFK.ToString(CultureInfo.InvariantCulture), true);
            var l_OldColumnValue = valNull(l_ChatLogin.PhoneCountryCodeFK.ToString(CultureInfo.InvariantCulture), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", PhoneCountryCodeFK=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            l_OldColumnValue = valNull(l_ChatLogin.PhoneNumber.ToString(CultureInfo.InvariantCulture), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", PhoneNumber=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            l_OldColumnValue = valNull(l_ChatLogin.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", ChatUserFK=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.UserDeviceFK.ToString(), true);
            l_OldColumnValue = valNull(l_ChatLogin.UserDeviceFK.ToString(), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", UserDeviceFK=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.DeviceID);
            l_OldColumnValue = valNull(l_ChatLogin.DeviceID);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", DeviceID=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.WebToken);
            l_OldColumnValue = valNull(l_ChatLogin.WebToken);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", WebToken=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.UpdatedBy.ToString(), true);
            l_OldColumnValue = valNull(l_ChatLogin.UpdatedBy.ToString(), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", UpdatedBy=" + l_ColumnValue;

            // Dates are compared as the strings ToDateString gives, so two values that render to
            // the same text count as unchanged.
            l_ColumnValue = valNull(ToDateString(ChatLogin.UpdatedOn));
            l_OldColumnValue = valNull(ToDateString(l_ChatLogin.UpdatedOn));
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", UpdatedOn=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            l_OldColumnValue = valNull(l_ChatLogin.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", IsDeleted=" + l_ColumnValue;

            l_ColumnValue = valNull(ChatLogin.DeviceCount.ToString(), true);
            l_OldColumnValue = valNull(l_ChatLogin.DeviceCount.ToString(), true);
            if (l_ColumnValue != l_OldColumnValue) l_Update = l_Update + ", DeviceCount=" + l_ColumnValue;

            if (l_Update == "") return null;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". The
            // example above becomes the change text "PhoneNumber=556" with key "EntryID=42".
            // Square brackets are then stripped from the key text.
            var l_dr = await K("spcd_ChatLogin_EDIT", l_Update.Substring(2), l_Where.Substring(5).Replace("[", "").Replace("]", ""));
            var l_ChatLogin_Sel = DTO.ChatLogin(l_dr);
            return l_ChatLogin_Sel;
        }

        /// <summary>
        /// Runs the same validation and VerifyChatLogin checks as ApiEDIT, so a stale SysRowVersion
        /// or a refused permission stops the delete. The integer from the call below is returned
        /// unchanged.
        /// </summary>
        public static async Task<int> ApiDELETE(ChatLogin ChatLogin)
        {
            await BusinessLogic.ValidateBeforePost(ChatLogin, CrudAction.Delete);
            var l_Where = "";
            var l_KeyId = "";

            var l_oldChatLogin = await VerifyChatLogin(ChatLogin);
            var l_ChatLogin = l_oldChatLogin;
            l_oldChatLogin = null;

            l_KeyId = ChatLogin.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(l_KeyId)) l_KeyId = "null";
            l_Where = l_Where + " AND EntryID=" + l_KeyId;
            // For EntryID 42 the key text becomes "EntryID=42" once the five-character " AND "
            // prefix is cut.
            var affectedRows = await M("spcd_ChatLogin_EDIT", l_Where.Substring(5).Replace("[", "").Replace("]", ""));
            return affectedRows;
        }

        /// <summary>
        /// Returns the stored row when the caller may change it and throws otherwise. The checks
        /// run in this order: exactly one stored row, an equal SysRowVersion, then the ownership
        /// rules. The ownership rules apply only when UpdatedBy on the request and CreatedBy on the
        /// stored row both have values and differ.
        /// </summary>
        private static async Task<ChatLogin> VerifyChatLogin(ChatLogin ChatLogin)
        {
            var l_Current = await CRUD.ChatLogin(ChatLogin.EntryID);
            if (l_Current == null || l_Current.Count != 1) throw new Exception("Record not found");
            var l_ChatLogin = l_Current[0];
            if (l_ChatLogin.SysRowVersion != ChatLogin.SysRowVersion) throw new Exception("Record has been changed by another user");

            if (ChatLogin.UpdatedBy.HasValue && l_ChatLogin.CreatedBy.HasValue && l_ChatLogin.CreatedBy.Value != ChatLogin.UpdatedBy.Value)
            {
                // A Config row with IsAdmin=1 for the updating user ends the check at once, and
                // the stored row is returned.
                var l_Config = await DTO.Config("SELECT * FROM [Config] WHERE IsAdmin=1 AND UserFK=" + ChatLogin.UpdatedBy.Value.ToString() + "");
                if (l_Config != null && l_Config.Count > 0) return l_ChatLogin;

                // Session values fall back to the text "null" when absent. Page 1 with size 1 asks
                // for a single row, the creator's.
                var l_UserData = await DTO.UserData("EXEC spUserData_GET @UserEntryID=" + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID=" + l_ChatLogin.CreatedBy.Value.ToString() + ", @PageIndex=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // fn_CanEditUser is consulted only when the creator is found, active and not
                // deleted. If the creator is missing, inactive or deleted, no further check is
                // made and the row is returned.
                if (l_UserData != null && l_UserData.Count > 0 && l_UserData[0].IsActive && !l_UserData[0].IsDeleted)
                {
                    var l_dt = await GetDTAsync("SELECT dbo.fn_CanEditUser(" + ChatLogin.UpdatedBy.Value.ToString() + ", " + l_ChatLogin.CreatedBy.Value.ToString() + ")", false, "", "");
                    // An empty result, no rows, or a first cell of "0" all count as refusal.
                    if (l_dt == null || l_dt.Rows.Count == 0 || l_dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }

            return l_ChatLogin;
        }

        public static async Task<List<ChatLogin>> ApiGET(int l_EntryID)
        {
            var sqlReader = await V("SELECT * FROM [ChatLogin] WHERE EntryID = " + l_EntryID.ToString(CultureInfo.InvariantCulture));
            var ChatLogin = DTO.ChatLogin(sqlReader);
            return ChatLogin;
        }

        public static async Task<List<ChatLogin>> ApiALL()
        {
            // Calls ChatLogin.ALL with no search text and the default page number and size, so
            // only the first default page comes back.
            var sqlReader = await V(Models.ChatLogin.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            var ChatLogin = DTO.ChatLogin(sqlReader);
            return ChatLogin;
        }

        /// <summary>
        /// l_CriteriaColumn and l_CriteriaValue must be non-null, because ToLower is called on
        /// them. The column must be the word "null" or match the name pattern, the value must be
        /// "null" or parse as an int, and the operator must be one of the listed ones.
        /// </summary>
        public static async Task<List<ChatLogin>> ApiALL_ByCriteria(string l_CriteriaColumn, string l_CriteriaOperator, string l_CriteriaValue)
        {
            // The pattern accepts letters, digits, underscores, dots and square brackets, with no
            // digit first. "[ChatLogin].EntryID" passes, while "1Col" and "Entry ID" fail.
            if (l_CriteriaColumn.ToLower() != "null" && !Regex.IsMatch(l_CriteriaColumn, @"^[A-Za-z_\[\]\.][A-Za-z0-9_\[\]\.]*$")) throw new Exception("Invalid CriteriaColumn");
            if (l_CriteriaValue.ToLower() != "null" && !int.TryParse(l_CriteriaValue, out var intT)) throw new Exception("Invalid CriteriaValue");
            var l_Operators = new[] { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };
            // The operator is matched after trimming and upper-casing, so " like " passes, but the
            // caller's untrimmed string is what goes into the query.
            if (Array.IndexOf(l_Operators, (l_CriteriaOperator ?? "").Trim().ToUpperInvariant()) < 0) throw new Exception("Invalid CriteriaOperator");
            // The value is always quoted. Example: ChatUserFK, "=" and 12 give "... WHERE
            // ChatUserFK = '12' ORDER BY EntryID DESC", with the newest EntryID first.
            var sqlReader = await V("SELECT [ChatLogin].* FROM [ChatLogin]" + " WHERE " + l_CriteriaColumn + " " + l_CriteriaOperator + " '" + l_CriteriaValue + "'" + " ORDER BY EntryID DESC" + "");
            var ChatLogin = DTO.ChatLogin(sqlReader);
            return ChatLogin;
        }

        public static async Task<List<ChatLogin>> ApiALL_Paging(string l_Criteria, int l_PageIndex, int l_PageSize)
        {
            var sqlReader = await V(Models.ChatLogin.ALL(l_Criteria, l_PageIndex, l_PageSize));
            var ChatLogin = DTO.ChatLogin(sqlReader);
            return ChatLogin;
        }

        /// <summary>
        /// A null l_CriteriaColumn skips the pattern check. The int value is written with the
        /// invariant culture and appended as " AND column=value" after the text ChatLogin.ALL
        /// returns, for example " AND ChatUserFK=7".
        /// </summary>
        public static async Task<List<ChatLogin>> ApiALL_ByCriteria_Paging(string l_Criteria, string l_CriteriaColumn, int l_CriteriaValue, int l_PageIndex, int l_PageSize)
        {
            if (l_CriteriaColumn != null && !Regex.IsMatch(l_CriteriaColumn, @"^[A-Za-z_\[\]\.][A-Za-z0-9_\[\]\.]*$")) throw new Exception("Invalid CriteriaColumn");
            var sqlReader = await V(Models.ChatLogin.ALL(l_Criteria, l_PageIndex, l_PageSize) + " AND " + l_CriteriaColumn + "=" + l_CriteriaValue.ToString(CultureInfo.InvariantCulture));
            var ChatLogin = DTO.ChatLogin(sqlReader);
            return ChatLogin;
        }

        public static async Task<List<ChatLogin>> ChatLogin(int EntryID)
        {
            return DTO.ChatLogin(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbChatLogin] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
