using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolYear", Schema = "dbo")]
    public partial class SchoolYear
    {
        private School School_;

        private SchoolYear SchoolYear_;

        #if REPEAT // built in SchoolYear.cs
        public SchoolYear()
        {
        }
        #endif

        #region Properties 

        #region Table fields

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("SchoolSchoolFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "School")]
        [Required]
        public int SchoolFK { get; set; }

        [Display(Name = "School Year Name")]
        [MaxLength(50)]
        [Required]
        public string SchoolYearName { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }

        [Display(Name = "Expected Entry Age")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedEntryAge { get; set; }

        [Display(Name = "Expected Duration Months")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ExpectedDurationMonths { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Student Capacity")]
        [Required]
        public int StudentCapacity { get; set; }

        [Display(Name = "Semester Registration Fee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? SemesterRegistrationFee { get; set; }

        [Display(Name = "Annual Registration Fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AnnualRegistrationFee { get; set; }

        [Display(Name = "Graduation Fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? GraduationFee { get; set; }

        [Display(Name = "Application Fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ApplicationFee { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion Table fields

        public string _ModelName { get { return "SchoolYear"; } }

        public string _TableName { get { return "tbSchoolYear"; } }

        public string _SelectSQL { get { return "SELECT * FROM [vwSchoolYear] [Extent1]"; } }

        #endregion Properties 

        #region Methods

        #region ToString methods

        public override string ToString()
        {
            String s = this.ToStringUrlParameters(false);
            return s.Replace("{", "{'").Replace("}", "{").Replace("&", ", ");
        }

        public String ToStringJson(Boolean withParents = true)
        {
            String s = this.ToStringUrlParameters(withParents);
            return s.Replace("{", "{'").Replace("}", "{").Replace("&", ", ").Replace("|", "\r\n").Replace("`", "");
        }

        public String ToStringUrlParameters(Boolean withParents = false)
        {
            String result = "{"
                           + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                           + (SchoolFK < 1 ? "" : withParents ? "SchoolSchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "&" : "SchoolFK=" + SchoolFK.ToString() + "&")
                           + (String.IsNullOrEmpty(SchoolYearName) ? "" : "SchoolYearName=" + SchoolYearName + "&")
                           + (ParentFK == null ? "" : withParents ? "SchoolYearParentFK=" + SchoolYearParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK.ToString() + "&")
                           + (ExpectedEntryAge == null ? "" : "ExpectedEntryAge=" + ExpectedEntryAge.ToString() + "&")
                           + (ExpectedDurationMonths < 1 ? "" : "ExpectedDurationMonths=" + ExpectedDurationMonths.ToString() + "&")
                           + (StudentCapacity < 1 ? "" : "StudentCapacity=" + StudentCapacity.ToString() + "&")
                           + (SemesterRegistrationFee == null ? "" : "SemesterRegistrationFee=" + SemesterRegistrationFee.ToString() + "&")
                           + (AnnualRegistrationFee == null ? "" : "AnnualRegistrationFee=" + AnnualRegistrationFee.ToString() + "&")
                           + (GraduationFee == null ? "" : "GraduationFee=" + GraduationFee.ToString() + "&")
                           + (ApplicationFee == null ? "" : "ApplicationFee=" + ApplicationFee.ToString() + "&")
                           + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                           + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                           + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                           + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                           + "IsDeleted=" + IsDeleted.ToString() + "&"
                           + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                           + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")

                           + "}";

            return result;
        }

        public String ToStringUrl()
        {
            String s = this.ToStringUrlParameters(false);
            return s.Replace("{", "").Replace("}", "").Replace("&", "");
        }

        #endregion ToString methods

        #region syn parents

        public virtual async Task<ICollection<SchoolClass>> SchoolClassSchoolYearFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            List<SchoolClass> tbs = await DTO.SchoolClass("SELECT Extent1.* FROM [dbo].[tbSchoolClass] AS Extent1 WHERE Extent1.SchoolYearFK = " + this.EntryID + sqlFilter + " ORDER BY Extent1.EntryID");

            return tbs;
        }

        public virtual async Task<ICollection<SchoolYear>> SchoolYearParentFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            List<SchoolYear> tbs = await DTO.SchoolYear("SELECT Extent1.* FROM [dbo].[tbSchoolYear] AS Extent1 WHERE Extent1.ParentFK = " + this.EntryID + sqlFilter + " ORDER BY Extent1.EntryID");

            return tbs;
        }

        public virtual async Task<ICollection<SchoolYearCurricula>> SchoolYearCurriculaSchoolYearFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            List<SchoolYearCurricula> tbs = await DTO.SchoolYearCurricula("SELECT Extent1.* FROM [dbo].[tbSchoolYearCurricula] AS Extent1 WHERE Extent1.SchoolYearFK = " + this.EntryID + sqlFilter + " ORDER BY Extent1.EntryID");

            return tbs;
        }

        public virtual async Task<ICollection<StudentRegistration>> StudentRegistrationSchoolYearFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "")
                sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

            List<StudentRegistration> tbs = await DTO.StudentRegistration("SELECT Extent1.* FROM [dbo].[tbStudentRegistration] AS Extent1 WHERE Extent1.SchoolYearFK = " + this.EntryID + sqlFilter + " ORDER BY Extent1.EntryID");

            return tbs;
        }

        #endregion syn parents

        #region syn foreign keys

        #if REPEAT // built in SchoolYear.cs
        [ForeignKey("SchoolFK")]
        [InverseProperty("SchoolYearSchoolFKs")]
        public virtual School SchoolSchoolFK
        {
            get
            {
                if (SchoolFK < 1) return null;
                return School_ ?? (School_ = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID = " + SchoolFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #if REPEAT // built in SchoolYear.cs
        [InverseProperty("SchoolYearParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual SchoolYear SchoolYearParentFK
        {
            get
            {
                if (ParentFK == null) return null;
                return SchoolYear_ ?? (SchoolYear_ = DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        #endregion syn foreign keys

        #region http api

        private static String sysDataSP = "spH_SchoolYear";

        private static String QuoteText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static String SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in SchoolYear.cs
        public static string ALL(String search = "",
                                int pageNo = 1,
                                int pageSize = 25)
        {
            return "exec " + SysDataSP + " @action = 'All',"
                         + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                         + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"
                         + "@Search = '" + QuoteText(search) + "',"
                         + "@PageNo = " + (pageNo).ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                         + "@PageSize = " + (pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SchoolYear.cs
        public static string RowFirst(Int32 id, String search = "")
        {
            return "exec " + SysDataSP + " @action = 'RowFirst',"
                         + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                         + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"
                         + "@Search = '" + QuoteText(search) + "',"
                         + "@Id = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SchoolYear.cs
        public static string RowLast(Int32 id, String search = "")
        {
            return "exec " + SysDataSP + " @action = 'RowLast',"
                         + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                         + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"
                         + "@Search = '" + QuoteText(search) + "',"
                         + "@Id = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SchoolYear.cs
        public static string RowPrevious(Int32 id, String search = "")
        {
            return "exec " + SysDataSP + " @action = 'RowPrevious',"
                         + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                         + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"
                         + "@Search = '" + QuoteText(search) + "',"
                         + "@Id = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in SchoolYear.cs
        public static string RowNext(Int32 id, String search = "")
        {
            return "exec " + SysDataSP + " @action = 'RowNext',"
                         + "@UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "',"
                         + "@SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "',"
                         + "@Search = '" + QuoteText(search) + "',"
                         + "@Id = " + (id).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion http api

        #endregion Methods
        // Columns BusinessLogic.BilledPreviousYearsArrears-SchoolYear.cs reads on SchoolYear.
        public DateTime AdmissionDate1 { get; set; }
        public DateTime AdmissionDate2 { get; set; }
        public DateTime AdmissionDate3 { get; set; }
        public virtual Currency CurrencyCurrencyFK => CurrencyFK == null ? null : global::System.Linq.Enumerable.FirstOrDefault(DTO.Currency(global::ErpWeb.Services.MyCode.Utils.V("SELECT * FROM " + new Currency()._TableName + " WHERE EntryID = @id", new global::System.Data.SqlClient.SqlParameter("@id", CurrencyFK)).GetAwaiter().GetResult()));
        public int CurrencyFK { get; set; }
        public DateTime SchoolCloseDate { get; set; }
        public DateTime SchoolOpenDate { get; set; }
        public DateTime SupportYearFrom { get; set; }
        public DateTime SupportYearTo { get; set; }
    }
}
