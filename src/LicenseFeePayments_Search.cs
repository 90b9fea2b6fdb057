/*
 * Holds the criteria for searching license fee payment records, with a start (_1) and an end (_2)
 * value for each field, and turns them into the text of one T-SQL EXEC statement. Search begins
 * with the stored procedure name in SysDataSP and the user entry ID and session ID from the
 * session. It then adds each criterion as a named parameter and returns the string without running
 * it. Data annotations on the properties drive display formatting and validation before Search is
 * called.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
	#region LicenseFeePayments_Search Model
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LicenseFeePayments_Search
	{
		/// <summary>
		/// This is the default procedure name that Search writes after EXEC. The public setter can
		/// replace it, but the class-level MVC Bind attribute excludes SysDataSP, so posted form
		/// values never set it.
		/// </summary>
		private string _SysDataSP = "dbo.SPappDataLicenseFeePaymentsSyncFusion_SEL";

		/// <summary>
		/// All criteria are nullable, so a filter the user leaves empty stays null instead of
		/// becoming zero or a minimum date.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "LicenseFeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LicenseFeeFK_1 { get; set; }

		/// <summary>
		/// Dates show and edit as a two-digit day, a three-letter month name and a four-digit year,
		/// joined by hyphens. ApplyFormatInEditMode keeps the same format inside edit controls.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_1 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ValueDate")]
		public DateTime? ValueDate_1 { get; set; }

		[Display(Name = "BankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BankAccountFK_1 { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		public decimal? Amount_1 { get; set; }

		/// <summary>
		/// MaxLength limits the reference text to 50 characters during model validation.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "PaymentRef")]
		public string PaymentRef_1 { get; set; }

		[MaxLength(50)]
		[Display(Name = "ReceiptRef")]
		public string ReceiptRef_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PaidBy")]
		public int? PaidBy_1 { get; set; }

		/// <summary>
		/// Each _2 end value has a GenericCompare that names its _1 partner through
		/// CompareToPropertyName. Its error text says the end value must be greater than or equal
		/// to the start value.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "LicenseFeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "LicenseFeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? LicenseFeeFK_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ValueDate")]
		public DateTime? ValueDate_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "BankAccountFK")]
		public int? BankAccountFK_2 { get; set; }

		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "Amount")]
		public decimal? Amount_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "PaymentRef")]
		public string PaymentRef_2 { get; set; }

		[MaxLength(50)]
		[Display(Name = "ReceiptRef")]
		public string ReceiptRef_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "PaidBy")]
		public int? PaidBy_2 { get; set; }

		/// <summary>
		/// The getter is private, so only Search inside this class reads the procedure name. Other
		/// code can assign it but cannot read it back.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		/// <summary>
		/// This builds the command text only; executing it and reading the results is left to the
		/// caller.
		/// </summary>
		public string Search()
		{
			// The session user entry ID and session ID come first, with "0" passed as the default
			// to GetSessionValue, and the session ID is wrapped by SingleQuotesExceptNull.
			// Nullable numbers use ToString, which gives an empty string when they have no value.
			// For example, a null EntryID_1 passes "" to valNull, and an Amount_1 of 10.5 passes
			// "10.5". Dates go through Utils.ToDateString first, and the reference strings call
			// valNull with false as a second argument.
			string result =
				"EXEC " + SysDataSP
				+ " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @LogOnID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString())
				+ ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString())
				+ ", @LicenseFeeFK_1=" + Utils.valNull(LicenseFeeFK_1.ToString())
				+ ", @LicenseFeeFK_2=" + Utils.valNull(LicenseFeeFK_2.ToString())
				+ ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1))
				+ ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2))
				+ ", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(ValueDate_1))
				+ ", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(ValueDate_2))
				+ ", @BankAccountFK_1=" + Utils.valNull(BankAccountFK_1.ToString())
				+ ", @BankAccountFK_2=" + Utils.valNull(BankAccountFK_2.ToString())
				+ ", @Amount_1=" + Utils.valNull(Amount_1.ToString())
				+ ", @Amount_2=" + Utils.valNull(Amount_2.ToString())
				+ ", @PaymentRef_1=" + Utils.valNull(PaymentRef_1, false)
				+ ", @ReceiptRef_1=" + Utils.valNull(ReceiptRef_1, false)
				+ ", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString())
				+ ", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString())
				+ ", @PaidBy_1=" + Utils.valNull(PaidBy_1.ToString())
				+ ", @PaidBy_2=" + Utils.valNull(PaidBy_2.ToString())
			;

			// Every value is written as a named @parameter, so SQL Server matches arguments by
			// name, not by their position in the string.
			return result;
		}
	}
	#endregion
}
