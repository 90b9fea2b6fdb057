using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class ScheduledReportHistory_Search
	{
		private string _sysDataSP = global::A.OTWB.B(578262);
		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public string Search() => global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (EntryID_1.HasValue ? (global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") + (!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!ScheduledReportFK_1.HasValue ? "" : global::A.OTWB.B(578319) + ErpWeb.Services.MyCode.Utils.valNull(ScheduledReportFK_1.ToString(), true)) + (!ScheduledReportFK_2.HasValue ? "" : global::A.OTWB.B(578370) + ErpWeb.Services.MyCode.Utils.valNull(ScheduledReportFK_2.ToString(), true)) + (!Execdate_1.HasValue ? "" : global::A.OTWB.B(578421) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Execdate_1))) + (!Execdate_2.HasValue ? "" : global::A.OTWB.B(578454) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(Execdate_2))) + (!IsCompletedOk_1.HasValue ? "" : global::A.OTWB.B(578487) + ErpWeb.Services.MyCode.Utils.valNull(IsCompletedOk_1.ToString(), true)) + ((ErrorMessage_1 == null) ? "" : global::A.OTWB.B(578530) + ErpWeb.Services.MyCode.Utils.valNull(ErrorMessage_1, false));
		#endif
	}
}
