/*
 * Models one row of tbLucBuilding. It turns its own values into query-string text, loads its
 * parent BilledProperty and Customer records on demand, fetches child attachments and charges
 * through DTO queries, and builds listing and navigation calls to pErpGetListing. ToString,
 * ToStringJson and ToStringUrl all derive from ToStringUrlParameters, so changing which fields
 * that method writes or skips changes all three. Parent records are cached per instance after the
 * first load, while child lists are queried again on every call. The static SysDataSP is shared by
 * every instance and goes into every procedure call.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

/// <summary>
/// Business Logic on <see cref="LucBuilding"/> Entity
/// </summary>
namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Model <see cref="LucBuilding"/> Entity
  /// </summary>
  [Table("tbLucBuilding", Schema = "dbo")]
  public partial class LucBuilding
  {
    public string _ModelName { get { return "LucBuilding"; } }
    public string _TableName { get { return "tbLucBuilding"; } }
    /// <summary>
    /// The inner JOINs add each building's billed-property and owner names under aliased columns.
    /// They also leave out any building whose BilledPropertyFK or OwnerFK matches no row.
    /// </summary>
    public string _SelectSQL { get { return "SELECT A.*,B.EntryName dbo_tbBilledPropertyBilledPropertyFKEntryName,C.EntryName dbo_tbCustomerOwnerFKEntryName FROM [dbo].[tbLucBuilding] A JOIN [dbo].[tbBilledProperty] B ON A.BilledPropertyFK = B.EntryId JOIN [dbo].[tbCustomer] C ON A.OwnerFK = C.EntryId";
    		} }

    /// <summary>
    /// Gets or sets <see cref="LucBuilding"/> RecordID
    /// </summary>

    public int EntryID { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> BilledPropertyFK
    /// </summary>

    public int BilledPropertyFK { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> SquareMeterAreaPerFloor
    /// </summary>

    public decimal SquareMeterAreaPerFloor { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> FloorCount
    /// </summary>

    public int? FloorCount { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> OwnerFK
    /// </summary>

    public int OwnerFK { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> CreatedBy
    /// </summary>

    public int? CreatedBy { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> CreatedOn
    /// </summary>

    public DateTime? CreatedOn { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> UpdatedBy
    /// </summary>

    public int? UpdatedBy { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> UpdatedOn
    /// </summary>

    public DateTime? UpdatedOn { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> IsDeleted
    /// </summary>

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> SysRowVersion
    /// </summary>

    public long SysRowVersion { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBuilding"/> SysRef
    /// </summary>

    public string SysRef { get; set; }

    /// <summary>
    /// Static, so one value is shared by every LucBuilding in the process. It stays empty until
    /// something assigns SysDataSP.
    /// </summary>
    private static string _sysDataSP = "";
    /// <summary>
    /// Uses the form without parents, so no parent record is loaded. It escapes &amp; and " and
    /// drops the leading '?'. With EntryID 7, SysRowVersion 3 and nothing else set, the result is
    /// 0=0&amp;amp;EntryID=7&amp;amp;IsDeleted=False&amp;amp;SysRowVersion=3.
    /// </summary>
    public override string ToString() {
      return this.ToStringUrlParameters(false).Replace("&", "&amp;").Replace("\"","&quot;").TrimStart(new Char[] { '?' });
    }
    public string ToStringJson(bool withParents = true) {
      return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("\"","&quot;").Replace("'", "\\u0022").Replace(">", "\\u003E").Replace("<", "\\u003C");
    }
    /// <summary>
    /// The "?0=0" start lets every later pair begin with '&amp;'. Ids below 1, a zero area and null
    /// or empty values are left out, but IsDeleted and SysRowVersion are always written. With
    /// withParents, an FK's value is replaced by that parent's own parameter text with its '?'
    /// trimmed, so the parent's pairs follow the key inline. Decimals and dates use the current
    /// culture's formatting.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false) {
      return "?0=0"
        + ((this.EntryID < 1) ? "" : "&EntryID="+this.EntryID.ToString())
        + ((this.BilledPropertyFK < 1) ? "" : (withParents ? "&BilledPropertyFK="+ this.BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents).TrimStart(new Char[] { '?' }): "&BilledPropertyFK=" + this.BilledPropertyFK.ToString()))
        + ((this.SquareMeterAreaPerFloor == 0M) ? "" : "&SquareMeterAreaPerFloor="+this.SquareMeterAreaPerFloor.ToString())
        + ((this.FloorCount == null) ? "" : "&FloorCount="+this.FloorCount.ToString())
        + ((this.OwnerFK < 1) ? "" : (withParents ? "&OwnerFK="+ this.CustomerOwnerFK.ToStringUrlParameters(withParents).TrimStart(new Char[] { '?' }): "&OwnerFK=" + this.OwnerFK.ToString()))
        + ((this.CreatedBy == null) ? "" : "&CreatedBy="+this.CreatedBy.ToString())
        + ((this.CreatedOn == null) ? "" : "&CreatedOn="+this.CreatedOn.ToString())
        + ((this.UpdatedBy == null) ? "" : "&UpdatedBy="+this.UpdatedBy.ToString())
        + ((this.UpdatedOn == null) ? "" : "&UpdatedOn="+this.UpdatedOn.ToString())
        + "&IsDeleted="
        + this.IsDeleted.ToString()
        + "&SysRowVersion="
        + this.SysRowVersion.ToString()
        + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef="+this.SysRef)
				+ "";
      }
    /// <summary>
    /// Strips the "?0=0" prefix and the '&amp;' after it. The example building gives
    /// EntryID=7&amp;IsDeleted=False&amp;SysRowVersion=3.
    /// </summary>
    public string ToStringUrl() {
      return this.ToStringUrlParameters(false).Replace("?0=0", "").TrimStart(new Char[] { '&' }).TrimStart(new Char[] { '?' });
    }
    [DebuggerStepThrough]

    /// <summary>
    /// Gets a List of <see cref="LucBuildingAttachment"/> via <see cref="LucBuildingAttachment.LucBuildingFK"/>
    /// </summary>

    public virtual async Task<ICollection<LucBuildingAttachment>> LucBuildingAttachmentLucBuildingFKs(string sqlFilter = "") {
      ICollection<LucBuildingAttachment> value = null;
      // value is always null here, so every call runs a new query. sqlFilter is appended as raw
      // SQL after a space, so EntryID 7 with "AND A.IsDeleted = 0" gives WHERE A.LucBuildingFK = 7
      // AND A.IsDeleted = 0.
      if (value == null)
        value = await DTO.LucBuildingAttachment(@"SELECT A.* FROM [dbo].[tbLucBuildingAttachment] A WHERE A.LucBuildingFK = " + this.EntryID.ToString() + " " + sqlFilter);
      return value;
    }
    [DebuggerStepThrough]

    /// <summary>
    /// Gets a List of <see cref="LucCharge"/> via <see cref="LucCharge.LucBuildingFK"/>
    /// </summary>

    public virtual async Task<ICollection<LucCharge>> LucChargeLucBuildingFKs(string sqlFilter = "") {
      ICollection<LucCharge> value = null;
      // Same pattern as the attachment list: a new query on every call, with any sqlFilter text
      // appended after the LucBuildingFK match.
      if (value == null)
        value = await DTO.LucCharge(@"SELECT A.* FROM [dbo].[tbLucCharge] A WHERE A.LucBuildingFK = " + this.EntryID.ToString() + " " + sqlFilter);
      return value;
    }

    /// <summary>
    /// Declare Relationship to <see cref="BilledProperty"/> Model
    /// </summary>

    [ForeignKey("BilledPropertyFK")]
    [InverseProperty("LucBuildingBilledPropertyFKs")]
    public virtual BilledProperty BilledPropertyBilledPropertyFK { get { if(this.BilledPropertyFK >= 1) return _billedPropertyBilledPropertyFK ??= DTO.BilledProperty_X(@"SELECT A.* FROM [dbo].[tbBilledProperty] A WHERE A.EntryId = " + this.BilledPropertyFK.ToString()).FirstOrDefault(); return null; } }

    /// <summary>
    /// Internal member for <see cref="BilledPropertyBilledPropertyFK"/>
    /// </summary>

    private BilledProperty _billedPropertyBilledPropertyFK;

    /// <summary>
    /// Declare Relationship to <see cref="Customer"/> Model
    /// </summary>

    [ForeignKey("OwnerFK")]
    [InverseProperty("LucBuildingOwnerFKs")]
    public virtual Customer CustomerOwnerFK { get { if(this.OwnerFK >= 1) return _customerOwnerFK ??= DTO.Customer_X(@"SELECT A.* FROM [dbo].[tbCustomer] A WHERE A.EntryId = " + this.OwnerFK.ToString()).FirstOrDefault(); return null; } }

    /// <summary>
    /// Internal member for <see cref="CustomerOwnerFK"/>
    /// </summary>

    private Customer _customerOwnerFK;
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// RowFirst, RowLast, RowPrevious and RowNext share one prefix. Each passes id under its own
    /// navigation parameter, so the procedure decides which row to return relative to id within the
    /// same search.
    /// </summary>
    public static string RowFirst(int id, string search = "")
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
  }
}
