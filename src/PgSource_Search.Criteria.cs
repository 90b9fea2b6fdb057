/*
 * Holds filter criteria for a search over PgSource rows and turns them into the text of an Exec
 * call. Most columns have a _1 and a _2 property; the numeric pairs are from/to ranges whose _2
 * side is checked against _1 with GenericCompare. Search writes Exec, the procedure name held in
 * SysDataSP (pgSource_Qry unless it is set), the session's LoginID and SessionID, then one named
 * parameter for each criterion it includes that is not null. The method only returns the string;
 * it executes nothing.
 */
using System; using System.Collections.Generic; using System.Diagnostics; using System.Linq; using System.Text; using System.Web; using System.Web.UI; using System.Reflection; using System.Data;using ErpWeb.Services.MyCode; using System.ComponentModel.DataAnnotations; using ErpWeb.Services.Models; using System.ComponentModel; namespace ErpWeb.Services.Models { [System.Web.Mvc.Bind(Exclude = "SysDataSP")] public partial class PgSource_Search {  
		/// <summary>
		/// Range fields accept only digits, so a negative value such as -1 fails validation even
		/// though int? can hold it.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        
		/// <summary>
		/// Text criteria are bounded by MaxLength, so an Id_1 longer than 50 characters fails
		/// validation; an empty string still counts as set, since Search tests only for null.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "Id")]
        public string Id_1 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "Type")]
        public string Type_1 { get; set; }
        
		[MaxLength(250)]
		[Display(Name = "BillingAddress")]
        public string BillingAddress_1 { get; set; }
        
		[MaxLength(20)]
		[Display(Name = "Phone")]
        public string Phone_1 { get; set; }
        
		/// <summary>
		/// ExpiryMonth_1 and ExpiryMonth_2 form a range; the attributes check only digits and
		/// order, with no upper bound, so 13 passes.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ExpiryMonth")]
        public int? ExpiryMonth_1 { get; set; }
        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ExpiryYear")]
        public int? ExpiryYear_1 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Name")]
        public string Name_1 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "Scheme")]
        public string Scheme_1 { get; set; }
        
		/// <summary>
		/// Held as an int, so leading zeros are lost: 0042 binds as 42 and Search sends the text
		/// 42.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Last4")]
        public int? Last4_1 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Fingerprint")]
        public string Fingerprint_1 { get; set; }
        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Bin")]
        public int? Bin_1 { get; set; }
        
		/// <summary>
		/// Null leaves this filter out; true or false is sent as True or False, the text from
		/// bool.ToString.
		/// </summary>
		[Display(Name = "IsCardTypeDebit")]
        public bool? IsCardTypeDebit_1 { get; set; }
        
		[MaxLength(20)]
		[Display(Name = "CardCategory")]
        public string CardCategory_1 { get; set; }
        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "IssuerFK")]
        public int? IssuerFK_1 { get; set; }
        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "IssuerCountryFK")]
        public int? IssuerCountryFK_1 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "ProductID")]
        public string ProductID_1 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "ProductType")]
        public string ProductType_1 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "AvsCheck")]
        public string AvsCheck_1 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "CvvCheck")]
        public string CvvCheck_1 { get; set; }
        
		[Display(Name = "IsPayouts")]
        public bool? IsPayouts_1 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "FastFunds")]
        public string FastFunds_1 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "PaymentAccountReference")]
        public string PaymentAccountReference_1 { get; set; }
        
		/// <summary>
		/// GenericCompare checks this against EntryID_1 with GreaterThanOrEqual, so an end of 5
		/// after a start of 10 is configured to fail while equal values pass.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "Id")]
        public string Id_2 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "Type")]
        public string Type_2 { get; set; }
        
		[MaxLength(250)]
		[Display(Name = "BillingAddress")]
        public string BillingAddress_2 { get; set; }
        
		[MaxLength(20)]
		[Display(Name = "Phone")]
        public string Phone_2 { get; set; }
        
		/// <summary>
		/// Upper bound of the month range, compared against ExpiryMonth_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExpiryMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ExpiryMonth")]
        public int? ExpiryMonth_2 { get; set; }
        
		/// <summary>
		/// Upper bound of the year range, compared against ExpiryYear_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExpiryYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ExpiryYear")]
        public int? ExpiryYear_2 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Name")]
        public string Name_2 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "Scheme")]
        public string Scheme_2 { get; set; }
        
		/// <summary>
		/// Upper bound for Last4, compared against Last4_1; leading zeros are lost here too.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Last4_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Last4")]
        public int? Last4_2 { get; set; }
        
		[MaxLength(150)]
		[Display(Name = "Fingerprint")]
        public string Fingerprint_2 { get; set; }
        
		/// <summary>
		/// Upper bound for Bin, compared against Bin_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Bin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Bin")]
        public int? Bin_2 { get; set; }
        
		[Display(Name = "IsCardTypeDebit")]
        public bool? IsCardTypeDebit_2 { get; set; }
        
		[MaxLength(20)]
		[Display(Name = "CardCategory")]
        public string CardCategory_2 { get; set; }
        
		/// <summary>
		/// Upper bound of the issuer key range; IssuerCountryFK_2 below follows the same rule.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IssuerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "IssuerFK")]
        public int? IssuerFK_2 { get; set; }
        
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IssuerCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "IssuerCountryFK")]
        public int? IssuerCountryFK_2 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "ProductID")]
        public string ProductID_2 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "ProductType")]
        public string ProductType_2 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "AvsCheck")]
        public string AvsCheck_2 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "CvvCheck")]
        public string CvvCheck_2 { get; set; }
        
		[Display(Name = "IsPayouts")]
        public bool? IsPayouts_2 { get; set; }
        
		[MaxLength(10)]
		[Display(Name = "FastFunds")]
        public string FastFunds_2 { get; set; }
        
		[MaxLength(50)]
		[Display(Name = "PaymentAccountReference")]
        public string PaymentAccountReference_2 { get; set; }
        
		/// <summary>
		/// Backing field; pgSource_Qry is the procedure name Search writes after Exec unless the
		/// setter replaces it.
		/// </summary>
		private string _SysDataSP = "pgSource_Qry";
		/// <summary>
		/// ReadOnly(true) affects only component-model metadata; the public setter still works from
		/// code, and Bind(Exclude) on the class keeps MVC model binding from filling it. The getter
		/// is private, so only Search reads it.
		/// </summary>
		[ReadOnly(true)]
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }


		
		public string Search() {  return (
			"Exec " + SysDataSP + @"
@LoginID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"',
@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + @"'" +



(EntryID_1 != null ? (@",
@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "") +

(EntryID_2 != null ? (@",
@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "") +

(Id_1 != null ? (@",
@Id_1 = " + Utils.valNull(Id_1, false)) : "") +

(Type_1 != null ? (@",
@Type_1 = " + Utils.valNull(Type_1, false)) : "") +

(BillingAddress_1 != null ? (@",
@BillingAddress_1 = " + Utils.valNull(BillingAddress_1, false)) : "") +

(Phone_1 != null ? (@",
@Phone_1 = " + Utils.valNull(Phone_1, false)) : "") +

(ExpiryMonth_1 != null ? (@",
@ExpiryMonth_1 = " + Utils.valNull(ExpiryMonth_1.ToString(), true)) : "") +

(ExpiryMonth_2 != null ? (@",
@ExpiryMonth_2 = " + Utils.valNull(ExpiryMonth_2.ToString(), true)) : "") +

(ExpiryYear_1 != null ? (@",
@ExpiryYear_1 = " + Utils.valNull(ExpiryYear_1.ToString(), true)) : "") +

(ExpiryYear_2 != null ? (@",
@ExpiryYear_2 = " + Utils.valNull(ExpiryYear_2.ToString(), true)) : "") +

(Name_1 != null ? (@",
@Name_1 = " + Utils.valNull(Name_1, false)) : "") +

(Scheme_1 != null ? (@",
@Scheme_1 = " + Utils.valNull(Scheme_1, false)) : "") +

(Last4_1 != null ? (@",
@Last4_1 = " + Utils.valNull(Last4_1.ToString(), true)) : "") +

(Last4_2 != null ? (@",
@Last4_2 = " + Utils.valNull(Last4_2.ToString(), true)) : "") +

(Fingerprint_1 != null ? (@",
@Fingerprint_1 = " + Utils.valNull(Fingerprint_1, false)) : "") +

(Bin_1 != null ? (@",
@Bin_1 = " + Utils.valNull(Bin_1.ToString(), true)) : "") +

(Bin_2 != null ? (@",
@Bin_2 = " + Utils.valNull(Bin_2.ToString(), true)) : "") +

(IsCardTypeDebit_1 != null ? (@",
@IsCardTypeDebit_1 = " + Utils.valNull(IsCardTypeDebit_1.ToString(), true)) : "") +

(CardCategory_1 != null ? (@",
@CardCategory_1 = " + Utils.valNull(CardCategory_1, false)) : "") +

(IssuerFK_1 != null ? (@",
@IssuerFK_1 = " + Utils.valNull(IssuerFK_1.ToString(), true)) : "") +

(IssuerFK_2 != null ? (@",
@IssuerFK_2 = " + Utils.valNull(IssuerFK_2.ToString(), true)) : "") +

(IssuerCountryFK_1 != null ? (@",
@IssuerCountryFK_1 = " + Utils.valNull(IssuerCountryFK_1.ToString(), true)) : "") +

(IssuerCountryFK_2 != null ? (@",
@IssuerCountryFK_2 = " + Utils.valNull(IssuerCountryFK_2.ToString(), true)) : "") +

(ProductID_1 != null ? (@",
@ProductID_1 = " + Utils.valNull(ProductID_1, false)) : "") +

(ProductType_1 != null ? (@",
@ProductType_1 = " + Utils.valNull(ProductType_1, false)) : "") +

(AvsCheck_1 != null ? (@",
@AvsCheck_1 = " + Utils.valNull(AvsCheck_1, false)) : "") +

(CvvCheck_1 != null ? (@",
@CvvCheck_1 = " + Utils.valNull(CvvCheck_1, false)) : "") +

(IsPayouts_1 != null ? (@",
@IsPayouts_1 = " + Utils.valNull(IsPayouts_1.ToString(), true)) : "") +

(FastFunds_1 != null ? (@",
@FastFunds_1 = " + Utils.valNull(FastFunds_1, false)) : "") +

(PaymentAccountReference_1 != null ? (@",
@PaymentAccountReference_1 = " + Utils.valNull(PaymentAccountReference_1, false)) : ""))
        ; } 	} }
