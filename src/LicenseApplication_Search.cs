using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;
	// ---------------------------------------------------------------------------------------
	public partial class LicenseApplication_Search
	{
		// ---------------------------------------------------------------------------------------
		#if REPEAT // built in LicenseApplication_Search.Criteria.cs (its Search calls its own SysDataSP)
		public string Search()
		{
			string s = "exec " + ErpWeb.Services.Models.LicenseApplication.SysDataSP +
			" @GuidID='" 			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" 		+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +

			(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString())) +
			(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString())) +
			(!LicensedCustomerFK_1.HasValue ? "" : ",@LicensedCustomerFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(LicensedCustomerFK_1.ToString())) +
			(!LicensedCustomerFK_2.HasValue ? "" : ",@LicensedCustomerFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(LicensedCustomerFK_2.ToString())) +
			(!LicenseStartDate_1.HasValue ? "" : ",@LicenseStartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseStartDate_1))) +
			(!LicenseStartDate_2.HasValue ? "" : ",@LicenseStartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseStartDate_2))) +
			(!LicenseEndDate_1.HasValue ? "" : ",@LicenseEndDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseEndDate_1))) +
			(!LicenseEndDate_2.HasValue ? "" : ",@LicenseEndDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LicenseEndDate_2))) +
			(!ActualStartDate_1.HasValue ? "" : ",@ActualStartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_1))) +
			(!ActualStartDate_2.HasValue ? "" : ",@ActualStartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_2))) +
			(!IsApproved_1.HasValue ? "" : ",@IsApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsApproved_1.ToString())) +
			(!DateApproved_1.HasValue ? "" : ",@DateApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_1))) +
			(!DateApproved_2.HasValue ? "" : ",@DateApproved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_2))) +
			(!ApprovedBy_1.HasValue ? "" : ",@ApprovedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_1.ToString())) +
			(!ApprovedBy_2.HasValue ? "" : ",@ApprovedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ApprovedBy_2.ToString())) +
			(!IsListed_1.HasValue ? "" : ",@IsListed_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsListed_1.ToString())) +
			(!ProfessionalMembershipCorporateFK_1.HasValue ? "" : ",@ProfessionalMembershipCorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProfessionalMembershipCorporateFK_1.ToString())) +
			(!ProfessionalMembershipCorporateFK_2.HasValue ? "" : ",@ProfessionalMembershipCorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProfessionalMembershipCorporateFK_2.ToString())) +
			(!ProfessionalMembershipNoncorporateFK_1.HasValue ? "" : ",@ProfessionalMembershipNoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ProfessionalMembershipNoncorporateFK_1.ToString())) +
			(!ProfessionalMembershipNoncorporateFK_2.HasValue ? "" : ",@ProfessionalMembershipNoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ProfessionalMembershipNoncorporateFK_2.ToString())) +
			(!BillDetailsFK_1.HasValue ? "" : ",@BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString())) +
			(!BillDetailsFK_2.HasValue ? "" : ",@BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString())) +
			(Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
			(!ApplicantFK_1.HasValue ? "" : ",@ApplicantFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_1.ToString())) +
			(!ApplicantFK_2.HasValue ? "" : ",@ApplicantFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_2.ToString())) +
			"";
			return s;
		}
		#endif
		// ---------------------------------------------------------------------------------------
		#if REPEAT // built in LicenseApplication_Search.Criteria.cs
		private int? EntryID_1 { get; set; }
		private int? EntryID_2 { get; set; }
		private int? LicensedCustomerFK_1 { get; set; }
		private int? LicensedCustomerFK_2 { get; set; }
		private DateTime? LicenseStartDate_1 { get; set; }
		private DateTime? LicenseStartDate_2 { get; set; }
		private DateTime? LicenseEndDate_1 { get; set; }
		private DateTime? LicenseEndDate_2 { get; set; }
		private DateTime? ActualStartDate_1 { get; set; }
		private DateTime? ActualStartDate_2 { get; set; }
		private bool? IsApproved_1 { get; set; }
		private bool? IsApproved_2 { get; set; }
		private DateTime? DateApproved_1 { get; set; }
		private DateTime? DateApproved_2 { get; set; }
		private int? ApprovedBy_1 { get; set; }
		private int? ApprovedBy_2 { get; set; }
		private bool? IsListed_1 { get; set; }
		private bool? IsListed_2 { get; set; }
		private int? ProfessionalMembershipCorporateFK_1 { get; set; }
		private int? ProfessionalMembershipCorporateFK_2 { get; set; }
		private int? ProfessionalMembershipNoncorporateFK_1 { get; set; }
		private int? ProfessionalMembershipNoncorporateFK_2 { get; set; }
		private int? BillDetailsFK_1 { get; set; }
		private int? BillDetailsFK_2 { get; set; }
		private string Notes_1 { get; set; }
		private string Notes_2 { get; set; }
		private int? ApplicantFK_1 { get; set; }
		private int? ApplicantFK_2 { get; set; }
		#endif
	}
	// ---------------------------------------------------------------------------------------
}
