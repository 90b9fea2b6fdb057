using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

//_imports_
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
//<gen>
	public partial class CacBodMeeting
	{
		public CacBodMeeting() { }

		//# Parameterless constructor is needed for web api methods
		public string _ModelName {get {return "CacBodMeeting";}}
		public string _TableName {get {return "tbCacBodMeeting";}}
		public string _SelectSQL {get {return "CacBodMeeting_Select";}}

		//# To string method that will display all property values
		public override string ToString()
		{
			// Reuses the URL parameter form with parents off, so related records are shown by key
			// only. Each "&" becomes " | " and each "=" gets spaces, and a leading "?" would be
			// dropped.
			return ToStringUrlParameters().Replace("?", "").Replace("&", " | ").Replace("=", " = ");
		}
		//# To string that will render attributes as JSON
		public string ToStringJson(bool withParents = true)
		{
			// The order of replacements matters. "&" first becomes " | " and then "===", so fields
			// end up split by "===". Backslashes are doubled before each apostrophe gets its
			// backslash, so only the text's own backslashes are doubled: "it's" becomes "it\'s".
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", " | ").Replace(@"\", @"\\").Replace("'", @"\'").Replace(" | ", "===");
		}
		//# To string url parameters
		public string ToStringUrlParameters(bool withParents = false)
		{
			// A field is left out when its key is below 1 or null, or when SysRef is empty.
			// MeetingDate, FilingDate, IsDeleted and SysRowVersion are always written. With
			// parents on, each loaded parent writes its own parameters and is followed by a
			// trailing "&", which can leave doubled separators. Values are not URL-encoded.
			return "" + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
+ (CacCompanyFK < 1 ? "" : withParents ? "&CacCompanyCacCompanyFK=" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) + "&" : "&CacCompanyFK=" + CacCompanyFK.ToString() + "")
+ (CacMeetingTypeFK == null ? "" : withParents ? "&CacMeetingTypeCacMeetingTypeFK=" + CacMeetingTypeCacMeetingTypeFK.ToStringUrlParameters(withParents) + "&" : "&CacMeetingTypeFK=" + CacMeetingTypeFK.ToString() + "")
+ "&MeetingDate=" + MeetingDate.ToString() + ""
+ (MeetingVenue == null ? "" : withParents ? "&AddressLocationMeetingVenue=" + AddressLocationMeetingVenue.ToStringUrlParameters(withParents) + "&" : "&MeetingVenue=" + MeetingVenue.ToString() + "")
+ (NextMeetingDate == null ? "" : "&NextMeetingDate=" + NextMeetingDate.ToString() + "")
+ "&FilingDate=" + FilingDate.ToString() + ""
+ (FiledBy < 1 ? "" : withParents ? "&CustomerFiledBy=" + CustomerFiledBy.ToStringUrlParameters(withParents) + "&" : "&FiledBy=" + FiledBy.ToString() + "")
+ (DateConfirmed == null ? "" : "&DateConfirmed=" + DateConfirmed.ToString() + "")
+ (ConfirmedBy == null ? "" : withParents ? "&NoncorporateConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) + "&" : "&ConfirmedBy=" + ConfirmedBy.ToString() + "")
+ (BillDetailsFK == null ? "" : withParents ? "&BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "&BillDetailsFK=" + BillDetailsFK.ToString() + "")
+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
+ "&IsDeleted=" + IsDeleted.ToString()
+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
+ (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
+ "";}
		//# To string url
		public string ToStringUrl()
		{
			// Each "&" is turned into "?" and then every "?" is removed, so "&EntryID=5"
			// becomes "EntryID=5". The fields run together with no "&" between them.
			return ToStringUrlParameters().Replace("&", "?").Replace("?", "");
		}

//</gen>

        [ForeignKey("CacCompanyFK")]
		[InverseProperty("CacBodMeetingCacCompanyFKs")]
		public virtual CacCompany CacCompanyCacCompanyFK
		{ 
			get
			{
				// Returns null when the key is below 1. Otherwise it loads the record on first
				// access and keeps it in the private field. Taking [0] throws if the lookup
				// returns no rows.
				return CacCompanyFK < 1 ? null : _CacCompanyCacCompanyFK ?? (_CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID=" + CacCompanyFK).FirstOrDefault());
			}  
		}

		[InverseProperty("CacBodMeetingCacMeetingTypeFKs")]
		[ForeignKey("CacMeetingTypeFK")]
		public virtual CacMeetingType CacMeetingTypeCacMeetingTypeFK { 
			get {
				// Like the other lookups, this reads the row whose EntryID is CacMeetingTypeFK. It
				// loads once and caches while CacMeetingTypeFK has a value.
				return CacMeetingTypeFK == null ? null : _CacMeetingTypeCacMeetingTypeFK ?? (_CacMeetingTypeCacMeetingTypeFK = DTO.CacMeetingType_X("SELECT * FROM tbCacMeetingType WHERE EntryID = " + CacMeetingTypeFK).FirstOrDefault());
			}  
		}
		/// <summary>
		/// Each call runs a fresh query and the result is not cached. The child rows are keyed by
		/// this EntryID, and sqlFilter is passed through unchanged.
		/// </summary>
		public virtual async Task<ICollection<CacBodMeetingAttachment>> CacBodMeetingAttachmentCacBodMeetingFKs(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CacBodMeetingAttachment>(null, "CacBodMeetingFK", EntryID, sqlFilter);
		}
		public virtual async Task<ICollection<CacBodMeetingAttendance>> CacBodMeetingAttendanceCacBodMeetingFKs(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CacBodMeetingAttendance>(null, "CacBodMeetingFK", EntryID, sqlFilter);
		}
		public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeCacBodMeetingFKs(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CacCapitalChange>(null, "CacBodMeetingFK", EntryID, sqlFilter);
		}

		[InverseProperty("CacBodMeetingMeetingVenues")]
		[ForeignKey("MeetingVenue")]
		public virtual AddressLocation AddressLocationMeetingVenue { 
			get {
				// Returns null when MeetingVenue is null. Otherwise it loads and caches the
				// location on first access, and throws if no row comes back.
				return MeetingVenue == null ? null : _AddressLocationMeetingVenue ?? (_AddressLocationMeetingVenue = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + MeetingVenue).FirstOrDefault());
			}  
		}

        [ForeignKey("FiledBy")]
		[InverseProperty("CacBodMeetingFiledBys")]
		public virtual Customer CustomerFiledBy
		{ 
			get
			{
				// Returns null when FiledBy is below 1, which matches its Range(1, ...) rule.
				// Otherwise it loads and caches the customer on first access.
				return FiledBy < 1 ? null : _CustomerFiledBy ?? (_CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + FiledBy).FirstOrDefault());
			}  
		}

		[InverseProperty("CacBodMeetingConfirmedBys")]
		[ForeignKey("ConfirmedBy")]
		public virtual Noncorporate NoncorporateConfirmedBy { 
			get {
				// Returns null when ConfirmedBy is null. Otherwise it loads and caches the person
				// on first access, and throws if no row comes back.
				return ConfirmedBy == null ? null : _NoncorporateConfirmedBy ?? (_NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ConfirmedBy).FirstOrDefault());
			}  
		}

		/// <summary>
		/// Lists liens that refer to this meeting through their board approval link. It queries on
		/// every call.
		/// </summary>
		public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienBodApprovals(string sqlFilter = "")
		{
			return await DataHelper.ObjectListAsync<CacCompanyLien>(null, "BodApproval", EntryID, sqlFilter);
		}

		[InverseProperty("CacBodMeetingBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{ 
			get
			{
				// Returns null when BillDetailsFK is null. Otherwise it loads and caches the bill
				// on first access.
				return BillDetailsFK == null ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + BillDetailsFK).FirstOrDefault());
			}  
		}

//<set_sp_name>
		static string _SysDataSP = "Sys_CacBodMeeting";
		/// <summary>
		/// This static value is shared by all instances and all requests, so setting it changes the
		/// procedure name used by every builder below.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
//</set_sp_name>

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Concatenates the procedure name, user ID, session ID, search text, page number and
			// page size with no separators between them. Numbers use the invariant culture so the
			// digits do not depend on the server locale.
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
+ "" + MyCode.Utils.valNull(search)
+ "" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
+ "" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext all build the same string from the same
		/// inputs. None of them adds anything that tells the direction apart.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
+ "" + MyCode.Utils.valNull(search)
+ "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
+ "" + MyCode.Utils.valNull(search)
+ "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
+ "" + MyCode.Utils.valNull(search)
+ "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
+ "" + MyCode.Utils.valNull(search)
+ "" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns BusinessLogic.CacAffiliates-CacBodMeeting.cs reads on CacBodMeeting.
		public string Attachments10 { get; set; }
		public string Attachments11 { get; set; }
		public string Attachments12 { get; set; }
		public string GeneralAgenda { get; set; }
		public int QuorumMet { get; set; }
	}

//<search_class_gen>
	public partial class CacBodMeeting_Search
	{
		/// <summary>
		/// This is a per-instance copy of the procedure name, so it is not affected by the static
		/// one on CacBodMeeting.
		/// </summary>
		string _SysDataSP = "Sys_CacBodMeeting";
		#if REPEAT // built in CacBodMeeting_Search.cs
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#endif

		/// <summary>
		/// Each field has a _1 and _2 pair, and a value is added to the search only when it is set.
		/// Reading the pair as a lower and upper bound of a range is a guess that this code does
		/// not confirm.
		/// </summary>
		#if REPEAT // built in CacBodMeeting_Search.cs
		public int? EntryID_1 {get;set;}
		public int? EntryID_2 {get;set;}
		public int? CacCompanyFK_1 {get;set;}
		public int? CacCompanyFK_2 {get;set;}
		public int? CacMeetingTypeFK_1 {get;set;}
		public int? CacMeetingTypeFK_2 {get;set;}
		public DateTime? MeetingDate_1 {get;set;}
		public DateTime? MeetingDate_2 {get;set;}
		public int? MeetingVenue_1 {get;set;}
		public int? MeetingVenue_2 {get;set;}
		public DateTime? NextMeetingDate_1 {get;set;}
		public DateTime? NextMeetingDate_2 {get;set;}
		public DateTime? FilingDate_1 {get;set;}
		public DateTime? FilingDate_2 {get;set;}
		public int? FiledBy_1 {get;set;}
		public int? FiledBy_2 {get;set;}
		public DateTime? DateConfirmed_1 {get;set;}
		public DateTime? DateConfirmed_2 {get;set;}
		public int? ConfirmedBy_1 {get;set;}
		public int? ConfirmedBy_2 {get;set;}
		public int? BillDetailsFK_1 {get;set;}
		public int? BillDetailsFK_2 {get;set;}
		public string Search()
		{
	
			// The session values are joined to the procedure name with no separator. Each filter
			// is added as "&Name=value", with ID values passed to valNull with true and dates
			// passed through ToDateString first.
			return "" + SysDataSP + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") // Login Session.UserEntryID
+ "" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "") // Login Session.SessionID
+ (EntryID_1 == null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : "&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
+ (CacCompanyFK_1 == null ? "" : "&CacCompanyFK_1=" + MyCode.Utils.valNull(CacCompanyFK_1.ToString(), true))
+ (CacCompanyFK_2 == null ? "" : "&CacCompanyFK_2=" + MyCode.Utils.valNull(CacCompanyFK_2.ToString(), true))
+ (CacMeetingTypeFK_1 == null ? "" : "&CacMeetingTypeFK_1=" + MyCode.Utils.valNull(CacMeetingTypeFK_1.ToString(), true))
+ (CacMeetingTypeFK_2 == null ? "" : "&CacMeetingTypeFK_2=" + MyCode.Utils.valNull(CacMeetingTypeFK_2.ToString(), true))
+ (MeetingDate_1 == null ? "" : "&MeetingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MeetingDate_1)))
+ (MeetingDate_2 == null ? "" : "&MeetingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MeetingDate_2)))
+ (MeetingVenue_1 == null ? "" : "&MeetingVenue_1=" + MyCode.Utils.valNull(MeetingVenue_1.ToString(), true))
+ (MeetingVenue_2 == null ? "" : "&MeetingVenue_2=" + MyCode.Utils.valNull(MeetingVenue_2.ToString(), true))
+ (NextMeetingDate_1 == null ? "" : "&NextMeetingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextMeetingDate_1)))
+ (NextMeetingDate_2 == null ? "" : "&NextMeetingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(NextMeetingDate_2)))
+ (FilingDate_1 == null ? "" : "&FilingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(FilingDate_1)))
+ (FilingDate_2 == null ? "" : "&FilingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(FilingDate_2)))
+ (FiledBy_1 == null ? "" : "&FiledBy_1=" + MyCode.Utils.valNull(FiledBy_1.ToString(), true))
+ (FiledBy_2 == null ? "" : "&FiledBy_2=" + MyCode.Utils.valNull(FiledBy_2.ToString(), true))
+ (DateConfirmed_1 == null ? "" : "&DateConfirmed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)))
+ (DateConfirmed_2 == null ? "" : "&DateConfirmed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)))
+ (ConfirmedBy_1 == null ? "" : "&ConfirmedBy_1=" + MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true))
+ (ConfirmedBy_2 == null ? "" : "&ConfirmedBy_2=" + MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true))
+ (BillDetailsFK_1 == null ? "" : "&BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
+ (BillDetailsFK_2 == null ? "" : "&BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
+ "";}
		#endif
	}
//</search_class_gen>
}
