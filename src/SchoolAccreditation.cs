/*
 * Maps one row of the dbo.tbSchoolAccreditation table to a model with validation and display
 * attributes, and builds text forms of that row. Static members build "Exec" command strings for
 * the data stored procedure named in SysDataSP, filled from the current user and session values.
 * Three read-only navigation properties load the parent School, Corporate and SchoolDegree rows on
 * first read and keep them in private fields. ToStringUrlParameters is the single string builder:
 * ToString, ToStringJson and ToStringUrl each rewrite its output with character replacements.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web.Mvc;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
#pragma warning disable CA1707 // Identifiers should not contain underscores
#pragma warning disable IDE1006 // Naming Styles

  [Table("tbSchoolAccreditation", Schema = "dbo")]
  public class SchoolAccreditation
  {
    /// <summary>
    /// The backing fields are hidden from the debugger, so the debugger shows only the public
    /// properties that wrap them.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _SchoolFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _AccreditationAssigned;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _AccreditedBy;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _SchoolDegreeFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime _DateAccreditationStarted;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _DateAccreditationStopped;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _AccreditationUrl;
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
    /// These cache the parent rows that the foreign-key properties load; they start null and are
    /// set on the first read that finds a row.
    /// </summary>
    private School _SchoolSchoolFK;
    private Corporate _CorporateAccreditedBy;
    private SchoolDegree _SchoolDegreeSchoolDegreeFK;

    public SchoolAccreditation() { }

    /// <summary>
    /// The procedure name is static, so setting SysDataSP switches the command built by all five
    /// builders below for every instance. Its getter is private, so outside code can set it but not
    /// read it back.
    /// </summary>
    static string _SysDataSP = "psSchoolAccreditationData";
    public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

    /// <summary>
    /// The command passes five positional arguments: quoted user and session values, the search
    /// value as formatted by Utils.valNull, then the page number and page size. The invariant
    /// culture keeps digit grouping out of the numbers, for example "1000" rather than "1,000".
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    { return $"Exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}"; }
    /// <summary>
    /// The row navigation builders reuse the same five argument slots. A fixed code goes where ALL
    /// puts the page number (1 first, 2 last, 3 previous, 4 next), and the current id goes where
    /// ALL puts the page size.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    { return $"Exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 1, {id.ToString(CultureInfo.InvariantCulture)}"; }
    public static string RowLast(int id, string search = "")
    { return $"Exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 2, {id.ToString(CultureInfo.InvariantCulture)}"; }
    public static string RowPrevious(int id, string search = "")
    { return $"Exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 3, {id.ToString(CultureInfo.InvariantCulture)}"; }
    public static string RowNext(int id, string search = "")
    { return $"Exec {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}', '{Utils.GetSessionValue(Sessions.SessionID)}', {Utils.valNull(search)}, 4, {id.ToString(CultureInfo.InvariantCulture)}"; }

    #region Primitives
    /// <summary>
    /// The identity key is generated by the database, so it stays 0 on a new unsaved instance.
    /// ToStringUrlParameters writes an empty value for any key below 1.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Key]
    [Display(Name = "Id")]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int EntryID
    {
      get { return _EntryID; }
      set { _EntryID = value; }
    }

    /// <summary>
    /// The ForeignKey attribute names the navigation property SchoolSchoolFK. A value below 1 makes
    /// that property return null and leaves the SchoolFK pair out of the text forms.
    /// </summary>
    [Display(Name = "School")]
    [Required]
    [ForeignKey("SchoolSchoolFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int SchoolFK
    {
      get { return _SchoolFK; }
      set { _SchoolFK = value; }
    }

    [Display(Name = "Accreditation Assigned")]
    [MaxLength(50)]
    [Required]
    public string AccreditationAssigned
    {
      get { return _AccreditationAssigned; }
      set { _AccreditationAssigned = value; }
    }

    /// <summary>
    /// This is the key of the Corporate parent loaded by CorporateAccreditedBy, and a value below 1
    /// is treated as unset in the same way as SchoolFK.
    /// </summary>
    [Display(Name = "Accredited By")]
    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int AccreditedBy
    {
      get { return _AccreditedBy; }
      set { _AccreditedBy = value; }
    }

    /// <summary>
    /// Null means no degree is linked. In that case SchoolDegreeSchoolDegreeFK returns null without
    /// a query, and the pair is left out of the text forms.
    /// </summary>
    [Display(Name = "School Degree")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? SchoolDegreeFK
    {
      get { return _SchoolDegreeFK; }
      set { _SchoolDegreeFK = value; }
    }

    /// <summary>
    /// Shown and edited as, for example, 05-Mar-2021. The text forms use the current culture's
    /// default DateTime.ToString instead.
    /// </summary>
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [Display(Name = "Date Accreditation Started")]
    [Required]
    public DateTime DateAccreditationStarted
    {
      get { return _DateAccreditationStarted; }
      set { _DateAccreditationStarted = value; }
    }

    [Display(Name = "Date Accreditation Stopped")]
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateAccreditationStopped
    {
      get { return _DateAccreditationStopped; }
      set { _DateAccreditationStopped = value; }
    }

    [DataType(DataType.Url)]
    [Display(Name = "Accreditation Url")]
    [MaxLength(250)]
    public string AccreditationUrl
    {
      get { return _AccreditationUrl; }
      set { _AccreditationUrl = value; }
    }

    [Display(Name = "Created By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy
    {
      get { return _CreatedBy; }
      set { _CreatedBy = value; }
    }

    [Display(Name = "Created On")]
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn
    {
      get { return _CreatedOn; }
      set { _CreatedOn = value; }
    }

    [Display(Name = "Updated By")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy
    {
      get { return _UpdatedBy; }
      set { _UpdatedBy = value; }
    }

    [Display(Name = "Updated On")]
    [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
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

    /// <summary>
    /// Rendered as a hidden input so the value round-trips through forms unchanged. It is always
    /// written into the text forms, even when 0.
    /// </summary>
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

    #endregion

    #region Functions
    public string _ModelName { get { return "SchoolAccreditation"; } }
    public string _TableName { get { return "tbSchoolAccreditation"; } }
    /// <summary>
    /// Selects every column of every row, with no IsDeleted filter.
    /// </summary>
    public string _SelectSQL { get { return "Select * from tbSchoolAccreditation"; } }


    /// <summary>
    /// Strips "?" and "=", and turns "&amp;" into "$". For example,
    /// "?EntryID=5&amp;SchoolFK=3&amp;…" becomes "EntryID5$SchoolFK3$…". Any "=" or "&amp;" inside
    /// a value is rewritten too.
    /// </summary>
    public override string ToString()
    {
      return ToStringUrlParameters().Replace("?", "").Replace("&", "$").Replace("=", "");
    }

    /// <summary>
    /// Includes parent rows by default. Their nested strings end with "&amp;&amp;", which becomes
    /// "$$". Double quotes become single quotes, "}{" gets a line break, and every "}" becomes "
    /// },".
    /// </summary>
    public string ToStringJson(bool withParents = true)
    {
      return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "$").Replace("\"", "'").Replace("}{", "},\n{").Replace("}", " },");
    }


    public string ToStringUrlParameters(bool withParents = false)
    {
      // Missing values still write their key with an empty value, as in "CreatedBy=&". The three
      // foreign keys are the exception: when unset they are left out entirely. With withParents,
      // each set key is followed by the parent's own parameter string and then "&&". The parent
      // string recurses with the same flag.
      return "?"
      + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&"
      + (SchoolFK < 1 ? "" : withParents ? "SchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "&&" : "SchoolFK=" + SchoolFK.ToString() + "&")
      + "AccreditationAssigned=" + (String.IsNullOrEmpty(AccreditationAssigned) ? "" : AccreditationAssigned) + "&"
      + (AccreditedBy < 1 ? "" : withParents ? "AccreditedBy=" + CorporateAccreditedBy.ToStringUrlParameters(withParents) + "&&" : "AccreditedBy=" + AccreditedBy.ToString() + "&")
      + (!SchoolDegreeFK.HasValue ? "" : withParents ? "SchoolDegreeFK=" + SchoolDegreeSchoolDegreeFK.ToStringUrlParameters(withParents) + "&&" : "SchoolDegreeFK=" + SchoolDegreeFK.ToString() + "&")
      + "DateAccreditationStarted=" + DateAccreditationStarted.ToString() + "&"
      + "DateAccreditationStopped=" + (!DateAccreditationStopped.HasValue ? "" : DateAccreditationStopped.ToString()) + "&"
      + "AccreditationUrl=" + (String.IsNullOrEmpty(AccreditationUrl) ? "" : AccreditationUrl) + "&"
      + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&"
      + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&"
      + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&"
      + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&"
      + "IsDeleted=" + IsDeleted.ToString() + "&"
      + "SysRowVersion=" + SysRowVersion.ToString() + "&"
      + "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&"
      + "?";
    }


    /// <summary>
    /// Removes only "?" and "&amp;", so pairs run together. For example, "EntryID=5SchoolFK=3…".
    /// </summary>
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("?", "").Replace("&", "");
    }
    #endregion

    #region Foreign Keys
    /// <summary>
    /// Returns null without a query when SchoolFK is below 1. Otherwise it runs the query once and
    /// keeps the first row, or null when none is found. A null result is queried again on the next
    /// read.
    /// </summary>
    [ForeignKey("SchoolFK")]
    [InverseProperty("SchoolAccreditationSchoolFKs")]
    public virtual School SchoolSchoolFK
    { get { return SchoolFK < 1 ? null : _SchoolSchoolFK ?? (_SchoolSchoolFK = DTO.School_X($"SELECT * FROM tbSchool WHERE EntryID = {SchoolFK}").FirstOrDefault()); } }


    /// <summary>
    /// Loaded from tbCorporate by AccreditedBy with the same below-1 check and first-read caching
    /// as SchoolSchoolFK.
    /// </summary>
    [ForeignKey("AccreditedBy")]
    [InverseProperty("SchoolAccreditationAccreditedBys")]
    public virtual Corporate CorporateAccreditedBy
    { get { return AccreditedBy < 1 ? null : _CorporateAccreditedBy ?? (_CorporateAccreditedBy = DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID = {AccreditedBy}").FirstOrDefault()); } }


    /// <summary>
    /// Checks HasValue instead of a below-1 test, so a stored 0 still triggers a query.
    /// </summary>
    [ForeignKey("SchoolDegreeFK")]
    [InverseProperty("SchoolAccreditationSchoolDegreeFKs")]
    public virtual SchoolDegree SchoolDegreeSchoolDegreeFK
    { get { return !SchoolDegreeFK.HasValue ? null : _SchoolDegreeSchoolDegreeFK ?? (_SchoolDegreeSchoolDegreeFK = DTO.SchoolDegree_X($"SELECT * FROM tbSchoolDegree WHERE EntryID = {SchoolDegreeFK}").FirstOrDefault()); } }
    #endregion
  }
}
