namespace ErpWeb.Services.Models
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Configuration;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Reflection;
    using global::System.Web;
    using global::System.Web.DynamicData;
    using global::System.Web.Mvc;
    using global::System.Web.Security;
    using global::System.Web.UI;
    using global::System.Web.UI.HtmlControls;
    using global::System.Web.UI.WebControls;
    using global::System.Web.UI.WebControls.WebParts;
    using global::System.Xml.Linq;
    using A = global::A.OTWB;
    using ErpWeb.Services.Controllers;
    using ErpWeb.Services.MyCode;
    using static Common;

    public partial class SchoolTimetable_Search
    {
        #region Properties
        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

        [Display(Name = "CourseVenueFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CourseVenueFK_1 { get; set; }

        [Display(Name = "StartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		public DateTime? EndDate_1 { get; set; }

        [Display(Name = "IsExamTimetable")]
		public bool? IsExamTimetable_1 { get; set; }

        [Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

        [Display(Name = "CourseVenueFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="CourseVenueFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public int? CourseVenueFK_2 { get; set; }

        [Display(Name = "StartDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="StartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? StartDate_2 { get; set; }

        [Display(Name = "EndDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EndDate_2 { get; set; }

        [Display(Name = "IsExamTimetable")]
		public bool? IsExamTimetable_2 { get; set; }
        #endregion

        #if REPEAT // built in SchoolTimetable.cs
        public string SysDataSP { private get; set; } = A.B(1314978); // this is to define and cascade the SP to use in the fetch queries
        #endif

        public string Search()
        {
            return
				A.B(5722) + SysDataSP + A.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.B(1525)) + A.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.B(1525)) +
				(!EntryID_1.HasValue ? "" : A.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : A.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
				(!CourseVenueFK_1.HasValue ? "" : A.B(358811) + Utils.valNull(CourseVenueFK_1.ToString(), true)) +
				(!CourseVenueFK_2.HasValue ? "" : A.B(358854) + Utils.valNull(CourseVenueFK_2.ToString(), true)) +
				(!StartDate_1.HasValue ? "" : A.B(195106) + Utils.valNull(Utils.ToDateString(StartDate_1))) +
				(!StartDate_2.HasValue ? "" : A.B(195141) + Utils.valNull(Utils.ToDateString(StartDate_2))) +
				(!EndDate_1.HasValue ? "" : A.B(195176) + Utils.valNull(Utils.ToDateString(EndDate_1))) +
				(!EndDate_2.HasValue ? "" : A.B(195207) + Utils.valNull(Utils.ToDateString(EndDate_2))) +
				(!IsExamTimetable_1.HasValue ? "" : A.B(1315021) + Utils.valNull(IsExamTimetable_1.ToString(), true)) +
            "";
        }
        
    }
}
