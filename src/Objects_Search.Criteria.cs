namespace ErpWeb.Services.Models
{
    using System;
    using ErpWeb.Services.MyCode;
    using System.Data.Common;
    using global::System.Data.SqlClient;
    using global::System.Data;

    using global::System.ComponentModel.DataAnnotations;


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Objects_Search
    {
        public Objects_Search()
        {                                       
                      }
                       
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "ObjectName")]
        public string ObjectName_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "DisplayName")]
        public string DisplayName_1 { get; set; }
        
        [MaxLength(5)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SecLevel")]
        public int? SecLevel_1 { get; set; }
        
        [Display(Name = "IsInAdminMenu")]
        public bool ? IsInAdminMenu_1 { get; set; }
        
        [Display(Name = "IsInUserMenu")]
        public bool ? IsInUserMenu_1 { get; set; }
        
        [Display(Name = "IsInCorporateMenu")]
        public bool ? IsInCorporateMenu_1 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "UserFilter")]
        public string UserFilter_1 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "AdminFilter")]
        public string AdminFilter_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CategoryFK")]
        public int? CategoryFK_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CodingStarted")]
        public DateTime? CodingStarted_1 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CodingCompleted")]
        public DateTime? CodingCompleted_1 { get; set; }
        
        [Display(Name = "SysLastRefresh")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SysLastRefresh_1 { get; set; }
        
        [Display(Name = "SysLastUpdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SysLastUpdate_1 { get; set; }
        
        [Display(Name = "IsEmailNotifyEmployee")]
        public bool ? IsEmailNotifyEmployee_1 { get; set; }
        
        [Display(Name = "IsSmsNotifyEmployee")]
        public bool ? IsSmsNotifyEmployee_1 { get; set; }
        
        [Display(Name = "IsEmailNotifyCustomer")]
        public bool ? IsEmailNotifyCustomer_1 { get; set; }
        
        [Display(Name = "IsSmsNotifyCustomer")]
        public bool ? IsSmsNotifyCustomer_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "EmailTemplateEmployee")]
        public string EmailTemplateEmployee_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "EmailTemplateCustomer")]
        public string EmailTemplateCustomer_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SmsTemplateEmployee")]
        public string SmsTemplateEmployee_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SmsTemplateCustomer")]
        public string SmsTemplateCustomer_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SmsDelayMinutes")]
        public int? SmsDelayMinutes_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmailDelayMinutes")]
        public int? EmailDelayMinutes_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DashboardDelayMinutes")]
        public int? DashboardDelayMinutes_1 { get; set; }
        
        [MaxLength(450)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        
        [Display(Name = "AllowAdmin")]
        public bool ? AllowAdmin_1 { get; set; }
        
        [Display(Name = "AllowAcl")]
        public bool ? AllowAcl_1 { get; set; }
        
        [Display(Name = "AllowPublic")]
        public bool ? AllowPublic_1 { get; set; }
        
        [Display(Name = "AllowNone")]
        public bool ? AllowNone_1 { get; set; }
        
        [Display(Name = "IsDataChangeRequestRequired")]
        public bool ? IsDataChangeRequestRequired_1 { get; set; }
        
        [Display(Name = "AllowEmployee")]
        public bool ? AllowEmployee_1 { get; set; }
        
        [Display(Name = "AllowCustomer")]
        public bool ? AllowCustomer_1 { get; set; }
        
        [Display(Name = "WillInsert")]
        public bool ? WillInsert_1 { get; set; }
        
        [Display(Name = "WillUpdate")]
        public bool ? WillUpdate_1 { get; set; }
        
        [Display(Name = "WillDelete")]
        public bool ? WillDelete_1 { get; set; }
        
        [Display(Name = "WillUpsert")]
        public bool ? WillUpsert_1 { get; set; }
        
        [Display(Name = "WillExec")]
        public bool ? WillExec_1 { get; set; }
        
        [Display(Name = "IsInconsistent")]
        public bool ? IsInconsistent_1 { get; set; }
        
        [MaxLength(500)]
        [Display(Name = "DisplayFields")]
        public string DisplayFields_1 { get; set; }
        
        [MaxLength(1000)]
        [Display(Name = "sqlAction")]
        public string sqlAction_1 { get; set; }
        
        [Display(Name = "IsReportMenu")]
        public bool ? IsReportMenu_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SysDataSProc")]
        public string SysDataSProc_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Controller")]
        public string Controller_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "ViewObject")]
        public string ViewObject_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Url")]
        public string Url_1 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "IconPath")]
        public string IconPath_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "IconPath2")]
        public string IconPath2_1 { get; set; }

        [Display(Name = "IsMultipleUpdateAllowed")]
        public bool ? IsMultipleUpdateAllowed_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "ObjectName")]
        public string ObjectName_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "DisplayName")]
        public string DisplayName_2 { get; set; }
        
        [MaxLength(5)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SecLevel")]
        [GenericCompare(CompareToPropertyName = "SecLevel_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SecLevel_2 { get; set; }
        
        [Display(Name = "IsInAdminMenu")]
        public bool ? IsInAdminMenu_2 { get; set; }
        
        [Display(Name = "IsInUserMenu")]
        public bool ? IsInUserMenu_2 { get; set; }
        
        [Display(Name = "IsInCorporateMenu")]
        public bool ? IsInCorporateMenu_2 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "UserFilter")]
        public string UserFilter_2 { get; set; }
        
        [MaxLength(800)]
        [Display(Name = "AdminFilter")]
        public string AdminFilter_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CategoryFK")]
        [GenericCompare(CompareToPropertyName = "CategoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CategoryFK_2 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CodingStarted")]
        [GenericCompare(CompareToPropertyName = "CodingStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? CodingStarted_2 { get; set; }
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "CodingCompleted")]
        [GenericCompare(CompareToPropertyName = "CodingCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? CodingCompleted_2 { get; set; }
        
        [Display(Name = "SysLastRefresh")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SysLastRefresh_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? SysLastRefresh_2 { get; set; }
        
        [Display(Name = "SysLastUpdate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "SysLastUpdate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? SysLastUpdate_2 { get; set; }
        
        [Display(Name = "IsEmailNotifyEmployee")]
        public bool ? IsEmailNotifyEmployee_2 { get; set; }
        
        [Display(Name = "IsSmsNotifyEmployee")]
        public bool ? IsSmsNotifyEmployee_2 { get; set; }
        
        [Display(Name = "IsEmailNotifyCustomer")]
        public bool ? IsEmailNotifyCustomer_2 { get; set; }
        
        [Display(Name = "IsSmsNotifyCustomer")]
        public bool ? IsSmsNotifyCustomer_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "EmailTemplateEmployee")]
        public string EmailTemplateEmployee_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "EmailTemplateCustomer")]
        public string EmailTemplateCustomer_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SmsTemplateEmployee")]
        public string SmsTemplateEmployee_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SmsTemplateCustomer")]
        public string SmsTemplateCustomer_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SmsDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "SmsDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SmsDelayMinutes_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmailDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "EmailDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmailDelayMinutes_2 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DashboardDelayMinutes")]
        [GenericCompare(CompareToPropertyName = "DashboardDelayMinutes_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DashboardDelayMinutes_2 { get; set; }
        
        [MaxLength(450)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        
        [Display(Name = "AllowAdmin")]
        public bool ? AllowAdmin_2 { get; set; }
        
        [Display(Name = "AllowAcl")]
        public bool ? AllowAcl_2 { get; set; }
        
        [Display(Name = "AllowPublic")]
        public bool ? AllowPublic_2 { get; set; }
        
        [Display(Name = "AllowNone")]
        public bool ? AllowNone_2 { get; set; }
        
        [Display(Name = "IsDataChangeRequestRequired")]
        public bool ? IsDataChangeRequestRequired_2 { get; set; }
        
        [Display(Name = "AllowEmployee")]
        public bool ? AllowEmployee_2 { get; set; }
        
        [Display(Name = "AllowCustomer")]
        public bool ? AllowCustomer_2 { get; set; }
        
        [Display(Name = "WillInsert")]
        public bool ? WillInsert_2 { get; set; }
        
        [Display(Name = "WillUpdate")]
        public bool ? WillUpdate_2 { get; set; }
        
        [Display(Name = "WillDelete")]
        public bool ? WillDelete_2 { get; set; }
        
        [Display(Name = "WillUpsert")]
        public bool ? WillUpsert_2 { get; set; }
        
        [Display(Name = "WillExec")]
        public bool ? WillExec_2 { get; set; }
        
        [Display(Name = "IsInconsistent")]
        public bool ? IsInconsistent_2 { get; set; }
        
        [MaxLength(500)]
        [Display(Name = "DisplayFields")]
        public string DisplayFields_2 { get; set; }
        
        [MaxLength(1000)]
        [Display(Name = "sqlAction")]
        public string sqlAction_2 { get; set; }
        
        [Display(Name = "IsReportMenu")]
        public bool ? IsReportMenu_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "SysDataSProc")]
        public string SysDataSProc_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Controller")]
        public string Controller_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "ViewObject")]
        public string ViewObject_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "Url")]
        public string Url_2 { get; set; }
        
        [MaxLength(250)]
        [Display(Name = "IconPath")]
        public string IconPath_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "IconPath2")]
        public string IconPath2_2 { get; set; }

        [Display(Name = "IsMultipleUpdateAllowed")]
        public bool ? IsMultipleUpdateAllowed_2 { get; set; }

        public string SysDataSP { private get; set; } = "Objects_SEARCH";

        #if REPEAT // built in Objects_Search.cs
        public string Search()
        {
            var sql =
                $" exec {SysDataSP}" +
                $" @User={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                $" , @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (EntryID_1.HasValue ?                 $" , @EntryID = {Utils.valNull(EntryID_1?.ToString(), true)}" : "") +
                (EntryID_2.HasValue ?                 $" , @EntryID2 = {Utils.valNull(EntryID_2?.ToString(), true)}" : "") +
                (ObjectName_1 !=null ?                 $" , @ObjectName = {Utils.valNull(ObjectName_1, false)}" : "") +
                (DisplayName_1 !=null ?                 $" , @DisplayName = {Utils.valNull(DisplayName_1, false)}" : "") +
                (SortOrder_1 !=null ?                 $" , @SortOrder = {Utils.valNull(SortOrder_1, false)}" : "") +
                (SecLevel_1.HasValue ?                 $" , @SecLevel = {Utils.valNull(SecLevel_1?.ToString(), true)}" : "") +
                (SecLevel_2.HasValue ?                 $" , @SecLevel2 = {Utils.valNull(SecLevel_2?.ToString(), true)}" : "") +
                (IsInAdminMenu_1.HasValue ?                 $" , @IsInAdminMenu = {Utils.valNull(IsInAdminMenu_1?.ToString(), true)}" : "") +
                (IsInUserMenu_1.HasValue ?                 $" , @IsInUserMenu = {Utils.valNull(IsInUserMenu_1?.ToString(), true)}" : "") +
                (IsInCorporateMenu_1.HasValue ?                 $" , @IsInCorporateMenu = {Utils.valNull(IsInCorporateMenu_1?.ToString(), true)}" : "") +
                (UserFilter_1 !=null ?                 $" , @UserFilter = {Utils.valNull(UserFilter_1, false)}" : "") +
                (AdminFilter_1 !=null ?                 $" , @AdminFilter = {Utils.valNull(AdminFilter_1, false)}" : "") +
                (CategoryFK_1.HasValue ?                 $" , @CategoryFK = {Utils.valNull(CategoryFK_1?.ToString(), true)}" : "") +
                (CategoryFK_2.HasValue ?                 $" , @CategoryFK2 = {Utils.valNull(CategoryFK_2?.ToString(), true)}" : "") +
                (CodingStarted_1.HasValue ?                 $" , @CodingStarted = {Utils.valNull(Utils.ToDateString(CodingStarted_1))}" : "") +
                (CodingStarted_2.HasValue ?                 $" , @CodingStarted2 = {Utils.valNull(Utils.ToDateString(CodingStarted_2))}" : "") +
                (CodingCompleted_1.HasValue ?                 $" , @CodingCompleted = {Utils.valNull(Utils.ToDateString(CodingCompleted_1))}" : "") +
                (CodingCompleted_2.HasValue ?                 $" , @CodingCompleted2 = {Utils.valNull(Utils.ToDateString(CodingCompleted_2))}" : "") +
                (SysLastRefresh_1.HasValue ?                 $" , @SysLastRefresh = {Utils.valNull(Utils.ToDateString(SysLastRefresh_1))}" : "") +
                (SysLastRefresh_2.HasValue ?                 $" , @SysLastRefresh2 = {Utils.valNull(Utils.ToDateString(SysLastRefresh_2))}" : "") +
                (SysLastUpdate_1.HasValue ?                 $" , @SysLastUpdate = {Utils.valNull(Utils.ToDateString(SysLastUpdate_1))}" : "") +
                (SysLastUpdate_2.HasValue ?                 $" , @SysLastUpdate2 = {Utils.valNull(Utils.ToDateString(SysLastUpdate_2))}" : "") +
                (IsEmailNotifyEmployee_1.HasValue ?                 $" , @IsEmailNotifyEmployee = {Utils.valNull(IsEmailNotifyEmployee_1?.ToString(), true)}" : "") +
                (IsSmsNotifyEmployee_1.HasValue ?                 $" , @IsSmsNotifyEmployee = {Utils.valNull(IsSmsNotifyEmployee_1?.ToString(), true)}" : "") +
                (IsEmailNotifyCustomer_1.HasValue ?                 $" , @IsEmailNotifyCustomer = {Utils.valNull(IsEmailNotifyCustomer_1?.ToString(), true)}" : "") +
                (IsSmsNotifyCustomer_1.HasValue ?                 $" , @IsSmsNotifyCustomer = {Utils.valNull(IsSmsNotifyCustomer_1?.ToString(), true)}" : "") +
                (EmailTemplateEmployee_1 !=null ?                 $" , @EmailTemplateEmployee = {Utils.valNull(EmailTemplateEmployee_1, false)}" : "") +
                (EmailTemplateCustomer_1 !=null ?                 $" , @EmailTemplateCustomer = {Utils.valNull(EmailTemplateCustomer_1, false)}" : "") +
                (SmsTemplateEmployee_1 !=null ?                 $" , @SmsTemplateEmployee = {Utils.valNull(SmsTemplateEmployee_1, false)}" : "") +
                (SmsTemplateCustomer_1 !=null ?                 $" , @SmsTemplateCustomer = {Utils.valNull(SmsTemplateCustomer_1, false)}" : "") +
                (SmsDelayMinutes_1.HasValue ?                 $" , @SmsDelayMinutes = {Utils.valNull(SmsDelayMinutes_1?.ToString(), true)}" : "") +
                (SmsDelayMinutes_2.HasValue ?                 $" , @SmsDelayMinutes2 = {Utils.valNull(SmsDelayMinutes_2?.ToString(), true)}" : "") +
                (EmailDelayMinutes_1.HasValue ?                 $" , @EmailDelayMinutes = {Utils.valNull(EmailDelayMinutes_1?.ToString(), true)}" : "") +
                (EmailDelayMinutes_2.HasValue ?                 $" , @EmailDelayMinutes2 = {Utils.valNull(EmailDelayMinutes_2?.ToString(), true)}" : "") +
                (DashboardDelayMinutes_1.HasValue ?                 $" , @DashboardDelayMinutes = {Utils.valNull(DashboardDelayMinutes_1?.ToString(), true)}" : "") +
                (DashboardDelayMinutes_2.HasValue ?                 $" , @DashboardDelayMinutes2 = {Utils.valNull(DashboardDelayMinutes_2?.ToString(), true)}" : "") +
                (Notes_1 !=null ?                 $" , @Notes = {Utils.valNull(Notes_1, false)}" : "") +
                (AllowAdmin_1.HasValue ?                 $" , @AllowAdmin = {Utils.valNull(AllowAdmin_1?.ToString(), true)}" : "") +
                (AllowAcl_1.HasValue ?                 $" , @AllowAcl = {Utils.valNull(AllowAcl_1?.ToString(), true)}" : "") +
                (AllowPublic_1.HasValue ?                 $" , @AllowPublic = {Utils.valNull(AllowPublic_1?.ToString(), true)}" : "") +
                (AllowNone_1.HasValue ?                 $" , @AllowNone = {Utils.valNull(AllowNone_1?.ToString(), true)}" : "") +
                (IsDataChangeRequestRequired_1.HasValue ?                 $" , @IsDataChangeRequestRequired = {Utils.valNull(IsDataChangeRequestRequired_1?.ToString(), true)}" : "") +
                (AllowEmployee_1.HasValue ?                 $" , @AllowEmployee = {Utils.valNull(AllowEmployee_1?.ToString(), true)}" : "") +
                (AllowCustomer_1.HasValue ?                 $" , @AllowCustomer = {Utils.valNull(AllowCustomer_1?.ToString(), true)}" : "") +
                (WillInsert_1.HasValue ?                 $" , @WillInsert = {Utils.valNull(WillInsert_1?.ToString(), true)}" : "") +
                (WillUpdate_1.HasValue ?                 $" , @WillUpdate = {Utils.valNull(WillUpdate_1?.ToString(), true)}" : "") +
                (WillDelete_1.HasValue ?                 $" , @WillDelete = {Utils.valNull(WillDelete_1?.ToString(), true)}" : "") +
                (WillUpsert_1.HasValue ?                 $" , @WillUpsert = {Utils.valNull(WillUpsert_1?.ToString(), true)}" : "") +
                (WillExec_1.HasValue ?                 $" , @WillExec = {Utils.valNull(WillExec_1?.ToString(), true)}" : "") +
                (IsInconsistent_1.HasValue ?                 $" , @IsInconsistent = {Utils.valNull(IsInconsistent_1?.ToString(), true)}" : "") +
                (DisplayFields_1 !=null ?                 $" , @DisplayFields = {Utils.valNull(DisplayFields_1, false)}" : "") +
                (sqlAction_1 !=null ?                 $" , @sqlAction = {Utils.valNull(sqlAction_1, false)}" : "") +
                (IsReportMenu_1.HasValue ?                 $" , @IsReportMenu = {Utils.valNull(IsReportMenu_1?.ToString(), true)}" : "") +
                (SysDataSProc_1 !=null ?                 $" , @SysDataSProc = {Utils.valNull(SysDataSProc_1, false)}" : "") +
                (Controller_1 !=null ?                 $" , @Controller = {Utils.valNull(Controller_1, false)}" : "") +
                (ViewObject_1 !=null ?                 $" , @ViewObject = {Utils.valNull(ViewObject_1, false)}" : "") +
                (Url_1 !=null ?                 $" , @Url = {Utils.valNull(Url_1, false)}" : "") +
                (IconPath_1 !=null ?                 $" , @IconPath = {Utils.valNull(IconPath_1, false)}" : "") +
                (IconPath2_1 !=null ?                 $" , @IconPath2 = {Utils.valNull(IconPath2_1, false)}" : "") +
                (IsMultipleUpdateAllowed_1.HasValue ?                 $" , @IsMultipleUpdateAllowed = {Utils.valNull(IsMultipleUpdateAllowed_1?.ToString(), true)}" : "") +
                "";

            return sql;
        }
        #endif

    }
}
