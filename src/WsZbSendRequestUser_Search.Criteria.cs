using System.Globalization;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Dynamic;
using System.Web;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsZbSendRequestUser_Search
{
    public string SysDataSP { private get; set; } = "sysWsZbSendRequestUser_Select";

    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "WsZbApiFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? WsZbApiFK_1 { get; set; }

    [Display(Name = "TransactionId")]
    [MaxLength(50)]
    public string TransactionId_1 { get; set; }

    [Display(Name = "IsAsynch")]
    public bool? IsAsynch_1 { get; set; }

    [Display(Name = "CompanyCode")]
    [MaxLength(250)]
    public string CompanyCode_1 { get; set; }

    [Display(Name = "UserID")]
    [MaxLength(50)]
    public string UserID_1 { get; set; }

    [Display(Name = "Password")]
    [MaxLength(50)]
    public string Password_1 { get; set; }

    [Display(Name = "BulkDebitReference")]
    [MaxLength(50)]
    public string BulkDebitReference_1 { get; set; }

    [Display(Name = "IsUseSingleDebitMultiplecredit")]
    public bool? IsUseSingleDebitMultiplecredit_1 { get; set; }

    [Display(Name = "HashValue")]
    [MaxLength(50)]
    public string HashValue_1 { get; set; }

    [Display(Name = "ResponseDescription")]
    [MaxLength(250)]
    public string ResponseDescription_1 { get; set; }

    [Display(Name = "ResponseCode")]
    [MaxLength(10)]
    public string ResponseCode_1 { get; set; }

    [Display(Name = "TotalFailed")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalFailed_1 { get; set; }

    [Display(Name = "TotalProcessed")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalProcessed_1 { get; set; }

    [Display(Name = "TotalRecordReceived")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalRecordReceived_1 { get; set; }

    [Display(Name = "SenderFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? SenderFK_1 { get; set; }

    [Display(Name = "IcePaymentFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? IcePaymentFK_1 { get; set; }

    [Display(Name = "DateConfirmed")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? DateConfirmed_1 { get; set; }

    [Display(Name = "CustomerMandateFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CustomerMandateFK_1 { get; set; }

    [Display(Name = "IppFundingAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? IppFundingAccountFK_1 { get; set; }

    [Display(Name = "EntryID")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "WsZbApiFK")]
    [GenericCompare(CompareToPropertyName = "WsZbApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? WsZbApiFK_2 { get; set; }

    [Display(Name = "TransactionId")]
    [MaxLength(50)]
    public string TransactionId_2 { get; set; }

    [Display(Name = "IsAsynch")]
    public bool? IsAsynch_2 { get; set; }

    [Display(Name = "CompanyCode")]
    [MaxLength(250)]
    public string CompanyCode_2 { get; set; }

    [Display(Name = "UserID")]
    [MaxLength(50)]
    public string UserID_2 { get; set; }

    [Display(Name = "Password")]
    [MaxLength(50)]
    public string Password_2 { get; set; }

    [Display(Name = "BulkDebitReference")]
    [MaxLength(50)]
    public string BulkDebitReference_2 { get; set; }

    [Display(Name = "IsUseSingleDebitMultiplecredit")]
    public bool? IsUseSingleDebitMultiplecredit_2 { get; set; }

    [Display(Name = "HashValue")]
    [MaxLength(50)]
    public string HashValue_2 { get; set; }

    [Display(Name = "ResponseDescription")]
    [MaxLength(250)]
    public string ResponseDescription_2 { get; set; }

    [Display(Name = "ResponseCode")]
    [MaxLength(10)]
    public string ResponseCode_2 { get; set; }

    [Display(Name = "TotalFailed")]
    [GenericCompare(CompareToPropertyName = "TotalFailed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalFailed_2 { get; set; }

    [Display(Name = "TotalProcessed")]
    [GenericCompare(CompareToPropertyName = "TotalProcessed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalProcessed_2 { get; set; }

    [Display(Name = "TotalRecordReceived")]
    [GenericCompare(CompareToPropertyName = "TotalRecordReceived_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? TotalRecordReceived_2 { get; set; }

    [Display(Name = "SenderFK")]
    [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? SenderFK_2 { get; set; }

    [Display(Name = "IcePaymentFK")]
    [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? IcePaymentFK_2 { get; set; }

    [Display(Name = "DateConfirmed")]
    [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [DataType(DataType.Date)]
    public DateTime? DateConfirmed_2 { get; set; }

    [Display(Name = "CustomerMandateFK")]
    [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CustomerMandateFK_2 { get; set; }

    [Display(Name = "IppFundingAccountFK")]
    [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? IppFundingAccountFK_2 { get; set; }

    #if REPEAT // built in WsZbSendRequestUser_Search.cs
    public string Search()
       {

           string sSQL = "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue<string>(Sessions.UserEntryID) + ",@SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID) +
(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(WsZbApiFK_1 == null ? "" : ",@WsZbApiFK_1=" + Utils.valNull(WsZbApiFK_1.ToString(), true)) + (WsZbApiFK_2 == null ? "" : ",@WsZbApiFK_2=" + Utils.valNull(WsZbApiFK_2.ToString(), true)) +
(TransactionId_1 == null ? "" : ",@TransactionId_1=" + Utils.valNull(TransactionId_1, false)) + (IsAsynch_1 == null ? "" : ",@IsAsynch_1=" + Utils.valNull(IsAsynch_1.ToString(), true)) +
(CompanyCode_1 == null ? "" : ",@CompanyCode_1=" + Utils.valNull(CompanyCode_1, false)) + (UserID_1 == null ? "" : ",@UserID_1=" + Utils.valNull(UserID_1, false)) +
(Password_1 == null ? "" : ",@Password_1=" + Utils.valNull(Password_1, false)) + (BulkDebitReference_1 == null ? "" : ",@BulkDebitReference_1=" + Utils.valNull(BulkDebitReference_1, false)) +
(IsUseSingleDebitMultiplecredit_1 == null ? "" : ",@IsUseSingleDebitMultiplecredit_1=" + Utils.valNull(IsUseSingleDebitMultiplecredit_1.ToString(), true)) + (HashValue_1 == null ? "" : ",@HashValue_1=" + Utils.valNull(HashValue_1, false)) +
(ResponseDescription_1 == null ? "" : ",@ResponseDescription_1=" + Utils.valNull(ResponseDescription_1, false)) + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) +
(TotalFailed_1 == null ? "" : ",@TotalFailed_1=" + Utils.valNull(TotalFailed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TotalFailed_2 == null ? "" : ",@TotalFailed_2=" + Utils.valNull(TotalFailed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(TotalProcessed_1 == null ? "" : ",@TotalProcessed_1=" + Utils.valNull(TotalProcessed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TotalProcessed_2 == null ? "" : ",@TotalProcessed_2=" + Utils.valNull(TotalProcessed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(TotalRecordReceived_1 == null ? "" : ",@TotalRecordReceived_1=" + Utils.valNull(TotalRecordReceived_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (TotalRecordReceived_2 == null ? "" : ",@TotalRecordReceived_2=" + Utils.valNull(TotalRecordReceived_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(SenderFK_1 == null ? "" : ",@SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true)) + (SenderFK_2 == null ? "" : ",@SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true)) +
(IcePaymentFK_1 == null ? "" : ",@IcePaymentFK_1=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) + (IcePaymentFK_2 == null ? "" : ",@IcePaymentFK_2=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) +
(DateConfirmed_1 == null ? "" : ",@DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) + (DateConfirmed_2 == null ? "" : ",@DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
(CustomerMandateFK_1 == null ? "" : ",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) + (CustomerMandateFK_2 == null ? "" : ",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
(IppFundingAccountFK_1 == null ? "" : ",@IppFundingAccountFK_1=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + (IppFundingAccountFK_2 == null ? "" : ",@IppFundingAccountFK_2=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true))
;
           return sSQL;
       }
    #endif

}

}
