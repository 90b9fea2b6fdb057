using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CustomerMandateLimit_Search
	{
		#region --- Fields ---

		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public int? CustomerMandateFK_1 { get; set; }
		public int? CustomerMandateFK_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public decimal? LimitPerTransaction_1 { get; set; }
		public decimal? LimitPerTransaction_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public decimal? LimitPerDay_1 { get; set; }
		public decimal? LimitPerDay_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public decimal? LimitPerWeek_1 { get; set; }
		public decimal? LimitPerWeek_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public decimal? LimitPerMonth_1 { get; set; }
		public decimal? LimitPerMonth_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public decimal? LimitPerYear_1 { get; set; }
		public decimal? LimitPerYear_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public int? ApprovedBy_1 { get; set; }
		public int? ApprovedBy_2 { get; set; }
		#endif


		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public DateTime? ApprovedOn_1 { get; set; }
		public DateTime? ApprovedOn_2 { get; set; }
		#endif


		#endregion --- Fields ---

		private string _SysDataSP = "CustomerMandateLimit_Sys";

		#if REPEAT // built in CustomerMandateLimit_Search.Criteria.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		public string Search()
		{
			return "execute " + SysDataSP + "'SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
+ ", " + Utils.valNull(EntryID_1?.ToString(), true)
+ ", " + Utils.valNull(EntryID_2?.ToString(), true)

+ ", " + Utils.valNull(CustomerMandateFK_1?.ToString(), true)
+ ", " + Utils.valNull(CustomerMandateFK_2?.ToString(), true)

+ ", " + Utils.valNull(Utils.ToDateString(StartDate_1))
+ ", " + Utils.valNull(Utils.ToDateString(StartDate_2))

+ ", " + Utils.valNull(Utils.ToDateString(EndDate_1))
+ ", " + Utils.valNull(Utils.ToDateString(EndDate_2))

+ ", " + Utils.valNull(LimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ", " + Utils.valNull(LimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

+ ", " + Utils.valNull(LimitPerDay_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ", " + Utils.valNull(LimitPerDay_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

+ ", " + Utils.valNull(LimitPerWeek_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ", " + Utils.valNull(LimitPerWeek_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

+ ", " + Utils.valNull(LimitPerMonth_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ", " + Utils.valNull(LimitPerMonth_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

+ ", " + Utils.valNull(LimitPerYear_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
+ ", " + Utils.valNull(LimitPerYear_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)

+ ", " + Utils.valNull(ApprovedBy_1?.ToString(), true)
+ ", " + Utils.valNull(ApprovedBy_2?.ToString(), true)

+ ", " + Utils.valNull(Utils.ToDateString(ApprovedOn_1))
+ ", " + Utils.valNull(Utils.ToDateString(ApprovedOn_2))

;
		}
	}
}
