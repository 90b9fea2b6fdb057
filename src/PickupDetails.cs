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
    public String _ModelName => mc.A(212348);
    public String _TableName => mc.A(212375);
    public String _SelectSQL => mc.A(212406);

    public override String ToString() {
      return ToStringUrlParameters().Replace(mc.A(10112), mc.A(4394)).Replace(mc.A(15062), mc.A(8419)).Replace(mc.A(6461), "");
    }
    public String ToStringJson(Boolean withParents = true) {
      return ToStringUrlParameters(withParents).Replace(mc.A(10112), mc.A(4394)).Replace(mc.A(15062), mc.A(8419)).Replace(mc.A(3788), mc.A(11900)).Replace(mc.A(15067), mc.A(3604)).Replace(mc.A(15074), mc.A(15079));
    }
    public String ToStringUrlParameters(Boolean withParents = false) {
      return mc.A(8419) + (EntryID < 1 ? mc.A(15109) : mc.A(15084) + EntryID.ToString() + mc.A(6461)) + (PickupRequestScheduleFK < 1 ? "" : withParents ? mc.A(209691) + PickupRequestSchedulePickupRequestScheduleFK.ToStringUrlParameters(withParents) + mc.A(3607) : mc.A(209634) + PickupRequestScheduleFK.ToString() + mc.A(6461)) + (PackageTypeFK < 1 ? "" : withParents ? mc.A(212512) + PackageTypePackageTypeFK.ToStringUrlParameters(withParents) + mc.A(3607) : mc.A(212475) + PackageTypeFK.ToString() + mc.A(6461)) + (ReceiverFK < 1 ? "" : withParents ? mc.A(189650) + CourierCustomerAddressReceiverFK.ToStringUrlParameters(withParents) + mc.A(3607) : mc.A(189619) + ReceiverFK.ToString() + mc.A(6461)) + (String.IsNullOrEmpty(QrCode) ? mc.A(212572) : mc.A(212549) + QrCode + mc.A(6461)) + (!DeliveryFee.HasValue ? mc.A(212630) : mc.A(212597) + DeliveryFee.ToString() + mc.A(6461)) + (!IcePaymentFK.HasValue ? "" : withParents ? mc.A(212700) + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + mc.A(3607) : mc.A(212665) + IcePaymentFK.ToString() + mc.A(6461)) + (!CreatedBy.HasValue ? mc.A(15897) : mc.A(15868) + CreatedBy.ToString() + mc.A(6461)) + (!CreatedOn.HasValue ? mc.A(15957) : mc.A(15928) + CreatedOn.ToString() + mc.A(6461)) + (!UpdatedBy.HasValue ? mc.A(16017) : mc.A(15988) + UpdatedBy.ToString() + mc.A(6461)) + (!UpdatedOn.HasValue ? mc.A(16077) : mc.A(16048) + UpdatedOn.ToString() + mc.A(6461)) + mc.A(16108) + IsDeleted.ToString() + mc.A(16137) + SysRowVersion.ToString() + mc.A(6461) + (String.IsNullOrEmpty(SysRef) ? mc.A(16199) : mc.A(16176) + SysRef + mc.A(6461)) + (String.IsNullOrEmpty(SenderReference) ? mc.A(212776) : mc.A(212735) + SenderReference + mc.A(6461)) + (String.IsNullOrEmpty(Notes) ? mc.A(15845) : mc.A(15824) + Notes + mc.A(6461)) + (!ExpectedDeliveryDate.HasValue ? mc.A(212819) : mc.A(21256) + ExpectedDeliveryDate.ToString() + mc.A(6461)) + (!DeliveryScheduleFK.HasValue ? "" : withParents ? mc.A(212919) + PickupScheduleDeliveryScheduleFK.ToStringUrlParameters(withParents) + mc.A(3607) : mc.A(212872) + DeliveryScheduleFK.ToString() + mc.A(6461)) + mc.A(16224);
    }
    public String ToStringUrl() {
      return ToStringUrlParameters(false).Replace(mc.A(8419), "").Replace(mc.A(16224), "").Replace(mc.A(6461), "");
    }

    [InverseProperty("PickupDetailsPickupRequestScheduleFKs")]
    [ForeignKey("PickupRequestScheduleFK")]
    public virtual PickupRequestSchedule PickupRequestSchedulePickupRequestScheduleFK {
      get {
        return PickupRequestScheduleFK < 1 ? null : _PickupRequestSchedule ?? (_PickupRequestSchedule = DTO.PickupRequestSchedule_X(mc.A(210063) + PickupRequestScheduleFK.ToString())[0]);
      }
    }
    private PickupRequestSchedule _PickupRequestSchedule;

    [InverseProperty("PickupDetailsPackageTypeFKs")]
    [ForeignKey("PackageTypeFK")]
    public virtual PackageType PackageTypePackageTypeFK {
      get {
        return PackageTypeFK < 1 ? null : _PackageType ?? (_PackageType = DTO.PackageType_X(mc.A(212966) + PackageTypeFK.ToString())[0]);
      }
    }
    private PackageType _PackageType;

    [InverseProperty("PickupDetailsReceiverFKs")]
    [ForeignKey("ReceiverFK")]
    public virtual CourierCustomerAddress CourierCustomerAddressReceiverFK {
      get {
        return ReceiverFK < 1 ? null : _CourierCustomerAddress ?? (_CourierCustomerAddress = DTO.CourierCustomerAddress_X(mc.A(213067) + ReceiverFK.ToString())[0]);
      }
    }
    private CourierCustomerAddress _CourierCustomerAddress;

    [InverseProperty("PickupDetailsIcePaymentFKs")]
    [ForeignKey("IcePaymentFK")]
    public virtual IcePayment IcePaymentIcePaymentFK {
      get {
        return !IcePaymentFK.HasValue ? null : _IcePayment ?? (_IcePayment = DTO.IcePayment_X(mc.A(190235) + IcePaymentFK.ToString())[0]);
      }
    }
    private IcePayment _IcePayment;

    [ForeignKey("DeliveryScheduleFK")]
    [InverseProperty("PickupDetailsDeliveryScheduleFKs")]
    public virtual PickupSchedule PickupScheduleDeliveryScheduleFK {
      get {
        return !DeliveryScheduleFK.HasValue ? null : _PickupSchedule ?? (_PickupSchedule = DTO.PickupSchedule_X(mc.A(191964) + DeliveryScheduleFK.ToString())[0]);
      }
    }
    private PickupSchedule _PickupSchedule;

    public virtual async Task<ICollection<CourierCustomerFeedback>> CourierCustomerFeedbackPickupDetailsFKs(String sqlFilter = "") {
      return await DTO.CourierCustomerFeedback_X(mc.A(213151) + EntryID.ToString() + " " + sqlFilter);
    }

    public virtual async Task<ICollection<PickupDetailsAttachment>> PickupDetailsAttachmentPickupDetailsFKs(String sqlFilter = "") {
      return await DTO.PickupDetailsAttachment_X(mc.A(213127) + EntryID.ToString() + " " + sqlFilter);
    }

    public virtual async Task<ICollection<PickupDetailsExtra>> PickupDetailsExtraPickupDetailsFKs(String sqlFilter = "") {
      return await DTO.PickupDetailsExtra_X(mc.A(213103) + EntryID.ToString() + " " + sqlFilter);
    }

    public virtual async Task<ICollection<PickupDetailsFrequency>> PickupDetailsFrequencyPickupDetailsFKs(String sqlFilter = "") {
      return await DTO.PickupDetailsFrequency_X(mc.A(213175) + EntryID.ToString() + " " + sqlFilter);
    }

    public static String ALL(String search = "", Int32 pageNo=1, Int32 pageSize=25) {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) + mc.A(16427) +
        Utils.valNull(search) + mc.A(16452) +
        pageNo.ToString(CultureInfo.InvariantCulture) + mc.A(16477) +
        pageSize.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowFirst(Int32 id, String search = "") {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) + mc.A(16427) +
        Utils.valNull(search) + mc.A(16506) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowLast(Int32 id, String search = "") {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) + mc.A(16427) +
        Utils.valNull(search) + mc.A(16535) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowPrevious(Int32 id, String search = "") {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) + mc.A(16427) +
        Utils.valNull(search) + mc.A(16562) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    public static String RowNext(Int32 id, String search = "") {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) + mc.A(16427) +
        Utils.valNull(search) + mc.A(16597) +
        id.ToString(CultureInfo.InvariantCulture);
    }

    private static String _SysDataSP = mc.A(213190);
  }
}
