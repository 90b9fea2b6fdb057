using System.Globalization;
using System;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CourtFilingType_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		/// <remarks/>
		public int? EntryID_1
		{
		   get { return _EntryID_1; }
		   set { _EntryID_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		/// <remarks/>
		public int? EntryID_2
		{
		   get { return _EntryID_2; }
		   set { _EntryID_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FilingTypeFK_1;
		/// <remarks/>
		public int? FilingTypeFK_1
		{
		   get { return _FilingTypeFK_1; }
		   set { _FilingTypeFK_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FilingTypeFK_2;
		/// <remarks/>
		public int? FilingTypeFK_2
		{
		   get { return _FilingTypeFK_2; }
		   set { _FilingTypeFK_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FilingFee_1;
		/// <remarks/>
		public decimal? FilingFee_1
		{
		   get { return _FilingFee_1; }
		   set { _FilingFee_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _FilingFee_2;
		/// <remarks/>
		#if REPEAT // built in CourtFilingType_Search.Criteria.cs
		public decimal? FilingFee_2
		{
		   get { return _FilingFee_2; }
		   set { _FilingFee_2 = value; }
		}
		#endif
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_1;
		/// <remarks/>
		public int? CurrencyFK_1
		{
		   get { return _CurrencyFK_1; }
		   set { _CurrencyFK_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CurrencyFK_2;
		/// <remarks/>
		public int? CurrencyFK_2
		{
		   get { return _CurrencyFK_2; }
		   set { _CurrencyFK_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FeeFrequencyFK_1;
		/// <remarks/>
		public int? FeeFrequencyFK_1
		{
		   get { return _FeeFrequencyFK_1; }
		   set { _FeeFrequencyFK_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FeeFrequencyFK_2;
		/// <remarks/>
		public int? FeeFrequencyFK_2
		{
		   get { return _FeeFrequencyFK_2; }
		   set { _FeeFrequencyFK_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _StartDate_1;
		/// <remarks/>
		public DateTime? StartDate_1
		{
		   get { return _StartDate_1; }
		   set { _StartDate_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _StartDate_2;
		/// <remarks/>
		#if REPEAT // built in CourtFilingType_Search.Criteria.cs
		public DateTime? StartDate_2
		{
		   get { return _StartDate_2; }
		   set { _StartDate_2 = value; }
		}
		#endif
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _EndDate_1;
		/// <remarks/>
		public DateTime? EndDate_1
		{
		   get { return _EndDate_1; }
		   set { _EndDate_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _EndDate_2;
		/// <remarks/>
		#if REPEAT // built in CourtFilingType_Search.Criteria.cs
		public DateTime? EndDate_2
		{
		   get { return _EndDate_2; }
		   set { _EndDate_2 = value; }
		}
		#endif
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RevenueFK_1;
		/// <remarks/>
		public int? RevenueFK_1
		{
		   get { return _RevenueFK_1; }
		   set { _RevenueFK_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _RevenueFK_2;
		/// <remarks/>
		public int? RevenueFK_2
		{
		   get { return _RevenueFK_2; }
		   set { _RevenueFK_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_1;
		/// <remarks/>
		public int? PostingChartFK_1
		{
		   get { return _PostingChartFK_1; }
		   set { _PostingChartFK_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PostingChartFK_2;
		/// <remarks/>
		public int? PostingChartFK_2
		{
		   get { return _PostingChartFK_2; }
		   set { _PostingChartFK_2 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRestrictedToLawyers_1;
		/// <remarks/>
		public bool? IsRestrictedToLawyers_1
		{
		   get { return _IsRestrictedToLawyers_1; }
		   set { _IsRestrictedToLawyers_1 = value; }
		}
	
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRestrictedToLawyers_2;
		/// <remarks/>
		public bool? IsRestrictedToLawyers_2
		{
		   get { return _IsRestrictedToLawyers_2; }
		   set { _IsRestrictedToLawyers_2 = value; }
		}
	
		private string _SysDataSP = "";
	
		#if REPEAT // built in CourtFilingType_Search.Criteria.cs
		public CourtFilingType_Search() {}
		public string Search() {
		return "Exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID ) + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID ) + "" + (EntryID_1 == null ? "" : ", @EntryID_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + "" + (EntryID_2 == null ? "" : ", @EntryID_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + "" + (FilingTypeFK_1 == null ? "" : ", @FilingTypeFK_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(FilingTypeFK_1.ToString(), true)) + "" + (FilingTypeFK_2 == null ? "" : ", @FilingTypeFK_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(FilingTypeFK_2.ToString(), true)) + "" + (FilingFee_1 == null ? "" : ", @FilingFee_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(FilingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "" + (FilingFee_2 == null ? "" : ", @FilingFee_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(FilingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "" + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) + "" + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) + "" + (FeeFrequencyFK_1 == null ? "" : ", @FeeFrequencyFK_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_1.ToString(), true)) + "" + (FeeFrequencyFK_2 == null ? "" : ", @FeeFrequencyFK_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(FeeFrequencyFK_2.ToString(), true)) + "" + (StartDate_1 == null ? "" : ", @StartDate_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1))) + "" + (StartDate_2 == null ? "" : ", @StartDate_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2))) + "" + (EndDate_1 == null ? "" : ", @EndDate_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1))) + "" + (EndDate_2 == null ? "" : ", @EndDate_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2))) + "" + (RevenueFK_1 == null ? "" : ", @RevenueFK_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_1.ToString(), true)) + "" + (RevenueFK_2 == null ? "" : ", @RevenueFK_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_2.ToString(), true)) + "" + (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) + "" + (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = "  + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) + "" + (IsRestrictedToLawyers_1 == null ? "" : ", @IsRestrictedToLawyers_1 = "  + ErpWeb.Services.MyCode.Utils.valNull(IsRestrictedToLawyers_1.ToString(), true)) + "";
		}
		#endif
	}
}
