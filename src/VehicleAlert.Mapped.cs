using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleAlert", Schema = "dbo")]
	public partial class VehicleAlert 
	{
	    public VehicleAlert()
	    {
			
		}
		public string _ModelName {
			get {
				return "VehicleAlert";
			}
		}
		public string _TableName {
			get {
				return "tbVehicleAlert";
			}
		}
		#if REPEAT // built in VehicleAlert.cs
		public string _SelectSQL {
			get {
				return "select * from [dbo].[tbVehicleAlert] where EntryID=";
			}
		}
		#endif

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)] // Indicates identity column (default)
	    [Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }
		
	  	[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vehicle")]
		[ForeignKey("VehicleVehicleFK")]
		public int VehicleFK { get; set; }
	  	[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Alert Type")]
		public int AlertTypeFK { get; set; }
	  	[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Date Raised")]
		public DateTime DateRaised { get; set; }
	  	
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Date Cleared")]
		public System.Nullable<DateTime> DateCleared { get; set; }
	  	[MaxLength(2000)]
		[AllowHtml]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Alert Details")]
		public string AlertDetails { get; set; }
	  	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public System.Nullable<int> CreatedBy { get; set; }
	  	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public System.Nullable<System.DateTime> CreatedOn { get; set; }
	  	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public System.Nullable<int> UpdatedBy { get; set; }
	  	[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[Display(Name = "Updated On")]
		public System.Nullable<System.DateTime> UpdatedOn { get; set; }
	  	[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
	  	[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
	  	[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }
		public override string ToString()
		{
			return ToStringUrlParameters(false).Replace("=", ":").Replace("#", "?").Replace("&", "");
		}
		
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("=", ":").Replace("#", "?").Replace("&", ",").Replace(",?", "}").Replace("?", "{");
		}		
		#if REPEAT // built in VehicleAlert.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" + (EntryID >= 1 ? "entryid=" + EntryID.ToString() + "&" : "entryid=&") + (VehicleFK < 1 ? "" : withParents ? "vehiclefk=VehicleVehicleFK." + VehicleVehicleFK.ToStringUrlParameters(withParents) + "&" : "vehiclefk=" + VehicleFK.ToString() + "&") + (AlertTypeFK < 1 ? "" : withParents ? "alerttypefk=AlertTypeAlertTypeFK." + AlertTypeAlertTypeFK.ToStringUrlParameters(withParents) + "&" : "alerttypefk=" + AlertTypeFK.ToString() + "&") + "dateraised=" + DateRaised.ToString() + "&" + (!DateCleared.HasValue ? "datecleared=&" : "datecleared=" + DateCleared.ToString() + "&") + (string.IsNullOrEmpty(AlertDetails) ? "alertdetails=&" : "alertdetails=" + AlertDetails + "&") + (!CreatedBy.HasValue ? "createdby=&" : "createdby=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "createdon=&" : "createdon=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "updatedby=&" : "updatedby=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "updatedon=&" : "updatedon=" + UpdatedOn.ToString() + "&") + "isdeleted=" + IsDeleted.ToString() + "&sysrowversion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "sysref=&" : "sysref=" + SysRef + "&") + "#"; 
		}
		#endif
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("?", "").Replace("#", "").Replace("&", "");
		}
	  	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("VehicleFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehicleAlertVehicleFKs")]
	  	public virtual ErpWeb.Services.Models.Vehicle VehicleVehicleFK 
		{
			get
			{
				if (VehicleFK >= 1)
				{					
					if (_Vehicle == null)
					{
						var list= DTO.Vehicle_X("select * from [dbo].[tbVehicle] where EntryID=" + VehicleFK);
					    _Vehicle = list[0];
					}
					return _Vehicle;
				}
				return null;
			}
		}
	  	private ErpWeb.Services.Models.Vehicle _Vehicle;
	  	[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AlertTypeFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("VehicleAlertAlertTypeFKs")]
	  	public virtual ErpWeb.Services.Models.AlertType AlertTypeAlertTypeFK 
		{
			get
			{
				if (AlertTypeFK >= 1)
				{					
					if (_AlertType == null)
					{
						var list= DTO.AlertType_X("select * from [dbo].[tbAlertType] where EntryID=" + AlertTypeFK);
					    _AlertType = list[0];
					}
					return _AlertType;
				}
				return null;
			}
		}
	  	private ErpWeb.Services.Models.AlertType _AlertType;

		private static string _SysDataSP = "dbo.spSysData"; // Stored Procedure for all reads
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		#if REPEAT // built in VehicleAlert.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@tablename='" + "tbVehicleAlert" + "' ,@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@tablename='" + "tbVehicleAlert" + "' ,@position='first' ,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@tablename='" + "tbVehicleAlert" + "' ,@position='last' ,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@tablename='" + "tbVehicleAlert" + "' ,@position='previous' ,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@tablename='" + "tbVehicleAlert" + "' ,@position='next' ,@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} 
		#endif
	}
}
