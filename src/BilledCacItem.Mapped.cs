using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledCacItem", Schema = "dbo")]
    public partial class BilledCacItem
    {
        private BilledCacItem _BilledCacItemParentFK;
        private BillGroup _BillGroupBillGroupFK;
        private BillItem _BillItemBillItemFK;
        private Currency _CurrencyCurrencyFK;
        private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
        private PostingChart _PostingChartPostingChartFK;

        private static string _sysDataSP = WB.x[1199634];

        public BilledCacItem()
        {
        }
    
        [Display(Name = "Id"), Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID {get; set;}
    
        [Display(Name = "Parent"), ForeignKey("BilledCacItemParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK {get; set;}
    
        [Required, Display(Name = "Bill Group")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int BillGroupFK {get; set;}
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Bill Item"), Required]
        public int BillItemFK {get; set;}
    
        [Display(Name = "Date Started"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Required]
        public DateTime DateStarted {get; set;}
    
        [Display(Name = "Date Stopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped {get; set;}
    
        [Display(Name = "Fixed Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? FixedAmount {get; set;}
    
        [Display(Name = "Min Amount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MinAmount {get; set;}
    
        [DataType(DataType.Currency), Display(Name = "Max Amount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? MaxAmount {get; set;}
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Currency")]
        public int? CurrencyFK {get; set;}
    
        [DataType(DataType.Currency), Display(Name = "Parent Percent"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ParentPercent {get; set;}
    
        [DataType(DataType.Currency), Display(Name = "Price Per Unit"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PricePerUnit {get; set;}
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Units Of Measure")]
        public int? UnitsOfMeasureFK {get; set;}
    
        [Required, Display(Name = "Deduction?")]
        public bool IsDeduction {get; set;}
    
        [Display(Name = "Once At Start?"), Required]
        public bool IsOnceAtStart {get; set;}
    
        [Display(Name = "Once At End?"), Required]
        public bool IsOnceAtEnd {get; set;}
    
        [Required, Display(Name = "Monthly?")]
        public bool IsMonthly {get; set;}
    
        [Display(Name = "Yearly?"), Required]
        public bool IsYearly {get; set;}
    
        [Display(Name = "Month01?"), Required]
        public bool IsMonth01 {get; set;}
    
        [Required, Display(Name = "Month02?")]
        public bool IsMonth02 {get; set;}
    
        [Display(Name = "Month03?"), Required]
        public bool IsMonth03 {get; set;}
    
        [Required, Display(Name = "Month04?")]
        public bool IsMonth04 {get; set;}
    
        [Display(Name = "Month05?"), Required]
        public bool IsMonth05 {get; set;}
    
        [Display(Name = "Month06?"), Required]
        public bool IsMonth06 {get; set;}
    
        [Required, Display(Name = "Month07?")]
        public bool IsMonth07 {get; set;}
    
        [Required, Display(Name = "Month08?")]
        public bool IsMonth08 {get; set;}
    
        [Required, Display(Name = "Month09?")]
        public bool IsMonth09 {get; set;}
    
        [Display(Name = "Month10?"), Required]
        public bool IsMonth10 {get; set;}
    
        [Required, Display(Name = "Month11?")]
        public bool IsMonth11 {get; set;}
    
        [Display(Name = "Month12?"), Required]
        public bool IsMonth12 {get; set;}
    
        [Required, Display(Name = "By Schedule?")]
        public bool IsBySchedule {get; set;}
    
        [Display(Name = "Min Violation Count"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinViolationCount {get; set;}
    
        [Display(Name = "Max Violation Count"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxViolationCount {get; set;}
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Posting Chart")]
        public int? PostingChartFK {get; set;}
    
        #if REPEAT // built in BilledCacItem.cs
        [MaxLength(150), Display(Name = "Notes"), Required]
        public string Notes {get; set;}
        #endif
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Created By")]
        public int? CreatedBy {get; set;}
    
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {get; set;}
    
        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get; set;}
    
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn {get; set;}
    
        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted {get; set;}
    
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion {get; set;}
    
        #if REPEAT // built in BilledCacItem.cs
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef {get; set;}
        #endif
    
        public string _ModelName
        {
            get
            {
                return WB.x[1199402];
            }
        }
    
        public string _TableName
        {
            get
            {
                return WB.x[1199429];
            }
        }
    
        public string _SelectSQL
        {
            get
            {
                return WB.x[1199460];
            }
        }
    
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(WB.x[10112], WB.x[4394]).Replace(WB.x[15062], WB.x[8419]).Replace(WB.x[6461], "");
        }
    
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(WB.x[10112], WB.x[4394]).Replace(WB.x[15062], WB.x[8419]).Replace(WB.x[3788], WB.x[11900]).Replace(WB.x[15067], WB.x[3604]).Replace(WB.x[15074], WB.x[15079]);
        }
    
        #if REPEAT // built in BilledCacItem.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return WB.x[8419]+ (EntryID < 1 ? WB.x[15109] : WB.x[15084]+ EntryID.ToString()+WB.x[6461])+ (ParentFK == null ? "" : withParents ? WB.x[196864]+BilledCacItemParentFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[196837]+ParentFK.ToString()+WB.x[6461])+ (BillGroupFK < 1 ? "" : withParents ? WB.x[302795]+BillGroupBillGroupFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[302762]+BillGroupFK.ToString()+WB.x[6461])+ (BillItemFK < 1 ? "" : withParents ? WB.x[15167]+BillItemBillItemFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[15136]+BillItemFK.ToString()+WB.x[6461])+ WB.x[177704]+DateStarted.ToString()+WB.x[6461]+ (DateStopped == null ? WB.x[177770] : WB.x[177737]+DateStopped.ToString()+WB.x[6461])+ (FixedAmount == null ? WB.x[196802] : WB.x[196769]+FixedAmount.ToString()+WB.x[6461])+ (MinAmount == null ? WB.x[314178] : WB.x[314149]+MinAmount.ToString()+WB.x[6461])+ (MaxAmount == null ? WB.x[276098] : WB.x[276069]+MaxAmount.ToString()+WB.x[6461])+ (CurrencyFK == null ? "" : withParents ? WB.x[189145]+CurrencyCurrencyFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[189114]+CurrencyFK.ToString()+WB.x[6461])+ (ParentPercent == null ? WB.x[314382] : WB.x[314345]+ParentPercent.ToString()+WB.x[6461])+ (PricePerUnit == null ? WB.x[314456] : WB.x[314421]+PricePerUnit.ToString()+WB.x[6461])+ (UnitsOfMeasureFK == null ? "" : withParents ? WB.x[278212]+UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[278169]+UnitsOfMeasureFK.ToString()+WB.x[6461])+ WB.x[308836]+IsDeduction.ToString()+WB.x[314493]+IsOnceAtStart.ToString()+WB.x[314532]+IsOnceAtEnd.ToString()+WB.x[314567]+IsMonthly.ToString()+WB.x[314598]+IsYearly.ToString()+WB.x[314627]+IsMonth01.ToString()+WB.x[314658]+IsMonth02.ToString()+WB.x[314689]+IsMonth03.ToString()+WB.x[314720]+IsMonth04.ToString()+WB.x[314751]+IsMonth05.ToString()+WB.x[314782]+IsMonth06.ToString()+WB.x[314813]+IsMonth07.ToString()+WB.x[314844]+IsMonth08.ToString()+WB.x[314875]+IsMonth09.ToString()+WB.x[314906]+IsMonth10.ToString()+WB.x[314937]+IsMonth11.ToString()+WB.x[314968]+IsMonth12.ToString()+WB.x[314999]+IsBySchedule.ToString()+WB.x[6461]+ (MinViolationCount == null ? WB.x[315081] : WB.x[315036]+MinViolationCount.ToString()+WB.x[6461])+ (MaxViolationCount == null ? WB.x[315173] : WB.x[315128]+MaxViolationCount.ToString()+WB.x[6461])+ (PostingChartFK == null ? "" : withParents ? WB.x[15785]+PostingChartPostingChartFK.ToStringUrlParameters(withParents)+WB.x[3607] : WB.x[15746]+PostingChartFK.ToString()+WB.x[6461])+ (string.IsNullOrEmpty(Notes) ? WB.x[15845] : WB.x[15824]+Notes+WB.x[6461])+ (CreatedBy == null ? WB.x[15897] : WB.x[15868]+CreatedBy.ToString()+WB.x[6461])+ (CreatedOn == null ? WB.x[15957] : WB.x[15928]+CreatedOn.ToString()+WB.x[6461])+ (UpdatedBy == null ? WB.x[16017] : WB.x[15988]+UpdatedBy.ToString()+WB.x[6461])+ (UpdatedOn == null ? WB.x[16077] : WB.x[16048]+UpdatedOn.ToString()+WB.x[6461])+ WB.x[16108]+IsDeleted.ToString()+WB.x[16137]+SysRowVersion.ToString()+WB.x[6461]+ (string.IsNullOrEmpty(SysRef) ? WB.x[16199] : WB.x[16176]+SysRef+WB.x[6461])+ WB.x[16224];
        }
        #endif
    
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(WB.x[8419], "").Replace(WB.x[16224], "").Replace(WB.x[6461], "");
        }
    
        public async virtual System.Threading.Tasks.Task<ICollection<BilledCacItem>> BilledCacItemParentFKs(string sqlFilter = "")
        {
            return (DTO.BilledCacItem_X(WB.x[1199529]+ ParentFK + sqlFilter));
        }
    
        [ForeignKey("ParentFK"), InverseProperty("BilledCacItemParentFKs")]
        public virtual BilledCacItem BilledCacItemParentFK
        {
            get {
                return (ParentFK == null ? null : _BilledCacItemParentFK?? (_BilledCacItemParentFK=DTO.BilledCacItem_X(WB.x[1199529]+ ParentFK.ToString()).FirstOrDefault()));
            }
        }
    
        [InverseProperty("BilledCacItemBillGroupFKs"), ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get {
                return (BillGroupFK < 1 ? null : _BillGroupBillGroupFK?? (_BillGroupBillGroupFK=DTO.BillGroup_X(WB.x[301881]+ BillGroupFK.ToString()).FirstOrDefault()));
            }
        }
    
        [ForeignKey("BillItemFK"), InverseProperty("BilledCacItemBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get {
                return (BillItemFK < 1 ? null : _BillItemBillItemFK?? (_BillItemBillItemFK=DTO.BillItem_X(WB.x[16227]+ BillItemFK.ToString()).FirstOrDefault()));
            }
        }
    
        [ForeignKey("CurrencyFK"), InverseProperty("BilledCacItemCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get {
                return (CurrencyFK == null ? null : _CurrencyCurrencyFK?? (_CurrencyCurrencyFK=DTO.Currency_X(WB.x[190021]+ CurrencyFK.ToString()).FirstOrDefault()));
            }
        }
    
        [InverseProperty("BilledCacItemUnitsOfMeasureFKs"), ForeignKey("UnitsOfMeasureFK")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
        {
            get {
                return (UnitsOfMeasureFK == null ? null : _UnitsOfMeasureUnitsOfMeasureFK?? (_UnitsOfMeasureUnitsOfMeasureFK=DTO.UnitsOfMeasure_X(WB.x[279834]+ UnitsOfMeasureFK.ToString()).FirstOrDefault()));
            }
        }
    
        [ForeignKey("PostingChartFK"), InverseProperty("BilledCacItemPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get {
                return (PostingChartFK == null ? null : _PostingChartPostingChartFK?? (_PostingChartPostingChartFK=DTO.PostingChart_X(WB.x[16270]+ PostingChartFK.ToString()).FirstOrDefault()));
            }
        }
    
        public static string SysDataSP
        {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }
    
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return WB.x[5722]+ SysDataSP + WB.x[16373]+ Utils.GetSessionValue(Sessions.UserEntryID, WB.x[1525]) + WB.x[16392]+ Utils.GetSessionValue(Sessions.SessionID, WB.x[1525]) + WB.x[16427]+ Utils.valNull(search) + WB.x[16452]+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + WB.x[16477]+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowFirst(int id, string search = "")
        {
            return WB.x[5722]+ SysDataSP + WB.x[16373]+ Utils.GetSessionValue(Sessions.UserEntryID, WB.x[1525]) + WB.x[16392]+ Utils.GetSessionValue(Sessions.SessionID, WB.x[1525]) + WB.x[16427]+ Utils.valNull(search) + WB.x[16506]+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowLast(int id, string search = "")
        {
            return WB.x[5722]+ SysDataSP + WB.x[16373]+ Utils.GetSessionValue(Sessions.UserEntryID, WB.x[1525]) + WB.x[16392]+ Utils.GetSessionValue(Sessions.SessionID, WB.x[1525]) + WB.x[16427]+ Utils.valNull(search) + WB.x[16535]+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowPrevious(int id, string search = "")
        {
            return WB.x[5722]+ SysDataSP + WB.x[16373]+ Utils.GetSessionValue(Sessions.UserEntryID, WB.x[1525]) + WB.x[16392]+ Utils.GetSessionValue(Sessions.SessionID, WB.x[1525]) + WB.x[16427]+ Utils.valNull(search) + WB.x[16562]+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
        public static string RowNext(int id, string search = "")
        {
            return WB.x[5722]+ SysDataSP + WB.x[16373]+ Utils.GetSessionValue(Sessions.UserEntryID, WB.x[1525]) + WB.x[16392]+ Utils.GetSessionValue(Sessions.SessionID, WB.x[1525]) + WB.x[16427]+ Utils.valNull(search) + WB.x[16597]+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
