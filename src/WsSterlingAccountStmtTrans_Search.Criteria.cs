/*
 * Collects the filter values for a search over statement transaction rows and turns them into a
 * single request string. Each column has a _1 and a _2 property. MVC binds them from the search
 * form, and the data annotations check digits, lengths and formats. For numbers and dates, the _2
 * value must not be below its _1 partner. Search() then writes the SysDataSP value, two session
 * values and every criterion that is set into a brace-wrapped list of name:value pairs, skipping
 * the rest. With only EntryID_1 set to 7, the output is the three header pairs, then ",EntryID_1:"
 * plus valNull("7", true), then a closing brace.
 */
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
	#region Search Class

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsSterlingAccountStmtTrans_Search
	{
		/// <summary>
		/// Search name written as the first entry of every request from Search(); it starts as
		/// SearchProcs.MD_SearchBankStmtTrans. The Bind(Exclude) attribute on the class stops MVC
		/// model binding from setting it from posted values, so it changes only when code calls the
		/// SysDataSP setter.
		/// </summary>
		string _SysDataSP = SearchProcs.MD_SearchBankStmtTrans;
		//Field Declaration
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_1;
		/// <summary>
		/// Every criteria field is nullable or a reference type, so a fresh instance has all
		/// filters unset and Search() emits none of them. DebuggerBrowsable(Never) hides these
		/// backing fields from debugger variable windows, so the matching properties are what a
		/// maintainer sees when inspecting an instance.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _WsSterlingAccountStmtFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _RefNumber_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _TransactionDate_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _ValueDate_1;
		/// <summary>
		/// Amount and balance criteria use decimal, so a value such as 0.10 is held exactly;
		/// Search() prints it with the invariant culture.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _DrAmount_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _CrAmount_1;
		/// <summary>
		/// Holds at most one character, per the MaxLength(1) on DC_1.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _DC_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Remark_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _DrBalanceAfterTransaction_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _CrBalanceAfterTransaction_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankSortcode_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankAccountNumber_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyEmailCsv_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyPhoneCsv_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BankUniqueID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TransPartyBankAccountFK_1;
		/// <summary>
		/// The _2 fields mirror the _1 fields in name and type. For the numeric and date columns
		/// they hold the upper bound that GenericCompare checks against the matching _1 value.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _WsSterlingAccountStmtFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _RefNumber_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _TransactionDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _ValueDate_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _DrAmount_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _CrAmount_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _DC_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Remark_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _DrBalanceAfterTransaction_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<decimal> _CrBalanceAfterTransaction_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankSortcode_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyBankAccountNumber_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyEmailCsv_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _TransPartyPhoneCsv_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _BankUniqueID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<int> _TransPartyBankAccountFK_2;

		/// <summary>
		/// Sets nothing, so the criteria stay null and SysDataSP keeps its field initializer until
		/// binding or code assigns them.
		/// </summary>
		public WsSterlingAccountStmtTrans_Search()
		{
		}

		/// <summary>
		/// The digits-only pattern accepts "42" and rejects "-42", so a negative ID fails
		/// validation even though int? could store it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="WsSterlingAccountStmtFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> WsSterlingAccountStmtFK_1 { get => _WsSterlingAccountStmtFK_1; set => _WsSterlingAccountStmtFK_1 = value; }
		/// <summary>
		/// MaxLength(50) fails validation from the 51st character on; Search() sends this text only
		/// when it is not null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="RefNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string RefNumber_1 { get => _RefNumber_1; set => _RefNumber_1 = value; }
		/// <summary>
		/// The dd-MMM-yyyy format shows a two-digit day, an abbreviated month name and a four-digit
		/// year. ApplyFormatInEditMode puts the same text into edit inputs, so a posted form
		/// round-trips in that format. Search() does not use this format; it converts the date with
		/// ToDateString instead.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransactionDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public System.Nullable<System.DateTime> TransactionDate_1 { get => _TransactionDate_1; set => _TransactionDate_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public System.Nullable<System.DateTime> ValueDate_1 { get => _ValueDate_1; set => _ValueDate_1 = value; }
		/// <summary>
		/// Shown with two decimals, so 12.5 appears as "12.50" and 3 as "3.00". The stored decimal
		/// itself is not rounded by this attribute.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public System.Nullable<decimal> DrAmount_1 { get => _DrAmount_1; set => _DrAmount_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="CrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public System.Nullable<decimal> CrAmount_1 { get => _CrAmount_1; set => _CrAmount_1 = value; }
		/// <summary>
		/// DC takes a single character at most, so a two-letter entry fails validation.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DC")]
		[System.ComponentModel.DataAnnotations.MaxLength(1)]
		public string DC_1 { get => _DC_1; set => _DC_1 = value; }
		/// <summary>
		/// Remark text is capped at 150 characters and is sent by Search() whenever it is not null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Remark")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Remark_1 { get => _Remark_1; set => _Remark_1 = value; }
		/// <summary>
		/// Balance criteria share the two-decimal display rule of the amount fields.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DrBalanceAfterTransaction")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public System.Nullable<decimal> DrBalanceAfterTransaction_1 { get => _DrBalanceAfterTransaction_1; set => _DrBalanceAfterTransaction_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="CrBalanceAfterTransaction")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public System.Nullable<decimal> CrBalanceAfterTransaction_1 { get => _CrBalanceAfterTransaction_1; set => _CrBalanceAfterTransaction_1 = value; }
		/// <summary>
		/// Sort code and account number are kept as text, so leading zeros as in "012345" survive
		/// and the digits-only rule does not apply to them.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankSortcode_1 { get => _TransPartyBankSortcode_1; set => _TransPartyBankSortcode_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankAccountNumber_1 { get => _TransPartyBankAccountNumber_1; set => _TransPartyBankAccountNumber_1 = value; }
		/// <summary>
		/// The 800-character cap applies to the whole string, however many values it lists.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyEmailCsv_1 { get => _TransPartyEmailCsv_1; set => _TransPartyEmailCsv_1 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyPhoneCsv_1 { get => _TransPartyPhoneCsv_1; set => _TransPartyPhoneCsv_1 = value; }
		/// <summary>
		/// BankUniqueID allows up to 100 characters and, like the other text criteria, is sent only
		/// when not null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
		[System.ComponentModel.DataAnnotations.MaxLength(100)]
		public string BankUniqueID_1 { get => _BankUniqueID_1; set => _BankUniqueID_1 = value; }
		/// <summary>
		/// Digits-only, like EntryID_1; this is the last _1 value Search() writes before the _2 end
		/// of the same range.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> TransPartyBankAccountFK_1 { get => _TransPartyBankAccountFK_1; set => _TransPartyBankAccountFK_1 = value; }

		/// <summary>
		/// GenericCompare checks EntryID_2 against EntryID_1 with GreaterThanOrEqual. A start of 10
		/// and an end of 5 shows "End value must be greater than or equal to start value", while 10
		/// and 10 passes.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
		/// <summary>
		/// Same range rule as EntryID_2, checked against WsSterlingAccountStmtFK_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="WsSterlingAccountStmtFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsSterlingAccountStmtFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> WsSterlingAccountStmtFK_2 { get => _WsSterlingAccountStmtFK_2; set => _WsSterlingAccountStmtFK_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="RefNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string RefNumber_2 { get => _RefNumber_2; set => _RefNumber_2 = value; }
		/// <summary>
		/// Date range rule: an end TransactionDate earlier than TransactionDate_1 fails validation,
		/// and an equal date passes.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransactionDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "TransactionDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<System.DateTime> TransactionDate_2 { get => _TransactionDate_2; set => _TransactionDate_2 = value; }
		/// <summary>
		/// ValueDate has its own range rule, separate from TransactionDate, so the two date ranges
		/// are validated independently.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="ValueDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<System.DateTime> ValueDate_2 { get => _ValueDate_2; set => _ValueDate_2 = value; }
		/// <summary>
		/// Amount range rule: a start of 100.00 with an end of 99.99 fails, while 100.00 with
		/// 100.00 passes.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "DrAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<decimal> DrAmount_2 { get => _DrAmount_2; set => _DrAmount_2 = value; }
		/// <summary>
		/// CrAmount follows the same rule as DrAmount; the debit and credit ranges are never
		/// compared with each other.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="CrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "CrAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<decimal> CrAmount_2 { get => _CrAmount_2; set => _CrAmount_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="DC")]
		[System.ComponentModel.DataAnnotations.MaxLength(1)]
		public string DC_2 { get => _DC_2; set => _DC_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="Remark")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Remark_2 { get => _Remark_2; set => _Remark_2 = value; }
		/// <summary>
		/// Balance range rule, as for the amounts: the end must be at least the start.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="DrBalanceAfterTransaction")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "DrBalanceAfterTransaction_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<decimal> DrBalanceAfterTransaction_2 { get => _DrBalanceAfterTransaction_2; set => _DrBalanceAfterTransaction_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="CrBalanceAfterTransaction")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[GenericCompare(CompareToPropertyName = "CrBalanceAfterTransaction_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<decimal> CrBalanceAfterTransaction_2 { get => _CrBalanceAfterTransaction_2; set => _CrBalanceAfterTransaction_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankSortcode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankSortcode_2 { get => _TransPartyBankSortcode_2; set => _TransPartyBankSortcode_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string TransPartyBankAccountNumber_2 { get => _TransPartyBankAccountNumber_2; set => _TransPartyBankAccountNumber_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyEmailCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyEmailCsv_2 { get => _TransPartyEmailCsv_2; set => _TransPartyEmailCsv_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyPhoneCsv")]
		[System.ComponentModel.DataAnnotations.MaxLength(800)]
		public string TransPartyPhoneCsv_2 { get => _TransPartyPhoneCsv_2; set => _TransPartyPhoneCsv_2 = value; }
		[System.ComponentModel.DataAnnotations.Display(Name="BankUniqueID")]
		[System.ComponentModel.DataAnnotations.MaxLength(100)]
		public string BankUniqueID_2 { get => _BankUniqueID_2; set => _BankUniqueID_2 = value; }
		/// <summary>
		/// Range rule for TransPartyBankAccountFK; Search() writes both ends of this pair last,
		/// just before the closing brace.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name="TransPartyBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public System.Nullable<int> TransPartyBankAccountFK_2 { get => _TransPartyBankAccountFK_2; set => _TransPartyBankAccountFK_2 = value; }

		/// <summary>
		/// The setter is public but the getter is private, so outside code can replace the search
		/// name but cannot read it back. Search() reads it through the private getter.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				// No check is made here. A null value is concatenated by Search() as an empty
				// string, which gives SysDataSP:'' in the header.
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Builds SysData request string Search
		/// </summary>
		/// <returns>SysData request string</returns>
		public string Search()
		{
			// Each set criterion adds ",Name:value" in a fixed order that ends with
			// TransPartyBankAccountFK_2. Integers go through valNull(..., true), text through
			// valNull(..., false), and dates through ToDateString and then valNull. Decimals use
			// the invariant culture, so 1234.5 is written "1234.5" even where the current culture
			// writes "1234,5". Numbers and dates are skipped when HasValue is false, but text is
			// skipped only when null, so an empty RefNumber_1 still emits its key. The header
			// reads both session values with "0" as each lookup's second argument.
			return "request:{SysDataSP:\'"+this.SysDataSP+"\',UserEntryID:\'"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")+"\',SessionValue:\'"+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")+"\'"+((!EntryID_1.HasValue)?"":
			   ",EntryID_1:"+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))+((!EntryID_2.HasValue)?"":
			   ",EntryID_2:"+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))+((!WsSterlingAccountStmtFK_1.HasValue)?"":
			   ",WsSterlingAccountStmtFK_1:"+ErpWeb.Services.MyCode.Utils.valNull(WsSterlingAccountStmtFK_1.ToString(), true))+((!WsSterlingAccountStmtFK_2.HasValue)?"":
			   ",WsSterlingAccountStmtFK_2:"+ErpWeb.Services.MyCode.Utils.valNull(WsSterlingAccountStmtFK_2.ToString(), true))+((RefNumber_1==null)?"":
			   ",RefNumber_1:"+ErpWeb.Services.MyCode.Utils.valNull(RefNumber_1, false))+((!TransactionDate_1.HasValue)?"":
			   ",TransactionDate_1:"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_1)))+((!TransactionDate_2.HasValue)?"":
			   ",TransactionDate_2:"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransactionDate_2)))+((!ValueDate_1.HasValue)?"":
			   ",ValueDate_1:"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)))+((!ValueDate_2.HasValue)?"":
			   ",ValueDate_2:"+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)))+((!DrAmount_1.HasValue)?"":
			   ",DrAmount_1:"+ErpWeb.Services.MyCode.Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!DrAmount_2.HasValue)?"":
			   ",DrAmount_2:"+ErpWeb.Services.MyCode.Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!CrAmount_1.HasValue)?"":
			   ",CrAmount_1:"+ErpWeb.Services.MyCode.Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!CrAmount_2.HasValue)?"":
			   ",CrAmount_2:"+ErpWeb.Services.MyCode.Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((DC_1==null)?"":
			   ",DC_1:"+ErpWeb.Services.MyCode.Utils.valNull(DC_1, false))+((Remark_1==null)?"":
			   ",Remark_1:"+ErpWeb.Services.MyCode.Utils.valNull(Remark_1, false))+((!DrBalanceAfterTransaction_1.HasValue)?"":
			   ",DrBalanceAfterTransaction_1:"+ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!DrBalanceAfterTransaction_2.HasValue)?"":
			   ",DrBalanceAfterTransaction_2:"+ErpWeb.Services.MyCode.Utils.valNull(DrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!CrBalanceAfterTransaction_1.HasValue)?"":
			   ",CrBalanceAfterTransaction_1:"+ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((!CrBalanceAfterTransaction_2.HasValue)?"":
			   ",CrBalanceAfterTransaction_2:"+ErpWeb.Services.MyCode.Utils.valNull(CrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+((TransPartyBankSortcode_1==null)?"":
			   ",TransPartyBankSortcode_1:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankSortcode_1, false))+((TransPartyBankAccountNumber_1==null)?"":
			   ",TransPartyBankAccountNumber_1:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false))+((TransPartyEmailCsv_1==null)?"":
			   ",TransPartyEmailCsv_1:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyEmailCsv_1, false))+((TransPartyPhoneCsv_1==null)?"":
			   ",TransPartyPhoneCsv_1:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyPhoneCsv_1, false))+((BankUniqueID_1==null)?"":
			   ",BankUniqueID_1:"+ErpWeb.Services.MyCode.Utils.valNull(BankUniqueID_1, false))+((!TransPartyBankAccountFK_1.HasValue)?"":
			   ",TransPartyBankAccountFK_1:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))+((!TransPartyBankAccountFK_2.HasValue)?"":
			   ",TransPartyBankAccountFK_2:"+ErpWeb.Services.MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))+"}"; 
		}
	}

	#endregion 

}
