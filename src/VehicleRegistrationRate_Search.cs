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
	/// Search filters for registration rates. Each field is sent under its own name (for example
	/// Amount_1 and Amount_2). How a pair is matched, as a range or otherwise, is left to the
	/// stored procedure named in SysDataSP.
	/// </summary>
	public partial class VehicleRegistrationRate_Search
	{
		/// <summary>
		/// Outside code can set this but not read it. Only Search reads it, as the SP_Models value.
		/// </summary>
		#if REPEAT // built in VehicleRegistrationRate_Search.Criteria.cs
		public string SysDataSP { private get; set; } = "dbo.sp_tbVehicleRegistrationRates_API";
		#endif
	
		#if REPEAT // built in VehicleRegistrationRate_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? RegisterCompanyFK_1 { get; set; }
		public int? RegisterCompanyFK_2 { get; set; }
		public int? VehicleModelFK_1 { get; set; }
		public int? VehicleModelFK_2 { get; set; }
		public decimal? Amount_1 { get; set; }
		public decimal? Amount_2 { get; set; }
		public DateTime? DateStarted_1 { get; set; }
		public DateTime? DateStarted_2 { get; set; }
		public DateTime? DateEnded_1 { get; set; }
		public DateTime? DateEnded_2 { get; set; }
		public int? BillItemFK_1 { get; set; }
		public int? BillItemFK_2 { get; set; }
		#endif

		/// <summary>
		/// Builds the query string. The procedure name, current user and session always come first,
		/// then one "&amp;Name=value" for each filter that has a value. Unset filters are left out
		/// rather than sent empty, so with no filters the result holds only the three leading
		/// parameters. Amounts use decimal.ToString, so the decimal separator follows the current
		/// culture.
		/// </summary>
		#if REPEAT // built in VehicleRegistrationRate_Search.Criteria.cs
		public string Search()
		{
			return $@"SP_Models='{SysDataSP}'" + 
				$@"&UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}" +
				$@"&SessionID={Utils.GetSessionValue(Sessions.SessionID)}" +
				(EntryID_1.HasValue       ? $@"&EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "") +
				(EntryID_2.HasValue       ? $@"&EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}" : "") + 
				(RegisterCompanyFK_1.HasValue       ? $@"&RegisterCompanyFK_1={Utils.valNull(RegisterCompanyFK_1.ToString(), true)}" : "") +
				(RegisterCompanyFK_2.HasValue       ? $@"&RegisterCompanyFK_2={Utils.valNull(RegisterCompanyFK_2.ToString(), true)}" : "") + 
				(VehicleModelFK_1.HasValue       ? $@"&VehicleModelFK_1={Utils.valNull(VehicleModelFK_1.ToString(), true)}" : "") +
				(VehicleModelFK_2.HasValue       ? $@"&VehicleModelFK_2={Utils.valNull(VehicleModelFK_2.ToString(), true)}" : "") + 
				(Amount_1.HasValue       ? $@"&Amount_1={Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") +
				(Amount_2.HasValue       ? $@"&Amount_2={Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "") + 
				(DateStarted_1.HasValue       ? $@"&DateStarted_1={Utils.valNull(Utils.ToDateString(DateStarted_1))}" : "") +
				(DateStarted_2.HasValue       ? $@"&DateStarted_2={Utils.valNull(Utils.ToDateString(DateStarted_2))}" : "") + 
				(DateEnded_1.HasValue       ? $@"&DateEnded_1={Utils.valNull(Utils.ToDateString(DateEnded_1))}" : "") +
				(DateEnded_2.HasValue       ? $@"&DateEnded_2={Utils.valNull(Utils.ToDateString(DateEnded_2))}" : "") + 
				(BillItemFK_1.HasValue       ? $@"&BillItemFK_1={Utils.valNull(BillItemFK_1.ToString(), true)}" : "") +
				(BillItemFK_2.HasValue       ? $@"&BillItemFK_2={Utils.valNull(BillItemFK_2.ToString(), true)}" : "");
		}
		#endif
	}
}
