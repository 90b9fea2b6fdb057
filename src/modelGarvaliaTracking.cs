using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
	///<summary>Table: tbGarvaliaTracking</summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbGarvaliaTracking", Schema = "dbo")]
    public partial class GarvaliaTracking
    {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _entryID = default(System.Int32); // EntryID (Primary key)
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime _trackTime = default(System.DateTime); // TrackTime
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _lat = (decimal)0.0; // Lat
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _lng = (decimal)0.0; // Lng
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _createdBy = default(System.Nullable<System.Int32>); // CreatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _createdOn = default(System.Nullable<System.DateTime>); // CreatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _updatedBy = default(System.Nullable<System.Int32>); // UpdatedBy
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _updatedOn = default(System.Nullable<System.DateTime>); // UpdatedOn
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Boolean _isDeleted = default(System.Boolean); // IsDeleted
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int64 _sysRowVersion = default(System.Int64); // SysRowVersion
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _ipAddress = default(System.String); // IpAddress
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _courierCustomerFK = default(System.Nullable<System.Int32>); // CourierCustomerFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Int32 _gsnFK = default(System.Int32); // GsnFK
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.String _sysRef = default(System.String); // SysRef
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _pickupRequestScheduleFK = default(System.Nullable<System.Int32>); // PickupRequestScheduleFK

        ///<summary>GarvaliaTracking</summary>
        public GarvaliaTracking()
        {
        }
		
        private static string _sysDataSP = "App_dbo_sp_SysData_1294321";
		public string _ModelName
		{
			get
			{
				return "GarvaliaTracking";
			}
		}
		
		public string _TableName
		{
			get
			{
				return "tbGarvaliaTracking";
			}
		}
		
		public string _SelectSQL
		{
			get
			{
				return "SELECT * FROM [dbo].[tbGarvaliaTracking] WHERE ";
			}
		}

        /// <summary>Convert GarvaliaTracking to fully expanded json parameters string (without parents).</summary>
        public override string ToString()
        {
			return ToStringUrlParameters().Replace("&TrackTime=", "&TrackTime=").Replace("&Lat=", "&Lat=").Replace("&", "");
		}

        /// <summary>Convert GarvaliaTracking to fully expanded json parameters string (with parents by default).</summary>
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("&TrackTime=", "&TrackTime=").Replace("&Lat=", "&Lat=").Replace("&IpAddress=", "&IpAddress=").Replace("&CourierCustomerCourierCustomerFK=", "&CourierCustomerCourierCustomerFK=").Replace("&PickupRequestSchedulePickupRequestScheduleFK=", "&PickupRequestSchedulePickupRequestScheduleFK=");
		}

		public string ToStringUrlParameters(bool withParents = false)
        {
			return "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + "TrackTime=" +TrackTime.ToString() + "&" + (Lat == 0 ? "" : "Lat=" + Lat.ToString() + "&") + (Lng == 0 ? "" : "Lng=" + Lng.ToString() + "&") + (CreatedBy == null ? "": "CreatedBy=" + CreatedBy.ToString() + "&") + (CreatedOn == null ? "": "CreatedOn=" + CreatedOn.ToString() + "&") + (UpdatedBy == null ? "": "UpdatedBy=" + UpdatedBy.ToString() + "&") + (UpdatedOn == null ? "": "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(IpAddress) ? "": "IpAddress=" + IpAddress + "&") + (CourierCustomerFK == null || CourierCustomerFK < 1 ? "" : (withParents ? "CourierCustomerCourierCustomerFK={ " + CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents) + " }&" : "CourierCustomer=" + CourierCustomerFK.ToString() + "&")) + (string.IsNullOrEmpty(SysRef) ? "": "SysRef=" + SysRef + "&") + (PickupRequestScheduleFK == null ? "" : (withParents ? "PickupRequestSchedulePickupRequestScheduleFK={ " + PickupRequestSchedulePickupRequestScheduleFK.ToStringUrlParameters(withParents) + " }" : "PickupRequestSchedule=" + PickupRequestScheduleFK.ToString() + "&")) + "&";
		}
        ///<summary>.ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "")</summary>
        public string ToStringUrl()
        {
			return ToStringUrlParameters().Replace("&EntryID=", "").Replace("&", "");
		}
        ///<summary>Parent CourierCustomer CourierCustomerCourierCustomerFK</summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourierCustomerFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("GarvaliaTrackingCourierCustomerFKs")]
		public virtual CourierCustomer CourierCustomerCourierCustomerFK
        {
			get
			{
				return (CourierCustomerFK == null || CourierCustomerFK < 1 ? null : _CourierCustomerCourierCustomerFK ?? (_CourierCustomerCourierCustomerFK = DTO.CourierCustomer_X("&"+"EntryID=" + CourierCustomerFK.ToString()).FirstOrDefault()));
			}
		}
        private CourierCustomer _CourierCustomerCourierCustomerFK;
        ///<summary>Parent PickupRequestSchedule PickupRequestSchedulePickupRequestScheduleFK</summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PickupRequestScheduleFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("GarvaliaTrackingPickupRequestScheduleFKs")]
        public virtual PickupRequestSchedule PickupRequestSchedulePickupRequestScheduleFK
        {
			get
			{
				return (PickupRequestScheduleFK == null ? null : _PickupRequestSchedulePickupRequestScheduleFK ?? (_PickupRequestSchedulePickupRequestScheduleFK = DTO.PickupRequestSchedule_X("&"+"EntryID=" + PickupRequestScheduleFK.ToString()).FirstOrDefault()));
			}
		}
        private PickupRequestSchedule _PickupRequestSchedulePickupRequestScheduleFK;
        public static string SysDataSP { private get {return _sysDataSP;} set { _sysDataSP = value; } }
        
        /// <summary>Select * GarvaliaTracking.</summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			return "EXEC " + SysDataSP + " @Gateway=1700,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@PageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		///<summary>[{GarvaliaTracking}]</summary>
        ///<param name="search">string</param>
        public static string RowFirst(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " @Gateway=1700,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        ///<summary>[{GarvaliaTracking}]</summary>
        ///<param name="search">string</param>
        public static string RowLast(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " @Gateway=1709,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        ///<summary>[{GarvaliaTracking}]</summary>
        ///<param name="search">string</param>
        public static string RowPrevious(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " @Gateway=1710,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        ///<summary>[{GarvaliaTracking}]</summary>
        ///<param name="search">string</param>
        public static string RowNext(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " @Gateway=1711,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CourierCustomerFK { get; set; }
        public int? GsnFK { get; set; }
        public string IpAddress { get; set; }
        public decimal Lat { get; set; }
        public decimal Lng { get; set; }
        public int? PickupRequestScheduleFK { get; set; }
        public DateTime TrackTime { get; set; }
    }   // End Class  
	
	///<summary>Search Object</summary>
	public partial class GarvaliaTracking_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _entryID_1 = default(System.Nullable<System.Int32>); // EntryID_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _trackTime_1 = default(System.Nullable<System.DateTime>); // TrackTime_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<decimal> _lat_1 = default(System.Nullable<decimal>); // Lat_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<decimal> _lng_1 = default(System.Nullable<decimal>); // Lng_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ipAddress_1 = default(System.String); // IpAddress_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _courierCustomerFK_1 = default(System.Nullable<System.Int32>); // CourierCustomerFK_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _gsnFK_1 = default(System.Nullable<System.Int32>); // GsnFK_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _pickupRequestScheduleFK_1 = default(System.Nullable<System.Int32>); // PickupRequestScheduleFK_1
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _entryID_2 = default(System.Nullable<System.Int32>); // EntryID_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> _trackTime_2 = default(System.Nullable<System.DateTime>); // TrackTime_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<decimal> _lat_2 = default(System.Nullable<decimal>); // Lat_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<decimal> _lng_2 = default(System.Nullable<decimal>); // Lng_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ipAddress_2 = default(System.String); // IpAddress_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _courierCustomerFK_2 = default(System.Nullable<System.Int32>); // CourierCustomerFK_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _gsnFK_2 = default(System.Nullable<System.Int32>); // GsnFK_2
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.Int32> _pickupRequestScheduleFK_2 = default(System.Nullable<System.Int32>); // PickupRequestScheduleFK_2

        ///<summary>GarvaliaTracking_Search</summary>
        public GarvaliaTracking_Search()
        {
			
        }
        
        private string _sysDataSP = "App_dbo_sp_SysData_1294321";
        #if REPEAT // built in GarvaliaTracking_Search.cs
        public string SysDataSP { private get {return _sysDataSP;} set { _sysDataSP = value; } }
        #endif

		public string Search()
		{
			return "EXEC " + SysDataSP + " @Gateway=1600,@CurrentUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@CurrentSessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
			+ (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (TrackTime_1 == null ? "" : ",@TrackTime_1=" + Utils.valNull(Utils.ToDateString(TrackTime_1)))
			+ (TrackTime_2 == null ? "" : ",@TrackTime_2=" + Utils.valNull(Utils.ToDateString(TrackTime_2)))
			+ (Lat_1 == null ? "" : ",@Lat_1=" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (Lat_2 == null ? "" : ",@Lat_2=" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (Lng_1 == null ? "" : ",@Lng_1=" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (Lng_2 == null ? "" : ",@Lng_2=" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (IpAddress_1 == null ? "" : ",@IpAddress_1=" + Utils.valNull(IpAddress_1, false))
			+ (GsnFK_1 == null ? "" : ",@GsnFK_1=" + Utils.valNull(GsnFK_1.ToString(), true))
			+ (GsnFK_2 == null ? "" : ",@GsnFK_2=" + Utils.valNull(GsnFK_2.ToString(), true))
			+ (CourierCustomerFK_1 == null ? "" : ",@CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), true))
			+ (CourierCustomerFK_2 == null ? "" : ",@CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), true))
			+ (PickupRequestScheduleFK_1 == null ? "" : ",@PickupRequestScheduleFK_1=" + Utils.valNull(PickupRequestScheduleFK_1.ToString(), true))
			+ (PickupRequestScheduleFK_2 == null ? "" : ",@PickupRequestScheduleFK_2=" + Utils.valNull(PickupRequestScheduleFK_2.ToString(), true));
		}
    }
}
