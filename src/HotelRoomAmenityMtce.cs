/*
 * Holds one maintenance record for a hotel room amenity and turns its fields into flat text in
 * three forms: URL-style pairs, a JSON-like fragment and a compact string. The two parent records
 * are read only on first access, through a query built from the foreign key, and then kept in
 * private fields. Static methods build `exec` command text for a stored procedure whose name is
 * held in a static shared by every instance, so `SysDataSP` must be assigned before `ALL` or the
 * `Row*` methods are used. The search class builds the same kind of command text, adding only the
 * filters that were supplied.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbHotelRoomAmenityMtce", Schema = "dbo")]
    public partial class HotelRoomAmenityMtce
    {
        // noop contructor for Add && Update
        public HotelRoomAmenityMtce() { }

        /// <summary>
        /// Shared by every instance and empty until the `SysDataSP` setter runs; its value is
        /// placed straight after "exec " in each built command.
        /// </summary>
        private static string _SysDataSP = "";
        public string _ModelName { get { return "HotelRoomAmenityMtce"; } }
        public string _TableName { get { return "tbHotelRoomAmenityMtce"; } }
        public string _SelectSQL { get { return "select * from vwPD_HotelRoomAmenityMtce as X"; } }
        /// <summary>
        /// Backslashes are escaped before quotes, since the other order would double the backslash
        /// added in front of each quote. Removing every '&amp;' makes the pairs run together, as in
        /// "EntryID=5MaintenanceDate=...".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("&", ""); }
        /// <summary>
        /// Turns '=' into `":"` and '&amp;' into `","`, so "&amp;EntryID=5&amp;" becomes
        /// `","EntryID":"5","`, with no braces around it. Dots become %2e so nested parent prefixes
        /// keep no literal dot; parents are included by default.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace(".", "%2e").Replace("=", "\":\"").Replace("&", "\",\""); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // The text starts with '&' and every pair ends with '&'. A primary or parent key below
            // 1 drops its pair, so an unsaved row with EntryID 0 has no EntryID. With
            // `withParents`, a parent is written as a prefix and a dot followed by that parent's
            // own parameter text. Nullable values print as empty after '='.
            return "&"
                // Primary Key
                + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
                // 1 Parent Key
                + (this.HotelRoomAmenityFK < 1 ? "" : withParents ? "HotelRoomAmenityHotelRoomAmenityFK." + this.HotelRoomAmenityHotelRoomAmenityFK.ToStringUrlParameters(withParents) + "&" : "HotelRoomAmenityFK=" + this.HotelRoomAmenityFK + "&")
                // 2 SimpleType
                + "MaintenanceDate=" + this.MaintenanceDate + "&"
                + (!(this.MaintainedBy.HasValue) ? "" : withParents ? "CustomerMaintainedBy." + this.CustomerMaintainedBy.ToStringUrlParameters(withParents) + "&" : "MaintainedBy=" + this.MaintainedBy + "&")
                + "Notes=" + (!string.IsNullOrEmpty(this.Notes) ? this.Notes : "") + "&"
                + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString()) + "&"
                // System
                + "IsDeleted=" + this.IsDeleted + "&"
                + "SysRowVersion=" + this.SysRowVersion + "&"
                + "SysRef=" + (!string.IsNullOrEmpty(this.SysRef) ? this.SysRef : "") + "&"
                + "";
        }
        /// <summary>
        /// Parameter text without parents, with every '&amp;' stripped.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", ""); }
        //Parents
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("HotelRoomAmenityFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("HotelRoomAmenityMtceHotelRoomAmenityFKs")]
        public virtual HotelRoomAmenity HotelRoomAmenityHotelRoomAmenityFK
        {
            // Gives null when the key is null or below 1. Otherwise it returns the cached parent
            // or queries by EntryID and caches the first row. If no row matches, nothing is cached
            // and the next access queries again.
            get { return null == this.HotelRoomAmenityFK || this.HotelRoomAmenityFK < 1 ? null : _HotelRoomAmenityHotelRoomAmenityFK != null ? _HotelRoomAmenityHotelRoomAmenityFK : (_HotelRoomAmenityHotelRoomAmenityFK = DTO.HotelRoomAmenity_X("SELECT * FROM tbHotelRoomAmenity WHERE EntryID = " + this.HotelRoomAmenityFK.ToString()).FirstOrDefault()); }
        }

		/// <summary>
		/// Cache filled by the getter above.
		/// </summary>
		private HotelRoomAmenity _HotelRoomAmenityHotelRoomAmenityFK;
		
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("MaintainedBy")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("HotelRoomAmenityMtceMaintainedBys")]
        public virtual Customer CustomerMaintainedBy
        {
            // Unlike the amenity parent, only a missing value gives null, so a key of 0 still runs
            // the query.
            get { return null == this.MaintainedBy ? null : _CustomerMaintainedBy != null ? _CustomerMaintainedBy : (_CustomerMaintainedBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.MaintainedBy.ToString()).FirstOrDefault()); }
        }
		 
		/// <summary>
		/// Cache filled by the getter above.
		/// </summary>
		private Customer _CustomerMaintainedBy;
		

		// System
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is left out of the parameter text.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Drives the lazy load of `HotelRoomAmenityHotelRoomAmenityFK`.
        /// </summary>
        public int? HotelRoomAmenityFK { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Drives the lazy load of `CustomerMaintainedBy`.
        /// </summary>
        public int? MaintainedBy { get; set; }
        public DateTime? MaintenanceDate { get; set; }
        public string Notes { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelRoomAmenityMtce_Search
    {
        /// <summary>
        /// Held per instance, unlike the entity's static. The `Bind` exclusion stops MVC model
        /// binding from filling it from request data.
        /// </summary>
        private string _SysDataSP = "";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // Each filter is appended only when it has a value. For example, with only `EntryID_1`
            // = 10 the result is the exec prefix plus ",@EntryID_1=" and `valNull("10", isNumeric:
            // true)`. Numbers pass through `valNull` with `isNumeric`, and dates go through
            // `ToDateString` first.
            return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
                    + (this.EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.EntryID_2.HasValue ? ",@EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.HotelRoomAmenityFK_1.HasValue ? ",@HotelRoomAmenityFK_1=" + MyCode.Utils.valNull(this.HotelRoomAmenityFK_1.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.HotelRoomAmenityFK_2.HasValue ? ",@HotelRoomAmenityFK_2=" + MyCode.Utils.valNull(this.HotelRoomAmenityFK_2.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.MaintenanceDate_1.HasValue ? ",@MaintenanceDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.MaintenanceDate_1)) + "" : "") + ""
                    + (this.MaintenanceDate_2.HasValue ? ",@MaintenanceDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.MaintenanceDate_2)) + "" : "") + ""
                    + (this.MaintainedBy_1.HasValue ? ",@MaintainedBy_1=" + MyCode.Utils.valNull(this.MaintainedBy_1.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.MaintainedBy_2.HasValue ? ",@MaintainedBy_2=" + MyCode.Utils.valNull(this.MaintainedBy_2.ToString(), isNumeric: true) + "" : "") + ""
                    + (this.Notes_1 != null ? ",@Notes_1=" + MyCode.Utils.valNull(this.Notes_1) + "" : "") + ""
                    + "";
        }
        /// <summary>
        /// The _1 and _2 values are sent as separate procedure parameters, and the procedure
        /// decides how they are combined.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? HotelRoomAmenityFK_1 { get; set; }
        public int? HotelRoomAmenityFK_2 { get; set; }
        public int? MaintainedBy_1 { get; set; }
        public int? MaintainedBy_2 { get; set; }
        public DateTime? MaintenanceDate_1 { get; set; }
        public DateTime? MaintenanceDate_2 { get; set; }
        /// <summary>
        /// There is no _2 partner for this field. An empty string is still sent, and only null
        /// leaves the parameter out.
        /// </summary>
        public string Notes_1 { get; set; }
    }
}
