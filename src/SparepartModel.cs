/*
 * Maps one row of tbSparepartModel, which pairs a spare part with a vehicle model through two
 * foreign keys. Its text forms are all derived from one parameter string. Parent rows are fetched
 * through DTO readers on first access and then cached in private fields. Static methods build EXEC
 * commands for the stored procedure held in the shared SysDataSP, passing the session's user id
 * and session id before a SELECT over vSparepartModel. SparepartModel_Search turns optional lower
 * and upper bounds into extra arguments for the same kind of procedure call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
	[Table(name: "tbSparepartModel", Schema = "dbo")]
	public partial class SparepartModel {
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int SparepartFK { get { return _SparepartFK; } set { _SparepartFK = value; } }
		public int VehicleModelFK { get { return _VehicleModelFK; } set { _VehicleModelFK = value; } }
		#region Declarations
		/// <summary>
		/// Backing fields for the column properties, hidden from the debugger so that only the
		/// properties show when an instance is inspected.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _SparepartFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int _VehicleModelFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private string _SysRef;
		#endregion

		#region Foreign Keys
		/// <summary>
		/// Cache for the parent Sparepart. Only the getter assigns it, so a SparepartFK changed
		/// after the first read still returns the old parent.
		/// </summary>
		private Sparepart _SparepartSparepartFK;
		private VehicleModel _VehicleModelVehicleModelFK;
		#endregion


		/// <summary>
		/// Static, so one assignment changes the procedure name for every ALL and Row command of
		/// this class. Only code inside the class can read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "sps_Data";
		public string _ModelName { get=>"SparepartModel"; }
		public string _TableName { get=>"tbSparepartModel"; }
		public string _SelectSQL { get=>"SELECT tbSparepartModel.EntryID,tbSparepartModel.SparepartFK,tbSparepartModel.VehicleModelFK,tbSparepartModel.CreatedBy,tbSparepartModel.CreatedOn,tbSparepartModel.UpdatedBy,tbSparepartModel.UpdatedOn,tbSparepartModel.IsDeleted,tbSparepartModel.SysRowVersion,tbSparepartModel.SysRef FROM dbo.tbSparepartModel"; }

		public override string ToString() {
			// Swaps the separators of the parameter string. With EntryID 5 and SparepartFK 3, the
			// result starts "*EntryID=5|SparepartFK=3|CreatedBy=null|". Parents are not embedded,
			// because withParents defaults to false.
			return ToStringUrlParameters().Replace("&","|").Replace("?","*").Replace("&","");
		}

		public string ToStringJson(bool withParents=true) {
			// Parents are embedded by default here. Each & becomes |, then ',', and every comma
			// becomes a colon, so "?EntryID=5&" ends as "}EntryID=5':'". Commas inside values also
			// turn into colons.
			return ToStringUrlParameters(withParents).Replace("&","|").Replace("?","*").Replace("|","','").Replace(",",":").Replace(@"*",@"}");
		}
		public string ToStringUrlParameters(bool withParents=false) {
			// The string starts with ? and ends every field with &. EntryID and both keys are left
			// out when below 1. Null fields and an empty SysRef print as name=null, while
			// IsDeleted and SysRowVersion always print. With withParents set, the parent's own
			// string, with its ? and & separators, replaces the key value. If the key matches no
			// row, the getter returns null and this call throws NullReferenceException. Dates use
			// the current culture.
			string ss =
										$"?"+										(EntryID < 1 ? @"" : "EntryID=" + EntryID.ToString() + "&")+										(SparepartFK < 1 ? "" : withParents
					? nameof(SparepartSparepartFK) + "=" + SparepartSparepartFK.ToStringUrlParameters(withParents) + "&"
					: nameof(SparepartFK) + "=" + SparepartFK.ToString() + "&")+										(VehicleModelFK < 1 ? "" : withParents
					? nameof(VehicleModelVehicleModelFK) + "=" + VehicleModelVehicleModelFK.ToStringUrlParameters(withParents) + "&"
					: nameof(VehicleModelFK) + "=" + VehicleModelFK.ToString() + "&")+										(!CreatedBy.HasValue ? @"CreatedBy=null&" : @"CreatedBy=" + CreatedBy.ToString() + "&")+										(!CreatedOn.HasValue ? @"CreatedOn=null&" : @"CreatedOn=" + CreatedOn.ToString() + "&")+										(!UpdatedBy.HasValue ? @"UpdatedBy=null&" : @"UpdatedBy=" + UpdatedBy.ToString() + "&")+										(!UpdatedOn.HasValue ? @"UpdatedOn=null&" : @"UpdatedOn=" + UpdatedOn.ToString() + "&")+										nameof(IsDeleted)+"="+IsDeleted.ToString()+"&"+										nameof(SysRowVersion)+"="+SysRowVersion.ToString()+"&"+										(string.IsNullOrEmpty(SysRef) ? @"SysRef=null&" : @"SysRef=" + SysRef + "&")+										"";
			return ss;
		}
		public string ToStringUrl() {
			// Removes ? and every &, so the fields run together with no separator, e.g.
			// "EntryID=5SparepartFK=3CreatedBy=null".
			return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&","");
		}
		#region Foreign_Keys
		[InverseProperty("SparepartModelSparepartFKs")]
		[ForeignKey(nameof(SparepartModel.SparepartFK))]
		public virtual Sparepart SparepartSparepartFK {
			get {
				// A key below 1 means no parent, and no query is run.
				if (SparepartFK<1) return null;
				// Queries once and caches the row. When no row matches, FirstOrDefault gives null,
				// which is not cached, so each later read queries again.
				return _SparepartSparepartFK??(_SparepartSparepartFK = DTO.Sparepart_X($"SELECT * FROM tbSparepart WHERE EntryID={SparepartFK.ToString()}").FirstOrDefault());
			}
		}
		[ForeignKey(nameof(SparepartModel.VehicleModelFK))]
		[InverseProperty("SparepartModelVehicleModelFKs")]
		public virtual VehicleModel VehicleModelVehicleModelFK {
			get {
				// Same rule as SparepartSparepartFK: no query for keys below 1, and a missing row
				// is queried again on every read.
				if (VehicleModelFK<1) return null;
				return _VehicleModelVehicleModelFK??(_VehicleModelVehicleModelFK = DTO.VehicleModel_X($"SELECT * FROM tbVehicleModel WHERE EntryID={VehicleModelFK.ToString()}").FirstOrDefault());
			}
		}
		#endregion

		public static string ALL(string search="",int pageNo=1,int pageSize=25) {
			// The EXEC text is the procedure name, then the quoted user id and session id, then
			// the quoted SELECT filtered by the search text, then page number and page size in
			// invariant culture. With pageNo 2 and pageSize 25, the text ends with ",2,25".
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT * FROM [dbo].[vSparepartModel] WHERE {Utils.valNull(search)}',{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id,string search="") {
			// Passes no paging arguments. The id bound picks a row with EntryID at or after id;
			// RowLast, RowPrevious and RowNext use <=, < and > instead.
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartModel] WHERE {Utils.valNull(search)} AND EntryID>={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowLast(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartModel] WHERE {Utils.valNull(search)} AND EntryID<={id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowPrevious(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartModel] WHERE {Utils.valNull(search)} AND EntryID< {id.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowNext(int id,string search="") {
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}','SELECT TOP 1 * FROM [dbo].[vSparepartModel] WHERE {Utils.valNull(search)} AND EntryID> {id.ToString(CultureInfo.InvariantCulture)}";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		// Read by BusinessLogic.SparePartCategoryAttachment-SparepartModel.cs; not columns of this table
		public int CreatedState { get; set; }
		/// <summary>
		/// CreatedState and SparePartCategoryFK have no backing field and appear in neither
		/// _SelectSQL nor any text form.
		/// </summary>
		public int? SparePartCategoryFK { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SparepartModel_Search {
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? SparepartFK_1 { get { return _SparepartFK_1; } set { _SparepartFK_1 = value; } }
		public int? SparepartFK_2 { get { return _SparepartFK_2; } set { _SparepartFK_2 = value; } }
		public int? VehicleModelFK_1 { get { return _VehicleModelFK_1; } set { _VehicleModelFK_1 = value; } }
		public int? VehicleModelFK_2 { get { return _VehicleModelFK_2; } set { _VehicleModelFK_2 = value; } }
		#region Declarations
		/// <summary>
		/// The bounds are nullable so that an unset bound can be told apart from zero.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _SparepartFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _SparepartFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _VehicleModelFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never) ] private int? _VehicleModelFK_2;
		#endregion
		/// <summary>
		/// An instance property here, unlike the static one on SparepartModel. The Bind attribute
		/// on the class stops MVC model binding from setting it from request data.
		/// </summary>
		public string SysDataSP { private get; set; } = "sps_Data";

		public string Search() {
			// Each pair is an inclusive range: _1 adds a >= condition and _2 adds a <= condition,
			// each as its own comma-led argument. A null bound adds nothing. With only EntryID_1
			// set to 10, the text ends with ",'EntryID>=" followed by Utils.valNull of "10". With
			// all bounds null, only the procedure name, user id and session id remain.
			return $"EXEC "+SysDataSP+$" '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}'"+(EntryID_1==null?"":",'EntryID>="+Utils.valNull(EntryID_1.ToString(),isNumeric:true))+(EntryID_2==null?"":",'EntryID<="+Utils.valNull(EntryID_2.ToString(),isNumeric:true))+(SparepartFK_1==null?"":",'SparepartFK>="+Utils.valNull(SparepartFK_1.ToString(),isNumeric:true))+(SparepartFK_2==null?"":",'SparepartFK<="+Utils.valNull(SparepartFK_2.ToString(),isNumeric:true))+(VehicleModelFK_1==null?"":",'VehicleModelFK>="+Utils.valNull(VehicleModelFK_1.ToString(),isNumeric:true))+(VehicleModelFK_2==null?"":",'VehicleModelFK<="+Utils.valNull(VehicleModelFK_2.ToString(),isNumeric:true));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	}
}
