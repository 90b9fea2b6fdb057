/*
 * Maps a tbPickupDetails row and links it to its parent and child rows. Five getters load a parent
 * by key through the DTO *_X readers on first use and cache it in a private field.
 * ToStringUrlParameters writes either the parent keys or, with withParents, each parent's own flat
 * string, and the second form triggers those loads. Child lists are fetched again on every call,
 * filtered by EntryID. The static ALL and Row* builders work as in PackageType but read this
 * class's own SysDataSP.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.Entity;

namespace ErpWeb.Services.Models {
  [Table("tbPickupDetails", Schema="dbo")]
  public partial class PickupDetails {
    public String _ModelName => A.OTWB.B(212348);
    public String _TableName => A.OTWB.B(212375);
    public String _SelectSQL => A.OTWB.B(212406);

    public override String ToString() {
      // Uses the default withParents of false, so no parent is loaded, unlike ToStringJson.
      return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
    }
    public String ToStringJson(Boolean withParents = true) {
      // withParents defaults to true, so each set parent key loads that parent and nests its
      // string; the number of lookups grows with the depth of the parent chain.
      return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }
    public String ToStringUrlParameters(Boolean withParents = false) {
      // Key columns differ from the rest. PickupRequestScheduleFK, PackageTypeFK and ReceiverFK
      // add nothing when below 1, and IcePaymentFK and DeliveryScheduleFK add nothing when they
      // have no value, while other empty columns add a fixed piece. With withParents the parent
      // getter runs, which may query, and the parent string is nested before A.OTWB.B(3607),
      // recursing with the same flag. For example, PackageTypeFK 4 without parents gives
      // A.OTWB.B(212475), 4, A.OTWB.B(6461).
      return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) + (PickupRequestScheduleFK < 1 ? "" : withParents ? A.OTWB.B(209691) + PickupRequestSchedulePickupRequestScheduleFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(209634) + PickupRequestScheduleFK.ToString() + A.OTWB.B(6461)) + (PackageTypeFK < 1 ? "" : withParents ? A.OTWB.B(212512) + PackageTypePackageTypeFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(212475) + PackageTypeFK.ToString() + A.OTWB.B(6461)) + (ReceiverFK < 1 ? "" : withParents ? A.OTWB.B(189650) + CourierCustomerAddressReceiverFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(189619) + ReceiverFK.ToString() + A.OTWB.B(6461)) + (String.IsNullOrEmpty(QrCode) ? A.OTWB.B(212572) : A.OTWB.B(212549) + QrCode + A.OTWB.B(6461)) + (!DeliveryFee.HasValue ? A.OTWB.B(212630) : A.OTWB.B(212597) + DeliveryFee.ToString() + A.OTWB.B(6461)) + (!IcePaymentFK.HasValue ? "" : withParents ? A.OTWB.B(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(212665) + IcePaymentFK.ToString() + A.OTWB.B(6461)) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) + (String.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) + (String.IsNullOrEmpty(SenderReference) ? A.OTWB.B(212776) : A.OTWB.B(212735) + SenderReference + A.OTWB.B(6461)) + (String.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!ExpectedDeliveryDate.HasValue ? A.OTWB.B(212819) : A.OTWB.B(21256) + ExpectedDeliveryDate.ToString() + A.OTWB.B(6461)) + (!DeliveryScheduleFK.HasValue ? "" : withParents ? A.OTWB.B(212919) + PickupScheduleDeliveryScheduleFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(212872) + DeliveryScheduleFK.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16224);
    }
    /// <summary>
    /// Always passes false, so no parent is loaded; it also removes the A.OTWB.B(16224) piece that
    /// ends the flat form.
    /// </summary>
    public String ToStringUrl() {
      return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
    }

    [InverseProperty("PickupDetailsPickupRequestScheduleFKs")]
    [ForeignKey("PickupRequestScheduleFK")]
    public virtual PickupRequestSchedule PickupRequestSchedulePickupRequestScheduleFK {
      get {
        // A key below 1 returns null without a query. Only a found row fills the cache, so a key
        // with no matching row queries again on every read. Once filled, the cache is not cleared
        // when the key changes, so the first loaded object keeps being returned.
        return PickupRequestScheduleFK < 1 ? null : _PickupRequestSchedule ?? (_PickupRequestSchedule = DTO.PickupRequestSchedule_X(A.OTWB.B(210063) + PickupRequestScheduleFK.ToString()).FirstOrDefault());
      }
    }
    private PickupRequestSchedule _PickupRequestSchedule;

    [InverseProperty("PickupDetailsPackageTypeFKs")]
    [ForeignKey("PackageTypeFK")]
    public virtual PackageType PackageTypePackageTypeFK {
      get {
        // Same load-once rule as above, keyed by PackageTypeFK.
        return PackageTypeFK < 1 ? null : _PackageType ?? (_PackageType = DTO.PackageType_X(A.OTWB.B(212966) + PackageTypeFK.ToString()).FirstOrDefault());
      }
    }
    private PackageType _PackageType;

    [InverseProperty("PickupDetailsReceiverFKs")]
    [ForeignKey("ReceiverFK")]
    public virtual CourierCustomerAddress CourierCustomerAddressReceiverFK {
      get {
        // Same load-once rule, keyed by ReceiverFK.
        return ReceiverFK < 1 ? null : _CourierCustomerAddress ?? (_CourierCustomerAddress = DTO.CourierCustomerAddress_X(A.OTWB.B(213067) + ReceiverFK.ToString()).FirstOrDefault());
      }
    }
    private CourierCustomerAddress _CourierCustomerAddress;

    [InverseProperty("PickupDetailsIcePaymentFKs")]
    [ForeignKey("IcePaymentFK")]
    public virtual IcePayment IcePaymentIcePaymentFK {
      get {
        // Checks HasValue rather than a lower bound, so an IcePaymentFK of 0 still runs a query.
        return !IcePaymentFK.HasValue ? null : _IcePayment ?? (_IcePayment = DTO.IcePayment_X(A.OTWB.B(190235) + IcePaymentFK.ToString()).FirstOrDefault());
      }
    }
    private IcePayment _IcePayment;

    [ForeignKey("DeliveryScheduleFK")]
    [InverseProperty("PickupDetailsDeliveryScheduleFKs")]
    public virtual PickupSchedule PickupScheduleDeliveryScheduleFK {
      get {
        // As with IcePaymentFK, only a missing value skips the query; the key loads a
        // PickupSchedule.
        return !DeliveryScheduleFK.HasValue ? null : _PickupSchedule ?? (_PickupSchedule = DTO.PickupSchedule_X(A.OTWB.B(191964) + DeliveryScheduleFK.ToString()).FirstOrDefault());
      }
    }
    private PickupSchedule _PickupSchedule;

    /// <summary>
    /// Child lists are not cached: each call queries again with a filter piece, EntryID, a space
    /// and sqlFilter appended unchanged. The body has no await, so the task is complete when
    /// returned.
    /// </summary>
    public virtual async Task<ICollection<CourierCustomerFeedback>> CourierCustomerFeedbackPickupDetailsFKs(String sqlFilter = "") {
      return DTO.CourierCustomerFeedback_X(A.OTWB.B(213151) + EntryID.ToString() + " " + sqlFilter);
    }

    /// <summary>
    /// Same pattern as the feedback list; only the reader and its A.OTWB.B filter piece differ, as
    /// in the two methods below.
    /// </summary>
    public virtual async Task<ICollection<PickupDetailsAttachment>> PickupDetailsAttachmentPickupDetailsFKs(String sqlFilter = "") {
      return DTO.PickupDetailsAttachment_X(A.OTWB.B(213127) + EntryID.ToString() + " " + sqlFilter);
    }

    public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraPickupDetailsFKs(String sqlFilter = "") {
      return DTO.PickupDetailsExtra_X(A.OTWB.B(213103) + EntryID.ToString() + " " + sqlFilter);
    }

    public virtual async Task<ICollection<PickupDetailsFrequency>> PickupDetailsFrequencyPickupDetailsFKs(String sqlFilter = "") {
      return DTO.PickupDetailsFrequency_X(A.OTWB.B(213175) + EntryID.ToString() + " " + sqlFilter);
    }

    /// <summary>
    /// Identical to PackageType.ALL, except that SysDataSP here is PickupDetails' own static value.
    /// </summary>
    public static String ALL(String search = "", Int32 pageNo=1, Int32 pageSize=25) {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16452) +
        pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) +
        pageSize.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Like ALL up to the search value, then one piece and the id; the four Row* builders differ
    /// only in that piece.
    /// </summary>
    public static String RowFirst(Int32 id, String search = "") {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16506) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowLast(Int32 id, String search = "") {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16535) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowPrevious(Int32 id, String search = "") {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16562) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowNext(Int32 id, String search = "") {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16597) +
        id.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Its place after the methods does not matter, because static field initializers run before
    /// the field is first read. The value matches the filter piece
    /// PackageType.PickupDetailsPackageTypeFKs uses.
    /// </summary>
    private static String _SysDataSP = A.OTWB.B(213190);
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      public string Notes { get; set; }
      /// <summary>
      /// Setting it changes the value for every later PickupDetails ALL or Row* call in the
      /// process.
      /// </summary>
      public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
      public string SysRef { get; set; }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public decimal? DeliveryFee { get; set; }
      /// <summary>
      /// Resolved through PickupScheduleDeliveryScheduleFK to a PickupSchedule row.
      /// </summary>
      public int? DeliveryScheduleFK { get; set; }
      public DateTime? ExpectedDeliveryDate { get; set; }
      public int? IcePaymentFK { get; set; }
      public int? PackageTypeFK { get; set; }
      public int? PickupRequestScheduleFK { get; set; }
      public string QrCode { get; set; }
      /// <summary>
      /// Resolved through CourierCustomerAddressReceiverFK to a CourierCustomerAddress row.
      /// </summary>
      public int? ReceiverFK { get; set; }
      public string SenderReference { get; set; }
      public string Name { get; set; }
  }
}
