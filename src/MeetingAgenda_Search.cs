using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Dynamic;

namespace ErpWeb.Services.Models
{
		public partial class MeetingAgenda_Search
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _MeetingFK_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _MeetingFK_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Agenda_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Agenda_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _FollowUpBy_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _FollowUpBy_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpActionRequired_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpActionRequired_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _FollowUpDeadline_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _FollowUpDeadline_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpResult_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpResult_2;
			private string _SysDataSP = "API_SYS_Load_Data"; // name of sp
			#if REPEAT // built in MeetingAgenda_Search.Criteria.cs
			public string SysDataSP { set{_SysDataSP = value;} private get{ return _SysDataSP;} }
			#endif

			public String Search()
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
							"" +
					(EntryID_1==null?"":",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
					(EntryID_2==null?"":",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) +
					(MeetingFK_1==null?"":",@MeetingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_1.ToString(),true)) +
					(MeetingFK_2==null?"":",@MeetingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_2.ToString(),true)) +
					(Agenda_1==null?"":",@Agenda_1=" + ErpWeb.Services.MyCode.Utils.valNull(Agenda_1,false)) +
					(FollowUpBy_1==null?"":",@FollowUpBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(FollowUpBy_1.ToString(),true)) +
					(FollowUpBy_2==null?"":",@FollowUpBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(FollowUpBy_2.ToString(),true)) +
					(FollowUpActionRequired_1==null?"":",@FollowUpActionRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(FollowUpActionRequired_1,false)) +
					(FollowUpDeadline_1==null?"":",@FollowUpDeadline_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FollowUpDeadline_1))) +
					(FollowUpDeadline_2==null?"":",@FollowUpDeadline_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FollowUpDeadline_2))) +
					(FollowUpResult_1==null?"":",@FollowUpResult_1=" + ErpWeb.Services.MyCode.Utils.valNull(FollowUpResult_1,false)) +
					"";
					return cmd;
			}

	}
}
