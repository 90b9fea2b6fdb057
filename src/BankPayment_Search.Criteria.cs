/*
 * Holds the range filters for bank payments and turns them into one command text. Numeric and date
 * criteria come as _1/_2 pairs, and each _2 is checked by GenericCompare against its _1. Text
 * criteria also come in pairs but carry only a length limit. Every criterion starts as null. After
 * binding and validation, a caller assigns SysDataSP in code, since the Bind attribute keeps it
 * out of model binding, and then calls Search, which appends a named-parameter list for the
 * criteria that hold a value.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Policy;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class BankPayment_Search
	{
		private string SP = null;
		/// <summary>
		/// The setter is public and the getter private, so outside code can write the value but
		/// never read it back. Because the class excludes this name from binding, a posted field
		/// called SysDataSP is ignored, and the value must be assigned in code before Search runs.
		/// </summary>
		public string SysDataSP { private get {return SP;} set{ SP = value;}}
		/// <summary>
		/// Regex validation of an int? works on its string form. A negative value such as -5 fails
		/// with this message, while null passes and leaves the filter out. The same digits-only
		/// rule repeats on every integer criterion below.
		/// </summary>
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="EntryID")]
		public int? EntryID_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="DebitBankAccountFK")]
		public int? DebitBankAccountFK_1{get; set;}
		[Display(Name ="TransDate")]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? TransDate_1{get; set;}
		[MaxLength(150)]
		[Display(Name ="TransRef")]
		public string TransRef_1{get; set;}
		[Display(Name ="PayrollProcessFK")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? PayrollProcessFK_1{get; set;}
		/// <summary>
		/// Search formats this amount with the invariant culture, so 1234.5 is always written with
		/// a dot, even where the current culture uses a comma. The display format shows two
		/// decimals, so 12.5 appears as 12.50.
		/// </summary>
		[DisplayFormat(DataFormatString ="{0:0.00}",ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name ="AmountPaid")]
		public decimal? AmountPaid_1{get; set;}
		[Display(Name ="ValueDate")]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? ValueDate_1{get; set;}
		[Display(Name ="CurrencyFK")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1{get; set;}
		/// <summary>
		/// Bank references are limited to 50 characters, tighter than the 150 allowed for TransRef.
		/// </summary>
		[MaxLength(50)]
		[Display(Name ="BankRef")]
		public string BankRef_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Quantity")]
		public int? Quantity_1{get; set;}
		[Display(Name ="UnitsOfMeasureFK")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? UnitsOfMeasureFK_1{get; set;}
		/// <summary>
		/// Notes and BankNotes below both allow up to 500 characters. A 501-character note fails
		/// validation before Search is reached.
		/// </summary>
		[MaxLength(500)]
		[Display(Name ="Notes")]
		public string Notes_1{get; set;}
		[MaxLength(500)]
		[Display(Name ="BankNotes")]
		public string BankNotes_1{get; set;}
		[Display(Name ="BillHeaderFK")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? BillHeaderFK_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="BillDetailsFK")]
		public int? BillDetailsFK_1{get; set;}
		[Display(Name ="BankAccountBalanceFK")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? BankAccountBalanceFK_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="PostingChartFK")]
		public int? PostingChartFK_1{get; set;}
		/// <summary>
		/// Payment references allow up to 100 characters. Like the other text criteria, the value
		/// is sent whenever it is not null.
		/// </summary>
		[MaxLength(100)]
		[Display(Name ="PaymentRef")]
		public string PaymentRef_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="InvoiceFK")]
		public int? InvoiceFK_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="InvoiceRequestFK")]
		public int? InvoiceRequestFK_1{get; set;}
		[Display(Name ="PaymentCount")]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		public int? PaymentCount_1{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="BeneficiaryBankAccountFK")]
		public int? BeneficiaryBankAccountFK_1{get; set;}
		/// <summary>
		/// Rejects an end value below its start. EntryID_1 = 10 with EntryID_2 = 5 gives this
		/// message, while 10 and 10 passes. Each numeric or date _2 below carries the same
		/// comparison against its own _1.
		/// </summary>
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2{get; set;}
		[GenericCompare(CompareToPropertyName = "DebitBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="DebitBankAccountFK")]
		public int? DebitBankAccountFK_2{get; set;}
		/// <summary>
		/// For dates, the same rule means the end date may equal the start date but may not fall
		/// before it.
		/// </summary>
		[Display(Name ="TransDate")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		public DateTime? TransDate_2{get; set;}
		/// <summary>
		/// This end value has only the length rule and no comparison against TransRef_1. The same
		/// holds for the other text _2 properties below.
		/// </summary>
		[MaxLength(150)]
		[Display(Name ="TransRef")]
		public string TransRef_2{get; set;}
		[GenericCompare(CompareToPropertyName = "PayrollProcessFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="PayrollProcessFK")]
		public int? PayrollProcessFK_2{get; set;}
		/// <summary>
		/// The rule applies to money as well. A start of 100.00 with an end of 99.99 is rejected.
		/// </summary>
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DisplayFormat(DataFormatString ="{0:0.00}",ApplyFormatInEditMode = true)]
		[Display(Name ="AmountPaid")]
		public decimal? AmountPaid_2{get; set;}
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString ="{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
		[Display(Name ="ValueDate")]
		public DateTime? ValueDate_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="CurrencyFK")]
		public int? CurrencyFK_2{get; set;}
		[MaxLength(50)]
		[Display(Name ="BankRef")]
		public string BankRef_2{get; set;}
		[GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="Quantity")]
		public int? Quantity_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="UnitsOfMeasureFK")]
		public int? UnitsOfMeasureFK_2{get; set;}
		[MaxLength(500)]
		[Display(Name ="Notes")]
		public string Notes_2{get; set;}
		[MaxLength(500)]
		[Display(Name ="BankNotes")]
		public string BankNotes_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillHeaderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="BillHeaderFK")]
		public int? BillHeaderFK_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="BillDetailsFK")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillDetailsFK_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankAccountBalanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="BankAccountBalanceFK")]
		public int? BankAccountBalanceFK_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="PostingChartFK")]
		public int? PostingChartFK_2{get; set;}
		[MaxLength(100)]
		[Display(Name ="PaymentRef")]
		public string PaymentRef_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="InvoiceFK")]
		public int? InvoiceFK_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="InvoiceRequestFK")]
		public int? InvoiceRequestFK_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name ="PaymentCount")]
		[GenericCompare(CompareToPropertyName = "PaymentCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PaymentCount_2{get; set;}
		[RegularExpression("^[\\d]+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BeneficiaryBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="BeneficiaryBankAccountFK")]
		public int? BeneficiaryBankAccountFK_2{get; set;}
		/// <summary>
		/// Builds the text in a fixed order: SysDataSP, the user and session values, then each
		/// criterion in the order written below. A numeric or date criterion is appended only when
		/// it has a value, and a text criterion only when it is not null. Every optional piece
		/// begins with a comma, so the header must stay first, or the list would open with a comma.
		/// </summary>
		public string Search()
		{
			// UserEntryID is appended as returned, with "null" as its fallback, while SessionID
			// passes through SingleQuotesExceptNull with the same fallback. For example, with
			// EntryID_1 = 7, EntryID_2 = 9 and all else null, the result is SysDataSP, then the
			// two session parts, then ",@EntryID_1=" + valNull("7", true) + ",@EntryID_2=" +
			// valNull("9", true).
			return SysDataSP +" @UserEntryID = "+ GetSessionValue(Sessions.UserEntryID,"null")
			+" ,@SessionID = "+ 
			SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID,"null"))
			+(EntryID_1.HasValue ? ","+"@EntryID_1="+ valNull(EntryID_1.ToString(), true)  :"")
+(EntryID_2.HasValue ? ","+"@EntryID_2="+ valNull(EntryID_2.ToString(), true)  :"")
+(DebitBankAccountFK_1.HasValue ? ","+"@DebitBankAccountFK_1="+ valNull(DebitBankAccountFK_1.ToString(), true)  :"")
+(DebitBankAccountFK_2.HasValue ? ","+"@DebitBankAccountFK_2="+ valNull(DebitBankAccountFK_2.ToString(), true)  :"")
+(TransDate_1.HasValue ? ",@StartTransDate="+valNull(ToDateString(TransDate_1))  :"")
+(TransDate_2.HasValue ? ",@EndTransDate="+valNull(ToDateString(TransDate_2))  :"")
+(TransRef_1 != null ? ",@TransRef_1="+ valNull(TransRef_1, false)   :"")
+(PayrollProcessFK_1.HasValue ? ","+"@PayrollProcessFK_1="+ valNull(PayrollProcessFK_1.ToString(), true)  :"")
+(PayrollProcessFK_2.HasValue ? ","+"@PayrollProcessFK_2="+ valNull(PayrollProcessFK_2.ToString(), true)  :"")
+(AmountPaid_1.HasValue ? ","+"@AmountPaid_1="+ valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)  :"")
+(AmountPaid_2.HasValue ? ","+"@AmountPaid_2="+ valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)  :"")
+(ValueDate_1.HasValue ? ",@StartValueDate="+valNull(ToDateString(ValueDate_1))  :"")
+(ValueDate_2.HasValue ? ",@EndValueDate="+valNull(ToDateString(ValueDate_2))  :"")
+(CurrencyFK_1.HasValue ? ","+"@CurrencyFK_1="+ valNull(CurrencyFK_1.ToString(), true)  :"")
+(CurrencyFK_2.HasValue ? ","+"@CurrencyFK_2="+ valNull(CurrencyFK_2.ToString(), true)  :"")
+(BankRef_1 != null ? ",@BankRef_1="+ valNull(BankRef_1, false)   :"")
+(Quantity_1.HasValue ? ","+"@Quantity_1="+ valNull(Quantity_1.ToString(), true)  :"")
+(Quantity_2.HasValue ? ","+"@Quantity_2="+ valNull(Quantity_2.ToString(), true)  :"")
+(UnitsOfMeasureFK_1.HasValue ? ","+"@UnitsOfMeasureFK_1="+ valNull(UnitsOfMeasureFK_1.ToString(), true)  :"")
+(UnitsOfMeasureFK_2.HasValue ? ","+"@UnitsOfMeasureFK_2="+ valNull(UnitsOfMeasureFK_2.ToString(), true)  :"")
+(Notes_1 != null ? ",@Notes_1="+ valNull(Notes_1, false)   :"")
+(BankNotes_1 != null ? ",@BankNotes_1="+ valNull(BankNotes_1, false)   :"")
+(BillHeaderFK_1.HasValue ? ","+"@BillHeaderFK_1="+ valNull(BillHeaderFK_1.ToString(), true)  :"")
+(BillHeaderFK_2.HasValue ? ","+"@BillHeaderFK_2="+ valNull(BillHeaderFK_2.ToString(), true)  :"")
+(BillDetailsFK_1.HasValue ? ","+"@BillDetailsFK_1="+ valNull(BillDetailsFK_1.ToString(), true)  :"")
+(BillDetailsFK_2.HasValue ? ","+"@BillDetailsFK_2="+ valNull(BillDetailsFK_2.ToString(), true)  :"")
+(BankAccountBalanceFK_1.HasValue ? ","+"@BankAccountBalanceFK_1="+ valNull(BankAccountBalanceFK_1.ToString(), true)  :"")
+(BankAccountBalanceFK_2.HasValue ? ","+"@BankAccountBalanceFK_2="+ valNull(BankAccountBalanceFK_2.ToString(), true)  :"")
+(PostingChartFK_1.HasValue ? ","+"@PostingChartFK_1="+ valNull(PostingChartFK_1.ToString(), true)  :"")
+(PostingChartFK_2.HasValue ? ","+"@PostingChartFK_2="+ valNull(PostingChartFK_2.ToString(), true)  :"")
+(PaymentRef_1 != null ? ",@PaymentRef_1="+ valNull(PaymentRef_1, false)   :"")
+(InvoiceFK_1.HasValue ? ","+"@InvoiceFK_1="+ valNull(InvoiceFK_1.ToString(), true)  :"")
+(InvoiceFK_2.HasValue ? ","+"@InvoiceFK_2="+ valNull(InvoiceFK_2.ToString(), true)  :"")
+(InvoiceRequestFK_1.HasValue ? ","+"@InvoiceRequestFK_1="+ valNull(InvoiceRequestFK_1.ToString(), true)  :"")
+(InvoiceRequestFK_2.HasValue ? ","+"@InvoiceRequestFK_2="+ valNull(InvoiceRequestFK_2.ToString(), true)  :"")
+(PaymentCount_1.HasValue ? ","+"@PaymentCount_1="+ valNull(PaymentCount_1.ToString(), true)  :"")
+(PaymentCount_2.HasValue ? ","+"@PaymentCount_2="+ valNull(PaymentCount_2.ToString(), true)  :"")
+(BeneficiaryBankAccountFK_1.HasValue ? ","+"@BeneficiaryBankAccountFK_1="+ valNull(BeneficiaryBankAccountFK_1.ToString(), true)  :"")
+(BeneficiaryBankAccountFK_2.HasValue ? ","+"@BeneficiaryBankAccountFK_2="+ valNull(BeneficiaryBankAccountFK_2.ToString(), true)  :"");
		}
	}
}
