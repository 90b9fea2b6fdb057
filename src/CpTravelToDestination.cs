using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbCpTravelToDestination", Schema = "dbo")]
	public class CpTravelToDestination //Database Model Class
	{
		//Class Variables
		public int EntryID { get; set; }
		public int RiderFK { get; set; }
		public int DriverToDestinationFK { get; set; }
		public DateTime? Pickup { get; set; }
		public DateTime? DropOff { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		private CpRider _CpRiderRiderFK;
		private CpDriverToDestination _CpDriverToDestinationDriverToDestinationFK;

		//Class Properties
		public string _ModelName { get { return "CpTravelToDestination"; } }
		public string _TableName { get { return "tbCpTravelToDestination"; } }
		public string _SelectSQL { get { return "SELECT tbCpTravelToDestination.EntryID, tbCpTravelToDestination.RiderFK, tbCpTravelToDestination.DriverToDestinationFK, tbCpTravelToDestination.Pickup, tbCpTravelToDestination.DropOff, tbCpTravelToDestination.CreatedBy, tbCpTravelToDestination.CreatedOn, tbCpTravelToDestination.UpdatedBy, tbCpTravelToDestination.UpdatedOn, tbCpTravelToDestination.IsDeleted, tbCpTravelToDestination.SysRowVersion, tbCpTravelToDestination.SysRef FROM tbCpTravelToDestination "; } } //sysDataMethodMWUpdate - Engineering Version: v1.330

		//Methods
		public override string ToString() { return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&amp;", "");} //sysMethodToString

		public string ToStringJson(bool withParents = true) { return (ToStringUrlParameters(withParents)).Replace("&amp;", "&").Replace("?&", "?").Replace("\"", "\\\"").Replace("&#39;", "\"").Replace("?&", "");} //sysMethodToStringJson

		public string ToStringUrlParameters(bool withParents = false) //sysMethodToStringParameters
		{
			return("?"
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "&amp;")
				
				+ (RiderFK < 1 ? "" : (withParents ? "RiderFK=" + CpRiderRiderFK.ToStringUrlParameters(withParents) + "&amp;" : "RiderFK=" + RiderFK.ToString() + "&amp;"))
				+ (DriverToDestinationFK < 1 ? "" : (withParents ? "DriverToDestinationFK=" + CpDriverToDestinationDriverToDestinationFK.ToStringUrlParameters(withParents) + "&amp;" : "DriverToDestinationFK=" + DriverToDestinationFK.ToString() + "&amp;"))
				+ (!Pickup.HasValue ? "" : "Pickup=" + Pickup.ToString() + "&amp;")
				+ (!DropOff.HasValue ? "" : "DropOff=" + DropOff.ToString() + "&amp;")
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

		public string ToStringUrl() { return (ToStringUrlParameters().Replace("?", "").Replace("&#39;", "").Replace("&amp;", ""));} //sysMethodToStringQuery

		[ForeignKey("RiderFK")]
		[InverseProperty("CpTravelToDestinationRiderFKs")]
		public virtual CpRider CpRiderRiderFK
		{
			get
			{
				if (RiderFK >= 1)
				{
					return _CpRiderRiderFK ?? (_CpRiderRiderFK = DTO.CpRider_X("SELECT * FROM tbCpRider WHERE EntryID=" + RiderFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}
			
		[ForeignKey("DriverToDestinationFK")]
		[InverseProperty("CpTravelToDestinationDriverToDestinationFKs")]
		public virtual CpDriverToDestination CpDriverToDestinationDriverToDestinationFK
		{
			get
			{
				if (DriverToDestinationFK >= 1)
				{
					return _CpDriverToDestinationDriverToDestinationFK ?? (_CpDriverToDestinationDriverToDestinationFK = DTO.CpDriverToDestination_X("SELECT * FROM tbCpDriverToDestination WHERE EntryID=" + DriverToDestinationFK.ToString()).FirstOrDefault());
				}
				return null;
			}
		}


		//Stored Procedure
		private static string _SysDataSP = "spCpTravelToDestinationMWSelect";
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } } //sysDataMethodSP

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

	public partial class CpTravelToDestination_Search //Database Search Model Class
	{
	//Class Variables
	#if REPEAT // built in CpTravelToDestination_Search.cs
	public int? EntryID_1 { get; set; }
	public int? EntryID_2 { get; set; }
	public int? RiderFK_1 { get; set; }
	public int? RiderFK_2 { get; set; }
	public int? DriverToDestinationFK_1 { get; set; }
	public int? DriverToDestinationFK_2 { get; set; }
	public DateTime? Pickup_1 { get; set; }
	public DateTime? Pickup_2 { get; set; }
	public DateTime? DropOff_1 { get; set; }
	public DateTime? DropOff_2 { get; set; }
	#endif

	//Search
	#if REPEAT // built in CpTravelToDestination_Search.cs
	public string Search() 
	{
		return "EXEC " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (!RiderFK_1.HasValue ? "" : ", @RiderFK_1 = " + Utils.valNull(RiderFK_1.ToString(), true))
				+ (!RiderFK_2.HasValue ? "" : ", @RiderFK_2 = " + Utils.valNull(RiderFK_2.ToString(), true))
				+ (!DriverToDestinationFK_1.HasValue ? "" : ", @DriverToDestinationFK_1 = " + Utils.valNull(DriverToDestinationFK_1.ToString(), true))
				+ (!DriverToDestinationFK_2.HasValue ? "" : ", @DriverToDestinationFK_2 = " + Utils.valNull(DriverToDestinationFK_2.ToString(), true))
				+ (!Pickup_1.HasValue ? "" : ", @Pickup_1 = " + Utils.valNull(Utils.ToDateString(Pickup_1)) )
				+ (!Pickup_2.HasValue ? "" : ", @Pickup_2 = " + Utils.valNull(Utils.ToDateString(Pickup_2)) )
				+ (!DropOff_1.HasValue ? "" : ", @DropOff_1 = " + Utils.valNull(Utils.ToDateString(DropOff_1)) )
				+ (!DropOff_2.HasValue ? "" : ", @DropOff_2 = " + Utils.valNull(Utils.ToDateString(DropOff_2)) )
			;
	}
	#endif

	//Stored Procedure
	private string _SysDataSP = "spCpTravelToDestinationMWSelect"; //sysDataMethodMWSearch - Version: v1.330
	#if REPEAT // built in CpTravelToDestination_Search.cs
	public string SysDataSP { private get{ return _SysDataSP; } set{ _SysDataSP = value; } } //sysDataMethodSP
	#endif
	}

}
