using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicensedCustomer_Search
    {

        public string SysDataSP { private get; set; } = "[dbo].[ufnLicensedCustomer_Search]";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }
        [Display(Name = "LicensedActivityTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedActivityTypeFK_1 { get; set; }
        [Display(Name = "ActivityLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActivityLocationFK_1 { get; set; }
        [Display(Name = "LicenseID")]
        [MaxLength(150)]
        public string LicenseID_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; }
        [Display(Name = "LicensedActivityTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LicensedActivityTypeFK_2 { get; set; }
        [Display(Name = "ActivityLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActivityLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActivityLocationFK_2 { get; set; }
        [Display(Name = "LicenseID")]
        [MaxLength(150)]
        public string LicenseID_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2 { get; set; }

        public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 != null ? ",@EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ",@EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (CustomerFK_1 != null ? ",@CustomerFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "") +
                (CustomerFK_2 != null ? ",@CustomerFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "") +
                (LicensedActivityTypeFK_1 != null ? ",@LicensedActivityTypeFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityTypeFK_1.ToString(), true) : "") +
                (LicensedActivityTypeFK_2 != null ? ",@LicensedActivityTypeFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(LicensedActivityTypeFK_2.ToString(), true) : "") +
                (ActivityLocationFK_1 != null ? ",@ActivityLocationFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(ActivityLocationFK_1.ToString(), true) : "") +
                (ActivityLocationFK_2 != null ? ",@ActivityLocationFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(ActivityLocationFK_2.ToString(), true) : "") +
                (LicenseID_1 != null ? ",@LicenseID_1="+ ErpWeb.Services.MyCode.Utils.valNull(LicenseID_1, false) : "") +
                (Notes_1 != null ? ",@Notes_1="+ ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "") +
                (StartDate_1 != null ? ",@StartDate_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)) : "") +
                (StartDate_2 != null ? ",@StartDate_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)) : "") +
                (EndDate_1 != null ? ",@EndDate_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)) : "") +
                (EndDate_2 != null ? ",@EndDate_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)) : "") + ")";
        }

    }
    [Table("tbLicensedCustomerAttachment", Schema = "dbo")]
    public partial class LicensedCustomerAttachment
    {

        public static string SysDataSP { private get; set; } = "[dbo].[ufnLicensedCustomerAttachment_LoadingData]";
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("LicensedCustomerLicensedCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Licensed Customer")]
        public int LicensedCustomerFK { get; set; }

        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }


        #region Virtual Reference Entities

        private LicensedCustomer licensedCustomerLicensedCustomerFK;
        private LicensedCustomerAttachmentType licensedCustomerAttachmentTypeAttachmentType;

        #if REPEAT // built in LicensedCustomerAttachment.cs
        [InverseProperty("LicensedCustomerAttachmentLicensedCustomerFKs")]
        [ForeignKey("LicensedCustomerFK")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
        {
            get
            {
                if (licensedCustomerLicensedCustomerFK == null)
                {
                    licensedCustomerLicensedCustomerFK = DTO.LicensedCustomer("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + LicensedCustomerFK.ToString()).Result.FirstOrDefault();
                }
                return licensedCustomerLicensedCustomerFK;
            }
        }
        #endif

        #if REPEAT // built in LicensedCustomerAttachment.cs
        [InverseProperty("LicensedCustomerAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual LicensedCustomerAttachmentType LicensedCustomerAttachmentTypeAttachmentType
        {
            get
            {
                if (licensedCustomerAttachmentTypeAttachmentType == null && AttachmentType != null)
                {
                    licensedCustomerAttachmentTypeAttachmentType = DTO.LicensedCustomerAttachmentType("SELECT * FROM tbLicensedCustomerAttachmentType WHERE EntryID=" + AttachmentType.ToString()).Result.FirstOrDefault();
                }
                return licensedCustomerAttachmentTypeAttachmentType;
            }
        }
        #endif


        #endregion

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@FirstRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowLast(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@LastRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@PreviousRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        public static string RowNext(int id, string search = "")
        {
            return "SELECT * FROM " + SysDataSP + "(" +
                "@LoggedInUserEntryID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ",@Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",@NextRowEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

    }

}
