/*
 * Maps the dbo.tbEmergencyReport table to an object and builds the SQL text used to read it.
 * EmergencyReport holds one row's columns. On first access it loads each parent row (two
 * Noncorporate rows and one AddressLocation row) through the DTO helpers and caches it, and it
 * loads its attachment rows on demand. All its string forms come from ToStringUrlParameters, which
 * writes the columns in a fixed order; the JSON and plain forms are text substitutions over that
 * output. The static builders and EmergencyReport_Search produce EXEC commands for the stored
 * procedure named by SysDataSP, so that name must be assigned before any of them run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#region DataAccessLayerObjects

	/// <summary>
	///		Emergency Report Data Transfer Object (DTO).
	/// </summary>
	[Table("tbEmergencyReport", Schema="dbo")]
	public partial class EmergencyReport
	{
		#region IPrivateFields and IProperties

		/// <summary>
		/// An EntryID below 1 is treated as having no id: ToStringUrlParameters writes it as
		/// EntryID=null.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _entryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _nonCorporateFK;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _reportedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime _emergencyDate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _emergencyLocation;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _policeReportDate;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32? _createdBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _createdOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _updatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Boolean _isDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int64 _sysRowVersion;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _sysRef;

		/// <summary>
		/// These three fields cache the parent rows loaded by the matching lazy properties; they
		/// stay null until first read and while the key is below 1.
		/// </summary>
		private Noncorporate _noncorporateNonCorporateFK;

		private Noncorporate _noncorporateReportedBy;

		private AddressLocation _addressLocationEmergencyLocation;

		private static string _model = "EmergencyReport";

		/// <summary>
		///		To String Function showing the Model with its main values.
		/// </summary>
		public override string ToString()
		{
			// Turns the URL form into compact text: "?EntryID=5&EmergencyDate=...&" becomes
			// "#EntryID=5EmergencyDate=...". The '?' becomes '#', every '&' is dropped and any
			// "EmergencyReport" substring is removed.
			return ToStringUrlParameters().Replace("?","#").Replace("EmergencyReport","").Replace("&","");
		}

		/// <summary>
		///		To String Function showing the Model with its main values formatted JSON.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// Rewrites the URL form as JSON by substitution. Every '&' becomes "," with quotes,
			// every '=' becomes ":" with quotes and '#' becomes an opening brace with a quote. For
			// example, "?EntryID=5&IsDeleted=False&" becomes {"EntryID":"5","IsDeleted":"False","
			// before trimming. Because withParents defaults to true here, each parent's nested
			// parameter string is included, which can query the database.
			string json = ToStringUrlParameters(withParents).Replace("?","#").Replace("EmergencyReport","")
						.Replace("&","\","+ "\"" + "").Replace("=","\":\"").Replace("#", "{\"");
			// The trailing '&' always leaves a dangling quote-comma pair; stripping those two
			// characters and appending the brace closes the object.
			return (json.EndsWith(",\"") ? json.Substring(0, json.Length - 2) : json) + "}";
		}

		/// <summary>
		///		To String Function showing the Model with its main values and its URL Format.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Writes the columns in a fixed order, each followed by '&', so every result ends with
			// '&'. Callers that post-process the text rely on that trailing separator.
			string result = "?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&";

			// A key below 1 is omitted entirely rather than written as null. With withParents the
			// parent's own parameter string is nested after the property name, and reading the
			// property runs its lazy load.
			result += (NonCorporateFK < 1 ? "" : !withParents ? "NonCorporateFK=" + NonCorporateFK.ToString()  + "&" : 
				"NoncorporateNonCorporateFK" + NoncorporateNonCorporateFK.ToStringUrlParameters(withParents) + "&"); 
	
			// Same rule as NonCorporateFK with the branches written the other way round:
			// withParents nests the parent's string, otherwise the raw id is written.
			result += (ReportedBy < 1 ? "" : withParents ? "NoncorporateReportedBy" + NoncorporateReportedBy.ToStringUrlParameters(withParents) + "&" : 
				"ReportedBy=" + ReportedBy.ToString()  + "&"); 
	
			// EmergencyDate is non-nullable, so it is always written, using DateTime.ToString with
			// the current culture.
			result += "EmergencyDate=" + EmergencyDate.ToString() + "&";
			result += (EmergencyLocation < 1 ? "" : !withParents ? "EmergencyLocation=" + EmergencyLocation.ToString()  + "&" : 
				"AddressLocationEmergencyLocation" + AddressLocationEmergencyLocation.ToStringUrlParameters(withParents) + "&"); 
	
			// Nullable columns are always present in the output; a missing value is written as the
			// literal text null.
			result += (!PoliceReportDate.HasValue ? "PoliceReportDate=null&" : "PoliceReportDate=" + PoliceReportDate.ToString() + "&");
			result += (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&");
			result += (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&");
			result += (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&");
			result += (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&");
			result += "IsDeleted=" + IsDeleted.ToString() + "&";
			result += "SysRowVersion=" + SysRowVersion.ToString() + "&";
			// Both a null and an empty SysRef are written as SysRef=null.
			result += (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&");

			result += "";
			return result;
		}

		/// <summary>
		///		To String Function showing the Model with its main values and its API call format.
		/// </summary>
		public string ToStringUrl()
		{
			// Strips the '?' and every '&' without inserting any separator, so
			// "?EntryID=5&IsDeleted=False&" becomes "EntryID=5IsDeleted=False".
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}

		/// <summary>
		/// Queries on every call with no caching, unlike the parent properties below.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<EmergencyReportAttachment>> EmergencyReportAttachmentEmergencyReportFKs(string sqlFilter = "")
		{
			// EntryID is passed as the SqlParameter @EntryID. A non-empty sqlFilter is appended
			// inside "AND (...)" as raw SQL text, and a null or empty one adds nothing. The
			// awaited result of Utils.V is handed to DTO.EmergencyReportAttachment to produce the
			// collection.
			return DTO.EmergencyReportAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbEmergencyReportAttachment] WHERE EmergencyReportFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}

		[ForeignKey("NonCorporateFK")]
		[InverseProperty("EmergencyReportNonCorporateFKs")]
		public virtual Noncorporate NoncorporateNonCorporateFK
		{
			get { 
				// A key below 1 returns null without querying. Otherwise the first matching row is
				// cached in the backing field. If no row matches, FirstOrDefault yields null, so
				// the cache stays empty and the next read queries again. Setting NonCorporateFK
				// later does not clear the cached parent.
				return NonCorporateFK < 1 ? null : 
					_noncorporateNonCorporateFK ?? 
					(_noncorporateNonCorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NonCorporateFK.ToString()).FirstOrDefault());  
			}
		}
		[ForeignKey("ReportedBy")]
		[InverseProperty("EmergencyReportReportedBys")]
		public virtual Noncorporate NoncorporateReportedBy
		{
			get { 
				// Same lazy, cached load as NoncorporateNonCorporateFK, keyed by ReportedBy
				// against the same tbNoncorporate table.
				return ReportedBy < 1 ? null : 
					_noncorporateReportedBy ?? 
					(_noncorporateReportedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReportedBy.ToString()).FirstOrDefault());  
			}
		}
		[InverseProperty("EmergencyReportEmergencyLocations")]
		[ForeignKey("EmergencyLocation")]
		public virtual AddressLocation AddressLocationEmergencyLocation
		{
			get { 
				// Same lazy, cached load, keyed by EmergencyLocation against tbAddressLocation.
				return EmergencyLocation < 1 ? null : 
					_addressLocationEmergencyLocation ?? 
					(_addressLocationEmergencyLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + EmergencyLocation.ToString()).FirstOrDefault());  
			}
		}
		#endregion

		#region Public and Optimized Select Methods

		/// <summary>
		///		Model name. 
		/// </summary> 
		public string _ModelName { get { return "EmergencyReport"; } }

		/// <summary>
		///		Table name in the database. 
		/// </summary> 
		public string _TableName { get { return "tbEmergencyReport"; } }

		/// <summary>
		///		SELECT 'blank' query for the table. 
		///		This is a quick way to get all the columns for a table, 
		///			so you don't have to type all the column names. Later you must edit and remove the columns not needed. 
		/// </summary> 
		public string _SelectSQL { get { return "SELECT * FROM tbEmergencyReport"; } }

		/// <summary>
		///		All records. 
		/// </summary> 
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds the paged listing command: procedure name, the quoted name
			// 'EmergencyReport_ASR', the session user id, the session id quoted unless null, the
			// search value passed through valNull, then named page arguments. For example, pageNo
			// 2 and pageSize 25 end the text with ", @pPageNo = 2, @pPageSize = 25". The numbers
			// use the invariant culture so the command text does not vary with the server locale.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + 
					", @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
					", @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		///		To get first record. 
		/// </summary> 
		public static string RowFirst(int id, string search = "")
		{
			// Shares the ALL prefix but replaces paging with a single named argument carrying id.
			// The four navigation builders differ only in that argument's name.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		///		To get last record. 
		/// </summary> 
		public static string RowLast(int id, string search = "")
		{
			// As RowFirst, with id passed as @pRowLast.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		///		To get previous record. 
		/// </summary> 
		public static string RowPrevious(int id, string search = "")
		{
			// As RowFirst, with id passed as @pRowPrevious.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		///		To get next record. 
		/// </summary> 
		public static string RowNext(int id, string search = "")
		{
			// As RowFirst, with id passed as @pRowNext.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
				ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pRowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		#endregion
		public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
		public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
		public DateTime EmergencyDate { get { return _emergencyDate; } set { _emergencyDate = value; } }
		public int EmergencyLocation { get { return _emergencyLocation; } set { _emergencyLocation = value; } }
		public int EntryID { get { return _entryID; } set { _entryID = value; } }
		public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
		public int NonCorporateFK { get { return _nonCorporateFK; } set { _nonCorporateFK = value; } }
		public DateTime? PoliceReportDate { get { return _policeReportDate; } set { _policeReportDate = value; } }
		public int ReportedBy { get { return _reportedBy; } set { _reportedBy = value; } }
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by all the command
		/// builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
		public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
		public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
		public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
	}
	#endregion

	#region DataAccessLayerObjects

	/// <summary>
	///		Valid for searching records from this table.
	/// </summary>
	public partial class EmergencyReport_Search
	{
		#region IPrivateFields and IProperties
		/// <summary>
		/// Each _1 field pairs with a _2 field of the same column. Search turns them into an
		/// inclusive &gt;= lower bound and an inclusive &lt;= upper bound, and a null value leaves
		/// that bound out.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _entryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _nonCorporateFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _reportedBy_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?    _emergencyDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _emergencyLocation_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?    _policeReportDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _entryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _nonCorporateFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _reportedBy_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?    _emergencyDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _emergencyLocation_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?    _policeReportDate_2;
		#endregion

		/// <summary>
		///		SQL Data source. 
		/// </summary>
		private string _model = "EmergencyReport";

		/// <summary>
		///		Dynamic 'where' SQL statements for search. 
		/// </summary>
		public string Search() 
		{ 
			// No comma follows the session id; each set bound is appended directly as " AND column
			// >= value" or " AND column <= value", in the fixed column order below. For example,
			// with only EntryID_1 = 10 and EntryID_2 = 20, the text ends with " AND EntryID >= "
			// plus valNull("10", true), then " AND EntryID <= " plus valNull("20", true). With
			// nothing set, only the EXEC prefix remains. Integer bounds go through valNull with
			// true, and date bounds through ToDateString then valNull without it.
			return "EXEC " + SysDataSP + " 'EmergencyReport_ASR', " + 
				ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
				ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + 
	
				(!EntryID_1.HasValue ? "" : 
					" AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(!EntryID_2.HasValue ? "" : 
					" AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(!NonCorporateFK_1.HasValue ? "" : 
					" AND NonCorporateFK >= " + ErpWeb.Services.MyCode.Utils.valNull(NonCorporateFK_1.ToString(), true)) +
				(!NonCorporateFK_2.HasValue ? "" : 
					" AND NonCorporateFK <= " + ErpWeb.Services.MyCode.Utils.valNull(NonCorporateFK_2.ToString(), true)) +
				(!ReportedBy_1.HasValue ? "" : 
					" AND ReportedBy >= " + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_1.ToString(), true)) +
				(!ReportedBy_2.HasValue ? "" : 
					" AND ReportedBy <= " + ErpWeb.Services.MyCode.Utils.valNull(ReportedBy_2.ToString(), true)) +
				(!EmergencyDate_1.HasValue ? "" : 
					" AND EmergencyDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EmergencyDate_1))) +
				(!EmergencyDate_2.HasValue ? "" : 
					" AND EmergencyDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EmergencyDate_2))) +
				(!EmergencyLocation_1.HasValue ? "" : 
					" AND EmergencyLocation >= " + ErpWeb.Services.MyCode.Utils.valNull(EmergencyLocation_1.ToString(), true)) +
				(!EmergencyLocation_2.HasValue ? "" : 
					" AND EmergencyLocation <= " + ErpWeb.Services.MyCode.Utils.valNull(EmergencyLocation_2.ToString(), true)) +
				(!PoliceReportDate_1.HasValue ? "" : 
					" AND PoliceReportDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PoliceReportDate_1))) +
				(!PoliceReportDate_2.HasValue ? "" : 
					" AND PoliceReportDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PoliceReportDate_2)))
			;
		}

	}
	#endregion
}
