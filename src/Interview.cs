/*
 * Maps one row of the tbInterview table to an object and builds text forms and stored-procedure
 * call strings for it. Each instance keeps its columns in private backing fields. It loads the
 * linked employment application and interviewing employee by key through DTO queries, caching each
 * after the first read. ToStringUrlParameters is the core serializer, and ToString, ToStringJson
 * and ToStringUrl each pass its output through a different Replace chain. The static builders only
 * return EXEC text for dbo.SR_Get_Interview plus the shared SysDataSP suffix and session values;
 * they never run it.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Web;


using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbInterview", Schema = "dbo")]
    public partial class Interview
    {
        #region Fields/Properties (23) 

        public string _ModelName {
            get {
                return "Interview";
            }
        }
        public string _TableName {
            get {
                return "tbInterview";
            }
        }
        /// <summary>
        /// Has no WHERE clause, so it selects every row, including those with IsDeleted set.
        /// </summary>
        public string _SelectSQL {
            get {
                return "SELECT * FROM tbInterview ";
            }
        }

        public override string ToString() {
            return ToStringUrlParameters().Replace("/*", "&").Replace("*/", "=").Replace("&", "");
        }
        /// <summary>
        /// withParents defaults to true here, so parent objects are expanded inline, and each
        /// parent read may run a database query on first use. Afterwards '-' becomes '~' and '#'
        /// becomes a backslash in keys and values alike, so hyphens inside notes are rewritten too.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("/*", "&").
                Replace("*/", "=").Replace("&sys", "!sys").Replace("-", "~").Replace("#", @"\");
        }
        /// <summary>
        /// Each present value is wrapped as '&amp;Name=value&amp;', so neighbours are joined by
        /// '&amp;&amp;'. For example, EntryID 7, EmploymentApplicationFK 0 and Interviewer 3 with
        /// withParents false start
        /// '&amp;EntryID=7&amp;&amp;Interviewer=3&amp;&amp;InterviewDate=...'. Keys below 1, null
        /// or empty strings and null nullables are left out, but InterviewDate, IsDeleted and
        /// SysRowVersion always appear. Values are not escaped, and DateTime uses the current
        /// culture. With withParents, a parent whose lookup finds no row is null, and the nested
        /// call on it throws.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return ""
                + ((EntryID < 1) ? "" : "&EntryID=" + EntryID.ToString() + "&")
                + ((EmploymentApplicationFK < 1) ? "" : withParents ? "&msEmploymentApplicationEmploymentApplicationFK=" + EmploymentApplicationEmploymentApplicationFK.ToStringUrlParameters(withParents) + "&" : "&EmploymentApplicationFK=" + EmploymentApplicationFK.ToString() + "&")
                + ((Interviewer < 1) ? "" : withParents ? "&msEmployeeInterviewer=" + EmployeeInterviewer.ToStringUrlParameters(withParents) + "&" : "&Interviewer=" + Interviewer.ToString() + "&")
                + "&InterviewDate=" + InterviewDate.ToString() + "&"
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&")
                + (string.IsNullOrEmpty(HODNotes) ? "" : "&HODNotes=" + HODNotes + "&")
                + (string.IsNullOrEmpty(HRNotes) ? "" : "&HRNotes=" + HRNotes + "&")
                + (string.IsNullOrEmpty(MDNotes) ? "" : "&MDNotes=" + MDNotes + "&")
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted.ToString() + "&"
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("/*", "").Replace("*/", "").Replace("&", "");
        }
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmploymentApplicationFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("InterviewEmploymentApplicationFKs")]
        public virtual EmploymentApplication EmploymentApplicationEmploymentApplicationFK
        {
            get
            {
                // Keys below 1 return null without querying. Otherwise the first matching
                // tbEmploymentApplication row is fetched once and kept, so later reads reuse it
                // even if EmploymentApplicationFK changes. A key with no row stores null and is
                // queried again on the next read.
                return (EmploymentApplicationFK>=1)? _msEmploymentApplicationEmploymentApplicationFK ?? (_msEmploymentApplicationEmploymentApplicationFK = DTO.EmploymentApplication_X("SELECT * FROM tbEmploymentApplication WHERE EntryID=" + EmploymentApplicationFK.ToString()).FirstOrDefault()):null;
            }
        }
        
        /// <summary>
        /// Cache for the property above; null means either not loaded yet or not found.
        /// </summary>
        private EmploymentApplication _msEmploymentApplicationEmploymentApplicationFK;
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("Interviewer")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("InterviewInterviewers")]
        public virtual Employee EmployeeInterviewer
        {
            get
            {
                // Same lazy pattern as the employment application: keys below 1 give null, and a
                // found tbEmployee row is cached until the object is discarded.
                return (Interviewer>=1)? _msEmployeeInterviewer ?? (_msEmployeeInterviewer = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + Interviewer.ToString()).FirstOrDefault()):null;
            }
        }
        
        private Employee _msEmployeeInterviewer;
        #endregion Properties 

        
        /// <summary>
        /// Backing fields are hidden from the debugger, so only the public properties below show
        /// their values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EmploymentApplicationFK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Interviewer;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _InterviewDate;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HODNotes;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HRNotes;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MDNotes;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private static string ignoreWarnings = "";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            string ret =
          "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
          ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
          ",@Search=" + Utils.valNull(search) + 
          ",@_pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
          ",@_pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ret;
        }
        public static string RowFirst(int id, string search = "") {
            string ret =
             "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + Utils.valNull(search) + 
            ",@_pageFirst=1" +
            ",@_pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ret;
        }
        public static string RowLast(int id, string search = "") {
            string ret =
             "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + Utils.valNull(search) + 
            ",@_pageLast=1" +
            ",@_pageSize=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ret;
        }

        public static string RowPrevious(int id, string search = "") {
            string ret =
             "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + Utils.valNull(search) + 
            ",@_pageRowIdPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ret;
        }
        public static string RowNext(int id, string search = "") {
            string ret =
             "EXEC dbo.SR_Get_Interview" + SysDataSP +
          " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ",@Search=" + Utils.valNull(search) + 
            ",@_pageRowIdNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return ret;


        }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EmploymentApplicationFK { get { return _EmploymentApplicationFK; } set { _EmploymentApplicationFK = value; } }
        /// <summary>
        /// Values below 1 make ToStringUrlParameters omit the EntryID key entirely.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string HODNotes { get { return _HODNotes; } set { _HODNotes = value; } }
        public string HRNotes { get { return _HRNotes; } set { _HRNotes = value; } }
        /// <summary>
        /// Non-nullable, so it is always serialized, as DateTime.MinValue if never set.
        /// </summary>
        public DateTime InterviewDate { get { return _InterviewDate; } set { _InterviewDate = value; } }
        public int Interviewer { get { return _Interviewer; } set { _Interviewer = value; } }
        /// <summary>
        /// Always serialized, as the text True or False.
        /// </summary>
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string MDNotes { get { return _MDNotes; } set { _MDNotes = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Static, so one value is shared by every instance and every builder above. It is appended
        /// straight after the procedure name, and while it is null it adds nothing.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Non-nullable long, so it is always serialized, as 0 when unset.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
