/*
 * Maps one row of the dbo tbOverTimeProcessingException table, with the validation, display and
 * key attributes used by MVC forms and entity mapping, each property backed by a private field.
 * Two navigation properties fetch the parent OverTime and ExceptionType rows on first read by
 * passing a SELECT to DTO helpers, then cache the result. ToStringUrlParameters builds a
 * query-string form of the non-empty values, and the other ToString methods derive their text from
 * it by replacing characters. The static methods only build exec text for the stored procedure
 * named in SysDataSP, which must be set before any of them is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlTypes;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The fourteen scalar properties match, in order, the columns listed in _SelectSQL; the two
    /// navigation properties and SysDataSP are not in that list.
    /// </summary>
    [Table("tbOverTimeProcessingException", Schema = "dbo")]
    public class OverTimeProcessingException 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ___entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ___overTimeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int ___exceptionTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime ___dateRaised;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? ___dateResolved;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ___exceptionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ___resolutionNotes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? ___createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? ___createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? ___updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? ___updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool ___isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long ___sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ___sysRef;
        /// <summary>
        /// Cache for the parent OverTime, filled on the first read of OverTimeOverTimeFK; it stays
        /// null when the lookup finds no row, so the next read queries again, and changing
        /// OverTimeFK afterwards does not reset it.
        /// </summary>
        private OverTime ___overTimeOverTimeFK;
        private ExceptionType ___exceptionTypeExceptionTypeFK;
        /// <summary>
        /// Static, so one procedure name is shared by every instance in the process.
        /// </summary>
        private static string ___sysDataSP;

        public OverTimeProcessingException() { }

        #region Fields
        /// <summary>
        /// The getter is private, so outside code can assign the procedure name but only this
        /// class's listing methods read it.
        /// </summary>
        public static string SysDataSP { private get { return ___sysDataSP; } set { ___sysDataSP = value; } }

        /// <summary>
        /// Identity column, so a new instance holds 0 until the database assigns a value;
        /// ToStringUrlParameters leaves it out while it is below 1.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get { return ___entryID; } set { ___entryID = value; } }

        /// <summary>
        /// The ForeignKey attribute names the navigation property; the RegularExpression checks the
        /// posted text form of the number.
        /// </summary>
        [ForeignKey("OverTimeOverTimeFK")]
        [Display(Name = "Over Time")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int OverTimeFK { get { return ___overTimeFK; } set { ___overTimeFK = value; } }

        /// <summary>
        /// No ForeignKey attribute here; the link is declared on ExceptionTypeExceptionTypeFK,
        /// which names this property.
        /// </summary>
        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get { return ___exceptionTypeFK; } set { ___exceptionTypeFK = value; } }

        /// <summary>
        /// Non-nullable, so it always has a value, DateTime.MinValue on a new instance; the
        /// dd-MMM-yyyy format also applies in edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Raised")]
        [Required]
        public DateTime DateRaised { get { return ___dateRaised; } set { ___dateRaised = value; } }

        [DataType(DataType.Date)]
        [Display(Name = "Date Resolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved { get { return ___dateResolved; } set { ___dateResolved = value; } }

        /// <summary>
        /// Both note fields are limited to 800 characters; only ExceptionNotes is required.
        /// </summary>
        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Required]
        public string ExceptionNotes { get { return ___exceptionNotes; } set { ___exceptionNotes = value; } }

        [MaxLength(800)]
        [Display(Name = "Resolution Notes")]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get { return ___resolutionNotes; } set { ___resolutionNotes = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get { return ___createdBy; } set { ___createdBy = value; } }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get { return ___createdOn; } set { ___createdOn = value; } }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return ___updatedBy; } set { ___updatedBy = value; } }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get { return ___updatedOn; } set { ___updatedOn = value; } }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get { return ___isDeleted; } set { ___isDeleted = value; } }

        /// <summary>
        /// Rendered as a hidden field so the value goes back with a posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return ___sysRowVersion; } set { ___sysRowVersion = value; } }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return ___sysRef; } set { ___sysRef = value; } }

        public string _ModelName { get { return "OverTimeProcessingException"; } }
        public string _TableName { get { return "tbOverTimeProcessingException"; } }
        /// <summary>
        /// Names every column explicitly with no WHERE clause; the nolock hint reads without shared
        /// locks, so rows from uncommitted transactions can be returned.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return             @"SELECT [dbo].[tbOverTimeProcessingException].[EntryID]
      ,[dbo].[tbOverTimeProcessingException].[OverTimeFK]
      ,[dbo].[tbOverTimeProcessingException].[ExceptionTypeFK]
      ,[dbo].[tbOverTimeProcessingException].[DateRaised]
      ,[dbo].[tbOverTimeProcessingException].[DateResolved]
      ,[dbo].[tbOverTimeProcessingException].[ExceptionNotes]
      ,[dbo].[tbOverTimeProcessingException].[ResolutionNotes]
      ,[dbo].[tbOverTimeProcessingException].[CreatedBy]
      ,[dbo].[tbOverTimeProcessingException].[CreatedOn]
      ,[dbo].[tbOverTimeProcessingException].[UpdatedBy]
      ,[dbo].[tbOverTimeProcessingException].[UpdatedOn]
      ,[dbo].[tbOverTimeProcessingException].[IsDeleted]
      ,[dbo].[tbOverTimeProcessingException].[SysRowVersion]
      ,[dbo].[tbOverTimeProcessingException].[SysRef]
  FROM [dbo].[tbOverTimeProcessingException] with(nolock)  ";
            }
        }
        #endregion

        #region ToString logic

        /// <summary>
        /// Drops the leading "?" and every "=", and escapes "&amp;" as "&amp;amp;"; for EntryID 7
        /// and OverTimeFK 3, "?EntryID=7&amp;OverTimeFK=3&amp;..." becomes
        /// "EntryID7&amp;amp;OverTimeFK3&amp;amp;...". A "?" or "=" inside the notes is removed
        /// too.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "&amp;")
                .Replace("=", "");
        }

        /// <summary>
        /// withParents defaults to true here, so the parent rows are loaded and nested; their
        /// braces are then stripped and double quotes become single quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", "&amp;")
                .Replace("{", "")
                .Replace("}", "")
                .Replace("\"", "'");
        }

        /// <summary>
        /// Starts with "?" and ends every pair with "&amp;", so a trailing "&amp;" always remains.
        /// Keys below 1 and null or empty values are left out, while DateRaised, IsDeleted and
        /// SysRowVersion are always written. Dates use the current culture's ToString and values
        /// are appended as they are. With withParents, each key is replaced by the parent's own
        /// parameter string in braces, which reads the navigation property and may run a query; if
        /// no parent row is found, the call on the null parent throws.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (OverTimeFK < 1 ? "" : withParents ?
                    "OverTimeOverTimeFK={" + this.OverTimeOverTimeFK.ToStringUrlParameters(withParents) + "}&"
                    : "OverTimeFK=" + OverTimeFK.ToString() + "&")
                + (ExceptionTypeFK < 1 ? "" : withParents ?
                    "ExceptionTypeExceptionTypeFK={" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "}&"
                    : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&")
                + "DateRaised=" + DateRaised.ToString() + "&"
                + (!DateResolved.HasValue ? "" :
                    "DateResolved=" + DateResolved.ToString() + "&")
                + (string.IsNullOrEmpty(ExceptionNotes) ? "" :
                    "ExceptionNotes=" + ExceptionNotes + "&")
                + (string.IsNullOrEmpty(ResolutionNotes) ? "" :
                    "ResolutionNotes=" + ResolutionNotes + "&")
                + (!CreatedBy.HasValue ? "" :
                    "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" :
                    "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" :
                    "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" :
                    "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" :
                    "SysRef=" + SysRef + "&")
                + "";
        }

        /// <summary>
        /// Removes the "?" and every "&amp;" but keeps "=", so EntryID 7 and OverTimeFK 3 become
        /// "EntryID=7OverTimeFK=3...".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "");

        }
        #endregion


        #region Relations

        /// <summary>
        /// Returns null without querying when OverTimeFK is below 1. Otherwise the first read
        /// passes a SELECT by EntryID to DTO.OverTime_X, keeps the first result and serves later
        /// reads from the cache field.
        /// </summary>
        [ForeignKey("OverTimeFK")]
        [InverseProperty("OverTimeProcessingExceptionOverTimeFKs")]
        public virtual OverTime OverTimeOverTimeFK { get { return OverTimeFK < 1 ? null : (___overTimeOverTimeFK == null ? (___overTimeOverTimeFK = DTO.OverTime_X("SELECT * FROM tbOverTime WHERE EntryID = " + OverTimeFK.ToString()).FirstOrDefault()) : ___overTimeOverTimeFK); } }

        /// <summary>
        /// Same lazy lookup for the ExceptionType parent, keyed by ExceptionTypeFK; the
        /// InverseProperty names the matching collection on ExceptionType.
        /// </summary>
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("OverTimeProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { get { return ExceptionTypeFK < 1 ? null : (___exceptionTypeExceptionTypeFK == null ? (___exceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault()) : ___exceptionTypeExceptionTypeFK); } }
        #endregion

        #region Sp List & Listing
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @LoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @_Model='OverTimeProcessingException', @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @LoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @_Model='OverTimeProcessingException', @GetRow='FIRST', @IdToGetRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @LoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @_Model='OverTimeProcessingException', @GetRow='LAST', @IdToGetRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @LoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @_Model='OverTimeProcessingException', @GetRow='PREVIOUS', @IdToGetRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @LoginUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @LoginSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @Search=" + Utils.valNull(search) + ", @_Model='OverTimeProcessingException', @GetRow='NEXT', @IdToGetRow=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
