using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacAffiliates_Search
    {
        private int? _EntryID;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }
        private int? _CacCompanyFK;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="CacCompanyFK")]
        public int? CacCompanyFK_1
        {
            get { return _CacCompanyFK; }
            set { _CacCompanyFK = value; }
        }
        private string _DirectorName;
        [Display(Name ="DirectorName")]
        [MaxLength(800)]
        public string DirectorName_1
        {
            get { return _DirectorName; }
            set { _DirectorName = value; }
        }
        private short? _FilingYear;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="FilingYear")]
        public short? FilingYear_1
        {
            get { return _FilingYear; }
            set { _FilingYear = value; }
        }
        private int? _DirectorFK;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="DirectorFK")]
        public int? DirectorFK_1
        {
            get { return _DirectorFK; }
            set { _DirectorFK = value; }
        }
        private DateTime? _FilingDate;
        [Display(Name ="FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_1
        {
            get { return _FilingDate; }
            set { _FilingDate = value; }
        }
        private int? _FiledBy;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="FiledBy")]
        public int? FiledBy_1
        {
            get { return _FiledBy; }
            set { _FiledBy = value; }
        }
        private DateTime? _DateConfirmed;
        [Display(Name ="DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1
        {
            get { return _DateConfirmed; }
            set { _DateConfirmed = value; }
        }
        private int? _ConfirmedBy;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="ConfirmedBy")]
        public int? ConfirmedBy_1
        {
            get { return _ConfirmedBy; }
            set { _ConfirmedBy = value; }
        }
        private int? _BillDetailsFK;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get { return _BillDetailsFK; }
            set { _BillDetailsFK = value; }
        }
        private int? _AffiliateTypeFK;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [Display(Name ="AffiliateTypeFK")]
        public int? AffiliateTypeFK_1
        {
            get { return _AffiliateTypeFK; }
            set { _AffiliateTypeFK = value; }
        }
        private int? _EntryID_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        private int? _CacCompanyFK_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="CacCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="CacCompanyFK")]
        public int? CacCompanyFK_2
        {
            get { return _CacCompanyFK_2; }
            set { _CacCompanyFK_2 = value; }
        }
        private string _DirectorName_2;
        [Display(Name ="DirectorName")]
        [MaxLength(800)]
        public string DirectorName_2
        {
            get { return _DirectorName_2; }
            set { _DirectorName_2 = value; }
        }
        private short? _FilingYear_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="FilingYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="FilingYear")]
        public short? FilingYear_2
        {
            get { return _FilingYear_2; }
            set { _FilingYear_2 = value; }
        }
        private int? _DirectorFK_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="DirectorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="DirectorFK")]
        public int? DirectorFK_2
        {
            get { return _DirectorFK_2; }
            set { _DirectorFK_2 = value; }
        }
        private DateTime? _FilingDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName ="FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="FilingDate")]
        public DateTime? FilingDate_2
        {
            get { return _FilingDate_2; }
            set { _FilingDate_2 = value; }
        }
        private int? _FiledBy_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="FiledBy")]
        public int? FiledBy_2
        {
            get { return _FiledBy_2; }
            set { _FiledBy_2 = value; }
        }
        private DateTime? _DateConfirmed_2;
        [Display(Name ="DateConfirmed")]
        [GenericCompare(CompareToPropertyName ="DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_2
        {
            get { return _DateConfirmed_2; }
            set { _DateConfirmed_2 = value; }
        }
        private int? _ConfirmedBy_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="ConfirmedBy")]
        public int? ConfirmedBy_2
        {
            get { return _ConfirmedBy_2; }
            set { _ConfirmedBy_2 = value; }
        }
        private int? _BillDetailsFK_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="BillDetailsFK")]
        public int? BillDetailsFK_2
        {
            get { return _BillDetailsFK_2; }
            set { _BillDetailsFK_2 = value; }
        }
        private int? _AffiliateTypeFK_2;
        [RegularExpression("^\\d+$",ErrorMessage ="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName ="AffiliateTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name ="AffiliateTypeFK")]
        public int? AffiliateTypeFK_2
        {
            get { return _AffiliateTypeFK_2; }
            set { _AffiliateTypeFK_2 = value; }
        }
        #if REPEAT // built in CacAffiliates.cs
        private string _SysDataSP = "System_Data";
        #endif
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #if REPEAT // built in CacAffiliates.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " '[CacAffiliates]','','','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true): "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true): "") +
                (CacCompanyFK_1.HasValue ? ", @CacCompanyFK_1 = " + Utils.valNull(CacCompanyFK_1.ToString(), true): "") +
                (CacCompanyFK_2.HasValue ? ", @CacCompanyFK_2 = " + Utils.valNull(CacCompanyFK_2.ToString(), true): "") +
                (DirectorName_1 != null ? ", @DirectorName_1 = " + Utils.valNull(DirectorName_1, false): "") +
                (FilingYear_1.HasValue ? ", @FilingYear_1 = " + Utils.valNull(FilingYear_1.ToString(), true): "") +
                (FilingYear_2.HasValue ? ", @FilingYear_2 = " + Utils.valNull(FilingYear_2.ToString(), true): "") +
                (DirectorFK_1.HasValue ? ", @DirectorFK_1 = " + Utils.valNull(DirectorFK_1.ToString(), true): "") +
                (DirectorFK_2.HasValue ? ", @DirectorFK_2 = " + Utils.valNull(DirectorFK_2.ToString(), true): "") +
                (FilingDate_1.HasValue ? ", @FilingDate_1 = " + Utils.valNull(Utils.ToDateString(FilingDate_1)): "") +
                (FilingDate_2.HasValue ? ", @FilingDate_2 = " + Utils.valNull(Utils.ToDateString(FilingDate_2)): "") +
                (FiledBy_1.HasValue ? ", @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true): "") +
                (FiledBy_2.HasValue ? ", @FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true): "") +
                (DateConfirmed_1.HasValue ? ", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)): "") +
                (DateConfirmed_2.HasValue ? ", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)): "") +
                (ConfirmedBy_1.HasValue ? ", @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true): "") +
                (ConfirmedBy_2.HasValue ? ", @ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true): "") +
                (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true): "") +
                (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true): "") +
                (AffiliateTypeFK_1.HasValue ? ", @AffiliateTypeFK_1 = " + Utils.valNull(AffiliateTypeFK_1.ToString(), true): "") +
                (AffiliateTypeFK_2.HasValue ? ", @AffiliateTypeFK_2 = " + Utils.valNull(AffiliateTypeFK_2.ToString(), true): "");
        }
        #endif
    }
}
