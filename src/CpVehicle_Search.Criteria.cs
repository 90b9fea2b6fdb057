#pragma warning disable 108, 1591

using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CpVehicle_Search
	{
		/// <summary>
		/// Name of the stored procedure used for CRUD and supporting operations (should always be called procCpVehicle_sys)
		/// </summary>
		public string SysDataSP { private get => _SysDataSP; set { _SysDataSP = value; } }
		string _SysDataSP = "procCpVehicle_sys";

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? EntryID_1 {
			get => _EntryID_1;
			set => _EntryID_1 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? EntryID_2 {
			get => _EntryID_2;
			set => _EntryID_2 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "PatronFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? PatronFK_1 {
			get => _PatronFK_1;
			set => _PatronFK_1 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PatronFK_1;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "PatronFK")]
		[GenericCompare(CompareToPropertyName = "PatronFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? PatronFK_2 {
			get => _PatronFK_2;
			set => _PatronFK_2 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _PatronFK_2;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "VehicleNumber")]
		[MaxLength(50)]	  	public string VehicleNumber_1 {
			get => _VehicleNumber_1;
			set => _VehicleNumber_1 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleNumber_1;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "VehicleNumber")]
		[MaxLength(50)]		public string VehicleNumber_2 {
			get => _VehicleNumber_2;
			set => _VehicleNumber_2 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleNumber_2;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "VehichleName")]
		[MaxLength(150)]	  	public string VehichleName_1 {
			get => _VehichleName_1;
			set => _VehichleName_1 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehichleName_1;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "VehichleName")]
		[MaxLength(150)]		public string VehichleName_2 {
			get => _VehichleName_2;
			set => _VehichleName_2 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehichleName_2;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "SeatingCapacity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? SeatingCapacity_1 {
			get => _SeatingCapacity_1;
			set => _SeatingCapacity_1 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SeatingCapacity_1;
		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "SeatingCapacity")]
		[GenericCompare(CompareToPropertyName = "SeatingCapacity_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		  	public int? SeatingCapacity_2 {
			get => _SeatingCapacity_2;
			set => _SeatingCapacity_2 = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SeatingCapacity_2;

		/// <summary>
		/// Creates an SQL string to call the stored procedure and return the desired results
		/// </summary>
		public string Search()    
			=> "exec " + SysDataSP + " @Op='search', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
			+ ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
					+ (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") 
					+ (EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") 
					+ (PatronFK_1.HasValue ? ", @PatronFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PatronFK_1.ToString(), true) : "") 
					+ (PatronFK_2.HasValue ? ", @PatronFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PatronFK_2.ToString(), true) : "") 
					+ (VehicleNumber_1 != null ? ", @VehicleNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleNumber_1, false) : "")
					+ (VehichleName_1 != null ? ", @VehichleName_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehichleName_1, false) : "")
					+ (SeatingCapacity_1.HasValue ? ", @SeatingCapacity_1=" + (SeatingCapacity_1.HasValue ? ErpWeb.Services.MyCode.Utils.valNull(SeatingCapacity_1.ToString(), true) : "") : "") 
					+ (SeatingCapacity_2.HasValue ? ", @SeatingCapacity_2=" + (SeatingCapacity_2.HasValue ? ErpWeb.Services.MyCode.Utils.valNull(SeatingCapacity_2.ToString(), true) : "") : "") 
					;
	}
}
