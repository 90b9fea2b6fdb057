using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class MergeRequestEmployee_Search
    {
        public MergeRequestEmployee_Search()
        {
        }

        private string _sysDataSP = A.OTWB.B(1407657);
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [MaxLength(550)]
        [Display(Name = "OldEmployeeFullName")]
        public string OldEmployeeFullName_1 { get; set; }


        [MaxLength(550)]
        [Display(Name = "NewEmployeeFullName")]
        public string NewEmployeeFullName_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OldEntryId")]
        public int? OldEntryId_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NewEntryId")]
        public int? NewEntryId_1 { get; set; }


        [MaxLength(500)]
        [Display(Name = "ReasonForMerge")]
        public string ReasonForMerge_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        public int? ReviewedBy_1 { get; set; }


        [Display(Name = "ReviewedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ReviewedOn_1 { get; set; }



        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        public int? ApprovedBy_1 { get; set; }


        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ApprovedOn_1 { get; set; }



        [Display(Name = "EmployeeQueriesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeQueriesFK_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [MaxLength(550)]
        [Display(Name = "OldEmployeeFullName")]
        public string OldEmployeeFullName_2 { get; set; }


        [MaxLength(550)]
        [Display(Name = "NewEmployeeFullName")]
        public string NewEmployeeFullName_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "OldEntryId")]
        [GenericCompare(CompareToPropertyName = "OldEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? OldEntryId_2 { get; set; }


        [Display(Name = "NewEntryId")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NewEntryId_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public int? NewEntryId_2 { get; set; }


        [MaxLength(500)]
        [Display(Name = "ReasonForMerge")]
        public string ReasonForMerge_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReviewedBy")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public int? ReviewedBy_2 { get; set; }


        [Display(Name = "ReviewedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public DateTime? ReviewedOn_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }


        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        public DateTime? ApprovedOn_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeQueriesFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeQueriesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeQueriesFK_2 { get; set; }

        #if REPEAT // built in MergeRequestEmployee.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif

        public string Search()
        {
            string whereStr =
                                  A.OTWB.B(5722) +
                                  SysDataSP +
                                 A.OTWB.B(16373) +
                                  Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
                                 A.OTWB.B(16392) +
                                 Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                                (EntryID_1 != null ? A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") +
                                (EntryID_2 != null ? A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") +
                                (OldEmployeeFullName_1 != null ? A.OTWB.B(1407710) + Utils.valNull(OldEmployeeFullName_1, false) : "") +
                                (NewEmployeeFullName_1 != null ? A.OTWB.B(1407765) + Utils.valNull(NewEmployeeFullName_1, false) : "") +
                                (OldEntryId_1 != null ? A.OTWB.B(1407095) + Utils.valNull(OldEntryId_1.ToString(), true) : "") +
                                (OldEntryId_2 != null ? A.OTWB.B(1407132) + Utils.valNull(OldEntryId_2.ToString(), true) : "") +
                                (NewEntryId_1 != null ? A.OTWB.B(1407169) + Utils.valNull(NewEntryId_1.ToString(), true) : "") +
                                (NewEntryId_2 != null ? A.OTWB.B(1407206) + Utils.valNull(NewEntryId_2.ToString(), true) : "") +
                                (ReasonForMerge_1 != null ? A.OTWB.B(1407243) + Utils.valNull(ReasonForMerge_1, false) : "") +
                                (ReviewedBy_1 != null ? A.OTWB.B(29160) + Utils.valNull(ReviewedBy_1.ToString(), true) : "") +
                                (ReviewedBy_2 != null ? A.OTWB.B(29197) + Utils.valNull(ReviewedBy_2.ToString(), true) : "") +
                                (ReviewedOn_1 != null ? A.OTWB.B(312780) + Utils.valNull(Utils.ToDateString(ReviewedOn_1)) : "") +
                                (ReviewedOn_2 != null ? A.OTWB.B(312817) + Utils.valNull(Utils.ToDateString(ReviewedOn_2)) : "") +
                                (ApprovedBy_1 != null ? A.OTWB.B(23041) + Utils.valNull(ApprovedBy_1.ToString(), true) : "") +
                                (ApprovedBy_2 != null ? A.OTWB.B(23078) + Utils.valNull(ApprovedBy_2.ToString(), true) : "") +
                                (ApprovedOn_1 != null ? A.OTWB.B(271316) + Utils.valNull(Utils.ToDateString(ApprovedOn_1)) : "") +
                                (ApprovedOn_2 != null ? A.OTWB.B(271353) + Utils.valNull(Utils.ToDateString(ApprovedOn_2)) : "") +
                                (EmployeeQueriesFK_1 != null ? A.OTWB.B(1213839) + Utils.valNull(EmployeeQueriesFK_1.ToString(), true) : "") +
                                (EmployeeQueriesFK_2 != null ? A.OTWB.B(1213890) + Utils.valNull(EmployeeQueriesFK_2.ToString(), true) : "") +
                                ""
                                ;
            return whereStr;
        }
    }
}
