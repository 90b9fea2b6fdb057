using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Routing;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models	
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class  WsRmtBulkSendPaymentReqIn_Search
    {
        string _SysDataSP = "rmtBulkSendPaymentReqIn_Search";
        public string SysDataSP {
            private get { return _SysDataSP;}
            set { _SysDataSP = value; }
        }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
        public int? WsRmtBulkSendPaymentReqHdrFK_1 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "batchRef")]
        public string batchRef_1 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "debitAccountToken")]
        public string debitAccountToken_1 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "bulkRef")]
        public string bulkRef_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "totalAmount")]
        public decimal? totalAmount_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "paymentDetailsCount")]
        public int? paymentDetailsCount_1 { get; set; }
        [MaxLength(250)]        
        [Display(Name = "narration")]
        public string narration_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        public DateTime? DatePosted_1 { get; set; }
        [MaxLength(50)]        
        [Display(Name = "TransactionId")]
        public string TransactionId_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsRmtBulkSendPaymentReqHdrFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtBulkSendPaymentReqHdrFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        public int? WsRmtBulkSendPaymentReqHdrFK_2 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "batchRef")]
        public string batchRef_2 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "debitAccountToken")]
        public string debitAccountToken_2 { get; set; }
        [MaxLength(500)]        
        [Display(Name = "bulkRef")]
        public string bulkRef_2 { get; set; }
        [Display(Name = "totalAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "totalAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? totalAmount_2 { get; set; }
        [Display(Name = "paymentDetailsCount")]
        [GenericCompare(CompareToPropertyName = "paymentDetailsCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        public int? paymentDetailsCount_2 { get; set; }
        [MaxLength(250)]        
        [Display(Name = "narration")]
        public string narration_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DatePosted")]
        [GenericCompare(CompareToPropertyName = "DatePosted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DatePosted_2 { get; set; }
        [MaxLength(50)]        
        [Display(Name = "TransactionId")]
        public string TransactionId_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]        
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }

        #if REPEAT // built in WsRmtBulkSendPaymentReqIn_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + 
	    		" @UserEntryId = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
			   "/**/,@SessionId = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
                (!EntryID_1.HasValue ? "" : "/**/,@EntryID_From = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : "/**/,@EntryID_To = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(!WsRmtBulkSendPaymentReqHdrFK_1.HasValue ? "" : "/**/,@WsRmtBulkSendPaymentReqHdrFK_From = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_1.ToString(), true))+
(!WsRmtBulkSendPaymentReqHdrFK_2.HasValue ? "" : "/**/,@WsRmtBulkSendPaymentReqHdrFK_To = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_2.ToString(), true))+
(batchRef_1 == null ? "" : "/**/,@batchRefFrom = " + ErpWeb.Services.MyCode.Utils.valNull(batchRef_1 == null ? null : batchRef_1, false))+
(debitAccountToken_1 == null ? "" : "/**/,@debitAccountTokenFrom = " + ErpWeb.Services.MyCode.Utils.valNull(debitAccountToken_1 == null ? null : debitAccountToken_1, false))+
(bulkRef_1 == null ? "" : "/**/,@bulkRefFrom = " + ErpWeb.Services.MyCode.Utils.valNull(bulkRef_1 == null ? null : bulkRef_1, false))+
(!totalAmount_1.HasValue ? "" : "/**/,@totalAmountFrom = " + ErpWeb.Services.MyCode.Utils.valNull(totalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))+
(!totalAmount_2.HasValue ? "" : "/**/,@totalAmountTo = " + ErpWeb.Services.MyCode.Utils.valNull(totalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))+
(!paymentDetailsCount_1.HasValue ? "" : "/**/,@paymentDetailsCountFrom = " + ErpWeb.Services.MyCode.Utils.valNull(paymentDetailsCount_1.ToString(), true))+
(!paymentDetailsCount_2.HasValue ? "" : "/**/,@paymentDetailsCountTo = " + ErpWeb.Services.MyCode.Utils.valNull(paymentDetailsCount_2.ToString(), true))+
(narration_1 == null ? "" : "/**/,@narrationFrom = " + ErpWeb.Services.MyCode.Utils.valNull(narration_1 == null ? null : narration_1, false))+
(!DatePosted_1.HasValue ? "" : "/**/,@DatePostedFrom = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_1)))+
(!DatePosted_2.HasValue ? "" : "/**/,@DatePostedTo = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DatePosted_2)))+
(TransactionId_1 == null ? "" : "/**/,@TransactionIdFrom = " + ErpWeb.Services.MyCode.Utils.valNull(TransactionId_1 == null ? null : TransactionId_1, false))+
(!CustomerBankAccountFK_1.HasValue ? "" : "/**/,@CustomerBankAccountFKFrom = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true))+
(!CustomerBankAccountFK_2.HasValue ? "" : "/**/,@CustomerBankAccountFKTo = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true));
        }
        #endif
    }
}
