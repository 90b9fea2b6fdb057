/*
 * Describes one patient health-profile entry as a table-mapped MVC model, with validation and
 * display attributes on each column. Foreign keys resolve lazily to parent records through DTO
 * queries, and each parent is cached in a private field after its first lookup. The string methods
 * flatten the set fields into brace-and-ampersand text, optionally nesting each parent's own text.
 * Static helpers build EXEC text for the stored procedure named in SysDataSP, passing the
 * session's user and session id for paging and row navigation.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Maps to tbPatientProfile in the dbo schema, while _ModelName and _TableName below return the
  /// name without the tb prefix.
  /// </summary>
  [Table("tbPatientProfile", Schema = "dbo")]
  public class PatientProfile
  {
    /// <summary>
    /// The database assigns this identity on insert; ToStringUrlParameters omits it while it is
    /// below 1, as on an unsaved row.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Id")]
    public int EntryID { get; set; }
    
    /// <summary>
    /// This attribute names the navigation property, and PatientCarePatientFK names this column
    /// back, so both ends of the relation agree.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Patient")]
    [ForeignKey("PatientCarePatientFK")]
    [Required]
    public int PatientFK { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Health Profile Item")]
    [Required]
    public int HealthProfileItemFK { get; set; }
    
    [Display(Name = "Patient Value")]
    [MaxLength(100)]
    [Required]
    public string PatientValue { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Laboratory")]
    public int? LaboratoryFK { get; set; }
    
    [Display(Name = "Notes")]
    [MaxLength(800)]
    [DataType(DataType.MultilineText)]
    public string Notes { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Billing Service Item")]
    public int? BillingServiceItemFK { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy { get; set; }
    
    [Display(Name = "Created On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? CreatedOn { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Updated By")]
    public int? UpdatedBy { get; set; }
    
    [Display(Name = "Updated On")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? UpdatedOn { get; set; }
    
    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }
    
    /// <summary>
    /// Kept as a hidden form input so the value posted back with an edit matches the row that was
    /// loaded.
    /// </summary>
    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public long SysRowVersion { get; set; }
    
    [Display(Name = "Sys Ref")]
    [MaxLength(150)]
    public string SysRef { get; set; }
    
    [Display(Name = "Date Taken")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateTaken { get; set; }

    public string _ModelName { get { return "PatientProfile"; } }
    public string _TableName { get { return "PatientProfile"; } }
    /// <summary>
    /// Calls DTO.PatientProfile_XML afresh on every read; nothing is cached.
    /// </summary>
    public string _SelectSQL { get { return DTO.PatientProfile_XML("_NOSEARCH_"); } }

    public override string ToString()
    {
      // Takes the form without parents, removes every "{" and "&", then turns each "}" into "{".
      // The replacement order matters: done the other way round, the new braces would be stripped
      // too.
      return ToStringUrlParameters().Replace("{", "").Replace("}", "{").Replace("&", "");
    }
    public string ToStringJson(bool withParents = true)
    {
      // Includes parents by default. After "{" is dropped, each "}" (a nested parent's end and the
      // outer end) becomes "{", "&" becomes a comma separator, and any "?" or "!" in the text,
      // field values included, becomes "{" or a double quote.
      return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "{").Replace("&", ", ").Replace("?", "{").Replace("!", "\"");
    }
    /// <summary>
    /// Adds a field only when set: ints of 1 or more, nullables with a value, non-empty strings;
    /// IsDeleted and SysRowVersion are always written. Values go in as they are, with no escaping.
    /// For example, EntryID 7, PatientValue "120", IsDeleted false and SysRowVersion 3 give
    /// "{EntryID=7&amp;PatientValue=120&amp;IsDeleted=False&amp;SysRowVersion=3&amp;}". With
    /// withParents, each set key is replaced by the parent's own nested text plus "}&amp;", and
    /// reading the parent triggers its lazy load.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "{" +
        (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
        (PatientFK < 1 ? "" : (withParents ? "PatientCarePatientFK=" + PatientCarePatientFK.ToStringUrlParameters(withParents) + "}&" : "PatientFK=" + PatientFK.ToString() + "&")) +
        (HealthProfileItemFK < 1 ? "" : (withParents ? "HealthProfileItemHealthProfileItemFK=" + HealthProfileItemHealthProfileItemFK.ToStringUrlParameters(withParents) + "}&" : "HealthProfileItemFK=" + HealthProfileItemFK.ToString() + "&")) +
        (string.IsNullOrEmpty(PatientValue) ? "" : "PatientValue=" + PatientValue + "&") +
        (!LaboratoryFK.HasValue ? "" : (withParents ? "CorporateLaboratoryFK=" + CorporateLaboratoryFK.ToStringUrlParameters(withParents) + "}&" : "LaboratoryFK=" + LaboratoryFK.ToString() + "&")) +
        (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
        (!BillingServiceItemFK.HasValue ? "" : (withParents ? "BillingServiceItemBillingServiceItemFK=" + BillingServiceItemBillingServiceItemFK.ToStringUrlParameters(withParents) + "}&" : "BillingServiceItemFK=" + BillingServiceItemFK.ToString() + "&")) +
        (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
        (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
        (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
        (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
        "IsDeleted=" + IsDeleted.ToString() + "&" +
        "SysRowVersion=" + SysRowVersion.ToString() + "&" +
        (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
        (!DateTaken.HasValue ? "" : "DateTaken=" + DateTaken.ToString() + "&") +
      "}";
    }
    /// <summary>
    /// Drops all braces and ampersands, so the example above becomes
    /// "EntryID=7PatientValue=120IsDeleted=FalseSysRowVersion=3".
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", ""); }

    /// <summary>
    /// A non-empty sqlFilter replaces the default filter entirely, which would otherwise select
    /// attachments whose PatientProfileFK equals this EntryID.
    /// </summary>
    public virtual async Task<ICollection<PatientProfileAttachment>> PatientProfileAttachmentPatientProfileFKs(string sqlFilter = "") { return DTO.PatientProfileAttachment_X(!string.IsNullOrEmpty(sqlFilter) ? sqlFilter : "PatientProfileFK = " + this.EntryID.ToString()); }

    /// <summary>
    /// Returns null while PatientFK is below 1. If the query finds no row, the cache stays null and
    /// the next read queries again. Once a row is cached, later changes to PatientFK do not refresh
    /// it.
    /// </summary>
    [ForeignKey("PatientFK")]
    [InverseProperty("PatientProfilePatientFKs")]
    public virtual PatientCare PatientCarePatientFK { get { return (PatientFK < 1) ? null : _PatientCarePatientFK ?? (_PatientCarePatientFK = DTO.PatientCare_X("SELECT * FROM tbPatientCare WHERE EntryID = " + PatientFK.ToString()).FirstOrDefault()); } }
    PatientCare _PatientCarePatientFK;
    /// <summary>
    /// Follows the same lazy, cached lookup as PatientCarePatientFK, keyed on HealthProfileItemFK.
    /// </summary>
    [ForeignKey("HealthProfileItemFK")]
    [InverseProperty("PatientProfileHealthProfileItemFKs")]
    public virtual HealthProfileItem HealthProfileItemHealthProfileItemFK { get { return (HealthProfileItemFK < 1) ? null : _HealthProfileItemHealthProfileItemFK ?? (_HealthProfileItemHealthProfileItemFK = DTO.HealthProfileItem_X("SELECT * FROM tbHealthProfileItem WHERE EntryID = " + HealthProfileItemFK.ToString()).FirstOrDefault()); } }
    HealthProfileItem _HealthProfileItemHealthProfileItemFK;
    /// <summary>
    /// Returns null when LaboratoryFK has no value, so any value, even 0, is looked up in
    /// tbCorporate.
    /// </summary>
    [ForeignKey("LaboratoryFK")]
    [InverseProperty("PatientProfileLaboratoryFKs")]
    public virtual Corporate CorporateLaboratoryFK { get { return !LaboratoryFK.HasValue ? null : _CorporateLaboratoryFK ?? (_CorporateLaboratoryFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + LaboratoryFK.ToString()).FirstOrDefault()); } }
    Corporate _CorporateLaboratoryFK;
    /// <summary>
    /// Like CorporateLaboratoryFK, this looks up any value BillingServiceItemFK holds and caches
    /// the first matching row.
    /// </summary>
    [ForeignKey("BillingServiceItemFK")]
    [InverseProperty("PatientProfileBillingServiceItemFKs")]
    public virtual BillingServiceItem BillingServiceItemBillingServiceItemFK { get { return !BillingServiceItemFK.HasValue ? null : _BillingServiceItemBillingServiceItemFK ?? (_BillingServiceItemBillingServiceItemFK = DTO.BillingServiceItem_X("SELECT * FROM tbBillingServiceItem WHERE EntryID = " + BillingServiceItemFK.ToString()).FirstOrDefault()); } }
    BillingServiceItem _BillingServiceItemBillingServiceItemFK;
    

    
    #region Static Sql
    /// <summary>
    /// Static, so one procedure name is shared by every instance and request in the process.
    /// </summary>
    static string _SysDataSP = "PatientProfile_X";
    /// <summary>
    /// Only this class can read the name. Setting it changes the procedure in every EXEC string
    /// built after the change.
    /// </summary>
    public static string SysDataSP { private get { return _SysDataSP; } set{ _SysDataSP = value; } }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @userEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @firstId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @lastId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @currentId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @userEntryFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionGUID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @nextId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    #endregion
  }
}
