using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class WsRmtGetMerchantsHdr_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        public Nullable<int> WsRmtGatewayFunctionsFK_1 { get; set; }


        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_1 { get; set; }


        [MaxLength(500)]
        [Display(Name = "REQUEST_TS")]
        public string REQUEST_TS_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]
        public string REQUEST_HASH_1 { get; set; }


        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_1 { get; set; }


        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_1 { get; set; }


        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SenderFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> WsRmtGatewayFunctionsFK_2 { get; set; }


        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_2 { get; set; }


        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_2 { get; set; }


        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_2 { get; set; }


        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_2 { get; set; }


        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_2 { get; set; }


        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> SenderFK_2 { get; set; }

        private string fSysDataSP = "pWsRmtGetMerchantsHdr_X";
        public string SysDataSP
        {
            private get
            {
                return this.fSysDataSP;
            }
            set
            {
                this.fSysDataSP = value;
            }
        }

        #if REPEAT // built in WsRmtGetMerchantsHdr.cs
        public string Search()
        {
            return $"exec {SysDataSP} '{Sessions.UserEntryID.GetSessionValue()}', '{Sessions.SessionID.GetSessionValue()}'"
                 + (EntryID_1 != null ? $", @EntryID_1 = {EntryID_1.ToString().valNull(true)}" : "")
                 + (EntryID_2 != null ? $", @EntryID_2 = {EntryID_2.ToString().valNull(true)}" : "")
                 + (WsRmtGatewayFunctionsFK_1 != null ? $", @WsRmtGatewayFunctionsFK_1 = {WsRmtGatewayFunctionsFK_1.ToString().valNull(true)}" : "")
                 + (WsRmtGatewayFunctionsFK_2 != null ? $", @WsRmtGatewayFunctionsFK_2 = {WsRmtGatewayFunctionsFK_2.ToString().valNull(true)}" : "")
                 + (REQUEST_ID_1 != null ? $", @REQUEST_ID_1 = {REQUEST_ID_1.valNull(false)}" : "")
                 + (REQUEST_TS_1 != null ? $", @REQUEST_TS_1 = {REQUEST_TS_1.valNull(false)}" : "")
                 + (REQUEST_HASH_1 != null ? $", @REQUEST_HASH_1 = {REQUEST_HASH_1.valNull(false)}" : "")
                 + (SenderName_1 != null ? $", @SenderName_1 = {SenderName_1.valNull(false)}" : "")
                 + (SenderId_1 != null ? $", @SenderId_1 = {SenderId_1.valNull(false)}" : "")
                 + (SenderFK_1 != null ? $", @SenderFK_1 = {SenderFK_1.ToString().valNull(true)}" : "")
                 + (SenderFK_2 != null ? $", @SenderFK_2 = {SenderFK_2.ToString().valNull(true)}" : "")
            ;
        }
        #endif

    }
}
