using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxNotice_Search
    {
#pragma warning disable 1591    // no XML warnings

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }
        [Display(Name = "NoticeTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoticeTypeFK_1 { get; set; }
        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateIssued_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CustomerTaxAuthorityFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerTaxAuthorityFK_2 { get; set; }
        [Display(Name = "NoticeTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(NoticeTypeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoticeTypeFK_2 { get; set; }
        [Display(Name = "DateIssued")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = nameof(DateIssued_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateIssued_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }

        private string _SysDataSP = "spTaxNotice_X";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in TaxNotice_Search.cs
        public string Search()
        {
            return
$@"EXEC {SysDataSP}
    @EntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
    @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
    (EntryID_1.HasValue ? @",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
    (EntryID_2.HasValue ? @",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
    (CustomerTaxAuthorityFK_1.HasValue ? @",@CustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) : "") +
    (CustomerTaxAuthorityFK_2.HasValue ? @",@CustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) : "") +
    (NoticeTypeFK_1.HasValue ? @",@NoticeTypeFK_1 = " + Utils.valNull(NoticeTypeFK_1.ToString(), true) : "") +
    (NoticeTypeFK_2.HasValue ? @",@NoticeTypeFK_2 = " + Utils.valNull(NoticeTypeFK_2.ToString(), true) : "") +
    (DateIssued_1.HasValue ? @",@DateIssued_1 = " + Utils.valNull(Utils.ToDateString(DateIssued_1)) : "") +
    (DateIssued_2.HasValue ? @",@DateIssued_2 = " + Utils.valNull(Utils.ToDateString(DateIssued_2)) : "") +
    (Notes_1 != null ? @",@Notes_1 = " + Utils.valNull(Notes_1, false) : "");
        }
        #endif

#pragma warning restore 1591  // XML Comments
    }
}
