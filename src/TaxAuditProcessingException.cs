/*
 * Maps one row of the tbTaxAuditProcessingException table to an object and builds text from it.
 * Each column has a plain backing field and a property, and the property's attributes drive
 * validation, display labels and the key and foreign-key mapping. The two foreign keys can load
 * their parent TaxAudit and ExceptionType rows on first read, and those rows are then kept in
 * private fields. Several string forms are derived from one query-string builder,
 * ToStringUrlParameters. Static methods build EXEC statements for a stored procedure whose name is
 * held in shared static state, for paging and for moving between rows.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxAuditProcessingException", Schema = "dbo")]
    public class TaxAuditProcessingException
    {

        /// <summary>
        /// The backing fields are hidden from the debugger's variable view, so a maintainer
        /// inspecting an instance sees only the properties that wrap them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxAuditFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _ExceptionTypeFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateRaised;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateResolved;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ExceptionNotes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResolutionNotes;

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
        /// Cache for the parent TaxAudit row; it stays null until TaxAuditTaxAuditFK is first read
        /// with a TaxAuditFK of 1 or more.
        /// </summary>
        private TaxAudit _TaxAuditTaxAuditFK;

        /// <summary>
        /// Cache for the parent ExceptionType row, filled the same way from ExceptionTypeFK.
        /// </summary>
        private ExceptionType _ExceptionTypeExceptionTypeFK;

        public TaxAuditProcessingException()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every caller; the SysDataSP setter
        /// changes it for all later ALL and Row* calls.
        /// </summary>
        private static string _SysDataSP = "ERP_TaxAuditProcessingException_SELECT";

        /// <summary>
        /// Generated by the database as an identity, so a new unsaved object keeps the default 0
        /// here.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID
        {
            get => this._EntryID;
            set => this._EntryID = value;
        }


        [ForeignKey ("TaxAuditTaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Audit")]
        [Required]        
        public int TaxAuditFK
        {
            get { return _TaxAuditFK; }
            set { _TaxAuditFK = value; }
        }

       

        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Exception Type")]
        public int ExceptionTypeFK
        {
            get { return _ExceptionTypeFK; }
            set { _ExceptionTypeFK = value; }
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Date Raised")]
        [Required]
        public DateTime DateRaised
        {
            get { return _DateRaised; }
            set { _DateRaised = value; }
        }

        [Display(Name = "Date Resolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved
        {
            get { return _DateResolved; }
            set { _DateResolved = value; }
        }

        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Exception Notes")]
        public string ExceptionNotes
        {
            get { return _ExceptionNotes; }
            set { _ExceptionNotes = value; }
        }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]
        public string ResolutionNotes
        {
            get { return _ResolutionNotes; }
            set { _ResolutionNotes = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }


        public string _ModelName
        {
            get
            {
                return "TaxAuditProcessingException";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbTaxAuditProcessingException";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbTaxAuditProcessingException";
            }
        }

        public override string ToString()
        {
            // Builds on the query-string form: for EntryID 5 and TaxAuditFK 3 the output begins
            // "{EntryID5,TaxAuditFK3,", because "?" becomes "{", "&" becomes "," and every "=" is
            // removed.
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in order, so "&" has already been turned into "," before any
            // "^" becomes "&"; a "^" in a value therefore ends up as a literal "&". With
            // withParents true, each nested parent string starts with "?" and so opens its own "{"
            // block.
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ":")
                                                    .Replace("x-x-x", "'").Replace("|", "/").Replace("^", "&");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A foreign key below 1 drops its whole segment. With withParents true the key is
            // replaced by the parent's own parameter string, so a parent that cannot be loaded
            // would fail here. Null values, and empty strings, are written as the word "null",
            // while an EntryID below 1 gives an empty value ("EntryID=&"). Dates use the current
            // culture's ToString.
            return "?" + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "") + (TaxAuditFK < 1 ? "" : withParents ? "&TaxAuditTaxAuditFK=" + TaxAuditTaxAuditFK.ToStringUrlParameters(withParents) + "&" : "&TaxAuditFK=" + TaxAuditFK.ToString() + "") + (ExceptionTypeFK < 1 ? "" : withParents ? "&ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "&ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "") + "&DateRaised=" + (DateRaised.ToString() + "") + "&DateResolved=" + (DateResolved == null ? "null" : DateResolved.ToString() + "") + "&ExceptionNotes=" + (string.IsNullOrEmpty(ExceptionNotes) ? "null" : ExceptionNotes + "") + "&ResolutionNotes=" + (string.IsNullOrEmpty(ResolutionNotes) ? "null" : ResolutionNotes + "") + "&CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString() + "") + "&CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString() + "") + "&UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString() + "") + "&UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString() + "") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + (SysRowVersion.ToString() + "") + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef + "") + "&"
        ;

        }


        public string ToStringUrl()
        {
            // Only "?" and "&" are removed and the "=" signs stay, so fields run together, as in
            // "EntryID=5TaxAuditFK=3DateRaised=…".
            return ToStringUrlParameters().Replace("?", "")
                                          .Replace("&", "");
        }

        [InverseProperty("TaxAuditProcessingExceptionTaxAuditFKs")]
        [ForeignKey("TaxAuditFK")]
        public virtual TaxAudit TaxAuditTaxAuditFK
        {
            get
            {
                // A key of 0 or less means no parent, so null is returned without a query.
                if (this.TaxAuditFK >= 1)
                {
                    // The lookup runs only while the cache is null, and FirstOrDefault takes the
                    // first row returned. If no row matches, the cache stays null and the query is
                    // built and run again on the next read.
                    return this._TaxAuditTaxAuditFK ?? (this._TaxAuditTaxAuditFK = DTO.TaxAudit_X("SELECT * FROM tbTaxAudit WHERE EntryID=" + this.TaxAuditFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }

        [InverseProperty("TaxAuditProcessingExceptionExceptionTypeFKs")]
        [ForeignKey("ExceptionTypeFK")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same rule as TaxAuditTaxAuditFK: no lookup for keys below 1.
                if (this.ExceptionTypeFK >= 1)
                {
                    // Caches the first ExceptionType row returned for this key; a missing row
                    // leaves the cache null, so the lookup repeats on the next read.
                    return this._ExceptionTypeExceptionTypeFK ?? (this._ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK.ToString()).FirstOrDefault());
                }
                else return null;
            }
        }
    


        static public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // For search "", page 2 and size 25 the command ends with ",@PageNo=2,@PageSize=25".
            // The numbers are formatted with the invariant culture, so the digits do not change
            // with the server's locale. The user and session values are read from the current
            // session on every call.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchText=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        static public string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchText=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

        static public string RowLast(int id, string search = "")
        {
            // Ends with ",@RowLast=" and the id, formatted with the invariant culture.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchText=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

        static public string RowPrevious(int id, string search = "")
        {
            // Ends with ",@RowPrevious=" and the id; the search text is passed in the same way as
            // in ALL.
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchText=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

        static public string RowNext(int id, string search = "")
        {
            // Ends with ",@RowNext=" and the id; for id 42 the command ends ",@RowNext=42".
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchText=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }


    }

    
}
