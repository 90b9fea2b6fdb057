/*
 * Maps one row of dbo.tbNoncorporateOccupation, which links a Noncorporate row to an IncomeSource
 * row through NoncorporateFK and OccupationFK, with dates, income and notes. ToStringUrlParameters
 * produces the "&key=value&" text that the other string forms rewrite. Parents load once on first
 * read, and the static SysDataSP must be set before ALL or the Row methods can build a usable
 * call.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbNoncorporateOccupation", Schema = "dbo")]
    public partial class NoncorporateOccupation
    {
        // noop contructor for Add && Update
        public NoncorporateOccupation() { }

        /// <summary>
        /// This field is shared by all instances, and the static SysDataSP setter is the only way
        /// to change it.
        /// </summary>
        private static string _SysDataSP = "";
        public string _ModelName { get { return "NoncorporateOccupation"; } }
        public string _TableName { get { return "tbNoncorporateOccupation"; } }
        /// <summary>
        /// Reads from the view vwPD_NoncorporateOccupation aliased X, not from
        /// tbNoncorporateOccupation.
        /// </summary>
        public string _SelectSQL { get { return "select * from vwPD_NoncorporateOccupation as X"; } }
        public override string ToString() { return ToStringUrlParameters().Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("&", ""); }
        /// <summary>
        /// The nested Noncorporate and IncomeSource text is included by default. Its prefix dots
        /// become %2e, as does any dot in AnnualIncome or in a date.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "\\\"").Replace(".", "%2e").Replace("=", "\":\"").Replace("&", "\",\""); }
        /// <summary>
        /// Both keys are plain ints, so a 0 key is omitted. DateStarted always appears, while an
        /// unset DateStopped, AnnualIncome or audit field is written with an empty value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                // Primary Key
                + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&")
                // 1 Parent Key
                + (this.NoncorporateFK < 1 ? "" : withParents ? "NoncorporateNoncorporateFK." + this.NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + this.NoncorporateFK + "&")
                // 2 Parent key
                + (this.OccupationFK < 1 ? "" : withParents ? "IncomeSourceOccupationFK." + this.IncomeSourceOccupationFK.ToStringUrlParameters(withParents) + "&" : "OccupationFK=" + this.OccupationFK + "&")
                // 3 SimpleType
                + "DateStarted=" + this.DateStarted + "&"
                + "DateStopped=" + (!this.DateStopped.HasValue ? "" : this.DateStopped.ToString()) + "&"
                + "AnnualIncome=" + (!this.AnnualIncome.HasValue ? "" : this.AnnualIncome.ToString()) + "&"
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
        /// Deletes every '&amp;' without escaping anything, so
        /// "&amp;EntryID=9&amp;NoncorporateFK=2&amp;" becomes "EntryID=9NoncorporateFK=2".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", ""); }
        //Parents
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateOccupationNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            // NoncorporateFK is an int, so only a key below 1 returns null. Otherwise
            // DTO.Noncorporate_X loads the row once. A missing row is not cached and is queried
            // again on the next read.
            get { return null == this.NoncorporateFK || this.NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK != null ? _NoncorporateNoncorporateFK : (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.NoncorporateFK.ToString()).FirstOrDefault()); }
        }

		/// <summary>
		/// Nothing resets this field, so it keeps the first loaded Noncorporate even after
		/// NoncorporateFK changes.
		/// </summary>
		private Noncorporate _NoncorporateNoncorporateFK;
		
		/// <summary>
		/// Loads from tbIncomeSource, using OccupationFK as the EntryID, under the same below-1 and
		/// caching rules.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("OccupationFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("NoncorporateOccupationOccupationFKs")]
        public virtual IncomeSource IncomeSourceOccupationFK
        {
            get { return null == this.OccupationFK || this.OccupationFK < 1 ? null : _IncomeSourceOccupationFK != null ? _IncomeSourceOccupationFK : (_IncomeSourceOccupationFK = DTO.IncomeSource_X("SELECT * FROM tbIncomeSource WHERE EntryID = " + this.OccupationFK.ToString()).FirstOrDefault()); }
        }
		 
		private IncomeSource _IncomeSourceOccupationFK;
		

		// System
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Called with its defaults, this asks for page 1 of 25 with an empty search. The user and
        /// session values fall back to "0".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@search=" + MyCode.Utils.valNull(search) + ",@next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal? AnnualIncome { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Because this is not nullable, a new instance serializes DateTime.MinValue here until a
        /// date is set.
        /// </summary>
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The default of 0 is treated as "no parent" by both ToStringUrlParameters and
        /// NoncorporateNoncorporateFK.
        /// </summary>
        public int NoncorporateFK { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// This also defaults to 0 and is then skipped. When it has a value, it is the EntryID
        /// looked up in tbIncomeSource.
        /// </summary>
        public int OccupationFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.DrivingLicenseClass-HotelRoomAmenityMtce.cs reads on NoncorporateOccupation.
        public int? CustomerMaintainedBy { get; set; }
        public string MaintainedBy { get; set; }
    }
}
