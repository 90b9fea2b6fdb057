/*
 * Builds SQL text for the ChatAttachmentType and ChatAttachment tables by string concatenation and
 * turns each result into model lists through the DTO helpers. The insert overload validates the
 * model first. It then builds column, value, name=value and condition strings side by side and
 * hands them together to Utils.I. The update-check overload reloads the stored row through the
 * integer lookup and enforces its row version. It then applies an ownership rule built on Config
 * and AuthUser data and returns the stored row. The remaining overloads read rows by id, by search
 * text, or by paged where clause through ChatAttachment.ALL.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Linq;
using System;

namespace ErpWeb.Services.Models
{
    public partial class CRUD // MIM01
    {
        /// <summary>
        /// Validation runs first, so an exception from BusinessLogic.ValidateBeforePost stops the
        /// method before any SQL text is built. Each accumulator gains one entry per column, with a
        /// leading comma (or ' and ' for condition), and is trimmed once at the end. This keeps
        /// column and value order in step: the n-th entry of insertcolumns matches the n-th entry
        /// of valuescolumns and checkvalues.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ChatAttachmentType>> ChatAttachmentType(ChatAttachmentType C) // MIM59
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create); // MIM61
            string insertcolumns = ""; // MIM63
            string valuescolumns = ""; // MIM65
            string condition = ""; // MIM66
            string checkvalues = ""; // MIM67
            string value = "";
            // Only ChatAttachmentTypeName contributes to condition, so it is the single column the
            // condition string matches on.
            value = Utils.valNull(C.ChatAttachmentTypeName); // MIM70
            insertcolumns = insertcolumns + @",[ChatAttachmentTypeName]"; // MIM71
            valuescolumns = valuescolumns + "," + value; // MIM72
            condition = condition + " and [ChatAttachmentTypeName] = " + value; // MIM73
            checkvalues = checkvalues + @",ChatAttachmentTypeName=" + value; // MIM75
            insertcolumns += @",[IsRequired]"; // MIM76
            // IsRequired is formatted with the invariant culture so the text does not depend on
            // the server's regional settings.
            value = Utils.valNull(C.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valuescolumns = valuescolumns + "," + value; // MIM78
            checkvalues = checkvalues + @",IsRequired=" + value; // MIM81
            value = Utils.valNull(C.CreatedBy.ToString(), true);
            insertcolumns = insertcolumns + @",[CreatedBy]"; // MIM83
            valuescolumns = valuescolumns + "," + value; // MIM84
            checkvalues = checkvalues + @",CreatedBy=" + value; // MIM87
            value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            insertcolumns = insertcolumns + @",[CreatedOn]"; // MIM89
            valuescolumns = valuescolumns + "," + value; // MIM90
            checkvalues = checkvalues + @",CreatedOn=" + value; // MIM93
            // UpdatedBy and UpdatedOn are always written as SQL null on insert, whatever the model
            // holds.
            value = "null";
            insertcolumns = insertcolumns + @",[UpdatedBy]"; // MIM95
            valuescolumns = valuescolumns + "," + value; // MIM96
            checkvalues = checkvalues + @",UpdatedBy=" + value; // MIM99
            value = "null";
            insertcolumns = insertcolumns + @",[UpdatedOn]"; // MIM101
            valuescolumns = valuescolumns + "," + value; // MIM102
            checkvalues = checkvalues + @",UpdatedOn=" + value; // MIM105
            // SysRowState is written as the literal 3 for every new row, ignoring any value on C.
            value = "3";
            insertcolumns = insertcolumns + @",[SysRowState]"; // MIM107
            valuescolumns = valuescolumns + "," + value; // MIM108
            checkvalues = checkvalues + @",SysRowState=" + value; // MIM111
            // Substring(1) drops each list's leading comma, and Substring(5) drops the leading '
            // and ' from condition. For example, ' and [ChatAttachmentTypeName] = v' becomes
            // '[ChatAttachmentTypeName] = v'. A quoted 'null' in the condition is then turned back
            // into a bare null. Because condition always holds one clause, it always has more than
            // five characters.
            return DTO.ChatAttachmentType(await Utils.I(@"ChatAttachmentType", insertcolumns.Substring(1), valuescolumns.Substring(1), checkvalues.Substring(1), condition.Substring(5).Replace(@"'null'", @"null"))); // MIM114
        }

        /// <summary>
        /// Checks that C may update its stored row and returns that stored row, not C. EntryID must
        /// match exactly one row, and a differing SysRowVersion throws. Ownership is only checked
        /// when both UpdatedBy and the stored CreatedBy are set and differ.
        /// </summary>
        public static async System.Threading.Tasks.Task<ChatAttachment> ChatAttachment(ChatAttachment C) // MIM116
        {
            List<ChatAttachment> obj = await ChatAttachment(C.EntryID); // MIM132
            if (!(obj != null && obj.Count == 1)) throw new Exception(@"Bad request. Invalid EntryID."); // MIM133
            var data = obj[0]; // MIM134
            if (!(data.SysRowVersion == C.SysRowVersion)) throw new Exception(@"The entry you are trying to update has been modified by some other user since you last loaded it. Please reload the entry and try updating again."); // MIM135
            if (C.UpdatedBy != null && data.CreatedBy != null && data.CreatedBy != C.UpdatedBy) // MIM137
            {
                // A Config row whose EntryID is the updater and whose ConfigKeyEntryID is 1 lets
                // the update through at once, skipping the creator checks below.
                var objUser = await DTO.Config(@" select * from Config A Where A.EntryID=" + C.UpdatedBy.Value + @" and A.ConfigKeyEntryID=1;"); // MIM141
                if (objUser != null && objUser.Count > 0) // MIM142
                {
                    return data; // MIM148
                }
                // The creator's user record is read with page size 1 and page index 1. The
                // session's user id and session id are passed through, or the text null when the
                // session has none.
                var createdUser = await DTO.UserData(@" exec dbo.uspListDataForGrid @TableName='AuthUser', @SubQueryFields='IsActive=(select Config.IsActive from Config where Config.EntryID = AuthUser.UserStateEntryID), IsDeleted=(select Config.IsDeleted from Config where config.EntryID = AuthUser.UserStateEntryID), IsBlocked=(select Config.IsBlocked from Config where Config.EntryID = AuthUser.UserStateEntryID), UserGroupEntryID=(select Config.UserGroupEntryID from Config where config.EntryID = AuthUser.UserStateEntryID), ARID=0', " + Utils.GetSessionValue(Sessions.UserEntryID, @"null") + @", " + Utils.GetSessionValue(Sessions.SessionID, @"null") + @", 
@WhereClause='A.EntryID=" + data.CreatedBy.Value + @"', @PageSize=" + 1.ToString() + @", @PageIndex=" + 1.ToString()); // MIM155
                // If the creator is not found, inactive or deleted, no further check is made and
                // the stored row is returned.
                if (createdUser != null && createdUser.Count > 0 && createdUser[0].IsActive && !createdUser[0].IsDeleted) // MIM157
                {
                    // Config rows for both the updater and creator ids are read. The update is
                    // refused when none come back or when the first cell of the first row reads 3.
                    var dtcc_Authorized_Users = await Utils.GetDTAsync(@"select * from Config A Where A.EntryID in (" + C.UpdatedBy.Value + @"," + data.CreatedBy.Value + @");", false, "", ""); // MIM161
                    if (dtcc_Authorized_Users == null || dtcc_Authorized_Users.Rows.Count == 0 || dtcc_Authorized_Users.Rows[0][0].ToString() == "3") // MIM164
                    {
                        throw new Exception(@"You can update only those entries which have been created by the users with whom the same usergroup has been shared by you."); // MIM167
                    }
                }
            }
            return data; // MIM172
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment(string EntryID, string Search) // MIM174
        {
            if (!(EntryID.ToLower() == "null" || int.TryParse(EntryID, out int entryID))) throw new Exception("Invalid EntryID."); // MIM176
            if (!(Search.ToLower() == "null" || Search.Length <= 250)) throw new Exception(@"Length of Search parameter cannot exceed 250 when called by this method."); // MIM177
            return DTO.ChatAttachment(await Utils.V(@" exec dbo.uspGetChatAttachment @UserName='" + EntryID + @"', @Password=" + Utils.SingleQuotesExceptNull(Search))); // MIM179
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment(int EntryID) // MIM182
        {
            // Invariant formatting keeps the id free of culture-specific characters, so 1234 stays
            // 1234.
            return DTO.ChatAttachment(await Utils.V(@" select A.* from ChatAttachment A where A.EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture))); // MIM184
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment(string WhereClause, int PageSize, int PageIndex) // MIM186
        {
            // ChatAttachment.ALL receives the page index before the page size, the reverse of this
            // method's parameter order.
            return DTO.ChatAttachment(await Utils.V(ErpWeb.Services.Models.ChatAttachment.ALL(WhereClause, PageIndex, PageSize))); // MIM188
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment(string WhereClause, string OrderBy, int IsCountOnly, int PageSize, int PageIndex) // MIM190
        {
            // After the text ChatAttachment.ALL returns, OrderBy is appended after a space, then
            // IsCountOnly as an invariant integer after another space.
            return DTO.ChatAttachment(await Utils.V(ErpWeb.Services.Models.ChatAttachment.ALL(WhereClause, PageIndex, PageSize) + @" " + OrderBy + @" " + IsCountOnly.ToString(System.Globalization.CultureInfo.InvariantCulture))); // MIM192
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment() // MIM194
        {
            // Uses an empty where clause with Utils.PageNumberDefault and Utils.PageSizeDefault.
            return DTO.ChatAttachment(await Utils.V(ErpWeb.Services.Models.ChatAttachment.ALL(@"", Utils.PageNumberDefault, Utils.PageSizeDefault))); // MIM196
        }

        public static async System.Threading.Tasks.Task<List<ChatAttachment>> ChatAttachment(string WhereClause, int PageSize, int PageIndex, string OrderBy) // MIM198
        {
            // OrderBy must pass IsFilterCondition or an Invalid filter exception is thrown; it is
            // then appended directly, with no separating space, after the ALL text.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.ChatAttachment(await Utils.V(ErpWeb.Services.Models.ChatAttachment.ALL(WhereClause, PageIndex, PageSize) + OrderBy)); // MIM200
        }
    }
}
