/*
 * Maps a row of tbVehiclePlateNumber to a model class with validation, display and key attributes,
 * and lazily loads its issuing corporate and plate license type through DTO queries that are
 * cached in private fields. ToStringUrlParameters turns the fields into one key=value& string, and
 * ToString, ToStringJson and ToStringUrl each reshape that string by text replacement. Static
 * helpers build exec statements for a stored procedure whose name sits in a single static field
 * shared by every instance, passing the session's user id and token with each call.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  [Table("tbVehiclePlateNumber", Schema = "dbo")]
  public class VehiclePlateNumber
  {
      public string _ModelName { get { return "VehiclePlateNumber"; } }
      public string _TableName { get { return "tbVehiclePlateNumber"; } }
      public string _SelectSQL { get { return "SELECT * FROM tbVehiclePlateNumber"; } }
      /// <summary>
      /// Static, so assigning SysDataSP changes the procedure for every later ALL and Row* call in
      /// the process; only this class can read it back, because the getter is private.
      /// </summary>
      private static string _sysDataSP = "x_tbVehiclePlateNumber_data";
      public static string SysDataSP
      {
        private get { return _sysDataSP; }
        set { _sysDataSP = value; }
      }

    /// <summary>
    /// Per-instance caches for the two parent lookups; once filled they are reused, and changing
    /// IssuedBy or PlateLicenseTypeFK afterwards does not clear them.
    /// </summary>
    private Corporate _corporateIssuedBy;
    private PlateLicenseType _plateLicenseTypePlateLicenseTypeFK;

    [Display(Name = "Id")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }

    /// <summary>
    /// ToStringUrlParameters writes -1 for this field when it is null or empty.
    /// </summary>
    [Display(Name = "Plate Number Full")]
    [Required]
    [MaxLength(50)]
    public string PlateNumberFull { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Issued By")]
    [ForeignKey("CorporateIssuedBy")]
    public int? IssuedBy { get; set; }
    [ForeignKey("IssuedBy")]
    [InverseProperty("VehiclePlateNumberIssuedBys")]
    public virtual Corporate CorporateIssuedBy
    {
      get
      {
        // Returns null without querying when IssuedBy is unset; otherwise it runs one lookup by id
        // on first access and keeps the first row, or null if none matched.
        return (IssuedBy) != null ? (_corporateIssuedBy ?? (_corporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + IssuedBy).FirstOrDefault())) : null;
      }
    }

    [Display(Name = "Fancy Number")]
    [MaxLength(20)]
    public string FancyNumber { get; set; }

    [Display(Name = "Plate Number Prefix")]
    [MaxLength(10)]
    public string PlateNumberPrefix { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Plate Number")]
    public int? PlateNumber { get; set; }

    [Display(Name = "Plate Number Suffix")]
    [MaxLength(10)]
    public string PlateNumberSuffix { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Created By")]
    public int? CreatedBy { get; set; }

    [Display(Name = "Created On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Updated By")]
    public int? UpdatedBy { get; set; }

    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? UpdatedOn { get; set; }

    [Required]
    [Display(Name = "Deleted?")]
    public bool IsDeleted { get; set; }

    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }

    [MaxLength(150)]
    [Display(Name = "Sys Ref")]
    public string SysRef { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "Plate License Type")]
    public int? PlateLicenseTypeFK { get; set; }
    [ForeignKey("PlateLicenseTypeFK")]
    [InverseProperty("VehiclePlateNumberPlateLicenseTypeFKs")]
    public virtual PlateLicenseType PlateLicenseTypePlateLicenseTypeFK
    {
      get
      {
        // Same lazy pattern as CorporateIssuedBy: no query while PlateLicenseTypeFK is null, one
        // query on first access otherwise, and null when the id has no row.
        return (PlateLicenseTypeFK) != null ? (_plateLicenseTypePlateLicenseTypeFK ?? (_plateLicenseTypePlateLicenseTypeFK = DTO.PlateLicenseType_X("SELECT * FROM tbPlateLicenseType WHERE EntryID = " + PlateLicenseTypeFK).FirstOrDefault())) : null;
      }
    }

    public override string ToString()
    {
      // Removes the prefix, every "null" substring (including any inside values) and all
      // ampersands with no separator, so EntryID 5 and PlateNumberFull "AB12" come out as
      // "EntryID=5PlateNumberFull=AB12FancyNumber=-1...".
      return ToStringUrlParameters(withParents: false).Replace("VehiclePlateNumber?", "").Replace("null", "").Replace("&", "");
    }

    public string ToStringJson(bool withParents = true)
    {
      // Turns pairs into "key: value" items joined by ", ", so EntryID 5 becomes "EntryID: 5,
      // PlateNumberFull: AB12, ..."; any "=" or "&" inside a value is rewritten too.
      return ToStringUrlParameters(withParents).Replace("VehiclePlateNumber?", "").Replace("null", "").Replace("VehiclePlateNumber?", "").Replace("&", ", ").Replace("=", ": ");
    }

    
    /// <summary>
    /// Empty strings become -1, except SysRef, which becomes null, as do unset nullable ints and
    /// dates. EntryID below 1 and the two unset foreign keys are left out entirely. IsDeleted and
    /// SysRowVersion are always written. With withParents true, each set foreign key is replaced by
    /// its parent's own parameter string under a "CorporateIssuedBy." or
    /// "PlateLicenseTypePlateLicenseTypeFK." prefix, which triggers the lazy lookups.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
    {
      return "VehiclePlateNumber?"
        + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
        + (string.IsNullOrEmpty(this.PlateNumberFull) ? "PlateNumberFull=-1&" : "PlateNumberFull=" + this.PlateNumberFull + "&")
        + (!this.IssuedBy.HasValue ? "" : (!withParents ? "IssuedBy=" + this.IssuedBy + "&" : "CorporateIssuedBy." + this.CorporateIssuedBy.ToStringUrlParameters(withParents) + "&"))
        + (string.IsNullOrEmpty(this.FancyNumber) ? "FancyNumber=-1&" : "FancyNumber=" + this.FancyNumber + "&")
        + (string.IsNullOrEmpty(this.PlateNumberPrefix) ? "PlateNumberPrefix=-1&" : "PlateNumberPrefix=" + this.PlateNumberPrefix + "&")
        + (string.IsNullOrEmpty(this.PlateNumberSuffix) ? "PlateNumberSuffix=-1&" : "PlateNumberSuffix=" + this.PlateNumberSuffix + "&")
        + (!this.CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + this.CreatedBy + "&")
        + (!this.CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + this.CreatedOn + "&")
        + (!this.UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + this.UpdatedBy + "&")
        + (!this.UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + this.UpdatedOn + "&")
        + "IsDeleted=" + this.IsDeleted + "&"
        + "SysRowVersion=" + this.SysRowVersion + "&"
        + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=null&" : "SysRef=" + this.SysRef + "&")
        + (!this.PlateLicenseTypeFK.HasValue ? "" : (withParents ? "PlateLicenseTypePlateLicenseTypeFK." + this.PlateLicenseTypePlateLicenseTypeFK.ToStringUrlParameters(withParents) + "&" : "PlateLicenseTypeFK=" + this.PlateLicenseTypeFK + "&"))
        + "";
    }

    public string ToStringUrl()
    {
      // Unlike ToString, keeps the literal "null" tokens, so an unset CreatedBy still shows as
      // "CreatedBy=null".
      return ToStringUrlParameters(withParents: false).Replace("VehiclePlateNumber?", "").Replace("&", "");
    }

    /// <summary>
    /// The filter must pass CRUD.IsFilterCondition or an exception is thrown before any query runs;
    /// a non-empty filter is joined with " and ", so "IsDeleted = 0" narrows the match on
    /// VehiclePlateNumberFK = EntryID.
    /// </summary>
    public virtual async Task<ICollection<VehiclePlateAssigned>> VehiclePlateAssignedVehiclePlateNumberFKs(string sqlFilter = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      return await DTO.VehiclePlateAssigned("SELECT * FROM tbVehiclePlateAssigned WHERE VehiclePlateNumberFK = " + this.EntryID + (sqlFilter.Length > 0 ? " and " + sqlFilter : ""));
    }



    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "exec " + SysDataSP + " @P_UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserId/Username") + ", @P_SessionToken = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserId/Username") + ", @P_String=" + MyCode.Utils.valNull(search) + ", @P_PageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @P_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Each Row* method repeats ALL's user, token and search arguments but replaces the paging pair
    /// with one named parameter carrying id, so the procedure decides which row to return relative
    /// to that id.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "exec " + SysDataSP + " @P_UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserId/Username") + ", @P_SessionToken = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserId/Username") + ", @P_String=" + MyCode.Utils.valNull(search) + ", @P_RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "exec " + SysDataSP + " @P_UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserId/Username") + ", @P_SessionToken = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserId/Username") + ", @P_String=" + MyCode.Utils.valNull(search) + ", @P_RowLast=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "exec " + SysDataSP + " @P_UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserId/Username") + ", @P_SessionToken = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserId/Username") + ", @P_String=" + MyCode.Utils.valNull(search) + ", @P_RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "exec " + SysDataSP + " @P_UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserId/Username") + ", @P_SessionToken = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserId/Username") + ", @P_String=" + MyCode.Utils.valNull(search) + ", @P_RowNext=" + id.ToString(CultureInfo.InvariantCulture);
    }
  }
}
