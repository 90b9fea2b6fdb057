using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmailSent_Search
    {
        private string sysDataSP = "[BusinessManager].[SearchEmailSent]";

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        public int? NoncorporateFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailID")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string EmailID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailTo")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailTo_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFrom")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailFrom_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailCc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailCc_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailBcc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailBcc_1 { get; set; }
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SentOn")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SentOn_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Subject")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string Subject_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Body")]
        [System.ComponentModel.DataAnnotations.MaxLength(4000)]
        public string Body_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_1 { get; set; }
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFolderFK")]
        public int? EmailFolderFK_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "NoncorporateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NoncorporateFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailID")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string EmailID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailTo")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailTo_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFrom")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailFrom_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailCc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailCc_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailBcc")]
        [System.ComponentModel.DataAnnotations.MaxLength(800)]
        public string EmailBcc_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "SentOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SentOn")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SentOn_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Subject")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string Subject_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "Body")]
        [System.ComponentModel.DataAnnotations.MaxLength(4000)]
        public string Body_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "IsPlaintext")]
        public bool? IsPlaintext_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EmailFolderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmailFolderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmailFolderFK_2 { get; set; }

        [System.ComponentModel.ReadOnly(true)]
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in EmailSentModel.cs
        public string Search()
        {
            return SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "String") + ",N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "String") + "'"
                + (EntryID_1 == null ? "" : ",@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (NoncorporateFK_1 == null ? "" : ",@NoncorporateFK=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (NoncorporateFK_2 == null ? "" : ",@NoncorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true))
                + (EmailID_1 == null ? "" : ",@EmailID=" + ErpWeb.Services.MyCode.Utils.valNull(EmailID_1, false))
                + (EmailTo_1 == null ? "" : ",@EmailTo=" + ErpWeb.Services.MyCode.Utils.valNull(EmailTo_1, false))
                + (EmailFrom_1 == null ? "" : ",@EmailFrom=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFrom_1, false))
                + (EmailCc_1 == null ? "" : ",@EmailCc=" + ErpWeb.Services.MyCode.Utils.valNull(EmailCc_1, false))
                + (EmailBcc_1 == null ? "" : ",@EmailBcc=" + ErpWeb.Services.MyCode.Utils.valNull(EmailBcc_1, false))
                + (SentOn_1 == null ? "" : ",@SentOn=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SentOn_1)))
                + (SentOn_2 == null ? "" : ",@SentOn_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(SentOn_2)))
                + (Subject_1 == null ? "" : ",@Subject=" + ErpWeb.Services.MyCode.Utils.valNull(Subject_1, false))
                + (Body_1 == null ? "" : ",@Body=" + ErpWeb.Services.MyCode.Utils.valNull(Body_1, false))
                + (IsPlaintext_1 == null ? "" : ",@IsPlaintext=" + ErpWeb.Services.MyCode.Utils.valNull(IsPlaintext_1.ToString(), true))
                + (EmailFolderFK_1 == null ? "" : ",@EmailFolderFK=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFolderFK_1.ToString(), true))
                + (EmailFolderFK_2 == null ? "" : ",@EmailFolderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmailFolderFK_2.ToString(), true));
        }
        #endif
    }
}
