using System.Globalization;
using System;
using System.Data.SqlClient;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleInsuranceRate_Search
	{
		#if REPEAT // built in VehicleInsuranceRate_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? InsuranceCompany_1 { get; set; }
		public int? InsuranceCompany_2 { get; set; }
		public int? VehicleTypeFK_1 { get; set; }
		public int? VehicleTypeFK_2 { get; set; }
		public Decimal? Premium_1 { get; set; }
		public DateTime? DateStarted_1 { get; set; }
		public DateTime? DateStarted_2 { get; set; }
		public int? InsuranceTypeFK_1 { get; set; }
		public int? InsuranceTypeFK_2 { get; set; }
		public Decimal? Premium_2 { get; set; }
		public DateTime? DateEnded_1 { get; set; }
		public DateTime? DateEnded_2 { get; set; }
		#endif
		/// <summary>
		/// Defaults to the rate module's procedure; Search quotes it before use.
		/// </summary>
		private string _SysDataSP = "modVehicleInsuranceRate";

		#if REPEAT // built in VehicleInsuranceRate_Search.Criteria.cs
		public VehicleInsuranceRate_Search()
		{
		}
		#endif

		/// <summary>
		/// The getter is private, so callers can point the search at another procedure but cannot
		/// read the name back.
		/// </summary>
		public string SysDataSP
		{ 
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#if REPEAT // built in VehicleInsuranceRate_Search.Criteria.cs
		public string Search()
		{
			// Parameters are passed by name, so the order of the filters here need not match the
			// order the properties are declared in.
			string query_param_str = "USE ErpSYSBACD " +
										"EXEC " + QuoteProcedureName(this.SysDataSP) +
										  " @IDUser = " + Utils.GetSessionValue(Sessions.UserEntryID) +
										  ",@IDSession = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
											((this.EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
											((this.EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
											((this.InsuranceCompany_1 == null) ? "" : ", @InsuranceCompany_1 = " + Utils.valNull(this.InsuranceCompany_1.ToString(), true)) +
											((this.InsuranceCompany_2 == null) ? "" : ", @InsuranceCompany_2 = " + Utils.valNull(this.InsuranceCompany_2.ToString(), true)) +
											((this.VehicleTypeFK_1 == null) ? "" : ", @VehicleTypeFK_1 = " + Utils.valNull(this.VehicleTypeFK_1.ToString(), true)) +
											((this.VehicleTypeFK_2 == null) ? "" : ", @VehicleTypeFK_2 = " + Utils.valNull(this.VehicleTypeFK_2.ToString(), true)) +
											((this.InsuranceTypeFK_1 == null) ? "" : ", @InsuranceTypeFK_1 = " + Utils.valNull(this.InsuranceTypeFK_1.ToString(), true)) +
											((this.InsuranceTypeFK_2 == null) ? "" : ", @InsuranceTypeFK_2 = " + Utils.valNull(this.InsuranceTypeFK_2.ToString(), true)) +
											((this.Premium_1 == null) ? "" : ", @Premium_1 = " + Utils.valNull(this.Premium_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
											((this.Premium_2 == null) ? "" : ", @Premium_2 = " + Utils.valNull(this.Premium_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
											((this.DateStarted_1 == null) ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) +
											((this.DateStarted_2 == null) ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) +
											((this.DateEnded_1 == null) ? "" : ", @DateEnded_1 = " + Utils.valNull(Utils.ToDateString(this.DateEnded_1))) +
											((this.DateEnded_2 == null) ? "" : ", @DateEnded_2 = " + Utils.valNull(Utils.ToDateString(this.DateEnded_2)));
			
			return query_param_str;
		}
		#endif

		/// <summary>
		/// Each dot-separated part is bracket-quoted on its own, so "dbo.modX" becomes
		/// "[dbo].[modX]". Empty parts, as in "db..proc", stay empty so the default-schema form
		/// survives. A null or empty name is returned unchanged.
		/// </summary>
		private static string QuoteProcedureName(string name)
		{
			if (string.IsNullOrEmpty(name))
				return name;
			SqlCommandBuilder builder = new SqlCommandBuilder();
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				if (parts[i].Length > 0)
					parts[i] = builder.QuoteIdentifier(parts[i]);
			}
			return string.Join(".", parts);
		}

	}
}
