namespace ErpWeb.Services.Models
{
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;


        public partial class StaffIssueAssignment_Search 
        {
            #if REPEAT // built in StaffIssueAssignment_Search.Criteria.cs
            public int? EntryID_1 { get; set; }
            public int? EntryID_2 { get; set; }
            public int? StaffReportIssuesFK_1 { get; set; }
            public int? StaffReportIssuesFK_2 { get; set; }
            public DateTime? DateAssigned_1 { get; set; }
            public DateTime? DateAssigned_2 { get; set; }
            public DateTime? DateLeft_1 { get; set; }
            public DateTime? DateLeft_2 { get; set; }
            public int? AssignedPersonFK_1 { get; set; }
            public int? AssignedPersonFK_2 { get; set; }
            public int? AssignedTaskFK_1 { get; set; }
            public int? AssignedTaskFK_2 { get; set; }
            public DateTime? TargetCompletionDate_1 { get; set; }
            public DateTime? TargetCompletionDate_2 { get; set; }
            public DateTime? ActualCompletionDate_1 { get; set; }
            public DateTime? ActualCompletionDate_2 { get; set; }
            #endif

            string _SysDataSP = "SysDataSP_web";

            #if REPEAT // built in StaffIssueAssignment_Search.Criteria.cs
            public string SysDataSP
            {
                private get { return _SysDataSP; }
                set { _SysDataSP = value; }
            }
            #endif

            public string Search()
            {
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + 
                    (!EntryID_1.HasValue ? "" :  ", @EntryID_1=" + valNull(EntryID_1.ToString(),true) + "" ) +
                    (!EntryID_2.HasValue ? ""    :  ", @EntryID_2=" + valNull(EntryID_2.ToString(),true) ) + 
                    (!StaffReportIssuesFK_1.HasValue ? "" :  ", @StaffReportIssuesFK_1=" + valNull(StaffReportIssuesFK_1.ToString(),true) + "" ) +
                    (!StaffReportIssuesFK_2.HasValue ? ""    :  ", @StaffReportIssuesFK_2=" + valNull(StaffReportIssuesFK_2.ToString(),true) ) + 
                    (!AssignedPersonFK_1.HasValue ? "" :  ", @AssignedPersonFK_1=" + valNull(AssignedPersonFK_1.ToString(),true) + "" ) +
                    (!AssignedPersonFK_2.HasValue ? ""    :  ", @AssignedPersonFK_2=" + valNull(AssignedPersonFK_2.ToString(),true) ) + 
                    (!AssignedTaskFK_1.HasValue ? "" :  ", @AssignedTaskFK_1=" + valNull(AssignedTaskFK_1.ToString(),true) + "" ) +
                    (!AssignedTaskFK_2.HasValue ? ""    :  ", @AssignedTaskFK_2=" + valNull(AssignedTaskFK_2.ToString(),true) ) + 
                    (!DateAssigned_1.HasValue ? "" :  ", @DateAssigned_1=" + valNull(ToDateString(DateAssigned_1)) + "" ) +
                    (!DateAssigned_2.HasValue ? ""    :  ", @DateAssigned_2=" + valNull(ToDateString(DateAssigned_2)) ) + 
                    (!DateLeft_1.HasValue ? "" :  ", @DateLeft_1=" + valNull(ToDateString(DateLeft_1)) + "" ) +
                    (!DateLeft_2.HasValue ? ""    :  ", @DateLeft_2=" + valNull(ToDateString(DateLeft_2)) ) + 
                    (!TargetCompletionDate_1.HasValue ? "" :  ", @TargetCompletionDate_1=" + valNull(ToDateString(TargetCompletionDate_1)) + "" ) +
                    (!TargetCompletionDate_2.HasValue ? ""    :  ", @TargetCompletionDate_2=" + valNull(ToDateString(TargetCompletionDate_2)) ) + 
                    (!ActualCompletionDate_1.HasValue ? "" :  ", @ActualCompletionDate_1=" + valNull(ToDateString(ActualCompletionDate_1)) + "" ) +
                    (!ActualCompletionDate_2.HasValue ? ""    :  ", @ActualCompletionDate_2=" + valNull(ToDateString(ActualCompletionDate_2)) );
            }

		} // StaffIssueAssignment_Search

    } // ErpWeb.Services.Models
