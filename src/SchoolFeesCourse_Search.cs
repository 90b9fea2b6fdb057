using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class SchoolFeesCourse_Search
    {
        #if REPEAT // built in SchoolFeesCourse_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? SchoolCourseFK_1 { get; set; }
        public int? BillItemFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public bool? OncePerYear_1 { get; set; }
        public bool? OncePerAcademicPeriod_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolCourseFK_2 { get; set; }
        public int? BillItemFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public bool? OncePerYear_2 { get; set; }
        public bool? OncePerAcademicPeriod_2 { get; set; }
        #endif

        #if REPEAT // built in SchoolFeesCourse_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "BSysData";
        #endif
        
        #if REPEAT // built in SchoolFeesCourse_Search.Criteria.cs
        public string Search() =>
            "SchoolFeesCourse_SearchFirstRow " + SysDataSP + @",
            @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + @"',
            @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) +
          (!EntryID_1.HasValue ? "" : @"',
            @EntryID_1 = '" + Utils.valNull(EntryID_1.ToString(), true)) +
          (!EntryID_2.HasValue ? "" : @"',
            @EntryID_2 = '" + Utils.valNull(EntryID_2.ToString(), true)) +
          (!SchoolCourseFK_1.HasValue ? "" : @"',
            @SchoolCourseFK_1 = '" + Utils.valNull(SchoolCourseFK_1.ToString(), true)) +
          (!SchoolCourseFK_2.HasValue ? "" : @"',
            @SchoolCourseFK_2 = '" + Utils.valNull(SchoolCourseFK_2.ToString(), true)) +
          (!BillItemFK_1.HasValue ? "" : @"',
            @BillItemFK_1 = '" + Utils.valNull(BillItemFK_1.ToString(), true)) +
          (!BillItemFK_2.HasValue ? "" : @"',
            @BillItemFK_2 = '" + Utils.valNull(BillItemFK_2.ToString(), true)) +
          (!Amount_1.HasValue ? "" : @"',
            @Amount_1 = '" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (!Amount_2.HasValue ? "" : @"',
            @Amount_2 = '" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
          (!DateStarted_1.HasValue ? "" : @"',
            @DateStarted_1 = '" + Utils.ToDateString(DateStarted_1)) +
          (!DateStarted_2.HasValue ? "" : @"',
            @DateStarted_2 = '" + Utils.ToDateString(DateStarted_2)) +
          (!DateStopped_1.HasValue ? "" : @"',
            @DateStopped_1 = '" + Utils.ToDateString(DateStopped_1)) +
          (!DateStopped_2.HasValue ? "" : @"',
            @DateStopped_2 = '" + Utils.ToDateString(DateStopped_2)) +
          (!OncePerYear_1.HasValue ? "" : @"',
            @OncePerYear_1 = '" + Utils.valNull(OncePerYear_1.ToString(), true)) +
          (!OncePerAcademicPeriod_1.HasValue ? "" : @"',
            @OncePerAcademicPeriod_1 = '" + Utils.valNull(OncePerAcademicPeriod_1.ToString(), true)) + "'";
        #endif
    }
}
