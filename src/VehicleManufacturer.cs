/*
 * Builds the manufacturer model's text forms and the call strings sent to the database layer.
 * Property values feed ToStringUrlParameters, which ToString, ToStringJson and ToStringUrl reshape
 * with text replacements. The static builders wrap SysDataSP, the session's user and session ids,
 * and paging or row arguments into one call-escape string. The search class does the same with its
 * filter values, and the related-models method hands a key filter to DTO.VehicleModel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading.Tasks;

using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// tbVehicleManufacturer - Model
	/// </summary>
	[Table("tbVehicleManufacturer", Schema = "dbo")]
	public partial class VehicleManufacturer
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32 _EntryID;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ManufacturerName;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CreatedBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _CreatedOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _UpdatedBy;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _UpdatedOn;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Boolean _IsDeleted;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int64 _SysRowVersion;
		/// <summary>
		/// The procedure name that every static call builder below puts after "{ call ".
		/// </summary>
		private static string SysDataSP = "VehicleManufacturer";

		public string _ModelName { get { return "VehicleManufacturer"; } }
		public string _TableName { get { return @"tbVehicleManufacturer"; } }
		public string _SelectSQL { get { return @"[dbo].[spSelectVehicleManufacturer]"; } }

		public override string ToString()
		{
			// Removes the model marker and then every '&', so EntryID 5, ManufacturerName Ford and
			// SysRowVersion 0 give "EntryID=5ManufacturerName=FordIsDeleted=FalseSysRowVersion=0".
			return ToStringUrlParameters(false).Replace("_ModelName=VehicleManufacturer","").Replace("&ParentModel=VehicleManufacturer","").Replace("&","");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			// Keeps the '&' separators, rewrites date markers into "new Date(" form and turns each
			// %27 into an escaped double quote.
			return ToStringUrlParameters(withParents).Replace("_ModelName=VehicleManufacturer", "").Replace("&ParentModel=VehicleManufacturer", "").Replace("{dt&gt;'/Date(", "new Date(").Replace(")%7d'", ")").Replace("%27","\\\"");
		}


		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1 is written as an empty "id=" pair. Null or empty optional values
			// are left out, while IsDeleted and SysRowVersion are always present. CreatedOn and
			// UpdatedOn use the current culture's date format.
			return  "&_ModelName=VehicleManufacturer"+ ((EntryID < 1) ? "&id=&" : "&EntryID=" + EntryID.ToString() + "&")+ ((string.IsNullOrEmpty(ManufacturerName)) ? "" : "ManufacturerName="+ManufacturerName+"&")+ ((!CreatedBy.HasValue) ? "" : "CreatedBy="+CreatedBy.ToString()+"&")+ ((!CreatedOn.HasValue) ? "" : "CreatedOn="+CreatedOn.ToString()+"&")+ ((!UpdatedBy.HasValue) ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&")+ ((!UpdatedOn.HasValue) ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&")+ "IsDeleted="+IsDeleted.ToString()+"&"+ "SysRowVersion="+SysRowVersion.ToString()+"&";
		}
		public string ToStringUrl()
		{
			// Same as ToString except that it removes "ParentModel=VehicleManufacturer" without
			// the leading '&'.
			return ToStringUrlParameters(false).Replace("_ModelName=VehicleManufacturer", "").Replace("ParentModel=VehicleManufacturer", "").Replace("&","");
		}
		

#region Related With

		public virtual async Task<ICollection<VehicleModel>> VehicleModelVehicleManufacturerFKs(string sqlFilter = "")
		{
			// With EntryID 7 and sqlFilter "x" the filter reads "VehicleManufacturerFK.EntryID" =
			// 7 and (x), with the column name in double quotes; an empty sqlFilter leaves only the
			// key condition.
			return (await DTO.VehicleModel("\"VehicleManufacturerFK.EntryID\" = "+EntryID.ToString()+" "+ ((sqlFilter == "") ? "" : " and ("+ sqlFilter +")") +""));
		}
		

#endregion


		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Yields { call VehicleManufacturer('user','session',search,pageNo,pageSize)}, with
			// "0" passed as the fallback for each session value. InvariantCulture keeps the page
			// numbers free of culture-specific formatting.
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'," +Utils.valNull(search) +"," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")}";
		}

		public static string RowFirst(int id, string search = "")
		{
			// Same shape as ALL, with the row id in place of the two paging arguments.
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}

		public static string RowLast(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}

		public static string RowNext(int id, string search = "")
		{
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")}";
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public String ManufacturerName { get { return _ManufacturerName; } set { _ManufacturerName = value; } }
	}


	public partial class VehicleManufacturer_Search 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _EntryID_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _ManufacturerName_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int32? _CreatedBy_1 = null;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private String _CreatedOn_1 = null;
		/// <summary>
		/// Instance copy of the procedure name used only by Search.
		/// </summary>
		private string SysDataSP = "VehicleManufacturer";
					

		public string Search()
		{
			// Arguments go in this order: user, session, EntryID_1, EntryID_2, ManufacturerName_1.
			// An unset id becomes null through ?. before reaching valNull.
			return "{ call " + SysDataSP + "('" + Utils.GetSessionValue(Sessions.UserEntryID,"0") + "','" + Utils.GetSessionValue(Sessions.SessionID,"0") + "'"
				+ ", " + Utils.valNull(EntryID_1?.ToString(),true)
				+ "," + Utils.valNull(EntryID_2?.ToString(), true)
				+ ", " + Utils.valNull(ManufacturerName_1,false) + ")}";
		}
					

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public Int32? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		/// <summary>
		/// The second id bound, stored by an auto-property and read by Search after EntryID_1.
		/// </summary>
		public int? EntryID_2 { get; set; }
		public String ManufacturerName_1 { get { return _ManufacturerName_1; } set { _ManufacturerName_1 = value; } }
	}
	
}
