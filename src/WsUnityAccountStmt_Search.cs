using ErpWeb.Services.MyCode;
using System;

using System.Web;

using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;//add this too if you use the annotations, if using ASP.NET MVC 4 and EF 5, this would work well.


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUnityAccountStmt_Search 
    { 
        [Display(Name = nameof(WsUnityAccountStmt.EntryID))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.WsUnityApiFK))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsUnityApiFK_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.CustomerBankAccountFK))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.AccountNumber))]
        [MaxLength(50)]
        public string AccountNumber_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.StartDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.EndDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.RequestDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RequestDate_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.ResponseCode))]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.EntryID))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.WsUnityApiFK))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "WsUnityApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsUnityApiFK_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.CustomerBankAccountFK))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName= "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.AccountNumber))]
        [MaxLength(50)]
        public string AccountNumber_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.StartDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.EndDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.RequestDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName= "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RequestDate_2 { get; set; } 
        [Display(Name = nameof(WsUnityAccountStmt.ResponseCode))]
        [MaxLength(10)]
        public string ResponseCode_2 { get; set; } 
        #if REPEAT // built in WsUnityAccountStmt.cs
        private string _SysDataSP = "spWsUnityAccountStmt_Search";
        #endif
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            return "Exec " + SysDataSP + " "
                + "@Z_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@Z_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                (EntryID_1 == null ? "" : (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) +
                (EntryID_2 == null ? "" : (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) +

                (WsUnityApiFK_1 == null ? "" : (", @WsUnityApiFK_1 = " + Utils.valNull(WsUnityApiFK_1.ToString(), true))) +
                (WsUnityApiFK_2 == null ? "" : (", @WsUnityApiFK_2 = " + Utils.valNull(WsUnityApiFK_2.ToString(), true))) +

                (CustomerBankAccountFK_1 == null ? "" : (", @CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))) +
                (CustomerBankAccountFK_2 == null ? "" : (", @CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))) +

                (AccountNumber_1 == null ? "" : (", @AccountNumber_1 = " + Utils.valNull(AccountNumber_1, false))) +

                (StartDate_1 == null ? "" : (", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1)))) +
                (StartDate_2 == null ? "" : (", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2)))) +

                (EndDate_1 == null ? "" : (", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1)))) +
                (EndDate_2 == null ? "" : (", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2)))) +

                (RequestDate_1 == null ? "" : (", @RequestDate_1 = " + Utils.valNull(Utils.ToDateString(RequestDate_1)))) +
                (RequestDate_2 == null ? "" : (", @RequestDate_2 = " + Utils.valNull(Utils.ToDateString(RequestDate_2)))) +

                (ResponseCode_1 == null ? "" : (", @ResponseCode_1 = " + Utils.valNull(ResponseCode_1, false))) +
                "";

        }
    }
}
