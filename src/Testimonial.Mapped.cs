using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbTestimonial", Schema = "dbo")]
    public partial class Testimonial
    {
        #region Model
        private int _EntryID;
        private string _FullName;
        private string _CompanyName;
        private string _CorporateTitle;
        private string _CommentsHeader;
        private string _CommentsBody;
        private string _EmailAddress;
        private string _ipAddress;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        

        public Testimonial() 
        {

        }

      

        [Display(Name = "Id")]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        [Display(Name = "Full Name")]
        [MaxLength(150)]
        [Required()]
        public string FullName { get { return _FullName; } set { _FullName = value; } }
        [Display(Name = "Company Name")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string CompanyName { get { return _CompanyName; } set { _CompanyName = value; } }
        [Display(Name = "Corporate Title")]
        [MaxLength(150)]
        public string CorporateTitle { get { return _CorporateTitle; } set { _CorporateTitle = value; } }
        [Display(Name = "Comments Header")]
        [MaxLength(150)]
        public string CommentsHeader { get { return _CommentsHeader; } set { _CommentsHeader = value; } }
        [Display(Name = "Comments Body")]
        [DataType(DataType.MultilineText)]
        [MaxLength(500)] [Required()]
        public string CommentsBody { get { return _CommentsBody; } set { _CommentsBody = value; } }
        [Display(Name = "Email Address")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [MaxLength(150)]
        [Required()]
        public string EmailAddress { get { return _EmailAddress; } set { _EmailAddress = value; } }
        [Display(Name = "ip Address")]
        [MaxLength(50)]
        [Required()]
        public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string _ModelName
        {
            get
            {
                return  "Testimonial" ;
            }
        }
        public string _TableName
        {
            get
            {
                return  "tbTestimonial" ;
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT TOP 100 *, (SELECT COUNT(*) + 1 FROM[dbo].[tbTestimonial]WHERE[dbo].[tbTestimonial].EntryID<[dbo].[tbTestimonial_SP_WHERE].EntryID) AS RowNumber, (SELECT COUNT(*) FROM[dbo].[tbTestimonial]) AS TotalRows FROM[dbo].[tbTestimonial_SP_WHERE](<@UserEntryID, int,>, <@SessionID, varchar(128),> <@Check1Value, sql_variant,>, <@Check2Value, sql_variant,>, <@Check3Value, sql_variant,>, <@Check4Value, sql_variant,>, <@Check5Value, sql_variant,>, <@Check6Value, sql_variant,>, <@Check7Value, sql_variant,>, <@Check8Value, sql_variant,>, <@Check9Value, sql_variant,>, <@Check10Value, sql_variant,>)ORDER BY [EntryID] DESC";
            }
        }
        #endregion Model

        #region ToString
        #if REPEAT // built in Testimonial.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", ""); ;
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", ":").Replace("'", "\"");
        }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
             + "EntryID=" + (_EntryID >= 1 ? _EntryID.ToString() : "-1") + "&"
             + "FullName=" + (string.IsNullOrEmpty(_FullName) ? "" : _FullName) + "&"
             + "CompanyName=" + (string.IsNullOrEmpty(_CompanyName) ? "" : _CompanyName) + "&"
             + "CorporateTitle=" + (string.IsNullOrEmpty(_CorporateTitle) ? "" : _CorporateTitle) + "&"
             + "CommentsHeader=" + (string.IsNullOrEmpty(_CommentsHeader) ? "" : _CommentsHeader) + "&"
             + "CommentsBody=" + (string.IsNullOrEmpty(_CommentsBody) ? "" : _CommentsBody) + "&"
             + "EmailAddress=" + (string.IsNullOrEmpty(_EmailAddress) ? "" : _EmailAddress) + "&"
             + "ipAddress=" + (string.IsNullOrEmpty(_ipAddress) ? "" : _ipAddress) + "&"
             + "CreatedBy=" + (_CreatedBy == null ? "null" : _CreatedBy.ToString()) + "&"
             + "CreatedOn=" + (_CreatedOn == null ? "null" : _CreatedOn.ToString()) + "&"
             + "UpdatedBy=" + (_UpdatedBy == null ? "null" : _UpdatedBy.ToString()) + "&"
             + "UpdatedOn=" + (_UpdatedOn == null ? "null" : _UpdatedOn.ToString()) + "&"
             + "IsDeleted=" + _IsDeleted.ToString() + "&"
             + "SysRowVersion=" + _SysRowVersion.ToString()
             + "";
        }
        #if REPEAT // built in Testimonial.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("||", "").Replace("&", "");
        }
        #endif
        #endregion ToString

        #region SysData
        private static string SysDataSP_ = "[dbo].[tbTestimonial_SP_WHERE]";
        public static string SysDataSP
        {
            private get { return SysDataSP_; }
            set { SysDataSP_ = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " 
                + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) 
                + ", @SessionID='" + (Convert.ToString(Utils.GetSessionValue(Sessions.SessionID)) ?? "").Replace("'", "''") + "'"
                + ",@search=" + Utils.valNull(search)
                + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #if REPEAT // built in Testimonial.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nav=first,@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Testimonial.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nav=last,@id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in Testimonial.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@vid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
         

        #if REPEAT // built in Testimonial.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) + ",@nid=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion SysData
    }
}
