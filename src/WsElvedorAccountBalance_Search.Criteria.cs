/*
 * Holds start and end search criteria for account-balance records and turns the filled-in values
 * into one stored-procedure command string. MVC model binding fills the _1 (start) and _2 (end)
 * properties from a search form, and data annotations validate them. Search then reads those
 * properties together with the current session's user and session identifiers. Each criterion that
 * has a value adds one named parameter and an empty one adds nothing, so the procedure receives
 * only what the user entered.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsElvedorAccountBalance_Search
	{
		/// <summary>
		/// Leaves every criterion null, so a fresh instance makes Search emit only the user and
		/// session parameters.
		/// </summary>
		public WsElvedorAccountBalance_Search()
		{
		}
		/// <summary>
		/// The digit-only pattern rejects a negative entry such as -5, while a null value passes
		/// validation and simply adds no parameter.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get; set;}
		[Display(Name = "WsElvedorApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsElvedorApiFK_1 {get; set;}
		/// <summary>
		/// Text criteria are capped by MaxLength, so a 51-character BatchId fails validation before
		/// Search is reached.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "BatchId")]
		public string BatchId_1 {get; set;}
		[MaxLength(50)]
		[Display(Name = "CustomerId")]
		public string CustomerId_1 {get; set;}
		[MaxLength(50)]
		[Display(Name = "Username")]
		public string Username_1 {get; set;}
		[MaxLength(50)]
		[Display(Name = "Password")]
		public string Password_1 {get; set;}
		[MaxLength(50)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_1 {get; set;}
		[MaxLength(250)]
		[Display(Name = "Hash")]
		public string Hash_1 {get; set;}
		[MaxLength(10)]
		[Display(Name = "Responsecode")]
		public string Responsecode_1 {get; set;}
		[MaxLength(250)]
		[Display(Name = "Responsedesc")]
		public string Responsedesc_1 {get; set;}
		[Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SenderFK_1 {get; set;}
		/// <summary>
		/// Currency fields display with two decimals, so 12.5 appears as 12.50, and
		/// ApplyFormatInEditMode keeps that format inside edit boxes too.
		/// </summary>
		[Display(Name = "DrLedgerBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrLedgerBal_1 {get; set;}
		[Display(Name = "CrLedgerBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrLedgerBal_1 {get; set;}
		[MaxLength(10)]
		[Display(Name = "Ccy")]
		public string Ccy_1 {get; set;}
		/// <summary>
		/// Dates show as a two-digit day, an abbreviated month name and a four-digit year, both
		/// when displayed and when edited.
		/// </summary>
		[Display(Name = "BalDate")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BalDate_1 {get; set;}
		[Display(Name = "DrAvailBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrAvailBal_1 {get; set;}
		[Display(Name = "CrAvailBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrAvailBal_1 {get; set;}
		/// <summary>
		/// Each numeric or date end value carries a GenericCompare rule set to GreaterThanOrEqual
		/// against its _1 partner, with the end-before-start message.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get; set;}
		[Display(Name = "WsElvedorApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsElvedorApiFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsElvedorApiFK_2 {get; set;}
		/// <summary>
		/// Text end values like this one are bound and length-checked, but Search reads only the _1
		/// text values, so these never reach the procedure.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "BatchId")]
		public string BatchId_2 {get; set;}
		[MaxLength(50)]
		[Display(Name = "CustomerId")]
		public string CustomerId_2 {get; set;}
		[MaxLength(50)]
		[Display(Name = "Username")]
		public string Username_2 {get; set;}
		[MaxLength(50)]
		[Display(Name = "Password")]
		public string Password_2 {get; set;}
		[MaxLength(50)]
		[Display(Name = "AccountNumber")]
		public string AccountNumber_2 {get; set;}
		[MaxLength(250)]
		[Display(Name = "Hash")]
		public string Hash_2 {get; set;}
		[MaxLength(10)]
		[Display(Name = "Responsecode")]
		public string Responsecode_2 {get; set;}
		[MaxLength(250)]
		[Display(Name = "Responsedesc")]
		public string Responsedesc_2 {get; set;}
		[Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? SenderFK_2 {get; set;}
		/// <summary>
		/// The partner property is named by a string, so renaming DrLedgerBal_1 or this property
		/// means updating CompareToPropertyName by hand.
		/// </summary>
		[Display(Name = "DrLedgerBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrLedgerBal_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrLedgerBal_2 {get; set;}
		[Display(Name = "CrLedgerBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrLedgerBal_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrLedgerBal_2 {get; set;}
		[MaxLength(10)]
		[Display(Name = "Ccy")]
		public string Ccy_2 {get; set;}
		[Display(Name = "BalDate")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BalDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? BalDate_2 {get; set;}
		[Display(Name = "DrAvailBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrAvailBal_2 {get; set;}
		[Display(Name = "CrAvailBal")]
		[DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CrAvailBal_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrAvailBal_2 {get; set;}
		/// <summary>
		/// Default procedure name, placed right after Exec in the command; a caller can replace it
		/// before calling Search.
		/// </summary>
		string _SysDataSP = "elvedor_accountbalance_search";
		/// <summary>
		/// The getter is private, so outside code can set the name but only Search reads it, and
		/// the class-level Bind Exclude stops form posts from setting it.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public string Search()
		{
            // Integers and decimals go through valNull with true and text goes through it with
            // false. Decimals are first formatted with the invariant culture, so 1234.5 becomes
            // "1234.5" with a dot even under a comma-decimal culture. Dates pass through
            // ToDateString before valNull.
            string s = " Exec " + SysDataSP +
					" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(  Sessions.UserEntryID, "" ) +
					" ,@SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(  Sessions.SessionID, "" ) +
					(EntryID_1 == null?"":" ,@EntryID_Start=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
					(EntryID_2 == null?"":" ,@EntryID_End=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
					(WsElvedorApiFK_1 == null?"":" ,@WsElvedorApiFK_Start=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) +
					(WsElvedorApiFK_2 == null?"":" ,@WsElvedorApiFK_End=" + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) +
					(BatchId_1 == null?"":" ,@BatchId_Start=" + ErpWeb.Services.MyCode.Utils.valNull(BatchId_1, false)) +
					(CustomerId_1 == null?"":" ,@CustomerId_Start=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1, false)) +
					(Username_1 == null?"":" ,@Username_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Username_1, false)) +
					(Password_1 == null?"":" ,@Password_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Password_1, false)) +
					(AccountNumber_1 == null?"":" ,@AccountNumber_Start=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) +
					(Hash_1 == null?"":" ,@Hash_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) +
					(Responsecode_1 == null?"":" ,@Responsecode_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) +
					(Responsedesc_1 == null?"":" ,@Responsedesc_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) +
					(SenderFK_1 == null?"":" ,@SenderFK_Start=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) +
					(SenderFK_2 == null?"":" ,@SenderFK_End=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) +
					(DrLedgerBal_1 == null?"":" ,@DrLedgerBal_Start=" + ErpWeb.Services.MyCode.Utils.valNull(DrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(DrLedgerBal_2 == null?"":" ,@DrLedgerBal_End=" + ErpWeb.Services.MyCode.Utils.valNull(DrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(CrLedgerBal_1 == null?"":" ,@CrLedgerBal_Start=" + ErpWeb.Services.MyCode.Utils.valNull(CrLedgerBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(CrLedgerBal_2 == null?"":" ,@CrLedgerBal_End=" + ErpWeb.Services.MyCode.Utils.valNull(CrLedgerBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(Ccy_1 == null?"":" ,@Ccy_Start=" + ErpWeb.Services.MyCode.Utils.valNull(Ccy_1, false)) +
					(BalDate_1 == null?"":" ,@BalDate_Start=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalDate_1))) +
					(BalDate_2 == null?"":" ,@BalDate_End=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.BalDate_2))) +
					(DrAvailBal_1 == null?"":" ,@DrAvailBal_Start=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(DrAvailBal_2 == null?"":" ,@DrAvailBal_End=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(CrAvailBal_1 == null?"":" ,@CrAvailBal_Start=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
					(CrAvailBal_2 == null?"":" ,@CrAvailBal_End=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailBal_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) ;
			// No database call happens here; the caller receives the command text and runs it.
			return s;
		}
    }
}
