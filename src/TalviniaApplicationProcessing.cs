/*
 * Maps one row of the dbo.tbTalviniaApplicationProcessing table to an object, with validation and
 * display attributes on each column property. It also flattens the row into brace-and-ampersand
 * text, optionally with parent rows embedded. Three lazy navigation properties fetch the parent
 * application, processing action and employee through DTO queries and keep each result. Static
 * helpers build Exec command text for a shared stored procedure, filling in the current user and
 * session from Utils.GetSessionValue and an escaped search term. Nothing runs the commands here;
 * callers pass the returned strings to whatever executes SQL.
 */
using System.Linq;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Every value lives in a private double-underscore field behind a plain get/set property, so
    /// the attributes sit on the properties while the fields stay hidden from the debugger.
    /// </summary>
    [Table("tbTalviniaApplicationProcessing", Schema = "dbo")]
    public class TalviniaApplicationProcessing 
    {
        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __TalviniaApplicationFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __TalviniaApplicationProcessingActionFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int __ActionBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime __DateStarted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? __DateCompleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string __Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? __CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? __UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? __UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool __IsDeleted;

        /// <summary>
        /// Holds the row version as a plain long that callers copy in and out; nothing in this
        /// class changes or compares it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long __SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string __SysRef;

        #endregion

#region Default Constructor

        public TalviniaApplicationProcessing()
        {
        }

#endregion


#region Common Properties

        /// <summary>
        /// These three members return fixed literals per instance and do not follow the static
        /// SysDataSP value.
        /// </summary>
        public string _ModelName
        {
            get { return "TalviniaApplicationProcessing"; }
        }

        public string _TableName
        {
            get { return "tbTalviniaApplicationProcessing"; }
        }

        /// <summary>
        /// Always returns the default procedure name, even after SysDataSP has been reassigned.
        /// </summary>
        public string _SelectSQL
        {
            get { return "spQxTalviniaApplicationProcessing"; }
        }

#endregion

#region ToString Methods

        /// <summary>
        /// Starts from the default output with parents left out, removes every ampersand, and the
        /// amp replacements only act if field text contains them. For example,
        /// "{EntryID:5&amp;Notes:null&amp;}" becomes "{EntryID:5Notes:null}".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "").Replace("amp;", "{").Replace("&", "");
        }

/// <summary>
/// Defaults to withParents true, so each set foreign key loads its parent row first. This class's
/// own segments contain no "=" or "$", so those replacements only change characters inside field
/// values or parent output, and replacing null with null changes nothing.
/// </summary>
public string ToStringJson(Boolean withParents = true)
{
    return ToStringUrlParameters(withParents).Replace("&amp;", "").Replace("amp;", "{").Replace("=", ":'").Replace("$", "',").Replace("null", "null");
}

/// <summary>
/// Emits "Name:value&amp;" segments inside braces, writing null for an EntryID below 1, an empty
/// nullable, or an empty string. A foreign key below 1 drops its segment entirely. Otherwise, when
/// withParents is true, the parent's own output is nested under a "{Navigation:...}" key, which can
/// query the database and recurse through parents. When it is false, only the raw key is written,
/// e.g. "TalviniaApplicationFK:3&amp;".
/// </summary>
public string ToStringUrlParameters(Boolean withParents = false)
{

    return @"{" + 
                        "EntryID" + ":" + (this.EntryID >= 1 ? @EntryID.ToString() + "&" : "null&") +
                        (this.TalviniaApplicationFK < 1 ? "" : withParents ? "{TalviniaApplicationTalviniaApplicationFK:" + this.TalviniaApplicationTalviniaApplicationFK.ToStringUrlParameters(withParents) + "}&" : "TalviniaApplicationFK:" + @TalviniaApplicationFK.ToString() + "&") +
            (this.TalviniaApplicationProcessingActionFK < 1 ? "" : withParents ? "{TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK:" + this.TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK.ToStringUrlParameters(withParents) + "}&" : "TalviniaApplicationProcessingActionFK:" + @TalviniaApplicationProcessingActionFK.ToString() + "&") +
            (this.ActionBy < 1 ? "" : withParents ? "{EmployeeActionBy:" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "}&" : "ActionBy:" + @ActionBy.ToString() + "&") +
                        "DateStarted" + ":" + DateStarted.ToString() + "&" +
                        "DateCompleted" + ":" + (!this.DateCompleted.HasValue ? "null&" : @DateCompleted.ToString() + "&") +
                        "Notes" + ":" + (string.IsNullOrEmpty(this.Notes) ? "null&" : @Notes + "&") +
                        "CreatedBy" + ":" + (!this.CreatedBy.HasValue ? "null&" : @CreatedBy.ToString() + "&") +
                        "CreatedOn" + ":" + (!this.CreatedOn.HasValue ? "null&" : @CreatedOn.ToString() + "&") +
                        "UpdatedBy" + ":" + (!this.UpdatedBy.HasValue ? "null&" : @UpdatedBy.ToString() + "&") +
                        "UpdatedOn" + ":" + (!this.UpdatedOn.HasValue ? "null&" : @UpdatedOn.ToString() + "&") +
                        "IsDeleted" + ":" + IsDeleted.ToString() + "&" +
                        "SysRowVersion" + ":" + @SysRowVersion.ToString() + "&" +
                        "SysRef" + ":" + (string.IsNullOrEmpty(this.SysRef) ? "null&" : @SysRef + "&") +
            "}";
}

        /// <summary>
        /// Uses the parent-free output and removes braces and ampersands, leaving "Name:value"
        /// pairs run together.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

#endregion


#region Navigation Properties
        /// <summary>
        /// Returns null without querying when the key is below 1. Otherwise the first read runs a
        /// SELECT by EntryID through DTO and keeps the first row in the backing field. A missing
        /// row yields null, which is not kept, so the next read queries again. A kept row stays
        /// even if TalviniaApplicationFK later changes.
        /// </summary>
        [InverseProperty("TalviniaApplicationProcessingTalviniaApplicationFKs")]
        [ForeignKey("TalviniaApplicationFK")]
        public virtual TalviniaApplication TalviniaApplicationTalviniaApplicationFK { get { return this.TalviniaApplicationFK < 1 ? null : __TalviniaApplicationTalviniaApplicationFK = __TalviniaApplicationTalviniaApplicationFK ?? DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE EntryID=" + this.TalviniaApplicationFK.ToString()).FirstOrDefault(); } }
        /// <summary>
        /// Cache for the navigation property above; it is only written by that getter, never
        /// cleared.
        /// </summary>
        private  TalviniaApplication __TalviniaApplicationTalviniaApplicationFK;
        /// <summary>
        /// Follows the same lazy rule as the application parent, keyed on
        /// TalviniaApplicationProcessingActionFK against tbTalviniaApplicationProcessingAction.
        /// </summary>
        [InverseProperty("TalviniaApplicationProcessingTalviniaApplicationProcessingActionFKs")]
        [ForeignKey("TalviniaApplicationProcessingActionFK")]
        public virtual TalviniaApplicationProcessingAction TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK { get { return this.TalviniaApplicationProcessingActionFK < 1 ? null : __TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK = __TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK ?? DTO.TalviniaApplicationProcessingAction_X("SELECT * FROM tbTalviniaApplicationProcessingAction WHERE EntryID=" + this.TalviniaApplicationProcessingActionFK.ToString()).FirstOrDefault(); } }
        private  TalviniaApplicationProcessingAction __TalviniaApplicationProcessingActionTalviniaApplicationProcessingActionFK;
        /// <summary>
        /// Follows the same lazy rule, keyed on ActionBy against tbEmployee.
        /// </summary>
        [InverseProperty("TalviniaApplicationProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy { get { return this.ActionBy < 1 ? null : __EmployeeActionBy = __EmployeeActionBy ?? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + this.ActionBy.ToString()).FirstOrDefault(); } }
        private  Employee __EmployeeActionBy;

#endregion


#region Properties

        /// <summary>
        /// The database assigns this identity key on insert; until then it is normally 0, which the
        /// text output renders as null.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get
            {
                return this.__EntryID;
            }
            set
            {
                this.__EntryID = value;
            }
        }

        /// <summary>
        /// Required only rejects a missing value on binding; a bound 0 passes it, but the
        /// navigation property and text output then treat the key as absent.
        /// </summary>
        [ForeignKey("TalviniaApplicationTalviniaApplicationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Talvinia Application")]
        public int TalviniaApplicationFK
        {
            get
            {
                return this.__TalviniaApplicationFK;
            }
            set
            {
                this.__TalviniaApplicationFK = value;
            }
        }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Talvinia Application Processing Action")]
        public int TalviniaApplicationProcessingActionFK
        {
            get
            {
                return this.__TalviniaApplicationProcessingActionFK;
            }
            set
            {
                this.__TalviniaApplicationProcessingActionFK = value;
            }
        }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Action By")]
        public int ActionBy
        {
            get
            {
                return this.__ActionBy;
            }
            set
            {
                this.__ActionBy = value;
            }
        }

        /// <summary>
        /// Being a non-nullable DateTime, an unset value is DateTime.MinValue; the text output
        /// formats it with the current culture, while the display format applies only to views.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [Required]
        public DateTime DateStarted
        {
            get
            {
                return this.__DateStarted;
            }
            set
            {
                this.__DateStarted = value;
            }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Completed")]
        public DateTime? DateCompleted
        {
            get
            {
                return this.__DateCompleted;
            }
            set
            {
                this.__DateCompleted = value;
            }
        }

        /// <summary>
        /// MaxLength(150) is enforced by validation and schema mapping, not by this setter, which
        /// stores any length.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes
        {
            get
            {
                return this.__Notes;
            }
            set
            {
                this.__Notes = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get
            {
                return this.__CreatedBy;
            }
            set
            {
                this.__CreatedBy = value;
            }
        }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get
            {
                return this.__CreatedOn;
            }
            set
            {
                this.__CreatedOn = value;
            }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get
            {
                return this.__UpdatedBy;
            }
            set
            {
                this.__UpdatedBy = value;
            }
        }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get
            {
                return this.__UpdatedOn;
            }
            set
            {
                this.__UpdatedOn = value;
            }
        }

        /// <summary>
        /// Rows are flagged rather than removed; no code in this class filters on this flag.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get
            {
                return this.__IsDeleted;
            }
            set
            {
                this.__IsDeleted = value;
            }
        }

        /// <summary>
        /// HiddenInput keeps the version in edit forms as a hidden field so it comes back on post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get
            {
                return this.__SysRowVersion;
            }
            set
            {
                this.__SysRowVersion = value;
            }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get
            {
                return this.__SysRef;
            }
            set
            {
                this.__SysRef = value;
            }
        }
#endregion

#region Some useful static functions

        /// <summary>
        /// Static, so one value is shared by every request and thread in the application domain.
        /// </summary>
        private static string __SysDataSP = "spQxTalviniaApplicationProcessing";

        /// <summary>
        /// The setter is public but the getter private, so outside code can redirect which
        /// procedure ALL and the Row helpers execute but cannot read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return __SysDataSP;
            }
            set
            {
                __SysDataSP = value;
            }
        }

        /// <summary>
        /// Concatenating with "" turns a null search into an empty string. Doubling each single
        /// quote lets the text sit inside a T-SQL string literal, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SearchLiteral(string search)
        {
            string text = "" + search;
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Passes seven positional arguments: the literal '1,2,3', 0, the session user id and
        /// session id (each "0" when absent), the escaped search, then page number and size.
        /// ALL("O'Neil", 2) yields arguments ending in 'O''Neil', 2, 25.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture so no locale grouping or digit
            // symbols reach the SQL text.
            return @"Exec "+SysDataSP+@" '1,2,3', 
            0,
            '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
            '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"',
            '" + SearchLiteral(search) + @"',
            "+pageNo.ToString(CultureInfo.InvariantCulture)+@",
            "+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Passes the same five leading arguments as ALL, then the row id in sixth place instead of
        /// page number and size, with no seventh argument.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"Exec "+SysDataSP+@" '1,2,3', 
            0,
            '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
            '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"',
            '" + SearchLiteral(search) + @"',
            " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds text in the same shape as RowFirst: five leading arguments followed by the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"Exec "+SysDataSP+@" '1,2,3', 
            0,
            '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
            '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"',
            '" + SearchLiteral(search) + @"',
            " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds text in the same shape as RowFirst: five leading arguments followed by the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"Exec "+SysDataSP+@" '1,2,3', 
            0,
            '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
            '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"',
            '" + SearchLiteral(search) + @"',
            " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds text in the same shape as RowFirst: five leading arguments followed by the id.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"Exec "+SysDataSP+@" '1,2,3', 
            0,
            '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
            '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"',
            '" + SearchLiteral(search) + @"',
            " + id.ToString(CultureInfo.InvariantCulture);
        }
#endregion

    }
}
