/*
 * Models one row of dbo.tbHospital along with its links to the corporate, address location and
 * bill details rows and to the visits, medical and treatment program rows that point back at it.
 * Parent objects are loaded lazily through DTO helpers the first time their properties are read,
 * and then cached in private fields. Child collections are fetched fresh on every call by querying
 * the child table on this hospital's EntryID. String builders and static EXEC builders work the
 * same way as in the other models, and the parent loading is tied into the string output when
 * withParents is true.
 */
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models {
	[System.ComponentModel.DataAnnotations.Schema.Table("tbHospital", Schema = "dbo")]

	public partial class Hospital {
		/// <summary>
		/// DebuggerBrowsable Never keeps the backing fields out of the debugger view, which then
		/// shows only the properties.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CorporateFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _AddressLocationFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _DateAdded;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsSuspended;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private decimal? _AnnualRetainerShip;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Shared across all Hospital instances and the static SP builders; changing it redirects
		/// every later EXEC string.
		/// </summary>
		private static string _SysDataSP = "Services_Hospitals";
		/// <summary>
		/// Caches for the lazily loaded parents; they are filled only by the parent getters and are
		/// never cleared, so changing a foreign key afterwards still returns the old parent.
		/// </summary>
		private Corporate _CorporateCorporateFK;
		private AddressLocation _AddressLocationAddressLocationFK;
		private BillDetails _BillDetailsBillDetailsFK;

		/// <summary>
		/// The model name is plural while the table name is singular, so code that reads these
		/// properties must not derive one from the other.
		/// </summary>
		public String _ModelName { get { return "Hospitals"; } }
		public String _TableName { get { return "tbHospital"; } }
		/// <summary>
		/// Underscore-prefixed column names are listed except the last, [sysRef], which has no
		/// underscore; the trailing space lets a caller append a clause.
		/// </summary>
		public String _SelectSQL { get { return "SELECT [_EntryID],[_CorporateFK],[_AddressLocationFK],[_DateAdded],[_IsSuspended],[_AnnualRetainerShip],[_BillDetailsFK],[_CreatedBy],[_CreatedOn],[_UpdatedBy],[_UpdatedOn],[_IsDeleted],[_SysRowVersion],[sysRef] FROM [dbo].[tbHospital] "; } }
		#region ToString Methods
		/// <summary>
		/// Every separator becomes "?", as the first two replacements turn "?" into "&amp;" and
		/// then every "&amp;" into "?".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("?", "&").Replace("&", "?").Replace("&", ""); }
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "&").Replace("&", "?").Replace("{&", "{\"").Replace("?", "\": \"").Replace("&", "\", \""); }
		/// <summary>
		/// With withParents false, a foreign key is written as its number; with true, the value
		/// becomes the parent's own parameter string, which triggers the lazy load of that parent.
		/// CorporateFK is left out below 1, the nullable keys when null, and SysRef when null or
		/// empty; for example CorporateFK 3 without parents gives "CorporateFK=3&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + (CorporateFK >= 1 ? (!withParents ? "CorporateFK=" + CorporateFK + "&" : "CorporateFK=" + CorporateCorporateFK.ToStringUrlParameters(withParents) + "&") : "") + (AddressLocationFK == null ? "" : (!withParents ? "AddressLocationFK=" + AddressLocationFK + "&" : "AddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&")) + "DateAdded=" + DateAdded
			 + "&" + "IsSuspended=" + IsSuspended + "&" + (!AnnualRetainerShip.HasValue ? "" : "AnnualRetainerShip=" + AnnualRetainerShip + "&") + (BillDetailsFK == null ? "" : (!withParents ? "BillDetailsFK=" + BillDetailsFK + "&" : "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&")) + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
		}
		/// <summary>
		/// Removes every "?" and "&amp;", so the pairs run together with no separators.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", ""); }
		#endregion

		#region SP Methods
		/// <summary>
		/// The user id goes in as returned, the session id through SingleQuotesExceptNull, the
		/// search through valNull, and the page values in the invariant culture.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowLast, RowPrevious and RowNext build identical text for the same id and search.
		/// </summary>
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region Parents 
		[ForeignKey("CorporateFK")]
		[InverseProperty("HospitalCorporateFKs")]
		public virtual Corporate CorporateCorporateFK {
			// Returns null when CorporateFK is below 1; otherwise it loads the first matching
			// tbCorporate row once and caches it. A lookup that finds no row leaves the cache
			// null, so each later read queries again.
			get { return (CorporateFK < 1 ? null : (_CorporateCorporateFK == null ? _CorporateCorporateFK = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + CorporateFK).FirstOrDefault() : _CorporateCorporateFK)); }
		}
		[ForeignKey("AddressLocationFK")]
		[InverseProperty("HospitalAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK {
			// A null AddressLocationFK returns null without a query; otherwise the first matching
			// row is loaded and cached, and an empty result is queried again on the next read.
			get { return (AddressLocationFK == null ? null : (_AddressLocationAddressLocationFK == null ? _AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + AddressLocationFK).FirstOrDefault() : _AddressLocationAddressLocationFK)); }
		}
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("HospitalBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			// The same lazy pattern for BillDetailsFK: null gives null, and a found row is cached
			// for the life of the instance.
			get { return (BillDetailsFK == null ? null : (_BillDetailsBillDetailsFK == null ? _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault() : _BillDetailsBillDetailsFK)); }
		}
		#endregion

		#region Children 
		/// <summary>
		/// Get all the collection of HospitalVisits in the tbHospitalVisits table by their foreign key HospitalFK
		/// </summary>
		/// <param name="sqlFilter">Optional WHERE clause without the actual "WHERE" word</param>
		public virtual async Task<ICollection<HospitalVisits>> HospitalVisitsHospitalFKs(string sqlFilter = "") {
			// The optional filter is placed before the key test and joined with AND, so sqlFilter
			// "IsDeleted = 0" with EntryID 12 gives "SELECT * FROM tbHospitalVisits WHERE
			// IsDeleted = 0 AND [HospitalFK]= 12". The method has no await, so the query runs
			// during the call and the returned task is already complete.
			return DTO.HospitalVisits_X("SELECT * FROM tbHospitalVisits WHERE " + (!string.IsNullOrEmpty(sqlFilter) ? sqlFilter + " AND " : "") + "[HospitalFK]= " + this.EntryID);
		}
		/// <summary>
		/// Get all the collection of Medical in the tbMedical table by their foreign key HospitalFK
		/// </summary>
		/// <param name="sqlFilter">Optional WHERE clause without the actual "WHERE" word</param>
		public virtual async Task<ICollection<Medical>> MedicalHospitalFKs(string sqlFilter = "") {
			// The same filter-then-key construction against tbMedical.HospitalFK, with no caching,
			// so every call queries again.
			return DTO.Medical_X("SELECT * FROM tbMedical WHERE " + (!string.IsNullOrEmpty(sqlFilter) ? sqlFilter + " AND " : "") + "[HospitalFK]= " + this.EntryID);
		}
		/// <summary>
		/// Get all the collection of TreatmentProgram in the tbTreatmentProgram table by their foreign key RetainershipFK
		/// </summary>
		public virtual async Task<ICollection<TreatmentProgram>> TreatmentProgramRetainershipFKs(string sqlFilter = "") {
			// Here the child table links through RetainershipFK, which is still compared with this
			// hospital's EntryID.
			return DTO.TreatmentProgram_X("SELECT * FROM tbTreatmentProgram WHERE " + (!string.IsNullOrEmpty(sqlFilter) ? sqlFilter + " AND " : "") + "[RetainershipFK]= " + this.EntryID);
		}
		#endregion
		#region Navigation 
		#endregion

		public int? AddressLocationFK { get { return _AddressLocationFK; } set { _AddressLocationFK = value; } }
		public decimal? AnnualRetainerShip { get { return _AnnualRetainerShip; } set { _AnnualRetainerShip = value; } }
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
		/// <summary>
		/// Non-nullable, so a missing corporate is shown by a value below 1 and not by null; the
		/// getter and the string builder both rely on that.
		/// </summary>
		public int CorporateFK { get { return _CorporateFK; } set { _CorporateFK = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime DateAdded { get { return _DateAdded; } set { _DateAdded = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsSuspended { get { return _IsSuspended; } set { _IsSuspended = value; } }
		/// <summary>
		/// Static wrapper over the shared procedure name used by all the SP builders above.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
