using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

/// <summary>
/// Business Logic on <see cref="LucBilling"/> Entity
/// </summary>
namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Model <see cref="LucBilling"/> Entity
  /// </summary>
  #if REPEAT // built in LucBilling.Mapped.cs
  [Table("tbLucBilling", Schema = "dbo")]
  #endif
  public partial class LucBilling
  {
    /// <summary>
    /// Gets or sets <see cref="LucBilling"/> RecordID
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public int EntryID { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> LucChargeFK
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public int LucChargeFK { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> AmountDue
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public decimal AmountDue { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> DueDate
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public DateTime DueDate { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> WebGUID
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public string WebGUID { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> IsFullyPaid
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public bool IsFullyPaid { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> CreatedBy
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? CreatedBy { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> CreatedOn
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public DateTime? CreatedOn { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> UpdatedBy
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public int? UpdatedBy { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> UpdatedOn
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public DateTime? UpdatedOn { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> IsDeleted
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public bool IsDeleted { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> SysRowVersion
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public long SysRowVersion { get; set; }
    #endif

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> SysRef
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    public string SysRef { get; set; }
    #endif

    private static string _sysDataSP = "";

    #if REPEAT // built in LucBilling.Mapped.cs
    [DebuggerStepThrough]

    /// <summary>
    /// Gets a List of <see cref="LucPayments"/> via <see cref="LucPayments.LucBillingFK"/>
    /// </summary>

    public virtual async Task<ICollection<LucPayments>> LucPaymentsLucBillingFKs(string sqlFilter = "") {
      ICollection<LucPayments> value = null;
      if (value == null)
        value = await DTO.LucPayments(@"SELECT A.* FROM [dbo].[tbLucPayments] A WHERE A.LucBillingFK = " + this.EntryID.ToString() + " " + sqlFilter);
      return value;
    }
    #endif

    /// <summary>
    /// Declare Relationship to <see cref="LucCharge"/> Model
    /// </summary>

    #if REPEAT // built in LucBilling.Mapped.cs
    [ForeignKey("LucChargeFK")]
    [InverseProperty("LucBillingLucChargeFKs")]
    public virtual LucCharge LucChargeLucChargeFK { get => _lucChargeLucChargeFK ??= DTO.LucCharge(@"SELECT A.* FROM [dbo].[tbLucCharge] A WHERE A.EntryId = " + this.LucChargeFK.ToString()).Result.FirstOrDefault(); }
    #endif

    /// <summary>
    /// Internal member for <see cref="LucChargeLucChargeFK"/>
    /// </summary>

    private LucCharge _lucChargeLucChargeFK;
    #if REPEAT // built in LucBilling.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
      return "EXEC [dbo].[pErpGetListing] @SysDataSP='" + SysDataSP + "',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@Sessions='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
    }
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
    #endif
  }
}
