/*
 * Maps one row of the goods issuance authorisation table to a model whose attributes drive form
 * validation and labels, and whose parent goods received note, customer and employee records are
 * fetched on first access and then kept in private fields. Serialisation builds one
 * query-string-style parameter text, and the other string forms rewrite its separators. Static
 * helpers return exec command text for a stored procedure, chosen through a shared static name, to
 * page through rows or step from a given id. The navigation properties and the child query pass
 * SQL text to DTO methods, while the static helpers only return text for a caller to run.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;
using Models = ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name is repeated in _TableName and _SelectSQL and inside the SQL text of other
    /// models' lookups, so a rename has to change every copy.
    /// </summary>
    [Table("tbGoodsIssuanceAuthorisation", Schema = "dbo")]
    public class GoodsIssuanceAuthorisation
    {
        /// <summary>
        /// These backing fields are hidden from the debugger's variable view, so only the public
        /// properties show; each property reads and writes its field with no other logic.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _GoodsReceivedNotesFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _AuthorisationDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedReturnDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _QuantityAuthorised;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _AuthorisedTo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AuthorisedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ApprovedBy;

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

        public GoodsIssuanceAuthorisation()
        {
        }

        /// <summary>
        /// The setter is public but the getter private, and the value is static, so setting it
        /// changes the procedure named by every navigation helper for all instances from then on.
        /// </summary>
        public static string SysDataSP { private get; set; } = "Sys_GoodsIssuanceAuthorisation_Data";

        /// <summary>
        /// An id below 1 counts as not yet saved: it is left out of the parameter string, and it
        /// still goes into the child issuance filter as it is.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get => _EntryID;
            set => _EntryID = value;
        }

        /// <summary>
        /// The ForeignKey names the navigation property below; a value below 1 makes that property
        /// return null without a query and leaves the key out of the parameter string.
        /// </summary>
        [Required]
        [Display(Name = "Goods Received Notes")]
        [ForeignKey("GoodsReceivedNotesGoodsReceivedNotesFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int GoodsReceivedNotesFK
        {
            get => _GoodsReceivedNotesFK;
            set => _GoodsReceivedNotesFK = value;
        }

        [Display(Name = "Authorisation Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        public DateTime AuthorisationDate
        {
            get => _AuthorisationDate;
            set => _AuthorisationDate = value;
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Expected Return Date")]
        public DateTime? ExpectedReturnDate
        {
            get => _ExpectedReturnDate;
            set => _ExpectedReturnDate = value;
        }

        /// <summary>
        /// Because the parameter builder tests for values below 1, a quantity of zero is left out
        /// of the serialised text, not written as 0.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Quantity Authorised")]
        [Required]
        public int QuantityAuthorised
        {
            get => _QuantityAuthorised;
            set => _QuantityAuthorised = value;
        }

        [Display(Name = "Authorised To")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int AuthorisedTo
        {
            get => _AuthorisedTo;
            set => _AuthorisedTo = value;
        }

        [Display(Name = "Authorised By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AuthorisedBy
        {
            get => _AuthorisedBy;
            set => _AuthorisedBy = value;
        }

        [Display(Name = "Approved By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy
        {
            get => _ApprovedBy;
            set => _ApprovedBy = value;
        }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes
        {
            get => _Notes;
            set => _Notes = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get => _CreatedBy;
            set => _CreatedBy = value;
        }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get => _CreatedOn;
            set => _CreatedOn = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get => _UpdatedBy;
            set => _UpdatedBy = value;
        }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get => _UpdatedOn;
            set => _UpdatedOn = value;
        }

        /// <summary>
        /// IsDeleted is written to the parameter string on every call, as True or False, whatever
        /// its value.
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get => _IsDeleted;
            set => _IsDeleted = value;
        }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get => _SysRowVersion;
            set => _SysRowVersion = value;
        }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get => _SysRef;
            set => _SysRef = value;
        }

        /// <summary>
        /// Fixed names and a base select whose alias downlinetable is the one that the child filter
        /// below refers to.
        /// </summary>
        public string _ModelName => "GoodsIssuanceAuthorisation";
        public string _TableName => "tbGoodsIssuanceAuthorisation";
        public string _SelectSQL => "select downlinetable.* from [tbGoodsIssuanceAuthorisation] downlinetable";

        public override string ToString()
        {
            // Example: parameters "?EntryID=5&QuantityAuthorised=3&" become
            // "EntryID5$QuantityAuthorised3$", since removing "=" joins each name to its value.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "$").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Worked trace: "?EntryID=5&Notes=ab&" loses "?", turns "&" into "$", escapes any
            // double quotes, turns "$" into "\",\"" and "=" into "\":\"", giving
            // EntryID":"5","Notes":"ab"," so a caller must add the leading quote and braces and
            // trim the trailing text. withParents defaults to true here, so parents are nested and
            // loaded.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "$")
                .Replace("\"", "\\\"").Replace("$", "\",\"").Replace("=", "\":\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present field adds "name=value&": ids below 1 and null or empty values are
            // skipped, while AuthorisationDate, IsDeleted and SysRowVersion are always written.
            // With withParents false a key is written as its raw id under a Name_EntryID label;
            // with true the parent's own parameter string is nested, which reads the navigation
            // property and may query the database. Dates use the current culture's default format.
            return "?" + ((EntryID < 1) ? "" : $"EntryID={EntryID}&")
                + ((GoodsReceivedNotesFK < 1) ? "" : (withParents == false) ? $"GoodsReceivedNotesGoodsReceivedNotesFK_EntryID={GoodsReceivedNotesFK}&" : $"GoodsReceivedNotesGoodsReceivedNotesFK={GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents)}&")
                + $"AuthorisationDate={AuthorisationDate.ToString()}&"
                + ((ExpectedReturnDate == null) ? "" : $"ExpectedReturnDate={ExpectedReturnDate.ToString()}&")
                + ((QuantityAuthorised < 1) ? "" : $"QuantityAuthorised={QuantityAuthorised}&")
                + ((AuthorisedTo < 1) ? "" : (withParents == false) ? $"CustomerAuthorisedTo_EntryID={AuthorisedTo}&" : $"CustomerAuthorisedTo={CustomerAuthorisedTo.ToStringUrlParameters(withParents)}&")
                + ((AuthorisedBy == null) ? "" : (withParents == false) ? $"EmployeeAuthorisedBy_EntryID={AuthorisedBy}&" : $"EmployeeAuthorisedBy={EmployeeAuthorisedBy.ToStringUrlParameters(withParents)}&")
                + ((ApprovedBy == null) ? "" : (withParents == false) ? $"EmployeeApprovedBy_EntryID={ApprovedBy}&" : $"EmployeeApprovedBy={EmployeeApprovedBy.ToStringUrlParameters(withParents)}&")
                + ((string.IsNullOrEmpty(Notes)) ? "" : $"Notes={Notes}&")
                + ((CreatedBy == null) ? "" : $"CreatedBy={CreatedBy}&")
                + ((CreatedOn == null) ? "" : $"CreatedOn={CreatedOn.ToString()}&")
                + ((UpdatedBy == null) ? "" : $"UpdatedBy={UpdatedBy}&")
                + ((UpdatedOn == null) ? "" : $"UpdatedOn={UpdatedOn.ToString()}&")
                + $"IsDeleted={IsDeleted}&"
                + $"SysRowVersion={SysRowVersion}&"
                + ((string.IsNullOrEmpty(SysRef)) ? "" : $"SysRef={SysRef}&");
        }

        /// <summary>
        /// Only the leading "?" is removed; the trailing "&amp;" after the last pair stays.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }

        public async virtual Task<ICollection<Models.GoodsIssuance>> GoodsIssuanceGoodsIssuanceAuthorisationFKs(string sqlFilter = "")
        {
            // The condition is appended to sqlFilter, so with the default empty filter the text
            // starts with " and"; EntryID is read when the method is called.
            return DTO.GoodsIssuance_X(sqlFilter + " and (downlinetable.[GoodsIssuanceAuthorisationFK] = " + EntryID + ")");
        }

        /// <summary>
        /// Cache for the parent note; it is filled by the property getter and never cleared.
        /// </summary>
        private Models.GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;

        [InverseProperty("GoodsIssuanceAuthorisationGoodsReceivedNotesFKs")]
        [ForeignKey("GoodsReceivedNotesFK")]
        public virtual Models.GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            get
            {
                // The ?? assignment runs the lookup once and stores the result, so later reads
                // reuse it; if the key is changed afterwards, the old parent is still returned.
                // When no row matches, the cache stays null and each later read queries again.
                return (GoodsReceivedNotesFK < 1) ? null : _GoodsReceivedNotesGoodsReceivedNotesFK = _GoodsReceivedNotesGoodsReceivedNotesFK ?? DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK.ToString()).FirstOrDefault();
            }
        }

        private Models.Customer _CustomerAuthorisedTo;

        [InverseProperty("GoodsIssuanceAuthorisationAuthorisedTos")]
        [ForeignKey("AuthorisedTo")]
        public virtual Models.Customer CustomerAuthorisedTo
        {
            get
            {
                // Same pattern as the note lookup: AuthorisedTo below 1 gives null, otherwise the
                // first tbCustomer row with that EntryID is fetched once and kept.
                return (AuthorisedTo < 1) ? null : _CustomerAuthorisedTo = _CustomerAuthorisedTo ?? DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + AuthorisedTo.ToString()).FirstOrDefault();
            }
        }

        private Models.Employee _EmployeeAuthorisedBy;

        [InverseProperty("GoodsIssuanceAuthorisationAuthorisedBys")]
        [ForeignKey("AuthorisedBy")]
        public virtual Models.Employee EmployeeAuthorisedBy
        {
            get
            {
                // This test is for null, not for below 1, so an AuthorisedBy of 0 still runs the
                // tbEmployee query, which may return null.
                return (AuthorisedBy == null) ? null : _EmployeeAuthorisedBy = _EmployeeAuthorisedBy ?? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + AuthorisedBy.ToString()).FirstOrDefault();
            }
        }

        private Models.Employee _EmployeeApprovedBy;

        [InverseProperty("GoodsIssuanceAuthorisationApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Models.Employee EmployeeApprovedBy
        {
            get
            {
                // Keeps its own cache apart from EmployeeAuthorisedBy, so even when both ids name
                // the same employee, each property runs its own query once.
                return (ApprovedBy == null) ? null : _EmployeeApprovedBy = _EmployeeApprovedBy ?? DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ApprovedBy.ToString()).FirstOrDefault();
            }
        }

        // SQL Functions and Stored Procedures
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The user id and session id are read from the current session on each call, and the
            // page values are formatted with the invariant culture so the digits do not depend on
            // the server locale; pageNo 2 with pageSize 25 ends the text with "@PageNo=2,
            // @PageSize=25".
            return "exec " + SysDataSP + " @GetALL=1" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=N" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
             + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @GetFirst=1" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @GetLast=1" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // The previous and next commands send the current row's id so the procedure can step
            // from it.
            return "exec " + SysDataSP + " @GetPrevious=1" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @GetNext=1" + ", @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=N" + Utils.valNull(search) + ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
