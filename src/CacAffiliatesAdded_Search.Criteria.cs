using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacAffiliatesAdded_Search {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {
            get; set;
        }
        [Display(Name = "CacCompanyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_1 {
            get; set;
        }
        [Display(Name = "DirectorAddedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DirectorAddedFK_1 {
            get; set;
        }
        [Display(Name = "DateAdded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAdded_1 {
            get; set;
        }
        [Display(Name = "FilingDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_1 {
            get; set;
        }
        [Display(Name = "FiledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_1 {
            get; set;
        }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 {
            get; set;
        }
        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 {
            get; set;
        }
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 {
            get; set;
        }
        [Display(Name = "AffiliateTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AffiliateTypeFK_1 {
            get; set;
        }
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 {
            get; set;
        }
        [Display(Name = "CacCompanyFK")]
        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyFK_2 {
            get; set;
        }
        [Display(Name = "DirectorAddedFK")]
        [GenericCompare(CompareToPropertyName = "DirectorAddedFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DirectorAddedFK_2 {
            get; set;
        }
        [Display(Name = "DateAdded")]
        [GenericCompare(CompareToPropertyName = "DateAdded_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAdded_2 {
            get; set;
        }
        [Display(Name = "FilingDate")]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? FilingDate_2 {
            get; set;
        }
        [Display(Name = "FiledBy")]
        [GenericCompare(CompareToPropertyName = "FiledBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FiledBy_2 {
            get; set;
        }
        [Display(Name = "DateConfirmed")]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_2 {
            get; set;
        }
        [Display(Name = "ConfirmedBy")]
        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_2 {
            get; set;
        }
        [Display(Name = "BillDetailsFK")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2 {
            get; set;
        }
        [Display(Name = "AffiliateTypeFK")]
        [GenericCompare(CompareToPropertyName = "AffiliateTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AffiliateTypeFK_2 {
            get; set;
        }
        string _sysDataSP = "usg_CacAffiliatesAdded_SearchStr";
        #if REPEAT // built in CacAffiliatesAdded_Search.cs
        public string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }
        public string Search() {
            return "exec [" + (SysDataSP ?? "").Replace("]", "]]") + "] " +
               "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
               ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
               (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
               (CacCompanyFK_1 == null ? "" : ", @CacCompanyFK_1=" + Utils.valNull(CacCompanyFK_1.ToString(), true)) +
               (CacCompanyFK_2 == null ? "" : ", @CacCompanyFK_2=" + Utils.valNull(CacCompanyFK_2.ToString(), true)) +
               (DirectorAddedFK_1 == null ? "" : ", @DirectorAddedFK_1=" + Utils.valNull(DirectorAddedFK_1.ToString(), true)) +
               (DirectorAddedFK_2 == null ? "" : ", @DirectorAddedFK_2=" + Utils.valNull(DirectorAddedFK_2.ToString(), true)) +
               (DateAdded_1 == null ? "" : ", @DateAdded_1=" + Utils.valNull(Utils.ToDateString(DateAdded_1))) +
               (DateAdded_2 == null ? "" : ", @DateAdded_2=" + Utils.valNull(Utils.ToDateString(DateAdded_2))) +
               (FilingDate_1 == null ? "" : ", @FilingDate_1=" + Utils.valNull(Utils.ToDateString(FilingDate_1))) +
               (FilingDate_2 == null ? "" : ", @FilingDate_2=" + Utils.valNull(Utils.ToDateString(FilingDate_2))) +
               (FiledBy_1 == null ? "" : ", @FiledBy_1=" + Utils.valNull(FiledBy_1.ToString(), true)) +
               (FiledBy_2 == null ? "" : ", @FiledBy_2=" + Utils.valNull(FiledBy_2.ToString(), true)) +
               (DateConfirmed_1 == null ? "" : ", @DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
               (DateConfirmed_2 == null ? "" : ", @DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
               (ConfirmedBy_1 == null ? "" : ", @ConfirmedBy_1=" + Utils.valNull(ConfirmedBy_1.ToString(), true)) +
               (ConfirmedBy_2 == null ? "" : ", @ConfirmedBy_2=" + Utils.valNull(ConfirmedBy_2.ToString(), true)) +
               (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
               (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) +
               (AffiliateTypeFK_1 == null ? "" : ", @AffiliateTypeFK_1=" + Utils.valNull(AffiliateTypeFK_1.ToString(), true)) +
               (AffiliateTypeFK_2 == null ? "" : ", @AffiliateTypeFK_2=" + Utils.valNull(AffiliateTypeFK_2.ToString(), true)) +
               "";
        }
        #endif
    }
}
