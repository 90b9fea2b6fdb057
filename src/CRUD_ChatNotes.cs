/*
 * Reads, creates, updates and deletes ChatNotes rows, and reads paged WsHeritageAuthorizationToken
 * rows, by building SQL text from formatted values and passing it to Utils helpers whose readers
 * DTO turns into lists. Each write first awaits BusinessLogic.ValidateBeforePost with the matching
 * CrudAction. Update and delete then call ChatNotesAsync, which reloads the stored row, rejects
 * the write when its SysRowVersion differs from the caller's copy, and may run a user and chat
 * permission check. Update sends only the columns whose formatted value changed, while create
 * sends every column with UpdatedBy and UpdatedOn set to NULL and IsDeleted set to 0.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// [EN]:Get WsHeritageAuthorizationToken records with paging, filter and an appended clause
        /// [ES]:Obtiene registros de WsHeritageAuthorizationToken con paginado, filtro y una cláusula adicional
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="Page"></param>
        /// <param name="RowsPerPage"></param>
        /// <param name="Append"></param>
        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(string Filter, int Page, int RowsPerPage, string Append)
        {
            // The appended clause must pass IsFilterCondition, otherwise an exception is thrown
            // before any query is built.
            if (!IsFilterCondition(Append)) throw new Exception("Invalid filter");
            // The Append text is concatenated after the paged query from ALL, so it lands at the
            // very end of the SQL.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsHeritageAuthorizationToken.ALL(Filter, Page, RowsPerPage) + Append);
            return DTO.WsHeritageAuthorizationToken(dr);
        }

        /// <summary>
        /// [EN]:Get the first page of ChatNotes records
        /// [ES]:Obtiene la primera página de registros de ChatNotes
        /// </summary>
        public static async Task<List<ChatNotes>> ChatNotes()
        {
            // An empty filter with the default page number and page size from Utils gives the
            // first page of all rows.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatNotes.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ChatNotes(dr);
        }

        /// <summary>
        /// [EN]:Get ChatNotes records by PK
        /// [ES]:Obtiene registros de ChatNotes por llave primaria
        /// </summary>
        /// <param name="EntryID">[EN]:Chat Entry ID [ES]:ID del Chat</param>
        public static async Task<List<ChatNotes>> ChatNotes(int EntryID)
        {
            // ROW builds the query for a single EntryID, but the result is still a list, and
            // ChatNotesAsync requires exactly one item in it.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.ChatNotes.ROW(EntryID));
            return DTO.ChatNotes(dr);
        }

        /// <summary>
        /// [EN]:Update ChatNotes
        /// [ES]:Actualiza ChatNotes
        /// </summary>
        /// <param name="info">[EN]:Data to use for Update</param>
        public static async Task<List<ChatNotes>> UpdateChatNotes(ChatNotes info)
        {
            // Validation runs before the stored row is read, so if it throws, no read or write
            // takes place.
            await BusinessLogic.ValidateBeforePost(info, Utils.CrudAction.Edit);
        
            // Set collects ",[col]=value" pairs for changed columns only, and Where holds the
            // primary key condition.
            string Set = "";
            string Where = "";
            string Val = "";
            string ValOld = "";

            ChatNotes CurrentLogRecord;
            // Loads the stored row and enforces the row-version and ownership checks, and its
            // values are the baseline for detecting changes below.
            CurrentLogRecord = await ChatNotesAsync(info);

            //Setting the PK
            Val = Utils.valNull(info.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += "[EntryID]=" + Val;

            //Capture changes for each Field
            Val = Utils.valNull(info.ChatFK.ToString(CultureInfo.InvariantCulture), true);
            ValOld = Utils.valNull(CurrentLogRecord.ChatFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is written only when its formatted new value differs from the formatted
            // stored value, so equal ChatFK values add nothing to Set.
            if (Val != ValOld) Set += ",[ChatFK]=" + Val;
            // Dates are compared as the strings produced by ToDateString, so two dates that format
            // the same count as unchanged.
            Val = Utils.valNull(Utils.ToDateString(info.DateNoted));
            ValOld = Utils.valNull(Utils.ToDateString(CurrentLogRecord.DateNoted));
            if (Val != ValOld) Set += ",[DateNoted]=" + Val;
            Val = Utils.valNull(info.NotedBy.ToString(CultureInfo.InvariantCulture), true);
            ValOld = Utils.valNull(CurrentLogRecord.NotedBy.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ValOld) Set += ",[NotedBy]=" + Val;
            Val = Utils.valNull(info.Notes);
            ValOld = Utils.valNull(CurrentLogRecord.Notes);
            if (Val != ValOld) Set += ",[Notes]=" + Val;

            //Setting UpdatedBy and UpdatedOn
            Val = Utils.valNull(info.UpdatedBy.ToString(), true);
            ValOld = Utils.valNull(CurrentLogRecord.UpdatedBy.ToString(), true);
            if (Val != ValOld) Set += ",[UpdatedBy]=" + Val;
            Val = Utils.valNull(Utils.ToDateString(info.UpdatedOn));
            ValOld = Utils.valNull(Utils.ToDateString(CurrentLogRecord.UpdatedOn));
            if (Val != ValOld) Set += ",[UpdatedOn]=" + Val;
            Val = Utils.valNull(info.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            ValOld = Utils.valNull(CurrentLogRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Val != ValOld) Set += ",[IsDeleted]=" + Val;
            // When no column differs, no update is sent and the method returns null instead of an
            // empty list, so callers must handle null.
            if (Set == "") return null; //Nothing changed

            // Set.Substring(1) drops the leading comma, turning ",[Notes]=x,[UpdatedOn]=y" into
            // "[Notes]=x,[UpdatedOn]=y".
            SqlDataReader dr = await Utils.K("ChatNotes", Set.Substring(1), Where.Substring(0).Replace("@SysRowVersion", ""));
            return DTO.ChatNotes(dr);
        }

        /// <summary>
        /// [EN]:Create new ChatNotes
        /// [ES]:Crea nuevo ChatNotes
        /// </summary>
        /// <param name="info">[EN]:Data to use for Create</param>
        public static async Task<List<ChatNotes>> CreateChatNotes(ChatNotes info)
        {
            await BusinessLogic.ValidateBeforePost(info, Utils.CrudAction.Create);

            // Cols and ValsDesc are kept in the same column order so names and values line up,
            // while Vals gathers " AND [col]=value" conditions and Script gathers col=value pairs.
            string Cols = "";
            string Vals = "";
            string ValsDesc = "";
            string Script = "";
            string Val;

            //Setting the parent PK
            Val = Utils.valNull(info.ChatFK.ToString(CultureInfo.InvariantCulture), true);
            ValsDesc += "," + Val;
            Cols += ",[ChatFK]";
            // Only ChatFK, DateNoted and NotedBy enter Vals, so Notes and the audit columns are
            // left out of that condition.
            Vals += " AND [ChatFK]=" + Val;
            Script += ",[ChatFK]=" + Val;
            Val = Utils.valNull(Utils.ToDateString(info.DateNoted));
            ValsDesc += "," + Val;
            Cols += ",[DateNoted]";
            Vals += " AND [DateNoted]=" + Val;
            Script += ",[DateNoted]=" + Val;
            Val = Utils.valNull(info.NotedBy.ToString(CultureInfo.InvariantCulture), true);
            ValsDesc += "," + Val;
            Cols += ",[NotedBy]";
            Vals += " AND [NotedBy]=" + Val;
            Script += ",[NotedBy]=" + Val;
            Val = Utils.valNull(info.Notes);
            ValsDesc += "," + Val;
            Cols += ",[Notes]";
            Script += ",[Notes]=" + Val;

            //Setting the user who creates the record
            Val = Utils.valNull(info.CreatedBy.ToString(), true);
            ValsDesc += "," + Val;
            Cols += ",[CreatedBy]";
            Script += ",[CreatedBy]=" + Val;
            Val = Utils.valNull(Utils.ToDateString(info.CreatedOn));
            ValsDesc += "," + Val;
            Cols += ",[CreatedOn]";
            Script += ",[CreatedOn]=" + Val;

            //Setting the user who updated the record
            Val = "NULL";
            ValsDesc += "," + Val;
            Cols += ",[UpdatedBy]";
            Script += ",[UpdatedBy]=" + Val;
            Val = "NULL";
            ValsDesc += "," + Val;
            Cols += ",[UpdatedOn]";
            Script += ",[UpdatedOn]=" + Val;

            // IsDeleted is always 0 for a new row.
            Val = "0";
            ValsDesc += "," + Val;
            Cols += ",[IsDeleted]";
            Script += ",[IsDeleted]=" + Val;

            // Substring(5) removes the leading " AND " (five characters) from Vals, so " AND
            // [ChatFK]=1 AND ..." starts at "[ChatFK]=1", and the other lists drop their leading
            // comma.
            SqlDataReader dr = await Utils.I("ChatNotes", Cols.Substring(1), ValsDesc.Substring(1), Script.Substring(1), Vals.Substring(5).Replace("@SysRowVersion", ""));
            return DTO.ChatNotes(dr);
        }
        
        /// <summary>
        /// [EN]:Delete ChatNotes
        /// [ES]:Elimina ChatNotes
        /// </summary>
        /// <param name="info">[EN]:Record to delete [ES]:Registro a eliminar</param>
        public static async Task<int> DeleteChatNotes(ChatNotes info)
        {
            await BusinessLogic.ValidateBeforePost(info, Utils.CrudAction.Delete);

            string WhereDesc = "";
            string Val = "";

            ChatNotes CurrentLogRecord;
            // The returned record is not read afterwards; the call matters for its checks, which
            // throw on a version mismatch or a refused ownership check before the delete is sent.
            CurrentLogRecord = await ChatNotesAsync(info);

            //Setting the PK
            Val = info.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Val)) Val = "NULL";
            // Rows are matched by EntryID only.
            WhereDesc += "[EntryID]=" + Val;

            return await Utils.M("ChatNotes", WhereDesc.Substring(0).Replace("@SysRowVersion", ""));
        }

        /// <summary>
        /// [Internal] [ES]:Obtiene el registro actual y valida antes de guardar
        /// </summary>
        /// <param name="info">[ES]:Instancia ChatNotes de referencia</param>
        private static async Task<ChatNotes> ChatNotesAsync(ErpWeb.Services.Models.ChatNotes info)
        {
            // Reloads the row by primary key, and a null result or any count other than one is
            // treated as a concurrent change.
            var oriRecord = await ChatNotes(info.EntryID);
            if (oriRecord == null || oriRecord.Count != 1) throw new Exception(Resources.Labels.RecordModifiedCannotUpdate);
            var oriInfo = oriRecord[0];
            // Optimistic concurrency requires the caller's SysRowVersion to equal the stored one,
            // otherwise the same record-modified error is thrown.
            if (oriInfo.SysRowVersion != info.SysRowVersion)
                throw new Exception(Resources.Labels.RecordModifiedCannotUpdate);

            //Checks whether the current user is the record creator
            if (info.UpdatedBy.HasValue && oriInfo.CreatedBy.HasValue &&
                oriInfo.CreatedBy.Value != info.UpdatedBy.Value)
            {
                // Reached only when both UpdatedBy and CreatedBy have values and they differ, and
                // any Config row whose EntryID equals UpdatedBy ends the check and allows the
                // write.
                List<Config> userConfig = await DTO.Config("EntryID in (" + info.UpdatedBy.Value.ToString() + ")");
                if (userConfig != null && userConfig.Count > 0) return oriInfo;

                // Otherwise the session's user and session IDs, with "NULL" as the fallback text,
                // and the creator's ID filter for a single UserData row.
                List<UserData> userConfig2 = await DTO.UserData("where userdata.entryid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and userdata.sessionid = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL") + " and chat.entryid = " + oriInfo.CreatedBy.Value.ToString() + " limit " + 1.ToString() + " offset " + 0.ToString());
                // The further check runs only for an active, non-deleted match, and when no row is
                // found the method falls through and allows the write.
                if (userConfig2 != null && userConfig2.Count > 0 && userConfig2[0].IsActive && !userConfig2[0].IsDeleted)
                {
                    DataTable dt2;
                    dt2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select DISTINCT 1 FROM [Chat] WHERE [EntryID]=" + info.UpdatedBy.Value.ToString() + "," + oriInfo.CreatedBy.Value.ToString() + " OR EntryID in (SELECT ChatUserFK FROM ChatUserPermission WHERE IsDeleted=0 AND ForkLifterLevel=1))");
                    // The write is refused when the query returns no table, no rows, or a first
                    // cell of "0".
                    if (dt2 == null || dt2.Rows.Count == 0 || dt2.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Resources.Validations.Chat_DoesNotBelongToUser);
                    }
                }
            }

            // Returns the stored record so callers can compare against it.
            return oriInfo;
        }
    }
}
