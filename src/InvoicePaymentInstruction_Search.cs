/*
 * Holds the filter criteria for searching invoice payment instructions and turns them into the
 * text of a T-SQL declare block. Each filter field comes as a pair of nullable properties: a _1
 * lower bound and a _2 upper bound, each backed by its own private field. MVC model binding fills
 * them from the request, and data annotations validate them, with each upper bound compared
 * against its lower bound. Search then reads the bounds that have values, plus two session values
 * and the SysDataSP prefix, and emits one variable assignment per set bound. Unset bounds leave no
 * trace, so the returned text declares only the filled variables besides the three login
 * variables.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
/// <summary>
/// The Bind attribute keeps model binding from setting SysDataSP from request data, so that
/// property keeps its default unless server code assigns it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class InvoicePaymentInstruction_Search
{
/// <summary>
/// All backing fields start as null and SysDataSP_P as InvoicePaymentInstruction, so a fresh
/// instance makes Search emit only the three login variables.
/// </summary>
public InvoicePaymentInstruction_Search()
{
}


private Nullable<Int32> EntryID_N;
/// <summary>
/// RegularExpressionAttribute checks the value's string form, so a null value passes while a
/// negative number such as -5 fails because the minus sign is not a digit. The same pattern sits on
/// every integer bound in this class.
/// </summary>
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> EntryID_1
{
get { return EntryID_N; }
set { EntryID_N = value; }
}
private Nullable<Int32> PayeeFK_N;
[Display(Name = "PayeeFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> PayeeFK_1
{
get { return PayeeFK_N; }
set { PayeeFK_N = value; }
}
private Nullable<Int32> InvoiceItemFK_N;
[Display(Name = "InvoiceItemFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> InvoiceItemFK_1
{
get { return InvoiceItemFK_N; }
set { InvoiceItemFK_N = value; }
}
private Nullable<Int32> PayerBankFK_N;
[Display(Name = "PayerBankFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> PayerBankFK_1
{
get { return PayerBankFK_N; }
set { PayerBankFK_N = value; }
}
private Nullable<Int32> PayeeBankAccountFK_N;
[Display(Name = "PayeeBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<Int32> PayeeBankAccountFK_1
{
get { return PayeeBankAccountFK_N; }
set { PayeeBankAccountFK_N = value; }
}
private Nullable<DateTime> PaymentStartDate_N;
/// <summary>
/// DisplayFormat with ApplyFormatInEditMode shows this date as two-digit day, abbreviated month
/// name and four-digit year in both display and edit templates, which is the text the user then
/// posts back.
/// </summary>
[Display(Name = "PaymentStartDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> PaymentStartDate_1
{
get { return PaymentStartDate_N; }
set { PaymentStartDate_N = value; }
}
private Nullable<DateTime> PaymentEndDate_N;
[Display(Name = "PaymentEndDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> PaymentEndDate_1
{
get { return PaymentEndDate_N; }
set { PaymentEndDate_N = value; }
}
private Nullable<Decimal> ProcessingFeePercent_N;
/// <summary>
/// Percent fields use the 0.0000 format and amount fields 0.00, so a stored 1.5 shows as 1.5000
/// here and as 1.50 in ProcessingFeeMinAmount_1. These formats affect display only; Search formats
/// the value itself with the invariant culture.
/// </summary>
[Display(Name = "ProcessingFeePercent")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> ProcessingFeePercent_1
{
get { return ProcessingFeePercent_N; }
set { ProcessingFeePercent_N = value; }
}
private Nullable<Decimal> ProcessingFeeMinAmount_N;
[Display(Name = "ProcessingFeeMinAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> ProcessingFeeMinAmount_1
{
get { return ProcessingFeeMinAmount_N; }
set { ProcessingFeeMinAmount_N = value; }
}
private Nullable<Decimal> ProcessingFeeFixedAmount_N;
[Display(Name = "ProcessingFeeFixedAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> ProcessingFeeFixedAmount_1
{
get { return ProcessingFeeFixedAmount_N; }
set { ProcessingFeeFixedAmount_N = value; }
}
private Nullable<Decimal> ProcessingFeeMaxAmount_N;
[Display(Name = "ProcessingFeeMaxAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> ProcessingFeeMaxAmount_1
{
get { return ProcessingFeeMaxAmount_N; }
set { ProcessingFeeMaxAmount_N = value; }
}
private Nullable<Decimal> PayeeAmountPercent_N;
/// <summary>
/// PayeeAmountPercent carries the Currency data type like the amount fields but shows four decimals
/// like ProcessingFeePercent; Search declares it as decimal(18,4) just like every other decimal
/// bound.
/// </summary>
[Display(Name = "PayeeAmountPercent")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> PayeeAmountPercent_1
{
get { return PayeeAmountPercent_N; }
set { PayeeAmountPercent_N = value; }
}
private Nullable<Decimal> PayeeAmountFixed_N;
[Display(Name = "PayeeAmountFixed")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<Decimal> PayeeAmountFixed_1
{
get { return PayeeAmountFixed_N; }
set { PayeeAmountFixed_N = value; }
}
/// <summary>
/// Fields with the _M suffix back the _2 properties, the upper end of each range, and pair one for
/// one with the _N fields above.
/// </summary>
private Nullable<Int32> EntryID_M;
/// <summary>
/// GenericCompare names EntryID_1 as the property to compare with and GreaterThanOrEqual as the
/// operator, so the upper bound is checked to be at least the lower bound, with the given message
/// for a failed check. The same pattern repeats for every _2 property below, each pointing at its
/// own _1 partner.
/// </summary>
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Int32> EntryID_2
{
get { return EntryID_M; }
set { EntryID_M = value; }
}
private Nullable<Int32> PayeeFK_M;
[Display(Name = "PayeeFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "PayeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Int32> PayeeFK_2
{
get { return PayeeFK_M; }
set { PayeeFK_M = value; }
}
private Nullable<Int32> InvoiceItemFK_M;
[Display(Name = "InvoiceItemFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "InvoiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Int32> InvoiceItemFK_2
{
get { return InvoiceItemFK_M; }
set { InvoiceItemFK_M = value; }
}
private Nullable<Int32> PayerBankFK_M;
[Display(Name = "PayerBankFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "PayerBankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Int32> PayerBankFK_2
{
get { return PayerBankFK_M; }
set { PayerBankFK_M = value; }
}
private Nullable<Int32> PayeeBankAccountFK_M;
[Display(Name = "PayeeBankAccountFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "PayeeBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Int32> PayeeBankAccountFK_2
{
get { return PayeeBankAccountFK_M; }
set { PayeeBankAccountFK_M = value; }
}
private Nullable<DateTime> PaymentStartDate_M;
/// <summary>
/// PaymentStartDate_2 bounds the start date from above; it is not the payment end date.
/// PaymentEndDate_1 and PaymentEndDate_2 below form a separate range on the end date.
/// </summary>
[Display(Name = "PaymentStartDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PaymentStartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<DateTime> PaymentStartDate_2
{
get { return PaymentStartDate_M; }
set { PaymentStartDate_M = value; }
}
private Nullable<DateTime> PaymentEndDate_M;
[Display(Name = "PaymentEndDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PaymentEndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<DateTime> PaymentEndDate_2
{
get { return PaymentEndDate_M; }
set { PaymentEndDate_M = value; }
}
private Nullable<Decimal> ProcessingFeePercent_M;
[Display(Name = "ProcessingFeePercent")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> ProcessingFeePercent_2
{
get { return ProcessingFeePercent_M; }
set { ProcessingFeePercent_M = value; }
}
private Nullable<Decimal> ProcessingFeeMinAmount_M;
[Display(Name = "ProcessingFeeMinAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> ProcessingFeeMinAmount_2
{
get { return ProcessingFeeMinAmount_M; }
set { ProcessingFeeMinAmount_M = value; }
}
private Nullable<Decimal> ProcessingFeeFixedAmount_M;
[Display(Name = "ProcessingFeeFixedAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> ProcessingFeeFixedAmount_2
{
get { return ProcessingFeeFixedAmount_M; }
set { ProcessingFeeFixedAmount_M = value; }
}
private Nullable<Decimal> ProcessingFeeMaxAmount_M;
[Display(Name = "ProcessingFeeMaxAmount")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> ProcessingFeeMaxAmount_2
{
get { return ProcessingFeeMaxAmount_M; }
set { ProcessingFeeMaxAmount_M = value; }
}
private Nullable<Decimal> PayeeAmountPercent_M;
[Display(Name = "PayeeAmountPercent")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PayeeAmountPercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> PayeeAmountPercent_2
{
get { return PayeeAmountPercent_M; }
set { PayeeAmountPercent_M = value; }
}
private Nullable<Decimal> PayeeAmountFixed_M;
/// <summary>
/// Upper bound of the last range pair; when set, it is also the last optional variable Search
/// appends.
/// </summary>
[Display(Name = "PayeeAmountFixed")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName = "PayeeAmountFixed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
public Nullable<Decimal> PayeeAmountFixed_2
{
get { return PayeeAmountFixed_M; }
set { PayeeAmountFixed_M = value; }
}
private string SysDataSP_P = "InvoicePaymentInstruction";
public string SysDataSP
{
// The getter is private, so outside code can set the prefix but only this class reads it, inside
// Search.
private get { return SysDataSP_P; }
set { SysDataSP_P = value; }
}
/// <summary>
/// Builds and returns the declare text without opening a connection or executing anything. Decimals
/// are formatted with CultureInfo.InvariantCulture, so 12.5 becomes 12.5 even under a culture that
/// writes a comma separator, matching the period T-SQL uses in numeric literals. Integers use plain
/// ToString, and dates go through Utils.ToDateString before Utils.valNull.
/// </summary>
public string Search()
{
// The first three variables are always written: the login built from SysDataSP, the user entry ID
// from the session wrapped in nullif so an empty string becomes SQL NULL, and the session ID
// placed in single quotes as the password value. Each optional bound then adds a line beginning
// with CRLF, a tab and a comma, so it joins the declare list in property order. For example, with
// only EntryID_1 = 7 and PayeeFK_2 = 3 set, the text ends with an @entryId_in int line for 7
// followed by an @payeeFKTo_in int line for 3.
string sqlQuery = @"
    declare
    @login_in varchar(50) = " + SysDataSP + @"[uspLogin]
    ,@userEntryID_in int = nullif('" + Utils.GetSessionValue(Sessions.UserEntryID, "") + @"', '')
    ,@password_in varchar(8000) = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
(EntryID_1.HasValue ? "\r\n	,@entryId_in int = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? "\r\n	,@entryIdTo_in int = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
(PayeeFK_1.HasValue ? "\r\n	,@payeeFK_in int = " + Utils.valNull(PayeeFK_1.ToString(), true) : "") +
(PayeeFK_2.HasValue ? "\r\n	,@payeeFKTo_in int = " + Utils.valNull(PayeeFK_2.ToString(), true) : "") +
(InvoiceItemFK_1.HasValue ? "\r\n	,@invoiceItemFK_in int = " + Utils.valNull(InvoiceItemFK_1.ToString(), true) : "") +
(InvoiceItemFK_2.HasValue ? "\r\n	,@invoiceItemFKTo_in int = " + Utils.valNull(InvoiceItemFK_2.ToString(), true) : "") +
(PayerBankFK_1.HasValue ? "\r\n	,@payerBankFK_in int = " + Utils.valNull(PayerBankFK_1.ToString(), true) : "") +
(PayerBankFK_2.HasValue ? "\r\n	,@payerBankFKTo_in int = " + Utils.valNull(PayerBankFK_2.ToString(), true) : "") +
(PayeeBankAccountFK_1.HasValue ? "\r\n	,@payeeBankAccountFK_in int = " + Utils.valNull(PayeeBankAccountFK_1.ToString(), true) : "") +
(PayeeBankAccountFK_2.HasValue ? "\r\n	,@payeeBankAccountFKTo_in int = " + Utils.valNull(PayeeBankAccountFK_2.ToString(), true) : "") +
(PaymentStartDate_1.HasValue ? "\r\n	,@paymentStartDate_in date = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_1)) : "") +
(PaymentStartDate_2.HasValue ? "\r\n	,@paymentStartDateTo_in date = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_2)) : "") +
(PaymentEndDate_1.HasValue ? "\r\n	,@paymentEndDate_in date = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_1)) : "") +
(PaymentEndDate_2.HasValue ? "\r\n	,@paymentEndDateTo_in date = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_2)) : "") +
(ProcessingFeePercent_1.HasValue ? "\r\n	,@processingFeePercent_in decimal(18,4) = " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeePercent_2.HasValue ? "\r\n	,@processingFeePercentTo_in decimal(18,4) = " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeMinAmount_1.HasValue ? "\r\n	,@processingFeeMinAmount_in decimal(18,4) = " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeMinAmount_2.HasValue ? "\r\n	,@processingFeeMinAmountTo_in decimal(18,4) = " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeFixedAmount_1.HasValue ? "\r\n	,@processingFeeFixedAmount_in decimal(18,4) = " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeFixedAmount_2.HasValue ? "\r\n	,@processingFeeFixedAmountTo_in decimal(18,4) = " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeMaxAmount_1.HasValue ? "\r\n	,@processingFeeMaxAmount_in decimal(18,4) = " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(ProcessingFeeMaxAmount_2.HasValue ? "\r\n	,@processingFeeMaxAmountTo_in decimal(18,4) = " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(PayeeAmountPercent_1.HasValue ? "\r\n	,@payeeAmountPercent_in decimal(18,4) = " + Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(PayeeAmountPercent_2.HasValue ? "\r\n	,@payeeAmountPercentTo_in decimal(18,4) = " + Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(PayeeAmountFixed_1.HasValue ? "\r\n	,@payeeAmountFixed_in decimal(18,4) = " + Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
(PayeeAmountFixed_2.HasValue ? "\r\n	,@payeeAmountFixedTo_in decimal(18,4) = " + Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");

// The returned text ends right after the last variable's value, with no trailing newline or
// semicolon.
return sqlQuery;
}
}
}
