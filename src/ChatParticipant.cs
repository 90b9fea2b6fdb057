/*
 * Holds one tbChatParticipant row and produces text forms of it, plus exec statements for its
 * stored procedure. The three navigation properties load the related group, participant group and
 * user through DTO on first access and cache them in private fields. ToStringUrlParameters builds
 * a keyed A0..A15 string, and ToString, ToStringJson and ToStringUrl reshape it with string
 * replacements. All the static statement builders read the shared SysDataSP, so changing it
 * affects every later call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{ 
	[Table("tbChatParticipant", Schema = "dbo")]
	public partial class ChatParticipant
	{
		public ChatParticipant() { }

		/// <summary>
		/// Static, so one value is shared by every instance and by the static builders below;
		/// SysDataSP is its write-only public accessor.
		/// </summary>
		private static string sysDataSP = "sp_tbChatParticipant";
		public string _ModelName { get { return "ChatParticipant"; } }
		public string _TableName { get { return "tbChatParticipant"; } }
		public string _SelectSQL { get { return "exec sp_tbChatParticipant"; } }

		public override string ToString()
		{
			// Built from the flat form without parents, so no related rows are loaded; the
			// "&A0=null" marker of an unsaved row and every "Id=Entry" suffix are removed.
			return ToStringUrlParameters(false).Replace("&A0=null", "").Replace("(B2:)?A0=d+", "&A0=").Replace("Id=Entry", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Reshapes the parent-including form, so it may query the database for related rows.
			// Each "&A" separator becomes a quote, comma and A, and the final replacement turns
			// every "=", including the one inserted after A6, into a quote and colon.
			return ToStringUrlParameters(withParents).Replace("&A0=null", "").Replace("(B2:)?A0=d+","&A0=").Replace("&A", "\",A").Replace("A6=", "A6=\"Alias= ").Replace("=","\":");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			var s = "";
			// An EntryID of 0 or less marks an unsaved row and yields "&A0=null"; for example,
			// EntryID 7 yields "&A0=7Id=Entry".
			s += EntryID>=1 ? "&A0="+EntryID.ToString()+"Id=Entry" : "&A0=null";
			// With withParents, the related group's own ToStringUrlParameters result, with
			// withParents passed on, is embedded and closed with ")"; this goes through the lazy
			// getter and can run a query. Without it, only the key is written.
			if(ChatGroupFK>=1)s += withParents? "&A1="+ChatGroupChatGroupFK.ToStringUrlParameters(withParents)+")": "&A1="+ChatGroupFK.ToString()+"Id=Entry";
			s += "&A2="+DateJoined.ToString()+"Id=Entry";
			if(DateLeft.HasValue) s+= "&A3="+DateLeft.ToString()+"Id=Entry";
			if(CreatedBy.HasValue) s+= "&A4="+CreatedBy.ToString()+"Id=Entry";
			if(CreatedOn.HasValue) s+= "&A5="+CreatedOn.ToString()+"Id=Entry";
			if(UpdatedBy.HasValue) s+= "&A6="+UpdatedBy.ToString()+"Id=Entry";
			if(UpdatedOn.HasValue) s+= "&A7="+UpdatedOn.ToString()+"Id=Entry";
			s += "&A8="+IsDeleted.ToString();
			s += "&A9="+SysRowVersion.ToString()+"Id=Entry";
			if(!string.IsNullOrEmpty(SysRef))s+="&A10="+SysRef+"Id=Entry";
			if(!string.IsNullOrEmpty(Alias))s+="&A11="+Alias+"Id=Entry";
			if(ParticipantGroupFK.HasValue)s += withParents? "&A12="+ChatGroupParticipantGroupFK.ToStringUrlParameters(withParents)+")": "&A12="+ParticipantGroupFK.ToString()+"Id=Entry";
			s += "&A13="+IsAdmin.ToString()+"Id=Entry";
			if(ChatUserFK.HasValue)s += withParents? "&A14="+ChatUserChatUserFK.ToStringUrlParameters(withParents)+")": "&A14="+ChatUserFK.ToString()+"Id=Entry";
			// The empty A15 key is always appended last; ToStringUrl strips it.
			s += "&A15=";
			return s;
		}

		public string ToStringUrl()
		{
			// Removes the "&A0=" and "&A15=" key prefixes and every "Id=Entry" suffix, so the
			// EntryID value leads the text and the other "&A" keys remain.
			return ToStringUrlParameters(false).Replace("&A0=","").Replace("&A15=","").Replace("Id=Entry", ""); 
		}

		private ChatGroup _ChatGroupChatGroupFK;
		private ChatGroup _ChatGroupParticipantGroupFK;
		private ChatUser _ChatUserChatUserFK;
		
		[InverseProperty("ChatParticipantChatGroupFKs")]
		[ForeignKey("ChatGroupFK")]
		public virtual ChatGroup ChatGroupChatGroupFK
		{
			// A ChatGroupFK below 1 returns null without querying. Otherwise the first row found
			// is cached, but a null result is not stored, so a missing row is queried again on
			// each access.
			get{return (ChatGroupFK>=1)?_ChatGroupChatGroupFK??(_ChatGroupChatGroupFK=DTO.ChatGroup_X("SELECT * FROM tbChatGroup WHERE EntryID="+ChatGroupFK.ToString()).FirstOrDefault()):null;}
		}
		
		[InverseProperty("ChatParticipantParticipantGroupFKs")]
		[ForeignKey("ParticipantGroupFK")]
		public virtual ChatGroup ChatGroupParticipantGroupFK
		{
			// Same lazy-load pattern, keyed on ParticipantGroupFK having a value rather than on
			// being at least 1.
			get{return (ParticipantGroupFK.HasValue)?_ChatGroupParticipantGroupFK??(_ChatGroupParticipantGroupFK=DTO.ChatGroup_X("SELECT * FROM tbChatGroup WHERE EntryID="+ParticipantGroupFK.ToString()).FirstOrDefault()):null;}
		}
		
		[InverseProperty("ChatParticipantChatUserFKs")]
		[ForeignKey("ChatUserFK")]
		public virtual ChatUser ChatUserChatUserFK
		{
			get{return (ChatUserFK.HasValue)?_ChatUserChatUserFK??(_ChatUserChatUserFK=DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID="+ChatUserFK.ToString()).FirstOrDefault()):null;}
		}
		
		public static string SysDataSP { private get { return sysDataSP; } set{ sysDataSP = value; } }
		/// <summary>
		/// Builds the paged list call with the search text passed through Utils.valNull. The page
		/// number and page size are formatted with the invariant culture, so the current culture
		/// does not change them; the defaults are page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "exec " + SysDataSP + " @db , @web , @flag, " +
			"'" +Utils.GetSessionValue(Sessions.UserEntryID, "1")+ "' @user, " +
			"'" +Utils.GetSessionValue(Sessions.SessionID, "1")+ "' @session, " +
				
			Utils.valNull(search)+ " @search, " +			
            "" +pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+ " pageNumber," +							
            "" +pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);							
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext differ only in the token placed before id;
		/// each passes the same search text along with it.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP + " @db , @web , @flag, " +
			"'" +Utils.GetSessionValue(Sessions.UserEntryID, "1")+ "' @user, " +
			"'" +Utils.GetSessionValue(Sessions.SessionID, "1")+ "' @session, " +
				
			Utils.valNull(search)+ " @search, " +			
			" rowFirst_Or_EntryID " +id.ToString(System.Globalization.CultureInfo.InvariantCulture);							
		}
		
		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP + " @db , @web , @flag, " +
			"'" +Utils.GetSessionValue(Sessions.UserEntryID, "1")+ "' @user, " +
			"'" +Utils.GetSessionValue(Sessions.SessionID, "1")+ "' @session, " +
				
			Utils.valNull(search)+ " @search, " +			
			" rowLast_Or_EntryID " +id.ToString(System.Globalization.CultureInfo.InvariantCulture);							
		}
		
        public static string RowPrevious(int id, string search="")
		{
			return "exec " + SysDataSP + " @db , @web , @flag, " +
			"'" +Utils.GetSessionValue(Sessions.UserEntryID, "1")+ "' @user, " +
			"'" +Utils.GetSessionValue(Sessions.SessionID, "1")+ "' @session, " +
				
			Utils.valNull(search)+ " @search, " +			
			" rowPrevious_Or_EntryID " +id.ToString(System.Globalization.CultureInfo.InvariantCulture);							
		}

		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP + " @db , @web , @flag, " +
			"'" +Utils.GetSessionValue(Sessions.UserEntryID, "1")+ "' @user, " +
			"'" +Utils.GetSessionValue(Sessions.SessionID, "1")+ "' @session, " +
				
			Utils.valNull(search)+ " @search, " +			
			" rowNext_Or_EntryID " +id.ToString(System.Globalization.CultureInfo.InvariantCulture);							
		}
		
		public string Alias { get; set; }
		/// <summary>
		/// Not nullable, so 0 stands for no group, and both the getter and ToStringUrlParameters
		/// skip values below 1.
		/// </summary>
		public int ChatGroupFK { get; set; }
		public int? ChatUserFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime DateJoined { get; set; }
		public DateTime? DateLeft { get; set; }
		public int EntryID { get; set; }
		public bool IsAdmin { get; set; }
		public bool IsDeleted { get; set; }
		public int? ParticipantGroupFK { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
} 
