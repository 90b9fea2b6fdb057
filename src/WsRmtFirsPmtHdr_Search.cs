using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    public partial class WsRmtFirsPmtHdr_Search {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? WsRmtGatewayFunctionsFK_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "REQUEST_ID")]

        public string REQUEST_ID_1 { get; set; }
        [MaxLength(500)]
        [Display(Name = "REQUEST_TS")]

        public string REQUEST_TS_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]

        public string REQUEST_HASH_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "SenderName")]

        public string SenderName_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "SenderId")]

        public string SenderId_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? SenderFK_1 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? IcePaymentFK_1 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CustomerMandateFK_1 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? IppFundingAccountFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsRmtGatewayFunctionsFK_2 { get; set; }
        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]

        public string REQUEST_ID_2 { get; set; }
        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]

        public string REQUEST_TS_2 { get; set; }
        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]

        public string REQUEST_HASH_2 { get; set; }
        [Display(Name = "SenderName")]
        [MaxLength(150)]

        public string SenderName_2 { get; set; }
        [Display(Name = "SenderId")]
        [MaxLength(50)]

        public string SenderId_2 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderFK_2 { get; set; }
        [Display(Name = "IcePaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 { get; set; }
        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IppFundingAccountFK_2 { get; set; }

        private string sysDataSP = "SysSelectData_SP";
        #if REPEAT // built in WsRmtFirsPmtHdr.cs
        public string SysDataSP { private get { return this.sysDataSP; } set { this.sysDataSP = value; } }
        #endif

        public string Search() {
            return $@"exec {SysDataSP}
							 @TableNames		= 'WsRmtFirsPmtHdr'
							,@Parameters		= 'View_WsRmtFirsPmtHdr/SelectData'
							,@fromRow			= 1
							,@toRow				= 1000000
							,@UserID			= {ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "1")}
							,@sessionID			= {ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "1")}" + 
							(EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
							(EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
							(WsRmtGatewayFunctionsFK_1.HasValue ? ", @WsRmtGatewayFunctionsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true) : "") +
							(WsRmtGatewayFunctionsFK_2.HasValue ? ", @WsRmtGatewayFunctionsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true) : "") +
							(REQUEST_ID_1 is null ?  "" : ", @REQUEST_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1, false)) +
							(REQUEST_TS_1 is null ?  "" : ", @REQUEST_TS_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1, false)) +
							(REQUEST_HASH_1 is null ?  "" : ", @REQUEST_HASH_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1, false)) +
							(SenderName_1 is null ?  "" : ", @SenderName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1, false)) +
							(SenderId_1 is null ?  "" : ", @SenderId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1, false)) +
							(SenderFK_1.HasValue ? ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true) : "") +
							(SenderFK_2.HasValue ? ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true) : "") +
							(IcePaymentFK_1.HasValue ? ", @IcePaymentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : "") +
							(IcePaymentFK_2.HasValue ? ", @IcePaymentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : "") +
							(DateConfirmed_1.HasValue ? ", @DateConfirmed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "") +
							(DateConfirmed_2.HasValue ? ", @DateConfirmed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "") +
							(CustomerMandateFK_1.HasValue ? ", @CustomerMandateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true) : "") +
							(CustomerMandateFK_2.HasValue ? ", @CustomerMandateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true) : "") +
							(IppFundingAccountFK_1.HasValue ? ", @IppFundingAccountFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "") +
							(IppFundingAccountFK_2.HasValue ? ", @IppFundingAccountFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "");
        }
    }
}
