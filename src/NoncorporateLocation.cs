/*
 * Represents one row of tbNoncorporateLocation. Each column lives in a private field behind a
 * public property. Navigation properties load the linked Noncorporate, AddressLocation, Customer
 * and Inspection rows the first time they are read and keep them in cache fields. The three child
 * methods query tables that point back at this row's EntryID. ToStringUrlParameters builds the
 * key=value text that ToString, ToStringJson and ToStringUrl reshape. The static ALL and Row*
 * methods only build EXEC text for the procedure named in SysDataSP, so that property must be set
 * before their output is run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
	[Table("tbNoncorporateLocation", Schema="dbo")]
	public partial class NoncorporateLocation {
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? noncorporate_location_id => EntryID;
		/// <summary>
		/// Settable value with no backing field or column. It isn't written by
		/// ToStringUrlParameters, so it is lost in every string form of the row.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string noncorporate_location_name { get; set; }


		/// <summary>
		/// Every backing field is hidden from the debugger, so their values are inspected through
		/// the public properties further down.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _NoncorporateFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _AddressLocationFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _DateOccupied;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _DateVacated;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsOffice;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsResidence;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsGuestHouse;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsHotel;

		/// <summary>
		/// Null here means no paying Customer; CustomerCostPaidBy then returns null without
		/// querying.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CostPaidBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LandlordFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _LastInspectionFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _LocationName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _AddressVerified;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _VerifiedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _AdjoiningStreets;

		/// <summary>
		/// Caches for the lazy navigation properties. Each is filled on the first read of its
		/// property, and nothing in this class clears it, so a later change to the key field
		/// doesn't reload the cached object.
		/// </summary>
		private Noncorporate _NoncorporateNoncorporateFK;
		private AddressLocation _AddressLocationAddressLocationFK;
		private Customer _CustomerCostPaidBy;
		private Customer _CustomerLandlordFK;
		private Inspection _InspectionLastInspectionFK;
		private Noncorporate _NoncorporateVerifiedBy;
		/// <summary>
		/// Fixed metadata strings. _SelectSQL has no WHERE clause, so on its own it selects every
		/// row of the table, including rows with IsDeleted set.
		/// </summary>
		public string _ModelName { get{ return "NoncorporateLocation"; } }
		public string _TableName { get{ return "tbNoncorporateLocation"; } }
		public string _SelectSQL { get{ return "SELECT * FROM tbNoncorporateLocation"; } }

		// statics

		private static string sCache = "28AC788E40F6D5017AF48150902302BB4048CE7546A1DCBA75650A19E3C3600C";

		// basic

		public override string ToString() {
			// Uses the form without parents, turns the closing brace into %7D and removes every
			// ampersand, so the pairs run together: EntryID 7 with NoncorporateFK 3 starts
			// "?NoncorporateLocation_account=7NoncorporateLocation_Noncorporate=3NoncorporateLocation_DateOccupied=...".
			return this.ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");
		}

		/// <summary>
		/// Unlike ToString, this defaults to embedding each parent's own parameter string in place
		/// of its key. It also uppercases %3a and %2c wherever those sequences occur in the text,
		/// for example inside Notes, before the ampersands are removed.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("%3a", "%3A").Replace("%2c", "%2C").Replace("&", "");
		}

		/// <summary>
		/// Builds "?key=value&amp;...}" with no URL encoding; dates and booleans use their default
		/// ToString, so dates follow the current culture. An EntryID below 1 and null or empty
		/// strings or dates are written as -1. A foreign-key pair is left out when NoncorporateFK
		/// or AddressLocationFK is below 1 or a nullable key has no value. Otherwise the pair
		/// starts with an extra ampersand, and with withParents it holds the parent's whole string,
		/// with its own "?" and "}", in place of the id.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return
				"?" +
				"NoncorporateLocation_account=" + (EntryID<1 ? "-1" : EntryID.ToString()) + "&" +
				(NoncorporateFK < 1 ? "" : withParents ? "&NoncorporateLocation_NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_Noncorporate=" + NoncorporateFK.ToString() + "&") + 
				(AddressLocationFK < 1 ? "" : withParents ? "&NoncorporateLocation_AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_AddressLocation=" + AddressLocationFK.ToString() + "&") + 
				"NoncorporateLocation_DateOccupied=" + DateOccupied.ToString() + "&" +
				"NoncorporateLocation_DateVacated=" + (DateVacated.HasValue ? "" + DateVacated.ToString() + "&" : "-1&") +
				"NoncorporateLocation_IsOffice=" + IsOffice.ToString() + "&" +
				"NoncorporateLocation_IsResidence=" + IsResidence.ToString() + "&" +
				"NoncorporateLocation_IsGuestHouse=" + IsGuestHouse.ToString() + "&" +
				"NoncorporateLocation_IsHotel=" + IsHotel.ToString() + "&" +
				(!CostPaidBy.HasValue ? "" : withParents ? "&NoncorporateLocation_CustomerCostPaidBy=" + CustomerCostPaidBy.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_Customer=" + CostPaidBy.ToString() + "&") + 
				(!LandlordFK.HasValue ? "" : withParents ? "&NoncorporateLocation_CustomerLandlordFK=" + CustomerLandlordFK.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_CustomerLandlord=" + LandlordFK.ToString() + "&") + 
				(!LastInspectionFK.HasValue ? "" : withParents ? "&NoncorporateLocation_InspectionLastInspectionFK=" + InspectionLastInspectionFK.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_LastInspection=" + LastInspectionFK.ToString() + "&") + 
				"NoncorporateLocation_Notes=" + (string.IsNullOrEmpty(Notes) ? "-1" : Notes) + "&" +
				"NoncorporateLocation_CreatedBy=" + (!CreatedBy.HasValue ? "-1" : CreatedBy.ToString()) + "&" +
				"NoncorporateLocation_CreatedOn=" + (!CreatedOn.HasValue ? "-1" : CreatedOn.ToString()) + "&" +
				"NoncorporateLocation_UpdatedBy=" + (!UpdatedBy.HasValue ? "-1" : UpdatedBy.ToString()) + "&" +
				"NoncorporateLocation_UpdatedOn=" + (!UpdatedOn.HasValue ? "-1" : UpdatedOn.ToString()) + "&" +
				"NoncorporateLocation_IsDeleted=" + IsDeleted.ToString() + "&" +
				"NoncorporateLocation_SysRowVersion=" + SysRowVersion.ToString() + "&" +
				"NoncorporateLocation_SysRef=" + (string.IsNullOrEmpty(SysRef) ? "-1" : SysRef) + "&" +
				"NoncorporateLocation_LocationName=" + (string.IsNullOrEmpty(LocationName) ? "-1" : LocationName) + "&" +
				"NoncorporateLocation_AddressVerified=" + AddressVerified.ToString() + "&" +
				(!VerifiedBy.HasValue ? "" : withParents ? "&NoncorporateLocation_NoncorporateVerifiedBy=" + NoncorporateVerifiedBy.ToStringUrlParameters(withParents) + "&": "&NoncorporateLocation_NoncorporateVerifiedBy=" + VerifiedBy.ToString() + "&") + 
				"NoncorporateLocation_AdjoiningStreets=" + (string.IsNullOrEmpty(AdjoiningStreets) ? "-1" : AdjoiningStreets) + "&" +
				"}";
		}

		/// <summary>
		/// Removes every "?", "&amp;" and "}" from the default form, including any that occur
		/// inside values such as Notes, so "?NoncorporateLocation_account=7&amp;...&amp;}" becomes
		/// "NoncorporateLocation_account=7..." with no separators.
		/// </summary>
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("}", "");
		}

		// foreign key methods

		public virtual async Task<System.Collections.Generic.ICollection<AffidavitRecipient>> AffidavitRecipientNoncorporateLocationFKs(string sqlFilter = "") {
			// The caller's filter is checked by CRUD.IsFilterCondition before it is joined to the
			// SQL. The key test is always placed first: EntryID 12 with filter "IsDeleted = 0"
			// gives "NoncorporateLocationFK = 12 and IsDeleted = 0".
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

			// tbAffidavitRecipient references my primary key through NoncorporateLocationFK

			if(string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "NoncorporateLocationFK = " + EntryID.ToString();
			else
				sqlFilter = "NoncorporateLocationFK = " + EntryID.ToString() + " and " + sqlFilter;

			// The SQL is assembled as text and passed to DTO.AffidavitRecipient; the awaited
			// result is copied into an array before it is returned.
			string sql = "SELECT * FROM [dbo].[tbAffidavitRecipient] WHERE " + sqlFilter;
			var l = await DTO.AffidavitRecipient(sql);
			return l.ToArray();
		}

		/// <summary>
		/// Same filter check, key test and array copy as AffidavitRecipientNoncorporateLocationFKs,
		/// run against tbNoncorporateLocationAttachment.
		/// </summary>
		public virtual async Task<System.Collections.Generic.ICollection<NoncorporateLocationAttachment>> NoncorporateLocationAttachmentNoncorporateLocationFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

			// tbNoncorporateLocationAttachment references my primary key through NoncorporateLocationFK

			if(string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "NoncorporateLocationFK = " + EntryID.ToString();
			else
				sqlFilter = "NoncorporateLocationFK = " + EntryID.ToString() + " and " + sqlFilter;

			string sql = "SELECT * FROM [dbo].[tbNoncorporateLocationAttachment] WHERE " + sqlFilter;
			var l = await DTO.NoncorporateLocationAttachment(sql);
			return l.ToArray();
		}

		/// <summary>
		/// Matches tbPatientRegistration.AddressLocationFK against this row's EntryID, not against
		/// this row's own AddressLocationFK property; a caller filter is appended after the key
		/// test with "and".
		/// </summary>
		public virtual async Task<System.Collections.Generic.ICollection<PatientRegistration>> PatientRegistrationAddressLocationFKs(string sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

			// tbPatientRegistration references my primary key through AddressLocationFK

			if(string.IsNullOrEmpty(sqlFilter))
				sqlFilter = "AddressLocationFK = " + EntryID.ToString();
			else
				sqlFilter = "AddressLocationFK = " + EntryID.ToString() + " and " + sqlFilter;

			string sql = "SELECT * FROM [dbo].[tbPatientRegistration] WHERE " + sqlFilter;
			var l = await DTO.PatientRegistration(sql);
			return l.ToArray();
		}

		// foreign key properties

		/// <summary>
		/// a single instance of class Noncorporate
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("NoncorporateFK")]
		[InverseProperty("NoncorporateLocationNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK {
			// Keys below 1 count as no parent and return null without a query. Otherwise the first
			// read runs a synchronous DTO.Noncorporate_X lookup and keeps the first row. If no row
			// comes back the cache stays null, so each later read queries again.
			get {
				if(NoncorporateFK >= 1) {
					if(_NoncorporateNoncorporateFK == null)
						_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault();
					return _NoncorporateNoncorporateFK;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// a single instance of class AddressLocation
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("AddressLocationFK")]
		[InverseProperty("NoncorporateLocationAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK {
			// Same pattern as NoncorporateNoncorporateFK: AddressLocationFK below 1 returns null,
			// otherwise the first matching tbAddressLocation row is loaded once and cached.
			get {
				if(AddressLocationFK >= 1) {
					if(_AddressLocationAddressLocationFK == null)
						_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK.ToString()).FirstOrDefault();
					return _AddressLocationAddressLocationFK;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// a single instance of class Customer
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("CostPaidBy")]
		[InverseProperty("NoncorporateLocationCostPaidBys")]
		public virtual Customer CustomerCostPaidBy {
			// This key is nullable, so only HasValue is tested. A value of 0 or below still runs
			// the tbCustomer query, unlike the checks for values below 1 on the int keys.
			get {
				if(CostPaidBy.HasValue) {
					if(_CustomerCostPaidBy == null)
						_CustomerCostPaidBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CostPaidBy.ToString()).FirstOrDefault();
					return _CustomerCostPaidBy;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// a single instance of class Customer
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("LandlordFK")]
		[InverseProperty("NoncorporateLocationLandlordFKs")]
		public virtual Customer CustomerLandlordFK {
			// Also loads from tbCustomer, but it uses a separate cache field, so the paying
			// customer and the landlord are held apart even when both keys are the same id.
			get {
				if(LandlordFK.HasValue) {
					if(_CustomerLandlordFK == null)
						_CustomerLandlordFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + LandlordFK.ToString()).FirstOrDefault();
					return _CustomerLandlordFK;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// a single instance of class Inspection
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("LastInspectionFK")]
		[InverseProperty("NoncorporateLocationLastInspectionFKs")]
		public virtual Inspection InspectionLastInspectionFK {
			// Loads the row whose EntryID equals LastInspectionFK from tbInspection once any value
			// is present, 0 included, and caches it.
			get {
				if(LastInspectionFK.HasValue) {
					if(_InspectionLastInspectionFK == null)
						_InspectionLastInspectionFK = DTO.Inspection_X("SELECT * FROM tbInspection WHERE EntryID = " + LastInspectionFK.ToString()).FirstOrDefault();
					return _InspectionLastInspectionFK;
				} else {
					return null;
				}
			}
		}

		/// <summary>
		/// a single instance of class Noncorporate
		/// will be lazy loaded for each instance
		/// </summary>
		[ForeignKey("VerifiedBy")]
		[InverseProperty("NoncorporateLocationVerifiedBys")]
		public virtual Noncorporate NoncorporateVerifiedBy {
			// VerifiedBy points at tbNoncorporate, like NoncorporateFK, but is cached in its own
			// field, so the owner and the verifier load separately.
			get {
				if(VerifiedBy.HasValue) {
					if(_NoncorporateVerifiedBy == null)
						_NoncorporateVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + VerifiedBy.ToString()).FirstOrDefault();
					return _NoncorporateVerifiedBy;
				} else {
					return null;
				}
			}
		}
		/// <summary>
		/// Returns text only and runs nothing. User and session ids come from the session, with
		/// '-1' when absent. The search goes through Utils.valNull, and page numbers use the
		/// invariant culture so the SQL literal never carries culture-specific characters. A null
		/// SysDataSP is concatenated as an empty string.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP + @" 
				@sUserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"', 
				@sSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"', 
				@ModelName = 'NoncorporateLocation', 
				@TableName = 'tbNoncorporateLocation', 
				@sqlAction = 'ALL', 
				@searchQuery = " + Utils.valNull(search) + @", 
				@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", 
				@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP + @" 
				@sUserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"', 
				@sSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"', 
				@ModelName = 'NoncorporateLocation', 
				@TableName = 'tbNoncorporateLocation', 
				@sqlAction = 'RowFirst', 
				@searchQuery = " + Utils.valNull(search) + @", 
				@currentEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP + @" 
				@sUserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"', 
				@sSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"', 
				@ModelName = 'NoncorporateLocation', 
				@TableName = 'tbNoncorporateLocation', 
				@sqlAction = 'RowLast', 
				@searchQuery = " + Utils.valNull(search) + @", 
				@currentEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP + @" 
				@sUserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"', 
				@sSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"', 
				@ModelName = 'NoncorporateLocation', 
				@TableName = 'tbNoncorporateLocation', 
				@sqlAction = 'RowPrevious', 
				@searchQuery = " + Utils.valNull(search) + @", 
				@currentEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP + @" 
				@sUserId = '" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + @"', 
				@sSessionKey = '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + @"', 
				@ModelName = 'NoncorporateLocation', 
				@TableName = 'tbNoncorporateLocation', 
				@sqlAction = 'RowNext', 
				@searchQuery = " + Utils.valNull(search) + @", 
				@currentEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
		public bool AddressVerified { get { return _AddressVerified; } set { _AddressVerified = value; } }
		public string AdjoiningStreets { get { return _AdjoiningStreets; } set { _AdjoiningStreets = value; } }
		public int? CostPaidBy { get { return _CostPaidBy; } set { _CostPaidBy = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// This field isn't nullable, so a row that never had it set holds DateTime.MinValue, and
		/// ToStringUrlParameters writes that value instead of -1.
		/// </summary>
		public System.DateTime DateOccupied { get { return _DateOccupied; } set { _DateOccupied = value; } }
		public System.DateTime? DateVacated { get { return _DateVacated; } set { _DateVacated = value; } }
		/// <summary>
		/// Primary key, 0 on a new instance. ToStringUrlParameters writes values below 1 as -1,
		/// while the child queries use the raw value, so an unsaved row filters on "= 0".
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		/// <summary>
		/// IsActive, IsPrimary and DateVerified are auto-properties with no backing field and are
		/// left out of every string form.
		/// </summary>
		public bool IsActive { get; set; }
		public bool IsPrimary { get; set; }
		public DateTime? DateVerified { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsGuestHouse { get { return _IsGuestHouse; } set { _IsGuestHouse = value; } }
		public bool IsHotel { get { return _IsHotel; } set { _IsHotel = value; } }
		public bool IsOffice { get { return _IsOffice; } set { _IsOffice = value; } }
		public bool IsResidence { get { return _IsResidence; } set { _IsResidence = value; } }
		public int? LandlordFK { get { return _LandlordFK; } set { _LandlordFK = value; } }
		public int? LastInspectionFK { get { return _LastInspectionFK; } set { _LastInspectionFK = value; } }
		public string LocationName { get { return _LocationName; } set { _LocationName = value; } }
		/// <summary>
		/// Not nullable; 0, the default, means no parent to both ToStringUrlParameters and
		/// NoncorporateNoncorporateFK.
		/// </summary>
		public int NoncorporateFK { get { return _NoncorporateFK; } set { _NoncorporateFK = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		/// <summary>
		/// Written as a plain number by ToStringUrlParameters; 0 is written as 0, not as -1.
		/// </summary>
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		/// <summary>
		/// Its navigation property, NoncorporateVerifiedBy, loads from tbNoncorporate as soon as
		/// any value is set, 0 included.
		/// </summary>
		public int? VerifiedBy { get { return _VerifiedBy; } set { _VerifiedBy = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
}
