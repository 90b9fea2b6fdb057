using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Sql;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailTemplate_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NoncorporateFK_1 { get; set; }

        [Display(Name = "EmailID")]
        [MaxLength(50)]
        public string EmailID_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailTo")]
        public string EmailTo_1 { get; set; }

        [Display(Name = "EmailFrom")]
        [MaxLength(800)]
        public string EmailFrom_1 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailCc")]
        public string EmailCc_1 { get; set; }

        [Display(Name = "EmailBcc")]
        [MaxLength(800)]
        public string EmailBcc_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "Subject")]
        public string Subject_1 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(4000)]
        public string Body_1 { get; set; }

        [Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmailFolderFK")]
        public int? EmailFolderFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TemplateName")]
        public string TemplateName_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "NoncorporateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NoncorporateFK_2 { get; set; }

        [Display(Name = "EmailID")]
        [MaxLength(50)]
        public string EmailID_2 { get; set; }

        [Display(Name = "EmailTo")]
        [MaxLength(800)]
        public string EmailTo_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailFrom")]
        public string EmailFrom_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailCc")]
        public string EmailCc_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "EmailBcc")]
        public string EmailBcc_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "Subject")]
        public string Subject_2 { get; set; }

        [Display(Name = "Body")]
        [MaxLength(4000)]
        public string Body_2 { get; set; }

        [Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "EmailFolderFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EmailFolderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmailFolderFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "TemplateName")]
        public string TemplateName_2 { get; set; }

        private string sysDataSP = "dbo.spSYS_SystemDatas_EmailTemplates";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in EmailTemplate.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (NoncorporateFK_1.HasValue ? ",@NoncorporateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true) : "") + (NoncorporateFK_2.HasValue ? ",@NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true) : "") + (EmailID_1 != null ? ",@EmailID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailID_1, false) : "") + (EmailTo_1 != null ? ",@EmailTo_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailTo_1, false) : "") + (EmailFrom_1 != null ? ",@EmailFrom_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFrom_1, false) : "") + (EmailCc_1 != null ? ",@EmailCc_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailCc_1, false) : "") + (EmailBcc_1 != null ? ",@EmailBcc_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailBcc_1, false) : "") + (Subject_1 != null ? ",@Subject_1=" + ErpWeb.Services.MyCode.Utils.valNull(Subject_1, false) : "") + (IsPlaintext_1.HasValue ? ",@IsPlaintext_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPlaintext_1.ToString(), true) : "") + (EmailFolderFK_1.HasValue ? ",@EmailFolderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFolderFK_1.ToString(), true) : "") + (EmailFolderFK_2.HasValue ? ",@EmailFolderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFolderFK_2.ToString(), true) : "") + (TemplateName_1 != null ? ",@TemplateName_1=" + ErpWeb.Services.MyCode.Utils.valNull(TemplateName_1, false) : "");
        }
        #endif
    }
}
