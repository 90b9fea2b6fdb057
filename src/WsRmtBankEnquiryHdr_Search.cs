using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtBankEnquiryHdr_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsRmtGatewayFunctionsFK_1 { get; set; }

        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public System.String REQUEST_ID_1 { get; set; }

        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public System.String REQUEST_TS_1 { get; set; }

        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public System.String REQUEST_HASH_1 { get; set; }

        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public System.String SenderName_1 { get; set; }

        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public System.String SenderId_1 { get; set; }

        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SenderFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsRmtGatewayFunctionsFK_2 { get; set; }

        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public System.String REQUEST_ID_2 { get; set; }

        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public System.String REQUEST_TS_2 { get; set; }

        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public System.String REQUEST_HASH_2 { get; set; }

        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public System.String SenderName_2 { get; set; }

        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public System.String SenderId_2 { get; set; }

        [Display(Name = "SenderFK")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SenderFK_2 { get; set; }

        #if REPEAT // built in WsRmtBankEnquiryHdr.cs
        string _SysDataSP = "dbo.WsRmtBankEnquiryHdr_Search";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set
            {
                if (value == null || !Regex.IsMatch(value, @"^(\w+|\[[^\]]+\])(\.(\w+|\[[^\]]+\]))*$"))
                    throw new ArgumentException("Invalid procedure name", "value");
                _SysDataSP = value;
            }
        }
        #endif



        public string Search()
        {
            return "" +
             "exec " + SysDataSP +
             " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
             ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +

             ((EntryID_1 == null) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
             ((EntryID_2 == null) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +

             ((WsRmtGatewayFunctionsFK_1 == null) ? "" : ", @WsRmtGatewayFunctionsFK_1=" + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) +
             ((WsRmtGatewayFunctionsFK_2 == null) ? "" : ", @WsRmtGatewayFunctionsFK_2=" + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) +

             ((REQUEST_ID_1 == null) ? "" : ", @REQUEST_ID_1=" + Utils.valNull(REQUEST_ID_1, false)) +
             ((REQUEST_TS_1 == null) ? "" : ", @REQUEST_TS_1=" + Utils.valNull(REQUEST_TS_1, false)) +
             ((REQUEST_HASH_1 == null) ? "" : ", @REQUEST_HASH_1=" + Utils.valNull(REQUEST_HASH_1, false)) +
             ((SenderName_1 == null) ? "" : ", @SenderName_1=" + Utils.valNull(SenderName_1, false)) +
             ((SenderId_1 == null) ? "" : ", @SenderId_1=" + Utils.valNull(SenderId_1, false)) +

             ((SenderFK_1 == null) ? "" : ", @SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true)) +
             ((SenderFK_2 == null) ? "" : ", @SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true)) + "";
        }

    }
}
