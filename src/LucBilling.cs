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
  [Table("tbLucBilling", Schema = "dbo")]
  public partial class LucBilling
  {
    /// <summary>
    /// Gets or sets <see cref="LucBilling"/> RecordID
    /// </summary>

    public int EntryID { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> LucChargeFK
    /// </summary>

    public int LucChargeFK { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> AmountDue
    /// </summary>

    public decimal AmountDue { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> DueDate
    /// </summary>

    public DateTime DueDate { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> WebGUID
    /// </summary>

    public string WebGUID { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> IsFullyPaid
    /// </summary>

    public bool IsFullyPaid { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> CreatedBy
    /// </summary>

    public int? CreatedBy { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> CreatedOn
    /// </summary>

    public DateTime? CreatedOn { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> UpdatedBy
    /// </summary>

    public int? UpdatedBy { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> UpdatedOn
    /// </summary>

    public DateTime? UpdatedOn { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> IsDeleted
    /// </summary>

    public bool IsDeleted { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> SysRowVersion
    /// </summary>

    public long SysRowVersion { get; set; }

    /// <summary>
    /// Get or Sets <see cref="LucBilling"/> SysRef
    /// </summary>

    public string SysRef { get; set; }

    private static string _sysDataSP = "";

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

    /// <summary>
    /// Declare Relationship to <see cref="LucCharge"/> Model
    /// </summary>

    [ForeignKey("LucChargeFK")]
    [InverseProperty("LucBillingLucChargeFKs")]
    public virtual LucCharge LucChargeLucChargeFK { get => _lucChargeLucChargeFK ??= DTO.LucCharge(@"SELECT A.* FROM [dbo].[tbLucCharge] A WHERE A.EntryId = " + this.LucChargeFK.ToString()).Result[0]; }

    /// <summary>
    /// Internal member for <see cref="LucChargeLucChargeFK"/>
    /// </summary>

    private LucCharge _lucChargeLucChargeFK;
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
  }
}
