using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbTodoChat", Schema = "dbo")]
	public partial class TodoChat
	{
        public int EntryID { get; set; }
        public int TodoFK { get; set; }
        public string Message { get; set; }
        public int SentBy { get; set; }
        public DateTime DateSent { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public string _ModelName { get { return "TodoChat"; } }
        public string _TableName { get { return "dbo.tbTodoChat"; } }
        public string _SelectSQL
        {
            get
            {
                return @"SELECT     *
FROM       dbo.tbTodoChat
";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("amp;","").Replace("secret=","").Replace("&","");
        }

        public string ToStringJson(bool withParents = true)
        {
// A temporary marker stands in for "&" so the "=" replacement cannot touch it: "&EntryID=5&"
// becomes "ΞEntryID":"5Ξ" and then ",\"EntryID\":\"5\",". The result has no braces and begins and
// ends with a dangling quote-comma.
return ToStringUrlParameters(withParents).Replace("amp;", "").Replace("secret=", "")
.Replace("&", "Ξ").Replace("=", @""":""").Replace("Ξ", @""",""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // The result always starts with "&" and every emitted field ends with "&". EntryID and
            // the keys are left out when below 1, while nullable or empty values still appear as
            // "Name=&".
            return "&"
+ (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
+ (TodoFK < 1 ? "" : !withParents ? $"TodoFK={TodoFK}&" : $"TodoTodoFK=({TodoTodoFK.ToStringUrlParameters(withParents)})&")
+ (string.IsNullOrEmpty(Message) ? "Message=&" : $"Message={Message}&")
+ (SentBy < 1 ? "" : !withParents ? $"SentBy={SentBy}&" : $"ChatUserSentBy=({ChatUserSentBy.ToStringUrlParameters(withParents)})&")
+ $"DateSent={DateSent}&"
+ (!CreatedBy.HasValue ? "CreatedBy=&" : $"CreatedBy={CreatedBy}&")
+ (!CreatedOn.HasValue ? "CreatedOn=&" : $"CreatedOn={CreatedOn}&")
+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : $"UpdatedBy={UpdatedBy}&")
+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : $"UpdatedOn={UpdatedOn}&")
+ "IsDeleted=" + IsDeleted.ToString() + "&"
+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : $"SysRef={SysRef}&")
+ "";
        }
        
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("&", "");
        }

        public virtual async System.Threading.Tasks.Task<ICollection<TodoChatAttachment>> TodoChatAttachmentTodoChatFKs(string sqlFilter="")
        {
// sqlFilter is appended directly after the EntryID comparison, so it must begin with its own
// connector, for example " AND IsDeleted=0". Unlike the parent properties, this result is not
// cached, and every call runs the query again.
var query = DTO.TodoChatAttachment_X("SELECT * FROM [dbo].[tbTodoChatAttachment] WHERE TodoChatFK=" + EntryID + sqlFilter);return query;

        }

        [ForeignKey("TodoFK")]
        [InverseProperty("TodoChatTodoFKs")]
        public virtual Todo TodoTodoFK
            {
                get { return TodoFK < 1 ? null : _TodoTodoFK ?? (_TodoTodoFK = DTO.Todo_X("SELECT * FROM tbTodo WHERE EntryID = " + TodoFK.ToString()).FirstOrDefault()); }
}
private Todo _TodoTodoFK;

        [InverseProperty("TodoChatSentBys")]
        [ForeignKey("SentBy")]
        public virtual ChatUser ChatUserSentBy
            {
                get { return SentBy < 1 ? null : _ChatUserSentBy ?? (_ChatUserSentBy = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + SentBy.ToString()).FirstOrDefault()); }
}
private ChatUser _ChatUserSentBy;
        /// <summary>
        /// Joined between "sp" and "AGE", this gives the procedure name used by every static
        /// builder below.
        /// </summary>
        private static string SysDataSP = "tb";

        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {
// A missing session value falls back to "0". Page number and size are written in the invariant
// culture, so the SQL has no culture-specific digit formatting.
return "EXEC dbo.sp" + SysDataSP + "AGE "+ "@intUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") + "," + "@intSessionFK=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + "," + "@UpdateTemp=0," + "@strSearch=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
// The Row builders share ALL's preamble and differ only in which flag they set to 1, and they pass
// id as @intStart.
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
    }
}
