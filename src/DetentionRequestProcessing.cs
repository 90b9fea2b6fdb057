/*
 * Maps one row of tbDetentionRequestProcessing to a validated MVC model and builds the text used
 * to fetch and serialise it. Plain properties wrap private fields. Three read-only navigation
 * properties load the parent request, the processing action and the acting employee on first read
 * through DTO lookups, then keep them in fields. ToStringUrlParameters is the single serialiser:
 * it emits a slash-delimited list with "/null" markers, and ToString, ToStringJson and ToStringUrl
 * only post-process its output. The static methods return EXEC command text for one shared stored
 * procedure whose name lives in a static field and whose caller identity comes from session
 * values.
 */
using System.Linq;
using System;
using System.Diagnostics;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Configuration;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///   <para>Title: Entity Modal Class</para>
    ///   <para>Description: Detention Request Processing</para>
    /// </summary>
    [Table("tbDetentionRequestProcessing", Schema = "dbo")]

    public class DetentionRequestProcessing
    {

        // backing variable declaration
        // defaults, if applicable
#pragma warning disable 0101, 0219

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Foreign key into the parent request; like the other two keys below, a value below 1 is
        /// treated by the navigation getters and the serialiser as having no parent.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DetentionRequestFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DetentionRequestProcessingActionFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ActionBy;

        /// <summary>
        /// DateStarted is non-nullable, so an instance that was never filled holds
        /// DateTime.MinValue and still serialises a DateStarted segment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;

        /// <summary>
        /// DateCompleted and the nullable audit fields below are written as bare "/Name/" segments
        /// by ToStringUrlParameters when they have no value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        /// <summary>
        /// Archired. This is to signify a deleted record
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Cache for the parent request, filled only by the DetentionRequestDetentionRequestFK
        /// getter when its lookup finds a row.
        /// </summary>
        private DetentionRequest _DetentionRequestDetentionRequestFK;
        /// <summary>
        /// Cache for the processing action, filled only by its navigation getter when the lookup
        /// finds a row.
        /// </summary>
        private DetentionRequestProcessingAction _DetentionRequestProcessingActionDetentionRequestProcessingActionFK;
        /// <summary>
        /// Cache for the acting employee, filled only by the EmployeeActionBy getter when the
        /// lookup finds a row.
        /// </summary>
        private Employee _EmployeeActionBy;

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public DetentionRequestProcessing()
        {
        }

        /// <summary>
        /// Shared by every instance and every static query builder; it starts from
        /// MyCode.Consts.SysDataSP, and the public setter replaces it for the whole process, so
        /// later command text from any caller names the new procedure.
        /// </summary>
        private static string _SysDataSP = MyCode.Consts.SysDataSP;
        /// <summary>
        /// RegularExpression checks the value's string form against digits only, so a negative
        /// number fails validation; Identity marks the key as generated by the database on insert.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]

        public Int32 EntryID
        {
            get
            {
                return _EntryID;
            }
            set
            {
                _EntryID = value;
            }
        }
        /// <summary>
        /// ForeignKey here names the navigation property below, and that property names this column
        /// back, which ties the pair together for the mapping.
        /// </summary>
        [Display(Name = "Detention Request")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("DetentionRequestDetentionRequestFK")]
        [Required]
        public Int32 DetentionRequestFK
        {
            get
            {
                return _DetentionRequestFK;
            }
            set
            {
                _DetentionRequestFK = value;
            }
        }
        /// <summary>
        /// This key carries no ForeignKey attribute itself; the link is declared on
        /// DetentionRequestProcessingActionDetentionRequestProcessingActionFK instead.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Detention Request Processing Action")]
        public Int32 DetentionRequestProcessingActionFK
        {
            get
            {
                return _DetentionRequestProcessingActionFK;
            }
            set
            {
                _DetentionRequestProcessingActionFK = value;
            }
        }
        [Display(Name = "Action By")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 ActionBy
        {
            get
            {
                return _ActionBy;
            }
            set
            {
                _ActionBy = value;
            }
        }
        /// <summary>
        /// Shown and edited through the dd-MMM-yyyy format, so the time part is not displayed;
        /// Required on a non-nullable DateTime always passes because the value can never be null.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [Required]
        public DateTime DateStarted
        {
            get
            {
                return _DateStarted;
            }
            set
            {
                _DateStarted = value;
            }
        }
        [Display(Name = "Date Completed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted
        {
            get
            {
                return _DateCompleted;
            }
            set
            {
                _DateCompleted = value;
            }
        }
        /// <summary>
        /// Validation rejects notes longer than 150 characters; null and empty are both serialised
        /// as an empty Notes segment.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public String Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
            }
        }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                _CreatedBy = value;
            }
        }
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                _CreatedOn = value;
            }
        }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                _UpdatedBy = value;
            }
        }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                _UpdatedOn = value;
            }
        }
        /// <summary>
        /// _SelectSQL returns IsDeleted as a column and applies no filter on it, so callers that
        /// read through that statement must check it themselves.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                _IsDeleted = value;
            }
        }

        /// <summary>
        /// HiddenInput renders the value as a hidden form field so it survives an edit round trip;
        /// _SelectSQL reads it as the row version column converted to BIGINT.
        /// </summary>
        [Display(Name = "Sys Row Version")][System.Web.Mvc.HiddenInput()]
        public long SysRowVersion
        {
            get
            {
                return _SysRowVersion;
            }
            set
            {
                _SysRowVersion = value;
            }
        }
        /// <summary>
        /// _SelectSQL converts SysRef to VARCHAR(150), matching this MaxLength.
        /// </summary>
        [Display(Name = "Sys Ref")][MaxLength(150)]
        public string SysRef
        {
            get
            {
                return _SysRef;
            }
            set
            {
                _SysRef = value;
            }
        }

        /// <summary>
        /// Represents the Model Name 
        /// </summary>
        public string _ModelName { get { return "DetentionRequestProcessing"; } }
        /// <summary>
        /// Represents the Table Name 
        /// </summary>
        public string _TableName { get { return "tbDetentionRequestProcessing"; } }
        /// <summary>
        /// Represents the select statement for the table
        /// </summary>
        public string _SelectSQL { get { return "SELECT CONVERT(BIGINT, [tbDetentionRequestProcessing].[SysRowVersion]) AS SysRowVersion, CONVERT(VARCHAR(150), [tbDetentionRequestProcessing].[SysRef]) AS SysRef, [EntryID], [DetentionRequestFK], [DetentionRequestProcessingActionFK], [ActionBy], [DateStarted], [DateCompleted], [Notes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted] FROM [dbo].[tbDetentionRequestProcessing] "; } }

        /// <summary>
        /// Convert object to an Url string, @see also ToStringUrl
        /// </summary>
        public override string ToString()
        {
            // Strips every "/null" marker and restores the "(!amp;" and "(!quot;" placeholders to
            // an ampersand and a double quote; parents are never expanded here.
            return ToStringUrlParameters(false).Replace("(!amp;", "&").Replace("(!quot;", "\"").Replace("/null", "");
        }

        /// <summary>
        /// Convert object to an Json string
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Expands parents by default. Beyond ToString's replacements, it turns ":0," into
            // ":null,", "___" into a space and "_-_" into a slash. These substitutions run over
            // the whole text, including Notes, SysRef and parent output.
            return ToStringUrlParameters(withParents).Replace("(!amp;", "&").Replace("(!quot;", "\"").Replace("/null", "").Replace(":0,",":null,").Replace("___", " ").Replace("_-_", "/");
        }

        /// <summary>
        /// Create url string parameters, @see also ToStringUrl
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each segment is "/Name" plus the value followed by "/null". A key below 1 is left
            // out entirely, while an empty nullable field yields "/Name/" with no marker. For
            // EntryID 7, DetentionRequestFK 3, action 2, ActionBy 5 and withParents false, the
            // text begins
            // "/null/EntryID7/null/DetentionRequestFK3/null/DetentionRequestProcessingActionFK2/null/ActionBy5/null/DateStarted".
            // With withParents true, the three key segments instead embed each parent's own
            // ToStringUrlParameters output, which triggers those lookups. Dates and numbers use
            // the current culture's ToString.
            return
                "/null" +
                      (EntryID < 1 ? "" : "/EntryID" + EntryID.ToString() + "/null")
                    + (DetentionRequestFK < 1 ? "" : !withParents
                                ? "/DetentionRequestFK" + DetentionRequestFK.ToString() + "/null"
                                : "/DetentionRequestDetentionRequestFK" + DetentionRequestDetentionRequestFK.ToStringUrlParameters(withParents) + "/null")
                    + (DetentionRequestProcessingActionFK < 1 ? "" : withParents
                                ? "/DetentionRequestProcessingActionDetentionRequestProcessingActionFK" + DetentionRequestProcessingActionDetentionRequestProcessingActionFK.ToStringUrlParameters(withParents) + "/null"
                                : "/DetentionRequestProcessingActionFK" + DetentionRequestProcessingActionFK.ToString() + "/null")
                    + (ActionBy < 1 ? "" : withParents
                                ? "/EmployeeActionBy" + EmployeeActionBy.ToStringUrlParameters(withParents) + "/null"
                                : "/ActionBy" + ActionBy.ToString() + "/null")
                       + "/DateStarted" + DateStarted.ToString() + "/null"
                       + (!DateCompleted.HasValue ? "/DateCompleted/" : "/DateCompleted" + DateCompleted.ToString() + "/null")
                       + (string.IsNullOrEmpty(Notes) ? "/Notes/" : "/Notes" + Notes + "/null")
                       + (!CreatedBy.HasValue ? "/CreatedBy/" : "/CreatedBy" + CreatedBy.ToString() + "/null")
                       + (!CreatedOn.HasValue ? "/CreatedOn/" : "/CreatedOn" + CreatedOn.ToString() + "/null")
                       + (!UpdatedBy.HasValue ? "/UpdatedBy/" : "/UpdatedBy" + UpdatedBy.ToString() + "/null")
                       + (!UpdatedOn.HasValue ? "/UpdatedOn/" : "/UpdatedOn" + UpdatedOn.ToString() + "/null")
                       + "/IsDeleted" + IsDeleted.ToString() + "/null"
                       + "/SysRowVersion" + SysRowVersion.ToString() + "/null"
                       + (string.IsNullOrEmpty(SysRef) ? "/SysRef/" : "/SysRef" + SysRef + "/null")
                       + "/null";

        }

        /// <summary>
        /// Convert object to an Url string
        /// </summary>
        public string ToStringUrl()
        {
            // Removes the "/null" markers but, unlike ToString, keeps the "(!amp;" and "(!quot;"
            // placeholders as they are.
            return ToStringUrlParameters(false).Replace("/null", "").Replace("/null", "").Replace("/null", "");

        }

        #region Assocations
        /// <summary>
        /// - Label: FK_tbDetentionRequestProcessing_tbDetentionRequest
        /// </summary>
        [InverseProperty("DetentionRequestProcessingDetentionRequestFKs")]
        [ForeignKey("DetentionRequestFK")]
        public virtual DetentionRequest DetentionRequestDetentionRequestFK
        {
            get
            {
                // Returns null without a lookup when the key is below 1. Otherwise it returns the
                // cached parent, or queries DTO.DetentionRequest_X with a filter such as
                // "EntryID3" and caches the first match. A lookup that finds nothing leaves the
                // field null, so the next read queries again.
                return DetentionRequestFK < 1 ? null :
                    _DetentionRequestDetentionRequestFK ??
                    (_DetentionRequestDetentionRequestFK = DTO.DetentionRequest_X("EntryID" + DetentionRequestFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// - Label: FK_tbDetentionRequestProcessing_tbDetentionRequestProcessingAction
        /// </summary>
        [InverseProperty("DetentionRequestProcessingDetentionRequestProcessingActionFKs")]
        [ForeignKey("DetentionRequestProcessingActionFK")]
        public virtual DetentionRequestProcessingAction DetentionRequestProcessingActionDetentionRequestProcessingActionFK
        {
            get
            {
                // Same lazy pattern as the request getter, keyed on
                // DetentionRequestProcessingActionFK with a filter such as "EntryID2".
                return DetentionRequestProcessingActionFK < 1 ? null :
                    _DetentionRequestProcessingActionDetentionRequestProcessingActionFK ??
                    (_DetentionRequestProcessingActionDetentionRequestProcessingActionFK = DTO.DetentionRequestProcessingAction_X("EntryID" + DetentionRequestProcessingActionFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// - Label: FK_tbDetentionRequestProcessing_tbEmployee
        /// </summary>
        [InverseProperty("DetentionRequestProcessingActionBys")]
        [ForeignKey("ActionBy")]
        public virtual Employee EmployeeActionBy
        {
            get
            {
                // Same lazy pattern for the employee held in ActionBy; serialising with parents
                // reads this getter and so may query once per instance.
                return ActionBy < 1 ? null :
                    _EmployeeActionBy ??
                    (_EmployeeActionBy = DTO.Employee_X("EntryID" + ActionBy.ToString()).FirstOrDefault());
            }
        }

        #endregion

        #region Custom Stored Procedures

        /// <summary>
        /// Label: SysDataSP - Override stored procedure for custom DTO implementations
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Label: 2 - returns all records
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the paging call from these arguments: procedure name, model name, and the
            // current user ID unquoted (defaulting to -1 without a session). Then come the session
            // ID through Utils.SingleQuotesExceptNull, the search text through Utils.valNull, and
            // page number and size in invariant culture. With default arguments the command ends
            // ", 1, 25".
            return "EXEC [" + SysDataSP + "] 'DetentionRequestProcessing', " +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(search) +
                ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Label: 3 - returns the first row based on the passed field key id
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Passes the key last, in invariant culture, so its digits do not depend on the thread
            // culture; this command carries no page arguments.
            return "EXEC [" + SysDataSP + "] 'DetentionRequestProcessing', " +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Label: 4 - returns the last row based on the passed field key id
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // For the same id and search, the command text has exactly the same shape and
            // arguments as RowFirst.
            return "EXEC [" + SysDataSP + "] 'DetentionRequestProcessing', " +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Label: 5 - returns the previous row based on the passed field key id
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same argument list as RowFirst, with id as the reference key and search passed
            // through Utils.valNull.
            return "EXEC [" + SysDataSP + "] 'DetentionRequestProcessing', " +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Label: 6 - returns the next row based on the passed field key id
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same argument list as RowFirst, with id as the reference key; the user and session
            // values are read from the session at call time.
            return "EXEC [" + SysDataSP + "] 'DetentionRequestProcessing', " +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") +
                ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                ", " + Utils.valNull(search) +
                ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
