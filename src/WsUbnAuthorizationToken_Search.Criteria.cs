using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsUbnAuthorizationToken_Search {
        public WsUbnAuthorizationToken_Search() {
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsUbnApiFK")]
        public Int32? WsUbnApiFK_1 { get; set; }
        [Display(Name = "CustomerID")]
        [MaxLength(50)]
        public string CustomerID_1 { get; set; }
        [Display(Name = "UserName")]
        [MaxLength(150)]
        public string UserName_1 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_1 { get; set; }
        [Display(Name = "Token")]
        [MaxLength(150)]
        public string Token_1 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public string ResponseCode_1 { get; set; }
        [Display(Name = "ErrorMessage")]
        [MaxLength(250)]
        public string ErrorMessage_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "WsUbnApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsUbnApiFK")]
        public Int32? WsUbnApiFK_2 { get; set; }
        [Display(Name = "CustomerID")]
        [MaxLength(50)]
        public string CustomerID_2 { get; set; }
        [Display(Name = "UserName")]
        [MaxLength(150)]
        public string UserName_2 { get; set; }
        [Display(Name = "Password")]
        [MaxLength(50)]
        public string Password_2 { get; set; }
        [Display(Name = "Token")]
        [MaxLength(150)]
        public string Token_2 { get; set; }
        [Display(Name = "ResponseCode")]
        [MaxLength(50)]
        public string ResponseCode_2 { get; set; }
        [Display(Name = "ErrorMessage")]
        [MaxLength(250)]
        public string ErrorMessage_2 { get; set; }

        private string sysDataSP = "usp_Sys_WsUbnAuthorizationToken_Search";
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #if REPEAT // built in WsUbnAuthorizationToken_Search.cs
        public string Search() {
            return "exec " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (WsUbnApiFK_1.HasValue ? ", @WsUbnApiFK_1 = " + MyCode.Utils.valNull(WsUbnApiFK_1.ToString(), true) : "") +
                (WsUbnApiFK_2.HasValue ? ", @WsUbnApiFK_2 = " + MyCode.Utils.valNull(WsUbnApiFK_2.ToString(), true) : "") +
                (CustomerID_1 != null ? ", @CustomerID_1 = " + MyCode.Utils.valNull(CustomerID_1, false) : "") +
                (UserName_1 != null ? ", @UserName_1 = " + MyCode.Utils.valNull(UserName_1, false) : "") +
                (Password_1 != null ? ", @Password_1 = " + MyCode.Utils.valNull(Password_1, false) : "") +
                (Token_1 != null ? ", @Token_1 = " + MyCode.Utils.valNull(Token_1, false) : "") +
                (ResponseCode_1 != null ? ", @ResponseCode_1 = " + MyCode.Utils.valNull(ResponseCode_1, false) : "") +
                (ErrorMessage_1 != null ? ", @ErrorMessage_1 = " + MyCode.Utils.valNull(ErrorMessage_1, false) : "");
        }
        #endif
    }
}
