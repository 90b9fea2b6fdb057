/*
 * Builds a command string, prefixed "SQL:", that executes a stored procedure with the current
 * session's user entry ID and session ID, followed by named arguments for whichever filter
 * properties are set. Search reads the procedure name through SysDataSP and the four nullable
 * filter properties; any filter left null is left out of the string.
 */
using System; using System.Collections.Generic; using System.ComponentModel.DataAnnotations; using System.ComponentModel.DataAnnotations.Schema;using System.Runtime.Serialization;using System.Web.Mvc;using System.Net.Http;using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TodoChatAttachmentType_Search
    {
        public TodoChatAttachmentType_Search() {}
        private string _SysDataSP = "[dbo].[spTodoChatAttachmentType_Search]";
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name, while callers may still
            // replace the procedure through the setter.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search() {
            // With only EntryID_1 = 5 set, the result ends with ",@EntryID_1=" plus what
            // Utils.valNull returns for "5"; the two session values are placed in single quotes
            // first.
            return $"SQL:EXEC {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}'" +
                $"{(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(TodoChatAttachmentTypeName_1 == null ? "" : ",@TodoChatAttachmentTypeName_1=" + Utils.valNull(TodoChatAttachmentTypeName_1, false))}" +
                $"{(!IsRequired_1.HasValue ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true))}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string TodoChatAttachmentTypeName_1 { get; set; }
    }
}
