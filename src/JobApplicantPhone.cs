/*
 * Maps one phone number of a job applicant to the dbo.tbJobApplicantPhone table and builds the
 * text that other code uses to read and search those rows. JobApplicantPhone holds the columns
 * with their validation and display attributes, loads its parent applicant on demand through
 * DTO.JobApplicant_X, renders itself as flat key=value strings, and builds exec statements for
 * dbo.spJobApplicantPhone_SysData from the current session's user and session ids.
 * JobApplicantPhone_Search holds optional start and end bounds for three columns and turns the
 * filled ones into one exec statement for the same procedure.
 */
using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is an identity column, so a new row keeps its default of 0 until the database
    /// assigns a value; the string builders below treat any int under 1 as absent.
    /// </summary>
    [Table("tbJobApplicantPhone", Schema = "dbo")]
    public class JobApplicantPhone
    {
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } = 0;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("JobApplicantJobApplicantFK")]
        [Required()]
        [Display(Name = "Job Applicant")]
        public int JobApplicantFK { get; set; } = 0; 

        [Display(Name = "Phone Number")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        public int PhoneNumber { get; set; } = 0;

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Always written by ToStringUrlParameters, even when false, unlike the optional columns.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; } = false;

        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; } = 0;

        /// <summary>
        /// Left out of the string forms when null or empty.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Cache behind JobApplicantJobApplicantFK; it is not cleared when JobApplicantFK changes,
        /// so the first applicant loaded stays in it.
        /// </summary>
        private JobApplicant JobApplicantJobApplicantFKLocal;

        public string _ModelName => "JobApplicantPhone";
        public string _TableName => "tbJobApplicantPhone";
        public string _SelectSQL => "exec dbo.spJobApplicantPhone_SysData @sysRef=@SysRef, @userEntryID=@UserEntryID, @sessionID=@SessionID ";     
         
        public override string ToString() =>  ToStringUrlParameters().Replace("\"", "'").Replace("?\u00a0&", "?\u00a0").Replace("&", "");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("\"", "'").Replace("?\u00a0&", "?\u00a0").Replace(":", "=").Replace("!=", ":").Replace(",?\u00a0", "");
        /// <summary>
        /// Starts with '?' plus a non-breaking space, adds "name=value&amp;" for each set field and
        /// ends with ','. With withParents true a positive JobApplicantFK is replaced by the
        /// parent's own string, so the text nests one level per ancestor.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "?\u00a0" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + (JobApplicantFK >= 1 ? (!withParents ? "JobApplicantFK=" + JobApplicantFK + "&" : "JobApplicantJobApplicantFK=" + JobApplicantJobApplicantFK.ToStringUrlParameters(withParents) + ",") : "") + (PhoneNumber >= 1 ? "PhoneNumber=" + PhoneNumber + "&" : "") + (CreatedBy.HasValue ? "CreatedBy=" + CreatedBy + "&" : "") + (CreatedOn.HasValue ? "CreatedOn=" + CreatedOn + "&" : "") + (UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy + "&" : "") + (UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn + "&" : "") + "isDeleted=" + IsDeleted + "&" + "sysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "sysRef=" + SysRef + "&") + ",";
        public string ToStringUrl() => ToStringUrlParameters().Replace(",", "").Replace("?\u00a0", "").Replace("&", "");

        /// <summary>
        /// Returns null without a lookup when JobApplicantFK is below 1; otherwise queries with the
        /// filter "EntryID:=:&lt;fk&gt;" and caches the first match. If nothing matches, the cache
        /// stays null and the next read queries again.
        /// </summary>
        [InverseProperty("JobApplicantPhoneJobApplicantFKs")]
        [ForeignKey("JobApplicantFK")]
        public virtual JobApplicant JobApplicantJobApplicantFK => JobApplicantFK >= 1 ? JobApplicantJobApplicantFKLocal ?? (JobApplicantJobApplicantFKLocal = DTO.JobApplicant_X("EntryID:=:" + JobApplicantFK).FirstOrDefault()) : null;        
        
        //stored procedure used to build the CRUD queries
        private static string dtSysDataSP = "dbo.spJobApplicantPhone_SysData";
        public static string SysDataSP { set { dtSysDataSP = value; } private get { return dtSysDataSP; } }   

        //get all objects in the model, one page at a time
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysRef=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        //gets first, last, previous or next object in the model based on the id of the current object
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysRef=" + Utils.valNull(search) + ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysRef=" + Utils.valNull(search) + ", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysRef=" + Utils.valNull(search) + ", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @sysRef=" + Utils.valNull(search) + ", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Exclude keeps MVC model binding from filling SysDataSP from request data, so only code can
    /// change the procedure the search runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class JobApplicantPhone_Search
    {
        /// <summary>
        /// Each column has a _1 start bound and a _2 end bound; a null bound adds nothing to the
        /// search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "JobApplicantFK")]
        public int? JobApplicantFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PhoneNumber")]
        public int? PhoneNumber_1 { get; set; }

        /// <summary>
        /// The end bound is declared to be greater than or equal to its start bound.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "JobApplicantFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "JobApplicantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? JobApplicantFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PhoneNumber_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PhoneNumber")]
        public int? PhoneNumber_2 { get; set; }        
         
        //stored procedure used to build the search query
        private string dtSysDataSP = "dbo.spJobApplicantPhone_SysData";
        /// <summary>
        /// Per instance here, so changing it affects only this search object and not the static
        /// builders of JobApplicantPhone.
        /// </summary>
        public string SysDataSP { set { dtSysDataSP = value; } private get { return dtSysDataSP; } }   

        public string Search()
        {
            return "exec " + SysDataSP + " @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryIDEnd=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (JobApplicantFK_1.HasValue ? ", @JobApplicantFK=" + Utils.valNull(JobApplicantFK_1.ToString(), true) : "") + (JobApplicantFK_2.HasValue ? ", @JobApplicantFKEnd=" + Utils.valNull(JobApplicantFK_2.ToString(), true) : "") + (PhoneNumber_1.HasValue ? ", @PhoneNumber=" + Utils.valNull(PhoneNumber_1.ToString(), true) : "") + (PhoneNumber_2.HasValue ? ", @PhoneNumberEnd=" + Utils.valNull(PhoneNumber_2.ToString(), true) : "");
        }
    }

}
