using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using System.Net.Http;
using System.Web.Mvc;
 
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EmailReceived_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NoncorporateFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _NoncorporateFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailTo_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailTo_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailFrom_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailFrom_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailCc_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailCc_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailBcc_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _EmailBcc_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ReceivedOn_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _ReceivedOn_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Body_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Body_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsPlaintext_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsPlaintext_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsOpened_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsOpened_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmailFolderFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmailFolderFK_2;
		private string _SysDataSP = "proc_EmailReceivedSysData";
		public EmailReceived_Search()
		{
		}

		#if REPEAT // built in EmailReceived_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP + " 0, '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1 == null ? "" : " " + Utils.valNull(EntryID_1.ToString(), withComma: true)) + "" + (EntryID_2 == null ? "" : " " + Utils.valNull(EntryID_2.ToString(), withComma: true)) + "" + (NoncorporateFK_1 == null ? "" : " " + Utils.valNull(NoncorporateFK_1.ToString(), withComma: true)) + "" + (NoncorporateFK_2 == null ? "" : " " + Utils.valNull(NoncorporateFK_2.ToString(), withComma: true)) + "" + (EmailID_1 == null ? "" : " " + Utils.valNull(EmailID_1, withComma: false)) + "" + (EmailTo_1 == null ? "" : " " + Utils.valNull(EmailTo_1, withComma: false)) + "" + (EmailFrom_1 == null ? "" : " " + Utils.valNull(EmailFrom_1, withComma: false)) + "" + (EmailCc_1 == null ? "" : " " + Utils.valNull(EmailCc_1, withComma: false)) + "" + (EmailBcc_1 == null ? "" : " " + Utils.valNull(EmailBcc_1, withComma: false)) + "" + (ReceivedOn_1 == null ? "" : " " + Utils.valNull(Utils.ToDateString(ReceivedOn_1))) + "" + (ReceivedOn_2 == null ? "" : " " + Utils.valNull(Utils.ToDateString(ReceivedOn_2))) + "" + (Subject_1 == null ? "" : " " + Utils.valNull(Subject_1, withComma: false)) + "" + (IsPlaintext_1 == null ? "" : " " + Utils.valNull(IsPlaintext_1.ToString(), withComma: true)) + "" + (IsOpened_1 == null ? "" : " " + Utils.valNull(IsOpened_1.ToString(), withComma: true)) + "" + (EmailFolderFK_1 == null ? "" : " " + Utils.valNull(EmailFolderFK_1.ToString(), withComma: true)) + "" + (EmailFolderFK_2 == null ? "" : " " + Utils.valNull(EmailFolderFK_2.ToString(), withComma: true)) + "";
		}
		#endif
	}
}
