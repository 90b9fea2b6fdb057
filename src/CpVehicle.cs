using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbCpVehicle", Schema = "dbo")]
	public partial class CpVehicle //Database Model Class
	{
		//Class Variables
		#if REPEAT // built in CpVehicle.Mapped.cs
		public int EntryID { get; set; }
		public int PatronFK { get; set; }
		public string VehicleNumber { get; set; }
		public string VehichleName { get; set; }
		public int SeatingCapacity { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in CpVehicle.Mapped.cs
		private CpPatron _CpPatronPatronFK;
		#endif

		//Class Properties
		#if REPEAT // built in CpVehicle.Mapped.cs
		public string _ModelName { get { return "CpVehicle"; } }
		public string _TableName { get { return "tbCpVehicle"; } }
		public string _SelectSQL { get { return "SELECT tbCpVehicle.EntryID, tbCpVehicle.PatronFK, tbCpVehicle.VehicleNumber, tbCpVehicle.VehichleName, tbCpVehicle.SeatingCapacity, tbCpVehicle.CreatedBy, tbCpVehicle.CreatedOn, tbCpVehicle.UpdatedBy, tbCpVehicle.UpdatedOn, tbCpVehicle.IsDeleted, tbCpVehicle.SysRowVersion, tbCpVehicle.SysRef FROM tbCpVehicle "; } } //sysDataMethodMWUpdate - Engineering Version: v1.330
		#endif

		//Methods
		#if REPEAT // built in CpVehicle.Mapped.cs
		public override string ToString() { return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&amp;", "");} //sysMethodToString
		#endif

		#if REPEAT // built in CpVehicle.Mapped.cs
		public string ToStringJson(bool withParents = true) { return (ToStringUrlParameters(withParents)).Replace("&amp;", "&").Replace("?&", "?").Replace("\"", "\\\"").Replace("&#39;", "\"").Replace("?&", "");} //sysMethodToStringJson
		#endif

		public string ToStringUrlParameters(bool withParents = false) //sysMethodToStringParameters
		{
			return("?"
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&amp;")
				
				+ (PatronFK < 1 ? "" : (withParents ? "PatronFK=" + CpPatronPatronFK.ToStringUrlParameters(withParents) + "&amp;" : "PatronFK=" + PatronFK.ToString() + "&amp;"))
				+ (string.IsNullOrEmpty(VehicleNumber) ? "" : "VehicleNumber=" + VehicleNumber + "&amp;")
				+ (string.IsNullOrEmpty(VehichleName) ? "" : "VehichleName=" + VehichleName + "&amp;")
				+ (SeatingCapacity < 1 ? "" : "SeatingCapacity=" + SeatingCapacity.ToString() + "&amp;")
				+ (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&amp;")
				+ (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&amp;")
				+ (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&amp;")
				+ (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&amp;")
				+ "IsDeleted=" + IsDeleted.ToString()
				+ "&amp;"
				+ "SysRowVersion=" + SysRowVersion.ToString()
				+ "&amp;"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;")
				+ "&#39;");
		}

		#if REPEAT // built in CpVehicle.Mapped.cs
		public string ToStringUrl() { return (ToStringUrlParameters().Replace("?", "").Replace("&#39;", "").Replace("&amp;", ""));} //sysMethodToStringQuery
		#endif

		[InverseProperty("CpVehiclePatronFKs")]
		[ForeignKey("PatronFK")]
		public virtual CpPatron CpPatronPatronFK
		{
			get
			{
				if (PatronFK >= 1)
				{
					return _CpPatronPatronFK ?? (_CpPatronPatronFK = DTO.CpPatron_X("SELECT * FROM tbCpPatron WHERE EntryID=" + PatronFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}


		//Stored Procedure
		#if REPEAT // built in CpVehicle.Mapped.cs
		private static string _SysDataSP = "spCpVehicleMWSelect";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } } //sysDataMethodSP
		#endif

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) //sysDataMethodALL
		{
			return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysSearch = " + Utils.valNull(search) + ", @sysPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @sysPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}


		public static string RowFirst(int id, string search = "") //sysDataMethodPrevFirst
		{
			return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysSearch = " + Utils.valNull(search) + ", @sysRowsFirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") //sysDataMethodNextLast
		{
			return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysSearch = " + Utils.valNull(search) + ", @sysRowsLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") //sysDataMethodPrevFirst
		{
			return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysSearch = " + Utils.valNull(search) + ", @sysRowsPreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") //sysDataMethodNextLast
		{
			return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysSearch = " + Utils.valNull(search) + ", @sysRowsNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
