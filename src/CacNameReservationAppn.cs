/*
 * Maps one row of the dbo.tbCacNameReservationAppn table and builds the command strings that the
 * DTO methods run to read that table and its related tables. Every command starts with the same
 * prefix: a fixed piece, the SysDataSP value, and the current user's entry ID and session ID read
 * from the session. Parent records load lazily through the DTO methods and are cached in private
 * fields; child collections are queried again on every call. ToStringUrlParameters is the one
 * serializer, and ToString, ToStringJson and ToStringUrl only post-process its output.
 * CacNameReservationAppn_Search builds a filtered command from pairs of optional values.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using ErpWeb.Services.MyCode;
	using System.Runtime.CompilerServices;
	using System.Threading.Tasks;


    // CacNameReservationAppn
    [Table("tbCacNameReservationAppn", Schema="dbo")]
    public partial class CacNameReservationAppn
    {
        /// <summary>
        /// Leaves every property at its default, so a new instance has EntryID 0 and ApplicantFK 0,
        /// and the nullable fields are null; ToStringUrlParameters then writes the alternative
        /// piece for EntryID and leaves out the applicant.
        /// </summary>
        public CacNameReservationAppn()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and by the static command builders ALL
        /// and RowFirst through RowNext; setting it changes every command built afterwards.
        /// </summary>
        public static string SysDataSP { private get; set; } = Obf.ObfuscatedString(1128845);
        /// <summary>
        /// These three properties hold no state and return a fixed string on each read.
        /// </summary>
        public string _ModelName { get { return Obf.ObfuscatedString(1128664); } }
        public string _TableName { get { return Obf.ObfuscatedString(1128709); } }
        public string _SelectSQL { get { return Obf.ObfuscatedString(1128758); } }
        public override string ToString()
        {
			// Serializes without parents, then applies three chained replacements; each Replace
			// works on the previous result, so reordering them can change the output.
			return ToStringUrlParameters().Replace(Obf.ObfuscatedString(10112), Obf.ObfuscatedString(4394)).Replace(Obf.ObfuscatedString(15062), Obf.ObfuscatedString(8419)).Replace(Obf.ObfuscatedString(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so related records are nested and reading them
            // may trigger DTO lookups; five chained replacements follow, in order.
            return ToStringUrlParameters(withParents).Replace(Obf.ObfuscatedString(10112), Obf.ObfuscatedString(4394)).Replace(Obf.ObfuscatedString(15062), Obf.ObfuscatedString(8419)).Replace(Obf.ObfuscatedString(3788), Obf.ObfuscatedString(11900)).Replace(Obf.ObfuscatedString(15067), Obf.ObfuscatedString(3604)).Replace(Obf.ObfuscatedString(15074), Obf.ObfuscatedString(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes an opening piece, then one piece per field, each value followed by the same
            // closing piece. EntryID below 1 and empty CreatedBy, CreatedOn, UpdatedBy, UpdatedOn
            // or SysRef each get a fixed alternative piece. ApplicantFK below 1 and a
            // BillDetailsFK without a value are left out entirely. With withParents, parents are
            // serialized recursively. For example, ApplicantFK 5 without parents gives a key
            // piece, then "5", then the closing piece. Dates use the current culture, and a null
            // ApplicationDate adds an empty value. HasOrder, CreatedByName and UpdatedByName are
            // never written.
            return Obf.ObfuscatedString(8419) + (EntryID < 1 ? Obf.ObfuscatedString(15109) : Obf.ObfuscatedString(15084) + EntryID.ToString() + Obf.ObfuscatedString(6461)) + (ApplicantFK < 1 ? "" : (withParents ? Obf.ObfuscatedString(475651) + LicensedCustomerApplicantFK.ToStringUrlParameters(withParents) + Obf.ObfuscatedString(3607) : Obf.ObfuscatedString(475618) + ApplicantFK.ToString() + Obf.ObfuscatedString(6461))) + Obf.ObfuscatedString(554177) + ApplicationDate.ToString() + Obf.ObfuscatedString(6461) + (IncorporationTypeFK < 1 ? "" : (withParents ? Obf.ObfuscatedString(338429) + IncorporationTypeIncorporationTypeFK.ToStringUrlParameters(withParents) + Obf.ObfuscatedString(3607) : Obf.ObfuscatedString(338380) + IncorporationTypeFK.ToString() + Obf.ObfuscatedString(6461))) + (!BillDetailsFK.HasValue ? "" : (withParents ? Obf.ObfuscatedString(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + Obf.ObfuscatedString(3607) : Obf.ObfuscatedString(226467) + BillDetailsFK.ToString() + Obf.ObfuscatedString(6461))) + (!CreatedBy.HasValue ? Obf.ObfuscatedString(15897) : Obf.ObfuscatedString(15868) + CreatedBy.ToString() + Obf.ObfuscatedString(6461)) + (!CreatedOn.HasValue ? Obf.ObfuscatedString(15957) : Obf.ObfuscatedString(15928) + CreatedOn.ToString() + Obf.ObfuscatedString(6461)) + (!UpdatedBy.HasValue ? Obf.ObfuscatedString(16017) : Obf.ObfuscatedString(15988) + UpdatedBy.ToString() + Obf.ObfuscatedString(6461)) + (!UpdatedOn.HasValue ? Obf.ObfuscatedString(16077) : Obf.ObfuscatedString(16048) + UpdatedOn.ToString() + Obf.ObfuscatedString(6461)) + Obf.ObfuscatedString(16108) + IsDeleted.ToString() + Obf.ObfuscatedString(16137) + SysRowVersion.ToString() + Obf.ObfuscatedString(6461) + (String.IsNullOrEmpty(SysRef) ? Obf.ObfuscatedString(16199) : Obf.ObfuscatedString(16176) + SysRef + Obf.ObfuscatedString(6461)) + Obf.ObfuscatedString(16224);
        }

        public string ToStringUrl()
        {
            // Strips the opening piece, the trailing piece and every per-value closing piece from
            // the parent-free serialization.
            return ToStringUrlParameters().Replace(Obf.ObfuscatedString(8419), "").Replace(Obf.ObfuscatedString(16224), "").Replace(Obf.ObfuscatedString(6461), "");
        }

        public virtual async Task<ICollection<CacNameReservation>> CacNameReservationCacNameReservationAppnFKs(string sqlFilter = "")
        {
            // Appends a key piece plus this EntryID to the shared prefix; a non-empty sqlFilter is
            // added after a joining piece, unchanged. The lookup runs on the thread pool, and the
            // result is not cached.
            return await Task.Run(() => DTO.CacNameReservation_X(Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(320217) + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : Obf.ObfuscatedString(320232) + sqlFilter)));
        }

        public virtual async Task<ICollection<CacNameReservationAppnProcessing>> CacNameReservationAppnProcessingCacNameReservationAppnFKs(string sqlFilter = "")
        {
            // Same pattern as the method above, using a different key piece and DTO method.
            return await Task.Run(() => DTO.CacNameReservationAppnProcessing_X(Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(320249) + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : Obf.ObfuscatedString(320232) + sqlFilter)));
        }

        public virtual async Task<ICollection<CacNameReservationAppnProcessingException>> CacNameReservationAppnProcessingExceptionCacNameReservationAppnFKs(string sqlFilter = "")
        {
            // Same pattern again; the filter joining piece is shared by all three child loaders.
            return await Task.Run(() => DTO.CacNameReservationAppnProcessingException_X(Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(320286) + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : Obf.ObfuscatedString(320232) + sqlFilter)));
        }

        /// <summary>
        /// Cache behind LicensedCustomerApplicantFK; it is not cleared when ApplicantFK changes, so
        /// a later read still returns the first record loaded.
        /// </summary>
        private LicensedCustomer _LicensedCustomerApplicantFK;
        [InverseProperty("CacNameReservationAppnApplicantFKs")]
        [ForeignKey("ApplicantFK")]
        public virtual LicensedCustomer LicensedCustomerApplicantFK { get { return ApplicantFK >= 1 ? (_LicensedCustomerApplicantFK ?? (_LicensedCustomerApplicantFK = DTO.LicensedCustomer_X(Obf.ObfuscatedString(251252) + ApplicantFK.ToString()).FirstOrDefault())) : null; } }

        private IncorporationType _IncorporationTypeIncorporationTypeFK;
        [InverseProperty("CacNameReservationAppnIncorporationTypeFKs")]
        [ForeignKey("IncorporationTypeFK")]
        public virtual IncorporationType IncorporationTypeIncorporationTypeFK { get { return IncorporationTypeFK >= 1 ? (_IncorporationTypeIncorporationTypeFK ?? (_IncorporationTypeIncorporationTypeFK = DTO.IncorporationType_X(Obf.ObfuscatedString(338969) + IncorporationTypeFK.ToString()).FirstOrDefault())) : null; }}

        private BillDetails _BillDetailsBillDetailsFK;
        [InverseProperty("CacNameReservationAppnBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK { get { return BillDetailsFK.HasValue ? (_BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X(Obf.ObfuscatedString(227590) + BillDetailsFK.ToString()).FirstOrDefault())) : null; }}

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a paged listing command; search goes through Utils.valNull, and page numbers
            // are formatted with the invariant culture so locale settings cannot change the
            // digits.
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16427) + Utils.valNull(search) + Obf.ObfuscatedString(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + Obf.ObfuscatedString(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext share the prefix and search part and
            // differ only in the key piece placed before id.
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16427) + Utils.valNull(search) + Obf.ObfuscatedString(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst with its own key piece.
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16427) + Utils.valNull(search) + Obf.ObfuscatedString(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst with its own key piece.
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16427) + Utils.valNull(search) + Obf.ObfuscatedString(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst with its own key piece.
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16427) + Utils.valNull(search) + Obf.ObfuscatedString(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Non-nullable; values below 1 turn off the applicant navigation and its serialized piece.
        /// </summary>
        public int ApplicantFK { get; set; }
        public DateTime? ApplicationDate { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public string CreatedByName { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Key used by the three child loaders, which pass it even when it is 0.
        /// </summary>
        public int EntryID { get; set; }
        public bool HasOrder { get; set; }
        public int? IncorporationTypeFK { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, with no empty-value case.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public string UpdatedByName { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacNameReservationAppn_Search
    {
        public CacNameReservationAppn_Search()
        {
        }

        /// <summary>
        /// The class-level Bind attribute excludes this value from MVC model binding, so request
        /// data cannot set it; it starts with the same value as the entity's static SysDataSP.
        /// </summary>
        public string SysDataSP { private get; set; } = Obf.ObfuscatedString(1128845);
        public string Search()
        {
            // Starts with the shared prefix, then adds a key piece and value only for each
            // non-null property. Numbers pass through Utils.valNull with true; dates are first
            // formatted by Utils.ToDateString. For example, setting only EntryID_1 to 7 gives the
            // prefix, one key piece and valNull("7", true).
            return Obf.ObfuscatedString(5722) + SysDataSP + Obf.ObfuscatedString(16373) + Utils.GetSessionValue(Sessions.UserEntryID, Obf.ObfuscatedString(1525)) + Obf.ObfuscatedString(16392) + Utils.GetSessionValue(Sessions.SessionID, Obf.ObfuscatedString(1525)) + (EntryID_1 == null ? "" : Obf.ObfuscatedString(16669) + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : Obf.ObfuscatedString(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (ApplicantFK_1 == null ? "" : Obf.ObfuscatedString(476738) + Utils.valNull(ApplicantFK_1.ToString(), true)) + (ApplicantFK_2 == null ? "" : Obf.ObfuscatedString(476777) + Utils.valNull(ApplicantFK_2.ToString(), true)) + (ApplicationDate_1 == null ? "" : Obf.ObfuscatedString(555667) + Utils.valNull(Utils.ToDateString(ApplicationDate_1))) + (ApplicationDate_2 == null ? "" : Obf.ObfuscatedString(555714) + Utils.valNull(Utils.ToDateString(ApplicationDate_2))) + (IncorporationTypeFK_1 == null ? "" : Obf.ObfuscatedString(339541) + Utils.valNull(IncorporationTypeFK_1.ToString(), true)) + (IncorporationTypeFK_2 == null ? "" : Obf.ObfuscatedString(339596) + Utils.valNull(IncorporationTypeFK_2.ToString(), true)) + (BillDetailsFK_1 == null ? "" : Obf.ObfuscatedString(229645) + Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : Obf.ObfuscatedString(229688) + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
        /// <summary>
        /// Each _1/_2 property adds its own piece when set; leaving both null adds no filter for
        /// that field.
        /// </summary>
        public int? ApplicantFK_1 { get; set; }
        public int? ApplicantFK_2 { get; set; }
        public DateTime? ApplicationDate_1 { get; set; }
        public DateTime? ApplicationDate_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? IncorporationTypeFK_1 { get; set; }
        /// <summary>
        /// A null value here adds nothing to Search.
        /// </summary>
        public int? IncorporationTypeFK_2 { get; set; }
    }
}

#pragma warning restore 1591
