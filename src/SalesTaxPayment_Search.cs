/*
 * Holds sales tax payment search criteria, where each field has a single or start value (_1) and a
 * range end (_2), and turns them into one text command that runs a stored procedure. SysDataSP is
 * left out of MVC model binding, so a posted form cannot change the procedure name. Search reads
 * the session user and session ID, then the criteria, and formats them all into one Exec string
 * whose first argument is always 1.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{       
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SalesTaxPayment_Search
	{
		//Single
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[Display(Name = "VatFilingFK")]
		[RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
		public int? VatFilingFK_1 { get; set; }
		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? AmountPaid_1 { get; set; }
		[Display(Name = "PaymentDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PaymentDate_1 { get; set; }
		[Display(Name = "PaymentRef")]
		[MaxLength(150)]
		public string PaymentRef_1 { get; set; }
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_1 { get; set; }
		//Range
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// The range ends carry GenericCompare against their _1 start with GreaterThanOrEqual, so
		/// VatFilingFK_1 of 5 with VatFilingFK_2 of 3 fails validation with the end-value message.
		/// </summary>
		[Display(Name = "VatFilingFK")]
		[RegularExpression(@"^\d+$",
        ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VatFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? VatFilingFK_2 { get; set; }
		[Display(Name = "AmountPaid")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? AmountPaid_2 { get; set; }
		[Display(Name = "PaymentDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "PaymentDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? PaymentDate_2 { get; set; }
		[Display(Name = "PaymentRef")]
		[MaxLength(150)]
		public string PaymentRef_2 { get; set; }
		[Display(Name = "ReceiptRef")]
		[MaxLength(50)]
		public string ReceiptRef_2 { get; set; }

		
		private string _SysDataSP = @"spSalesTaxPayment";
		/// <summary>
		/// The getter is private, so code outside the class can set the procedure name but only
		/// Search reads it.
		/// </summary>
		public string SysDataSP{ private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
		{
			// The placeholders run in order: procedure name, user ID, quoted session ID, then
			// start and end for EntryID, VatFilingFK, AmountPaid and PaymentDate, and last the two
			// references inside single quotes. Amounts use the invariant culture, so 12.5 is
			// written as 12.5 whatever the current culture's decimal separator. A null amount
			// becomes an empty string before valNull.
			return System.String.Format(@"Exec {0} 1,{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},'{11}','{12}'", SysDataSP
			,MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
			,MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
			,MyCode.Utils.valNull(EntryID_1.ToString(), true)
			,MyCode.Utils.valNull(EntryID_2.ToString(), true)
			,MyCode.Utils.valNull(VatFilingFK_1.ToString(), true)
			,MyCode.Utils.valNull(VatFilingFK_2.ToString(), true)
			,MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
			,MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
			,MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_1))
			,MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentDate_2))
			,EscapeLiteral(PaymentRef_1)
			,EscapeLiteral(ReceiptRef_1)
			);
		}
		private static string EscapeLiteral(object value)
		{
			// Each single quote is doubled so the value stays inside its quoted literal, for
			// example O'Neil becomes O''Neil. Convert.ToString turns a null value into an empty
			// string, which gives ''.
			return System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture).Replace("'", "''");
		}
	}
}
