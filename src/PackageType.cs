using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.Entity;

namespace ErpWeb.Services.Models {
  [Table("tbPackageType", Schema="dbo")]
  public partial class PackageType {
    private static String _SysDataSP = mc.A(212266);

    public String _ModelName => mc.A(212067);
    public String _TableName => mc.A(212090);
    public String _SelectSQL => mc.A(212117);

    public override String ToString() {
      return ToStringUrlParameters().Replace(mc.A(10112), mc.A(4394)).Replace(mc.A(15062), mc.A(8419)).Replace(mc.A(6461), "");
    }
    public String ToStringJson(Boolean withParents = true) {
      return ToStringUrlParameters(withParents).Replace(mc.A(10112), mc.A(4394)).Replace(mc.A(15062), mc.A(8419)).Replace(mc.A(3788), mc.A(11900)).Replace(mc.A(15067), mc.A(3604)).Replace(mc.A(15074), mc.A(15079));
    }
    public String ToStringUrlParameters(Boolean withParents = false) {
      return mc.A(8419) + (EntryID < 1 ? mc.A(15109) : mc.A(15084) + EntryID.ToString() + mc.A(6461)) + (String.IsNullOrEmpty(PackageTypeName) ? mc.A(212223) : mc.A(212182) + PackageTypeName + mc.A(6461)) + (!CreatedBy.HasValue ? mc.A(15897) : mc.A(15868) + CreatedBy.ToString() + mc.A(6461)) + (!CreatedOn.HasValue ? mc.A(15957) : mc.A(15928) + CreatedOn.ToString() + mc.A(6461)) + (!UpdatedBy.HasValue ? mc.A(16017) : mc.A(15988) + UpdatedBy.ToString() + mc.A(6461)) + (!UpdatedOn.HasValue ? mc.A(16077) : mc.A(16048) + UpdatedOn.ToString() + mc.A(6461)) + mc.A(16108) + IsDeleted.ToString() + mc.A(16137) + SysRowVersion.ToString() + mc.A(24877);
    }
    public String ToStringUrl() {
      return ToStringUrlParameters(false).Replace(mc.A(8419), "").Replace(mc.A(16224), "").Replace(mc.A(6461), "");
    }

    public virtual async Task<ICollection<PickupDetails>> PickupDetailsPackageTypeFKs(String sqlFilter = "") {
      return await DTO.PickupDetails_X(mc.A(213190) + EntryID.ToString() + " " + sqlFilter);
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
  }

  public partial class PackageType_Search {
    String _SysDataSP = mc.A(212266);
    public String SysDataSP {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    public String Search() {
      return mc.A(5722) + SysDataSP + mc.A(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, mc.A(1525)) + mc.A(16392) +
        Utils.GetSessionValue(Sessions.SessionID, mc.A(1525)) +
        (!EntryID_1.HasValue ? "" : mc.A(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
        (!EntryID_2.HasValue ? "" : mc.A(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
        (PackageTypeName_1 == null ? "" : mc.A(212301) + Utils.valNull(PackageTypeName_1));
    }
  }
}
