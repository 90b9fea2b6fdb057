#pragma warning disable 108, 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// No description is available in the database.
	/// </summary>
	[Table("tbCpVehicle", Schema = "dbo")]
	public partial class CpVehicle
	{

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Key]	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		  	public int EntryID {
			get => _EntryID;
			set => _EntryID = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Patron")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Required][ForeignKey("CpPatronPatronFK")]
		  	public int PatronFK {
			get => _PatronFK;
			set => _PatronFK = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _PatronFK;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Vehicle Number")]
		[MaxLength(50)]	[Required]
		  	public string VehicleNumber {
			get => _VehicleNumber;
			set => _VehicleNumber = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehicleNumber;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Vehichle Name")]
		[MaxLength(150)]	[Required]
		  	public string VehichleName {
			get => _VehichleName;
			set => _VehichleName = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _VehichleName;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Seating Capacity")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	[Required]
		  	public int SeatingCapacity {
			get => _SeatingCapacity;
			set => _SeatingCapacity = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SeatingCapacity;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	  	public int? CreatedBy {
			get => _CreatedBy;
			set => _CreatedBy = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		[DataType(DataType.Date)]				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  	public DateTime? CreatedOn {
			get => _CreatedOn;
			set => _CreatedOn = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	  	public int? UpdatedBy {
			get => _UpdatedBy;
			set => _UpdatedBy = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		[DataType(DataType.Date)]				[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  	public DateTime? UpdatedOn {
			get => _UpdatedOn;
			set => _UpdatedOn = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		[Required]
		  	public bool IsDeleted {
			get => _IsDeleted;
			set => _IsDeleted = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		[System.Web.Mvc.HiddenInput]
		  	public long SysRowVersion {
			get => _SysRowVersion;
			set => _SysRowVersion = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		/// <summary>
		/// No description is available in the database.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		[MaxLength(150)]	  	public string SysRef {
			get => _SysRef;
			set => _SysRef = value;
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Creates an instance of CpVehicle Class
		/// </summary>
		public CpVehicle()
		{
		}

		/// <summary>
		/// Name of the model. Used when calling url
		/// </summary>
		public string _ModelName => "cpvehicle";
		/// <summary>
		/// Name of the table where the rows reside
		/// </summary>
		public string _TableName => "CpVehicle";
		/// <summary>
		/// SQL statment to return a valid CpVehicle object
		/// </summary>
		public string _SelectSQL => "SELECT [EntryID],[PatronFK],[VehicleNumber],[VehichleName],[SeatingCapacity],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] from tbCpVehicle ";

		/// <summary>
		/// Converts the object to URI string format
		/// </summary>
		public override string ToString() => ToStringUrlParameters(false).Replace("?", "").Replace("&", "/").Replace("=", "");

		/// <summary>
		/// Converts the object to JSON string format
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("=", "/").Replace("/", "\":\"")
				.Replace("T00","T");

		/// <summary>
		/// Converts the object to URI string format
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) => ("CpVehicle/Id?"
		+ (!(EntryID >= 1) ? "" : ("EntryID=" + EntryID + "&" )) // foreign key or int
		+ (PatronFK < 1 ? "" : (withParents ? "CpPatronPatronFK/{" + CpPatronPatronFK.ToStringUrlParameters(withParents)  + "}&" : "PatronFK=" + PatronFK + "&")) // foreign key or int
		+ (string.IsNullOrEmpty(VehicleNumber) ? "" : ("VehicleNumber=" + VehicleNumber + "&" )) // string or baseclass not numeric
		+ (string.IsNullOrEmpty(VehichleName) ? "" : ("VehichleName=" + VehichleName + "&" )) // string or baseclass not numeric
		+ (SeatingCapacity < 1 ? "" : ("SeatingCapacity=" + SeatingCapacity + "&" )) // foreign key or int
		+ (!CreatedBy.HasValue ? "" : ("CreatedBy=" + CreatedBy + "&" ))
		+ (!CreatedOn.HasValue ? "" : ("CreatedOn=" + CreatedOn + "&" )) // datetime or long
		+ (!UpdatedBy.HasValue ? "" : ("UpdatedBy=" + UpdatedBy + "&" ))
		+ (!UpdatedOn.HasValue ? "" : ("UpdatedOn=" + UpdatedOn + "&" )) // datetime or long
		+ "IsDeleted="	+ IsDeleted + "&" 
		+ "SysRowVersion="	+ SysRowVersion + "&" 
		+ (string.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef + "&" )) // string or baseclass not numeric
		+ "&");

		/// <summary>
		/// Converts the object to URI string format including the Route Url
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters(false).Replace("CpVehicle/Id?", "").Replace("&", "");

		public virtual async Task<ICollection<CpDriverFromDestination>> CpDriverFromDestinationVehicleFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }

			return await DTO.CpDriverFromDestination("SELECT * FROM [tbCpDriverFromDestination]" + " WHERE [VehicleFK]=" + EntryID + sqlFilter);
		}
		public virtual async Task<ICollection<CpDriverToDestination>> CpDriverToDestinationVehicleFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "") { sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }

			return await DTO.CpDriverToDestination("SELECT * FROM [tbCpDriverToDestination]" + " WHERE [VehicleFK]=" + EntryID + sqlFilter);
		}

		[ForeignKey("PatronFK")]	[InverseProperty("CpVehiclePatronFKs")]		public virtual CpPatron CpPatronPatronFK => PatronFK < 1 ? null 
					: (_CpPatronPatronFK == null ? (_CpPatronPatronFK = DTO.CpPatron_X("SELECT * FROM tbCpPatron WHERE EntryID=" + PatronFK).FirstOrDefault()) : _CpPatronPatronFK);
		CpPatron _CpPatronPatronFK;

		/// <summary>
		/// Name of the stored procedure used for CRUD and supporting operations (should always be called procCpVehicle_sys)
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set { _SysDataSP = value; } }
		static string _SysDataSP = "procCpVehicle_sys";

		/// <summary>
		/// Creates an SQL string to call the stored procedure with parameters to return all objects
		/// </summary>
		public static string ALL(     string search = "", int pageNo = 1, int pageSize = 25)    
			=> "exec " + SysDataSP + " @Op='all', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNow=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @Pagesize=" + pageSize.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Creates an SQL string to call the stored procedure with parameters to return first object
		/// </summary>
		public static string RowFirst(int id,     string search = "")    
			=> "exec " + SysDataSP + " @Op='first', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Creates an SQL string to call the stored procedure with parameters to return last object
		/// </summary>
		public static string RowLast(int id,     string search = "")    
			=> "exec " + SysDataSP + " @Op='last', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Creates an SQL string to call the stored procedure with parameters to return previous object
		/// </summary>
		public static string RowPrevious(int id,     string search = "")    
			=> "exec " + SysDataSP + " @Op='previous', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);

		/// <summary>
		/// Creates an SQL string to call the stored procedure with parameters to return next object
		/// </summary>
		public static string RowNext(int id,     string search = "")    
			=> "exec " + SysDataSP + " @Op='next', @TheUser=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @TheSession=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
				+ ", @Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
	}
}
