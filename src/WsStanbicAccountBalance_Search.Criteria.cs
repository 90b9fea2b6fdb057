/*
 * Holds filter values for searching account-balance request rows and renders them as a T-SQL EXEC
 * statement. Each column has a _1 and a _2 property over a backing field. The numeric, date and
 * balance columns put GenericCompare on their _2 member against the _1 partner, while text and
 * flag columns carry only display and length rules. MVC validates these annotations on posted
 * input, and the Bind attribute keeps SysDataSP out of binding. Search then joins the procedure
 * name, the user and session arguments and one named argument for each filter that has a value,
 * and returns the text for a caller to execute.
 */
using System.Globalization;
using System;
using System.Web;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsStanbicAccountBalance_Search
    {
        /// <summary>
        /// Every backing field starts null, so a new instance makes Search produce only the
        /// procedure name and the two session arguments.
        /// </summary>
        public WsStanbicAccountBalance_Search()
        {
        }
		
		/// <summary>
		/// Backing fields have no access modifier and are therefore private; only their paired
		/// properties touch them.
		/// </summary>
		System.Int32? _EntryID_1;
        /// <summary>
        /// RegularExpression validates the text form of the number, so 0 and 15 pass but -15 fails
        /// on the minus sign.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        System.Int32? _WsStanbicApiFK_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "WsStanbicApiFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? WsStanbicApiFK_1
        {
            get { return _WsStanbicApiFK_1; }
            set { _WsStanbicApiFK_1 = value; }
        }

        System.Int32? _CustomerBankAccountFK_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CustomerBankAccountFK_1
        {
            get { return _CustomerBankAccountFK_1; }
            set { _CustomerBankAccountFK_1 = value; }
        }

        /// <summary>
        /// MaxLength(50) fails validation for longer strings. An empty string is not null, so
        /// Search still sends it as an argument.
        /// </summary>
        System.String _AccountNumber_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String AccountNumber_1
        {
            get { return _AccountNumber_1; }
            set { _AccountNumber_1 = value; }
        }

        /// <summary>
        /// Displayed and edited as day, abbreviated month name and four-digit year; Search passes
        /// the value through Utils.ToDateString before Utils.valNull.
        /// </summary>
        System.DateTime? _RequestDate_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "RequestDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime? RequestDate_1
        {
            get { return _RequestDate_1; }
            set { _RequestDate_1 = value; }
        }

        /// <summary>
        /// Reference text filter capped at 50 characters; Search sends it through Utils.valNull
        /// with false, like the other strings.
        /// </summary>
        System.String _ModuleTranReferenceId_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ModuleTranReferenceId")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String ModuleTranReferenceId_1
        {
            get { return _ModuleTranReferenceId_1; }
            set { _ModuleTranReferenceId_1 = value; }
        }

        /// <summary>
        /// Nullable flag: null means the filter is absent, while both true and false are sent.
        /// bool.ToString gives True or False, and that is the text Utils.valNull receives.
        /// </summary>
        System.Boolean? _ShowDetailedBalances_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ShowDetailedBalances")]
        public System.Boolean? ShowDetailedBalances_1
        {
            get { return _ShowDetailedBalances_1; }
            set { _ShowDetailedBalances_1 = value; }
        }

        System.String _ResponseCode_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.String ResponseCode_1
        {
            get { return _ResponseCode_1; }
            set { _ResponseCode_1 = value; }
        }

        System.String _ResponseStatus_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseStatus")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String ResponseStatus_1
        {
            get { return _ResponseStatus_1; }
            set { _ResponseStatus_1 = value; }
        }

        System.String _ResponseDescription_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseDescription")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public System.String ResponseDescription_1
        {
            get { return _ResponseDescription_1; }
            set { _ResponseDescription_1 = value; }
        }

        /// <summary>
        /// SinkTransactionRef is capped at 20 characters; validation fails on the twenty-first.
        /// </summary>
        System.String _SinkTransactionRef_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "SinkTransactionRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.String SinkTransactionRef_1
        {
            get { return _SinkTransactionRef_1; }
            set { _SinkTransactionRef_1 = value; }
        }

        /// <summary>
        /// Balance shown with two decimals, so 250 appears as 250.00; Search writes it with the
        /// invariant culture.
        /// </summary>
        System.Decimal? _DrAvailableBalance_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "DrAvailableBalance")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Decimal? DrAvailableBalance_1
        {
            get { return _DrAvailableBalance_1; }
            set { _DrAvailableBalance_1 = value; }
        }

        /// <summary>
        /// AccountStatus allows at most 5 characters, the shortest cap in the class.
        /// </summary>
        System.String _AccountStatus_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountStatus")]
        [System.ComponentModel.DataAnnotations.MaxLength(5)]
        public System.String AccountStatus_1
        {
            get { return _AccountStatus_1; }
            set { _AccountStatus_1 = value; }
        }

        System.String _CurrencyCode_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.String CurrencyCode_1
        {
            get { return _CurrencyCode_1; }
            set { _CurrencyCode_1 = value; }
        }

        /// <summary>
        /// Credit-side balance, formatted like DrAvailableBalance_1 with two decimals in display
        /// and edit.
        /// </summary>
        System.Decimal? _CrAvailableBalance_1;
        [System.ComponentModel.DataAnnotations.Display(Name = "CrAvailableBalance")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Decimal? CrAvailableBalance_1
        {
            get { return _CrAvailableBalance_1; }
            set { _CrAvailableBalance_1 = value; }
        }

        /// <summary>
        /// Upper EntryID bound; GenericCompare names EntryID_1 with GreaterThanOrEqual, and its
        /// message asks for an end value no lower than the start.
        /// </summary>
        System.Int32? _EntryID_2;
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public System.Int32? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        System.Int32? _WsStanbicApiFK_2;
        [GenericCompare(CompareToPropertyName = "WsStanbicApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "WsStanbicApiFK")]
        public System.Int32? WsStanbicApiFK_2
        {
            get { return _WsStanbicApiFK_2; }
            set { _WsStanbicApiFK_2 = value; }
        }

        /// <summary>
        /// Upper CustomerBankAccountFK bound, compared with CustomerBankAccountFK_1 by
        /// GreaterThanOrEqual.
        /// </summary>
        System.Int32? _CustomerBankAccountFK_2;
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
        public System.Int32? CustomerBankAccountFK_2
        {
            get { return _CustomerBankAccountFK_2; }
            set { _CustomerBankAccountFK_2 = value; }
        }

        System.String _AccountNumber_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String AccountNumber_2
        {
            get { return _AccountNumber_2; }
            set { _AccountNumber_2 = value; }
        }

        /// <summary>
        /// Upper request-date bound, paired with RequestDate_1 through the same GreaterThanOrEqual
        /// compare.
        /// </summary>
        System.DateTime? _RequestDate_2;
        [GenericCompare(CompareToPropertyName = "RequestDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.Display(Name = "RequestDate")]
        public System.DateTime? RequestDate_2
        {
            get { return _RequestDate_2; }
            set { _RequestDate_2 = value; }
        }

        System.String _ModuleTranReferenceId_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ModuleTranReferenceId")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String ModuleTranReferenceId_2
        {
            get { return _ModuleTranReferenceId_2; }
            set { _ModuleTranReferenceId_2 = value; }
        }

        /// <summary>
        /// Unlike the numeric, date and balance pairs, this flag pair carries no GenericCompare or
        /// regex attribute.
        /// </summary>
        System.Boolean? _ShowDetailedBalances_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ShowDetailedBalances")]
        public System.Boolean? ShowDetailedBalances_2
        {
            get { return _ShowDetailedBalances_2; }
            set { _ShowDetailedBalances_2 = value; }
        }

        System.String _ResponseCode_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.String ResponseCode_2
        {
            get { return _ResponseCode_2; }
            set { _ResponseCode_2 = value; }
        }

        System.String _ResponseStatus_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseStatus")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public System.String ResponseStatus_2
        {
            get { return _ResponseStatus_2; }
            set { _ResponseStatus_2 = value; }
        }

        System.String _ResponseDescription_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ResponseDescription")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public System.String ResponseDescription_2
        {
            get { return _ResponseDescription_2; }
            set { _ResponseDescription_2 = value; }
        }

        System.String _SinkTransactionRef_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "SinkTransactionRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.String SinkTransactionRef_2
        {
            get { return _SinkTransactionRef_2; }
            set { _SinkTransactionRef_2 = value; }
        }

        /// <summary>
        /// Upper debit balance bound, compared with DrAvailableBalance_1 by GreaterThanOrEqual;
        /// display and edit use two decimals.
        /// </summary>
        System.Decimal? _DrAvailableBalance_2;
        [GenericCompare(CompareToPropertyName = "DrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.Display(Name = "DrAvailableBalance")]
        public System.Decimal? DrAvailableBalance_2
        {
            get { return _DrAvailableBalance_2; }
            set { _DrAvailableBalance_2 = value; }
        }

        System.String _AccountStatus_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "AccountStatus")]
        [System.ComponentModel.DataAnnotations.MaxLength(5)]
        public System.String AccountStatus_2
        {
            get { return _AccountStatus_2; }
            set { _AccountStatus_2 = value; }
        }

        System.String _CurrencyCode_2;
        [System.ComponentModel.DataAnnotations.Display(Name = "CurrencyCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(20)]
        public System.String CurrencyCode_2
        {
            get { return _CurrencyCode_2; }
            set { _CurrencyCode_2 = value; }
        }

        /// <summary>
        /// Upper credit balance bound, compared with CrAvailableBalance_1 by GreaterThanOrEqual,
        /// with the same two-decimal format.
        /// </summary>
        System.Decimal? _CrAvailableBalance_2;
        [GenericCompare(CompareToPropertyName = "CrAvailableBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency), System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), System.ComponentModel.DataAnnotations.Display(Name = "CrAvailableBalance")]
        public System.Decimal? CrAvailableBalance_2
        {
            get { return _CrAvailableBalance_2; }
            set { _CrAvailableBalance_2 = value; }
        }

        /// <summary>
        /// Default procedure name; because of Bind(Exclude), only code and not posted form fields
        /// can replace it.
        /// </summary>
        string _sysDataSP = "SpSysData_WsStanbicAccountBalance";
        /// <summary>
        /// The getter is private, so outside code can only set the name and Search is what reads it
        /// back.
        /// </summary>
        public string SysDataSP
        {
            set { this._sysDataSP = value; }
            private get { return this._sysDataSP; }
        }

        public string Search()
        {
			// The session ID is wrapped in literal single quotes here, and the arguments are named
			// @EntryUserId and @UserSessionId. Balances use CultureInfo.InvariantCulture, so
			// 1500.75 is written with a dot on every server culture; a decimal comma would split
			// into an extra argument. Integers and flags pass true to Utils.valNull, strings pass
			// false, and dates go through Utils.ToDateString first.
			string sSelectStatement = "EXEC " + SysDataSP + "  @EntryUserId=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
											 + ", @UserSessionId=\'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
											 + (EntryID_1.HasValue ?  ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
											 + (EntryID_2.HasValue ?  ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
											 + (WsStanbicApiFK_1.HasValue ?  ", @WsStanbicApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsStanbicApiFK_1.ToString(), true) : "")
											 + (WsStanbicApiFK_2.HasValue ?  ", @WsStanbicApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsStanbicApiFK_2.ToString(), true) : "")
											 + (CustomerBankAccountFK_1.HasValue ?  ", @CustomerBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
											 + (CustomerBankAccountFK_2.HasValue ?  ", @CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
											 + (AccountNumber_1 != null ? ", @AccountNumber_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false) : "")
											 + (RequestDate_1.HasValue ?  ", @RequestDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_1)) : "")
											 + (RequestDate_2.HasValue ?  ", @RequestDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(RequestDate_2)) : "")
											 + (ModuleTranReferenceId_1 != null ? ", @ModuleTranReferenceId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ModuleTranReferenceId_1, false) : "")
											 + (ShowDetailedBalances_1.HasValue ?  ", @ShowDetailedBalances_1=" + ErpWeb.Services.MyCode.Utils.valNull(ShowDetailedBalances_1.ToString(), true) : "")
											 + (ResponseCode_1 != null ? ", @ResponseCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1, false) : "")
											 + (ResponseStatus_1 != null ? ", @ResponseStatus_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseStatus_1, false) : "")
											 + (ResponseDescription_1 != null ? ", @ResponseDescription_1=" + ErpWeb.Services.MyCode.Utils.valNull(ResponseDescription_1, false) : "")
											 + (SinkTransactionRef_1 != null ? ", @SinkTransactionRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(SinkTransactionRef_1, false) : "")
											 + (DrAvailableBalance_1.HasValue ?  ", @DrAvailableBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
											 + (DrAvailableBalance_2.HasValue ?  ", @DrAvailableBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(DrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
											 + (AccountStatus_1 != null ? ", @AccountStatus_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountStatus_1, false) : "")
											 + (CurrencyCode_1 != null ? ", @CurrencyCode_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyCode_1, false) : "")
											 + (CrAvailableBalance_1.HasValue ?  ", @CrAvailableBalance_1=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailableBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
											 + (CrAvailableBalance_2.HasValue ?  ", @CrAvailableBalance_2=" + ErpWeb.Services.MyCode.Utils.valNull(CrAvailableBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
											 + "";
            // The caller receives the complete statement text; nothing in this class sends it to
            // the database.
            return sSelectStatement;
        }
    }
}
