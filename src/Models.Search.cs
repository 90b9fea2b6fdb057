using System;
using System.Diagnostics;
using System.Net.Http;
using System.Web;
using Newtonsoft.Json.Converters;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Correspondence_Search // tbCorrespondence
	{
		//////////////////// Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentBy_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentBy_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentTo_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SentTo_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CorrespondenceModeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CorrespondenceModeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CorrespondenceDate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CorrespondenceDate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateReceived_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _DateReceived_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Subject_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Content_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Content_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Reference_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProjectFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ProjectFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsResponseRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsResponseRequired_2;

		private string LM = "\r\n";

		//////////////////// Methods, Services

		#if REPEAT // built in Correspondence_Search.cs
		public String Search()
		{
			return
			"SELECT * FROM dbo." + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
			(!EntryID_1.HasValue ? "" : "" + Utils.valNull(EntryID_1.ToString())) +
			(!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString())) +
			(!SentBy_1.HasValue ? "" : "," + Utils.valNull(SentBy_1.ToString())) +
			(!SentBy_2.HasValue ? "" : "," + Utils.valNull(SentBy_2.ToString())) +
			(!SentTo_1.HasValue ? "" : "," + Utils.valNull(SentTo_1.ToString())) +
			(!SentTo_2.HasValue ? "" : "," + Utils.valNull(SentTo_2.ToString())) +
			(!CorrespondenceModeFK_1.HasValue ? "" : "," + Utils.valNull(CorrespondenceModeFK_1.ToString())) +
			(!CorrespondenceModeFK_2.HasValue ? "" : "," + Utils.valNull(CorrespondenceModeFK_2.ToString())) +
			(!CorrespondenceDate_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(CorrespondenceDate_1))) +
			(!CorrespondenceDate_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(CorrespondenceDate_2))) +
			(!DateReceived_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateReceived_1))) +
			(!DateReceived_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateReceived_2))) +
			(Subject_1 == null ? "" : "," + Utils.valNull(Subject_1 , false)) +
			(Reference_1 == null ? "" : "," + Utils.valNull(Reference_1 , false)) +
			(!ParentFK_1.HasValue ? "" : "," + Utils.valNull(ParentFK_1.ToString())) +
			(!ParentFK_2.HasValue ? "" : "," + Utils.valNull(ParentFK_2.ToString())) +
			(!ProjectFK_1.HasValue ? "" : "," + Utils.valNull(ProjectFK_1.ToString())) +
			(!ProjectFK_2.HasValue ? "" : "," + Utils.valNull(ProjectFK_2.ToString())) +
			(!IsResponseRequired_1.HasValue ? "" : "," + Utils.valNull(IsResponseRequired_1.ToString())) +
			""
			;
		}
		#endif
	}
}
