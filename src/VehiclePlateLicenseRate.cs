using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity for one fee rate on a vehicle plate licence; every foreign key below counts as unset
    /// when it is below 1.
    /// </summary>
    [Table("tbVehiclePlateLicenseRate", Schema = "dbo")]
    public class VehiclePlateLicenseRate
    {
        
        public VehiclePlateLicenseRate() { }

        public int EntryID { get; set; }
        public int IssuingCompanyFK { get; set; }
        public int VehicleTypeFK { get; set; }
        public int PlateLicenseTypeFK { get; set; }
        public decimal Amount { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateEnded { get; set; }
        public int BillItemFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        
        public string _ModelName { get { return "vehiclePlateLicenseRate"; } }
        public string _TableName { get { return "tbVehiclePlateLicenseRate"; } }
        public string _SelectSQL {get { return "SELECT * FROM tbVehiclePlateLicenseRate"; }}

        public override string ToString()
        {
            // Only "&" is stripped here; the brace replacements act only on nested parent text,
            // and the flat form never contains any.
            return ToStringUrlParameters().Replace($"{{\"", "{ ").Replace($"\"}}", " }")
                .Replace("&", "");
        }
        /// <summary>
        /// Defaults to withParents = true, so each set foreign key becomes that parent's full
        /// parameter text in brackets, which may trigger lazy loads.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{\"", "{ ")
                .Replace("\"}", " }")
                .Replace("\":\"", "\" : \"")
                .Replace("\",\"", "\", \"")
                .Replace("\":", "\" : ")
                .Replace(",\"", ", \"");
        }
        /// <summary>
        /// Each present field is emitted as "Name=value&amp;" after a leading "&amp;", and a final
        /// extra "&amp;" closes the string. Zero or negative keys and amounts below 1 are left out,
        /// so an Amount of 0.50 never shows. DateStarted, IsDeleted and SysRowVersion are always
        /// written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"&{(EntryID < 1 ? "" : $"EntryID={EntryID}&")}"
                + $"{(IssuingCompanyFK < 1 ? "" : (withParents ? $"IssuingCompanyFK=({CorporateIssuingCompanyFK.ToStringUrlParameters(withParents)})" : $"IssuingCompanyFK={IssuingCompanyFK}&"))}"
                + $"{(VehicleTypeFK < 1 ? "" : (withParents ? $"VehicleTypeFK=({VehicleTypeVehicleTypeFK.ToStringUrlParameters(withParents)})" : $"VehicleTypeFK={VehicleTypeFK}&"))}"
                + $"{(PlateLicenseTypeFK < 1 ? "" : (withParents ? $"PlateLicenseTypeFK=({PlateLicenseTypePlateLicenseTypeFK.ToStringUrlParameters(withParents)})" : $"PlateLicenseTypeFK={PlateLicenseTypeFK}&"))}"
                + $"{(Amount == 0 ? "" : $"Amount={Amount}&")}"
                + $"DateStarted={DateStarted}&"
                + $"{(DateEnded == null ? "" : $"DateEnded={DateEnded}&")}"
                + $"{(BillItemFK < 1 ? "" : (withParents ? $"BillItemFK=({BillItemBillItemFK.ToStringUrlParameters(withParents)})" : $"BillItemFK={BillItemFK}&"))}"
                + $"{(CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&")}"
                + $"{(CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&")}"
                + $"{(UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&")}"
                + $"{(UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&")}"
                + $"IsDeleted={IsDeleted}&"
                + $"SysRowVersion={SysRowVersion}&"
                + $"{(string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&")}"
                + $"&";
        }

        /// <summary>
        /// Removes every "&amp;", "#" and "?", so the field pairs run together with no separator.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("#", "").Replace("&", "").Replace("?", ""); }

        private Corporate _CorporateIssuingCompanyFK;
        [ForeignKey("IssuingCompanyFK")]
        [InverseProperty("VehiclePlateLicenseRateIssuingCompanyFKs")]
        public virtual Corporate CorporateIssuingCompanyFK
        {
            // Loads the issuing company on first read and caches it. Indexing [0] throws when the
            // lookup returns no rows, and a key below 1 gives null with no lookup.
            get { return (IssuingCompanyFK < 1 ? null : 
            _CorporateIssuingCompanyFK ?? (_CorporateIssuingCompanyFK = DTO.Corporate_X($"SELECT * FROM tbCorporate WHERE EntryID = {IssuingCompanyFK}").FirstOrDefault())); }
        }

        /// <summary>
        /// Same lazy, cached lookup as the issuing company, keyed by VehicleTypeFK.
        /// </summary>
        private VehicleType _VehicleTypeVehicleTypeFK;
        [ForeignKey("VehicleTypeFK")]
        [InverseProperty("VehiclePlateLicenseRateVehicleTypeFKs")]
        public virtual VehicleType VehicleTypeVehicleTypeFK
        {
            get { return (VehicleTypeFK < 1 ? null : 
            _VehicleTypeVehicleTypeFK ?? (_VehicleTypeVehicleTypeFK = DTO.VehicleType_X($"SELECT * FROM tbVehicleType WHERE EntryID = {VehicleTypeFK}").FirstOrDefault())); }
        }

        /// <summary>
        /// Same lazy, cached lookup, keyed by PlateLicenseTypeFK.
        /// </summary>
        private PlateLicenseType _PlateLicenseTypePlateLicenseTypeFK;
        [ForeignKey("PlateLicenseTypeFK")]
        [InverseProperty("VehiclePlateLicenseRatePlateLicenseTypeFKs")]
        public virtual PlateLicenseType PlateLicenseTypePlateLicenseTypeFK
        {
            get { return (PlateLicenseTypeFK < 1 ? null : 
            _PlateLicenseTypePlateLicenseTypeFK ?? (_PlateLicenseTypePlateLicenseTypeFK = DTO.PlateLicenseType_X($"SELECT * FROM tbPlateLicenseType WHERE EntryID = {PlateLicenseTypeFK}").FirstOrDefault())); }
        }

        /// <summary>
        /// Same lazy, cached lookup, keyed by BillItemFK.
        /// </summary>
        private BillItem _BillItemBillItemFK;
        [ForeignKey("BillItemFK")]
        [InverseProperty("VehiclePlateLicenseRateBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get { return (BillItemFK < 1 ? null : 
            _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X($"SELECT * FROM tbBillItem WHERE EntryID = {BillItemFK}").FirstOrDefault())); }
        }

        /// <summary>
        /// Static, so a change through the setter affects every later request string built by this
        /// type.
        /// </summary>
        private static string _SysDataSP = "asi.pErpWeb_Data";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Request for a page of rows. User and session ids come from the session, with "0" when
        /// absent. Page numbers are written in invariant culture, so pageNo 2 and pageSize 25 give
        /// "pageNo=2&amp;pageSize=25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ALL&searchOr=&pageNo={pageNo.ToString(CultureInfo.InvariantCulture)}&pageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// The four Row methods differ only in Action and navigate relative to row id, filtered by
        /// search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_FIRST&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_LAST&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_PREVIOUS&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}&search={System.Uri.EscapeDataString(Utils.valNull(search))}&Action=ROW_NEXT&id={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }

    /// <summary>
    /// Range filter: each field pair _1 and _2 bounds one column, and a null side is left out of
    /// the request.
    /// </summary>
    public partial class VehiclePlateLicenseRate_Search
    {
        #if REPEAT // built in VehiclePlateLicenseRate.Search.cs
        public int? EntryID_1 { get; set; }
        public int? IssuingCompanyFK_1 { get; set; }
        public int? VehicleTypeFK_1 { get; set; }
        public int? PlateLicenseTypeFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateEnded_1 { get; set; }
        public int? BillItemFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? IssuingCompanyFK_2 { get; set; }
        public int? VehicleTypeFK_2 { get; set; }
        public int? PlateLicenseTypeFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateEnded_2 { get; set; }
        public int? BillItemFK_2 { get; set; }
        #endif

        /// <summary>
        /// Per instance, unlike the static value on the entity, so each search object can target
        /// its own procedure.
        /// </summary>
        private string _SysDataSP = "asi.pErpWeb_Data";

        #if REPEAT // built in VehiclePlateLicenseRate.Search.cs
        public VehiclePlateLicenseRate_Search() { }
        #endif

        #if REPEAT // built in VehiclePlateLicenseRate.Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in VehiclePlateLicenseRate.Search.cs
        public string Search()
        {
            // Numbers go through their default ToString, so decimals follow the current culture.
            // Dates go through Utils.ToDateString.
            return $"?DoTop=500&SysDataSP={SysDataSP}&userEntryID={Utils.GetSessionValue(Sessions.UserEntryID, "0")}&SessionID={Utils.GetSessionValue(Sessions.SessionID, "0")}"
                + $"{(EntryID_1.HasValue ? $"&EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "")}"
                + $"{(EntryID_2.HasValue ? $"&EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "")}"
                + $"{(IssuingCompanyFK_1.HasValue ? $"&IssuingCompanyFK_1={Utils.valNull(IssuingCompanyFK_1.ToString(), true)}" : "")}"
                + $"{(IssuingCompanyFK_2.HasValue ? $"&IssuingCompanyFK_2={Utils.valNull(IssuingCompanyFK_2.ToString(), true)}" : "")}"
                + $"{(VehicleTypeFK_1.HasValue ? $"&VehicleTypeFK_1={Utils.valNull(VehicleTypeFK_1.ToString(), true)}" : "")}"
                + $"{(VehicleTypeFK_2.HasValue ? $"&VehicleTypeFK_2={Utils.valNull(VehicleTypeFK_2.ToString(), true)}" : "")}"
                + $"{(PlateLicenseTypeFK_1.HasValue ? $"&PlateLicenseTypeFK_1={Utils.valNull(PlateLicenseTypeFK_1.ToString(), true)}" : "")}"
                + $"{(PlateLicenseTypeFK_2.HasValue ? $"&PlateLicenseTypeFK_2={Utils.valNull(PlateLicenseTypeFK_2.ToString(), true)}" : "")}"
                + $"{(Amount_1.HasValue ? $"&Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}"
                + $"{(Amount_2.HasValue ? $"&Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}"
                + $"{(DateStarted_1.HasValue ? $"&DateStarted_1={Utils.valNull(Utils.ToDateString(DateStarted_1))}" : "")}"
                + $"{(DateStarted_2.HasValue ? $"&DateStarted_2={Utils.valNull(Utils.ToDateString(DateStarted_2))}" : "")}"
                + $"{(DateEnded_1.HasValue ? $"&DateEnded_1={Utils.valNull(Utils.ToDateString(DateEnded_1))}" : "")}"
                + $"{(DateEnded_2.HasValue ? $"&DateEnded_2={Utils.valNull(Utils.ToDateString(DateEnded_2))}" : "")}"
                + $"{(BillItemFK_1.HasValue ? $"&BillItemFK_1={Utils.valNull(BillItemFK_1.ToString(), true)}" : "")}"
                + $"{(BillItemFK_2.HasValue ? $"&BillItemFK_2={Utils.valNull(BillItemFK_2.ToString(), true)}" : "")}"
        ;
        }
        #endif
    }
}
