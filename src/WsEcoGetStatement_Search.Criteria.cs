using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsEcoGetStatement_Search
    {
        #if REPEAT // built in WsEcoGetStatement_Search.cs
        public WsEcoGetStatement_Search() {}
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsEcoApiFK")]
        public int? WsEcoApiFK_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppId")]
        public string AppId_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppKey")]
        public string AppKey_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "StatusCode")]
        public string StatusCode_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "StatusMessage")]
        public string StatusMessage_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsEcoApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "WsEcoApiFK")]
        public int? WsEcoApiFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppId")]
        public string AppId_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AppKey")]
        public string AppKey_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "AccountNumber")]
        public string AccountNumber_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "StatusCode")]
        public string StatusCode_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "StatusMessage")]
        public string StatusMessage_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 { get; set; }

        #if REPEAT // built in WsEcoGetStatement_Search.cs
        public string SysDataSP { private get; set; } = "CALL `Sys_Data_Sp`(";
        #endif

        #if REPEAT // built in WsEcoGetStatement_Search.cs
        public string Search()
        {
            string searchString = $"{SysDataSP}{Utils.GetSessionValue(Sessions.UserEntryID)}, {Utils.GetSessionValue(Sessions.SessionID)}, {(EntryID_1 != null ? "; Entry ID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")}" + (EntryID_2 != null ? "; Entry ID <= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (WsEcoApiFK_1 != null ? "; Ws Eco Api FK >= " + Utils.valNull(WsEcoApiFK_1.ToString(), true) : "") + (WsEcoApiFK_2 != null ? "; Ws Eco Api FK <= " + Utils.valNull(WsEcoApiFK_2.ToString(), true) : "") + (AppId_1 != null ? "; App Id LIKE \"" + Utils.valNull(AppId_1, false) : "") + (AppKey_1 != null ? "; App Key LIKE \"" + Utils.valNull(AppKey_1, false) : "") + (AccountNumber_1 != null ? "; Account Number LIKE \"" + Utils.valNull(AccountNumber_1, false) : "") + (StartDate_1 != null ? "; Date >= \"" + Utils.valNull(Utils.ToDateString(StartDate_1)) : "") + (StartDate_2 != null ? "; Date <= \"" + Utils.valNull(Utils.ToDateString(StartDate_2)) : "") + (EndDate_1 != null ? "; End Date >= \"" + Utils.valNull(Utils.ToDateString(EndDate_1)) : "") + (EndDate_2 != null ? "; End Date <= \"" + Utils.valNull(Utils.ToDateString(EndDate_2)) : "") + (StatusCode_1 != null ? "; Status Code LIKE \"" + Utils.valNull(StatusCode_1, false) : "") + (StatusMessage_1 != null ? "; Status Message LIKE \"" + Utils.valNull(StatusMessage_1, false) : "") + (CustomerBankAccountFK_1 != null ? "; Customer Bank Account FK >= " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "") + (CustomerBankAccountFK_2 != null ? "; Customer Bank Account FK <= " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "");

            return searchString;
        }
        #endif
    }
}
