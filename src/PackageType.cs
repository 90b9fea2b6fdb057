/*
 * Maps the PackageType entity to the dbo.tbPackageType table and builds strings from it: a text
 * form of its columns, plus command strings that combine the SysDataSP value, the current
 * session's user and session IDs, and paging or row-navigation arguments. Every text fragment
 * comes from A.OTWB.B, so only the order in which pieces are joined shows here. PackageType_Search
 * builds the same kind of string, adding a fragment only for each filter that is set.
 */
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
    /// <summary>
    /// This one static field is read by every instance and by all the static builders, so setting
    /// SysDataSP changes every later ALL and Row* string in the process.
    /// </summary>
    private static String _SysDataSP = A.OTWB.B(212266);

    public String _ModelName => A.OTWB.B(212067);
    public String _TableName => A.OTWB.B(212090);
    public String _SelectSQL => A.OTWB.B(212117);

    /// <summary>
    /// Reuses the parameter string with withParents false. The three replacements run in order, so
    /// each one acts on the output of the one before.
    /// </summary>
    public override String ToString() {
      return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
    }
    /// <summary>
    /// Starts with the same first two replacements as ToString, then applies three further pairs in
    /// place of ToString's third.
    /// </summary>
    public String ToStringJson(Boolean withParents = true) {
      return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
    }
    /// <summary>
    /// Each column adds one of two fragments. For example, EntryID 0 (any value below 1) takes the
    /// B(15109) branch and leaves out the number. IsDeleted and SysRowVersion are always written.
    /// Dates and numbers use the current culture's ToString.
    /// </summary>
    public String ToStringUrlParameters(Boolean withParents = false) {
      return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) + (String.IsNullOrEmpty(PackageTypeName) ? A.OTWB.B(212223) : A.OTWB.B(212182) + PackageTypeName + A.OTWB.B(6461)) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(24877);
    }
    /// <summary>
    /// Removes three fragments from the parameter string, leaving the plain values and separators.
    /// </summary>
    public String ToStringUrl() {
      return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
    }

    /// <summary>
    /// Joins a fragment, this row's EntryID, a space and the caller's sqlFilter, then returns what
    /// DTO.PickupDetails_X gives back.
    /// </summary>
    public virtual async Task<ICollection<PickupDetails>> PickupDetailsPackageTypeFKs(String sqlFilter = "") {
      return DTO.PickupDetails_X(A.OTWB.B(213190) + EntryID.ToString() + " " + sqlFilter);
    }

    /// <summary>
    /// pageNo and pageSize are formatted with the invariant culture, so 1000 stays "1000" under any
    /// locale. Neither is range-checked, so 0 or negative values pass straight into the string.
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
    /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL and differ only in
    /// the fragment placed before the id.
    /// </summary>
    public static String RowFirst(Int32 id, String search = "") {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) +
        Utils.valNull(search) + A.OTWB.B(16506) +
        id.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Same as RowFirst apart from the B(16535) marker.
    /// </summary>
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
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? CreatedBy { get; set; }
      public DateTime? CreatedOn { get; set; }
      public int EntryID { get; set; }
      public bool IsDeleted { get; set; }
      /// <summary>
      /// Static wrapper over _SysDataSP, shared by all instances.
      /// </summary>
      public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
      public long SysRowVersion { get; set; }
      public int? UpdatedBy { get; set; }
      public DateTime? UpdatedOn { get; set; }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public string PackageTypeName { get; set; }
  }

  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class PackageType_Search {
    /// <summary>
    /// Each search object starts from the same fragment as PackageType's static field. The Bind
    /// exclusion stops model binding from setting it, and the getter is private.
    /// </summary>
    String _SysDataSP = A.OTWB.B(212266);
    public String SysDataSP {
      private get { return _SysDataSP; }
      set { _SysDataSP = value; }
    }

    /// <summary>
    /// EntryID_1 and EntryID_2 are each appended only when they have a value, and both pass true to
    /// valNull. The name filter is skipped only when it is null, so an empty string is still
    /// appended.
    /// </summary>
    public String Search() {
      return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) +
        Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) +
        Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
        (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
        (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
        (PackageTypeName_1 == null ? "" : A.OTWB.B(212301) + Utils.valNull(PackageTypeName_1));
    }
      // Columns used by the class and its callers (DTO readers, searches) that no file declared.
      public int? EntryID_1 { get; set; }
      public int? EntryID_2 { get; set; }
      public string PackageTypeName_1 { get; set; }
  }
}
