using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [Table("tbVehicleInspectionFrequency", Schema = "dbo")]
  public partial class VehicleInspectionFrequency
  {
    /// <summary>
    /// Cache fields for the lazily loaded parents; once set they are not refreshed if the foreign
    /// key changes.
    /// </summary>
    private VehicleClass _vehicleClass;
    private Frequency _frequency;
    private PostingChart _postingChart;

    public string _ModelName { get { return "VehicleInspectionFrequency"; } }

    public string _TableName { get { return "tbVehicleInspectionFrequency"; } }

    public string _SelectSQL { get { return "EntryID, VehicleClassFK, AgeInYearsFrom, AgeInYearsTo, MileageFrom, MileageTo, IsCommericalUse, FrequencyFK, InspectionFee, PostingChartFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef"; } }
    /// <summary>
    /// Strips the "?", the "&amp;EntryID=" marker and every "=", leaving the remaining keys and
    /// values run together; the trailing "&amp;pk" survives.
    /// </summary>
    public override string ToString() { return ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("?", "").Replace("=", ""); }

    /// <summary>
    /// With parents, each nested parent string is opened with "{ " here and closed by the " }" that
    /// ToStringUrlParameters appends, so both methods must keep the same parent key names.
    /// </summary>
    public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&EntryID=", "").Replace("?", "").Replace("&VehicleClassVehicleClassFK=", "VehicleClassVehicleClassFK: { ").Replace("&FrequencyFrequencyFK=", "FrequencyFrequencyFK: { ").Replace("&PostingChartPostingChartFK=", "PostingChartPostingChartFK: { "); }

    public string ToStringUrlParameters(bool withParents = false)
    {
      // Fields below 1 (or null for nullable keys) are left out entirely, so a zero age, zero
      // mileage or a fee under 1 never appears in the string. IsCommericalUse, IsDeleted and
      // SysRowVersion are always written, and the audit fields always emit their key even when
      // empty.
      return "?" +
               "&EntryID=" + (this.EntryID < 1 ? "" : "" + this.EntryID + "") +
               (this.VehicleClassFK < 1 ? "" : (withParents ? "&VehicleClassVehicleClassFK=" + VehicleClassVehicleClassFK.ToStringUrlParameters(withParents) + " }" : "&VehicleClassFK=" + this.VehicleClassFK + "")) +
               (this.AgeInYearsFrom < 1 ? "" : "&AgeInYearsFrom=" + this.AgeInYearsFrom + "") +
               (this.AgeInYearsTo < 1 ? "" : "&AgeInYearsTo=" + this.AgeInYearsTo + "") +
               (this.MileageFrom < 1 ? "" : "&MileageFrom=" + this.MileageFrom + "") +
               (this.MileageTo < 1 ? "" : "&MileageTo=" + this.MileageTo + "") +
               "&IsCommericalUse=" + this.IsCommericalUse + "" +
               (this.FrequencyFK == null ? "" : (withParents ? "&FrequencyFrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + " }" : "&FrequencyFK=" + this.FrequencyFK + "")) +
               (this.InspectionFee == decimal.Zero ? "" : "&InspectionFee=" + this.InspectionFee + "") +
               (this.PostingChartFK == null ? "" : (withParents ? "&PostingChartPostingChartFK=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + " }" : "&PostingChartFK=" + this.PostingChartFK + "")) +
               ("&CreatedBy=" + (this.CreatedBy == null ? "" : "" + this.CreatedBy + "")) +
               ("&CreatedOn=" + (this.CreatedOn == null ? "" : "" + this.CreatedOn + "")) +
               ("&UpdatedBy=" + (this.UpdatedBy == null ? "" : "" + this.UpdatedBy + "")) +
               ("&UpdatedOn=" + (this.UpdatedOn == null ? "" : "" + this.UpdatedOn + "")) +
               "&IsDeleted=" + this.IsDeleted + "" +
               "&SysRowVersion=" + this.SysRowVersion + "" +
               ("&SysRef=" + (string.IsNullOrEmpty(this.SysRef) ? "" : this.SysRef)) +
               "&pk=";
    }

    /// <summary>
    /// Unlike ToString, this keeps the EntryID key but drops the trailing "&amp;pk=" marker.
    /// </summary>
    public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&pk=", ""); }

    #region Parents
    [ForeignKey("VehicleClassFK")]
    [InverseProperty("VehicleInspectionFrequencyVehicleClassFKs")]
    public virtual VehicleClass VehicleClassVehicleClassFK
    {
      // The parent is loaded on first access and cached; a key below 1 yields null without a
      // lookup. Indexing [0] assumes the lookup returns at least one row.
      get { return (VehicleClassFK < 1) ? null : _vehicleClass ?? (_vehicleClass = DTO.VehicleClass_X("SELECT * FROM tbVehicleClass WHERE EntryID = " + VehicleClassFK).FirstOrDefault()); }
    }

    [ForeignKey("FrequencyFK")]
    [InverseProperty("VehicleInspectionFrequencyFrequencyFKs")]
    public virtual Frequency FrequencyFrequencyFK
    {
      // Null key yields null; otherwise the first matching Frequency row is fetched once and
      // cached.
      get { return (FrequencyFK == null) ? null : _frequency ?? (_frequency = DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID = " + FrequencyFK).FirstOrDefault()); }
    }

    [ForeignKey("PostingChartFK")]
    [InverseProperty("VehicleInspectionFrequencyPostingChartFKs")]
    public virtual PostingChart PostingChartPostingChartFK
    {
      // Null key yields null; otherwise the first matching PostingChart row is fetched once and
      // cached.
      get { return (PostingChartFK == null) ? null : _postingChart ?? (_postingChart = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault()); }
    }
    #endregion

        #region Row Control
        /// <summary>
        /// Builds the paged listing request for the current session user. Numbers use the invariant
        /// culture so the query does not vary with the server locale, e.g. page 2 of 25 gives
        /// "&amp;CurrentPage=2&amp;LimitPerPage=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "&WhereClause=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&CurrentPage=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "&LimitPerPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Navigation requests share the same user, session and filter prefix and differ only in
        /// the final key naming the direction, relative to the given record id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "&WhereClause=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&first=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same request as RowFirst but with the "last" navigation key.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "&WhereClause=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same request as RowFirst but with the "previous" navigation key.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "&WhereClause=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same request as RowFirst but with the "next" navigation key.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                "&WhereClause=" + System.Uri.EscapeDataString(Utils.valNull(search)) +
                "&next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AgeInYearsFrom { get; set; }
        public int AgeInYearsTo { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public int? FrequencyFK { get; set; }
        public decimal InspectionFee { get; set; }
        public bool IsCommericalUse { get; set; }
        public bool IsDeleted { get; set; }
        public int MileageFrom { get; set; }
        public int MileageTo { get; set; }
        public int? PostingChartFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int VehicleClassFK { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    public partial class VehicleInspectionFrequency_Search
    {
        public VehicleInspectionFrequency_Search() { }

        /// <summary>
        /// Each field has a _1 and _2 bound forming a range; a null bound is omitted so that side
        /// stays open. IsCommericalUse has only one bound since a flag needs no range.
        /// </summary>
        #if REPEAT // built in VehicleInspectionFrequency_Search.cs
        public string Search()
        {
            return "/" + SysDataSP +
                "?User=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                "&Session=" + Utils.GetSessionValue(Sessions.SessionID, "") +
                (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleClassFK_1 == null ? "" : "&VehicleClassFK_1=" + Utils.valNull(VehicleClassFK_1.ToString(), true)) +
                (VehicleClassFK_2 == null ? "" : "&VehicleClassFK_2=" + Utils.valNull(VehicleClassFK_2.ToString(), true)) +
                (AgeInYearsFrom_1 == null ? "" : "&AgeInYearsFrom_1=" + Utils.valNull(AgeInYearsFrom_1.ToString(), true)) +
                (AgeInYearsFrom_2 == null ? "" : "&AgeInYearsFrom_2=" + Utils.valNull(AgeInYearsFrom_2.ToString(), true)) +
                (AgeInYearsTo_1 == null ? "" : "&AgeInYearsTo_1=" + Utils.valNull(AgeInYearsTo_1.ToString(), true)) +
                (AgeInYearsTo_2 == null ? "" : "&AgeInYearsTo_2=" + Utils.valNull(AgeInYearsTo_2.ToString(), true)) +
                (MileageFrom_1 == null ? "" : "&MileageFrom_1=" + Utils.valNull(MileageFrom_1.ToString(), true)) +
                (MileageFrom_2 == null ? "" : "&MileageFrom_2=" + Utils.valNull(MileageFrom_2.ToString(), true)) +
                (MileageTo_1 == null ? "" : "&MileageTo_1=" + Utils.valNull(MileageTo_1.ToString(), true)) +
                (MileageTo_2 == null ? "" : "&MileageTo_2=" + Utils.valNull(MileageTo_2.ToString(), true)) +
                (IsCommericalUse_1 == null ? "" : "&IsCommericalUse_1=" + Utils.valNull(IsCommericalUse_1.ToString(), true)) +
                (FrequencyFK_1 == null ? "" : "&FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) +
                (FrequencyFK_2 == null ? "" : "&FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) +
                (InspectionFee_1 == null ? "" : "&InspectionFee_1=" + Utils.valNull(InspectionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (InspectionFee_2 == null ? "" : "&InspectionFee_2=" + Utils.valNull(InspectionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (PostingChartFK_1 == null ? "" : "&PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true)) +
                (PostingChartFK_2 == null ? "" : "&PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true));
        }
        #endif
    }
}
