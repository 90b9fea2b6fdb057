namespace ErpWeb.Services.Models
{
    using static Common;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VisitorFeedback_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Visitor")]
        public int? Visitor_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VisitedMda")]
        public int? VisitedMda_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VisitedEmployee")]
        public int? VisitedEmployee_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "VisitDate")]
        public DateTime? VisitDate_1 { get; set; }
        [Display(Name = "OnAppointment")]
        public bool? OnAppointment_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Purpose")]
        public string Purpose_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "Visitor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Visitor_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Visitor_2 { get; set; }
        [Display(Name = "VisitedMda")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VisitedMda_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VisitedMda_2 { get; set; }
        [Display(Name = "VisitedEmployee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VisitedEmployee_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VisitedEmployee_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "VisitDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VisitDate")]
        public DateTime? VisitDate_2 { get; set; }
        [Display(Name = "OnAppointment")]
        public bool? OnAppointment_2 { get; set; }
        [MaxLength(500)]
        [Display(Name = "Purpose")]
        public string Purpose_2 { get; set; }

        private string _SysDataSP = "Sys_GenericRowContent_FromJSON";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in VisitorFeedback_Search.cs
        public string Search()
        {
            return " exec "
                    + this.SysDataSP
                    + " 'VisitorFeedback'" + ",'"
                    + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + ",'"
                    + Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + (EntryID_1.HasValue ? ",@EntryID_1="+ Utils.valNull(EntryID_1.ToString(),true) : "")
                    + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (Visitor_1.HasValue ? ",@Visitor_1=" + Utils.valNull(Visitor_1.ToString(), true) : "")
                    + (Visitor_2.HasValue ? ",@Visitor_2=" + Utils.valNull(Visitor_2.ToString(), true) : "")
                    + (VisitedMda_1.HasValue ? ",@VisitedMda_1=" + Utils.valNull(VisitedMda_1.ToString(), true) : "")
                    + (VisitedMda_2.HasValue ? ",@VisitedMda_2=" + Utils.valNull(VisitedMda_2.ToString(), true) : "")
                    + (VisitedEmployee_1.HasValue ? ",@VisitedEmployee_1=" + Utils.valNull(VisitedEmployee_1.ToString(), true) : "")
                    + (VisitedEmployee_2.HasValue ? ",@VisitedEmployee_2=" + Utils.valNull(VisitedEmployee_2.ToString(), true) : "")
                    + (VisitDate_1.HasValue ? ",@VisitDate_1=" + Utils.valNull(Utils.ToDateString(VisitDate_1)) : "")
                    + (VisitDate_2.HasValue ? ",@VisitDate_2=" + Utils.valNull(Utils.ToDateString(VisitDate_2)) : "")
                    + (OnAppointment_1.HasValue ? ",@OnAppointment_1=" + Utils.valNull(OnAppointment_1.ToString(), true) : "")
                    + (Purpose_1 != null ? ",@Purpose_1=" + Utils.valNull(Purpose_1, false) : "")
                    ;

        }
        #endif

    }
}
