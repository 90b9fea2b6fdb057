using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class WsRegencyRequest_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRegencyAPIFK")]
        public int? WsRegencyAPIFK_1 { get; set; }
        [MaxLength(150), Display(Name = "UserName")]
        public string UserName_1 { get; set; }
        [Display(Name = "EncryptedPassword"), MaxLength(250)]
        public string EncryptedPassword_1 { get; set; }
        [Display(Name = "GrantType"), MaxLength(50)]
        public string GrantType_1 { get; set; }
        [MaxLength(4000), Display(Name = "AccessToken")]
        public string AccessToken_1 { get; set; }
        [Display(Name = "TokenType"), MaxLength(50)]
        public string TokenType_1 { get; set; }
        [MaxLength(50), Display(Name = "ExpiresIn")]
        public string ExpiresIn_1 { get; set; }
        [Display(Name = "Issued"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? Issued_1 { get; set; }
        [DataType(DataType.Date), Display(Name = "Expires"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Expires_1 { get; set; }
        [MaxLength(50), Display(Name = "Error")]
        public string Error_1 { get; set; }
        [Display(Name = "ErrorDescription"), MaxLength(250)]
        public string ErrorDescription_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRegencyAPIFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsRegencyAPIFK")]
        public int? WsRegencyAPIFK_2 { get; set; }
        [MaxLength(150), Display(Name = "UserName")]
        public string UserName_2 { get; set; }
        [MaxLength(250), Display(Name = "EncryptedPassword")]
        public string EncryptedPassword_2 { get; set; }
        [Display(Name = "GrantType"), MaxLength(50)]
        public string GrantType_2 { get; set; }
        [Display(Name = "AccessToken"), MaxLength(4000)]
        public string AccessToken_2 { get; set; }
        [MaxLength(50), Display(Name = "TokenType")]
        public string TokenType_2 { get; set; }
        [Display(Name = "ExpiresIn"), MaxLength(50)]
        public string ExpiresIn_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "Issued_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Issued"), DataType(DataType.Date)]
        public DateTime? Issued_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "Expires_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date), Display(Name = "Expires"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? Expires_2 { get; set; }
        [Display(Name = "Error"), MaxLength(50)]
        public string Error_2 { get; set; }
        [Display(Name = "ErrorDescription"), MaxLength(250)]
        public string ErrorDescription_2 { get; set; }

        
        private string sysDataSP = "locWsRegencyRequest_Search ";
        #if REPEAT // built in WsRegencyRequest_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in WsRegencyRequest_Search.cs
        public string Search()
        {
            return 
                "Exec " + this.SysDataSP +
                " @ActionType = 'Search', @xEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                (EntryID_1 == null ? "" : ", @EntryID_S = " + Utils.valNull(EntryID_1.ToString())) +
                (EntryID_2 == null ? "" : ", @EntryID_E = "+Utils.valNull(EntryID_2.ToString())) +
                (WsRegencyAPIFK_1 == null ? "" : ", @WsRegencyAPIFK_S = "+Utils.valNull(WsRegencyAPIFK_1.ToString())) +
                (WsRegencyAPIFK_2 == null ? "" : ", @WsRegencyAPIFK_E = " + Utils.valNull(WsRegencyAPIFK_2.ToString())) +
                (UserName_1 == null ? "" : ", @UserName_S = " + Utils.valNull(UserName_1, false)) +
                (EncryptedPassword_1 == null ? "" : ", @EncryptedPassword_S = " + Utils.valNull(EncryptedPassword_1, false)) +
                (GrantType_1 == null ? "" : ", @GrantType_S = " + Utils.valNull(GrantType_1, false)) +
                (TokenType_1 == null ? "" : ", @TokenType_S = " + Utils.valNull(TokenType_1, false)) +
                (ExpiresIn_1 == null ? "" : ", @ExpiresIn_S = " + Utils.valNull(ExpiresIn_1, false)) +
                (Issued_1 == null ? "" : ", @Issued_S = " + Utils.valNull(Utils.ToDateString(Issued_1))) +
                (Issued_2 == null ? "" : ", @Issued_E = " + Utils.valNull(Utils.ToDateString(Issued_2))) +
                (Expires_1 == null ? "" : ", @Expires_S = " + Utils.valNull(Utils.ToDateString(Expires_1))) +
                (Expires_2 == null ? "" : ", @Expires_E = " + Utils.valNull(Utils.ToDateString(Expires_2))) +
                (Error_1 == null ? "" : ", @Error_S = " + Utils.valNull(Error_1, false)) +
                (ErrorDescription_1 == null ? "" : ", @ErrorDescription_S = " + Utils.valNull(ErrorDescription_1, false));
        }
        #endif

    }
}
