using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledMeterItem_Search
    {
        private string sysDataSP = "aMyWebServices.aStoreProviders.ERPModule.Inventory.SearchBilledMeterItem";

        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #if REPEAT // built in BilledMeterItem_Search.Criteria.cs
        public string Search()
        {
            return @"EXEC " + SysDataSP + @"
@SID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @"' ,@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"'
" + (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + @"
" + (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + @"
" + (ParentFK_1.HasValue ? ",@ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "") + @"
" + (ParentFK_2.HasValue ? ",@ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "") + @"
" + (BilledMeterClassFK_1.HasValue ? ",@BilledMeterClassFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterClassFK_1.ToString(), true) : "") + @"
" + (BilledMeterClassFK_2.HasValue ? ",@BilledMeterClassFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BilledMeterClassFK_2.ToString(), true) : "") + @"
" + (BillGroupFK_1.HasValue ? ",@BillGroupFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_1.ToString(), true) : "") + @"
" + (BillGroupFK_2.HasValue ? ",@BillGroupFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillGroupFK_2.ToString(), true) : "") + @"
" + (BillItemFK_1.HasValue ? ",@BillItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_1.ToString(), true) : "") + @"
" + (BillItemFK_2.HasValue ? ",@BillItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillItemFK_2.ToString(), true) : "") + @"
" + (DateStarted_1.HasValue ? ",@DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)) : "") + @"
" + (DateStarted_2.HasValue ? ",@DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)) : "") + @"
" + (DateStopped_1.HasValue ? ",@DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1)) : "") + @"
" + (DateStopped_2.HasValue ? ",@DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2)) : "") + @"
" + (FixedAmount_1.HasValue ? ",@FixedAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (FixedAmount_2.HasValue ? ",@FixedAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (MinAmount_1.HasValue ? ",@MinAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (MinAmount_2.HasValue ? ",@MinAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (MaxAmount_1.HasValue ? ",@MaxAmount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (MaxAmount_2.HasValue ? ",@MaxAmount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "") + @"
" + (CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "") + @"
" + (MeterRate_1.HasValue ? ",@MeterRate_1=" + ErpWeb.Services.MyCode.Utils.valNull(MeterRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (MeterRate_2.HasValue ? ",@MeterRate_2=" + ErpWeb.Services.MyCode.Utils.valNull(MeterRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (ValuationRate_1.HasValue ? ",@ValuationRate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ValuationRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (ValuationRate_2.HasValue ? ",@ValuationRate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ValuationRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (ParentPercent_1.HasValue ? ",@ParentPercent_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (ParentPercent_2.HasValue ? ",@ParentPercent_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (PricePerUnit_1.HasValue ? ",@PricePerUnit_1=" + ErpWeb.Services.MyCode.Utils.valNull(PricePerUnit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (PricePerUnit_2.HasValue ? ",@PricePerUnit_2=" + ErpWeb.Services.MyCode.Utils.valNull(PricePerUnit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + @"
" + (UnitsOfMeasureFK_1.HasValue ? ",@UnitsOfMeasureFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true) : "") + @"
" + (UnitsOfMeasureFK_2.HasValue ? ",@UnitsOfMeasureFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true) : "") + @"
" + (IsDeduction_1.HasValue ? ",@IsDeduction_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsDeduction_1.ToString(), true) : "") + @"
" + (IsOnceAtStart_1.HasValue ? ",@IsOnceAtStart_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsOnceAtStart_1.ToString(), true) : "") + @"
" + (IsOnceAtEnd_1.HasValue ? ",@IsOnceAtEnd_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsOnceAtEnd_1.ToString(), true) : "") + @"
" + (IsMonthly_1.HasValue ? ",@IsMonthly_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonthly_1.ToString(), true) : "") + @"
" + (IsYearly_1.HasValue ? ",@IsYearly_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsYearly_1.ToString(), true) : "") + @"
" + (IsMonth01_1.HasValue ? ",@IsMonth01_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth01_1.ToString(), true) : "") + @"
" + (IsMonth02_1.HasValue ? ",@IsMonth02_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth02_1.ToString(), true) : "") + @"
" + (IsMonth03_1.HasValue ? ",@IsMonth03_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth03_1.ToString(), true) : "") + @"
" + (IsMonth04_1.HasValue ? ",@IsMonth04_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth04_1.ToString(), true) : "") + @"
" + (IsMonth05_1.HasValue ? ",@IsMonth05_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth05_1.ToString(), true) : "") + @"
" + (IsMonth06_1.HasValue ? ",@IsMonth06_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth06_1.ToString(), true) : "") + @"
" + (IsMonth07_1.HasValue ? ",@IsMonth07_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth07_1.ToString(), true) : "") + @"
" + (IsMonth08_1.HasValue ? ",@IsMonth08_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth08_1.ToString(), true) : "") + @"
" + (IsMonth09_1.HasValue ? ",@IsMonth09_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth09_1.ToString(), true) : "") + @"
" + (IsMonth10_1.HasValue ? ",@IsMonth10_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth10_1.ToString(), true) : "") + @"
" + (IsMonth11_1.HasValue ? ",@IsMonth11_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth11_1.ToString(), true) : "") + @"
" + (IsMonth12_1.HasValue ? ",@IsMonth12_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsMonth12_1.ToString(), true) : "") + @"
" + (IsBySchedule_1.HasValue ? ",@IsBySchedule_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsBySchedule_1.ToString(), true) : "") + @"
" + (MinViolationCount_1.HasValue ? ",@MinViolationCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MinViolationCount_1.ToString(), true) : "") + @"
" + (MinViolationCount_2.HasValue ? ",@MinViolationCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MinViolationCount_2.ToString(), true) : "") + @"
" + (MaxViolationCount_1.HasValue ? ",@MaxViolationCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(MaxViolationCount_1.ToString(), true) : "") + @"
" + (MaxViolationCount_2.HasValue ? ",@MaxViolationCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(MaxViolationCount_2.ToString(), true) : "") + @"
" + (PostingChartFK_1.HasValue ? ",@PostingChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true) : "") + @"
" + (PostingChartFK_2.HasValue ? ",@PostingChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true) : "") + @"
" + (!object.ReferenceEquals(Notes_1, null) ? ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "");
        }
        #endif
    }
}
