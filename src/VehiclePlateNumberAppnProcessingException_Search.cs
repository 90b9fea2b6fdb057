using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	public partial class VehiclePlateNumberAppnProcessingException_Search 
	{ 
        private string __SysDataSP = "[cmd].[cm_SysData]";
        #if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
        public string SysDataSP {private get{return __SysDataSP;} set{__SysDataSP = value;}}
		public string Search()
		{
			return("EXEC " + SysDataSP + " @userEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))+ (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (VehiclePlateNumberAppnFK_1 == null ? "" : ",@VehiclePlateNumberAppnFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnFK_1.ToString(),true)) + (VehiclePlateNumberAppnFK_2 == null ? "" : ",@VehiclePlateNumberAppnFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VehiclePlateNumberAppnFK_2.ToString(),true)) + (ExceptionTypeFK_1 == null ? "" : ",@ExceptionTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(),true)) + (ExceptionTypeFK_2 == null ? "" : ",@ExceptionTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(),true)) + (DateRaised_1 == null ? "" : ",@DateRaised_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))) + (DateRaised_2 == null ? "" : ",@DateRaised_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2)))+ (DateResolved_1 == null ? "" : ",@DateResolved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))) + (DateResolved_2 == null ? "" : ",@DateResolved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2)))+ (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1,false)) + (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1,false)));
		}
        #endif
		//Properties: SearchParameters1
		//Mapped to 'EntryID_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> EntryID_1 {get; set;}
		#endif
		//Mapped to 'EntryID_2'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> EntryID_2 {get; set;}
		#endif
		//Mapped to 'VehiclePlateNumberAppnFK_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> VehiclePlateNumberAppnFK_1 {get; set;}
		#endif
		//Mapped to 'VehiclePlateNumberAppnFK_2'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> VehiclePlateNumberAppnFK_2 {get; set;}
		#endif
		//Mapped to 'ExceptionTypeFK_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> ExceptionTypeFK_1 {get; set;}
		#endif
		//Mapped to 'ExceptionTypeFK_2'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.Int32> ExceptionTypeFK_2 {get; set;}
		#endif
		//Mapped to 'DateRaised_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.DateTime> DateRaised_1 {get; set;}
		#endif
		//Mapped to 'DateRaised_2'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.DateTime> DateRaised_2 {get; set;}
		#endif
		//Mapped to 'DateResolved_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.DateTime> DateResolved_1 {get; set;}
		#endif
		//Mapped to 'DateResolved_2'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.Nullable<System.DateTime> DateResolved_2 {get; set;}
		#endif
		//Mapped to 'ExceptionNotes_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.String ExceptionNotes_1 {get; set;}
		#endif
		//Mapped to 'ResolutionNotes_1'
		#if REPEAT // built in VehiclePlateNumberAppnProcessingException_Search.Criteria.cs
		public System.String ResolutionNotes_1 {get; set;}
		#endif
	}
}
