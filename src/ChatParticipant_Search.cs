using System;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class ChatParticipant_Search
    {
        #if REPEAT // built in ChatParticipant_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "sp_tbChatParticipant";
        #endif
         
        #if REPEAT // built in ChatParticipant_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public int? ChatGroupFK_1 { get; set; } = null;
        public int? ChatGroupFK_2 { get; set; } = null;
        public DateTime? DateJoined_1 { get; set; } = null;
        public DateTime? DateJoined_2 { get; set; } = null;
        public DateTime? DateLeft_1 { get; set; } = null;
        public DateTime? DateLeft_2 { get; set; } = null;
        public string Alias_1 { get; set; } = null;
        public int? ParticipantGroupFK_1 { get; set; } = null;
        public int? ParticipantGroupFK_2 { get; set; } = null;
        public bool? IsAdmin_1 { get; set; } = null;
        public int? ChatUserFK_1 { get; set; } = null;
        public int? ChatUserFK_2 { get; set; } = null;
        #endif
        
        public string Search()
        {
			return "exec " + SysDataSP + " @db , @web , @flag, " +
				"'" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' @user, " +
				"'" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' @session" +
				(EntryID_1.HasValue ? " nullable(EntryID_1) " + Utils.valNull(EntryID_1.ToString(), true) : "") +
				(EntryID_2.HasValue ? " nullable(EntryID_2) " + Utils.valNull(EntryID_2.ToString(), true) : "") +
				(ChatGroupFK_1.HasValue ? " nullable(ChatGroupFK_1) " + Utils.valNull(ChatGroupFK_1.ToString(), true) : "") +
				(ChatGroupFK_2.HasValue ? " nullable(ChatGroupFK_2) " + Utils.valNull(ChatGroupFK_2.ToString(), true) : "") +
				(DateJoined_1.HasValue ? " nullable(DateJoined_1) " + Utils.valNull(Utils.ToDateString(DateJoined_1)) : "") +
				(DateJoined_2.HasValue ? " nullable(DateJoined_2) " + Utils.valNull(Utils.ToDateString(DateJoined_2)) : "") +
				(DateLeft_1.HasValue ? " nullable(DateLeft_1) " + Utils.valNull(Utils.ToDateString(DateLeft_1)) : "") +
				(DateLeft_2.HasValue ? " nullable(DateLeft_2) " + Utils.valNull(Utils.ToDateString(DateLeft_2)) : "") +
				(Alias_1 != null ? " nullable(Alias_1) " + Utils.valNull(Alias_1, false) : "") +
				(ParticipantGroupFK_1.HasValue ? " nullable(ParticipantGroupFK_1) " + Utils.valNull(ParticipantGroupFK_1.ToString(), true) : "") +
				(ParticipantGroupFK_2.HasValue ? " nullable(ParticipantGroupFK_2) " + Utils.valNull(ParticipantGroupFK_2.ToString(), true) : "") +
				(IsAdmin_1.HasValue ? " nullable(IsAdmin_1) " + Utils.valNull(IsAdmin_1.ToString(), true) : "") +
				(ChatUserFK_1.HasValue ? " nullable(ChatUserFK_1) " + Utils.valNull(ChatUserFK_1.ToString(), true) : "") +
				(ChatUserFK_2.HasValue ? " nullable(ChatUserFK_2) " + Utils.valNull(ChatUserFK_2.ToString(), true) : "");
        }
         
    }
}
