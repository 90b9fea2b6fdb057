using System.Globalization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
namespace ErpWeb.Services.Models
{
public partial class WsWrittenPayment_Search
{
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> EntryID_1 { get; set; }
[Display(Name = "WsWrittenApiFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> WsWrittenApiFK_1 { get; set; }
[Display(Name = "BatchId")]
[MaxLength(50)]
public string BatchId_1 { get; set; }
[Display(Name = "CustomerId")]
[MaxLength(250)]
public string CustomerId_1 { get; set; }
[Display(Name = "SenderFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> SenderFK_1 { get; set; }
[Display(Name = "SelectionPurposeFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> SelectionPurposeFK_1 { get; set; }
[Display(Name = "ProcessingCharge")]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[DataType(DataType.Currency)]
public Nullable<Decimal> ProcessingCharge_1 { get; set; }
[Display(Name = "ProcessingBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> ProcessingBankAccountFK_1 { get; set; }
[Display(Name = "AggregatorCharge")]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[DataType(DataType.Currency)]
public Nullable<Decimal> AggregatorCharge_1 { get; set; }
[Display(Name = "AggregatorBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> AggregatorBankAccountFK_1 { get; set; }
[Display(Name = "IppFundingAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> IppFundingAccountFK_1 { get; set; }
[Display(Name = "IceCheckFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> IceCheckFK_1 { get; set; }
[Display(Name = "IcePaymentFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> IcePaymentFK_1 { get; set; }
[Display(Name = "DateConfirmed")]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[DataType(DataType.Date)]
public Nullable<DateTime> DateConfirmed_1 { get; set; }
[Display(Name = "CustomerMandateFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> CustomerMandateFK_1 { get; set; }
[Display(Name = "PaymentGatewayFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> PaymentGatewayFK_1 { get; set; }
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
public Nullable<Int32> EntryID_2 { get; set; }
[Display(Name = "WsWrittenApiFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "WsWrittenApiFK_1")]
public Nullable<Int32> WsWrittenApiFK_2 { get; set; }
[Display(Name = "BatchId")]
[MaxLength(50)]
public string BatchId_2 { get; set; }
[Display(Name = "CustomerId")]
[MaxLength(250)]
public string CustomerId_2 { get; set; }
[Display(Name = "SenderFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SenderFK_1")]
public Nullable<Int32> SenderFK_2 { get; set; }
[Display(Name = "SelectionPurposeFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "SelectionPurposeFK_1")]
public Nullable<Int32> SelectionPurposeFK_2 { get; set; }
[Display(Name = "ProcessingCharge")]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[DataType(DataType.Currency)]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingCharge_1")]
public Nullable<Decimal> ProcessingCharge_2 { get; set; }
[Display(Name = "ProcessingBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingBankAccountFK_1")]
public Nullable<Int32> ProcessingBankAccountFK_2 { get; set; }
[Display(Name = "AggregatorCharge")]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[DataType(DataType.Currency)]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AggregatorCharge_1")]
public Nullable<Decimal> AggregatorCharge_2 { get; set; }
[Display(Name = "AggregatorBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AggregatorBankAccountFK_1")]
public Nullable<Int32> AggregatorBankAccountFK_2 { get; set; }
[Display(Name = "IppFundingAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IppFundingAccountFK_1")]
public Nullable<Int32> IppFundingAccountFK_2 { get; set; }
[Display(Name = "IceCheckFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IceCheckFK_1")]
public Nullable<Int32> IceCheckFK_2 { get; set; }
[Display(Name = "IcePaymentFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "IcePaymentFK_1")]
public Nullable<Int32> IcePaymentFK_2 { get; set; }
[Display(Name = "DateConfirmed")]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[DataType(DataType.Date)]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateConfirmed_1")]
public Nullable<DateTime> DateConfirmed_2 { get; set; }
[Display(Name = "CustomerMandateFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "CustomerMandateFK_1")]
public Nullable<Int32> CustomerMandateFK_2 { get; set; }
[Display(Name = "PaymentGatewayFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaymentGatewayFK_1")]
public Nullable<Int32> PaymentGatewayFK_2 { get; set; }
 #if REPEAT // built in WsWrittenPayment_Search.Code.cs
 public string SysDataSP { private get; set; } = "pos.Search_WsWrittenPayment"; public string Search()
 { return "EXEC " + SysDataSP + " @Description = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+ "', @SessionID = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID)+ "'" + (EntryID_1 != null ? ", @EntryID1 = " + MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") + (EntryID_2 != null ? ", @EntryID2 = " + MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") + (WsWrittenApiFK_1 != null ? ", @WsWrittenApiFK1 = " + MyCode.Utils.valNull(WsWrittenApiFK_1.ToString(),true) : "") + (WsWrittenApiFK_2 != null ? ", @WsWrittenApiFK2 = " + MyCode.Utils.valNull(WsWrittenApiFK_2.ToString(),true) : "") + (BatchId_1 != null ? ", @BatchId1 = " + MyCode.Utils.valNull(BatchId_1) : "") + (CustomerId_1 != null ? ", @CustomerId1 = " + MyCode.Utils.valNull(CustomerId_1) : "") + (SenderFK_1 != null ? ", @SenderFK1 = " + MyCode.Utils.valNull(SenderFK_1.ToString(),true) : "") + (SenderFK_2 != null ? ", @SenderFK2 = " + MyCode.Utils.valNull(SenderFK_2.ToString(),true) : "") + (SelectionPurposeFK_1 != null ? ", @SelectionPurposeFK1 = " + MyCode.Utils.valNull(SelectionPurposeFK_1.ToString(),true) : "") + (SelectionPurposeFK_2 != null ? ", @SelectionPurposeFK2 = " + MyCode.Utils.valNull(SelectionPurposeFK_2.ToString(),true) : "") + (ProcessingCharge_1 != null ? ", @ProcessingCharge1 = " + MyCode.Utils.valNull(ProcessingCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") + (ProcessingCharge_2 != null ? ", @ProcessingCharge2 = " + MyCode.Utils.valNull(ProcessingCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") + (ProcessingBankAccountFK_1 != null ? ", @ProcessingBankAccountFK1 = " + MyCode.Utils.valNull(ProcessingBankAccountFK_1.ToString(),true) : "") + (ProcessingBankAccountFK_2 != null ? ", @ProcessingBankAccountFK2 = " + MyCode.Utils.valNull(ProcessingBankAccountFK_2.ToString(),true) : "") + (AggregatorCharge_1 != null ? ", @AggregatorCharge1 = " + MyCode.Utils.valNull(AggregatorCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") + (AggregatorCharge_2 != null ? ", @AggregatorCharge2 = " + MyCode.Utils.valNull(AggregatorCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "",true) : "") + (AggregatorBankAccountFK_1 != null ? ", @AggregatorBankAccountFK1 = " + MyCode.Utils.valNull(AggregatorBankAccountFK_1.ToString(),true) : "") + (AggregatorBankAccountFK_2 != null ? ", @AggregatorBankAccountFK2 = " + MyCode.Utils.valNull(AggregatorBankAccountFK_2.ToString(),true) : "") + (IppFundingAccountFK_1 != null ? ", @IppFundingAccountFK1 = " + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(),true) : "") + (IppFundingAccountFK_2 != null ? ", @IppFundingAccountFK2 = " + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(),true) : "") + (IceCheckFK_1 != null ? ", @IceCheckFK1 = " + MyCode.Utils.valNull(IceCheckFK_1.ToString(),true) : "") + (IceCheckFK_2 != null ? ", @IceCheckFK2 = " + MyCode.Utils.valNull(IceCheckFK_2.ToString(),true) : "") + (IcePaymentFK_1 != null ? ", @IcePaymentFK1 = " + MyCode.Utils.valNull(IcePaymentFK_1.ToString(),true) : "") + (IcePaymentFK_2 != null ? ", @IcePaymentFK2 = " + MyCode.Utils.valNull(IcePaymentFK_2.ToString(),true) : "") + (DateConfirmed_1 != null ? ", @DateConfirmed1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1)) : "") + (DateConfirmed_2 != null ? ", @DateConfirmed2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2)) : "") + (CustomerMandateFK_1 != null ? ", @CustomerMandateFK1 = " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(),true) : "") + (CustomerMandateFK_2 != null ? ", @CustomerMandateFK2 = " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(),true) : "") + (PaymentGatewayFK_1 != null ? ", @PaymentGatewayFK1 = " + MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(),true) : "") + (PaymentGatewayFK_2 != null ? ", @PaymentGatewayFK2 = " + MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(),true) : "");
 }
 #endif
 }
}
