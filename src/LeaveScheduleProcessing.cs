/*
 * Maps rows of tbLeaveScheduleProcessing, each linking a leave schedule, a processing action and
 * the employee referenced by ActionBy, to objects and builds text for database access. Columns
 * live in private backing fields behind public properties. Three navigation properties load the
 * referenced LeaveSchedule, LeaveScheduleProcessingAction and Employee rows on first read through
 * DTO lookups and cache them in private fields. ToStringUrlParameters renders the row as
 * pipe-delimited key=value text and can nest each parent's own text; ToString, ToStringJson and
 * ToStringUrl rewrite it. The static ALL and Row* methods return EXEC strings for the procedure
 * named by SysDataSP without running them.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbLeaveScheduleProcessing", Schema = "dbo")]
    public partial class LeaveScheduleProcessing
    {
        /// <summary>
        /// These fields are hidden from debugger views. The three foreign key ids count as absent
        /// when below 1, both in ToStringUrlParameters and in the navigation getters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private int _LeaveScheduleFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private int _LeaveScheduleProcessingActionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private int _ActionBy;
        /// <summary>
        /// _DateStarted is not nullable, so it is always written with a value, while _DateCompleted
        /// may be null and then gets no value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private DateTime  _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _DateCompleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int > _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int > _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private bool  _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]    
        private long  _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Stored procedure name that starts every EXEC string in this class; it is static and
        /// shared by all instances.
        /// </summary>
        private static string SysDataSP = "LeaveScheduleProcessing";
        /// <summary>
        /// Caches for the three parent rows; each is assigned only by the getter of its matching
        /// navigation property.
        /// </summary>
        private LeaveSchedule _LeaveScheduleLeaveScheduleFK;
	    private LeaveScheduleProcessingAction _LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK;
    	private Employee _EmployeeActionBy;

        public string _ModelName { get { return "LeaveScheduleProcessing"; } }
        public string _TableName { get { return "tbLeaveScheduleProcessing"; } }
        /// <summary>
        /// Lists all fourteen mapped columns, SysRef included, from the table aliased as Entry.
        /// </summary>
        public string _SelectSQL { get { return "SELECT Entry.EntryID, Entry.LeaveScheduleFK, Entry.LeaveScheduleProcessingActionFK, Entry.ActionBy, Entry.DateStarted, Entry.DateCompleted, Entry.Notes, Entry.CreatedBy, Entry.CreatedOn, Entry.UpdatedBy, Entry.UpdatedOn, Entry.IsDeleted, Entry.SysRowVersion, Entry.SysRef FROM tbLeaveScheduleProcessing Entry" ; } }

        /// <summary>
        /// Passes withParents false, so no parent row is loaded; pipes, question marks and the
        /// &amp;amp; encoding are removed, but the closing hyphen stays.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("&amp;", "&").Replace("?", "").Replace("|", "");
        }
        /// <summary>
        /// withParents defaults to true here, so each foreign key of 1 or more pulls its parent row
        /// (a lookup on first use) and nests that row's text. Ampersands are then re-encoded and
        /// single quotes become double quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "").Replace("&", "&amp;").Replace("=", "=").Replace("'", "\"");
        }

        /// <summary>
        /// A foreign key below 1 produces no key at all. Otherwise withParents false writes the id,
        /// e.g. LeaveScheduleFK=12|, while withParents true writes LeaveScheduleLeaveScheduleFK=
        /// followed by the parent's own parameter text and a pipe. With withParents true, each
        /// referenced parent must be found, since ToStringUrlParameters is called on the loaded
        /// object. Dates follow the current culture, and the text ends in a hyphen that ToStringUrl
        /// removes.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
    {
            return "|"
                    + "EntryID=" + ( EntryID >= 1 ? EntryID.ToString()  + "|" : "")
			        + (LeaveScheduleFK < 1 ? "" : withParents ? "LeaveScheduleLeaveScheduleFK" + "=" + LeaveScheduleLeaveScheduleFK.ToStringUrlParameters(withParents) + "|" : "LeaveScheduleFK="+ LeaveScheduleFK + "|")
			        + (LeaveScheduleProcessingActionFK < 1 ? "" : withParents ? "LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK" + "=" + LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK.ToStringUrlParameters(withParents) + "|" : "LeaveScheduleProcessingActionFK="+ LeaveScheduleProcessingActionFK + "|")
			        + (ActionBy < 1 ? "" : withParents ? "EmployeeActionBy" + "=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "|" : "ActionBy="+ ActionBy + "|")
                    + "DateStarted=" + "\'" + DateStarted.ToString()  + "\'|"
                    + "DateCompleted=" + (DateCompleted == null ? "" : "\'" + DateCompleted.ToString()  + "\'|")
                    + "Notes=" + ( String.IsNullOrEmpty(Notes) ? "" : "\'" + Notes + "\'|")
                    + "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()  + "|")
                    + "CreatedOn=" + (CreatedOn == null ? "" : "\'" + CreatedOn.ToString()  + "\'|")
                    + "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()  + "|")
                    + "UpdatedOn=" + (UpdatedOn == null ? "" : "\'" + UpdatedOn.ToString()  + "\'|")
			        + "IsDeleted=" + IsDeleted + "|"
			        + "SysRowVersion=" + SysRowVersion + "|"
                    + "SysRef=" + ( String.IsNullOrEmpty(SysRef) ? "" : "\'" + SysRef + "\'|")
                    + "-";
    }
    /// <summary>
    /// Strips all pipes and hyphens, which removes the closing hyphen and also any hyphens inside
    /// values such as dates or notes.
    /// </summary>
    public string ToStringUrl()
    {
        return this.ToStringUrlParameters(false).Replace("|", "").Replace("-", "").Replace("|", "");
    }
    /// <summary>
    /// ForeignKey ties this navigation to the LeaveScheduleFK column, and InverseProperty pairs it
    /// with the named collection on LeaveSchedule for mapping.
    /// </summary>
    [ForeignKey("LeaveScheduleFK")]
    [InverseProperty("LeaveScheduleProcessingLeaveScheduleFKs")]
    public virtual LeaveSchedule LeaveScheduleLeaveScheduleFK
    {
        get
        {
            // For LeaveScheduleFK 12, the first read runs SELECT * FROM tbLeaveSchedule WHERE
            // EntryID=12, keeps the first row and caches it, and later reads return the cache. A
            // key below 1 returns null without a query. A row that isn't found leaves the cache
            // null, so the next read queries again.
            return (LeaveScheduleFK >= 1 ? _LeaveScheduleLeaveScheduleFK == null ? _LeaveScheduleLeaveScheduleFK = DTO.LeaveSchedule_X("SELECT * FROM tbLeaveSchedule WHERE EntryID=" + LeaveScheduleFK.ToString()).FirstOrDefault() : _LeaveScheduleLeaveScheduleFK : null);
        }
    }
    /// <summary>
    /// Maps this navigation to LeaveScheduleProcessingActionFK and pairs it with the named
    /// collection on LeaveScheduleProcessingAction.
    /// </summary>
    [ForeignKey("LeaveScheduleProcessingActionFK")]
    [InverseProperty("LeaveScheduleProcessingLeaveScheduleProcessingActionFKs")]
    public virtual LeaveScheduleProcessingAction LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK
    {
        get
        {
            // Uses the same load-once pattern as the leave schedule getter, against
            // tbLeaveScheduleProcessingAction.
            return (LeaveScheduleProcessingActionFK >= 1 ? _LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK == null ? _LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK = DTO.LeaveScheduleProcessingAction_X("SELECT * FROM tbLeaveScheduleProcessingAction WHERE EntryID=" + LeaveScheduleProcessingActionFK.ToString()).FirstOrDefault() : _LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK : null);
        }
    }
    /// <summary>
    /// Maps this navigation to the ActionBy column and pairs it with the named collection on
    /// Employee.
    /// </summary>
    [ForeignKey("ActionBy")]
    [InverseProperty("LeaveScheduleProcessingActionBys")]
    public virtual Employee EmployeeActionBy
    {
        get
        {
            // An ActionBy of 0 returns null without touching tbEmployee; otherwise the first
            // matching employee row is cached after the first read.
            return (ActionBy >= 1 ? _EmployeeActionBy == null ? _EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault() : _EmployeeActionBy : null);
        }
    }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + LeaveScheduleProcessing.SysDataSP + " @mode='ALL'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleProcessing.SysDataSP + " @mode='FIRST'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        /// <summary>
        /// Differs from RowFirst only in the mode string LAST.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleProcessing.SysDataSP + " @mode='LAST'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        /// <summary>
        /// Differs from RowFirst only in the mode string PREVIOUS.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleProcessing.SysDataSP + " @mode='PREVIOUS'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        /// <summary>
        /// Differs from RowFirst only in the mode string NEXT.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + LeaveScheduleProcessing.SysDataSP + " @mode='NEXT'" +
                ", @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @LoginSessionFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + 
                ", @search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @id=" + id.ToString(CultureInfo.InvariantCulture) ;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        public Nullable<System.DateTime> DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        /// <summary>
        /// Values of 1 or more make the navigation getters and the withParents output refer to the
        /// parent rows.
        /// </summary>
        public int LeaveScheduleFK { get { return _LeaveScheduleFK; } set { _LeaveScheduleFK = value; } }
        public int LeaveScheduleProcessingActionFK { get { return _LeaveScheduleProcessingActionFK; } set { _LeaveScheduleProcessingActionFK = value; } }
    }
}
