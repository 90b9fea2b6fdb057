using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in ScheduledReportHistory.Mapped.cs
	[global::System.ComponentModel.DataAnnotations.Schema.Table("tbScheduledReportHistory", Schema = "dbo")]
	#endif
	public partial class ScheduledReportHistory
	{
		private ScheduledReport _scheduledReport;
		private static string _sysDataSP = global::A.OTWB.B(578262);
		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public string _ModelName => global::A.OTWB.B(577816);
		public string _TableName => global::A.OTWB.B(577861);
		public string _SelectSQL => global::A.OTWB.B(577910);
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return global::A.OTWB.B(8419) + ((EntryID < 1) ? global::A.OTWB.B(15109) : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461))) + ((ScheduledReportFK < 1) ? "" : (withParents ? (global::A.OTWB.B(578042) + ScheduledReportScheduledReportFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607)) : (global::A.OTWB.B(577997) + ScheduledReportFK.ToString() + global::A.OTWB.B(6461)))) + global::A.OTWB.B(578087) + Execdate.ToString() + global::A.OTWB.B(578114) + IsCompletedOk.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(ErrorMessage) ? global::A.OTWB.B(410392) : (global::A.OTWB.B(410357) + ErrorMessage + global::A.OTWB.B(6461))) + ((!CreatedBy.HasValue) ? global::A.OTWB.B(15897) : (global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461))) + ((!CreatedOn.HasValue) ? global::A.OTWB.B(15957) : (global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedBy.HasValue) ? global::A.OTWB.B(16017) : (global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461))) + ((!UpdatedOn.HasValue) ? global::A.OTWB.B(16077) : (global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461))) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : (global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461))) + global::A.OTWB.B(16224);
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		[global::System.ComponentModel.DataAnnotations.Schema.ForeignKey("ScheduledReportFK")]
		[global::System.ComponentModel.DataAnnotations.Schema.InverseProperty("ScheduledReportHistoryScheduledReportFKs")]
		public virtual ScheduledReport ScheduledReportScheduledReportFK => (ScheduledReportFK < 1) ? null : (_scheduledReport ?? (_scheduledReport = DTO.ScheduledReport_X(global::A.OTWB.B(578153) + ScheduledReportFK.ToString()).FirstOrDefault()));
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(global::System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in ScheduledReportHistory.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif
	}
}
