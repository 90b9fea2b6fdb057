/*
 * Holds search criteria for attachment types and turns them into an EXEC of
 * tbChatUserAttachmentType_Search in the schema named by SysDataSP. The session user entry id and
 * session id are always sent. Each criterion that is null is left out of the call, and only the
 * set ones are appended as named parameters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP keeps MVC model binding from setting the schema from request values.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ChatUserAttachmentType_Search
    {
        private string _SysDataSP = "sp_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region Compact search

        public int? EntryID_1 { get; set; }
        public string ChatUserAttachmentTypeName_1 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string ChatUserAttachmentTypeName_2 { get; set; }
        public bool? IsRequired_2 { get; set; }

        #endregion

        /// <summary>
        /// EntryID values and IsRequired_1 go through valNull with true and the name with false,
        /// and IsRequired_1 is sent as "True" or "False". ChatUserAttachmentTypeName_2 and
        /// IsRequired_2 are never added, so setting them has no effect on the SQL.
        /// </summary>
        public string Search()
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachmentType_Search]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ChatUserAttachmentTypeName_1 == null ? "" : " ,@ChatUserAttachmentTypeName_1=" + Utils.valNull(ChatUserAttachmentTypeName_1, false)) +
                (IsRequired_1 == null ? "" : " ,@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));

            return sql;
        }
    }
}
