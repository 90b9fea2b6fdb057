/*
 * Maps one row of tbVesselFlag, which links a vessel to an AddressCountry for a dated span, to a
 * model with MVC validation and display annotations. The ToString family turns the fields into
 * query-string style text and can nest the parent rows. The VesselVesselFK and
 * AddressCountryFlagFK getters load those parents on first use and cache them per instance.
 * VesselFlagAttachmentVesselFlagFKs loads child attachments with a caller's filter. The static ALL
 * and Row* methods build EXEC statements for the class-wide SysDataSP procedure, for paging and
 * record navigation.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
  // DATABASE TABLE
  [Table("tbVesselFlag", Schema = "dbo")]
  public partial class VesselFlag
  {
    public VesselFlag() { }

    // COLUMNS

    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Key]
    [Display(Name="Id")]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int EntryID { get; set; }

    /// <summary>
    /// Keys below 1 count as no parent: VesselVesselFK returns null without a query, and
    /// ToStringUrlParameters leaves the field out.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [ForeignKey("VesselVesselFK")]
    [Required]
    [Display(Name="Vessel")]
    public int VesselFK { get; set; }

    [Required]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Flag")]
    public int FlagFK { get; set; }

    /// <summary>
    /// ToStringUrlParameters always writes this field, even when it is unset, in which case
    /// DateTime.MinValue is written.
    /// </summary>
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [Display(Name="Date Started")]
    [Required]
    public DateTime DateStarted { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [Display(Name="Date Stopped")]
    public DateTime? DateStopped { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Created By")]
    public int? CreatedBy { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [Display(Name="Created On")]
    public DateTime? CreatedOn { get; set; }

    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="Updated By")]
    public int? UpdatedBy { get; set; }

    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [Display(Name="Updated On")]
    public DateTime? UpdatedOn { get; set; }

    [Required]
    [Display(Name="Deleted?")]
    public bool IsDeleted { get; set; }

    [HiddenInput]
    [Display(Name="Sys Row Version")]
    public Int64 SysRowVersion { get; set; }

    [MaxLength(150)]
    [Display(Name="Sys Ref")]
    public string SysRef { get; set; }


    // Properties ---------------------------------------

    public string _ModelName { get { return "VesselFlag"; }}
    public string _TableName { get { return "tbVesselFlag"; }}

    public string _SelectSQL { get { return "SELECT * FROM vwVesselFlag"; } }

    // ToString()

    public override string ToString()
    {
      // Removing every '&' runs the pairs together. For example, EntryID 3 and VesselFK 7 give
      // text starting "?EntryID=3VesselFK=7DateStarted=".
      return ToStringUrlParameters().Replace("vwVesselFlag?", "").Replace("tbVesselFlag?", "?").Replace("&","");
    }
    public string ToStringJson(bool withParents = true)
    {
      // Expands parents by default and percent-encodes single quotes, double quotes and
      // backslashes as %27, %22 and %5C.
      return ToStringUrlParameters(withParents).Replace("vwVesselFlag?", "").Replace("tbVesselFlag?", "?").
        Replace("'","%27").Replace("\"","%22").Replace("\\","%5C");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
      // Each present field becomes Name=value&. Keys below 1 and null optional values are skipped,
      // while DateStarted, IsDeleted and SysRowVersion are always written, with dates in the
      // current culture's format. With withParents, the parent's own string replaces the key,
      // leading '?' included. That runs the lazy database lookup, and the parent row must exist
      // because the result is dereferenced.
      return "?" +
        (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
        (VesselFK < 1 ? "" : withParents ? "VesselVesselFK=" + VesselVesselFK.ToStringUrlParameters(withParents) + "&" : "VesselFK=" + VesselFK.ToString() + "&") +
        (FlagFK < 1 ? "" : withParents ? "AddressCountryFlagFK=" + AddressCountryFlagFK.ToStringUrlParameters(withParents) + "&" : "FlagFK=" + FlagFK.ToString() + "&") +
        "DateStarted=" + DateStarted.ToString() + "&" +
        (DateStopped == null ? "" : "DateStopped=" + DateStopped.ToString() + "&") +
        (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
        (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
        (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
        (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
        "IsDeleted=" + IsDeleted.ToString() +
        "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
        (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
        ""
      ;
    }
    public string ToStringUrl()
    {
      return ToStringUrlParameters().Replace("?", "").Replace("&","");
    }

    /// <summary>
    /// Return List of all VesselFlagAttachments 
    /// </summary>
    public virtual async Task<ICollection<VesselFlagAttachment>> VesselFlagAttachmentVesselFlagFKs(string sqlFilter = "")
    {
        // The method throws before any query unless the filter passes CRUD.IsFilterCondition.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
      // A filter starting with "order", in any case and after trimming, is appended unchanged. Any
      // other non-empty filter is joined with AND, so "IsDeleted = 0" for EntryID 5 gives "...
      // WHERE VesselFlagFK = 5 AND IsDeleted = 0".
      if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order"))
        sqlFilter = " AND " + sqlFilter;
      List<VesselFlagAttachment> j = await DTO.VesselFlagAttachment("SELECT * FROM tbVesselFlagAttachment WHERE VesselFlagFK = "+ EntryID.ToString() + sqlFilter + "");
      return j; 
    }


    /// <summary>
    /// Parent Vessel
    /// </summary>
    [ForeignKey("VesselFK")]
    [InverseProperty("VesselFlagVesselFKs")]
    public virtual Vessel VesselVesselFK { 
      get
      {
        // Fetches the parent only for keys of 1 or more and keeps it in _VesselVesselFK. When no
        // row matches, the null result is not kept, so each later read queries again.
        if (VesselFK >= 1)
        {
          if(_VesselVesselFK == null)
            _VesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID = " + VesselFK.ToString()).FirstOrDefault();
          return _VesselVesselFK;
        }
        else
        {
          return null;
        }
      } 
    }
    /// <summary>
    /// Not cleared when VesselFK changes, so a later read returns the parent loaded for the earlier
    /// key.
    /// </summary>
    Vessel _VesselVesselFK;
    /// <summary>
    /// Parent AddressCountry
    /// </summary>
    [ForeignKey("FlagFK")]
    [InverseProperty("VesselFlagFlagFKs")]
    public virtual AddressCountry AddressCountryFlagFK { 
      get
      {
        if (FlagFK >= 1)
        {
          if(_AddressCountryFlagFK == null)
            _AddressCountryFlagFK = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + FlagFK.ToString()).FirstOrDefault();
          return _AddressCountryFlagFK;
        }
        else
        {
          return null;
        }
      } 
    }
    AddressCountry _AddressCountryFlagFK;


    // Stored Procedures

    static string _SysDataSP = @"spVesselFlag_SysData";
    /// <summary>
    /// Static, so assigning a name redirects ALL and every Row* builder for all VesselFlag callers
    /// in the process.
    /// </summary>
    public static string SysDataSP
    {
      set
      {
        _SysDataSP = value;
      }
      private get
      {
        return _SysDataSP;
      }
    }


    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      // The user id is inserted unquoted and the session id goes through SingleQuotesExceptNull.
      // Page values use invariant formatting, so pageNo 2 and pageSize 25 end the text with
      // "@PageNo = 2, @PageSize = 25" in any thread culture.
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
        ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @RowIDFirst = NULL, @RowIDLast = NULL, @Search = " + Utils.valNull(search) +
        ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
       ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @RowIDFirst = NULL, @RowIDLast = NULL, @Search = " + Utils.valNull(search) +
     ", @RowIDFirst = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
       ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @RowIDFirst = NULL, @RowIDLast = NULL, @Search = " + Utils.valNull(search) +
     ", @RowIDLast = " + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
         ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @RowIDFirst = NULL, @RowIDLast = NULL, @Search = " + Utils.valNull(search) +
       ", @RowIDPrevious = " + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
         ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @RowIDFirst = NULL, @RowIDLast = NULL, @Search = " + Utils.valNull(search) +
       ", @RowIDNext = " + id.ToString(CultureInfo.InvariantCulture);
    }
  } //EOF 
} //MyNamspace
