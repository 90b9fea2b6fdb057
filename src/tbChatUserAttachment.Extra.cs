using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ChatUserAttachment_Search
    {
        private string _SysDataSP = "sp_Data";
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #region Compact search

        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ChatUserFK_1 { get; set; }
        public int? ChatUserFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        #endregion

        public string Search()
        {
            string sql =
                "EXEC [" + SysDataSP + "].[tbChatUserAttachment_Search]" +
                " @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                " ,@_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                (EntryID_1 == null ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (ChatUserFK_1 == null ? "" : " ,@ChatUserFK_1=" + Utils.valNull(ChatUserFK_1.ToString(), true)) +
                (ChatUserFK_2 == null ? "" : " ,@ChatUserFK_2=" + Utils.valNull(ChatUserFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : " ,@Filename_1=" + Utils.valNull(Filename_1, false)) +
                (FileSize_1 == null ? "" : " ,@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                (FileSize_2 == null ? "" : " ,@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : " ,@MimeType_1=" + Utils.valNull(MimeType_1, false)) +
                (Notes_1 == null ? "" : " ,@Notes_1=" + Utils.valNull(Notes_1, false)) +
                (AttachmentType_1 == null ? "" : " ,@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (AttachmentType_2 == null ? "" : " ,@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));

            return sql;
        }
    }

}
