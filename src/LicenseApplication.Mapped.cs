using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System.Web.UI;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
		[Table("tbLicenseApplication", Schema = "dbo")]
		public partial class LicenseApplication
		{		
			public LicenseApplication()
			{
			}		
			
			
			
			[Key]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
			[Display(Name="Id")]
			public int EntryID {get; set;}
			
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[ForeignKey("LicensedCustomerLicensedCustomerFK")]
			[Required]
			[Display(Name="Licensed Customer")]
			public int LicensedCustomerFK {get; set;}
			[DataType(DataType.Date)]
			[Display(Name="License Start Date")]
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[Required]
			public DateTime LicenseStartDate {get; set;}
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[Display(Name="License End Date")]
			public DateTime? LicenseEndDate {get; set;}
			[DataType(DataType.Date)]
			[Display(Name="Actual Start Date")]
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			public DateTime? ActualStartDate {get; set;}
			[Display(Name="Approved?")]
			[Required]
			public bool IsApproved {get; set;}
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[Display(Name="Date Approved")]
			public DateTime? DateApproved {get; set;}
			[Display(Name="Approved By")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ApprovedBy {get; set;}
			[Required]
			[Display(Name="Listed?")]
			public bool IsListed {get; set;}
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Professional Membership Corporate")]
			public int? ProfessionalMembershipCorporateFK {get; set;}
			[Display(Name="Professional Membership Noncorporate")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? ProfessionalMembershipNoncorporateFK {get; set;}
			[Display(Name="Bill Details")]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			public int? BillDetailsFK {get; set;}
			[Display(Name="Notes")]
			[DataType(DataType.MultilineText)]
			[MaxLength(250)]
			public string Notes {get; set;}
			[Required]
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Applicant")]
			public int ApplicantFK {get; set;}
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Created By")]
			public int? CreatedBy {get; set;}
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[Display(Name="Created On")]
			[DataType(DataType.Date)]
			public DateTime? CreatedOn {get; set;}
			[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
			[Display(Name="Updated By")]
			public int? UpdatedBy {get; set;}
			[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
			[DataType(DataType.Date)]
			[Display(Name="Updated On")]
			public DateTime? UpdatedOn {get; set;}
			[Required]
			[Display(Name="Deleted?")]
			public bool IsDeleted {get; set;}
			[HiddenInput]
			[Display(Name="Sys Row Version")]
			public long SysRowVersion {get; set;}
			[MaxLength(150)]
			[Display(Name="Sys Ref")]
			public string SysRef {get; set;}
			
	
			
			private LicensedCustomer _LicensedCustomerLicensedCustomerFK;
		[InverseProperty("LicenseApplicationLicensedCustomerFKs")]
		[ForeignKey("LicensedCustomerFK")]
		public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
		{
			get
				{
					if (LicensedCustomerFK < 1)
					{
						return null;
					}
					else
					{
						return _LicensedCustomerLicensedCustomerFK ??
						(_LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + LicensedCustomerFK).FirstOrDefault());
					}
				}
		}
		
		private Employee _EmployeeApprovedBy;
		[InverseProperty("LicenseApplicationApprovedBys")]
		[ForeignKey("ApprovedBy")]
		public virtual Employee EmployeeApprovedBy
		{
			get
				{
					if (ApprovedBy == null)
					{
						return null;
					}
					else
					{
						return _EmployeeApprovedBy ??
						(_EmployeeApprovedBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ApprovedBy).FirstOrDefault());
					}
				}
		}
		
		private MembershipCorporate _MembershipCorporateProfessionalMembershipCorporateFK;
		[InverseProperty("LicenseApplicationProfessionalMembershipCorporateFKs")]
		[ForeignKey("ProfessionalMembershipCorporateFK")]
		public virtual MembershipCorporate MembershipCorporateProfessionalMembershipCorporateFK
		{
			get
				{
					if (ProfessionalMembershipCorporateFK == null)
					{
						return null;
					}
					else
					{
						return _MembershipCorporateProfessionalMembershipCorporateFK ??
						(_MembershipCorporateProfessionalMembershipCorporateFK = DTO.MembershipCorporate_X("SELECT * FROM tbMembershipCorporate WHERE EntryID = " + ProfessionalMembershipCorporateFK).FirstOrDefault());
					}
				}
		}
		
		private MembershipNoncorporate _MembershipNoncorporateProfessionalMembershipNoncorporateFK;
		[InverseProperty("LicenseApplicationProfessionalMembershipNoncorporateFKs")]
		[ForeignKey("ProfessionalMembershipNoncorporateFK")]
		public virtual MembershipNoncorporate MembershipNoncorporateProfessionalMembershipNoncorporateFK
		{
			get
				{
					if (ProfessionalMembershipNoncorporateFK == null)
					{
						return null;
					}
					else
					{
						return _MembershipNoncorporateProfessionalMembershipNoncorporateFK ??
						(_MembershipNoncorporateProfessionalMembershipNoncorporateFK = DTO.MembershipNoncorporate_X("SELECT * FROM tbMembershipNoncorporate WHERE EntryID = " + ProfessionalMembershipNoncorporateFK).FirstOrDefault());
					}
				}
		}
		
		private BillDetails _BillDetailsBillDetailsFK;
		[InverseProperty("LicenseApplicationBillDetailsFKs")]
		[ForeignKey("BillDetailsFK")]
		public virtual BillDetails BillDetailsBillDetailsFK
		{
			get
				{
					if (BillDetailsFK == null)
					{
						return null;
					}
					else
					{
						return _BillDetailsBillDetailsFK ??
						(_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
					}
				}
		}
		
		private Customer _CustomerApplicantFK;
		[InverseProperty("LicenseApplicationApplicantFKs")]
		[ForeignKey("ApplicantFK")]
		public virtual Customer CustomerApplicantFK
		{
			get
				{
					if (ApplicantFK < 1)
					{
						return null;
					}
					else
					{
						return _CustomerApplicantFK ??
						(_CustomerApplicantFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + ApplicantFK).FirstOrDefault());
					}
				}
		}
		
		
		
		
			public string _ModelName
			{
				get { return "LicenseApplication"; }
			}
			
			public string _TableName
			{
				get { return "tbLicenseApplication"; }
			}
			
			#if REPEAT // built in LicenseApplication.cs
			public string _SelectSQL
			{
				get { return "SELECT * FROM tbLicenseApplication"; }
			}
			#endif
			
	
			#if REPEAT // built in LicenseApplication.cs
			public override string ToString()
			{
				var s = ToStringUrlParameters().Replace("?", "").Replace("=", ":").Replace("&", "");
				return s;
			}
			#endif

			#if REPEAT // built in LicenseApplication.cs
			public string ToStringJson(bool withParents = true)
			{
				var s = ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("{","{{").Replace("}","}}").Replace("\r\n","<br />");
				return s;
			}
			#endif
			
			#if REPEAT // built in LicenseApplication.cs
			public string ToStringUrlParameters(bool withParents = false)
			{
				var s = "?" +
(EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") + 
(LicensedCustomerFK < 1 ? "" : (withParents ? LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + "&" : "LicensedCustomerFK=" + LicensedCustomerFK.ToString() + "&")) + 
"LicenseStartDate=" + LicenseStartDate.ToString() + "&" + 
(!LicenseEndDate.HasValue ? "LicenseEndDate=&" : "LicenseEndDate=" + LicenseEndDate.ToString() + "&") + 
(!ActualStartDate.HasValue ? "ActualStartDate=&" : "ActualStartDate=" + ActualStartDate.ToString() + "&") + 
"IsApproved=" + IsApproved.ToString() + "&" + 
(!DateApproved.HasValue ? "DateApproved=&" : "DateApproved=" + DateApproved.ToString() + "&") + 
(!ApprovedBy.HasValue ? "" : (withParents ? EmployeeApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() + "&")) + 
"IsListed=" + IsListed.ToString() + "&" + 
(!ProfessionalMembershipCorporateFK.HasValue ? "" : (withParents ? MembershipCorporateProfessionalMembershipCorporateFK.ToStringUrlParameters(withParents) + "&" : "ProfessionalMembershipCorporateFK=" + ProfessionalMembershipCorporateFK.ToString() + "&")) + 
(!ProfessionalMembershipNoncorporateFK.HasValue ? "" : (withParents ? MembershipNoncorporateProfessionalMembershipNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "ProfessionalMembershipNoncorporateFK=" + ProfessionalMembershipNoncorporateFK.ToString() + "&")) + 
(!BillDetailsFK.HasValue ? "" : (withParents ? BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")) + 
(string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") + 
(ApplicantFK < 1 ? "" : (withParents ? CustomerApplicantFK.ToStringUrlParameters(withParents) + "&" : "ApplicantFK=" + ApplicantFK.ToString() + "&")) + 
(!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
(!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") + 
(!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
(!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
"IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + 
(string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") + 
"=";
				return s;
			}
			#endif

			#if REPEAT // built in LicenseApplication.cs
			public string ToStringUrl()
			{
				var s = ToStringUrlParameters().Replace("?", "").Replace("&", "");
				return s;
			}
			#endif
			
			
		public virtual async Task<ICollection<HospitalVisits>> HospitalVisitsPrimaryDoctorFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.HospitalVisits("SELECT * FROM tbHospitalVisits WHERE " +
				"PrimaryDoctorFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseApplicationAddress>> LicenseApplicationAddressLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseApplicationAddress("SELECT * FROM tbLicenseApplicationAddress WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseApplicationAttachment>> LicenseApplicationAttachmentLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseApplicationAttachment("SELECT * FROM tbLicenseApplicationAttachment WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseApplicationOfficers>> LicenseApplicationOfficersLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseApplicationOfficers("SELECT * FROM tbLicenseApplicationOfficers WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseApplicationProcessing>> LicenseApplicationProcessingLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseApplicationProcessing("SELECT * FROM tbLicenseApplicationProcessing WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseApplicationProcessingException>> LicenseApplicationProcessingExceptionLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseApplicationProcessingException("SELECT * FROM tbLicenseApplicationProcessingException WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		public virtual async Task<ICollection<LicenseRevocation>> LicenseRevocationLicenseApplicationFKs(string sqlFilter = "")
		{
			if (sqlFilter.Trim() != "")
			{
				sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
			}
		
			return await DTO.LicenseRevocation("SELECT * FROM tbLicenseRevocation WHERE " +
				"LicenseApplicationFK = " + EntryID + sqlFilter + ";");
		}
		
		

		private static string _SysDataSP = "spLicenseApplications";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#if REPEAT // built in LicenseApplication.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @Search=" + Utils.valNull(search) +
			  ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @Search=" + Utils.valNull(search) + 
			  ", @RowFirstEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @Search=" + Utils.valNull(search) + 
			  ", @RowEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @Search=" + Utils.valNull(search) + 
			  ", @RowPreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
			  ", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ", @Search=" + Utils.valNull(search) + 
			  ", @RowNextEntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Columns BusinessLogic.LegalProceedingParty-LicenseApplication.cs reads on LicenseApplication.
		public string ApplicationAddress { get; set; }
		public DateTime ApplicationDate { get; set; }
		public string ApplicationEmail { get; set; }
		public int ApplicationID { get; set; }
		public string ApplicationMobile { get; set; }
		public string ApplicationSubscriberName { get; set; }
		public DateTime ExpectedServiceStartDate { get; set; }
		public int SendNotification { get; set; }
		public string _TableDisplay { get; set; }
	}
}
