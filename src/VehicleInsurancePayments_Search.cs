/*
 * Collects search criteria for vehicle insurance payments and turns them into the text of a
 * stored-procedure call. Most criteria come in pairs: a field ending in _1 holds the low end of a
 * range, and its _2 twin holds the high end. Data-annotation attributes check format, length and
 * order when the model is validated. Search reads the current user and session from session state
 * and appends each criterion as a named parameter after the procedure name held in SysDataSP. The
 * result is only a string; running it is left to the caller.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleInsurancePayments_Search
	{
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "VehicleInsuranceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VehicleInsuranceFK_1 { get; set; }

		/// <summary>
		/// Dates are shown and edited as day, three-letter month and four-digit year. Search does
		/// not use this display format; it converts the value through Utils.ToDateString.
		/// </summary>
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get; set; }

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ValueDate_1 { get; set; }

		[Display(Name = "BankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BankAccountFK_1 { get; set; }

		/// <summary>
		/// Shown with two decimals, so 12.5 appears as 12.50. Search instead sends the raw value
		/// formatted with the invariant culture.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }

		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_1 { get; set; }

		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_1 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1 { get; set; }

		[Display(Name = "PaidBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaidBy_1 { get; set; }

		/// <summary>
		/// End of the entry ID range. GenericCompare checks it against EntryID_1 with
		/// greater-than-or-equal, so a range of 10 to 5 fails validation with the end-value
		/// message.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "VehicleInsuranceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleInsuranceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VehicleInsuranceFK_2 { get; set; }

		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2 { get; set; }

		[Display(Name = "ValueDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ValueDate_2 { get; set; }

		[Display(Name = "BankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BankAccountFK_2 { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 { get; set; }

		[Display(Name = "PaymentRef")]
		[MaxLength(50)]
		public string PaymentRef_2 { get; set; }

		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_2 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CurrencyFK_2 { get; set; }

		[Display(Name = "PaidBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PaidBy_2 { get; set; }

		/// <summary>
		/// Name of the procedure that Search calls. It defaults to the paging select for this table
		/// and changes only through the setter below.
		/// </summary>
		private string sysDataSPField = "HR.VehicleInsurancePaymentsSelectPaging";

		/// <summary>
		/// The Bind exclusion on the class keeps model binding from filling this property from a
		/// request. The private getter means only members of this class can read it.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return this.sysDataSPField;
			}
			set
			{
				this.sysDataSPField = value;
			}
		}

		/// <summary>
		/// Doubles each single quote so the value stays one literal inside the generated text; for
		/// example, O'Neil becomes O''Neil. Null passes through unchanged for valNull to handle.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public string Search()
		{
			return "exec " +
				this.SysDataSP +
				" " +
				"@pUserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
				"@pLoginSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
				"@pEntryID1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) + ", " +
				"@pEntryID2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) + ", " +
				"@pVehicleInsuranceFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleInsuranceFK_1.ToString(), true) + ", " +
				"@pVehicleInsuranceFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleInsuranceFK_2.ToString(), true) + ", " +
				"@pTransDate1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_1)) + ", " +
				"@pTransDate2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.TransDate_2)) + ", " +
				"@pValueDate1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ValueDate_1)) + ", " +
				"@pValueDate2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ValueDate_2)) + ", " +
				"@pBankAccountFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BankAccountFK_1.ToString(), true) + ", " +
				"@pBankAccountFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.BankAccountFK_2.ToString(), true) + ", " +
				"@pAmount1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
				"@pAmount2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", " +
				"@pPaymentRef = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(this.PaymentRef_1), false) + ", " +
				"@pReceiptRef = " + ErpWeb.Services.MyCode.Utils.valNull(SqlText(this.ReceiptRef_1), false) + ", " +
				"@pCurrencyFK1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true) + ", " +
				"@pCurrencyFK2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true) + ", " +
				"@pPaidBy1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PaidBy_1.ToString(), true) + ", " +
				"@pPaidBy2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PaidBy_2.ToString(), true);
		}
	}
}
