/*
 * Maps one row of tbDefendantCounsel: a link between a case defendant and a counsel, with start
 * and stop dates, a lead-counsel flag, and audit and row-version columns. Each column is a plain
 * property over a hidden backing field, with attributes for MVC validation, display and the table
 * mapping. Two parent properties load the related CaseDefendant and LicensedCustomer through DTO
 * on first read and cache them. The ToString family serialises the row and can nest those parents.
 * Static helpers build Exec strings for one stored procedure named by SysDataSP, passing an action
 * name, the session's user and session ids, a search value, and either paging values or a row id.
 */
using System.Linq;
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Collections.Generic;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.FcStrings;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbDefendantCounsel", Schema = "dbo")]
    public partial class DefendantCounsel {
#region   "DefendantCounsel_AllFieldDeclaration"
        /// <summary>
        /// Backing fields are hidden from the debugger, so the debugger shows only the matching
        /// properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CaseDefendantFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CounselFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsLeadCounsel;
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
#endregion
#region   "DefendantCounsel_PropertiesForTable"
#region     "DefendantCounsel_PropertiesForTable_NonPrimitiveTypes"
#endregion
#region     "DefendantCounsel_PropertiesForTable_PrimitiveTypes"
        /// <summary>
        /// Identity key assigned by the database; a value below 1 is treated as not yet saved, so
        /// ToStringUrlParameters leaves it out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get => _EntryID; set => _EntryID = value; }
        /// <summary>
        /// The ForeignKey attribute names the navigation property CaseDefendantCaseDefendantFK,
        /// which is the one that lazily loads this parent.
        /// </summary>
        [Display(Name = "Case Defendant")]
        [ForeignKey("CaseDefendantCaseDefendantFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CaseDefendantFK { get => _CaseDefendantFK; set => _CaseDefendantFK = value; }
        /// <summary>
        /// The counsel is loaded as a LicensedCustomer through LicensedCustomerCounselFK below.
        /// </summary>
        [Display(Name = "Counsel")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CounselFK { get => _CounselFK; set => _CounselFK = value; }
        /// <summary>
        /// Date-only input shown as dd-MMM-yyyy in both display and edit mode.
        /// </summary>
        [Display(Name = "Date Started")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        public DateTime DateStarted { get => _DateStarted; set => _DateStarted = value; }
        /// <summary>
        /// Null means the counsel is still active on the case; ToStringUrlParameters omits it when
        /// null.
        /// </summary>
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get => _DateStopped; set => _DateStopped = value; }
        [Display(Name = "Lead Counsel?")]
        [Required]
        public bool IsLeadCounsel { get => _IsLeadCounsel; set => _IsLeadCounsel = value; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }
        /// <summary>
        /// Flag column kept on the row rather than removing it; it is always written by
        /// ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }
        /// <summary>
        /// HiddenInput keeps the row version in the form, so it comes back on post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }
        /// <summary>
        /// Limited to 150 characters and omitted from serialisation when null or empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get => _SysRef; set => _SysRef = value; }
#endregion
#endregion

#region     "DefendantCounsel_StandardProperties"
        /// <summary>
        /// Fixed names used to refer to this model and its table by string.
        /// </summary>
        public string _ModelName { get { return "DefendantCounsel"; } }
        public string _TableName { get { return "tbDefendantCounsel"; } }
        public const string TABLENAME = "tbDefendantCounsel"; // the table, for CRUD.ComplaintType-DefendantCounsel.cs
        /// <summary>
        /// Reads go through the view vDefendantCounsel, while _TableName names the base table.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vDefendantCounsel]"; } }
#endregion

#region     "DefendantCounsel_ToStrings"
        /// <summary>
        /// Escapes opening braces and double closing braces as %7b and %7d%7d, then drops any
        /// closing brace left, so parents are never nested (withParents is false).
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("{", "%7b").Replace("}}", "%7d%7d").Replace("}", ""); }
        /// <summary>
        /// Nests parent rows by default and also percent-encodes square brackets and newlines,
        /// unlike ToString.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "%7b").Replace("}}", "%7d%7d").Replace("[", "%5b").Replace("]", "%5d").Replace("\n", "%0a"); }
        /// <summary>
        /// Builds a brace-wrapped list in which every entry starts with a comma, so the text right
        /// after the opening brace is ", ".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Keys below 1 and null or empty optional values are skipped, and date and string
            // values are wrapped in &quot;, with dates formatted by the current culture. For
            // example, EntryID=5 with both FKs 0 and no optional values gives "{, EntryID=5,
            // DateStarted=&quot;…&quot;, IsLeadCounsel=False, IsDeleted=False, SysRowVersion=0}".
            // With withParents, each FK entry becomes the parent's own brace-wrapped text followed
            // by "}}", which also loads the parent.
            return
                "{" +
                    (EntryID < 1 ? "" : ", EntryID=" + EntryID.ToString() + "") +
                    (CaseDefendantFK < 1 ? "" : withParents ? ", CaseDefendantFK=" + CaseDefendantCaseDefendantFK.ToStringUrlParameters(withParents) + "}}" : ", CaseDefendantFK=" + CaseDefendantFK.ToString() + "") +
                    (CounselFK < 1 ? "" : withParents ? ", CounselFK=" + LicensedCustomerCounselFK.ToStringUrlParameters(withParents) + "}}" : ", CounselFK=" + CounselFK.ToString() + "") +
                    ", DateStarted=&quot;" + DateStarted.ToString() + "&quot;" +
                    (DateStopped == null ? "" : ", DateStopped=&quot;" + DateStopped.ToString() + "&quot;") +
                    ", IsLeadCounsel=" + IsLeadCounsel.ToString() + "" +
                    (CreatedBy == null ? "" : ", CreatedBy=" + CreatedBy.ToString() + "") +
                    (CreatedOn == null ? "" : ", CreatedOn=&quot;" + CreatedOn.ToString() + "&quot;") +
                    (UpdatedBy == null ? "" : ", UpdatedBy=" + UpdatedBy.ToString() + "") +
                    (UpdatedOn == null ? "" : ", UpdatedOn=&quot;" + UpdatedOn.ToString() + "&quot;") +
                    ", IsDeleted=" + IsDeleted.ToString() + "" +
                    ", SysRowVersion=" + SysRowVersion.ToString() + "" +
                    (string.IsNullOrEmpty(SysRef) ? "" : ", SysRef=&quot;" + SysRef + "&quot;") +
                "}";
        }
        /// <summary>
        /// Removes all braces, leaving a comma-led key=value list such as ", EntryID=5, …".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("{", "").Replace("}}", "").Replace("}", ""); }
#endregion

#region      "DefendantCounsel_Collections"
        //References where FK in related
        public virtual async System.Threading.Tasks.Task<ICollection<CaseFiling>> CaseFilingFiledByDefendantFKs(string sqlFilter = "")
        {
            // An empty filter falls back to the fcString entry keyed
            // "DefendantCounselFiledByDefendantFK"; any other filter is passed to DTO.CaseFiling
            // as given.
            return await DTO.CaseFiling(sqlFilter == "" ? fcString("DefendantCounselFiledByDefendantFK") : sqlFilter);
        }
#endregion

#region      "DefendantCounsel_Parents"
        /// <summary>
        /// Returns null when CaseDefendantFK is below 1. Otherwise the first read runs the query
        /// and caches the first row. If no row comes back, the cache stays null and the next read
        /// queries again.
        /// </summary>
        [ForeignKey("CaseDefendantFK")]
        [InverseProperty("DefendantCounselCaseDefendantFKs")]
        public virtual CaseDefendant CaseDefendantCaseDefendantFK { get { return CaseDefendantFK < 1 ? null : (_CaseDefendantCaseDefendantFK == null ? _CaseDefendantCaseDefendantFK = DTO.CaseDefendant_X("SELECT * FROM tbCaseDefendant WHERE EntryID=" + CaseDefendantFK.ToString()).FirstOrDefault() : _CaseDefendantCaseDefendantFK); } }
        /// <summary>
        /// The cache is not cleared when CaseDefendantFK changes, so a later read still returns the
        /// parent loaded first.
        /// </summary>
        CaseDefendant _CaseDefendantCaseDefendantFK;
        /// <summary>
        /// Same lazy pattern for the counsel, read from tbLicensedCustomer by CounselFK and cached
        /// in _LicensedCustomerCounselFK.
        /// </summary>
        [ForeignKey("CounselFK")]
        [InverseProperty("DefendantCounselCounselFKs")]
        public virtual LicensedCustomer LicensedCustomerCounselFK { get { return CounselFK < 1 ? null : (_LicensedCustomerCounselFK == null ? _LicensedCustomerCounselFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + CounselFK.ToString()).FirstOrDefault() : _LicensedCustomerCounselFK); } }
        LicensedCustomer _LicensedCustomerCounselFK;
#endregion

#region      "DefendantCounsel_SqlFunctions"
        /// <summary>
        /// Static, so a new name set through SysDataSP applies to every command built afterwards by
        /// these helpers.
        /// </summary>
        private static string _SysDataSP = "sp_DefendantCounsel";
        /// <summary>
        /// Write-only from outside; the getter is private and used only while building commands.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Builds a 'SelectAll' call. Parameters follow in order: user id, session id as an
        /// N-prefixed literal, the search value through valNull, then page number and page size.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture, so the SQL text does not depend on
            // the server's locale.
            return
                "Exec " + SysDataSP + " 'SelectAll' " +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", N" + Utils.valNull(search) + 
                ", " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as ALL with action 'RowFirst'; the current row id goes last in place of the
        /// paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return
                "Exec " + SysDataSP + " 'RowFirst'" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", N" + Utils.valNull(search) + 
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with action 'RowLast'.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return
                "Exec " + SysDataSP + " 'RowLast'" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", N" + Utils.valNull(search) + 
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with action 'RowPrevious'; the id passed in is the row
        /// to move back from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return
                "Exec " + SysDataSP + " 'RowPrevious'" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", N" + Utils.valNull(search) + 
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same argument layout as RowFirst, with action 'RowNext'; the id passed in is the row to
        /// move forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return
                "Exec " + SysDataSP + " 'RowNext'" +
                ", " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", N'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", N" + Utils.valNull(search) + 
                ", " + id.ToString(CultureInfo.InvariantCulture);
        }
#endregion

    }
}
