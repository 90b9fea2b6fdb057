/*
 * LucCharge holds one row of tbLucCharge: a building, an occupying customer, an optional bill
 * detail line, a start and optional end date, and audit columns. Its navigation properties load
 * the related LucBuilding, Customer and BillDetails through DTO query helpers on first read and
 * keep them in private fields. ToStringUrlParameters builds a query-string form of the row, and
 * ToString, ToStringJson and ToStringUrl derive path-like strings from it by text replacement. The
 * static methods build exec command text for the procedure named by SysDataSP, so SysDataSP must
 * be set before they are called.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
	[Table("tbLucCharge", Schema="dbo")]
	public partial class LucCharge 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _LucBuildingFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _SquareMeterAreaOccupied;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _OccupantFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime _StartDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _EndDate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _BillDetailsFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Caches filled on the first read of the matching navigation property; the FK setters
		/// leave them untouched.
		/// </summary>
		private LucBuilding _LucBuildingLucBuildingFK;
		private Customer _CustomerOccupantFK;
		private BillDetails _BillDetailsBillDetailsFK;

		/// <summary>
		/// Built once per type from Globals values and returned by _SelectSQL; the READPAST hint
		/// makes SQL Server skip rows locked by other transactions.
		/// </summary>
		private static string _TableSelectAll = $"select {Globals.Globals.TableSelectTopThousand}{Globals.Globals.LucModule}.tbLucCharge.*{Globals.Globals.TableSelectAllVirtualColumns} from {Globals.Globals.LucModule}.tbLucCharge WITH (READPAST)";


		public string _ModelName { get { return "LucCharge"; }}
        public string _TableName { get { return @"LucCharge"; }}
        public string _SelectSQL { get { return _TableSelectAll; }}

		public override string ToString()
		{
			// Example: "/LucCharge/Details?EntryID=5&LucBuildingFK=2&" becomes
			// "/LucCharge/Details?id/5/LucBuildingFK/2/"; the "?" is kept here.
			return ToStringUrlParameters().Replace("&", "/").Replace("EntryID", "id").Replace("=", "/");
		}
		public string ToStringJson(bool withParents=true)
		{
			// Unlike ToString, this also turns "?" into "/", adds "/" after every lowercase "luc"
			// and renames LucCharge to LucCharge1; withParents defaults to true, so parent records
			// are embedded.
			return ToStringUrlParameters(withParents).Replace("&", "/").Replace("EntryID", "id").Replace("?", "/").Replace("luc","luc/").Replace("LucCharge","LucCharge1");
		}
		public string ToStringUrlParameters(bool withParents=false)
		{
				// Zero or negative FKs and null optionals are left out, but EntryID, StartDate,
				// IsDeleted and SysRowVersion always appear. Example with EntryID=5,
				// LucBuildingFK=2, OccupantFK=0, SysRef null:
				// "/LucCharge/Details?EntryID=5&LucBuildingFK=2&StartDate=…&IsDeleted=False&SysRowVersion=0&SysRef&".
				// With withParents the parent's own string is nested, which reads the navigation
				// properties and may query the database. Dates use the current culture's format.
				return $@"/LucCharge/Details?EntryID={(EntryID<1? "&": EntryID.ToString() + "&")}{(LucBuildingFK<1? "" : withParents? "LucBuilding=" + LucBuildingLucBuildingFK.ToStringUrlParameters(withParents) + "&" : "LucBuildingFK=" + LucBuildingFK.ToString() + "&")}{(SquareMeterAreaOccupied==null? "" : "SquareMeterAreaOccupied=" + SquareMeterAreaOccupied.ToString() + "&")}{(OccupantFK<1? "" : withParents? "CustomerOccupant=" + CustomerOccupantFK.ToStringUrlParameters(withParents) + "&" : "OccupantFK=" + OccupantFK.ToString() + "&")}" + $"StartDate={StartDate.ToString()}&{(EndDate==null? "" : "EndDate=" + EndDate.ToString() + "&")}{(BillDetailsFK==null? "" : withParents? "BillDetailsBillDetails=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")}{(CreatedBy==null? "" : "CreatedBy=" + CreatedBy.ToString() + "&")}{(CreatedOn==null? "" : "CreatedOn=" + CreatedOn.ToString() + "&")}{(UpdatedBy==null? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}{(UpdatedOn==null? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}IsDeleted={IsDeleted.ToString()}&" + $"SysRowVersion={SysRowVersion.ToString()}&{(string.IsNullOrEmpty(SysRef)? "SysRef&" : "SysRef=" + SysRef + "&")}" + $"";
		}
		public string ToStringUrl()
		{
			// Strips the prefix only, so EntryID keeps its name: "EntryID/5/LucBuildingFK/2/…".
			return ToStringUrlParameters().Replace(@"/LucCharge/Details?","").Replace(@"&","/").Replace("=","/");
		}

		[ForeignKey("LucBuildingFK")]
		[InverseProperty("LucChargeLucBuildingFKs")]
		public virtual LucBuilding LucBuildingLucBuildingFK
		{
			// Returns null without a query when LucBuildingFK is below 1; otherwise appends an
			// EntryID filter to DTO.LucBuilding_X and takes the first match. A null result is not
			// cached, so the next read queries again.
			get => LucBuildingFK < 1 ? null : _LucBuildingLucBuildingFK ?? (_LucBuildingLucBuildingFK = DTO.LucBuilding_X($" and {Globals.Globals.LucModule}.tbLucBuilding.EntryID={this.LucBuildingFK}").FirstOrDefault()); 
		}
		[ForeignKey("OccupantFK")]
		[InverseProperty("LucChargeOccupantFKs")]
		public virtual Customer CustomerOccupantFK
		{
			// Passes a full SELECT statement rather than a filter fragment as the building lookup
			// does.
			get => OccupantFK < 1 ? null : _CustomerOccupantFK ?? (_CustomerOccupantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.OccupantFK).FirstOrDefault()); 
		}
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("LucChargeBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			// Checks HasValue instead of a lower bound, so a BillDetailsFK of 0 still runs the
			// query.
			get => !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X($"SELECT * FROM tbBillDetails WHERE EntryID = " + this.BillDetailsFK).FirstOrDefault()); 
		}

		/// <summary>
		/// Arguments in order: user ID (default -1), quoted session ID (default -1), search via
		/// Utils.valNull, then page number and size formatted with the invariant culture.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";}
		/// <summary>
		/// The row navigation methods share this prefix with page number and size fixed at 0;
		/// RowFirst passes the id directly after them.
		/// </summary>
		public static string RowFirst(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, {id.ToString(CultureInfo.InvariantCulture)}";}
		/// <summary>
		/// RowLast, RowPrevious and RowNext differ from RowFirst only by the extra 0.1, 0.2 or 0.3
		/// argument placed before the id.
		/// </summary>
		public static string RowLast(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.1, {id.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowPrevious(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.2, {id.ToString(CultureInfo.InvariantCulture)}";}
		public static string RowNext(int id, string search=""){ return $@"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID,"-1")},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"-1"))},{Utils.valNull(search)},0,0, 0.3, {id.ToString(CultureInfo.InvariantCulture)}";}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		/// <summary>
		/// LucBuildingFK and OccupantFK are not nullable; any value below 1 counts as no parent in
		/// ToStringUrlParameters and in the navigation properties.
		/// </summary>
		public int LucBuildingFK { get { return _LucBuildingFK; } set { _LucBuildingFK = value; } }
		public int OccupantFK { get { return _OccupantFK; } set { _OccupantFK = value; } }
		public decimal? SquareMeterAreaOccupied { get { return _SquareMeterAreaOccupied; } set { _SquareMeterAreaOccupied = value; } }
		public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

}//end of namespace ErpWeb.Services.Models
