namespace ErpWeb.Services.Models
{
    public partial class StudentAssessment_Search
    {

        public StudentAssessment_Search() { }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "StudentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StudentFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ClassTeacherFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClassTeacherFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "PeriodFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PeriodFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CriteriaFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CriteriaFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "NumericScore")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NumericScore_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AlphabeticScore")]
        [System.ComponentModel.DataAnnotations.MaxLength(2)]
        public string AlphabeticScore_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "StudentFK")]
        [GenericCompare(CompareToPropertyName = "StudentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StudentFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ClassTeacherFK")]
        [GenericCompare(CompareToPropertyName = "ClassTeacherFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ClassTeacherFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "PeriodFK")]
        [GenericCompare(CompareToPropertyName = "PeriodFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PeriodFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CriteriaFK")]
        [GenericCompare(CompareToPropertyName = "CriteriaFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CriteriaFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "NumericScore")]
        [GenericCompare(CompareToPropertyName = "NumericScore_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NumericScore_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "AlphabeticScore")]
        [System.ComponentModel.DataAnnotations.MaxLength(2)]
        public string AlphabeticScore_2 { get; set; }

        #if REPEAT // built in StudentAssessment_Search._.cs
        public string SysDataSP { private get; set; } = @"Subj_StudentAssessment";
        #endif

        public string Search()
        {
            return SysDataSP + @" 's','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + @"'"
                            + (EntryID_1 == null ? "" : @",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                            + (EntryID_2 == null ? "" : @",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                            + (StudentFK_1 == null ? "" : @",@StudentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(StudentFK_1.ToString(), true))
                            + (StudentFK_2 == null ? "" : @",@StudentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(StudentFK_2.ToString(), true))
                            + (ClassTeacherFK_1 == null ? "" : @",@ClassTeacherFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClassTeacherFK_1.ToString(), true))
                            + (ClassTeacherFK_2 == null ? "" : @",@ClassTeacherFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ClassTeacherFK_2.ToString(), true))
                            + (PeriodFK_1 == null ? "" : @",@PeriodFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PeriodFK_1.ToString(), true))
                            + (PeriodFK_2 == null ? "" : @",@PeriodFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PeriodFK_2.ToString(), true))
                            + (CriteriaFK_1 == null ? "" : @",@CriteriaFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CriteriaFK_1.ToString(), true))
                            + (CriteriaFK_2 == null ? "" : @",@CriteriaFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CriteriaFK_2.ToString(), true))
                            + (NumericScore_1 == null ? "" : @",@NumericScore_1=" + ErpWeb.Services.MyCode.Utils.valNull(NumericScore_1.ToString(), true))
                            + (NumericScore_2 == null ? "" : @",@NumericScore_2=" + ErpWeb.Services.MyCode.Utils.valNull(NumericScore_2.ToString(), true))
                            + (AlphabeticScore_1 == null ? "" : @",@AlphabeticScore_1=" + ErpWeb.Services.MyCode.Utils.valNull(AlphabeticScore_1, false))
                            ;
        } // end search

    }
}
