using System.Globalization;
using Dapper;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Filters for registration records. They use the same _1/_2 naming as the rate search but go
	/// to the registrations procedure.
	/// </summary>
	public partial class VehicleRegistration_Search
	{
		#if REPEAT // built in VehicleRegistration_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "dbo.sp_tbVehicleRegistrations_API";
		#endif
	
		#if REPEAT // built in VehicleRegistration_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? VehicleFK_1 { get; set; }
		public int? VehicleFK_2 { get; set; }
		public DateTime? RegistrationDate_1 { get; set; }
		public DateTime? RegistrationDate_2 { get; set; }
		public DateTime? ExpirationDate_1 { get; set; }
		public DateTime? ExpirationDate_2 { get; set; }
		public int? RegisterCompanyFK_1 { get; set; }
		public int? RegisterCompanyFK_2 { get; set; }
		public int? RegisteredByOwner_1 { get; set; }
		public int? RegisteredByOwner_2 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public int? BillItemFK_1 { get; set; }
		public int? BillItemFK_2 { get; set; }
		#endif
		/// <summary>
		/// Text filter. Unlike the nullable number and date filters, it is skipped only when null,
		/// so an empty string is still sent as a parameter.
		/// </summary>
		#if REPEAT // built in VehicleRegistration_Search.Criteria.cs
		public string RegistrationNumber_1 { get; set; } 
		public string RegistrationNumber_2 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		#endif

		/// <summary>
		/// Builds the query string with procedure, user and session first, then each set filter in
		/// field order. Dates go through Utils.ToDateString, numbers through ToString with
		/// valNull's flag true, and the registration number with the flag false. An unset filter
		/// adds nothing, so the procedure sees no parameter at all rather than an empty one.
		/// </summary>
		#if REPEAT // built in VehicleRegistration_Search.Criteria.cs
		public string Search()
		{
			return $@"SP_Models='{SysDataSP}'" + 
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				(EntryID_1.HasValue       ? $@"&EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "") +
				(EntryID_2.HasValue       ? $@"&EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "") + 
				(VehicleFK_1.HasValue       ? $@"&VehicleFK_1={Utils.valNull(VehicleFK_1.ToString(), true)}" : "") +
				(VehicleFK_2.HasValue       ? $@"&VehicleFK_2={Utils.valNull(VehicleFK_2.ToString(), true)}" : "") + 
				(RegistrationDate_1.HasValue       ? $@"&RegistrationDate_1={Utils.valNull(Utils.ToDateString(RegistrationDate_1))}" : "") +
				(RegistrationDate_2.HasValue       ? $@"&RegistrationDate_2={Utils.valNull(Utils.ToDateString(RegistrationDate_2))}" : "") + 
				(ExpirationDate_1.HasValue       ? $@"&ExpirationDate_1={Utils.valNull(Utils.ToDateString(ExpirationDate_1))}" : "") +
				(ExpirationDate_2.HasValue       ? $@"&ExpirationDate_2={Utils.valNull(Utils.ToDateString(ExpirationDate_2))}" : "") + 
				(RegisterCompanyFK_1.HasValue       ? $@"&RegisterCompanyFK_1={Utils.valNull(RegisterCompanyFK_1.ToString(), true)}" : "") +
				(RegisterCompanyFK_2.HasValue       ? $@"&RegisterCompanyFK_2={Utils.valNull(RegisterCompanyFK_2.ToString(), true)}" : "") + 
				(RegisteredByOwner_1.HasValue       ? $@"&RegisteredByOwner_1={Utils.valNull(RegisteredByOwner_1.ToString(), true)}" : "") +
				(RegisteredByOwner_2.HasValue       ? $@"&RegisteredByOwner_2={Utils.valNull(RegisteredByOwner_2.ToString(), true)}" : "") + 
				(Amount_1.HasValue       ? $@"&Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") +
				(Amount_2.HasValue       ? $@"&Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") + 
				(BillItemFK_1.HasValue       ? $@"&BillItemFK_1={Utils.valNull(BillItemFK_1.ToString(), true)}" : "") +
				(BillItemFK_2.HasValue       ? $@"&BillItemFK_2={Utils.valNull(BillItemFK_2.ToString(), true)}" : "") + 
				(RegistrationNumber_1 is null       ? "" : $@"&RegistrationNumber_1={Utils.valNull(RegistrationNumber_1, false)}") +
				(BillDetailsFK_1.HasValue       ? $@"&BillDetailsFK_1={Utils.valNull(BillDetailsFK_1.ToString(), true)}" : "") +
				(BillDetailsFK_2.HasValue       ? $@"&BillDetailsFK_2={Utils.valNull(BillDetailsFK_2.ToString(), true)}" : "");
		}
		#endif
	}
}
