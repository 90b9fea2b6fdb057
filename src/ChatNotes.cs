using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ChatNotes.Mapped.cs
	[Table("tbChatNotes", Schema = "dbo")]
	#endif
    public partial class ChatNotes
    {

        public ChatNotes()
        {
        }

    	public string _ModelName
		{
			get { return "ChatNotes"; }
		}
		public string _TableName
		{
			get { return "tbChatNotes"; }
		}
		/// <summary>The query of the row with this EntryID.</summary>
		public static string ROW(int id)
		{
			return "SELECT * FROM tbChatNotes WHERE EntryID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public string _SelectSQL
		{
			get { return "SELECT row_number() OVER (ORDER BY chatnotespk DESC) AS PrimaryKeyID,* \r\nFROM tbChatNotes "; }
		}

        #if REPEAT // built in ChatNotes.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "<br/>").Replace("=", "=<i>").Replace("&", "");
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "<br/>").Replace("=", "=<i>")
            .Replace("\"", "&quot;").Replace("{", "<code>{</code>").Replace("}", "<code>}</code>");
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + "Exclude=" + "" + "&EntryID=" + (this.EntryID < 1 ? "" : "" + this.EntryID.ToString() + "") + (this.ChatFK < 1 ? "" : withParents ? "&ChatFK="
            + "ChatFKChat:" + this.ChatChatFK.ToStringUrlParameters(withParents) + "" : "&ChatFK="
            + this.ChatFK + "") + "" + "&" + "DateNoted=" + this.DateNoted + "" + (this.NotedBy < 1 ? "" : withParents ? "&NotedBy="
            + "NotedByChatUser:" + this.ChatUserNotedBy.ToStringUrlParameters(withParents) + "" : "&NotedBy="
            + this.NotedBy + "") + "" + "&" + "Notes=" + (string.IsNullOrEmpty(this.Notes) ? "" : "" + this.Notes + "") + "&CreatedBy=" + (this.CreatedBy == null ? "" : "" + this.CreatedBy.ToString() + "") + "&CreatedOn=" + (this.CreatedOn == null ? "" : "" + this.CreatedOn.ToString() + "") + "&UpdatedBy=" + (this.UpdatedBy == null ? "" : "" + this.UpdatedBy.ToString() + "") + "&UpdatedOn=" + (this.UpdatedOn == null ? "" : "" + this.UpdatedOn.ToString() + "") + "&" + "IsDeleted=" + this.IsDeleted + "" + "&" + "SysRowVersion=" + this.SysRowVersion + "" + "&" + "SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : "" + this.SysRef + "");
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("Parents=0&", "").Replace("Parents=1&", "").Replace("&", "");
        }
        #endif

        //Foreign Keys
       Chat _chatChatFK;
		#if REPEAT // built in ChatNotes.Mapped.cs
		[InverseProperty("ChatNotesChatFKs")]
		[ForeignKey("ChatFK")]
		public virtual Chat ChatChatFK
		{
			get
			{
                if(this.ChatFK >= 1)
				{
					if (_chatChatFK == null) {
                        _chatChatFK = DTO.Chat_X("SELECT * FROM tbChat WHERE EntryID=" + this.ChatFK).FirstOrDefault();
                    }
                    return _chatChatFK;
                } else {
                    return null;
                }
            }
        }
		#endif

       ChatUser _chatUserNotedBy;
		#if REPEAT // built in ChatNotes.Mapped.cs
		[ForeignKey("NotedBy")]
		[InverseProperty("ChatNotesNotedBys")]
		public virtual ChatUser ChatUserNotedBy
		{
			get
			{
                if(this.NotedBy >= 1)
				{
					if (_chatUserNotedBy == null) {
                        _chatUserNotedBy = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID=" + this.NotedBy).FirstOrDefault();
                    }
                    return _chatUserNotedBy;
                } else {
                    return null;
                }
            }
        }
		#endif

        #region "System Data SP "
        static string _SysDataSP = "SysDataAPIGET_ChatNotes";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }

            set { _SysDataSP = value; }

        }

        #if REPEAT // built in ChatNotes.Mapped.cs
        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNumber = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public static string RowFirst(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public static string RowLast(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public static string RowPrevious(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #if REPEAT // built in ChatNotes.Mapped.cs
        public static string RowNext(int id, string search="")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture) ;
        }
        #endif

        #endregion
    }
}
