using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BroadcastMessages_Search
    {

        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NoncorporateGroupFK")]
        public int? NoncorporateGroupFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CorporateGroupFK")]
        public int? CorporateGroupFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerGroupFK")]
        public int? CustomerGroupFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeGroupFK")]
        public int? EmployeeGroupFK_1 { get; set; }
        [Display(Name = "MessageName")]
        [MaxLength(250)]
        public string MessageName_1 { get; set; }
        [Display(Name = "EmailTemplateFile")]
        [MaxLength(250)]
        public string EmailTemplateFile_1 { get; set; }
        [Display(Name = "SmsTemplateFile")]
        [MaxLength(250)]
        public string SmsTemplateFile_1 { get; set; }
        [Display(Name = "EmailSql")]
        [MaxLength(2000)]
        public string EmailSql_1 { get; set; }
        [Display(Name = "SmsSql")]
        [MaxLength(2000)]
        public string SmsSql_1 { get; set; }
        [Display(Name = "AttachmentFormat")]
        [MaxLength(50)]
        public string AttachmentFormat_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_1 { get; set; }
        [Display(Name = "LastSentDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastSentDate_1 { get; set; }
        [Display(Name = "IsColumnarFormat")]
        public bool? IsColumnarFormat_1 { get; set; }
        [Display(Name = "IsEnabled")]
        public bool? IsEnabled_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "UserGroupFK")]
        public int? UserGroupFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; }
        [Display(Name = "StopDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StopDate_1 { get; set; }

        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NoncorporateGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NoncorporateGroupFK")]
        public int? NoncorporateGroupFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CorporateGroupFK")]
        public int? CorporateGroupFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerGroupFK")]
        public int? CustomerGroupFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EmployeeGroupFK")]
        public int? EmployeeGroupFK_2 { get; set; }
        [Display(Name = "MessageName")]
        [MaxLength(250)]
        public string MessageName_2 { get; set; }
        [Display(Name = "EmailTemplateFile")]
        [MaxLength(250)]
        public string EmailTemplateFile_2 { get; set; }
        [Display(Name = "SmsTemplateFile")]
        [MaxLength(250)]
        public string SmsTemplateFile_2 { get; set; }
        [Display(Name = "EmailSql")]
        [MaxLength(2000)]
        public string EmailSql_2 { get; set; }
        [Display(Name = "SmsSql")]
        [MaxLength(2000)]
        public string SmsSql_2 { get; set; }
        [Display(Name = "AttachmentFormat")]
        [MaxLength(50)]
        public string AttachmentFormat_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FrequencyFK")]
        public int? FrequencyFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastSentDate_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LastSentDate")]
        public DateTime? LastSentDate_2 { get; set; }
        [Display(Name = "IsColumnarFormat")]
        public bool? IsColumnarFormat_2 { get; set; }
        [Display(Name = "IsEnabled")]
        public bool? IsEnabled_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "UserGroupFK")]
        public int? UserGroupFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StopDate_1", ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StopDate")]
        public DateTime? StopDate_2 { get; set; }

        #region
        public string SysDataSP { private get; set; } = @"[sp_BroadcastMessages_Search]";
        #endregion

        #if REPEAT // built in BroadcastMessages_Search.cs
        public string Search()
        {
            return SysDataSP +
            " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
            ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 != null ? ",@p1 = '" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'" : "") +
            (EntryID_2 != null ? ",@p2 = '" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'" : "") +
            (NoncorporateGroupFK_1 != null ? ",@p3 = '" + MyCode.Utils.valNull(NoncorporateGroupFK_1.ToString(), true) + "'" : "") +
            (NoncorporateGroupFK_2 != null ? ",@p4 = '" + MyCode.Utils.valNull(NoncorporateGroupFK_2.ToString(), true) + "'" : "") +
            (CorporateGroupFK_1 != null ? ",@p5 = '" + MyCode.Utils.valNull(CorporateGroupFK_1.ToString(), true) + "'" : "") +
            (CorporateGroupFK_2 != null ? ",@p6 = '" + MyCode.Utils.valNull(CorporateGroupFK_2.ToString(), true) + "'" : "") +
            (CustomerGroupFK_1 != null ? ",@p7 = '" + MyCode.Utils.valNull(CustomerGroupFK_1.ToString(), true) + "'" : "") +
            (CustomerGroupFK_2 != null ? ",@p8 = '" + MyCode.Utils.valNull(CustomerGroupFK_2.ToString(), true) + "'" : "") +
            (EmployeeGroupFK_1 != null ? ",@p9 = '" + MyCode.Utils.valNull(EmployeeGroupFK_1.ToString(), true) + "'" : "") +
            (EmployeeGroupFK_2 != null ? ",@p10 = '" + MyCode.Utils.valNull(EmployeeGroupFK_2.ToString(), true) + "'" : "") +
            (MessageName_1 != null ? ",@p11 = " + MyCode.Utils.valNull(MessageName_1, false) : "") +
            (EmailTemplateFile_1 != null ? ",@p12 = " + MyCode.Utils.valNull(EmailTemplateFile_1, false) : "") +
            (SmsTemplateFile_1 != null ? ",@p13 = " + MyCode.Utils.valNull(SmsTemplateFile_1, false) : "") +
            (AttachmentFormat_1 != null ? ",@p15 = " + MyCode.Utils.valNull(AttachmentFormat_1, false) : "") +
            (FrequencyFK_1 != null ? ",@p16 = '" + MyCode.Utils.valNull(FrequencyFK_1.ToString(), true) + "'" : "") +
            (FrequencyFK_2 != null ? ",@p17 = '" + MyCode.Utils.valNull(FrequencyFK_2.ToString(), true) + "'" : "") +
            (LastSentDate_1 != null ? ",@p18 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastSentDate_1)) : "") +
            (LastSentDate_2 != null ? ",@p19 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastSentDate_2)) : "") +
            (IsColumnarFormat_1 != null ? ",@p20 = '" + MyCode.Utils.valNull(IsColumnarFormat_1.ToString(), true) + "'" : "") +
            (IsEnabled_1 != null ? ",@p21 = '" + MyCode.Utils.valNull(IsEnabled_1.ToString(), true) + "'" : "") +
            (Notes_1 != null ? ",@p22 = " + MyCode.Utils.valNull(Notes_1, false) : "") +
            (UserGroupFK_1 != null ? ",@p23 = '" + MyCode.Utils.valNull(UserGroupFK_1.ToString(), true) + "'" : "") +
            (UserGroupFK_2 != null ? ",@p24 = '" + MyCode.Utils.valNull(UserGroupFK_2.ToString(), true) + "'" : "") +
            (CustomerFK_1 != null ? ",@p25 = '" + MyCode.Utils.valNull(CustomerFK_1.ToString(), true) + "'" : "") +
            (CustomerFK_2 != null ? ",@p26 = '" + MyCode.Utils.valNull(CustomerFK_2.ToString(), true) + "'" : "") +
            (StartDate_1 != null ? ",@p27 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)) : "") +
            (StartDate_2 != null ? ",@p28 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)) : "") +
            (StopDate_1 != null ? ",@p29 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDate_1)) : "") +
            (StopDate_2 != null ? ",@p30 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StopDate_2)) : "")
;
        }
        #endif
    }
}
