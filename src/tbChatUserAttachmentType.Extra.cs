/*
 * Builds the text of stored-procedure calls for the tbChatUserAttachmentType procedure, loads
 * child attachment rows through raw SQL, and turns one row into several text forms. Every EXEC
 * string starts with the schema held in the static SysDataSP and with the session's user entry id
 * and session id, taken through Utils at call time. Methods return SQL text only, so running it is
 * left to the caller. ToStringUrlParameters builds the key=value pairs that ToString, ToStringJson
 * and ToStringUrl then rewrite.
 */
using System;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbChatUserAttachmentType", Schema = "dbo")]
    public partial class ChatUserAttachmentType
    {
        #region NON Entity Framework

        /// <summary>
        /// Static, so one value serves every instance and caller; assigning SysDataSP changes the
        /// schema in all later EXEC strings, while only this class can read it.
        /// </summary>
        private static string _SysDataSP = "sp_Data";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_ALL]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@_Search=" + Utils.valNull(search) + "" +
                " ,@_PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                " ,@_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return sql;
        }
        public static string RowFirst(int id, string search = "")
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_ALL]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@_Search=" + Utils.valNull(search) + " ,@_FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_ALL]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@_Search=" + Utils.valNull(search) + " ,@_LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_ALL]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@_Search=" + Utils.valNull(search) + " ,@_PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_ALL]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                " ,@_Search=" + Utils.valNull(search) + " ,@_NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        #endregion


        #region Parents & Childs


        /// <summary>
        /// GetChildCollection
        /// </summary>
        /// <param name="sqlFilter">E.g. 44=44 </param>
        /// <returns></returns>
        public virtual async Task<ICollection<ChatUserAttachment>> ChatUserAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // The filter is pasted as raw text after WHERE, so it must pass CRUD.IsFilterCondition
            // first; a rejected filter throws before any connection opens.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A new context is made for each call and disposed once the list has been read.
            using (ErpDb db = new ErpDb())
            {
                ICollection<ChatUserAttachment> entities = await db.Database.
                    SqlQuery<ChatUserAttachment>("SELECT * FROM [tbChatUserAttachment]  " + (string.IsNullOrEmpty(sqlFilter) ? "" : "WHERE " + sqlFilter)).
                    ToListAsync();

                foreach (ChatUserAttachment x in entities)
                {
                    // Every loaded row gets this instance as its parent, whatever the filter
                    // matched, so the caller's filter decides which rows are linked.
                    x.ChatUserAttachmentTypeAttachmentType = this;
                }

                return await Task.FromResult(entities);
            }
        }



        #endregion

        #region Common

        public string _ModelName { get { return "ChatUserAttachmentType"; } }
        public string _TableName { get { return "tbChatUserAttachmentType"; } }
        /// <summary>
        /// Wraps the table in a derived table aliased VTbl, so callers can add conditions on VTbl
        /// columns.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return @"/******  BEGIN SysDataAccess View  *****/
SELECT VTbl.*
	FROM (SELECT Tbl.* FROM [tbChatUserAttachmentType] Tbl 
		) AS VTbl
/******  END SysDataAccess View  *****/
";
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Runs the swaps in this order so that a "&lt;br /&gt;" made from " || " is not turned
        /// into a newline. All "&amp;" are then dropped, so the pairs run together, as in
        /// "EntryID=5ChatUserAttachmentTypeName=Photo".
        /// </summary>
        public override string ToString()
        {
            string s = ToStringUrlParameters(false).
                Replace("<br />", Environment.NewLine).
                Replace(" || ", "<br />").
                Replace("&", "");
            return s;
        }
        /// <summary>
        /// Doubles backslashes before escaping quotes, so the backslashes added for quotes are not
        /// doubled again. Single quotes become &amp;#39;, and "&amp;" separators are kept.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            string s = ToStringUrlParameters(withParents).
                Replace("<br />", Environment.NewLine).
                Replace(" || ", "<br />").
                Replace("\\", "\\\\").
                Replace("\"", "\\\"").
                Replace("'", "&#39;");
            return s;
        }
        /// <summary>
        /// EntryID below 1 and null nullable columns are written with an empty value. A new row
        /// named Photo starts
        /// "EntryID=&amp;ChatUserAttachmentTypeName=Photo&amp;IsRequired=True&amp;CreatedBy=&amp;".
        /// Values are not encoded, dates follow the current culture, and no "&amp;" follows
        /// SysRowVersion.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string procNote = "" +
                (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
                (string.IsNullOrEmpty(ChatUserAttachmentTypeName) ? "ChatUserAttachmentTypeName=&" : "ChatUserAttachmentTypeName=" + ChatUserAttachmentTypeName + "&") +
                "IsRequired=" + IsRequired.ToString() + "&" +
                (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                "";

            return procNote;
        }
        /// <summary>
        /// Removes tildes and every "&amp;", so the pairs come out joined with no separator.
        /// </summary>
        public string ToStringUrl()
        {
            string procNote = ToStringUrlParameters(false).
                Replace("~", "").
                Replace("~~", "").
                Replace("&", "");
            return procNote;
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ChatUserAttachmentTypeName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as unset.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
