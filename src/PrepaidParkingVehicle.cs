/*
 * Maps a table row that links a vehicle to a prepaid parking record, and builds text forms of it
 * and exec command strings for its data procedure. The two parent properties load their rows
 * through DTO queries keyed by the foreign key on first access, then cache them. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters and rewrite its separators.
 * The static builders and the companion search class produce exec commands whose first two
 * arguments are the session user id and session id. The search class then appends one quoted
 * filter argument for each supplied value it handles.
 */
using System.Linq;
using System.Globalization;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Dynamic;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Principal;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace ErpWeb.Services.Models
{
	[Table("tbPrepaidParkingVehicle", Schema="dbo")]
	public class PrepaidParkingVehicle
	{
		public PrepaidParkingVehicle() {
		}

		/// <summary>
		/// Static storage for the procedure name, so assigning SysDataSP changes the command built
		/// by ALL and every Row method for all callers in the process, not for one instance.
		/// </summary>
		private static string _SysDataSP = "sp_PrepaidParkingVehicle_Data";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		[Key]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		[Display(Name = "Vehicle")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required()]
		[ForeignKey("VehicleVehicleFK")]
		public int VehicleFK { get; set; }

		/// <summary>
		/// Holds the Vehicle row once it has been loaded. It is not cleared when VehicleFK changes,
		/// so a later read returns the row loaded first.
		/// </summary>
		private Vehicle _VehicleVehicleFK;

		[ForeignKey("VehicleFK")]
		[InverseProperty("PrepaidParkingVehicleVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK {
			get {
				// Values below 1, such as the default 0, mean no parent, and no query runs.
				if (VehicleFK < 1) return null;
				// Loads by EntryID and keeps the first row. If no row matches, the field stays
				// null and the next read queries again.
				if (_VehicleVehicleFK == null) _VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + VehicleFK.ToString()).FirstOrDefault();
				return _VehicleVehicleFK;
			}
		}

		[Display(Name = "Prepaid Parking")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required()]
		public int PrepaidParkingFK { get; set; }

		private PrepaidParking _PrepaidParkingPrepaidParkingFK;

		[ForeignKey("PrepaidParkingFK")]
		[InverseProperty("PrepaidParkingVehiclePrepaidParkingFKs")]
		public virtual PrepaidParking PrepaidParkingPrepaidParkingFK {
			// Follows the same rules as the vehicle getter: null below 1, one query, and a cached
			// first row.
			get {
				if (PrepaidParkingFK < 1) return null;
				if (_PrepaidParkingPrepaidParkingFK == null) _PrepaidParkingPrepaidParkingFK = DTO.PrepaidParking_X("SELECT * FROM tbPrepaidParking WHERE EntryID=" + PrepaidParkingFK.ToString()).FirstOrDefault();
				return _PrepaidParkingPrepaidParkingFK;
			}
		}

		public virtual async System.Threading.Tasks.Task<ICollection<VehicleParking>> VehicleParkingPrepaidParkingVehicleFKs(string sqlFilter="") { return null;
		}

		[Display(Name = "Date Registered")]
		[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[Required()]
		public DateTime DateRegistered { get; set; }

		/// <summary>
		/// Nullable, so ToStringUrlParameters leaves it out when unset. When set, it is printed
		/// with the current culture, not the invariant one.
		/// </summary>
		[DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		[Display(Name = "Credit Balance")]
		public decimal? CreditBalance { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn { get; set; }

		[Required()]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput()]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		[Required()]
		[Display(Name = "Inactive?")]
		public bool IsInactive { get; set; }

		/// <summary>
		/// These three members return fixed strings naming the model, the table and a select over
		/// all of its rows.
		/// </summary>
		public string _ModelName	{
			get {
				return "PrepaidParkingVehicle";
			}
		}

		public string _TableName	{
			get {
				return "tbPrepaidParkingVehicle";
			}
		}

		public string _SelectSQL	{
			get {
				return "SELECT * FROM tbPrepaidParkingVehicle";
			}
		}

		public override string ToString()
		{
			// Turns the parameter string into a pipe-separated key:value list, and drops every "?"
			// character. For example, "?EntryID=5&IsDeleted=False" becomes
			// "EntryID:5|IsDeleted:False".
			return this.ToStringUrlParameters(false).Replace("&", "|").Replace("=", ":").Replace("?", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// The order of replacements matters. "&" first becomes "|", and then every "|" becomes
			// ",", so any pipe inside a value also turns into a comma. Single quotes are doubled
			// and double quotes are backslash-escaped. The leading "?" is kept, so
			// "?EntryID=5&IsDeleted=False" gives "?EntryID:5,IsDeleted:False".
			return this.ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", ":").Replace("|", ",").Replace("'", "''").Replace("\"", "\\\"");
		}

		/// <summary>
		/// The output starts with "?" and joins key=value pairs with "&amp;". EntryID is left out
		/// below 1, each foreign key is left out below 1, and each nullable field or empty SysRef
		/// is left out when unset. DateRegistered, IsDeleted, SysRowVersion and IsInactive always
		/// appear, in that order. With withParents set, each present key is replaced by the
		/// parent's own nested parameter string, which loads that parent. Example: EntryID 5,
		/// VehicleFK 0, PrepaidParkingFK 3 gives
		/// "?EntryID=5&amp;PrepaidParkingFK=3&amp;DateRegistered=...". Values use current-culture
		/// formatting.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?" + ((EntryID >= 1) ? "EntryID=" + EntryID.ToString() + "&" : "") + ((VehicleFK < 1) ? "" : (withParents ? "VehicleVehicleFK=" + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "VehicleFK=" + VehicleFK.ToString() + "&")) + ((PrepaidParkingFK < 1) ? "" : (withParents ? "PrepaidParkingPrepaidParkingFK=" + PrepaidParkingPrepaidParkingFK.ToStringUrlParameters(withParents) + "&" : "PrepaidParkingFK=" + PrepaidParkingFK.ToString() + "&")) + "DateRegistered=" + DateRegistered.ToString() + "&" + (!CreditBalance.HasValue ? "" : "CreditBalance=" + CreditBalance.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "IsInactive=" + IsInactive.ToString();
		}

		public string ToStringUrl()
		{
			// Builds a path form in which keys and values alternate as segments. For example,
			// "?EntryID=5&IsDeleted=False" becomes "EntryID/5/IsDeleted/False".
			return this.ToStringUrlParameters(false).Replace("?", "").Replace("&", "/").Replace("=", "/");
		}

		/// <summary>
		/// The arguments go in this order: user id, session id, search, page number, page size. "0"
		/// is passed as the fallback for each session value. Numbers are formatted with the
		/// invariant culture, so digits stay plain whatever the culture.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25) { 
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+"','" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; 
		}

		/// <summary>
		/// Uses the same argument layout as ALL. The page-number slot carries the code '1' and the
		/// page-size slot carries the record id.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",'1','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; 
		}

		/// <summary>
		/// Differs from RowFirst only in passing the code '-1'.
		/// </summary>
		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",'-1','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; 
		}

		/// <summary>
		/// Passes the code '-2' in the page-number slot, with the id after it.
		/// </summary>
		public static string RowPrevious(int id, string search="")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",'-2','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; 
		}

		/// <summary>
		/// Passes the code '2' in the page-number slot, with the id after it.
		/// </summary>
		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",'2','" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'"; 
		}
	}

	/// <summary>
	/// Excluding SysDataSP from MVC model binding means a posted form cannot set the procedure name
	/// on a bound search model.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PrepaidParkingVehicle_Search
	{
		/// <summary>
		/// This is per instance, unlike the static field on the entity class.
		/// </summary>
		private string _SysDataSP = "sp_PrepaidParkingVehicle_Data";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "VehicleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleFK_1 { get; set; }

		/// <summary>
		/// Each _2 property carries GenericCompare against its _1 partner, so validation rejects a
		/// second value below the first.
		/// </summary>
		[Display(Name = "VehicleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VehicleFK_2 { get; set; }

		[Display(Name = "PrepaidParkingFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PrepaidParkingFK_1 { get; set; }

		[Display(Name = "PrepaidParkingFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PrepaidParkingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PrepaidParkingFK_2 { get; set; }

		[Display(Name = "DateRegistered")]
		[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateRegistered_1 { get; set; }

		[Display(Name = "DateRegistered")]
		[DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		[GenericCompare(CompareToPropertyName = "DateRegistered_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateRegistered_2 { get; set; }

		[Display(Name = "CreditBalance")]
		[DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		public decimal? CreditBalance_1 { get; set; }

		[Display(Name = "CreditBalance")]
		[DataType(DataType.Currency), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:0.00}")]
		[GenericCompare(CompareToPropertyName = "CreditBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? CreditBalance_2 { get; set; }

		/// <summary>
		/// Only IsInactive_1 reaches Search, where it becomes an IsInactive: argument.
		/// </summary>
		[Display(Name = "IsInactive")]
		public bool? IsInactive_1 { get; set; }

		[Display(Name = "IsInactive")]
		public bool? IsInactive_2 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		public string Search(){
			// Each filter is added only when it has a value, as its own quoted argument: the field
			// name, then a marker character (":", "<" or ">"), then the value. Omitted filters
			// leave no placeholder, so the procedure gets a variable number of arguments after the
			// session pair. The credit values are formatted with the invariant culture, so 12.5 is
			// written as "12.5" whatever the current culture. Dates go through Utils.ToDateString.
			return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "' , '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + (!EntryID_1.HasValue ? "" : ",'EntryID:" + Utils.valNull(EntryID_1.ToString(), true) + "'") + 
				(!EntryID_2.HasValue ? "" : ",'EntryID>" + Utils.valNull(EntryID_2.ToString(), true) + "'") + 
				(!VehicleFK_1.HasValue ? "" : ",'VehicleFK<" + Utils.valNull(VehicleFK_1.ToString(), true) + "'") + 
				(!VehicleFK_2.HasValue ? "" : ",'VehicleFK>" + Utils.valNull(VehicleFK_2.ToString(), true) + "'") + 
				(!PrepaidParkingFK_1.HasValue ? "" : ",'PrepaidParkingFK<" + Utils.valNull(PrepaidParkingFK_1.ToString(), true) + "'") + 
				(!PrepaidParkingFK_2.HasValue ? "" : ",'PrepaidParkingFK>" + Utils.valNull(PrepaidParkingFK_2.ToString(), true) + "'") + 
				(!DateRegistered_1.HasValue ? "" : ",'DateRegistered<" + Utils.ToDateString(DateRegistered_1) + "'") + 
				(!DateRegistered_2.HasValue ? "" : ",'DateRegistered>" + Utils.ToDateString(DateRegistered_2) + "'") + 
				(!CreditBalance_1.HasValue ? "" : ",'CreditBalance<" + Utils.valNull(CreditBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'") + 
				(!CreditBalance_2.HasValue ? "" : ",'CreditBalance>" + Utils.valNull(CreditBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'") + 
				(!IsInactive_1.HasValue ? "" : ",'IsInactive:" + Utils.valNull(IsInactive_1.ToString(), true) + "'"); 		} 
	} 
} // ErpWeb.Services.Models
