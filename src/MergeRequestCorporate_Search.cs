using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class MergeRequestCorporate_Search
    {
        #region "Search1"

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "OldCorporateFullName")]
        [MaxLength(550)]
        public string OldCorporateFullName_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "NewCorporateFullName")]
        [MaxLength(550)]
        public string NewCorporateFullName_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "OldEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OldEntryId_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "NewEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NewEntryId_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ReasonForMerge")]
        [MaxLength(500)]
        public string ReasonForMerge_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReviewedBy_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReviewedOn_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ApprovedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ApprovedOn_1 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeQueriesFK_1 { get; set; }
        #endif

        #endregion

        #region "Search2"

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        #endif

        [Display(Name = "OldCorporateFullName")]
        [MaxLength(550)]
        public string OldCorporateFullName_2 { get; set; }

        [Display(Name = "NewCorporateFullName")]
        [MaxLength(550)]
        public string NewCorporateFullName_2 { get; set; }

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "OldEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OldEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OldEntryId_2 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "NewEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NewEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NewEntryId_2 { get; set; }
        #endif

        [Display(Name = "ReasonForMerge")]
        [MaxLength(500)]
        public string ReasonForMerge_2 { get; set; }

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReviewedBy_2 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReviewedOn_2 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "ApprovedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ApprovedOn_2 { get; set; }
        #endif

        #if REPEAT // built in MergeRequestCorporate.cs
        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeQueriesFK_2 { get; set; }
        #endif

        #endregion

        #if REPEAT // built in MergeRequestCorporate.cs
        public string SysDataSP { private get; set; } = "uspSearchmergerequestcorporate";
        #endif

        public string Search()
        {
            string query = "Call " + SysDataSP +
      "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
      "" + Utils.GetSessionValue(Sessions.SessionID, "0") +

      (EntryID_1 == null ? "" : ", p_EntryID_begin =  " + Utils.valNull(EntryID_1.ToString(), true)) +
      (EntryID_2 == null ? "" : ", p_EntryID_End =  " + Utils.valNull(EntryID_2.ToString(), true)) +
      (OldCorporateFullName_1 == null ? "" : ", p_OldCorporateFullName_begin =  " + Utils.valNull(OldCorporateFullName_1, false)) +
      (NewCorporateFullName_1 == null ? "" : ", p_NewCorporateFullName_begin =  " + Utils.valNull(NewCorporateFullName_1, false)) +
      (OldEntryId_1 == null ? "" : ", p_OldEntryId_begin =  " + Utils.valNull(OldEntryId_1.ToString(), true)) +
      (OldEntryId_2 == null ? "" : ", p_OldEntryId_End =  " + Utils.valNull(OldEntryId_2.ToString(), true)) +
      (NewEntryId_1 == null ? "" : ", p_NewEntryId_begin =  " + Utils.valNull(NewEntryId_1.ToString(), true)) +
      (NewEntryId_2 == null ? "" : ", p_NewEntryId_End =  " + Utils.valNull(NewEntryId_2.ToString(), true)) +
      (ReasonForMerge_1 == null ? "" : ", p_ReasonForMerge_begin =  " + Utils.valNull(ReasonForMerge_1, false)) +
      (ReviewedBy_1 == null ? "" : ", p_ReviewedBy_begin =  " + Utils.valNull(ReviewedBy_1.ToString(), true)) +
      (ReviewedBy_2 == null ? "" : ", p_ReviewedBy_End =  " + Utils.valNull(ReviewedBy_2.ToString(), true)) +
      (ReviewedOn_1 == null ? "" : ", p_ReviewedOn_begin =  " + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) +
      (ReviewedOn_2 == null ? "" : ", p_ReviewedOn_End =  " + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) +
      (ApprovedBy_1 == null ? "" : ", p_ApprovedBy_begin =  " + Utils.valNull(ApprovedBy_1.ToString(), true)) +
      (ApprovedBy_2 == null ? "" : ", p_ApprovedBy_End =  " + Utils.valNull(ApprovedBy_2.ToString(), true)) +
      (ApprovedOn_1 == null ? "" : ", p_ApprovedOn_begin =  " + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) +
      (ApprovedOn_2 == null ? "" : ", p_ApprovedOn_End =  " + Utils.valNull(Utils.ToDateString(ApprovedOn_2))) +
      (EmployeeQueriesFK_1 == null ? "" : ", p_EmployeeQueriesFK_begin =  " + Utils.valNull(EmployeeQueriesFK_1.ToString(), true)) +
      (EmployeeQueriesFK_2 == null ? "" : ", p_EmployeeQueriesFK_End =  " + Utils.valNull(EmployeeQueriesFK_2.ToString(), true)) + ")";
            return query;
        }
       
    }
}
