/*
 * Holds the search criteria for payroll payment instructions and turns them into the text of a
 * stored procedure call. Each filter is a pair of nullable properties: _1 for the lower bound and
 * _2 for the upper. MVC model binding fills them from the posted form, and data annotations check
 * their format and compare each upper bound with its lower one. Search then reads the bound
 * properties, the session's user and session IDs and the SysDataSP schema prefix. It joins a
 * schema-qualified procedure name with one named parameter for each non-null property and returns
 * the text without running it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class PayrollPaymentInstruction_Search
    {
		#region Fields
		/// <summary>
		/// Lower bound of the EntryID range. The regular expression rule accepts digits only, so a
		/// negative value fails validation. A null value leaves this bound out of the Search text
		/// entirely, so either end of a range can be left open.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// Lower bound on the employee key. Like the other key filters, it takes whole numbers only
		/// and is sent only when set.
		/// </summary>
		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 { get; set; }

		[Display(Name = "PayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayItemFK_1 { get; set; }

		[Display(Name = "EmployerBankFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployerBankFK_1 { get; set; }

		[Display(Name = "PayeeBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayeeBankAccountFK_1 { get; set; }

		/// <summary>
		/// Lower bound on the payment start date. Both display and edit boxes use the dd-MMM-yyyy
		/// pattern, because ApplyFormatInEditMode is true.
		/// </summary>
		[Display(Name = "PaymentStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PaymentStartDate_1 { get; set; }

		/// <summary>
		/// Lower bound on the payment end date. It forms its own range with PaymentEndDate_2,
		/// independent of the start-date pair above.
		/// </summary>
		[Display(Name = "PaymentEndDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PaymentEndDate_1 { get; set; }

		/// <summary>
		/// Lower bound on the processing fee percentage, shown with four decimals in display and
		/// edit, so 1.5 appears as 1.5000. The amount fields below use two decimals instead.
		/// </summary>
		[Display(Name = "ProcessingFeePercent")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeePercent_1 { get; set; }

		/// <summary>
		/// Lower bound on the minimum fee amount, shown with two decimals, so 12.5 appears as
		/// 12.50.
		/// </summary>
		[Display(Name = "ProcessingFeeMinAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeMinAmount_1 { get; set; }

		[Display(Name = "ProcessingFeeFixedAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeFixedAmount_1 { get; set; }

		[Display(Name = "ProcessingFeeMaxAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeMaxAmount_1 { get; set; }

		/// <summary>
		/// Lower bound on the payee percentage, formatted like the fee percentage with four
		/// decimals.
		/// </summary>
		[Display(Name = "PayeeAmountPercent")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PayeeAmountPercent_1 { get; set; }

		[Display(Name = "PayeeAmountFixed")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PayeeAmountFixed_1 { get; set; }

		/// <summary>
		/// Upper bound of the EntryID range. Its GenericCompare rule names EntryID_1 with
		/// GreaterThanOrEqual, so a pair such as 10 then 5 is the case the end-before-start message
		/// targets. Setting both bounds to the same value narrows the search to one ID.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "EmployeeFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EmployeeFK_1")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_2 { get; set; }

		[Display(Name = "PayItemFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayItemFK_1")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayItemFK_2 { get; set; }

		[Display(Name = "EmployerBankFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EmployerBankFK_1")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployerBankFK_2 { get; set; }

		[Display(Name = "PayeeBankAccountFK")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayeeBankAccountFK_1")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayeeBankAccountFK_2 { get; set; }

		/// <summary>
		/// Upper bound on the payment start date, paired with PaymentStartDate_1 in the same way as
		/// the key ranges.
		/// </summary>
		[Display(Name = "PaymentStartDate")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaymentStartDate_1")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PaymentStartDate_2 { get; set; }

		[Display(Name = "PaymentEndDate")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PaymentEndDate_1")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PaymentEndDate_2 { get; set; }

		/// <summary>
		/// Upper bound on the fee percentage. The comparison pairs it only with
		/// ProcessingFeePercent_1, not with any other fee field.
		/// </summary>
		[Display(Name = "ProcessingFeePercent")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingFeePercent_1")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeePercent_2 { get; set; }

		[Display(Name = "ProcessingFeeMinAmount")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingFeeMinAmount_1")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeMinAmount_2 { get; set; }

		[Display(Name = "ProcessingFeeFixedAmount")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingFeeFixedAmount_1")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeFixedAmount_2 { get; set; }

		[Display(Name = "ProcessingFeeMaxAmount")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ProcessingFeeMaxAmount_1")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeMaxAmount_2 { get; set; }

		[Display(Name = "PayeeAmountPercent")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayeeAmountPercent_1")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PayeeAmountPercent_2 { get; set; }

		/// <summary>
		/// Last upper bound in the list. Every filter follows this same shape, so adding one means
		/// adding both properties here and two matching lines in Search.
		/// </summary>
		[Display(Name = "PayeeAmountFixed")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PayeeAmountFixed_1")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PayeeAmountFixed_2 { get; set; }

		/// <summary>
		/// Schema name placed in front of the procedure name. Each new instance starts with
		/// Utils.SysSchema.
		/// </summary>
		string _sysDataSP = Utils.SysSchema;
		/// <summary>
		/// The getter is private, so only Search reads this value. The Bind attribute on the class
		/// excludes it from model binding, so posted form data cannot change the prefix; only code
		/// can set it.
		/// </summary>
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
        #endregion

        /// <summary>
        /// Builds the command text without executing it. The user and session parameters are always
        /// present. Every other parameter is appended only when its property is non-null, and each
        /// carries its own leading comma, so the list stays well formed however many filters are
        /// set. Parameters appear in a fixed order, each field's _1 before its _2, and all are
        /// passed by name.
        /// </summary>
        public string Search()
		{
			// Example: with only EntryID_1 = 5 set, the result is the schema prefix, then
			// ".spPayrollPaymentInstruction_Search @UserEntryID = " plus the session user ID, then
			// ",@SessionID = " plus the session value from Utils.SingleQuotesExceptNull, then
			// ",@EntryID_1 = " plus Utils.valNull("5", true), and nothing more. Integers go
			// through valNull with true. Dates go through Utils.ToDateString and then valNull with
			// no flag. Decimals use the invariant culture so the separator is always a dot; under
			// a comma culture, 2.5 would otherwise become 2,5 and split the parameter list.
			return
				SysDataSP + ".spPayrollPaymentInstruction_Search " +
				"@UserEntryID = " + Convert.ToString(Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
				"@SessionID = " + Convert.ToString(Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))) + "" +
				((EntryID_1 == null) ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				((EntryID_2 == null) ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				((EmployeeFK_1 == null) ? "" : ",@EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(), true)) +
				((EmployeeFK_2 == null) ? "" : ",@EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(), true)) +
				((PayItemFK_1 == null) ? "" : ",@PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true)) +
				((PayItemFK_2 == null) ? "" : ",@PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true)) +
				((EmployerBankFK_1 == null) ? "" : ",@EmployerBankFK_1 = " + Utils.valNull(EmployerBankFK_1.ToString(), true)) +
				((EmployerBankFK_2 == null) ? "" : ",@EmployerBankFK_2 = " + Utils.valNull(EmployerBankFK_2.ToString(), true)) +
				((PayeeBankAccountFK_1 == null) ? "" : ",@PayeeBankAccountFK_1 = " + Utils.valNull(PayeeBankAccountFK_1.ToString(), true)) +
				((PayeeBankAccountFK_2 == null) ? "" : ",@PayeeBankAccountFK_2 = " + Utils.valNull(PayeeBankAccountFK_2.ToString(), true)) +
				((PaymentStartDate_1 == null) ? "" : ",@PaymentStartDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_1))) +
				((PaymentStartDate_2 == null) ? "" : ",@PaymentStartDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentStartDate_2))) +
				((PaymentEndDate_1 == null) ? "" : ",@PaymentEndDate_1 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_1))) +
				((PaymentEndDate_2 == null) ? "" : ",@PaymentEndDate_2 = " + Utils.valNull(Utils.ToDateString(PaymentEndDate_2))) +
				((ProcessingFeePercent_1 == null) ? "" : ",@ProcessingFeePercent_1 = " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeePercent_2 == null) ? "" : ",@ProcessingFeePercent_2 = " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeMinAmount_1 == null) ? "" : ",@ProcessingFeeMinAmount_1 = " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeMinAmount_2 == null) ? "" : ",@ProcessingFeeMinAmount_2 = " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeFixedAmount_1 == null) ? "" : ",@ProcessingFeeFixedAmount_1 = " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeFixedAmount_2 == null) ? "" : ",@ProcessingFeeFixedAmount_2 = " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeMaxAmount_1 == null) ? "" : ",@ProcessingFeeMaxAmount_1 = " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((ProcessingFeeMaxAmount_2 == null) ? "" : ",@ProcessingFeeMaxAmount_2 = " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((PayeeAmountPercent_1 == null) ? "" : ",@PayeeAmountPercent_1 = " + Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((PayeeAmountPercent_2 == null) ? "" : ",@PayeeAmountPercent_2 = " + Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((PayeeAmountFixed_1 == null) ? "" : ",@PayeeAmountFixed_1 = " + Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((PayeeAmountFixed_2 == null) ? "" : ",@PayeeAmountFixed_2 = " + Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
	}
}
