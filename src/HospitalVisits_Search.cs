using System;
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using DTO = ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
	public partial class HospitalVisits_Search
	{
		#if REPEAT // built in HospitalVisits_Models.Search.cs
		public int? EntryID_1 { get; set; }
		public int? HospitalFK_1 { get; set; }
		public int? PatientFK_1 { get; set; }
		public int? PrimaryDoctorFK_1 { get; set; }
		public DateTime? DateOfVisit_1 { get; set; }
		public DateTime? DateAdmitted_1 { get; set; }
		public DateTime? DateDischarged_1 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? HospitalFK_2 { get; set; }
		public int? PatientFK_2 { get; set; }
		public int? PrimaryDoctorFK_2 { get; set; }
		public DateTime? DateOfVisit_2 { get; set; }
		public DateTime? DateAdmitted_2 { get; set; }
		public DateTime? DateDischarged_2 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		public string Notes_2 { get; set; }
		#endif

		string orderBy = Schema.HospitalVisits.PrimaryKey;
		
		public HospitalVisits_Search()
		{
		}
		
		/// <summary>
		/// SP Search command.
		/// ### This search command includes ALL strings and date columns!
		/// </summary>
		#if REPEAT // built in HospitalVisits_Models.Search.cs
		public string Search()
		{
			return			
				 "EXEC dbo.spHospitalVisitsSearch " 
				+ SysDataSP 
				+ $", @WebUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)}"
				+ $", @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
				+ (!EntryID_1.HasValue      ? "" : $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}")
				+ (!EntryID_2.HasValue      ? "" : $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}")
				+ (!HospitalFK_1.HasValue   ? "" : $", @HospitalFK_1={Utils.valNull(HospitalFK_1.ToString(), true)}")
				+ (!HospitalFK_2.HasValue   ? "" : $", @HospitalFK_2={Utils.valNull(HospitalFK_2.ToString(), true)}")
				+ (!PatientFK_1.HasValue    ? "" : $", @PatientFK_1={Utils.valNull(PatientFK_1.ToString(), true)}")
				+ (!PatientFK_2.HasValue    ? "" : $", @PatientFK_2={Utils.valNull(PatientFK_2.ToString(), true)}")
				+ (!PrimaryDoctorFK_1.HasValue ? "" : $", @PrimaryDoctorFK_1={Utils.valNull(PrimaryDoctorFK_1.ToString(), true)}")
				+ (!PrimaryDoctorFK_2.HasValue ? "" : $", @PrimaryDoctorFK_2={Utils.valNull(PrimaryDoctorFK_2.ToString(), true)}")
				+ (!DateOfVisit_1.HasValue  ? "" : $", @DateOfVisit_1={Utils.valNull(Utils.ToDateString(DateOfVisit_1))}")
				+ (!DateOfVisit_2.HasValue  ? "" : $", @DateOfVisit_2={Utils.valNull(Utils.ToDateString(DateOfVisit_2))}")
				+ (!DateAdmitted_1.HasValue ? "" : $", @DateAdmitted_1={Utils.valNull(Utils.ToDateString(DateAdmitted_1))}")
				+ (!DateAdmitted_2.HasValue ? "" : $", @DateAdmitted_2={Utils.valNull(Utils.ToDateString(DateAdmitted_2))}")
				+ (!DateDischarged_1.HasValue ? "" : $", @DateDischarged_1={Utils.valNull(Utils.ToDateString(DateDischarged_1))}")
				+ (!DateDischarged_2.HasValue ? "" : $", @DateDischarged_2={Utils.valNull(Utils.ToDateString(DateDischarged_2))}")
				+ (!BillDetailsFK_1.HasValue ? "" : $", @BillDetailsFK_1={Utils.valNull(BillDetailsFK_1.ToString(), true)}")
				+ (!BillDetailsFK_2.HasValue ? "" : $", @BillDetailsFK_2={Utils.valNull(BillDetailsFK_2.ToString(), true)}")
				+ (string.IsNullOrEmpty(Notes_1) ? "" : $", @Notes_1={Utils.valNull(Notes_1)}")
				+ (string.IsNullOrEmpty(Notes_2) ? "" : $", @Notes_2={Utils.valNull(Notes_2)}")
			;
		}
		#endif
	}
}
