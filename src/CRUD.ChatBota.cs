/*
 * Edits, deletes and reads CHAT_BOT rows represented by ChatBota objects. UpdateChatBot and
 * DeleteChatBot both validate through BusinessLogic.ValidateBeforePost and then call
 * FirstEntryCHAT_BOT. That method reloads the row by EntryID, requires one match and an equal
 * SysRowVersion, and checks the updater's rights when someone else created the record.
 * UpdateChatBot sends only the columns whose formatted value differs from the stored row, keyed by
 * EntryID. The ChatBota overloads build select statements either directly or on top of
 * Models.ChatBota.ALL, and DTO.ChatBota maps every reader.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Compares chatBot with the stored row through valNull on both sides and appends ",
        /// Column=value" for each changed column. It returns null when nothing differs, so no
        /// update is issued.
        /// </summary>
        static public async Task<List<ChatBota>> UpdateChatBot(ChatBota chatBot)
        {
            await BusinessLogic.ValidateBeforePost(chatBot, Utils.CrudAction.Edit);

            string sql = "";
            string x = "";
            string A = "";
            string Db = "";
            ChatBota chatBotDB = await FirstEntryCHAT_BOT(chatBot);

            A = valNull(chatBot.EntryID.ToString(CultureInfo.InvariantCulture), true);
            x = x + " and EntryID=" + A;

            A = valNull(chatBot.ChatBotSessionFK.ToString(CultureInfo.InvariantCulture), true);
            Db = valNull(chatBotDB.ChatBotSessionFK.ToString(CultureInfo.InvariantCulture), true);
            if (A != Db) sql = sql + ", ChatBotSessionFK=" + A;

            A = valNull(chatBot.ChatBotqFK.ToString(), true);
            Db = valNull(chatBotDB.ChatBotqFK.ToString(), true);
            if (A != Db) sql = sql + ", ChatBotqFK=" + A;

            A = valNull(chatBot.ChoiceLetter);
            Db = valNull(chatBotDB.ChoiceLetter);
            if (A != Db) sql = sql + ", ChoiceLetter=" + A;

            A = valNull(chatBot.Notes);
            Db = valNull(chatBotDB.Notes);
            if (A != Db) sql = sql + ", Notes=" + A;

            A = valNull(chatBot.Eid.ToString(), true);
            Db = valNull(chatBotDB.Eid.ToString(), true);
            if (A != Db) sql = sql + ", Eid=" + A;

            A = valNull(chatBot.UpdatedBy.ToString(), true);
            Db = valNull(chatBotDB.UpdatedBy.ToString(), true);
            if (A != Db) sql = sql + ", UpdatedBy=" + A;

            A = valNull(ToDateString(chatBot.UpdatedOn));
            Db = valNull(ToDateString(chatBotDB.UpdatedOn));
            if (A != Db) sql = sql + ", UpdatedOn=" + A;

            A = valNull(chatBot.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Db = valNull(chatBotDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (A != Db) sql = sql + ", IsDeleted=" + A;

            if (sql == "")
                return null;

            // sql.Substring(2) drops the first ", ". x starts as " and EntryID=v" and Substring(5)
            // cuts " and ", giving "EntryID=v". The Replace then turns any '' in the key into
            // NULL.
            SqlDataReader MyReader = await K("CHAT_BOT", sql.Substring(2), x.Substring(5).Replace("''", "NULL"));

            return DTO.ChatBota(MyReader);
        }

        /// <summary>
        /// FirstEntryCHAT_BOT is called for its checks, so a missing row, a version mismatch or a
        /// denied permission throws before M runs. The key text is built as in UpdateChatBot, and
        /// the int from M is returned.
        /// </summary>
        static public async Task<int> DeleteChatBot(ChatBota chatBot)
        {
            await BusinessLogic.ValidateBeforePost(chatBot, Utils.CrudAction.Delete);

            string sql = "";
            string my_EntryID = "";
            ChatBota chatBotDB = await FirstEntryCHAT_BOT(chatBot);

            my_EntryID = chatBot.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(my_EntryID)) my_EntryID = "null";
            sql = sql + " and EntryID=" + my_EntryID;

            return await M("CHAT_BOT", sql.Substring(5).Replace("''", "NULL"));

        }

        /// <summary>
        /// Throws unless exactly one row matches EntryID and its SysRowVersion equals the caller's.
        /// Otherwise it returns the stored row, which the callers use as the "before" values.
        /// </summary>
        static public async Task<ChatBota> FirstEntryCHAT_BOT(ChatBota chatBot)
        {
            List<ChatBota> lstChatBota = await ChatBota(chatBot.EntryID);
            if (lstChatBota == null || lstChatBota.Count != 1) 
                throw new Exception("CHAT_BOT Row does not exist.. please refresh the page");

            ChatBota chatBotDB = lstChatBota[0];
            if (chatBotDB.SysRowVersion != chatBot.SysRowVersion) 
                throw new Exception("CHAT_BOT Row does not belong to entered EntryID value.. please refresh the page");

            // Cross-user checks apply only when both ids are present and differ; editing one's own
            // record skips them.
            if (chatBot.UpdatedBy.HasValue && chatBotDB.CreatedBy.HasValue && chatBotDB.CreatedBy.Value != chatBot.UpdatedBy.Value)
            {
                List<Config> lstRoles = await DTO.Config(" update Config SET ConfigValue = ConfigValue where EntryID = " + chatBot.UpdatedBy.Value.ToString() + " ");
                // Any row returned for the updating user ends the checks and accepts the change.
                if (lstRoles != null && lstRoles.Count > 0)
                    return chatBotDB;

                List<UserData> lstUserDataRoles = await DTO.UserData("select UserEntryID,UserCode,UserPass,SessionID,UserFullName,IsActive,IsDeleted,UserIdleMinutes,Email,Eid,UpdatedBy,UpdatedOn,IsValid from UserData where UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + " and EntryID = " + chatBotDB.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsValid = " + 1.ToString());

                // The organisation check runs only when the first user row is active and not
                // deleted; otherwise no exception is raised and the stored row is returned.
                if (lstUserDataRoles != null && lstUserDataRoles.Count > 0 && lstUserDataRoles[0].IsActive && !lstUserDataRoles[0].IsDeleted)
                {
                    // Returns the updater's EntryID only when the updater has the same UserEntryID
                    // as the creator and is active and not deleted. No row means the two users
                    // differ, and the check below throws.
                    DataTable DT = await GetDTAsync($"select EntryID from UserData where EntryID = {chatBot.UpdatedBy.Value} and (select UserEntryID from UserData where EntryID = {chatBotDB.CreatedBy.Value} )= UserEntryID and IsActive = 1 and IsDeleted = 0;");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") 
                    {
                        throw new Exception("Loged in user does not have the permission to update a record created by other user of different organization");
                    }
                    DT = null;
                }
                lstRoles = null;
                lstUserDataRoles = null;
            }
            return chatBotDB;

        }  //FirstEntryCHAT_BOT

        static public async Task<List<ChatBota>> ChatBota()
        {
            SqlDataReader MyReader = await V(Models.ChatBota.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatBota(MyReader);
        }

        /// <summary>
        /// Reads by EntryID with no IsDeleted filter, so a row with IsDeleted set still passes
        /// FirstEntryCHAT_BOT.
        /// </summary>
        static public async Task<List<ChatBota>> ChatBota(int EntryID)
        {
            SqlDataReader MyReader = await V("SELECT * FROM ChatBota CHAT_BOT WHERE CHAT_BOT.EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.ChatBota(MyReader);
        }

        /// <summary>
        /// Each argument is either the word null in any casing, which gives an IS NULL test, or
        /// must pass its own check: my_EntryID and my_IsActive must parse as integers, and
        /// my_IsDeleted may be at most one character. With the "" defaults, my_EntryID fails the
        /// integer parse, so a call without arguments throws. For ("7", "1", "0") the clause reads
        /// EntryID=7 and IsActive=1 and IsDeleted= followed by SingleQuotesExceptNull("0").
        /// </summary>
        static public async Task<List<ChatBota>> ChatBota(string my_EntryID = "", string my_IsActive = "", string my_IsDeleted = "")
        {
            if (my_EntryID.ToLower() != "null" && !int.TryParse(my_EntryID, out _)) throw new Exception("Error in parameter: [my_EntryID] in DTO.ChatBota");
            if (my_IsActive.ToLower() != "null" && !int.TryParse(my_IsActive, out _)) throw new Exception("Error in parameter: [my_IsActive] in DTO.ChatBota");
            if (my_IsDeleted.ToLower() != "null" && my_IsDeleted.Length > 1) throw new Exception("Error in parameter: [my_IsDeleted] in DTO.ChatBota");

            SqlDataReader MyReader = await V(@"
SELECT EntryID,ChatBotSessionFK,ChatBotqFK,ChoiceLetter,Notes,Eid,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion
FROM CHAT_BOT
WHERE EntryID" + (my_EntryID.ToLower() == "null" ? " IS NULL" : "=" + my_EntryID) + " and IsActive" + (my_IsActive.ToLower() == "null" ? " IS NULL" : "=" + my_IsActive) + " and IsDeleted" + (my_IsDeleted.ToLower() == "null" ? " IS NULL" : "=" + SingleQuotesExceptNull(my_IsDeleted)) + " ORDER BY EntryID");
            return DTO.ChatBota(MyReader);

        }


        static public async Task<List<ChatBota>> ChatBota(string my_WHR, int my_fromRow, int my_toRow)
        {
            SqlDataReader MyReader = await V(Models.ChatBota.ALL(my_WHR, my_fromRow, my_toRow));
            return DTO.ChatBota(MyReader);

        }


        /// <summary>
        /// my_sortExpression is appended after the paged query only after IsFilterCondition accepts
        /// it.
        /// </summary>
        static public async Task<List<ChatBota>> ChatBota(string my_WHR, int my_fromRow, int my_toRow, string my_sortExpression)
        {
            if (!IsFilterCondition(my_sortExpression)) throw new Exception("Invalid filter");
            SqlDataReader MyReader = await V(Models.ChatBota.ALL(my_WHR, my_fromRow, my_toRow) + my_sortExpression);

            return DTO.ChatBota(MyReader);
        }


        /// <summary>
        /// Appends a second statement after ";": IncludeRef followed by a PageNo filter with
        /// my_PageNo in invariant culture, so IncludeRef must be text that can take a trailing
        /// WHERE clause.
        /// </summary>
        static public async Task<List<ChatBota>> ChatBota(string my_WHR, string IncludeRef, int my_PageNo, int my_fromRow, int my_toRow)
        {
            SqlDataReader MyReader = await V(Models.ChatBota.ALL(my_WHR, my_fromRow, my_toRow) + ";" + IncludeRef + " WHERE PageNo = " + my_PageNo.ToString(CultureInfo.InvariantCulture));

            return DTO.ChatBota(MyReader);

        }


    }
}
