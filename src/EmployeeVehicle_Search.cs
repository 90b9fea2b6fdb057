using System;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class EmployeeVehicle_Search
	{
		int? _EntryID_1 ;
		int? _EntryID_2 ;
		int? _VehicleFK_1 ;
		int? _VehicleFK_2 ;
		int? _EmployeeFK_1 ;
		int? _EmployeeFK_2 ;
		DateTime? _StartDate_1 ;
		DateTime? _StartDate_2 ;
		DateTime? _EndDate_1 ;
		DateTime? _EndDate_2 ;
		string _Search ="";

		#if REPEAT // built in EmployeeVehicle_Search.Criteria.cs
		public EmployeeVehicle_Search()
		{

		}
		#endif

		#if REPEAT // built in EmployeeVehicle_Search.Criteria.cs
		public string Search()
		{
			return "exec " + SysDataSP +  " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(""
			+ ( EntryID_1.HasValue ? " and t.EntryID >= " + Utils.valNull(EntryID_1.ToString() , true ) : "")
			+ ( EntryID_2.HasValue ? " and t.EntryID <= " + Utils.valNull(EntryID_2.ToString() , true ) : "")
			+ ( VehicleFK_1.HasValue ? " and t.VehicleFK >= " + Utils.valNull(VehicleFK_1.ToString() , true ) : "")
			+ ( VehicleFK_2.HasValue ? " and t.VehicleFK <= " + Utils.valNull(VehicleFK_2.ToString() , true ) : "")
			+ ( EmployeeFK_1.HasValue ? " and t.EmployeeFK >= " + Utils.valNull(EmployeeFK_1.ToString() , true ) : "")
			+ ( EmployeeFK_2.HasValue ? " and t.EmployeeFK <= " + Utils.valNull(EmployeeFK_2.ToString() , true ) : "")
			+ ( StartDate_1.HasValue ? " and t.StartDate >= " + Utils.valNull(Utils.ToDateString(StartDate_1) ) : "")
			+ ( StartDate_2.HasValue ? " and t.StartDate <= " + Utils.valNull(Utils.ToDateString(StartDate_2) ) : "")
			+ ( EndDate_1.HasValue ? " and t.EndDate >= " + Utils.valNull(Utils.ToDateString(EndDate_1) ) : "")
			+ ( EndDate_2.HasValue ? " and t.EndDate <= " + Utils.valNull(Utils.ToDateString(EndDate_2) ) : ""));
		}
		#endif


	}
	
}
