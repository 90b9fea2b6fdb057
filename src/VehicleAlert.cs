using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// VehicleAlert
	#if REPEAT // built in VehicleAlert.Mapped.cs
	[Table("tbVehicleAlert", Schema = "dbo")]
	#endif
	public partial class VehicleAlert
	{
		#if REPEAT // built in VehicleAlert.Mapped.cs
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public int VehicleFK { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public int AlertTypeFK { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public DateTime DateRaised { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public DateTime? DateCleared { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string AlertDetails { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string _ModelName { get { return "VehicleAlert"; } }
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string _TableName { get { return "tbVehicleAlert"; } }
		#endif

		public string _SelectSQL { get { return @"
				SELECT 
					[tbVehicleAlert].[EntryID], 
					[tbVehicleAlert].[VehicleFK], 
					[tbVehicleAlert].[AlertTypeFK], 
					[tbVehicleAlert].[DateRaised], 
					[tbVehicleAlert].[DateCleared], 
					[tbVehicleAlert].[AlertDetails], 
					[tbVehicleAlert].[CreatedBy], 
					[tbVehicleAlert].[CreatedOn], 
					[tbVehicleAlert].[UpdatedBy], 
					[tbVehicleAlert].[UpdatedOn], 
					[tbVehicleAlert].[IsDeleted], 
					[tbVehicleAlert].[SysRowVersion], 
					[tbVehicleAlert].[SysRef]
				FROM [tbVehicleAlert] 
			"; } }

		// Override ToString
		#if REPEAT // built in VehicleAlert.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("&quot;", "\"").Replace("%23", "+").Replace("&aacute;", "");
		}
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("%23", " ").Replace("&aacute;", @"\").Replace("&nbsp;", "&").Replace("&nbsp2;", "/");
		}
		#endif

		// Used in URLS passing field values
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" +
				"+" + 
				(this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
				(this.VehicleFK < 1 ? "" : (!withParents ? "VehicleFK=" + this.VehicleFK.ToString() + "&" : "VehicleVehicleFK=" + this.VehicleVehicleFK.ToStringUrlParameters(withParents) + "&")) +
				(this.AlertTypeFK < 1 ? "" : (!withParents ? "AlertTypeFK=" + this.AlertTypeFK.ToString() + "&" : "AlertTypeAlertTypeFK=" + this.AlertTypeAlertTypeFK.ToStringUrlParameters(withParents) + "&")) +
				"DateRaised=" + this.DateRaised.ToString() + "&" +
				(!this.DateCleared.HasValue ? "" : "DateCleared=" + this.DateCleared.ToString() + "&") +
				(string.IsNullOrEmpty(this.AlertDetails) ? "" : "AlertDetails=" + this.AlertDetails + "&") +
				(!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
				(!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
				(!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
				(!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
				"IsDeleted=" + this.IsDeleted.ToString() + "&" +
				"SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
				"";
		}

		// Used for Urls and controls
		#if REPEAT // built in VehicleAlert.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("+", "").Replace("&", "").Replace("&quot;", "");
		}
		#endif

		// VehicleVehicleFK, relationship many-to-one
		#if REPEAT // built in VehicleAlert.Mapped.cs
		[ForeignKey("VehicleFK")]
		[InverseProperty("VehicleAlertVehicleFKs")]
		public virtual Vehicle VehicleVehicleFK
		{
			get
			{
				return this.VehicleFK < 1 ? null : _VehicleVehicleFK == null ? _VehicleVehicleFK = DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID=" + this.VehicleFK.ToString()).FirstOrDefault() : _VehicleVehicleFK;
			}
		}
		#endif
		private Vehicle _VehicleVehicleFK;

		// AlertTypeAlertTypeFK, relationship many-to-one
		#if REPEAT // built in VehicleAlert.Mapped.cs
		[ForeignKey("AlertTypeFK")]
		[InverseProperty("VehicleAlertAlertTypeFKs")]
		public virtual AlertType AlertTypeAlertTypeFK
		{
			get
			{
				return this.AlertTypeFK < 1 ? null : _AlertTypeAlertTypeFK == null ? _AlertTypeAlertTypeFK = DTO.AlertType_X("SELECT * FROM tbAlertType WHERE EntryID=" + this.AlertTypeFK.ToString()).FirstOrDefault() : _AlertTypeAlertTypeFK;
			}
		}
		#endif
		private AlertType _AlertTypeAlertTypeFK;

		// Stored Procedures

		#if REPEAT // built in VehicleAlert.Mapped.cs
		private static string _SysDataSP = "System_data_Model_SP";
		#endif

		#if REPEAT // built in VehicleAlert.Mapped.cs
		public static string SysDataSP
		{
			private get {return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		// Models access methods

		public static string ALL(string search = "",  int pageNo = 1, int pageSize = 25)
		{
			return "exec " + VehicleAlert.SysDataSP +
				"'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "exec " + VehicleAlert.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) + 
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + VehicleAlert.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + VehicleAlert.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + VehicleAlert.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) + 
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}





	public partial class VehicleAlert_Search
	{
		#if REPEAT // built in VehicleAlert_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VehicleFK_1 { get; set; }
		public int? VehicleFK_2 { get; set; }
		public int? AlertTypeFK_1 { get; set; }
		public int? AlertTypeFK_2 { get; set; }
		public DateTime? DateRaised_1 { get; set; }
		public DateTime? DateRaised_2 { get; set; }
		public DateTime? DateCleared_1 { get; set; }
		public DateTime? DateCleared_2 { get; set; }
		public string AlertDetails_1 { get; set; }
		public string AlertDetails_2 { get; set; }
		#endif

		private string _SysDataSP = "System_data_Model_SP";

		#if REPEAT // built in VehicleAlert_Search.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif
		public string Search()
		{
			return "exec " + SysDataSP + 
				"'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				"" + (!EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) + 
				"" + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) + 
				"" + (!VehicleFK_1.HasValue ? "" : "," + Utils.valNull(VehicleFK_1.ToString(), true)) + 
				"" + (!VehicleFK_2.HasValue ? "" : "," + Utils.valNull(VehicleFK_2.ToString(), true)) + 
				"" + (!AlertTypeFK_1.HasValue ? "" : "," + Utils.valNull(AlertTypeFK_1.ToString(), true)) + 
				"" + (!AlertTypeFK_2.HasValue ? "" : "," + Utils.valNull(AlertTypeFK_2.ToString(), true)) + 
				"" + (!DateRaised_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateRaised_1))) + 
				"" + (!DateRaised_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateRaised_2))) + 
				"" + (!DateCleared_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateCleared_1))) + 
				"" + (!DateCleared_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateCleared_2))) + 
				"";
		}

	}

}
