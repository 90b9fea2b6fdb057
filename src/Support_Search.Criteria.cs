using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Support_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ReportedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReportedBy_1 { get; set; }

        [Display(Name = "CustomerAffectedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerAffectedFK_1 { get; set; }

        [Display(Name = "IssueCategoryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IssueCategoryFK_1 { get; set; }

        [Display(Name = "IssueSummary")]
        [MaxLength(400)]
        public string IssueSummary_1 { get; set; }

        [Display(Name = "IssueDetails")]
        [MaxLength(4000)]
        public string IssueDetails_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "PriorityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PriorityFK_1 { get; set; }

        [Display(Name = "ChatGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ChatGroupFK_1 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }

        [Display(Name = "ReviewedByFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedByFK_1 { get; set; }

        [Display(Name = "DateReviewed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateReviewed_1 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateConfirmed_1 { get; set; }

        [Display(Name = "ProjectFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProjectFK_1 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }

        [Display(Name = "ClientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClientFK_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ReportedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ReportedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReportedBy_2 { get; set; }

        [Display(Name = "CustomerAffectedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerAffectedFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerAffectedFK_2 { get; set; }

        [Display(Name = "IssueCategoryFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssueCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IssueCategoryFK_2 { get; set; }

        [Display(Name = "IssueSummary")]
        [MaxLength(400)]
        public string IssueSummary_2 { get; set; }

        [Display(Name = "IssueDetails")]
        [MaxLength(4000)]
        public string IssueDetails_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "PriorityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PriorityFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PriorityFK_2 { get; set; }

        [Display(Name = "ChatGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ChatGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ChatGroupFK_2 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }

        [Display(Name = "ReviewedByFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ReviewedByFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReviewedByFK_2 { get; set; }

        [Display(Name = "DateReviewed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateReviewed_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateReviewed_2 { get; set; }

        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ConfirmedBy_2 { get; set; }

        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateConfirmed_2 { get; set; }

        [Display(Name = "ProjectFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProjectFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProjectFK_2 { get; set; }

        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2 { get; set; }

        [Display(Name = "ClientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ClientFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ClientFK_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        private string _SysDataSP = "Support_Search";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in Support_Search.cs
        public string Search()
        {
            string txt = "Execute " + this.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "system") + ", " + Utils.GetSessionValue(Sessions.SessionID, "system") 
                        + (!EntryID_1.HasValue ? "" : (", " + Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (", " + Utils.valNull(EntryID_2.ToString(), true))) 
                        + (!ReportedBy_1.HasValue ? "" : (", " + Utils.valNull(ReportedBy_1.ToString(), true))) + (!ReportedBy_2.HasValue ? "" : (", " + Utils.valNull(ReportedBy_2.ToString(), true))) 
                        + (!CustomerAffectedFK_1.HasValue ? "" : (", " + Utils.valNull(CustomerAffectedFK_1.ToString(), true))) + (!CustomerAffectedFK_2.HasValue ? "" : (", " + Utils.valNull(CustomerAffectedFK_2.ToString(), true))) 
                        + (!IssueCategoryFK_1.HasValue ? "" : (", " + Utils.valNull(IssueCategoryFK_1.ToString(), true))) + (!IssueCategoryFK_2.HasValue ? "" : (", " + Utils.valNull(IssueCategoryFK_2.ToString(), true))) 
                        + (IssueSummary_1 == null ? "" : (", " + Utils.valNull(IssueSummary_1, false))) 
                        + (!ParentFK_1.HasValue ? "" : (", " + Utils.valNull(ParentFK_1.ToString(), true))) + (!ParentFK_2.HasValue ? "" : (", " + Utils.valNull(ParentFK_2.ToString(), true))) 
                        + (!PriorityFK_1.HasValue ? "" : (", " + Utils.valNull(PriorityFK_1.ToString(), true))) + (!PriorityFK_2.HasValue ? "" : (", " + Utils.valNull(PriorityFK_2.ToString(), true))) 
                        + (!ChatGroupFK_1.HasValue ? "" : (", " + Utils.valNull(ChatGroupFK_1.ToString(), true))) + (!ChatGroupFK_2.HasValue ? "" : (", " + Utils.valNull(ChatGroupFK_2.ToString(), true))) 
                        + (!DateResolved_1.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateResolved_1)))) + (!DateResolved_2.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateResolved_2)))) 
                        + (!ReviewedByFK_1.HasValue ? "" : (", " + Utils.valNull(ReviewedByFK_1.ToString(), true))) + (!ReviewedByFK_2.HasValue ? "" : (", " + Utils.valNull(ReviewedByFK_2.ToString(), true))) 
                        + (!DateReviewed_1.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateReviewed_1)))) + (!DateReviewed_2.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateReviewed_2)))) 
                        + (!ConfirmedBy_1.HasValue ? "" : (", " + Utils.valNull(ConfirmedBy_1.ToString(), true))) + (!ConfirmedBy_2.HasValue ? "" : (", " + Utils.valNull(ConfirmedBy_2.ToString(), true))) 
                        + (!DateConfirmed_1.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))) + (!DateConfirmed_2.HasValue ? "" : (", " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))) 
                        + (!ProjectFK_1.HasValue ? "" : (", " + Utils.valNull(ProjectFK_1.ToString(), true))) + (!ProjectFK_2.HasValue ? "" : (", " + Utils.valNull(ProjectFK_2.ToString(), true))) 
                        + (!AddressLocationFK_1.HasValue ? "" : (", " + Utils.valNull(AddressLocationFK_1.ToString(), true))) + (!AddressLocationFK_2.HasValue ? "" : (", " + Utils.valNull(AddressLocationFK_2.ToString(), true))) 
                        + (!ClientFK_1.HasValue ? "" : (", " + Utils.valNull(ClientFK_1.ToString(), true))) + (!ClientFK_2.HasValue ? "" : (", " + Utils.valNull(ClientFK_2.ToString(), true))) 
                        + (!BillDetailsFK_1.HasValue ? "" : (", " + Utils.valNull(BillDetailsFK_1.ToString(), true))) + (!BillDetailsFK_2.HasValue ? "" : (", " + Utils.valNull(BillDetailsFK_2.ToString(), true)));
            return txt;
        }
        #endif
    }
}
