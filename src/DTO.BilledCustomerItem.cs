namespace ErpWeb.Services.Models
{
    using System.Linq;
    using A;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using System.Threading.Tasks;

    using ErpWeb.Services.Controllers;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in BilledCustomerItem.cs
    [Table("tbBilledCustomerItem", Schema = "dbo")]
    #endif
    public partial class BilledCustomerItem
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BilledCustomerClassFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillGroupFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _BillItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _FixedAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MinAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MaxAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MeterRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _ValuationRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _ParentPercent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _PricePerUnit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UnitsOfMeasureFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeduction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsOnceAtStart;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsOnceAtEnd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonthly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsYearly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth01;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth02;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth03;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth04;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth05;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth06;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth07;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth08;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth09;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth11;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsMonth12;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsBySchedule;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MinViolationCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MaxViolationCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PostingChartFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysLogID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #if REPEAT // built in BilledCustomerItem.cs
        private static string _SysDataSP = OTWB.B(315220);
        #endif

        #if REPEAT // built in BilledCustomerItem.cs
        public string _ModelName { get { return OTWB.B(313992); } }
        public string _TableName { get { return OTWB.B(314029); } }
        public string _SelectSQL { get { return OTWB.B(314070); } }
        public override string ToString() { return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), ""); }
        #endif
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419))
                .Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        #if REPEAT // built in BilledCustomerItem.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + (this.EntryID < 1 ? OTWB.B(15109) : OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461)) + (!this.ParentFK.HasValue ? "" : (withParents ? OTWB.B(196864) + this.BilledCustomerItemParentFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(196837) + this.ParentFK.ToString() + OTWB.B(6461))) + (this.BilledCustomerClassFK < 1 ? "" : (withParents ? OTWB.B(302947) + this.BilledCustomerClassBilledCustomerClassFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(302894) + this.BilledCustomerClassFK.ToString() + OTWB.B(6461))) + (this.BillGroupFK < 1 ? "" : (withParents ? OTWB.B(302795) + this.BillGroupBillGroupFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(302762) + this.BillGroupFK.ToString() + OTWB.B(6461))) + (this.BillItemFK < 1 ? "" : (withParents ? OTWB.B(15167) + this.BillItemBillItemFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(15136) + this.BillItemFK.ToString() + OTWB.B(6461))) + OTWB.B(177704) + this.DateStarted + OTWB.B(6461) + (!this.DateStopped.HasValue ? OTWB.B(177770) : OTWB.B(177737) + this.DateStopped + OTWB.B(6461)) + (!this.FixedAmount.HasValue ? OTWB.B(196802) : OTWB.B(196769) + this.FixedAmount + OTWB.B(6461)) + (!this.MinAmount.HasValue ? OTWB.B(314178) : OTWB.B(314149) + this.MinAmount + OTWB.B(6461)) + (!this.MaxAmount.HasValue ? OTWB.B(276098) : OTWB.B(276069) + this.MaxAmount + OTWB.B(6461)) + (!this.CurrencyFK.HasValue ? "" : (withParents ? OTWB.B(189145) + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(189114) + this.CurrencyFK.ToString() + OTWB.B(6461))) + (!this.MeterRate.HasValue ? OTWB.B(314238) : OTWB.B(314209) + this.MeterRate + OTWB.B(6461)) + (!this.ValuationRate.HasValue ? OTWB.B(314306) : OTWB.B(314269) + this.ValuationRate + OTWB.B(6461)) + (!this.ParentPercent.HasValue ? OTWB.B(314382) : OTWB.B(314345) + this.ParentPercent + OTWB.B(6461)) + (!this.PricePerUnit.HasValue ? OTWB.B(314456) : OTWB.B(314421) + this.PricePerUnit + OTWB.B(6461)) + (!this.UnitsOfMeasureFK.HasValue ? "" : (withParents ? OTWB.B(278212) + this.UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(278169) + this.UnitsOfMeasureFK.ToString() + OTWB.B(6461))) + OTWB.B(308836) + this.IsDeduction + OTWB.B(314493) + this.IsOnceAtStart + OTWB.B(314532) + this.IsOnceAtEnd + OTWB.B(314567) + this.IsMonthly + OTWB.B(314598) + this.IsYearly + OTWB.B(314627) + this.IsMonth01 + OTWB.B(314658) + this.IsMonth02 + OTWB.B(314689) + this.IsMonth03 + OTWB.B(314720) + this.IsMonth04 + OTWB.B(314751) + this.IsMonth05 + OTWB.B(314782) + this.IsMonth06 + OTWB.B(314813) + this.IsMonth07 + OTWB.B(314844) + this.IsMonth08 + OTWB.B(314875) + this.IsMonth09 + OTWB.B(314906) + this.IsMonth10 + OTWB.B(314937) + this.IsMonth11 + OTWB.B(314968) + this.IsMonth12 + OTWB.B(314999) + this.IsBySchedule + OTWB.B(6461) + (!this.MinViolationCount.HasValue ? OTWB.B(315081) : OTWB.B(315036) + this.MinViolationCount + OTWB.B(6461)) + (!this.MaxViolationCount.HasValue ? OTWB.B(315173) : OTWB.B(315128) + this.MaxViolationCount + OTWB.B(6461)) + (!this.PostingChartFK.HasValue ? "" : (withParents ? OTWB.B(15785) + this.PostingChartPostingChartFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(15746) + this.PostingChartFK.ToString() + OTWB.B(6461))) + (string.IsNullOrEmpty(this.Notes) ? OTWB.B(15845) : OTWB.B(15824) + this.Notes + OTWB.B(6461)) + (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy + OTWB.B(6461)) + (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn + OTWB.B(6461)) + (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy + OTWB.B(6461)) + (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + this.IsDeleted + OTWB.B(16137) + this.SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), ""); }
        #endif

        #if REPEAT // built in BilledCustomerItem.cs
        public virtual async Task<ICollection<BillDetails>> BillDetailsBilledCustomerItemFKs(string sqlFilter = "") { return DTO.BillDetails_X(OTWB.B(16686) + this.EntryID.ToString()); }
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemParentFKs(string sqlFilter = "") { return DTO.BilledCustomerItem_X(OTWB.B(16686) + this.EntryID.ToString()); }
        public virtual async Task<ICollection<BilledCustomerItemSchedule>> BilledCustomerItemScheduleBilledCustomerItemFKs(string sqlFilter = "") { return DTO.BilledCustomerItemSchedule_X(OTWB.B(16676) + this.EntryID.ToString()); }
        private BilledCustomerItem _BilledCustomerItemParentFK;
        [ForeignKey("ParentFK")]
        [InverseProperty("BilledCustomerItemParentFKs")]
        public virtual BilledCustomerItem BilledCustomerItemParentFK
        {
            get { return this.ParentFK.HasValue ? _BilledCustomerItemParentFK ?? (_BilledCustomerItemParentFK = DTO.BilledCustomerItem_X(OTWB.B(299822) + this.ParentFK.ToString()).FirstOrDefault()) : null; }
        }
        private BilledCustomerClass _BilledCustomerClassBilledCustomerClassFK;
        [ForeignKey("BilledCustomerClassFK")]
        [InverseProperty("BilledCustomerItemBilledCustomerClassFKs")]
        public virtual BilledCustomerClass BilledCustomerClassBilledCustomerClassFK
        {
            get { return this.BilledCustomerClassFK >= 1 ? _BilledCustomerClassBilledCustomerClassFK ?? (_BilledCustomerClassBilledCustomerClassFK = DTO.BilledCustomerClass_X(OTWB.B(304995) + this.BilledCustomerClassFK.ToString()).FirstOrDefault()) : null; }
        }
        private BillGroup _BillGroupBillGroupFK;
        [ForeignKey("BillGroupFK")]
        [InverseProperty("BilledCustomerItemBillGroupFKs")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get { return this.BillGroupFK >= 1 ? _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X(OTWB.B(301881) + this.BillGroupFK.ToString()).FirstOrDefault()) : null; }
        }
        private BillItem _BillItemBillItemFK;
        [InverseProperty("BilledCustomerItemBillItemFKs")]
        [ForeignKey("BillItemFK")]
        public virtual BillItem BillItemBillItemFK
        {
            get { return this.BillItemFK >= 1 ? _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X(OTWB.B(16227) + this.BillItemFK.ToString()).FirstOrDefault()) : null; }
        }
        private Currency _CurrencyCurrencyFK;
        [InverseProperty("BilledCustomerItemCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return this.CurrencyFK.HasValue ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(OTWB.B(190021) + this.CurrencyFK.ToString()).FirstOrDefault()) : null; }
        }
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
        [InverseProperty("BilledCustomerItemUnitsOfMeasureFKs")]
        [ForeignKey("UnitsOfMeasureFK")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get { return this.UnitsOfMeasureFK.HasValue ? _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X(OTWB.B(279834) + this.UnitsOfMeasureFK.ToString()).FirstOrDefault()) : null; }
        }
        private PostingChart _PostingChartPostingChartFK;
        [InverseProperty("BilledCustomerItemPostingChartFKs")]
        [ForeignKey("PostingChartFK")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get { return this.PostingChartFK.HasValue ? _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X(OTWB.B(16270) + this.PostingChartFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif

        #if REPEAT // built in BilledCustomerItem.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "")
        { return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")
        { return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")
        { return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")
        { return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        #endif
    }
}
