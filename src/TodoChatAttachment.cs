using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TodoChatAttachment.Mapped.cs
	[Table("tbTodoChatAttachment", Schema = "dbo")]
	#endif
	public partial class TodoChatAttachment
	{
        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int TodoChatFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        public string FilePath { get; set; }

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public string _ModelName { get { return "TodoChatAttachment"; } }
        public string _TableName { get { return "dbo.tbTodoChatAttachment"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return @"SELECT     *
FROM       dbo.tbTodoChatAttachment
";
            }
        }

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("amp;","").Replace("secret=","").Replace("&","");
        }
        #endif

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
return ToStringUrlParameters(withParents).Replace("amp;", "").Replace("secret=", "")
.Replace("&", "Ξ").Replace("=", @""":""").Replace("Ξ", @""",""");
        }
        #endif

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
+ (TodoChatFK < 1 ? "" : !withParents ? $"TodoChatFK={TodoChatFK}&" : $"TodoChatTodoChatFK=({TodoChatTodoChatFK.ToStringUrlParameters(withParents)})&")
+ (string.IsNullOrEmpty(Filename) ? "Filename=&" : $"Filename={Filename}&")
+ (!FileSize.HasValue ? "FileSize=&" : $"FileSize={FileSize}&")
+ (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : $"MimeType={MimeType}&")
+ (string.IsNullOrEmpty(Notes) ? "Notes=&" : $"Notes={Notes}&")
+ (!AttachmentType.HasValue ? "" : !withParents ? $"AttachmentType={AttachmentType}&" : $"TodoChatAttachmentTypeAttachmentType=({TodoChatAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)})&")
+ (!CreatedBy.HasValue ? "CreatedBy=&" : $"CreatedBy={CreatedBy}&")
+ (!CreatedOn.HasValue ? "CreatedOn=&" : $"CreatedOn={CreatedOn}&")
+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : $"UpdatedBy={UpdatedBy}&")
+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : $"UpdatedOn={UpdatedOn}&")
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : $"SysRef={SysRef}&")
+ "";
        }
        #endif
        
        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        [ForeignKey("TodoChatFK")]
        [InverseProperty("TodoChatAttachmentTodoChatFKs")]
        public virtual TodoChat TodoChatTodoChatFK
            {
                get { return TodoChatFK < 1 ? null : _TodoChatTodoChatFK ?? (_TodoChatTodoChatFK = DTO.TodoChat_X("SELECT * FROM tbTodoChat WHERE EntryID = " + TodoChatFK.ToString()).FirstOrDefault()); }
}
private TodoChat _TodoChatTodoChatFK;
        #endif

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        [InverseProperty("TodoChatAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual TodoChatAttachmentType TodoChatAttachmentTypeAttachmentType
            {
                get { return !AttachmentType.HasValue ? null : _TodoChatAttachmentTypeAttachmentType ?? (_TodoChatAttachmentTypeAttachmentType = DTO.TodoChatAttachmentType_X("SELECT * FROM tbTodoChatAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); }
}
private TodoChatAttachmentType _TodoChatAttachmentTypeAttachmentType;
        private static string SysDataSP = "tb";
        #endif

        #if REPEAT // built in TodoChatAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@intFirst=1" + "," + "@intStart=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@intLast=1" + "," + "@intStart=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@intPrevious=1" + "," + "@intStart=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@intNext=1" + "," + "@intStart=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
