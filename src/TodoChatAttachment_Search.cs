using System; using System.Collections.Generic; using System.ComponentModel.DataAnnotations; using System.ComponentModel.DataAnnotations.Schema;using System.Runtime.Serialization;using System.Web.Mvc;using System.Net.Http;using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
    public partial class TodoChatAttachment_Search
    {
        public TodoChatAttachment_Search() {}
        #if REPEAT // built in TodoChatAttachment_Search.Criteria.cs
        private string _SysDataSP = "[dbo].[spTodoChatAttachment_Search]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in TodoChatAttachment_Search.Criteria.cs
        public string Search() {
            return $"SQL:EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}'" +
                $"{(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(!TodoChatFK_1.HasValue ? "" : ",@TodoChatFK_1=" + Utils.valNull(TodoChatFK_1.ToString(), true))}" +
                $"{(!TodoChatFK_2.HasValue ? "" : ",@TodoChatFK_2=" + Utils.valNull(TodoChatFK_2.ToString(), true))}" +
                $"{(Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false))}" +
                $"{(!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))}" +
                $"{(!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))}" +
                $"{(MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false))}" +
                $"{(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))}" +
                $"{(!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))}" +
                $"{(!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true))}";
        }
        #endif
    }
}
