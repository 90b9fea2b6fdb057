using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehicleDriver.cs
	[Table("tbVehicleDriver", Schema = "dbo")]
	#endif
	public partial class VehicleDriver
	{
		#if REPEAT // built in VehicleDriver.cs
		public int EntryID { get; set; }
		public int VehicleFK { get; set; }
		public int DriverFK { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif

		#if REPEAT // built in VehicleDriver.cs
		private Vehicle _VehicleVehicleFK;
		private DrivingLicense _DrivingLicenseDriverFK;
		#endif

		#if REPEAT // built in VehicleDriver.cs
		public string _ModelName { get { return this.GetType().Name;}}
		public string _TableName { get { return "tbVehicleDriver";}}
		public string _SelectSQL { get { return " SELECT * FROM tbVehicleDriver"; } }
		#endif
    
		#if REPEAT // built in VehicleDriver.cs
		public override string ToString() { return ToStringUrlParameters(false).Replace("?","").Replace("&",",").Replace("=",":"); }
		public string ToStringJson(bool withParents= true) { return ToStringUrlParameters(withParents).Replace("?","").Replace("&",",").Replace("=",":").Replace("'","IIICCCDDDIII").Replace("\"","'").Replace("IIICCCDDDIII","\\\""); }
		public string ToStringUrlParameters(bool withParents= false)
		{
    return $"?__=1&EntryID="+(EntryID<1?"":EntryID.ToString())+(VehicleFK<1?"":"&VehicleFK="+(withParents?VehicleVehicleFK.ToStringUrlParameters(withParents):VehicleFK.ToString()))+(DriverFK<1?"":"&DriverFK="+(withParents?DrivingLicenseDriverFK.ToStringUrlParameters(withParents):DriverFK.ToString()))+"&StartDate="+StartDate.ToString()+"&EndDate="+(EndDate==null?"":EndDate.ToString())+"&CreatedBy="+(CreatedBy==null?"":CreatedBy.ToString())+"&CreatedOn="+(CreatedOn==null?"":CreatedOn.ToString())+"&UpdatedBy="+(UpdatedBy==null?"":UpdatedBy.ToString())+"&UpdatedOn="+(UpdatedOn==null?"":UpdatedOn.ToString())+"&IsDeleted="+IsDeleted.ToString()+"&SysRowVersion="+SysRowVersion.ToString()+(string.IsNullOrEmpty(SysRef)?"":"&SysRef="+SysRef+"")+"";
		}
		#endif

		#if REPEAT // built in VehicleDriver.cs
		public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?","").Replace("&",","); }
		#endif

		#if REPEAT // built in VehicleDriver.cs
		[InverseProperty("VehicleDriverVehicleFKs")]
		[ForeignKey("VehicleFK")]
		public virtual Vehicle VehicleVehicleFK
		{
			get { return VehicleFK>= 1? (_VehicleVehicleFK??(_VehicleVehicleFK=DTO.Vehicle_X("SELECT * FROM tbVehicle WHERE EntryID = "+VehicleFK.ToString()).FirstOrDefault())):null; }
		}
		#endif

		#if REPEAT // built in VehicleDriver.cs
		[InverseProperty("VehicleDriverDriverFKs")]
		[ForeignKey("DriverFK")]
		public virtual DrivingLicense DrivingLicenseDriverFK
		{
			get { return DriverFK>= 1? (_DrivingLicenseDriverFK??(_DrivingLicenseDriverFK=DTO.DrivingLicense_X("SELECT * FROM tbDrivingLicense WHERE EntryID = "+DriverFK.ToString()).FirstOrDefault())):null; }
		}
		#endif

		#if REPEAT // built in VehicleDriver.cs
		public static string ALL(string search="", int  pageNo =1, int pageSize=25)
		{
			return $@"
SELECT @Select * FROM  {SysDataSP} 
 WHERE UserEntryID_={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} AND sessionid_='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {MyCode.Utils.valNull(search)}
 @Where @OrderBy
 @Limit {pageNo.ToString(CultureInfo.InvariantCulture)} , {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		public static string RowFirst(int id, string search="") { return $@" SELECT @Select * FROM  {SysDataSP} WHERE UserEntryID_={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} AND sessionid_='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {MyCode.Utils.valNull(search)} @Where @OrderBy LIMIT 1 {id.ToString(CultureInfo.InvariantCulture)}"; }
		public static string RowLast(int id, string search="") { return $@" SELECT @Select * FROM  {SysDataSP} WHERE UserEntryID_={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} AND sessionid_='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {MyCode.Utils.valNull(search)} @Where @OrderBy LIMIT 1 {id.ToString(CultureInfo.InvariantCulture)}"; }
		public static string RowPrevious(int id, string search="") { return $@" SELECT @Select * FROM  {SysDataSP} WHERE UserEntryID_={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} AND sessionid_='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {MyCode.Utils.valNull(search)} @Where @OrderBy LIMIT 1 {id.ToString(CultureInfo.InvariantCulture)}"; }
		public static string RowNext(int id, string search="") { return $@" SELECT @Select * FROM  {SysDataSP} WHERE UserEntryID_={MyCode.Utils.GetSessionValue(Sessions.UserEntryID)} AND sessionid_='{MyCode.Utils.GetSessionValue(Sessions.SessionID)}' {MyCode.Utils.valNull(search)} @Where @OrderBy LIMIT 1 {id.ToString(CultureInfo.InvariantCulture)}"; }
		#endif
	}

	public partial class VehicleDriver_Search
	{
		#if REPEAT // built in VehicleDriver.cs
		public string Search()
		{
			var search= $@" SELECT @Select *
   FROM  {SysDataSP}
  WHERE UserEntryID_={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
  AND sessionid_='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"
  + (EntryID_1==null?"":" AND EntryID_ >= "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+(EntryID_2==null?"":" AND EntryID_ <= "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
  + (VehicleFK_1==null?"":" AND VehicleFK >= "+ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(),true))+(VehicleFK_2==null?"":" AND VehicleFK <= "+ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(),true))
  + (DriverFK_1==null?"":" AND DriverFK >= "+ErpWeb.Services.MyCode.Utils.valNull(DriverFK_1.ToString(),true))+(DriverFK_2==null?"":" AND DriverFK <= "+ErpWeb.Services.MyCode.Utils.valNull(DriverFK_2.ToString(),true))
  + (StartDate_1==null?"":" AND StartDate >= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))+(StartDate_2==null?"":" AND StartDate <= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))
  + (EndDate_1==null?"":" AND EndDate >= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)))+(EndDate_2==null?"":" AND EndDate <= "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)));
			return search;
		}
		#endif

		#if REPEAT // built in VehicleDriver.cs
		public int? EntryID_1 { get; set; }
		public int? VehicleFK_1 { get; set; }
		public int? DriverFK_1 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VehicleFK_2 { get; set; }
		public int? DriverFK_2 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		#endif
	}
}
