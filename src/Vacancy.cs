namespace ErpWeb.Services.Models {
	using System.Linq;
	using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
    using System.Data.SqlClient;
    using System.Collections.Generic;
	using System.Web.UI.WebControls;
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

[Table("tbVacancy", Schema = "dbo")]
	public partial class Vacancy 
	{
		public string _ModelName { get { return "Vacancy"; } }
		public string _TableName { get { return "tbVacancy"; } }
		public string _SelectSQL { get { return "SELECT dbo.tbVacancy.*, dbo.SysData_Last_Updated_Parameters(dbo.tbVacancy.SysSessionID, dbo.tbVacancy.SysEntryID, dbo.tbVacancy.SysEditSessionID, dbo.tbVacancy.SysEditEntryID, dbo.tbVacancy.SysHostName, dbo.tbVacancy.SysWindowsLogin, dbo.tbVacancy.EntryID, dbo.tbVacancy.IsDeleted, dbo.tbVacancy.CreatedBy, dbo.tbVacancy.UpdatedBy, dbo.tbVacancy.UpdatedOn) AS SysRef FROM dbo.tbVacancy"; } }

		public override string ToString() { return ToStringUrlParameters(false).Replace("<b>", "").Replace("</b>", "").Replace("<br>", ""); }
		public string ToStringJson(bool withParents = true)
		{  
			return ToStringUrlParameters(withParents).Replace("<b>", "").Replace("</b>", "").Replace("&lt;", "&lt;").Replace("&quot;", "&quot;").Replace("&gt;", "&gt;"); 
		} 
		public string ToStringUrlParameters(bool withParents = false) 
		{ 
			return "" 
				// PK
				+ (this.EntryID < 1 ? "" : "<b>" + this.EntryID + "</b><br>") 
				// Properties 
				+ (this.CorporateOfficer < 1 ? "" : withParents ? "CorporateOfficersCorporateOfficer: " + this.CorporateOfficersCorporateOfficer.ToStringUrlParameters(withParents) + "<br>" : "CorporateOfficer: " + this.CorporateOfficer + "<br>") 
				+ "RequiredBy: " + this.RequiredBy + "<br>" 
				+ (this.NumberRequired < 1 ? "" : "NumberRequired: " + this.NumberRequired + "<br>") 
				+ (String.IsNullOrEmpty(this.TitleOfPosition) ? "" : "TitleOfPosition: " + this.TitleOfPosition + "<br>") 
				+ (String.IsNullOrEmpty(this.Notes) ? "" : "Notes: " + this.Notes + "<br>") 
				+ (String.IsNullOrEmpty(this.PreferredSex) ? "" : "PreferredSex: " + this.PreferredSex + "<br>") 
				+ (!this.MinAge.HasValue ? "" : "MinAge: " + this.MinAge + "<br>") 
				+ (!this.MaxAge.HasValue ? "" : "MaxAge: " + this.MaxAge + "<br>") 
				+ "IsApprovalComplete: " + this.IsApprovalComplete + "<br>" 
				+ (!this.ExpiryDate.HasValue ? "" : "ExpiryDate: " + this.ExpiryDate + "<br>") 
				+ (!this.CreatedBy.HasValue ? "" : "CreatedBy: " + this.CreatedBy + "<br>") 
				+ (!this.CreatedOn.HasValue ? "" : "CreatedOn: " + this.CreatedOn + "<br>") 
				+ (!this.UpdatedBy.HasValue ? "" : "UpdatedBy: " + this.UpdatedBy + "<br>") 
				+ (!this.UpdatedOn.HasValue ? "" : "UpdatedOn: " + this.UpdatedOn + "<br>") 
				+ "IsDeleted: " + this.IsDeleted + "<br>" 
				+ "SysRowVersion: " + this.SysRowVersion + "<br>" 
				+ (String.IsNullOrEmpty(this.SysRef) ? "" : "SysRef: " + this.SysRef + "<br>") 
				+ ""; 
		}
		public string ToStringUrl() { return this.ToStringUrlParameters().Replace("<b>", "").Replace("</b>", "").Replace("<br>", ""); }
		public virtual async Task<ICollection<EmploymentApplication>> EmploymentApplicationVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.EmploymentApplication("SELECT tbEmploymentApplication.* FROM dbo.tbEmploymentApplication WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyAttachment>> VacancyAttachmentVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyAttachment("SELECT tbVacancyAttachment.* FROM dbo.tbVacancyAttachment WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyExpertise>> VacancyExpertiseVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyExpertise("SELECT tbVacancyExpertise.* FROM dbo.tbVacancyExpertise WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<Vacancylocation>> VacancylocationVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.Vacancylocation("SELECT tbVacancylocation.* FROM dbo.tbVacancylocation WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyProcessing>> VacancyProcessingVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyProcessing("SELECT tbVacancyProcessing.* FROM dbo.tbVacancyProcessing WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyProcessingException>> VacancyProcessingExceptionVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyProcessingException("SELECT tbVacancyProcessingException.* FROM dbo.tbVacancyProcessingException WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyQualification>> VacancyQualificationVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyQualification("SELECT tbVacancyQualification.* FROM dbo.tbVacancyQualification WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		public virtual async Task<ICollection<VacancyRecruited>> VacancyRecruitedVacancyFKs(string sqlFilter = "")
		{

			int id = this.EntryID;
			return await DTO.VacancyRecruited("SELECT tbVacancyRecruited.* FROM dbo.tbVacancyRecruited WHERE VacancyFK = " + id.ToString() + sqlFilter);  
		} 
		[InverseProperty("VacancyCorporateOfficers")]
		[ForeignKey("CorporateOfficer")]
		public virtual CorporateOfficers CorporateOfficersCorporateOfficer
		{
			get 
			{ 
				// Loads Parent if CorporateOfficer is set. 
				return (this.CorporateOfficer < 1 ? null : _CorporateOfficers == null ? _CorporateOfficers = DTO.CorporateOfficers_X("SELECT * FROM tbCorporateOfficers WHERE EntryID = " + this.CorporateOfficer.ToString()).FirstOrDefault() : _CorporateOfficers); 
			}
		}
		private CorporateOfficers _CorporateOfficers; 

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + Vacancy.SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
			+ "@search = " + Utils.valNull(search) + ", " + "@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		} 
		public static string RowFirst(int id, string search = "") { return "exec " + Vacancy.SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
			+ "@search = " + Utils.valNull(search) + ", " + "@selectid = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		} 
		public static string RowLast(int id, string search = "") { return "exec " + Vacancy.SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
			+ "@search = " + Utils.valNull(search) + ", " + "@selectidLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		} 
		public static string RowPrevious(int id, string search = "") { return "exec " + Vacancy.SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
			+ "@search = " + Utils.valNull(search) + ", " + "@selectidPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		} 
		public static string RowNext(int id, string search = "") { return "exec " + Vacancy.SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " 
			+ "@search = " + Utils.valNull(search) + ", " + "@selectidNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
		} 

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int CorporateOfficer { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public DateTime? ExpiryDate { get; set; }
		public bool IsApprovalComplete { get; set; }
		public bool IsDeleted { get; set; }
		public byte? MaxAge { get; set; }
		public byte? MinAge { get; set; }
		public string Notes { get; set; }
		public short NumberRequired { get; set; }
		public string PreferredSex { get; set; }
		public DateTime RequiredBy { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public string TitleOfPosition { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}


	public partial class Vacancy_Search
	{
		public Vacancy_Search() { }

		#if REPEAT // built in Vacancy_Search.cs
		public string Search()
		{
			return "exec " + SysDataSP + " " 
			+ "@SessionEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))  
			+ (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), numericNull: true) : "")  
			+ (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), numericNull: true) : "")  
			+ (CorporateOfficer_1.HasValue ? ", @CorporateOfficer_1 = " + Utils.valNull(CorporateOfficer_1.ToString(), numericNull: true) : "")  
			+ (CorporateOfficer_2.HasValue ? ", @CorporateOfficer_2 = " + Utils.valNull(CorporateOfficer_2.ToString(), numericNull: true) : "")  
			+ (RequiredBy_1.HasValue ? ", @RequiredBy_1 = " + Utils.valNull(Utils.ToDateString(RequiredBy_1)) : "")  
			+ (RequiredBy_2.HasValue ? ", @RequiredBy_2 = " + Utils.valNull(Utils.ToDateString(RequiredBy_2)) : "")  
			+ (NumberRequired_1.HasValue ? ", @NumberRequired_1 = " + Utils.valNull(NumberRequired_1.ToString(), numericNull: true) : "")  
			+ (NumberRequired_2.HasValue ? ", @NumberRequired_2 = " + Utils.valNull(NumberRequired_2.ToString(), numericNull: true) : "")  
			+ (TitleOfPosition_1 != null ? ", @TitleOfPosition_1 = " + Utils.valNull(TitleOfPosition_1, numericNull: false) : "")  
			+ (PreferredSex_1 != null ? ", @PreferredSex_1 = " + Utils.valNull(PreferredSex_1, numericNull: false) : "")  
			+ (MinAge_1.HasValue ? ", @MinAge_1 = " + Utils.valNull(MinAge_1.ToString(), numericNull: true) : "")  
			+ (MinAge_2.HasValue ? ", @MinAge_2 = " + Utils.valNull(MinAge_2.ToString(), numericNull: true) : "")  
			+ (MaxAge_1.HasValue ? ", @MaxAge_1 = " + Utils.valNull(MaxAge_1.ToString(), numericNull: true) : "")  
			+ (MaxAge_2.HasValue ? ", @MaxAge_2 = " + Utils.valNull(MaxAge_2.ToString(), numericNull: true) : "")  
			+ (IsApprovalComplete_1.HasValue ? ", @IsApprovalComplete_1 = " + Utils.valNull(IsApprovalComplete_1.ToString(), numericNull: true) : "")  
			+ (ExpiryDate_1.HasValue ? ", @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1)) : "")  
			+ (ExpiryDate_2.HasValue ? ", @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2)) : "");
		} 
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int32? EntryID_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int32? EntryID_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int32? CorporateOfficer_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int32? CorporateOfficer_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public DateTime? RequiredBy_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public DateTime? RequiredBy_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int16? NumberRequired_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Int16? NumberRequired_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public string TitleOfPosition_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public string PreferredSex_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Byte? MinAge_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Byte? MinAge_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Byte? MaxAge_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Byte? MaxAge_2 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public Boolean? IsApprovalComplete_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public DateTime? ExpiryDate_1 { get; set; }
		#endif

		#if REPEAT // built in Vacancy_Search.cs
		public DateTime? ExpiryDate_2 { get; set; }
		#endif
	}
}
