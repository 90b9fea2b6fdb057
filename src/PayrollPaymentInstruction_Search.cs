using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
namespace ErpWeb.Services.Models {
public partial class PayrollPaymentInstruction_Search
{
#if REPEAT // built in PayrollPaymentInstruction_Search.Criteria.cs
public int? EntryID_1 { get; set; }
public int? EmployeeFK_1 { get; set; }
public int? PayItemFK_1 { get; set; }
public int? EmployerBankFK_1 { get; set; }
public int? PayeeBankAccountFK_1 { get; set; }
public DateTime? PaymentStartDate_1 { get; set; }
public DateTime? PaymentEndDate_1 { get; set; }
public decimal? ProcessingFeePercent_1 { get; set; }
public decimal? ProcessingFeeMinAmount_1 { get; set; }
public decimal? ProcessingFeeFixedAmount_1 { get; set; }
public decimal? ProcessingFeeMaxAmount_1 { get; set; }
public decimal? PayeeAmountPercent_1 { get; set; }
public decimal? PayeeAmountFixed_1 { get; set; }
public int? EntryID_2 { get; set; }
public int? EmployeeFK_2 { get; set; }
public int? PayItemFK_2 { get; set; }
public int? EmployerBankFK_2 { get; set; }
public int? PayeeBankAccountFK_2 { get; set; }
public DateTime? PaymentStartDate_2 { get; set; }
public DateTime? PaymentEndDate_2 { get; set; }
public decimal? ProcessingFeePercent_2 { get; set; }
public decimal? ProcessingFeeMinAmount_2 { get; set; }
public decimal? ProcessingFeeFixedAmount_2 { get; set; }
public decimal? ProcessingFeeMaxAmount_2 { get; set; }
public decimal? PayeeAmountPercent_2 { get; set; }
public decimal? PayeeAmountFixed_2 { get; set; }
#endif
#region SysData
#if REPEAT // built in PayrollPaymentInstruction_Search.Criteria.cs
public string SysDataSP { private get; set; } = "App_PayrollPaymentInstruction";
#endif
#endregion
public PayrollPaymentInstruction_Search() {}
#if REPEAT // built in PayrollPaymentInstruction_Search.Criteria.cs
public string Search() { return @"exec " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "int") + 
@", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "int") + 
(!EntryID_1.HasValue ? "" : @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
(!EmployeeFK_1.HasValue ? "" : @", @EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
(!EmployeeFK_2.HasValue ? "" : @", @EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true)) +
(!PayItemFK_1.HasValue ? "" : @", @PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true)) +
(!PayItemFK_2.HasValue ? "" : @", @PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true)) +
(!EmployerBankFK_1.HasValue ? "" : @", @EmployerBankFK_1 = " + Utils.valNull(EmployerBankFK_1.ToString(), true)) +
(!EmployerBankFK_2.HasValue ? "" : @", @EmployerBankFK_2 = " + Utils.valNull(EmployerBankFK_2.ToString(), true)) +
(!PayeeBankAccountFK_1.HasValue ? "" : @", @PayeeBankAccountFK_1 = " + Utils.valNull(PayeeBankAccountFK_1.ToString(), true)) +
(!PayeeBankAccountFK_2.HasValue ? "" : @", @PayeeBankAccountFK_2 = " + Utils.valNull(PayeeBankAccountFK_2.ToString(), true)) +
(!PaymentStartDate_1.HasValue ? "" : @", @PaymentStartDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_1))) +
(!PaymentStartDate_2.HasValue ? "" : @", @PaymentStartDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_2))) +
(!PaymentEndDate_1.HasValue ? "" : @", @PaymentEndDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_1))) +
(!PaymentEndDate_2.HasValue ? "" : @", @PaymentEndDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_2))) +
(!ProcessingFeePercent_1.HasValue ? "" : @", @ProcessingFeePercent_1 = " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeePercent_2.HasValue ? "" : @", @ProcessingFeePercent_2 = " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeMinAmount_1.HasValue ? "" : @", @ProcessingFeeMinAmount_1 = " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeMinAmount_2.HasValue ? "" : @", @ProcessingFeeMinAmount_2 = " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeFixedAmount_1.HasValue ? "" : @", @ProcessingFeeFixedAmount_1 = " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeFixedAmount_2.HasValue ? "" : @", @ProcessingFeeFixedAmount_2 = " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeMaxAmount_1.HasValue ? "" : @", @ProcessingFeeMaxAmount_1 = " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!ProcessingFeeMaxAmount_2.HasValue ? "" : @", @ProcessingFeeMaxAmount_2 = " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!PayeeAmountPercent_1.HasValue ? "" : @", @PayeeAmountPercent_1 = " + Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!PayeeAmountPercent_2.HasValue ? "" : @", @PayeeAmountPercent_2 = " + Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!PayeeAmountFixed_1.HasValue ? "" : @", @PayeeAmountFixed_1 = " + Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(!PayeeAmountFixed_2.HasValue ? "" : @", @PayeeAmountFixed_2 = " + Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
"";
} // Search
#endif
}
} //PayrollPaymentInstruction_Search
