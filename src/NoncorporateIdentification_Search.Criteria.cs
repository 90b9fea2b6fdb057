using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporateIdentification_Search
    {
        public NoncorporateIdentification_Search()
        {
        }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IdentificationTypeFK")]
        public int? IdentificationTypeFK_1 { get; set; }

        [Display(Name = "IssuedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssuedBy_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "RefCode")]
        public string RefCode_1 { get; set; }

        [Display(Name = "IssuedDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? IssuedDate_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ExpiryDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ExpiryDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StateOfIssue")]
        public int? StateOfIssue_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "NoncorporateFK_1")]
        public int? NoncorporateFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IdentificationTypeFK_1")]
        [Display(Name = "IdentificationTypeFK")]
        public int? IdentificationTypeFK_2 { get; set; }

        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedBy_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IssuedBy")]
        public int? IssuedBy_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "RefCode")]
        public string RefCode_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "IssuedDate")]
        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedDate_1")]
        public DateTime? IssuedDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpiryDate")]
        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExpiryDate_1")]
        public DateTime? ExpiryDate_2 { get; set; }

        [GenericCompare( ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StateOfIssue_1")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StateOfIssue")]
        public int? StateOfIssue_2 { get; set; }

        private string _SysDataSP = "SearchNoncorporateIdentification";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in NoncorporateIdentification_Search.cs
        public string Search()
        {
            return string.Concat("EXEC ", SysDataSP, " ", MyCode.Utils.GetSessionValue(Sessions.UserEntryID), ",", MyCode.Utils.GetSessionValue(Sessions.SessionID),
                        EntryID_1.HasValue ? "EntryID:Start" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "",
                        EntryID_2.HasValue ? "EntryID:End" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "",
                        NoncorporateFK_1.HasValue ? "NoncorporateFK:Start" + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "",
                        NoncorporateFK_2.HasValue ? "NoncorporateFK:End" + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "",
                        IdentificationTypeFK_1.HasValue ? "IdentificationTypeFK:Start" + MyCode.Utils.valNull(IdentificationTypeFK_1.ToString(), true) : "",
                        IdentificationTypeFK_2.HasValue ? "IdentificationTypeFK:End" + MyCode.Utils.valNull(IdentificationTypeFK_2.ToString(), true) : "",
                        IssuedBy_1.HasValue ? "IssuedBy:Start" + MyCode.Utils.valNull(IssuedBy_1.ToString(), true) : "",
                        IssuedBy_2.HasValue ? "IssuedBy:End" + MyCode.Utils.valNull(IssuedBy_2.ToString(), true) : "",
                        RefCode_1 != null ? "RefCode:Start" + MyCode.Utils.valNull(RefCode_1, false) : "",
                        RefCode_2 != null ? "RefCode:End" + MyCode.Utils.valNull(RefCode_2, false) : "",
                        IssuedDate_1.HasValue ? "IssuedDate:Start" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_1)) : "",
                        IssuedDate_2.HasValue ? "IssuedDate:End" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(IssuedDate_2)) : "",
                        ExpiryDate_1.HasValue ? "ExpiryDate:Start" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1)) : "",
                        ExpiryDate_2.HasValue ? "ExpiryDate:End" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2)) : "",
                        StateOfIssue_1.HasValue ? "StateOfIssue:Start" + MyCode.Utils.valNull(StateOfIssue_1.ToString(), true) : "",
                        StateOfIssue_2.HasValue ? "StateOfIssue:End" + MyCode.Utils.valNull(StateOfIssue_2.ToString(), true) : "");
        }
        #endif

    }
}
