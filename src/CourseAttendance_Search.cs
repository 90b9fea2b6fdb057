/*
 * Turns attendance filter values bound from a request into the text of a stored procedure call.
 * Search starts with the procedure named in SysDataSP and the current user's entry and session IDs
 * from session state. It then appends a named parameter for each filter that has a value.
 * SysDataSP must be set in server code before Search runs, because model binding skips it.
 */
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
   /// <summary>
   /// Excluding SysDataSP from MVC binding keeps request data from choosing which procedure the
   /// statement runs, so it stays null until code assigns it.
   /// </summary>
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public class CourseAttendance_Search 
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsLecturer_1 { get; set; }
        public int? CourseProceedingsFK_1 { get; set; }
        public int? CourseProceedingsFK_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public bool? IsLecturer_2 { get; set; }
        private string IsDeleted = "0";

        public CourseAttendance_Search()
        {
        }

        /// <summary>
        /// A null filter adds no fragment, so the procedure falls back on its own defaults. Each
        /// set value is turned to text by ToString before going through Utils.valNull with true:
        /// EntryID_1 = 5 gives "5", and IsLecturer_1 = true gives "True".
        /// </summary>
        public string Search()
        {
            // The two session parameters always come first, which is why every filter fragment
            // after them can begin with a comma.
            return "" + "exec " + SysDataSP + " @c_EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @c_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                            (CourseProceedingsFK_1 == null ? "" : ", @CourseProceedingsFK_1=" + Utils.valNull(CourseProceedingsFK_1.ToString(), true)) +
                            (CourseProceedingsFK_2 == null ? "" : ", @CourseProceedingsFK_2=" + Utils.valNull(CourseProceedingsFK_2.ToString(), true)) +
                            (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                            (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                            (IsLecturer_1 == null ? "" : ", @IsLecturer_1=" + Utils.valNull(IsLecturer_1.ToString(), true)) +
                            (IsLecturer_2 == null ? "" : ", @IsLecturer_2=" + Utils.valNull(IsLecturer_2.ToString(), true));
        }

        public string SysDataSP { get; set; }
    }
}
