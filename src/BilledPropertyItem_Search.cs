using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class BilledPropertyItem_Search
	{
		#if REPEAT // built in BilledPropertyItem_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? BilledPropertyClassFK_1 { get; set; }
		public int? BillGroupFK_1 { get; set; }
		public int? BillItemFK_1 { get; set; }
		public DateTime? DateStarted_1 { get; set; }
		public DateTime? DateStopped_1 { get; set; }
		public decimal? FixedAmount_1 { get; set; }
		public decimal? MinAmount_1 { get; set; }
		public decimal? MaxAmount_1 { get; set; }
		public int? CurrencyFK_1 { get; set; }
		public decimal? MeterRate_1 { get; set; }
		public decimal? ValuationRate_1 { get; set; }
		public decimal? ParentPercent_1 { get; set; }
		public decimal? PricePerUnit_1 { get; set; }
		public int? UnitsOfMeasureFK_1 { get; set; }
		public bool? IsDeduction_1 { get; set; }
		public bool? IsOnceAtStart_1 { get; set; }
		public bool? IsOnceAtEnd_1 { get; set; }
		public bool? IsMonthly_1 { get; set; }
		public bool? IsYearly_1 { get; set; }
		public bool? IsMonth01_1 { get; set; }
		public bool? IsMonth02_1 { get; set; }
		public bool? IsMonth03_1 { get; set; }
		public bool? IsMonth04_1 { get; set; }
		public bool? IsMonth05_1 { get; set; }
		public bool? IsMonth06_1 { get; set; }
		public bool? IsMonth07_1 { get; set; }
		public bool? IsMonth08_1 { get; set; }
		public bool? IsMonth09_1 { get; set; }
		public bool? IsMonth10_1 { get; set; }
		public bool? IsMonth11_1 { get; set; }
		public bool? IsMonth12_1 { get; set; }
		public bool? IsBySchedule_1 { get; set; }
		public int? MinViolationCount_1 { get; set; }
		public int? MaxViolationCount_1 { get; set; }
		public int? PostingChartFK_1 { get; set; }
		public string Notes_1 { get; set; }
		public bool? IsRenewalBillingOnly_1 { get; set; }
		#endif

		#if REPEAT // built in BilledPropertyItem_Search.Criteria.cs
		public int? EntryID_2 { get; set; }
		public int? ParentFK_2 { get; set; }
		public int? BilledPropertyClassFK_2 { get; set; }
		public int? BillGroupFK_2 { get; set; }
		public int? BillItemFK_2 { get; set; }
		public DateTime? DateStarted_2 { get; set; }
		public DateTime? DateStopped_2 { get; set; }
		public decimal? FixedAmount_2 { get; set; }
		public decimal? MinAmount_2 { get; set; }
		public decimal? MaxAmount_2 { get; set; }
		public int? CurrencyFK_2 { get; set; }
		public decimal? MeterRate_2 { get; set; }
		public decimal? ValuationRate_2 { get; set; }
		public decimal? ParentPercent_2 { get; set; }
		public decimal? PricePerUnit_2 { get; set; }
		public int? UnitsOfMeasureFK_2 { get; set; }
		public bool? IsDeduction_2 { get; set; }
		public bool? IsOnceAtStart_2 { get; set; }
		public bool? IsOnceAtEnd_2 { get; set; }
		public bool? IsMonthly_2 { get; set; }
		public bool? IsYearly_2 { get; set; }
		public bool? IsMonth01_2 { get; set; }
		public bool? IsMonth02_2 { get; set; }
		public bool? IsMonth03_2 { get; set; }
		public bool? IsMonth04_2 { get; set; }
		public bool? IsMonth05_2 { get; set; }
		public bool? IsMonth06_2 { get; set; }
		public bool? IsMonth07_2 { get; set; }
		public bool? IsMonth08_2 { get; set; }
		public bool? IsMonth09_2 { get; set; }
		public bool? IsMonth10_2 { get; set; }
		public bool? IsMonth11_2 { get; set; }
		public bool? IsMonth12_2 { get; set; }
		public bool? IsBySchedule_2 { get; set; }
		public int? MinViolationCount_2 { get; set; }
		public int? MaxViolationCount_2 { get; set; }
		public int? PostingChartFK_2 { get; set; }
		public string Notes_2 { get; set; }
		public bool? IsRenewalBillingOnly_2 { get; set; }
		#endif

		private string sysDataSP = "";

		public string Search()
		{
			string result = "" + sysDataSP + "" +
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "" +
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
				
							(EntryID_1 != null ? "EntryID_1='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : string.Empty) +
				(EntryID_2 != null ? "EntryID_2='" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : string.Empty) +
				
				(ParentFK_1 != null ? "ParentFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : string.Empty) +
				(ParentFK_2 != null ? "ParentFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : string.Empty) +
				
				(BilledPropertyClassFK_1 != null ? "BilledPropertyClassFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyClassFK_1.ToString(), true) : string.Empty) +
				(BilledPropertyClassFK_2 != null ? "BilledPropertyClassFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(BilledPropertyClassFK_2.ToString(), true) : string.Empty) +
				
				(BillGroupFK_1 != null ? "BillGroupFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_1.ToString(), true) : string.Empty) +
				(BillGroupFK_2 != null ? "BillGroupFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_2.ToString(), true) : string.Empty) +
				
				(BillItemFK_1 != null ? "BillItemFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true) : string.Empty) +
				(BillItemFK_2 != null ? "BillItemFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true) : string.Empty) +
				
				(DateStarted_1 != null ? "DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : string.Empty) +
				(DateStarted_2 != null ? "DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : string.Empty) +
				
				(DateStopped_1 != null ? "DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) : string.Empty) +
				(DateStopped_2 != null ? "DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) : string.Empty) +
				
				(FixedAmount_1 != null ? "FixedAmount_1='" + ErpWeb.Services.MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(FixedAmount_2 != null ? "FixedAmount_2='" + ErpWeb.Services.MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(MinAmount_1 != null ? "MinAmount_1='" + ErpWeb.Services.MyCode.Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(MinAmount_2 != null ? "MinAmount_2='" + ErpWeb.Services.MyCode.Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(MaxAmount_1 != null ? "MaxAmount_1='" + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(MaxAmount_2 != null ? "MaxAmount_2='" + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(CurrencyFK_1 != null ? "CurrencyFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : string.Empty) +
				(CurrencyFK_2 != null ? "CurrencyFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : string.Empty) +
				
				(MeterRate_1 != null ? "MeterRate_1='" + ErpWeb.Services.MyCode.Utils.valNull(MeterRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(MeterRate_2 != null ? "MeterRate_2='" + ErpWeb.Services.MyCode.Utils.valNull(MeterRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(ValuationRate_1 != null ? "ValuationRate_1='" + ErpWeb.Services.MyCode.Utils.valNull(ValuationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(ValuationRate_2 != null ? "ValuationRate_2='" + ErpWeb.Services.MyCode.Utils.valNull(ValuationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(ParentPercent_1 != null ? "ParentPercent_1='" + ErpWeb.Services.MyCode.Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(ParentPercent_2 != null ? "ParentPercent_2='" + ErpWeb.Services.MyCode.Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(PricePerUnit_1 != null ? "PricePerUnit_1='" + ErpWeb.Services.MyCode.Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				(PricePerUnit_2 != null ? "PricePerUnit_2='" + ErpWeb.Services.MyCode.Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : string.Empty) +
				
				(UnitsOfMeasureFK_1 != null ? "UnitsOfMeasureFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : string.Empty) +
				(UnitsOfMeasureFK_2 != null ? "UnitsOfMeasureFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : string.Empty) +
				
				(IsDeduction_1 != null ? "IsDeduction_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsDeduction_1.ToString(), true) : string.Empty) +
				
				(IsOnceAtStart_1 != null ? "IsOnceAtStart_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsOnceAtStart_1.ToString(), true) : string.Empty) +
				
				(IsOnceAtEnd_1 != null ? "IsOnceAtEnd_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsOnceAtEnd_1.ToString(), true) : string.Empty) +
				
				(IsMonthly_1 != null ? "IsMonthly_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonthly_1.ToString(), true) : string.Empty) +
				
				(IsYearly_1 != null ? "IsYearly_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsYearly_1.ToString(), true) : string.Empty) +
				
				(IsMonth01_1 != null ? "IsMonth01_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth01_1.ToString(), true) : string.Empty) +
				
				(IsMonth02_1 != null ? "IsMonth02_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth02_1.ToString(), true) : string.Empty) +
				
				(IsMonth03_1 != null ? "IsMonth03_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth03_1.ToString(), true) : string.Empty) +
				
				(IsMonth04_1 != null ? "IsMonth04_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth04_1.ToString(), true) : string.Empty) +
				
				(IsMonth05_1 != null ? "IsMonth05_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth05_1.ToString(), true) : string.Empty) +
				
				(IsMonth06_1 != null ? "IsMonth06_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth06_1.ToString(), true) : string.Empty) +
				
				(IsMonth07_1 != null ? "IsMonth07_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth07_1.ToString(), true) : string.Empty) +
				
				(IsMonth08_1 != null ? "IsMonth08_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth08_1.ToString(), true) : string.Empty) +
				
				(IsMonth09_1 != null ? "IsMonth09_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth09_1.ToString(), true) : string.Empty) +
				
				(IsMonth10_1 != null ? "IsMonth10_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth10_1.ToString(), true) : string.Empty) +
				
				(IsMonth11_1 != null ? "IsMonth11_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth11_1.ToString(), true) : string.Empty) +
				
				(IsMonth12_1 != null ? "IsMonth12_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth12_1.ToString(), true) : string.Empty) +
				
				(IsBySchedule_1 != null ? "IsBySchedule_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsBySchedule_1.ToString(), true) : string.Empty) +
				
				(MinViolationCount_1 != null ? "MinViolationCount_1='" + ErpWeb.Services.MyCode.Utils.valNull(MinViolationCount_1.ToString(), true) : string.Empty) +
				(MinViolationCount_2 != null ? "MinViolationCount_2='" + ErpWeb.Services.MyCode.Utils.valNull(MinViolationCount_2.ToString(), true) : string.Empty) +
				
				(MaxViolationCount_1 != null ? "MaxViolationCount_1='" + ErpWeb.Services.MyCode.Utils.valNull(MaxViolationCount_1.ToString(), true) : string.Empty) +
				(MaxViolationCount_2 != null ? "MaxViolationCount_2='" + ErpWeb.Services.MyCode.Utils.valNull(MaxViolationCount_2.ToString(), true) : string.Empty) +
				
				(PostingChartFK_1 != null ? "PostingChartFK_1='" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true) : string.Empty) +
				(PostingChartFK_2 != null ? "PostingChartFK_2='" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true) : string.Empty) +
				
				(Notes_1 != null ? "Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : string.Empty) +
				
				(IsRenewalBillingOnly_1 != null ? "IsRenewalBillingOnly_1='" + ErpWeb.Services.MyCode.Utils.valNull(IsRenewalBillingOnly_1.ToString(), true) : string.Empty);
			return result;
		}
    }
}
