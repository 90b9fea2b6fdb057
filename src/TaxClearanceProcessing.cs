/*
 * Maps one row of dbo.tbTaxClearanceProcessing and carries the validation and display attributes
 * that MVC forms use for it. Scalar columns sit in private backing fields behind plain properties.
 * The three parent records are loaded on first read through DTO with a query by EntryID, then kept
 * in cache fields. ToStringUrlParameters builds one query-string form of the row, which ToString,
 * ToStringJson and ToStringUrl each rewrite. The static methods build request strings that start
 * with the stored-procedure name held in SysDataSP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbTaxClearanceProcessing", Schema = "dbo")]
    public partial class TaxClearanceProcessing
    {
        /// <summary>
        /// Adds no setup, so every key starts at 0 and every navigation property returns null until
        /// its key is set to 1 or more.
        /// </summary>
        public TaxClearanceProcessing()
        {
        }

        #region variables and properties
        /// <summary>
        /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, so
        /// only the public properties show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxClearanceFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxClearanceProcessingActionFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ActionBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Cache fields for the lazily loaded parents. They are filled on the first read of the
        /// matching navigation property and are not reset when the key changes later.
        /// </summary>
        private TaxClearance _TaxClearanceTaxClearanceFK;
        private TaxClearanceProcessingAction _TaxClearanceProcessingActionTaxClearanceProcessingActionFK;
        private Employee _EmployeeActionBy;

        /// <summary>
        /// Static, so one value is shared by all instances. It is settable from anywhere but
        /// readable only inside this class, where ALL and the Row methods put it at the start of
        /// each request string.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spTaxClearanceProcessingGetData";

        /// <summary>
        /// Identity means the database assigns the value. ToStringUrlParameters leaves it out while
        /// it is below 1, such as the default 0.
        /// </summary>
        [Key]                               // primary key
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        /// <summary>
        /// ForeignKey names the navigation property TaxClearanceTaxClearanceFK. A value below 1
        /// makes that property return null without querying.
        /// </summary>
        [Required]                          // mandatory in the data model
        [Display(Name = "Tax Clearance")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("TaxClearanceTaxClearanceFK")]
        public int TaxClearanceFK { get { return _TaxClearanceFK; } set { _TaxClearanceFK = value; } }
        /// <summary>
        /// This RegularExpression attribute is the first of the attributes that follow. It applies
        /// to TaxClearanceProcessingActionFK, not to the property above it.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        [Required]                          // mandatory in the data model
        [Display(Name = "Tax Clearance Processing Action")]
        public int TaxClearanceProcessingActionFK { get { return _TaxClearanceProcessingActionFK; } set { _TaxClearanceProcessingActionFK = value; } }
        [Required]                          // mandatory in the data model
        [Display(Name = "Action By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }

        /// <summary>
        /// Not nullable, so ToStringUrlParameters always writes it, even when it holds
        /// DateTime.MinValue. It uses the current culture's default date format, not the display
        /// format given here.
        /// </summary>
        [Required]                          // mandatory in the data model
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Completed")]
        public DateTime? DateCompleted { get { return _DateCompleted; } set { _DateCompleted = value; } }
        /// <summary>
        /// MaxLength(150) is enforced only by validation. ToStringUrlParameters inserts the text as
        /// it is, so any '&amp;', '=' or '?' in it mixes with the separators.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        [Required]                          // mandatory in the data model
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// HiddenInput makes MVC editor templates render this as a hidden field. Posting a form
        /// therefore sends the value back with the other fields.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        // Columns read by CRUD.TaxClearanceProcessing.cs that no file declared.
        public string FromDate { get; set; }
        /// <summary>
        /// These auto-properties have no attributes and no backing fields. ToStringUrlParameters
        /// does not write any of them, so the text forms of the row leave them out.
        /// </summary>
        public string CompanyName { get; set; }
        public int EmployeeID { get; set; }
        public string Employee_Name { get; set; }
        public string ActualEndingDate { get; set; }
        public string ExpectedEndingDate { get; set; }
        public string Status { get; set; }
        public bool IsActive { get; set; }

        public string _ModelName
        {
            // Returns a fixed string. It has no "tb" prefix, unlike the name given in the Table
            // attribute.
            get { return "TaxClearanceProcessing"; }
        }
        public string _TableName
        {
            get { return "TaxClearanceProcessing"; }
        }
        public string _SelectSQL
        {
            // Returns a literal rather than SysDataSP, so assigning SysDataSP does not change this
            // value.
            get { return "spTaxClearanceProcessingGetData"; }
        }

        public override string ToString()
        {
            // Uses withParents false, so no parent braces are produced. The replacements then only
            // touch braces and question marks inside Notes or SysRef, and the leading "?" is
            // dropped.
            return ToStringUrlParameters()
                .Replace("{", "[").Replace("}", "]")
                .Replace("?", "");
        }
        /// <summary>
        /// With withParents true, each parent with a key of 1 or more is nested in braces. Those
        /// braces then become brackets, '=' becomes ':' and True/False become lowercase. For
        /// example "?EntryID=5&amp;IsDeleted=False&amp;" becomes
        /// "?EntryID:5&amp;IsDeleted:false&amp;".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "[").Replace("}", "]")   // from Json FK objects
                .Replace("=", ":")
                .Replace("False", "false").Replace("True", "true");
        }
        /// <summary>
        /// Optional values are skipped when null or empty, and keys are skipped when below 1.
        /// DateStarted, IsDeleted and SysRowVersion are always written. With parents, a parent's
        /// whole string goes inside "{...}" in place of the key. For EntryID=5, TaxClearanceFK=3
        /// and the other keys 0, the result is
        /// "?EntryID=5&amp;TaxClearanceFK=3&amp;DateStarted=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (TaxClearanceFK < 1 ? "" : (withParents ? "TaxClearanceTaxClearanceFK={" + TaxClearanceTaxClearanceFK.ToStringUrlParameters(withParents) + "}" : ("TaxClearanceFK=" + TaxClearanceFK.ToString() + "&"))) +
                (TaxClearanceProcessingActionFK < 1 ? "" : (withParents ? "TaxClearanceProcessingActionTaxClearanceProcessingActionFK={" + TaxClearanceProcessingActionTaxClearanceProcessingActionFK.ToStringUrlParameters(withParents) + "}" : ("TaxClearanceProcessingActionFK=" + TaxClearanceProcessingActionFK.ToString() + "&"))) +
                (ActionBy < 1 ? "" : (withParents ? "EmployeeActionBy={" + EmployeeActionBy.ToStringUrlParameters(withParents) + "}" : ("ActionBy=" + ActionBy.ToString() + "&"))) +
                "DateStarted=" + DateStarted.ToString() + "&" +
                (!DateCompleted.HasValue ? "" : "DateCompleted=" + DateCompleted.ToString() + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }
        /// <summary>
        /// Removes every question mark and ampersand, so "?EntryID=5&amp;" becomes
        /// "EntryID=5". The fields run together, and the result cannot be split back into
        /// fields.
        /// </summary>
        public string ToStringUrl() // parameters for Url
        {
            return ToStringUrlParameters()
                .Replace("?", "").Replace("&", ""); // remove all
        }
        #endregion
        #region virtual models
        // 1-FK model
        [ForeignKey("TaxClearanceFK")]
        [InverseProperty("TaxClearanceProcessingTaxClearanceFKs")]
        public virtual TaxClearance TaxClearanceTaxClearanceFK
        {
            // Returns null for a key below 1, otherwise the cached parent. Without a cached parent
            // it queries once by EntryID. If no row matches, FirstOrDefault gives null, nothing is
            // cached and the next read queries again.
            get { return TaxClearanceFK < 1 ? null : _TaxClearanceTaxClearanceFK != null ? _TaxClearanceTaxClearanceFK : (_TaxClearanceTaxClearanceFK = DTO.TaxClearance_X("SELECT * FROM tbTaxClearance WHERE EntryID=" + TaxClearanceFK.ToString()).FirstOrDefault()); }
        }
        // 1-FK model
        [ForeignKey("TaxClearanceProcessingActionFK")]
        [InverseProperty("TaxClearanceProcessingTaxClearanceProcessingActionFKs")]
        public virtual TaxClearanceProcessingAction TaxClearanceProcessingActionTaxClearanceProcessingActionFK
        {
            // Same lazy load and cache rule as TaxClearanceTaxClearanceFK, here reading
            // tbTaxClearanceProcessingAction by TaxClearanceProcessingActionFK.
            get { return TaxClearanceProcessingActionFK < 1 ? null : _TaxClearanceProcessingActionTaxClearanceProcessingActionFK != null ? _TaxClearanceProcessingActionTaxClearanceProcessingActionFK : (_TaxClearanceProcessingActionTaxClearanceProcessingActionFK = DTO.TaxClearanceProcessingAction_X("SELECT * FROM tbTaxClearanceProcessingAction WHERE EntryID=" + TaxClearanceProcessingActionFK.ToString()).FirstOrDefault()); }
        }
        // 1-FK model
        [ForeignKey("ActionBy")]
        [InverseProperty("TaxClearanceProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            // Same lazy load and cache rule, reading tbEmployee by ActionBy. A null result is not
            // cached.
            get { return ActionBy < 1 ? null : _EmployeeActionBy != null ? _EmployeeActionBy : (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault()); }
        }
        #endregion
        #region StaticFunctions

        /// <summary>
        /// Builds a string and does not run it. The session's user id and session id are inserted
        /// unencoded, and only the search text is URL-encoded. The numbers use the invariant
        /// culture, so pageNo=2 and pageSize=25 end the string with
        /// "&amp;Criteria=2&amp;PageSize=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return TaxClearanceProcessing.SysDataSP +
                    "?search=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&pageNo=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&pageSize=" + HttpUtility.UrlEncode(Utils.valNull(search)) + // convert empty string to null
                    "&Criteria=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Has the same prefix as ALL. In place of paging it adds "Table=RowFirst" and passes id as
        /// Criteria. RowLast, RowPrevious and RowNext differ only in that Table value.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return TaxClearanceProcessing.SysDataSP +
                    "?search=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&pageNo=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&pageSize=" + HttpUtility.UrlEncode(Utils.valNull(search)) + // convert empty string to null
                    "&Table=RowFirst" +
                    "&Criteria=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return TaxClearanceProcessing.SysDataSP +
                    "?search=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&pageNo=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&pageSize=" + HttpUtility.UrlEncode(Utils.valNull(search)) + // convert empty string to null
                    "&Table=RowLast" +
                    "&Criteria=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return TaxClearanceProcessing.SysDataSP +
                    "?search=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&pageNo=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&pageSize=" + HttpUtility.UrlEncode(Utils.valNull(search)) + // convert empty string to null
                    "&Table=RowPrevious" +
                    "&Criteria=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Builds the same string as RowPrevious except that Table is RowNext. The id is formatted
        /// with the invariant culture, so it has no group separators.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return TaxClearanceProcessing.SysDataSP +
                "?search=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "&pageNo=" + Utils.GetSessionValue(Sessions.SessionID) +
                    "&pageSize=" + HttpUtility.UrlEncode(Utils.valNull(search)) + // convert empty string to null
                    "&Table=RowNext" +
                    "&Criteria=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
