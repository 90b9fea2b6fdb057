/*
 * Maps one row of the tbTaxRegistrationProcessing table onto a model that carries validation and
 * display attributes for MVC forms, writes itself out as brace-delimited key/value text, and
 * builds stored-procedure calls that list rows or step through them. ToString, ToStringJson and
 * ToStringUrl all start from ToStringUrlParameters and only strip or rewrite characters of its
 * output. The three navigation properties load a related row through DTO on first access and keep
 * it in a private field, so later reads reuse that object. The static SysDataSP name is shared by
 * every instance and by every query-building method.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxRegistrationProcessing", Schema = "dbo")]
    public class TaxRegistrationProcessing
    {
        /// <summary>
        /// Sets nothing, so a new instance starts with EntryID 0, both dates at DateTime.MinValue,
        /// IsDeleted false and every nullable or string member null.
        /// </summary>
        public TaxRegistrationProcessing()
        {

        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        /// <summary>
        /// The database assigns the value on insert, so it stays 0 until the row is saved, and
        /// ToStringUrlParameters then writes it as an empty string.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get => _EntryID; set => _EntryID = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _TaxRegistrationFK;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Tax Registration")]
        [ForeignKey("CustomerTaxAuthorityTaxRegistrationFK")]
        public int TaxRegistrationFK { get => _TaxRegistrationFK; set => _TaxRegistrationFK = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _TaxRegistrationProcessingActionFK;
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Tax Registration Processing Action")]
        public int TaxRegistrationProcessingActionFK { get => _TaxRegistrationProcessingActionFK; set => _TaxRegistrationProcessingActionFK = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _ActionBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Action By")]
        public int ActionBy { get => _ActionBy; set => _ActionBy = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime _DateStarted;
        /// <summary>
        /// DisplayFormat also applies in edit mode, so edit fields show and expect the dd-MMM-yyyy
        /// pattern, for example 05-Mar-2021.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started")]
        [Required]
        public DateTime DateStarted { get => _DateStarted; set => _DateStarted = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateCompleted;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Completed")]
        public DateTime? DateCompleted { get => _DateCompleted; set => _DateCompleted = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get => _Notes; set => _Notes = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get => _SysRef; set => _SysRef = value; }

        /// <summary>
        /// Cache fields for the three navigation properties below; each is filled on first read and
        /// is not cleared when its key property changes.
        /// </summary>
        CustomerTaxAuthority _CustomerTaxAuthorityTaxRegistrationFK;
        TaxRegistrationProcessingAction _TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK;
        Employee _EmployeeActionBy;

        public string _ModelName => nameof(TaxRegistrationProcessing);
        public string _TableName => "tbTaxRegistrationProcessing";
        /// <summary>
        /// Lists only the fourteen mapped columns, in the order they are declared, with no WHERE
        /// clause; the trailing auto-properties are not selected.
        /// </summary>
        public string _SelectSQL => @"SELECT tbTaxRegistrationProcessing.EntryID, tbTaxRegistrationProcessing.TaxRegistrationFK, tbTaxRegistrationProcessing.TaxRegistrationProcessingActionFK, tbTaxRegistrationProcessing.ActionBy, tbTaxRegistrationProcessing.DateStarted, tbTaxRegistrationProcessing.DateCompleted, tbTaxRegistrationProcessing.Notes, tbTaxRegistrationProcessing.CreatedBy, tbTaxRegistrationProcessing.CreatedOn, tbTaxRegistrationProcessing.UpdatedBy, tbTaxRegistrationProcessing.UpdatedOn, tbTaxRegistrationProcessing.IsDeleted, tbTaxRegistrationProcessing.SysRowVersion, tbTaxRegistrationProcessing.SysRef FROM tbTaxRegistrationProcessing";

        /// <summary>
        /// Strips every double quote, so a record with EntryID 7 and TaxRegistrationFK 3 begins
        /// {EntryID:7,TaxRegistrationFK:3, and an unsaved one begins {EntryID:,.
        /// </summary>
        public override string ToString() => ToStringUrlParameters(false).Replace("{\"", "{").Replace("\"}", "}").Replace("\"", "");
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so the related objects' own text is nested in place of
            // the three key values; the extra replacements only rewrite the '/Date(...)/' wrapping
            // and quoting that ToStringUrlParameters emits.
            return ToStringUrlParameters(withParents).Replace("{\"", "{").Replace("\"}", "}").Replace("'new ", "new ").Replace("('/Date", "\" ").Replace(@"')", @""" ");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Key properties below 1 are left out entirely, except EntryID, which becomes
            // "EntryID":"" so the key is always present. Empty strings and missing nullable values
            // become null, dates are wrapped as '/Date(value)/' using DateTime.ToString, and the
            // output therefore depends on the current culture's date format.
            return "{" +
                    (EntryID < 1 ? "\"EntryID\":\"\"" : "\"EntryID\":\"" + EntryID.ToString() + "\"") +
                    (TaxRegistrationFK < 1 ? "" : (withParents ? ",\"TaxRegistrationFK\":\"" + CustomerTaxAuthorityTaxRegistrationFK.ToStringUrlParameters(withParents) : ",\"TaxRegistrationFK\":\"" + TaxRegistrationFK.ToString() + "\"")) +
                    (TaxRegistrationProcessingActionFK < 1 ? "" : (withParents ? ",\"TaxRegistrationProcessingActionFK\":\"" + TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK.ToStringUrlParameters(withParents) : ",\"TaxRegistrationProcessingActionFK\":\"" + TaxRegistrationProcessingActionFK.ToString() + "\"")) +
                    (ActionBy < 1 ? "" : (withParents ? ",\"ActionBy\":\"" + EmployeeActionBy.ToStringUrlParameters(withParents) : ",\"ActionBy\":\"" + ActionBy.ToString() + "\"")) +
                    ",\"DateStarted\":'/Date(" + DateStarted.ToString() + ")/'" +
                    (DateCompleted == null ? ",\"DateCompleted\":null" : (",\"DateCompleted\":'/Date(" + DateCompleted.ToString() + ")/'")) +
                    (string.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : (",\"Notes\":\"" + Notes + "\"")) +
                    (!CreatedBy.HasValue ? ",\"CreatedBy\":null" : (",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")) +
                    (!CreatedOn.HasValue ? ",\"CreatedOn\":null" : (",\"CreatedOn\":'/Date(" + CreatedOn.ToString() + ")/'")) +
                    (!UpdatedBy.HasValue ? ",\"UpdatedBy\":null" : (",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")) +
                    (!UpdatedOn.HasValue ? ",\"UpdatedOn\":null" : (",\"UpdatedOn\":'/Date(" + UpdatedOn.ToString() + ")/'")) +
                    ",\"IsDeleted\":\"" + IsDeleted.ToString() +
                    "\",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\"" +
                    (string.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : (",\"SysRef\":\"" + SysRef + "\"")) +
                    "}";
        }
        public string ToStringUrl()
        {
            // Drops braces and double quotes, so with EntryID 7 the text starts
            // EntryID:7,TaxRegistrationFK:... and the single quotes around dates remain.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure name for every instance and every
        /// thread that builds a query afterwards.
        /// </summary>
        static string _SysDataSP = ErpWeb.Services.MyCode.Consts.SysDataSP;
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        /// <summary>
        /// Each call carries the session's user entry ID and session ID, the mode '0', the table
        /// name, the search value passed through Utils.valNull, then the page number and page size;
        /// pageNo 2 with pageSize 25 ends the call with '2', '25'. Numbers use the invariant
        /// culture so digit formatting does not depend on the server locale.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '0', 'tbTaxRegistrationProcessing', " + Utils.valNull(search) + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same call and differ only in the
        /// mode value, '1' to '4'; all four send '0' in both paging slots and add the id as an
        /// eighth argument.
        /// </summary>
        public static string RowFirst(int id, string search = "") => "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '1', 'tbTaxRegistrationProcessing', " + Utils.valNull(search) + ", '0', '0', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        public static string RowLast(int id, string search = "") => "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '2', 'tbTaxRegistrationProcessing', " + Utils.valNull(search) + ", '0', '0', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        public static string RowPrevious(int id, string search = "") => "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '3', 'tbTaxRegistrationProcessing', " + Utils.valNull(search) + ", '0', '0', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        public static string RowNext(int id, string search = "") => "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', '4', 'tbTaxRegistrationProcessing', " + Utils.valNull(search) + ", '0', '0', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";

        /// <summary>
        /// Returns null without a query when the key is below 1; otherwise the first read runs a
        /// SELECT by EntryID through DTO and caches the first row. When no row matches, the null
        /// result is not stored, so every later read runs the query again.
        /// </summary>
        [ForeignKey("TaxRegistrationFK")]
        [InverseProperty("TaxRegistrationProcessingTaxRegistrationFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityTaxRegistrationFK => TaxRegistrationFK < 1 ? null : (_CustomerTaxAuthorityTaxRegistrationFK ?? (_CustomerTaxAuthorityTaxRegistrationFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + TaxRegistrationFK).FirstOrDefault()));
        /// <summary>
        /// Loads and caches in the same way as the property above, using
        /// TaxRegistrationProcessingActionFK against tbTaxRegistrationProcessingAction.
        /// </summary>
        [InverseProperty("TaxRegistrationProcessingTaxRegistrationProcessingActionFKs")]
        [ForeignKey("TaxRegistrationProcessingActionFK")]
        public virtual TaxRegistrationProcessingAction TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK => TaxRegistrationProcessingActionFK < 1 ? null : (_TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK ?? (_TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK = DTO.TaxRegistrationProcessingAction_X("SELECT * FROM tbTaxRegistrationProcessingAction WHERE EntryID = " + TaxRegistrationProcessingActionFK).FirstOrDefault()));
        /// <summary>
        /// Loads and caches in the same way, looking up ActionBy in tbEmployee;
        /// ToStringUrlParameters reads it when withParents is true.
        /// </summary>
        [ForeignKey("ActionBy")]
        [InverseProperty("TaxRegistrationProcessingActionBys")]
        public virtual Employee EmployeeActionBy => ActionBy < 1 ? null : (_EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ActionBy).FirstOrDefault()));
        // Columns BusinessLogic.LicensedActivityRate-TaxRegistrationProcessing.cs and BusinessLogic.TaxAuditProcessingException-TaxRegistrationProcessing.cs reads on TaxRegistrationProcessing.
        public DateTime DateRaised { get; set; }
        public DateTime? DateResolved { get; set; }
        /// <summary>
        /// None of these auto-properties appear in _SelectSQL or in the text written by
        /// ToStringUrlParameters. The amount and date-like members here are plain strings, so this
        /// class does no numeric or date parsing on them.
        /// </summary>
        public string DeclarationPeriod { get; set; }
        public string DeletedBy { get; set; }
        public string DeletedOn { get; set; }
        public string DocumentAmount { get; set; }
        public string DueDate { get; set; }
        public string ElectronicFilingFK { get; set; }
        public string ExceptionNotes { get; set; }
        /// <summary>
        /// Non-nullable, so a new instance starts at 0 rather than null, unlike the string members
        /// around it.
        /// </summary>
        public int ExceptionTypeFK { get; set; }
        public string ExemptedAmount { get; set; }
        public string NontaxableAmount { get; set; }
        public string PenalDueDate { get; set; }
        public string PostingChartFK { get; set; }
        public string PrincipalAmount { get; set; }
        public DateTime ProcessingDate { get; set; }
        public string ProcessingPeriodYear { get; set; }
        public string ResolutionNotes { get; set; }
        public string TaxAmount { get; set; }
        public string TaxableAmount { get; set; }
        public string TaxationFK { get; set; }
        public string TransactionTypeFK { get; set; }
        // Columns BusinessLogic.LicensedActivityRate-TaxRegistrationProcessing.cs reads on TaxRegistrationProcessing.
        public int? Partner_JFK { get; set; }
    }
}
