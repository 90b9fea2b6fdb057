using System;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// Represents the search criteria for table or view [tbWsSynenexUploadNewVendorsHdr].
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsSynenexUploadNewVendorsHdr_Search {

		#region [Default Constructor]

		public WsSynenexUploadNewVendorsHdr_Search(){
		}

		#endregion

		#region [Fields]

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _WsNibssppApiFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _WsNibssppApiFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _HashValue_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _HashValue_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ScheduleId_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ScheduleId_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ClientId_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ClientId_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Status_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Status_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderName_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderName_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderId_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SenderId_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _SenderFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _SenderFK_2;
		private string _SysDataSP = "sysWsSynenexUploadNewVendorsHdr";
		
		#endregion

		#region [Properties]

		public string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#endregion

		#region [Search]

		#if REPEAT // built in WsSynenexUploadNewVendorsHdr_Search.Criteria.cs
		public string Search() { 
			return "exec " + SysDataSP + " @action='Search'"
				+ ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) 
				+ ",@SysRowVersion=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) 
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (WsNibssppApiFK_1 == null ? "" : ",@WsNibssppApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true))
				+ (WsNibssppApiFK_2 == null ? "" : ",@WsNibssppApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true))
				+ (HashValue_1 == null ? "" : ",@HashValue_1=" + ErpWeb.Services.MyCode.Utils.valNull(HashValue_1, false))
				+ (ScheduleId_1 == null ? "" : ",@ScheduleId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduleId_1, false))
				+ (ClientId_1 == null ? "" : ",@ClientId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClientId_1, false))
				+ (Status_1 == null ? "" : ",@Status_1=" + ErpWeb.Services.MyCode.Utils.valNull(Status_1, false))
				+ (SenderName_1 == null ? "" : ",@SenderName_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1, false))
				+ (SenderId_1 == null ? "" : ",@SenderId_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1, false))
				+ (SenderFK_1 == null ? "" : ",@SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true))
				+ (SenderFK_2 == null ? "" : ",@SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true))
				+ "";
		}
		#endif

		#endregion
	}
}
