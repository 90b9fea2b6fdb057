using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
  [Table("tbFareType", Schema = "dbo")]
  public partial class FareType
  {
    private static string _sysDataSP = global::A.OTWB.B(416936);

    public FareType()
    {
    }

    [Display(Name = "Id")]
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }

    [Display(Name = "Fare Type Name")]
    [MaxLength(150)]
    [Required]
    public string FareTypeName { get; set; }

    [Display(Name = "Created By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreatedBy { get; set; }

    [Display(Name = "Created On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? CreatedOn { get; set; }

    [Display(Name = "Updated By")]
    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? UpdatedBy { get; set; }

    [Display(Name = "Updated On")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? UpdatedOn { get; set; }

    [Display(Name = "Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }

    [Display(Name = "Sys Row Version")]
    [HiddenInput]
    public long SysRowVersion { get; set; }

    public string _ModelName
    {
      get
      {
        return global::A.OTWB.B(416767);
      }
    }

    public string _TableName
    {
      get
      {
        return global::A.OTWB.B(416784);
      }
    }

    public string _SelectSQL
    {
      get
      {
        return global::A.OTWB.B(416805);
      }
    }

    #if REPEAT // built in FareType.cs
    public override string ToString()
    {
      return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
    }
    #endif

    #if REPEAT // built in FareType.cs
    public string ToStringJson(bool withParents = true)
    {
      return this.ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
    }
    #endif

    public string ToStringUrlParameters(bool withParents = false)
    {
      string[] parts = new string[12];
      parts[0] = global::A.OTWB.B(8419);
      string entryPart;
      if (this.EntryID >= 1)
        entryPart = global::A.OTWB.B(15084) + this.EntryID.ToString() + global::A.OTWB.B(6461);
      else
        entryPart = global::A.OTWB.B(15109);
      parts[1] = entryPart;
      parts[2] = string.IsNullOrEmpty(this.FareTypeName) ? global::A.OTWB.B(416899) : global::A.OTWB.B(416864) + this.FareTypeName + global::A.OTWB.B(6461);
      parts[3] = !this.CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + this.CreatedBy.ToString() + global::A.OTWB.B(6461);
      parts[4] = !this.CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + this.CreatedOn.ToString() + global::A.OTWB.B(6461);
      parts[5] = !this.UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + this.UpdatedBy.ToString() + global::A.OTWB.B(6461);
      parts[6] = !this.UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + this.UpdatedOn.ToString() + global::A.OTWB.B(6461);
      parts[7] = global::A.OTWB.B(16108);
      parts[8] = this.IsDeleted.ToString();
      parts[9] = global::A.OTWB.B(16137);
      parts[10] = this.SysRowVersion.ToString();
      parts[11] = global::A.OTWB.B(24877);
      return string.Concat(parts);
    }

    #if REPEAT // built in FareType.cs
    public string ToStringUrl()
    {
      return this.ToStringUrlParameters(false).Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
    }
    #endif

    public virtual async Task<ICollection<RouteFare>> RouteFareFareTypeFKs(string sqlFilter = "")
    {
      if ((sqlFilter != "") && !sqlFilter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
        sqlFilter = global::A.OTWB.B(1479106) + sqlFilter;
      return await DTO.RouteFare(global::A.OTWB.B(4035982) + this.EntryID.ToString() + sqlFilter + global::A.OTWB.B(1490921));
    }

    public virtual async Task<ICollection<TripTicket>> TripTicketFareTypeFKs(string sqlFilter = "")
    {
      if ((sqlFilter != "") && !sqlFilter.Trim().ToLower().StartsWith(global::A.OTWB.B(1490789)))
        sqlFilter = global::A.OTWB.B(1479106) + sqlFilter;
      return await DTO.TripTicket(global::A.OTWB.B(4036087) + this.EntryID.ToString() + sqlFilter + global::A.OTWB.B(1490921));
    }

    public static string SysDataSP
    {
      private get
      {
        return _sysDataSP;
      }
      set
      {
        _sysDataSP = value;
      }
    }

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return global::A.OTWB.B(5722) + FareType.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowFirst(int id, string search = "")
    {
      return global::A.OTWB.B(5722) + FareType.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = "")
    {
      return global::A.OTWB.B(5722) + FareType.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
      return global::A.OTWB.B(5722) + FareType.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
      return global::A.OTWB.B(5722) + FareType.SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
    }
  }
}
