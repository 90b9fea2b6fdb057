using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class Job_Search
	{
		private int? _EntryID_1;
		private int? _EntryID_2;
		private string _JobName;
		private int? _ParentFK_1;
		private int? _ParentFK_2;
		private int? _CustomerFK_1;
		private decimal? _PostedAmount_1;
		private int? _CustomerFK_2;
		private int? _DepartmentFK_1;
		private int? _DepartmentFK_2;
		private string _EmployeeName;
		private int? _EmployeeFK_1;
		private int? _EmployeeFK_2;
		private int? _ContractAwardFK_1;
		private decimal? _PostedAmount_2;
		private int? _ContractAwardFK_2;

		private string search_Sql = "";

		public Job_Search()
		{
		}

		public string Search()
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
				+ "'" + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (ParentFK_1 == null ? "" : ", @ParentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true))
				+ (ParentFK_2 == null ? "" : ", @ParentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true))
				+ (JobName_1 == null ? "" : ", @JobName_1 = N" + ErpWeb.Services.MyCode.Utils.valNull(JobName_1, false))
				+ (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true))
				+ (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true))
				+ (DepartmentFK_1 == null ? "" : ", @DepartmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true))
				+ (DepartmentFK_2 == null ? "" : ", @DepartmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true))
				+ (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
				+ (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
				+ (PostedAmount_1 == null ? "" : ", @PostedAmount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PostedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (PostedAmount_2 == null ? "" : ", @PostedAmount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PostedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (ContractAwardFK_1 == null ? "" : ", @ContractAwardFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractAwardFK_1.ToString(), true))
				+ (ContractAwardFK_2 == null ? "" : ", @ContractAwardFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ContractAwardFK_2.ToString(), true))
			;

		}
	}
}

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// ErpWeb.Services.Models.JobApplicant POCO (Plain Old CLR Object).
	/// </summary>
	#if REPEAT // built in JobApplicant.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbJobApplicant", Schema = "dbo")]
	#endif
	public partial class JobApplicant
	{
		private int _EntryID;
		private string _ApplicantFullName;
		private string _FirstName;
		private string _LastName;
		private int? _TitleFK;
		private DateTime _BirthDate;
		private string _Sex;
		private string _PlacefBirth;
		private int? _Nationality;
		private string _ContactAddress;
		private string _Notes;
		private int? _NoncorporateFK;
		private int? _CreatedBy;
		private DateTime? _CreatedOn;
		private int? _UpdatedBy;
		private DateTime? _UpdatedOn;
		private bool _IsDeleted;
		private long _SysRowVersion;
		private string _SysRef;
		#if REPEAT // built in JobApplicant.Mapped.cs
		public string _ModelName { get { return "JobApplicant"; } }
		public string _TableName { get { return "tbJobApplicant"; } }
		public string _SelectSQL { get { return "vwJobApplicant"; } }
		#endif

		private static string SP = "sysDataSP";

		#if REPEAT // built in JobApplicant.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "&amp;").Replace("&", "&amp;").Replace("\"", "");
		}
		#endif

		#if REPEAT // built in JobApplicant.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "&amp;").Replace("&", "&amp;").Replace("ExternalID", "externalID").Replace("IsEdit", "isEdit").Replace("WhereParam", "whereParam");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return ""
				+ "?"
				+ (EntryID < 1 ? "EntryID=-1" : "EntryID=" + EntryID + "")
				+ (!string.IsNullOrEmpty(ApplicantFullName) ? "&ApplicantFullName=" + ApplicantFullName + "" : "")
				+ (string.IsNullOrEmpty(FirstName) ? "" : "&FirstName=" + FirstName + "")
				+ (string.IsNullOrEmpty(LastName) ? "" : "&LastName=" + LastName + "")
				+ (TitleFK == null ? "" : withParents ? "&TitleTitleFK=" + TitleTitleFK.ToStringUrlParameters(withParents) + ""
				: "&TitleFK=" + TitleFK.ToString() + "")
				+ "&BirthDate=" + BirthDate
				+ ""
				+ (string.IsNullOrEmpty(Sex) ? "" : "&Sex=" + Sex + "")
				+ (string.IsNullOrEmpty(PlacefBirth) ? "" : "&PlacefBirth=" + PlacefBirth + "")
				+ (Nationality == null ? "" : withParents ? "&AddressCountryNationality=" + AddressCountryNationality.ToStringUrlParameters(withParents) + ""
				: "&Nationality=" + Nationality.ToString() + "")
				+ (string.IsNullOrEmpty(ContactAddress) ? "" : "&ContactAddress=" + ContactAddress + "")
				+ (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "")
				+ (NoncorporateFK == null ? "" : withParents ? "&NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + ""
				: "&NoncorporateFK=" + NoncorporateFK.ToString() + "")
				+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
				+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
				+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
				+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
				+ "";
		}

		#if REPEAT // built in JobApplicant.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("\"", "");
		}
		#endif




		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<EmploymentApplication>> EmploymentApplicationJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.EmploymentApplication_X("vwEmploymentApplication where JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<Expertise>> ExpertiseJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.Expertise_X("vwExpertise where JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<JobApplicantAttachment>> JobApplicantAttachmentJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.JobApplicantAttachment_X("SELECT * FROM tbJobApplicantAttachment WHERE JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<JobApplicantEmail>> JobApplicantEmailJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.JobApplicantEmail_X("SELECT * FROM tbJobApplicantEmail WHERE JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<JobApplicantPhone>> JobApplicantPhoneJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.JobApplicantPhone_X("SELECT * FROM tbJobApplicantPhone WHERE JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.NoncorporateWorkHistory_X("vwNoncorporateWorkHistory where JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif
		/// <summary>
		/// Returns JobApplicant Collection .
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		public virtual async Task<ICollection<Qualification>> QualificationJobApplicantFKs(string sqlFilter = "")
		{
			return DTO.Qualification_X("vwQualification where JobApplicantFK = " + EntryID.ToString() + " " + sqlFilter);
		}
		#endif

		/// <summary>
		/// Returns Title
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("TitleFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobApplicantTitleFKs")]
		public virtual Title TitleTitleFK
		{
			get { return TitleFK == null ? null : _TitleTitleFK ?? (_TitleTitleFK = DTO.Title_X("SELECT * FROM tbTitle WHERE EntryID = " + TitleFK.ToString()).FirstOrDefault()); }
		}
		#endif
		private Title _TitleTitleFK;
		/// <summary>
		/// Returns AddressCountry
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("Nationality")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobApplicantNationalitys")]
		public virtual AddressCountry AddressCountryNationality
		{
			get { return Nationality == null ? null : _AddressCountryNationality ?? (_AddressCountryNationality = DTO.AddressCountry_X("SELECT * FROM tbAddressCountry WHERE EntryID = " + Nationality.ToString()).FirstOrDefault()); }
		}
		#endif
		private AddressCountry _AddressCountryNationality;
		/// <summary>
		/// Returns Noncorporate
		/// </summary>
		#if REPEAT // built in JobApplicant.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("NoncorporateFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("JobApplicantNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK
		{
			get { return NoncorporateFK == null ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + NoncorporateFK.ToString()).FirstOrDefault()); }
		}
		#endif
		private Noncorporate _NoncorporateNoncorporateFK;
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ " , @WhereParam = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ " , @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ " , @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ " , @WhereParam = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ " , @RowFirst_Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ " , @WhereParam = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ " , @RowLast_Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ " , @WhereParam = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ " , @RowPrevious_Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec "
				+ SysDataSP
				+ " @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ "' , @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
				+ " , @WhereParam = " + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ " , @RowNext_Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
