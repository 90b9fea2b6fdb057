using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class BillingServicePayment_Search
    {
        

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "EntryID")]
public int? EntryID_1 { get; set; }

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "BillingServiceFK")]
public int? BillingServiceFK_1 { get; set; }

[Display(Name = "AmountPaid")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public decimal? AmountPaid_1 { get; set; }

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "PaymentGatewayFK")]
public int? PaymentGatewayFK_1 { get; set; }

[MaxLength(150)]
[Display(Name = "GatewayReference")]
public string GatewayReference_1 { get; set; }

[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "DateRequested")]
public DateTime? DateRequested_1 { get; set; }

[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "DateCompleted")]
public DateTime? DateCompleted_1 { get; set; }

[Display(Name = "IsCompletedOk")]
public bool? IsCompletedOk_1 { get; set; }

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "EntryID")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 { get; set; }

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "BillingServiceFK")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BillingServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? BillingServiceFK_2 { get; set; }

[Display(Name = "AmountPaid")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public decimal? AmountPaid_2 { get; set; }

[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[Display(Name = "PaymentGatewayFK")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? PaymentGatewayFK_2 { get; set; }

[MaxLength(150)]
[Display(Name = "GatewayReference")]
public string GatewayReference_2 { get; set; }

[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "DateRequested")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateRequested_1", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual )]
public DateTime? DateRequested_2 { get; set; }

[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[Display(Name = "DateCompleted")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DateCompleted_1", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual )]
public DateTime? DateCompleted_2 { get; set; }

[Display(Name = "IsCompletedOk")]
public bool? IsCompletedOk_2 { get; set; }
    #if REPEAT // built in BillingServicePayment_Search.cs
    private string _SysDataSP { get; set; } = "BillingServicePayment_SearchSelect";
public string SysDataSP {
      private get { return this._SysDataSP;  }
      set { this._SysDataSP = value; }
}
    #endif

public string Search()
{
    return
          @" exec " + QuoteProcedureName(SysDataSP) + @" 
            @pAddUserFK = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
     @", @pSessionTag = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
     (EntryID_1 == null ? "" : @", @pEntryID = " + MyCode.Utils.valNull(EntryID_1.ToString(),true) ) + 
     (EntryID_2 == null ? "" : @" , @pEntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(),true)) + 
     (BillingServiceFK_1 == null ? "" : @" , @pBillingServiceFK = " + MyCode.Utils.valNull(BillingServiceFK_1.ToString(),true) ) + 
     (BillingServiceFK_2 == null ? "" : @" , @pBillingServiceFK_2 = " + MyCode.Utils.valNull(BillingServiceFK_2.ToString(),true)) + 
     (AmountPaid_1 == null ? "" : @" , @pAmountPaid = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "",true) ) + 
     (AmountPaid_2 == null ? "" : @" , @pAmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + 
     (PaymentGatewayFK_1 == null ? "" : @" , @pPaymentGatewayFK = " + MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(),true) ) + 
     (PaymentGatewayFK_2 == null ? "" : @" , @pPaymentGatewayFK_2 = " + MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(),true)) + 
     (GatewayReference_1 == null ? "" : @" , @pGatewayReference = " + MyCode.Utils.valNull(GatewayReference_1, false) ) + 
     (DateRequested_1 == null ? "" : @" , @pDateRequested = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_1)) ) + 
     (DateRequested_2 == null ? "" : @" , @pDateRequested_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRequested_2))) + 
     (DateCompleted_1 == null ? "" : @" , @pDateCompleted = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)) ) + 
     (DateCompleted_2 == null ? "" : @" , @pDateCompleted_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2))) + 
     (IsCompletedOk_1 == null ? "" : @" , @pIsCompletedOk = " + MyCode.Utils.valNull(IsCompletedOk_1.ToString(),true) );
  }

private static string QuoteProcedureName(string name)
{
    if (string.IsNullOrEmpty(name)) return name;
    var parts = name.Split('.');
    for (int i = 0; i < parts.Length; i++)
    {
        var part = parts[i].Trim();
        if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
            part = part.Substring(1, part.Length - 2).Replace("]]", "]");
        parts[i] = "[" + part.Replace("]", "]]") + "]";
    }
    return string.Join(".", parts);
}
}
}
