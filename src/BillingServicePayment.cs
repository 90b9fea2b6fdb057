/*
 * Maps one row of the dbo table tbBillingServicePayment to properties and lazily loads its parent
 * BillingService and PaymentGateway through DTO lookups, caching each in a private field.
 * ToStringUrlParameters builds the one text form of the row, and ToString, ToStringJson and
 * ToStringUrl only post-process it with Replace chains. The static ALL and Row* methods build
 * command strings from the shared static _SysDataSP and the current session's user and session
 * IDs, so setting SysDataSP changes what every later call produces.
 */
using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ErpWeb.Services.Models;

#nullable disable
[Table("tbBillingServicePayment", Schema = "dbo")]
public class BillingServicePayment
{
    // Column read by PaymentGateway.cs (its customers by payment gateway) that no file declared.
    public int? CustomerFK { get; set; }
  public int EntryID { get; set; }

  public int BillingServiceFK { get; set; }

  public decimal AmountPaid { get; set; }

  public int? PaymentGatewayFK { get; set; }

  public string GatewayReference { get; set; }

  public DateTime? DateRequested { get; set; }

  public DateTime? DateCompleted { get; set; }

  public bool IsCompletedOk { get; set; }

  public int? CreatedBy { get; set; }

  public DateTime? CreatedOn { get; set; }

  public int? UpdatedBy { get; set; }

  public DateTime? UpdatedOn { get; set; }

  public bool IsDeleted { get; set; }

  public long SysRowVersion { get; set; }

  public string SysRef { get; set; }

  /// <summary>
  /// These caches are filled on the first read of the navigation properties and never cleared, so
  /// changing BillingServiceFK or PaymentGatewayFK afterwards still returns the earlier-loaded
  /// parent.
  /// </summary>
  private BillingService _BillingServiceBillingServiceFK;
  private PaymentGateway _PaymentGatewayPaymentGatewayFK;
  /// <summary>
  /// Static, so one value is shared by every instance and caller; the getter is private, so outside
  /// code can only overwrite it.
  /// </summary>
  private static string _SysDataSP = OTWB.B(1074265);

  public static string SysDataSP
  {
    private get => BillingServicePayment._SysDataSP;
    set => BillingServicePayment._SysDataSP = value;
  }

  public BillingServicePayment()
  {
  }

  public string _ModelName => OTWB.B(1074053);

  public string _TableName => OTWB.B(1074096);

  public string _SelectSQL => OTWB.B(1074143);

  /// <summary>
  /// Each Replace works on the previous one's output, so their order matters; the last one removes
  /// every OTWB.B(6461) fragment.
  /// </summary>
  public override string ToString()
  {
    return this.ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
  }

  /// <summary>
  /// Passes withParents through so that parent objects are nested, then applies the same first two
  /// replacements plus three more.
  /// </summary>
  public string ToStringJson(bool withParents = true)
  {
    return this.ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
  }

  /// <summary>
  /// Each column adds one fragment, and a missing value selects a fixed alternate fragment instead.
  /// An EntryID or AmountPaid below 1 also counts as missing; for example, an AmountPaid of 0.50 is
  /// below Decimal.One, so its value is not written. A BillingServiceFK below 1 or a null
  /// PaymentGatewayFK adds nothing. With withParents, the parent's own output is embedded, which
  /// can trigger its DTO lookup. Decimals and dates use the current culture. CustomerFK, Notes,
  /// PaymentMethodFK, Reference, TransactionDate and UnallocatedAmount are never included.
  /// </summary>
  public string ToStringUrlParameters(bool withParents = false)
  {
    return OTWB.B(8419) + (this.EntryID >= 1 ? OTWB.B(15084) + this.EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) + (this.BillingServiceFK < 1 ? "" : (withParents ? OTWB.B(285283) + this.BillingServiceBillingServiceFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(285240) + this.BillingServiceFK.ToString() + OTWB.B(6461))) + (this.AmountPaid < Decimal.One ? OTWB.B(282837) : OTWB.B(282806) + this.AmountPaid.ToString() + OTWB.B(6461)) + (!this.PaymentGatewayFK.HasValue ? "" : (withParents ? OTWB.B(285455) + this.PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(285412) + this.PaymentGatewayFK.ToString() + OTWB.B(6461))) + (string.IsNullOrEmpty(this.GatewayReference) ? OTWB.B(285541) : OTWB.B(285498) + this.GatewayReference + OTWB.B(6461)) + (!this.DateRequested.HasValue ? OTWB.B(1015438) : OTWB.B(490571) + this.DateRequested.ToString() + OTWB.B(6461)) + (!this.DateCompleted.HasValue ? OTWB.B(191925) : OTWB.B(191888) + this.DateCompleted.ToString() + OTWB.B(6461)) + OTWB.B(1074228) + this.IsCompletedOk.ToString() + OTWB.B(6461) + (!this.CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461)) + (!this.CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461)) + (!this.UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461)) + (!this.UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + this.IsDeleted.ToString() + OTWB.B(16137) + this.SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : OTWB.B(16176) + this.SysRef + OTWB.B(6461)) + OTWB.B(16224);
  }

  public string ToStringUrl()
  {
    // Strips the opening and closing fragments and every OTWB.B(6461) separator from the
    // non-parent form.
    return this.ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
  }

  [InverseProperty("BillingServicePaymentBillingServiceFKs")]
  [ForeignKey("BillingServiceFK")]
  public virtual BillingService BillingServiceBillingServiceFK
  {
    get
    {
      // A key below 1 means no parent, so null is returned without a query. A lookup that finds
      // nothing stores null, so the next read queries again.
      if (this.BillingServiceFK < 1)
        return (BillingService) null;
      return this._BillingServiceBillingServiceFK ?? (this._BillingServiceBillingServiceFK = DTO.BillingService_X(OTWB.B(285586) + this.BillingServiceFK.ToString()).FirstOrDefault());
    }
  }

  [InverseProperty("BillingServicePaymentPaymentGatewayFKs")]
  [ForeignKey("PaymentGatewayFK")]
  public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
  {
    get
    {
      // A null key returns null without a query; otherwise the first match is cached, as with the
      // billing-service parent.
      if (!this.PaymentGatewayFK.HasValue)
        return (PaymentGateway) null;
      return this._PaymentGatewayPaymentGatewayFK ?? (this._PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X(OTWB.B(285800) + this.PaymentGatewayFK.ToString()).FirstOrDefault());
    }
  }

  public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
  {
    // Page numbers use the invariant culture so their digits do not vary by locale; zero or
    // negative values are passed on unchanged.
    return OTWB.B(5722) + BillingServicePayment._SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
  }

  public static string RowFirst(int id, string search = "")
  {
    // The Row* methods share ALL's prefix and search part and differ only in the fragment placed
    // before the reference id.
    return OTWB.B(5722) + BillingServicePayment._SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
  }

  public static string RowLast(int id, string search = "")
  {
    return OTWB.B(5722) + BillingServicePayment._SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
  }

  public static string RowPrevious(int id, string search = "")
  {
    return OTWB.B(5722) + BillingServicePayment._SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
  }

  public static string RowNext(int id, string search = "")
  {
    return OTWB.B(5722) + BillingServicePayment._SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
  }
  /// <summary>
  /// These columns sit outside the serialisation methods above, so they appear in none of the
  /// string forms.
  /// </summary>
  public string Notes { get; set; }
  public int? PaymentMethodFK { get; set; }
  public string Reference { get; set; }
  public DateTime TransactionDate { get; set; }
  public decimal? UnallocatedAmount { get; set; }
}
#nullable restore
