using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table("tbProjectTeam",Schema="dbo")]
	public partial class ProjectTeam  {

		


		public ProjectTeam()
		{
		}
		
		
		//The name of the Model
		public string _ModelName 
		{ 
			get 
			{
				return "ProjectTeam";
			}

		}



		//The name of the view or table 
		public string _TableName
		{
			get
			{
				return "[dbo].[tbProjectTeam]";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "select "
				 +"[tbProjectTeam].[EntryID], "
				 +"[tbProjectTeam].[TeamFK], "
				 +"[tbProjectTeam].[TeamMemberFK], "
				 +"[tbProjectTeam].[DateStarted], "
				 +"[tbProjectTeam].[DateStopped], "
				 +"[tbProjectTeam].[CreatedBy], "
				 +"[tbProjectTeam].[CreatedOn], "
				 +"[tbProjectTeam].[UpdatedBy], "
				 +"[tbProjectTeam].[UpdatedOn], "
				 +"[tbProjectTeam].[IsDeleted], "
				 +"[tbProjectTeam].[SysRowVersion], "
				 +"[tbProjectTeam].[SysRef] "
				 +"from [dbo].[tbProjectTeam] ";
			}
		}



		static string sysDataSP = @"EXEC [dbo].get_ProjectTeam
	 @UserID , @SessionsID, @Search,@PageNo, @PageSize";



		public static string SysDataSP {
			private get {
				return ProjectTeam.sysDataSP; }
			set{
				sysDataSP = value;
			}
		}
		/// <summary>
		/// The table fields and Foreign Keys (FK) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TeamFK; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _TeamMemberFK; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _DateStarted; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef; 
		#if REPEAT // built in ProjectTeam.cs
		private Customer _CustomerTeamFK; 
		private Noncorporate _NoncorporateTeamMemberFK; 
		#endif


		#if REPEAT // built in ProjectTeam.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("<br/>","<br>").Replace("/&", "&").Replace("=null", "");
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public string ToStringJson( bool withParents=true)
		{
			return this.ToStringUrlParameters(withParents).Replace("<br/>","<br>").Replace("/&", "&").Replace("\"", "\\\"").Replace("<br>", "<br/>").Replace("'", "\\\'");
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "/"
			+ (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "&")
			+ (((TeamFK >= 1)) ? (withParents ? "CustomerTeamFK="+CustomerTeamFK.ToStringUrlParameters(withParents)+"&" : "TeamFK="+TeamFK.ToString()+"&") : "")
			+ (TeamMemberFK < 1 ? "" : (withParents ? "NoncorporateTeamMemberFK="+NoncorporateTeamMemberFK.ToStringUrlParameters(withParents)+"&" : "TeamMemberFK="+TeamMemberFK.ToString() + "&"))
			+  "DateStarted=" + DateStarted.ToString() + "&"
			+ (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&")
			+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ "";
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("/", "").Replace("&", "");
		}
		#endif




		/// <summary>
		/// The Parent Objects (FK)
		/// </summary>
		[InverseProperty("ProjectTeamTeamFKs")]
		[ForeignKey("TeamFK")]
		public virtual Customer CustomerTeamFK
		{
			get
			{

				if(TeamFK >= 1) 
				{
					if (_CustomerTeamFK == null)
					{
						_CustomerTeamFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE [EntryID] = " + TeamFK.ToString()).FirstOrDefault();
					}
					   return _CustomerTeamFK;
				}
				else return null;
			}
		}

		[InverseProperty("ProjectTeamTeamMemberFKs")]
		[ForeignKey("TeamMemberFK")]
		public virtual Noncorporate NoncorporateTeamMemberFK
		{
			get
			{

				if(TeamMemberFK >= 1) 
				{
					if (_NoncorporateTeamMemberFK == null)
					{
						_NoncorporateTeamMemberFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE [EntryID] = " + TeamMemberFK.ToString()).FirstOrDefault();
					}
					   return _NoncorporateTeamMemberFK;
				}
				else return null;
			}
		}

		#if REPEAT // built in ProjectTeam.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "EXEC " + ProjectTeam.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
			+ " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public static string RowFirst(int id, string search="")
		{
			return "EXEC " + ProjectTeam.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " -2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public static string RowLast(int id, string search="")
		{
			return "EXEC " + ProjectTeam.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " -1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public static string RowPrevious(int id, string search="")
		{
			return "EXEC " + ProjectTeam.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " 0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif

		#if REPEAT // built in ProjectTeam.cs
		public static string RowNext(int id, string search="")
		{
			return "EXEC " + ProjectTeam.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " 1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif
	}//End ProjectTeam Model


}//... End Namespace



namespace ErpWeb.Services.Models {


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProjectTeam_Search  {



		public ProjectTeam_Search()
		{
		}


		/// <summary>
		/// The table fields
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TeamFK_1 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TeamFK_2 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TeamMemberFK_1 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _TeamMemberFK_2 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_1 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStarted_2 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_1 = null; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped_2 = null; 

		//This is the variable that drives the Stored Procedure
		private string _SysDataSP = @"EXEC [dbo].get_ProjectTeam
	 @UserID , @SessionsID, @Search,@PageNo, @PageSize"; 
		public string SysDataSP {
			private get { return _SysDataSP; }
			set{
				_SysDataSP = value;
			}
		}


		public  string Search()
		{
			return "EXEC " + _SysDataSP
			+ " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")
			+ (!_EntryID_1.HasValue ? "" : ", " + MyCode.Utils.valNull(_EntryID_1.ToString(), true))
			+ (!_EntryID_2.HasValue ? "" : ", " + MyCode.Utils.valNull(_EntryID_2.ToString(), true))
			+ (!_TeamFK_1.HasValue ? "" : ", " + MyCode.Utils.valNull(_TeamFK_1.ToString(), true))
			+ (!_TeamFK_2.HasValue ? "" : ", " + MyCode.Utils.valNull(_TeamFK_2.ToString(), true))
			+ (!_TeamMemberFK_1.HasValue ? "" : ", " + MyCode.Utils.valNull(_TeamMemberFK_1.ToString(), true))
			+ (!_TeamMemberFK_2.HasValue ? "" : ", " + MyCode.Utils.valNull(_TeamMemberFK_2.ToString(), true))
			+ (!_DateStarted_1.HasValue ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DateStarted_1)))
			+ (!_DateStarted_2.HasValue ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DateStarted_2)))
			+ (!_DateStopped_1.HasValue ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DateStopped_1)))
			+ (!_DateStopped_2.HasValue ? "" : ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(_DateStopped_2)))
			+ "";
		}

	} //END PROCEDURE ProjectTeam_Search Model

}//End Namespace



namespace ErpWeb.Services.Models {





	[Table("tbSentChat",Schema="dbo")]
	public partial class SentChat  {

		


		public SentChat()
		{
		}
		
		
		//The name of the Model
		public string _ModelName 
		{ 
			get 
			{
				return "SentChat";
			}

		}



		//The name of the view or table 
		public string _TableName
		{
			get
			{
				return "[dbo].[tbSentChat]";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return "select "
				 +"[tbSentChat].[EntryID], "
				 +"[tbSentChat].[SenderFK], "
				 +"[tbSentChat].[TimeSent], "
				 +"[tbSentChat].[ChatMessage], "
				 +"[tbSentChat].[CreatedBy], "
				 +"[tbSentChat].[CreatedOn], "
				 +"[tbSentChat].[UpdatedBy], "
				 +"[tbSentChat].[UpdatedOn], "
				 +"[tbSentChat].[IsDeleted], "
				 +"[tbSentChat].[SysRowVersion], "
				 +"[tbSentChat].[SysRef], "
				 +"[tbSentChat].[ParentFK], "
				 +"[tbSentChat].[IsBroadcast], "
				 +"[tbSentChat].[IsRead] "
				 +"from [dbo].[tbSentChat] ";
			}
		}



		static string sysDataSP = @"EXEC [dbo].get_SentChat
	 @UserID , @SessionsID, @Search,@PageNo, @PageSize";



		public static string SysDataSP {
			private get {
				return SentChat.sysDataSP; }
			set{
				sysDataSP = value;
			}
		}
		/// <summary>
		/// The table fields and Foreign Keys (FK) 
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SenderFK; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _TimeSent; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChatMessage; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK; 
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsBroadcast; 
		private ChatUser _ChatUserSenderFK; 
		private SentChat _SentChatParentFK; 


		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("<br/>","<br>").Replace("/&", "&").Replace("=null", "");
		}

		public string ToStringJson( bool withParents=true)
		{
			return this.ToStringUrlParameters(withParents).Replace("<br/>","<br>").Replace("/&", "&").Replace("\"", "\\\"").Replace("<br>", "<br/>").Replace("'", "\\\'");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "/"
			+ (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "&")
			+ (SenderFK < 1 ? "" : (withParents ? "ChatUserSenderFK="+ChatUserSenderFK.ToStringUrlParameters(withParents)+"&" : "SenderFK="+SenderFK.ToString()+"&"))
			+  "TimeSent=" + TimeSent.ToString() + "&"
			+ (string.IsNullOrEmpty(ChatMessage) ? "" : "ChatMessage=" + ChatMessage + "&")
			+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
			+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
			+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
			+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
			+ "IsDeleted=" + IsDeleted.ToString() + "&"
			+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
			+ (!ParentFK.HasValue ? "" : (withParents ? "SentChatParentFK="+SentChatParentFK.ToStringUrlParameters(withParents)+"&" : "ParentFK="+ParentFK.ToString()+"&"))
			+  "IsBroadcast=" + IsBroadcast.ToString() + "&"
			+ "";
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("/", "").Replace("&", "");
		}



		/// <summary>
		/// The Child Objects (FK)
		/// </summary>
		public virtual async Task<ICollection<Chat>>ChatSentChatFKs(string sqlFilter="")
		{
			return DTO.Chat_X("SELECT * FROM tbChat WHERE [SentChatFK] = " + EntryID.ToString() + " " + (sqlFilter != "" ? " and " + sqlFilter : "" ));
		}


		public virtual async Task<ICollection<SentChatAttachment>>SentChatAttachmentSentChatFKs(string sqlFilter="")
		{
			return DTO.SentChatAttachment_X("SELECT * FROM tbSentChatAttachment WHERE [SentChatFK] = " + EntryID.ToString() + " " + (sqlFilter != "" ? " and " + sqlFilter : "" ));
		}


		public virtual async Task<ICollection<SentChat>>SentChatParentFKs(string sqlFilter="")
		{
			return DTO.SentChat_X("SELECT * FROM tbSentChat WHERE [ParentFK] = " + EntryID.ToString() + " " + (sqlFilter != "" ? " and " + sqlFilter : "" ));
		}

		/// <summary>
		/// The Parent Objects (FK)
		/// </summary>
		[InverseProperty("SentChatSenderFKs")]
		[ForeignKey("SenderFK")]
		public virtual ChatUser ChatUserSenderFK
		{
			get
			{

				if(SenderFK >= 1) 
				{
					if (_ChatUserSenderFK == null)
					{
						_ChatUserSenderFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE [EntryID] = " + SenderFK.ToString()).FirstOrDefault();
					}
					   return _ChatUserSenderFK;
				}
				else return null;
			}
		}

		[ForeignKey("ParentFK")]
		[InverseProperty("SentChatParentFKs")]
		public virtual SentChat SentChatParentFK
		{
			get
			{

				if(ParentFK.HasValue) 
				{
					if (_SentChatParentFK == null)
					{
						_SentChatParentFK = DTO.SentChat_X("SELECT * FROM tbSentChat WHERE [EntryID] = " + ParentFK.ToString()).FirstOrDefault();
					}
					   return _SentChatParentFK;
				}
				else return null;
			}
		}

		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "EXEC " + SentChat.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
			+ " " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowFirst(int id, string search="")
		{
			return "EXEC " + SentChat.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " -2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowLast(int id, string search="")
		{
			return "EXEC " + SentChat.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " -1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowPrevious(int id, string search="")
		{
			return "EXEC " + SentChat.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " 0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}

		public static string RowNext(int id, string search="")
		{
			return "EXEC " + SentChat.SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
			+ " " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
			+ " " + MyCode.Utils.valNull(search) + ","
			+ " 1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string ChatMessage { get { return _ChatMessage; } set { _ChatMessage = value; } }
		public bool IsBroadcast { get { return _IsBroadcast; } set { _IsBroadcast = value; } }
		public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
		public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
		public DateTime TimeSent { get { return _TimeSent; } set { _TimeSent = value; } }
	}//End SentChat Model


}//... End Namespace
