using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ChatUserAttachment.Mapped.cs
    [Table("tbChatUserAttachment", Schema = "dbo")]
    #endif
    public partial class ChatUserAttachment
    {
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public string _ModelName { get { return "ChatUserAttachment"; } }
        public string _TableName { get { return "tbChatUserAttachment"; } }
        public string _SelectSQL { get { return "SELECT EntryID, ChatUserFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM [tbChatUserAttachment]"; } }
        #endif

        /// <summary>All fields in this entry.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("$", "{").Replace("&", "");
        }
        #endif

        /// <summary>All fields in this entry + parents for JSON.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("$", "{").Replace("&", "").Replace(":", "\":\"").Replace(";", "\",\"");
        }
        #endif

        /// <summary>All fields in this entry + parents with html formatting for QueryString as well.</summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "{"
            + (EntryID < 1 ? "" : EntryID + "&")
            + (ChatUserFK < 1 ? "" : !withParents ? "ChatUserFK=" + ChatUserFK + "&" : "[" + ChatUserChatUserFK.ToStringUrlParameters(withParents) + "]")
            + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")
            + (!FileSize.HasValue ? "" : "FileSize=" + FileSize + "&")
            + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")
            + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
            + (!AttachmentType.HasValue ? "" : !withParents ? "AttachmentType=" + AttachmentType + "&" : "[" + ChatUserAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&")
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + "}";
        }

        /// <summary>All fields in this entry as QueryString.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #endif

        /// <summary>In One to Many: child contains a 1/0..1 parent referenced by the data variable ChatUser_X</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        [ForeignKey("ChatUserFK"), InverseProperty("ChatUserAttachmentChatUserFKs")]
        public virtual ChatUser ChatUserChatUserFK
        {
            get
            {
                return ChatUserFK < 1 ? null : _ChatUserChatUserFK ?? (_ChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + ChatUserFK).FirstOrDefault());
            }
        }
        #endif
        private ChatUser _ChatUserChatUserFK;

        /// <summary>In One to Many: child contains a 1/0..1 parent referenced by the data variable ChatUserAttachmentType_X</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        [ForeignKey("AttachmentType"), InverseProperty("ChatUserAttachmentAttachmentTypes")]
        public virtual ChatUserAttachmentType ChatUserAttachmentTypeAttachmentType
        {
            get
            {
                return !AttachmentType.HasValue ? null : _ChatUserAttachmentTypeAttachmentType ?? (_ChatUserAttachmentTypeAttachmentType = DTO.ChatUserAttachmentType_X("SELECT * FROM tbChatUserAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
            }
        }
        #endif
        private ChatUserAttachmentType _ChatUserAttachmentTypeAttachmentType;

        /// <summary>Overide the default Stored Procedure to use for this entry using a runtime variable.</summary>
        private static string _SysDataSP = "spChatUserData";
        /// <summary>Overide the default Stored Procedure to use for this entry using a runtime variable.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        /// <summary>Return all entries using search + limit + pageSize.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return first entry using search + limit + pageSize.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageNo={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return last entry using search + limit + pageSize.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @pageSize={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return previous entry using search + limit + pageSize.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @NavigatePreviousEntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>Return next entry using search + limit + pageSize.</summary>
        #if REPEAT // built in ChatUserAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @EntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}, @WebSecurityKey='{Utils.GetSessionValue(Sessions.SessionID, "0")}', @search={Utils.valNull(search)}, @NavigateNextEntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif
    }
}
