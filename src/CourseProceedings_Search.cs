/*
 * Builds the text of a stored procedure call that searches course proceedings. Search starts from
 * the procedure in SysDataSP plus the user's entry and session IDs from session state. It appends
 * a named parameter for each set filter, and numbers, text and dates are each shaped by a
 * different Utils call. SysDataSP is excluded from model binding and must be assigned by server
 * code before Search is called.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Microsoft.CSharp.RuntimeBinder;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Claims;
using static ErpWeb.Services.Models.DTO;


namespace ErpWeb.Services.Models
{
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public class CourseProceedings_Search 
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CourseSchedulingFK_1 { get; set; }
        public int? CourseSchedulingFK_2 { get; set; }
        public string TopicName_1 { get; set; }
        public string Summary_1 { get; set; }
        public string TopicName_2 { get; set; }
        public string Summary_2 { get; set; }
        public DateTime? ProceedingDate_1 { get; set; }
        public DateTime? ProceedingDate_2 { get; set; }
        private string IsDeleted = "0";

        public CourseProceedings_Search()
        {
        }

        public string Search()
        {
            // Numeric filters go to Utils.valNull with true and text filters with false. Date
            // filters are first formatted by Utils.ToDateString and then passed to the
            // one-argument valNull. Changing a property's type therefore changes how it is written
            // into the statement.
            return "" + "exec " + SysDataSP + " @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                            (CourseSchedulingFK_1 == null ? "" : ", @CourseSchedulingFK_1=" + Utils.valNull(CourseSchedulingFK_1.ToString(), true)) +
                            (CourseSchedulingFK_2 == null ? "" : ", @CourseSchedulingFK_2=" + Utils.valNull(CourseSchedulingFK_2.ToString(), true)) +
                            (TopicName_1 == null ? "" :  ", @TopicName_1=" + Utils.valNull(TopicName_1, false)) +
                            (Summary_1 == null ? "" :  ", @Summary_1=" + Utils.valNull(Summary_1, false)) +
                            (ProceedingDate_1 == null ? "" : ", @ProceedingDate_1=" + Utils.valNull(Utils.ToDateString(ProceedingDate_1))) +
                            (ProceedingDate_2 == null ? "" : ", @ProceedingDate_2=" + Utils.valNull(Utils.ToDateString(ProceedingDate_2)));
        }

        public string SysDataSP { get; set; }
    }
}
