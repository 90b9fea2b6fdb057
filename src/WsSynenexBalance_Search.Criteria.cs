/*
 * Carries start and end filters for a balance search and turns the non-null ones into the text of
 * a T-SQL EXEC call for the procedure named by SysDataSP. Model binding writes each _1 property
 * into a plain private field and each _2 property into a matching _Max field. The validation
 * attributes check the values, and Search then reads the properties, not the fields, appending one
 * named parameter for each non-null filter it covers. Integers, dates, decimals and strings each
 * take their own formatting path before Utils.valNull.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsSynenexBalance_Search
{

			/// <summary>
			/// Hidden from debugger variable windows so only the public property shows. Backs
			/// EntryID_1, the start of the EntryID range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _EntryID;
			/// <summary>
			/// Backs WsNibssppApiFK_1. The same debugger hiding applies to every backing field
			/// below.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _WsNibssppApiFK;
			/// <summary>
			/// Backs ClientId_1. The 150-character limit is enforced on the property, not on this
			/// field.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _ClientId;
			/// <summary>
			/// Backs BankSortCode_1. It is held as a string, so leading zeros survive as typed.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _BankSortCode;
			/// <summary>
			/// Backs AccountNumber_1. It is a string for the same reason as the sort code.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _AccountNumber;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _AccountName;
			/// <summary>
			/// Backs BalanceDate_1. It stores a full DateTime even though the editor shows only the
			/// date part.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private DateTime? _BalanceDate;
			/// <summary>
			/// Backs DrAmount_1. A decimal keeps the exact value entered, which Search later writes
			/// with the invariant culture.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private decimal? _DrAmount;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _Status;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _Reason;
			/// <summary>
			/// Backs DateStamp_1, the start of the DateStamp range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private DateTime? _DateStamp;
			/// <summary>
			/// Backs CustomerBankAccountFK_1, an integer key filter.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _CustomerBankAccountFK;
			/// <summary>
			/// Backs CrAmount_1, the start of the CrAmount range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private decimal? _CrAmount;
			/// <summary>
			/// First of the _Max fields, each of which backs the matching _2 end-of-range property.
			/// EntryID_2 reads and writes this one.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _EntryID_Max;
			/// <summary>
			/// Backs WsNibssppApiFK_2.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _WsNibssppApiFK_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _ClientId_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _BankSortCode_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _AccountNumber_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _AccountName_Max;
			/// <summary>
			/// Backs BalanceDate_2, the end of the BalanceDate range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private DateTime? _BalanceDate_Max;
			/// <summary>
			/// Backs DrAmount_2, the end of the DrAmount range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private decimal? _DrAmount_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _Status_Max;
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private string _Reason_Max;
			/// <summary>
			/// Backs DateStamp_2.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private DateTime? _DateStamp_Max;
			/// <summary>
			/// Backs CustomerBankAccountFK_2.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private int? _CustomerBankAccountFK_Max;
			/// <summary>
			/// Backs CrAmount_2, the end of the CrAmount range.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			private decimal? _CrAmount_Max;
			/// <summary>
			/// Default procedure name that Search places after EXEC. It changes only through the
			/// SysDataSP setter.
			/// </summary>
			private string _SysDataSP = "WsSynenexBalance_Search";

	

		/// <summary>
		/// Start of the EntryID range, stored in _EntryID. The digits-only pattern runs on the
		/// value's string form, so -3 fails it and null passes.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _EntryID; } set { _EntryID = value; } }		

		/// <summary>
		/// Start of the WsNibssppApiFK range. Search sends it with valNull's true flag, as it does
		/// every integer here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "WsNibssppApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsNibssppApiFK_1 { get { return _WsNibssppApiFK; } set { _WsNibssppApiFK = value; } }		

		/// <summary>
		/// MaxLength rejects more than 150 characters and accepts null. Search passes a non-null
		/// value to Utils.valNull with no second argument.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "ClientId")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string ClientId_1 { get { return _ClientId; } set { _ClientId = value; } }		

		/// <summary>
		/// Kept as a string with a 50-character limit and sent only when non-null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "BankSortCode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string BankSortCode_1 { get { return _BankSortCode; } set { _BankSortCode = value; } }		

		/// <summary>
		/// Same 50-character string rule as the sort code.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string AccountNumber_1 { get { return _AccountNumber; } set { _AccountNumber = value; } }		

		/// <summary>
		/// 150-character limit, and sent only when non-null.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string AccountName_1 { get { return _AccountName; } set { _AccountName = value; } }		

		/// <summary>
		/// Start of the BalanceDate range, shown and edited as day, abbreviated month and
		/// four-digit year. Search passes it through Utils.ToDateString before valNull.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "BalanceDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BalanceDate_1 { get { return _BalanceDate; } set { _BalanceDate = value; } }		

		/// <summary>
		/// Start of the DrAmount range, shown with two decimals, so 12.5 displays as 12.50. Search
		/// sends the stored value as "12.5", not that display text.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "DrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrAmount_1 { get { return _DrAmount; } set { _DrAmount = value; } }		

		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Status_1 { get { return _Status; } set { _Status = value; } }		

		[System.ComponentModel.DataAnnotations.Display(Name = "Reason")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Reason_1 { get { return _Reason; } set { _Reason = value; } }		

		/// <summary>
		/// Start of the DateStamp range. It uses the same date display and ToDateString path as
		/// BalanceDate_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStamp")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateStamp_1 { get { return _DateStamp; } set { _DateStamp = value; } }		

		/// <summary>
		/// Start of the CustomerBankAccountFK range. It uses the digits-only rule like the other
		/// integer keys.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }		

		/// <summary>
		/// Start of the CrAmount range. It mirrors DrAmount_1 in its display and in the
		/// invariant-culture text that Search builds.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "CrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrAmount_1 { get { return _CrAmount; } set { _CrAmount = value; } }		

		/// <summary>
		/// End of the EntryID range, stored in _EntryID_Max. GenericCompare names EntryID_1 as a
		/// plain string with GreaterThanOrEqual, so renaming EntryID_1 means changing this string
		/// too; nothing checks it at compile time.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get { return _EntryID_Max; } set { _EntryID_Max = value; } }

		/// <summary>
		/// End of the WsNibssppApiFK range, configured against WsNibssppApiFK_1 by string name in
		/// the same way.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "WsNibssppApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsNibssppApiFK_2 { get { return _WsNibssppApiFK_Max; } set { _WsNibssppApiFK_Max = value; } }

		/// <summary>
		/// Stored in _ClientId_Max, with the same 150-character limit as the start value.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "ClientId")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string ClientId_2 { get { return _ClientId_Max; } set { _ClientId_Max = value; } }

		/// <summary>
		/// Stored in _BankSortCode_Max, with a 50-character limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "BankSortCode")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string BankSortCode_2 { get { return _BankSortCode_Max; } set { _BankSortCode_Max = value; } }

		/// <summary>
		/// Stored in _AccountNumber_Max, with a 50-character limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string AccountNumber_2 { get { return _AccountNumber_Max; } set { _AccountNumber_Max = value; } }

		/// <summary>
		/// Stored in _AccountName_Max, with a 150-character limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string AccountName_2 { get { return _AccountName_Max; } set { _AccountName_Max = value; } }

		/// <summary>
		/// End of the BalanceDate range, configured against BalanceDate_1 with GreaterThanOrEqual.
		/// It is sent as its own parameter, so leaving one end empty simply omits that parameter.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "BalanceDate")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "BalanceDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? BalanceDate_2 { get { return _BalanceDate_Max; } set { _BalanceDate_Max = value; } }

		/// <summary>
		/// End of the DrAmount range, configured against DrAmount_1. Search formats it exactly like
		/// the start.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "DrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrAmount_2 { get { return _DrAmount_Max; } set { _DrAmount_Max = value; } }

		/// <summary>
		/// Stored in _Status_Max, with a 50-character limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Status")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string Status_2 { get { return _Status_Max; } set { _Status_Max = value; } }

		/// <summary>
		/// Stored in _Reason_Max, with a 150-character limit.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "Reason")]
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		public string Reason_2 { get { return _Reason_Max; } set { _Reason_Max = value; } }

		/// <summary>
		/// End of the DateStamp range, compared to DateStamp_1 and sent after ToDateString.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStamp")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStamp_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateStamp_2 { get { return _DateStamp_Max; } set { _DateStamp_Max = value; } }

		/// <summary>
		/// End of the CustomerBankAccountFK range, configured against CustomerBankAccountFK_1.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerBankAccountFK_2 { get { return _CustomerBankAccountFK_Max; } set { _CustomerBankAccountFK_Max = value; } }

		/// <summary>
		/// End of the CrAmount range, configured against CrAmount_1 and sent with the invariant
		/// culture.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(Name = "CrAmount")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrAmount_2 { get { return _CrAmount_Max; } set { _CrAmount_Max = value; } }

		/// <summary>
		/// Readable only inside the class, where Search uses it. It is writable from outside, but
		/// the class-level Bind exclusion keeps request data from setting it.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set{ _SysDataSP=value;} } 

		/// <summary>
		/// Only returns the EXEC text. It reads the session for the user and session identifiers
		/// each time it is called, and a null test on an int? here is the same as !HasValue.
		/// </summary>
		public string Search()
		{
			// The verbatim strings put each parameter on its own line, which T-SQL treats as
			// whitespace. Every optional clause starts with its comma because @UserEntryID and
			// @SessionID always come first. Named parameters make the order free, but an omitted
			// parameter needs a default in the procedure. Decimals use the invariant culture, so
			// 1234.5 is written as "1234.5" even under a comma-decimal culture. Example: with only
			// DrAmount_1 = 10.25 set, one extra line "@DrAmount_1 = " follows with valNull's
			// result for "10.25" and true.
			return
			 "EXEC " + SysDataSP + @"
				@UserEntryID  = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
				@SessionID    = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +	
			@"" + ((EntryID_1 == null) ? "" : @",
				@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				((EntryID_2 == null) ? "" : @",
				@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + 
			((WsNibssppApiFK_1 == null) ? "" : @",
				@WsNibssppApiFK_1 = " + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) +
				((WsNibssppApiFK_2 == null) ? "" : @",
				@WsNibssppApiFK_2 = " + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) + 
			((ClientId_1 == null) ? "" : @",
				@ClientId_1 = " + Utils.valNull(ClientId_1)) +
			((BankSortCode_1 == null) ? "" : @",
				@BankSortCode_1 = " + Utils.valNull(BankSortCode_1)) +
			((AccountNumber_1 == null) ? "" : @",
				@AccountNumber_1 = " + Utils.valNull(AccountNumber_1)) +
			((AccountName_1 == null) ? "" : @",
				@AccountName_1 = " + Utils.valNull(AccountName_1)) +
			((BalanceDate_1 == null) ? "" : @",
				@BalanceDate_1 = " + Utils.valNull(Utils.ToDateString(BalanceDate_1))) +
				((BalanceDate_2 == null) ? "" : @",
				@BalanceDate_2 = " + Utils.valNull(Utils.ToDateString(BalanceDate_2))) + 
			((DrAmount_1 == null) ? "" : @",
				@DrAmount_1 = " + Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((DrAmount_2 == null) ? "" : @",
				@DrAmount_2 = " + Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
			((Status_1 == null) ? "" : @",
				@Status_1 = " + Utils.valNull(Status_1)) +
			((Reason_1 == null) ? "" : @",
				@Reason_1 = " + Utils.valNull(Reason_1)) +
			((DateStamp_1 == null) ? "" : @",
				@DateStamp_1 = " + Utils.valNull(Utils.ToDateString(DateStamp_1))) +
				((DateStamp_2 == null) ? "" : @",
				@DateStamp_2 = " + Utils.valNull(Utils.ToDateString(DateStamp_2))) + 
			((CustomerBankAccountFK_1 == null) ? "" : @",
				@CustomerBankAccountFK_1 = " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
				((CustomerBankAccountFK_2 == null) ? "" : @",
				@CustomerBankAccountFK_2 = " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) + 
			((CrAmount_1 == null) ? "" : @",
				@CrAmount_1 = " + Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
				((CrAmount_2 == null) ? "" : @",
				@CrAmount_2 = " + Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
		}
}
}
