using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
  public partial class PaymentLogging_Search
  {
    private int? entryID_1;
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get { return entryID_1; } set { entryID_1 = value; } }
    private string webGuid_1;
    [MaxLength(150)]
    [Display(Name = "WebGuid")]
    public string WebGuid_1 { get { return webGuid_1; } set { webGuid_1 = value; } }
    private string paymentReference_1;
    [MaxLength(150)]
    [Display(Name = "PaymentReference")]
    public string PaymentReference_1 { get { return paymentReference_1; } set { paymentReference_1 = value; } }
    private DateTime? transactionDate_1;
    [Display(Name = "TransactionDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    public DateTime? TransactionDate_1 { get { return transactionDate_1; } set { transactionDate_1 = value; } }
    private bool? transactionStatus_1;
    [Display(Name = "TransactionStatus")]
    public bool? TransactionStatus_1 { get { return transactionStatus_1; } set { transactionStatus_1 = value; } }
    private int? paymentGatewayFK_1;
    [Display(Name = "PaymentGatewayFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PaymentGatewayFK_1 { get { return paymentGatewayFK_1; } set { paymentGatewayFK_1 = value; } }
    private int? paymentMethodFK_1;
    [Display(Name = "PaymentMethodFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PaymentMethodFK_1 { get { return paymentMethodFK_1; } set { paymentMethodFK_1 = value; } }
    private string notes_1;
    [MaxLength(250)]
    [Display(Name = "Notes")]
    public string Notes_1 { get { return notes_1; } set { notes_1 = value; } }
    private string responseCode_1;
    [MaxLength(150)]
    [Display(Name = "ResponseCode")]
    public string ResponseCode_1 { get { return responseCode_1; } set { responseCode_1 = value; } }
    private string responseDescription_1;
    [MaxLength(500)]
    [Display(Name = "ResponseDescription")]
    public string ResponseDescription_1 { get { return responseDescription_1; } set { responseDescription_1 = value; } }
    private int? entryID_2;
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? EntryID_2 { get { return entryID_2; } set { entryID_2 = value; } }
    private string webGuid_2;
    [MaxLength(150)]
    [Display(Name = "WebGuid")]
    public string WebGuid_2 { get { return webGuid_2; } set { webGuid_2 = value; } }
    private string paymentReference_2;
    [MaxLength(150)]
    [Display(Name = "PaymentReference")]
    public string PaymentReference_2 { get { return paymentReference_2; } set { paymentReference_2 = value; } }
    private DateTime? transactionDate_2;
    [Display(Name = "TransactionDate")]
    [DataType(DataType.Date)]
    [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
    [GenericCompare(CompareToPropertyName="TransactionDate_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public DateTime? TransactionDate_2 { get { return transactionDate_2; } set { transactionDate_2 = value; } }
    private bool? transactionStatus_2;
    [Display(Name = "TransactionStatus")]
    public bool? TransactionStatus_2 { get { return transactionStatus_2; } set { transactionStatus_2 = value; } }
    private int? paymentGatewayFK_2;
    [Display(Name = "PaymentGatewayFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="PaymentGatewayFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? PaymentGatewayFK_2 { get { return paymentGatewayFK_2; } set { paymentGatewayFK_2 = value; } }
    private int? paymentMethodFK_2;
    [Display(Name = "PaymentMethodFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="PaymentMethodFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? PaymentMethodFK_2 { get { return paymentMethodFK_2; } set { paymentMethodFK_2 = value; } }
    private string notes_2;
    [MaxLength(250)]
    [Display(Name = "Notes")]
    public string Notes_2 { get { return notes_2; } set { notes_2 = value; } }
    private string responseCode_2;
    [MaxLength(150)]
    [Display(Name = "ResponseCode")]
    public string ResponseCode_2 { get { return responseCode_2; } set { responseCode_2 = value; } }
    private string responseDescription_2;
    [MaxLength(500)]
    [Display(Name = "ResponseDescription")]
    public string ResponseDescription_2 { get { return responseDescription_2; } set { responseDescription_2 = value; } }
    private string sysDataSP = "sysPaymentLoggingSP";
    #if REPEAT // built in PaymentLogging_Search.cs
    public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
    #endif
    public string Search()
    {
      return @"SELECT *
               FROM [" + SysDataSP + @"]
               ({""SessionUserFK"":"
               + Utils.GetSessionValue(Sessions.UserEntryID) + @",""sessionID"":"""
               + Utils.GetSessionValue(Sessions.SessionID) + @""""
               + (EntryID_1 == null ? "" : @",""start_EntryID"":""" + Utils.valNull(EntryID_1.ToString(), true) + @"""")
               + (EntryID_2 == null ? "" : @",""end_EntryID"":""" + Utils.valNull(EntryID_2.ToString(), true) + @"""")
               + (WebGuid_1 == null ? "" : @",""start_WebGuid"":""" + Utils.valNull(WebGuid_1, false) + @"""")
               + (PaymentReference_1 == null ? "" : @",""start_PaymentReference"":""" + Utils.valNull(PaymentReference_1, false) + @"""")
               + (TransactionDate_1 == null ? "" : @",""start_TransactionDate"":""" + Utils.valNull(Utils.ToDateString(TransactionDate_1)) + @"""")
               + (TransactionDate_2 == null ? "" : @",""end_TransactionDate"":""" + Utils.valNull(Utils.ToDateString(TransactionDate_2)) + @"""")
               + (TransactionStatus_1 == null ? "" : @",""start_TransactionStatus"":""" + Utils.valNull(TransactionStatus_1.ToString(), true) + @"""")
               + (PaymentGatewayFK_1 == null ? "" : @",""start_PaymentGatewayFK"":""" + Utils.valNull(PaymentGatewayFK_1.ToString(), true) + @"""")
               + (PaymentGatewayFK_2 == null ? "" : @",""end_PaymentGatewayFK"":""" + Utils.valNull(PaymentGatewayFK_2.ToString(), true) + @"""")
               + (PaymentMethodFK_1 == null ? "" : @",""start_PaymentMethodFK"":""" + Utils.valNull(PaymentMethodFK_1.ToString(), true) + @"""")
               + (PaymentMethodFK_2 == null ? "" : @",""end_PaymentMethodFK"":""" + Utils.valNull(PaymentMethodFK_2.ToString(), true) + @"""")
               + (Notes_1 == null ? "" : @",""start_Notes"":""" + Utils.valNull(Notes_1, false) + @"""")
               + (ResponseCode_1 == null ? "" : @",""start_ResponseCode"":""" + Utils.valNull(ResponseCode_1, false) + @"""")
               + (ResponseDescription_1 == null ? "" : @",""start_ResponseDescription"":""" + Utils.valNull(ResponseDescription_1, false) + @"""")
               + @"})";
    }
  }
}
