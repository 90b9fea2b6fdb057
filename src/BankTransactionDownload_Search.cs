/*
 * Holds the criteria of a bank transaction download search form and turns them into one command
 * string: a stored procedure name followed by named arguments. Most criteria come in pairs, where
 * the _1 property is the start of a range and the _2 property is the end, with each end declared
 * with GenericCompare against its start. Once MVC binds the posted values and validates them,
 * Search reads the procedure name held in the class and two session values, then appends one
 * argument for each bound that was filled in.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding leaves SysDataSP out, so a posted form field with that name cannot replace the
	/// procedure name; only code that assigns the property can.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BankTransactionDownload_Search
	{
		/// <summary>
		/// Every new instance starts with Utils.SysDataSP here, and Search puts this value at the
		/// head of the command string.
		/// </summary>
		string _SysDataSP = Utils.SysDataSP;

		/// <summary>
		/// Start of the EntryID range; when it is null, no lower bound is sent to the procedure.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		/// <summary>
		/// Like the other integer criteria, it carries a digits-only pattern and stays null when
		/// left empty, which means the argument is omitted.
		/// </summary>
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }

		/// <summary>
		/// Date bounds display and edit using the dd-MMM-yyyy pattern, which has a day number, an
		/// abbreviated month name and a four-digit year.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		public DateTime? TransDate_1 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ValueDate")]
		public DateTime? ValueDate_1 { get; set; }

		/// <summary>
		/// Amount bounds display and edit with exactly two decimals, so an entered 12.5 shows as
		/// 12.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "DebitAmount")]
		public decimal? DebitAmount_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CreditAmount")]
		public decimal? CreditAmount_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "DebitBalance")]
		public decimal? DebitBalance_1 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CreditBalance")]
		public decimal? CreditBalance_1 { get; set; }

		/// <summary>
		/// Text criteria are capped by MaxLength: the narration allows 500 characters, notes allow
		/// 250, and the reference and bank ID allow 100.
		/// </summary>
		[Display(Name = "BankNarration")]
		[MaxLength(500)]
		public string BankNarration_1 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DownloadDate")]
		public DateTime? DownloadDate_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		[Display(Name = "TransReference")]
		[MaxLength(100)]
		public string TransReference_1 { get; set; }

		[Display(Name = "BankUniqueID")]
		[MaxLength(100)]
		public string BankUniqueID_1 { get; set; }

		[Display(Name = "TransPartyBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TransPartyBankAccountFK_1 { get; set; }

		/// <summary>
		/// End of the EntryID range. GenericCompare is set so that it must be greater than or equal
		/// to EntryID_1, with the message shown. A null end leaves the range open at the top.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "CustomerBankAccountFK")]
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_2 { get; set; }

		/// <summary>
		/// A date end is declared to be on or after TransDate_1, so if the start comes after the
		/// end, validation fails before Search is reached.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? TransDate_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ValueDate")]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ValueDate_2 { get; set; }

		/// <summary>
		/// Amount ends use the same greater-than-or-equal rule against their start, for example
		/// DebitAmount_1 = 50 with DebitAmount_2 = 20 is rejected.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "DebitAmount")]
		[GenericCompare(CompareToPropertyName = "DebitAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DebitAmount_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CreditAmount")]
		[GenericCompare(CompareToPropertyName = "CreditAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CreditAmount_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "DebitBalance")]
		[GenericCompare(CompareToPropertyName = "DebitBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DebitBalance_2 { get; set; }

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CreditBalance")]
		[GenericCompare(CompareToPropertyName = "CreditBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CreditBalance_2 { get; set; }

		[Display(Name = "BankNarration")]
		[MaxLength(500)]
		public string BankNarration_2 { get; set; }

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DownloadDate")]
		[GenericCompare(CompareToPropertyName = "DownloadDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DownloadDate_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		[Display(Name = "TransReference")]
		[MaxLength(100)]
		public string TransReference_2 { get; set; }

		[Display(Name = "BankUniqueID")]
		[MaxLength(100)]
		public string BankUniqueID_2 { get; set; }

		[Display(Name = "TransPartyBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? TransPartyBankAccountFK_2 { get; set; }

		/// <summary>
		/// The getter is private, so outside code can assign a procedure name but cannot read it
		/// back; Search uses the backing field directly.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Only returns text; nothing in this method opens a connection or runs the command.
		/// </summary>
		public string Search()
		{
			// The user entry ID and session ID are always written first, with no leading comma,
			// and are read through Utils.GetSessionValue each time Search is called. Every later
			// argument starts with ", " and is skipped entirely when its property is null, so the
			// list stays comma-separated for any mix of bounds. Numbers are turned into text with
			// ToString and passed to valNull with true. Dates go through Utils.ToDateString and
			// then valNull with no argument, and text goes to valNull with false. For example, if
			// only EntryID_1 = 5 and DebitAmount_2 = 100 are set, the text ends with ", @EntryID_1
			// = " followed by valNull applied to "5", then ", @DebitAmount_2 = " followed by
			// valNull applied to "100".
			return _SysDataSP +
						" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
						", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
						(EntryID_1 == null ? "" : ", @EntryID_1 = " + EntryID_1.ToString().valNull(true)) +
						(EntryID_2 == null ? "" : ", @EntryID_2 = " + EntryID_2.ToString().valNull(true)) +
						(CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + CustomerBankAccountFK_1.ToString().valNull(true)) +
						(CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + CustomerBankAccountFK_2.ToString().valNull(true)) +
						(TransDate_1 == null ? "" : ", @TransDate_1 = " + Utils.ToDateString(TransDate_1).valNull()) +
						(TransDate_2 == null ? "" : ", @TransDate_2 = " + Utils.ToDateString(TransDate_2).valNull()) +
						(ValueDate_1 == null ? "" : ", @ValueDate_1 = " + Utils.ToDateString(ValueDate_1).valNull()) +
						(ValueDate_2 == null ? "" : ", @ValueDate_2 = " + Utils.ToDateString(ValueDate_2).valNull()) +
						(DebitAmount_1 == null ? "" : ", @DebitAmount_1 = " + DebitAmount_1.ToString().valNull(true)) +
						(DebitAmount_2 == null ? "" : ", @DebitAmount_2 = " + DebitAmount_2.ToString().valNull(true)) +
						(CreditAmount_1 == null ? "" : ", @CreditAmount_1 = " + CreditAmount_1.ToString().valNull(true)) +
						(CreditAmount_2 == null ? "" : ", @CreditAmount_2 = " + CreditAmount_2.ToString().valNull(true)) +
						(DebitBalance_1 == null ? "" : ", @DebitBalance_1 = " + DebitBalance_1.ToString().valNull(true)) +
						(DebitBalance_2 == null ? "" : ", @DebitBalance_2 = " + DebitBalance_2.ToString().valNull(true)) +
						(CreditBalance_1 == null ? "" : ", @CreditBalance_1 = " + CreditBalance_1.ToString().valNull(true)) +
						(CreditBalance_2 == null ? "" : ", @CreditBalance_2 = " + CreditBalance_2.ToString().valNull(true)) +
						(BankNarration_1 == null ? "" : ", @BankNarration_1 = " + BankNarration_1.valNull(false)) +
						(DownloadDate_1 == null ? "" : ", @DownloadDate_1 = " + Utils.ToDateString(DownloadDate_1).valNull()) +
						(DownloadDate_2 == null ? "" : ", @DownloadDate_2 = " + Utils.ToDateString(DownloadDate_2).valNull()) +
						(Notes_1 == null ? "" : ", @Notes_1 = " + Notes_1.valNull(false)) +
						(TransReference_1 == null ? "" : ", @TransReference_1 = " + TransReference_1.valNull(false)) +
						(BankUniqueID_1 == null ? "" : ", @BankUniqueID_1 = " + BankUniqueID_1.valNull(false)) +
						(TransPartyBankAccountFK_1 == null ? "" : ", @TransPartyBankAccountFK_1 = " + TransPartyBankAccountFK_1.ToString().valNull(true)) +
						(TransPartyBankAccountFK_2 == null ? "" : ", @TransPartyBankAccountFK_2 = " + TransPartyBankAccountFK_2.ToString().valNull(true));
		}
	}
}
