using System;
using System.ComponentModel.DataAnnotations;
using A;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourseToDoList_Search
    {
        private string _SysDataSP = OTWB.B(359594);

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourseProceedingsFK")]
        public int? CourseProceedingsFK_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [MaxLength(800)]
        [Display(Name = "FollowUpAction")]
        public string FollowUpAction_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "ExpectedCompletionDate")]
        public DateTime? ExpectedCompletionDate_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ActualCompletionDate")]
        public DateTime? ActualCompletionDate_1 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourseProceedingsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CourseProceedingsFK")]
        public int? CourseProceedingsFK_2 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_2 { get; set; }
        #endif

        [MaxLength(800)]
        [Display(Name = "FollowUpAction")]
        public string FollowUpAction_2 { get; set; }

        #if REPEAT // built in CourseToDoList.cs
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpectedCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpectedCompletionDate")]
        [DataType(DataType.Date)]
        public DateTime? ExpectedCompletionDate_2 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActualCompletionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActualCompletionDate")]
        public DateTime? ActualCompletionDate_2 { get; set; }
        #endif

        #if REPEAT // built in CourseToDoList.cs
        public CourseToDoList_Search() { }
        #endif

        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") 
                + (!EntryID_2.HasValue ? "" : OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!CourseProceedingsFK_1.HasValue ? "" : OTWB.B(356945) + ErpWeb.Services.MyCode.Utils.valNull(CourseProceedingsFK_1.ToString(), true))
                + (!CourseProceedingsFK_2.HasValue ? "" : OTWB.B(357000) + ErpWeb.Services.MyCode.Utils.valNull(CourseProceedingsFK_2.ToString(), true))
                + (!NoncorporateFK_1.HasValue ? "" : OTWB.B(219484) + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (!NoncorporateFK_2.HasValue ? "" : OTWB.B(219529) + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
                + (FollowUpAction_1 == null ? "" : OTWB.B(359635) + ErpWeb.Services.MyCode.Utils.valNull(FollowUpAction_1, false))
                + (!ExpectedCompletionDate_1.HasValue ? "" : OTWB.B(359680) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedCompletionDate_1)))
                + (!ExpectedCompletionDate_2.HasValue ? "" : OTWB.B(359741) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedCompletionDate_2)))
                + (!ActualCompletionDate_1.HasValue ? "" : OTWB.B(359802) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_1)))
                + (!ActualCompletionDate_2.HasValue ? "" : OTWB.B(359859) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_2)))
                ;
        }
    }
}
