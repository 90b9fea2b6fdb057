using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtBulkSendPaymentReqHdr_Search   
    {	
 
		#region "1st set fields"
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")] 
        public int? EntryID_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")] 
        public int? WsRmtGatewayFunctionsFK_1 { get; set; }

		[MaxLength(500)]
        [Display(Name = "REQUEST_ID")] 
        public string REQUEST_ID_1 { get; set; }

		[MaxLength(500)]
        [Display(Name = "MERCHANT_ID")] 
        public string MERCHANT_ID_1 { get; set; }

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

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")] 
        public int? SenderFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IcePaymentFK")] 
        public int? IcePaymentFK_1 { get; set; }

		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateConfirmed")] 
        public DateTime? DateConfirmed_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerMandateFK")] 
        public int? CustomerMandateFK_1 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")] 
        public int? IppFundingAccountFK_1 { get; set; }
		
		#endregion "1st set fields"
		
		#region "2nd set fields"
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")] 
        public int? EntryID_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsRmtGatewayFunctionsFK")] 
        public int? WsRmtGatewayFunctionsFK_2 { get; set; }

		[MaxLength(500)]
        [Display(Name = "REQUEST_ID")] 
        public string REQUEST_ID_2 { get; set; }

		[MaxLength(500)]
        [Display(Name = "MERCHANT_ID")] 
        public string MERCHANT_ID_2 { get; set; }

		[MaxLength(500)]
        [Display(Name = "REQUEST_TS")] 
        public string REQUEST_TS_2 { get; set; }

		[MaxLength(150)]
        [Display(Name = "REQUEST_HASH")] 
        public string REQUEST_HASH_2 { get; set; }

		[MaxLength(150)]
        [Display(Name = "SenderName")] 
        public string SenderName_2 { get; set; }

		[MaxLength(50)]
        [Display(Name = "SenderId")] 
        public string SenderId_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SenderFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SenderFK")] 
        public int? SenderFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "IcePaymentFK")] 
        public int? IcePaymentFK_2 { get; set; }

		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateConfirmed_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DateConfirmed")] 
        public DateTime? DateConfirmed_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerMandateFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CustomerMandateFK")] 
        public int? CustomerMandateFK_2 { get; set; }

		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1" , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "IppFundingAccountFK")] 
        public int? IppFundingAccountFK_2 { get; set; }
	    #endregion "2nd set fields"
		
		private string _sysDataSP = "";
        public string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
		
		#if REPEAT // built in WsRmtBulkSendPaymentReqHdr_Search.cs
		public string Search()
        { 
            return " and " +  
              SysDataSP + "(SessionUser => " + Utils.GetSessionValue(Sessions.UserEntryID, "0" ) + ",SessionID => " +  
              Utils.GetSessionValue(Sessions.SessionID , "0" )  + (EntryID_1 == null ?  "" : ",EntryID_1 => " + Utils.valNull(EntryID_1.ToString(), true))  + (EntryID_2 == null ?  "" : ",EntryID_2 => " + Utils.valNull(EntryID_2.ToString(), true)) + (WsRmtGatewayFunctionsFK_1 == null ?  "" : ",WsRmtGatewayFunctionsFK_1 => " + Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) + (WsRmtGatewayFunctionsFK_2 == null ?  "" : ",WsRmtGatewayFunctionsFK_2 => " + Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) + (REQUEST_ID_1 == null ?  "" : ",REQUEST_ID_1 => " + Utils.valNull(REQUEST_ID_1 , false)) + (MERCHANT_ID_1 == null ?  "" : ",MERCHANT_ID_1 => " + Utils.valNull(MERCHANT_ID_1 , false)) + (REQUEST_TS_1 == null ?  "" : ",REQUEST_TS_1 => " + Utils.valNull(REQUEST_TS_1 , false)) + (REQUEST_HASH_1 == null ?  "" : ",REQUEST_HASH_1 => " + Utils.valNull(REQUEST_HASH_1 , false)) + (SenderName_1 == null ?  "" : ",SenderName_1 => " + Utils.valNull(SenderName_1 , false)) + (SenderId_1 == null ?  "" : ",SenderId_1 => " + Utils.valNull(SenderId_1 , false)) + (SenderFK_1 == null ?  "" : ",SenderFK_1 => " + Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ?  "" : ",SenderFK_2 => " + Utils.valNull(SenderFK_2.ToString(), true)) + (IcePaymentFK_1 == null ?  "" : ",IcePaymentFK_1 => " + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ?  "" : ",IcePaymentFK_2 => " + Utils.valNull(IcePaymentFK_2.ToString(), true)) + (DateConfirmed_1 == null ?  "" : ",DateConfirmed_1 => " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (DateConfirmed_2 == null ?  "" : ",DateConfirmed_2 => " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) + (CustomerMandateFK_1 == null ?  "" : ",CustomerMandateFK_1 => " + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (CustomerMandateFK_2 == null ?  "" : ",CustomerMandateFK_2 => " + Utils.valNull(CustomerMandateFK_2.ToString(), true)) + (IppFundingAccountFK_1 == null ?  "" : ",IppFundingAccountFK_1 => " + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (IppFundingAccountFK_2 == null ?  "" : ",IppFundingAccountFK_2 => " + Utils.valNull(IppFundingAccountFK_2.ToString(), true));
        }
		#endif
	}
}
