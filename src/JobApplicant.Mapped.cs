using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{    
    [Table("tbJobApplicant", Schema = "dbo")]
    public partial class JobApplicant
    {
        public JobApplicant()
        {
        }
        
        /// <summary>
        /// Id
        /// Id: EntryID, int, not null
        /// </summary>
        [Display(Name = "Id" )]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        
        /// <summary>
        /// Applicant Full Name
        /// [Required]: ApplicantFullName, nvarchar(250), not null
        /// </summary>
        [Display(Name = "Applicant Full Name" )]
        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string ApplicantFullName { get; set; }
        
        /// <summary>
        /// First Name
        /// [Required]: FirstName, nvarchar(150), not null
        /// </summary>
        [Display(Name = "First Name" )]
        [Required]
        [MaxLength(150)]
        public string FirstName { get; set; }
        
        /// <summary>
        /// Last Name
        /// [Required]: LastName, nvarchar(150), not null
        /// </summary>
        [Display(Name = "Last Name" )]
        [Required]
        [MaxLength(150)]
        public string LastName { get; set; }

        /// <summary>
        /// Title
        /// TitleFK, int, null
        ///   FK_tbJobApplicant_TitleFK (tbTitle)
        /// </summary>
        [ForeignKey("TitleTitleFK")]
        [Display(Name = "Title" )]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TitleFK { get; set; } // FK_tbJobApplicant_TitleFK
        
        /// <summary>
        /// Birth Date
        /// [Required]: BirthDate, date, null
        /// </summary>
        [Display(Name = "Birth Date" )]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Sex
        /// [Required]: Sex, nvarchar(1), null
        /// </summary>
        [Display(Name = "Sex" )]
        [Required]
        [MaxLength(1)]
        public string Sex { get; set; }
        
        /// <summary>
        /// Placef Birth
        /// [Required]: PlacefBirth, nvarchar(150), not null
        /// </summary>
        [Display(Name = "Placef Birth" )]
        [Required]
        [MaxLength(150)]
        public string PlacefBirth { get; set; }

        /// <summary>
        /// Nationality
        /// Nationality, int, null
        ///   FK_tbJobApplicant_cmAddressCountryNationality (cmAddressCountry)
        /// </summary>
        [Display(Name = "Nationality" )]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Nationality { get; set; } // FK_tbJobApplicant_cmAddressCountryNationality
        
        /// <summary>
        /// Contact Address
        /// ContactAddress, nvarchar(250), null
        /// </summary>
        [Display(Name = "Contact Address" )]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string ContactAddress { get; set; }
        
        /// <summary>
        /// Notes
        /// Notes, nvarchar(1000), null
        /// </summary>
        [Display(Name = "Notes" )]
        [DataType(DataType.MultilineText)]
        [MaxLength(1000)]
        public string Notes { get; set; }

        /// <summary>
        /// Noncorporate
        /// NoncorporateFK, int, null
        ///   FK_tbJobApplicant_tbNoncorporate (tbNoncorporate)
        /// </summary>
        [Display(Name = "Noncorporate" )]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK { get; set; } // FK_tbJobApplicant_tbNoncorporate
        
        /// <summary>
        /// Created By
        /// CreatedBy, int, null
        /// </summary>
        [Display(Name = "Created By" )]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        /// <summary>
        /// Created On
        /// CreatedOn, datetime, null
        /// </summary>
        [Display(Name = "Created On" )]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }
        
        /// <summary>
        /// Updated By
        /// UpdatedBy, int, null
        /// </summary>
        [Display(Name = "Updated By" )]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        /// <summary>
        /// Updated On
        /// UpdatedOn, datetime, null
        /// </summary>
        [Display(Name = "Updated On" )]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }
        
        /// <summary>
        /// Deleted?
        /// [Required]: IsDeleted, bit, not null
        /// </summary>
        [Display(Name = "Deleted?" )]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Sys Row Version
        /// SysRowVersion, timestamp, not null
        /// </summary>
        [Display(Name = "Sys Row Version" )]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        /// <summary>
        /// Sys Ref
        /// SysRef, nvarchar(150), not null
        /// </summary>
        [Display(Name = "Sys Ref" )]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "JobApplicant";
            }
        }
        
        public string _TableName
        {
            get
            {
                return "tbJobApplicant";
            }
        }
        
        public string _SelectSQL
        {
            get
            {
                return "select [EntryID],[ApplicantFullName],[FirstName],[LastName],[TitleFK],[BirthDate],[Sex],[PlacefBirth],[Nationality],[ContactAddress],[Notes],[NoncorporateFK],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] from [dbo].[tbJobApplicant]";
            }
        }
        
		/// <summary>
        /// Json string of this data including option child data
        /// </summary>
		/// <returns>{string}</returns>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"", "\\\"").Replace("?", "{").Replace("|", "");
        }

		/// <summary>
        /// Json string of this data including option child data
        /// </summary>
        /// <param name="withParents">true include parents, false no parents</param>
		/// <returns>{string}</returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "{").Replace("&", "\"").Replace("=", "\":\"").Replace("|","\",\"");
        }

        /// <summary>
        /// Url string of this data
        /// </summary>
		/// <param name="withParents">true include parents, false no parents</param>
        /// <returns>{param=value|param=value...}</returns>
        #if REPEAT // built in JobApplicant.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "EntryID=0|" : "EntryID=" + EntryID.ToString() + "|") +
                (string.IsNullOrEmpty(ApplicantFullName) ? "ApplicantFullName=|" : "ApplicantFullName=" + ApplicantFullName.ToString() + "|") +
                (string.IsNullOrEmpty(FirstName) ? "FirstName=|" : "FirstName=" + FirstName.ToString() + "|") +
                (string.IsNullOrEmpty(LastName) ? "LastName=|" : "LastName=" + LastName.ToString() + "|") +
                (TitleFK == null ? "" : (withParents ? "TitleTitleFK=" + TitleTitleFK.ToStringUrlParameters(withParents) + "&" : "TitleFK=" + TitleFK.ToString() + "|")) +
                "BirthDate=" + BirthDate.ToString() + "|" +
                (string.IsNullOrEmpty(Sex) ? "Sex=|" : "Sex=" + Sex.ToString() + "|") +
                (string.IsNullOrEmpty(PlacefBirth) ? "PlacefBirth=|" : "PlacefBirth=" + PlacefBirth.ToString() + "|") +
                (Nationality == null ? "" : (withParents ? "AddressCountryNationality=" + AddressCountryNationality.ToStringUrlParameters(withParents) + "&" : "Nationality=" + Nationality.ToString() + "|")) +
                (string.IsNullOrEmpty(ContactAddress) ? "ContactAddress=|" : "ContactAddress=" + ContactAddress.ToString() + "|") +
                (string.IsNullOrEmpty(Notes) ? "Notes=|" : "Notes=" + Notes.ToString() + "|") +
                (NoncorporateFK == null ? "" : (withParents ? "NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "|")) +
                (CreatedBy == null ? "CreatedBy=|" : "CreatedBy=" + CreatedBy.ToString() + "|") +
                (CreatedOn == null ? "CreatedOn=|" : "CreatedOn=" + CreatedOn.ToString() + "|") +
                (UpdatedBy == null ? "UpdatedBy=|" : "UpdatedBy=" + UpdatedBy.ToString() + "|") +
                (UpdatedOn == null ? "UpdatedOn=|" : "UpdatedOn=" + UpdatedOn.ToString() + "|") +
                "IsDeleted=" + IsDeleted.ToString() + "|" +
                "SysRowVersion=" + SysRowVersion.ToString() + "|" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=|" : "SysRef=" + SysRef.ToString() + "|") +
                "";
        }
        #endif
        
        /// <summary>
        /// Url of this data
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("|", "");
        }

        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbEmploymentApplication_tbJobApplicantFK tbEmploymentApplication::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<EmploymentApplication></returns>
        public async virtual Task<ICollection<EmploymentApplication>> EmploymentApplicationJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.EmploymentApplication("select * from [dbo].[tbEmploymentApplication] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbExpertise_JobApplicantFK tbExpertise::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<Expertise></returns>
        public async virtual Task<ICollection<Expertise>> ExpertiseJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.Expertise("select * from [dbo].[tbExpertise] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbJobApplicantAttachment_JobApplicantFK tbJobApplicantAttachment::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<JobApplicantAttachment></returns>
        public async virtual Task<ICollection<JobApplicantAttachment>> JobApplicantAttachmentJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.JobApplicantAttachment("select * from [dbo].[tbJobApplicantAttachment] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbJobApplicantEmail_JobApplicantFK tbJobApplicantEmail::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<JobApplicantEmail></returns>
        public async virtual Task<ICollection<JobApplicantEmail>> JobApplicantEmailJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.JobApplicantEmail("select * from [dbo].[tbJobApplicantEmail] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbJobApplicantPhone_JobApplicantFK tbJobApplicantPhone::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<JobApplicantPhone></returns>
        public async virtual Task<ICollection<JobApplicantPhone>> JobApplicantPhoneJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.JobApplicantPhone("select * from [dbo].[tbJobApplicantPhone] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Jobplicant
        /// 
        /// FK: FK_tbNoncorporateWorkHistory_tbJobApplicantFK tbNoncorporateWorkHistory::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<NoncorporateWorkHistory></returns>
        public async virtual Task<ICollection<NoncorporateWorkHistory>> NoncorporateWorkHistoryJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.NoncorporateWorkHistory("select * from [dbo].[tbNoncorporateWorkHistory] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }
        
        /// <summary>
        /// Job Applicant
        /// 
        /// FK: FK_tbQualification_JobApplicantFK tbQualification::JobApplicantFK
        /// </summary>
        /// <returns>ICollection<Qualification></returns>
        public async virtual Task<ICollection<Qualification>> QualificationJobApplicantFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) { sqlFilter = " and (" + sqlFilter + ") "; }
            return await DTO.Qualification("select * from [dbo].[tbQualification] where ([JobApplicantFK]=" + EntryID.ToString() + sqlFilter + ")" );
        }

        private Title _TitleFKJobApplicantTitleFKs;

        [ForeignKey("TitleFK")]
        [InverseProperty("JobApplicantTitleFKs")]
        public virtual Title TitleTitleFK
        {
            get
            {
                if (TitleFK != null)
                {
                    if (_TitleFKJobApplicantTitleFKs == null)
                    {
                        _TitleFKJobApplicantTitleFKs = DTO.Title_X("select * from [dbo].[tbTitle] where [EntryID]=" + TitleFK.ToString()).FirstOrDefault();
                    }
                    return _TitleFKJobApplicantTitleFKs;
                }
                return null;
            }
        }

        private AddressCountry _NationalityJobApplicantNationalitys;

        [ForeignKey("Nationality")]
        [InverseProperty("JobApplicantNationalitys")]
        public virtual AddressCountry AddressCountryNationality
        {
            get
            {
                if (Nationality != null)
                {
                    if (_NationalityJobApplicantNationalitys == null)
                    {
                        _NationalityJobApplicantNationalitys = DTO.AddressCountry_X("select * from [dbo].[cmAddressCountry] where [EntryID]=" + Nationality.ToString()).FirstOrDefault();
                    }
                    return _NationalityJobApplicantNationalitys;
                }
                return null;
            }
        }

        private Noncorporate _NoncorporateFKJobApplicantNoncorporateFKs;

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("JobApplicantNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                if (NoncorporateFK != null)
                {
                    if (_NoncorporateFKJobApplicantNoncorporateFKs == null)
                    {
                        _NoncorporateFKJobApplicantNoncorporateFKs = DTO.Noncorporate_X("select * from [dbo].[tbNoncorporate] where [EntryID]=" + NoncorporateFK.ToString()).FirstOrDefault();
                    }
                    return _NoncorporateFKJobApplicantNoncorporateFKs;
                }
                return null;
            }
        }
		
		static string _sysDataSP = "sc2_20200711_Data";
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

        #if REPEAT // built in JobApplicant.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "exec " + _sysDataSP + " a, "
			+ "@_session_User='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
			+ "@_session_Session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            +  "@row_search="+ Utils.valNull(search) + ", " 
            +  "@page_no="+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " 
            +  "@page_size=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowFirst(int id, string search = "") {
			return "exec " + _sysDataSP + " rf, "
			+ "@_session_User='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
			+ "@_session_Session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            +  "@row_search="+ Utils.valNull(search) + ", "
            +  "@row_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowLast(int id, string search = "") {
			return "exec " + _sysDataSP + " rl, "
			+ "@_session_User='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
			+ "@_session_Session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            +  "@row_search="+ Utils.valNull(search) + ", "
            +  "@row_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowPrevious(int id, string search = "") {
			return "exec " + _sysDataSP + " rp, "
			+ "@_session_User='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
			+ "@_session_Session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            +  "@row_search="+ Utils.valNull(search) + ", "
            +  "@row_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowNext(int id, string search = "") {
			return "exec " + _sysDataSP + " rn, "
			+ "@_session_User='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
			+ "@_session_Session='" + Utils.GetSessionValue(Sessions.SessionID, "") + "', "
            +  "@row_search="+ Utils.valNull(search) + ", "
            +  "@row_id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
}
