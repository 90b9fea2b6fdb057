/*
 * Holds the filter inputs of an investment search form and turns them into text that calls a
 * stored procedure. Each filterable column has a pair of nullable properties, _1 and _2. The MVC
 * model binder fills them from the request, and data-annotation attributes check and format them.
 * Search then reads the procedure name, two session values and each non-null filter property, and
 * joins them into one exec statement. SysDataSP is excluded from binding, so the procedure name
 * comes from the field default unless server code sets it before Search is called.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Investment_Search
    {
		/// <summary>
		/// Because the property is nullable, an empty box binds to null and Search then leaves the
		/// parameter out. RegularExpressionAttribute lets null pass and tests any other value in
		/// its string form. So 42 matches, while -3 fails on the minus sign. The same pattern
		/// guards every int filter below.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

		[Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_1 { get; set; }

		[Display(Name = "DebtorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DebtorFK_1 { get; set; }

		[Display(Name = "DaysTenor")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DaysTenor_1 { get; set; }

		/// <summary>
		/// The format shows two decimals, so 1234.5 appears as 1234.50. ApplyFormatInEditMode
		/// applies the format inside the edit box as well as on display. Unlike the int filters, no
		/// pattern check is placed on this decimal.
		/// </summary>
		[Display(Name = "InvestmentAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? InvestmentAmount_1 { get; set; }

		/// <summary>
		/// dd-MMM-yyyy shows the day number, the month's abbreviated name in the current culture
		/// and a four-digit year, both on display and when editing.
		/// </summary>
		[Display(Name = "StartDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

		[Display(Name = "MaturityDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? MaturityDate_1 { get; set; }

		/// <summary>
		/// Four decimals are kept for the rate, so 0.05 shows as 0.0500.
		/// </summary>
		[Display(Name = "InterestRate"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? InterestRate_1 { get; set; }

		/// <summary>
		/// There are three states: null means no filter, while true or false is passed on to the
		/// procedure as a value.
		/// </summary>
		[Display(Name = "IsUpfrontInterest")]
        public bool? IsUpfrontInterest_1 { get; set; }

		[Display(Name = "ReturnsFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReturnsFrequencyFK_1 { get; set; }

		[Display(Name = "InvestmentTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestmentTypeFK_1 { get; set; }

		[Display(Name = "InvestmentPrincipalPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestmentPrincipalPostingFK_1 { get; set; }

		[Display(Name = "InvestmentRepaymentPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestmentRepaymentPostingFK_1 { get; set; }

		[Display(Name = "InvestmentReturnsPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestmentReturnsPostingFK_1 { get; set; }

		/// <summary>
		/// MaxLength(50) fails validation for input longer than 50 characters.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }

		[Display(Name = "InvestorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestorFK_1 { get; set; }

		/// <summary>
		/// The _2 properties repeat the _1 attributes and add GenericCompare. It points at the
		/// matching _1 property with GreaterThanOrEqual, so each _2 value pairs with its _1 value
		/// as the two ends of a range. The error message reports an end that is lower than the
		/// start.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

		[Display(Name = "BankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="BankFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? BankFK_2 { get; set; }

		[Display(Name = "DebtorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="DebtorFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? DebtorFK_2 { get; set; }

		[Display(Name = "DaysTenor")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="DaysTenor_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? DaysTenor_2 { get; set; }

		[Display(Name = "InvestmentAmount"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="InvestmentAmount_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? InvestmentAmount_2 { get; set; }

		[Display(Name = "StartDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="StartDate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }

		[Display(Name = "MaturityDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName="MaturityDate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? MaturityDate_2 { get; set; }

		[Display(Name = "InterestRate"), DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName="InterestRate_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? InterestRate_2 { get; set; }

		[Display(Name = "IsUpfrontInterest")]
        public bool? IsUpfrontInterest_2 { get; set; }

		[Display(Name = "ReturnsFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="ReturnsFrequencyFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReturnsFrequencyFK_2 { get; set; }

		[Display(Name = "InvestmentTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvestmentTypeFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestmentTypeFK_2 { get; set; }

		[Display(Name = "InvestmentPrincipalPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvestmentPrincipalPostingFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestmentPrincipalPostingFK_2 { get; set; }

		[Display(Name = "InvestmentRepaymentPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvestmentRepaymentPostingFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestmentRepaymentPostingFK_2 { get; set; }

		[Display(Name = "InvestmentReturnsPostingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvestmentReturnsPostingFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestmentReturnsPostingFK_2 { get; set; }

		[Display(Name = "Notes"), MaxLength(50)]
        public string Notes_2 { get; set; }

		[Display(Name = "InvestorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="InvestorFK_1",ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestorFK_2 { get; set; }

        /// <summary>
        /// This is the default procedure name that Search uses. The Bind exclusion on the class
        /// keeps a posted SysDataSP field from replacing it.
        /// </summary>
        string sysDataSP = "sp_Investment_Search_ReadTable";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but only code
            // inside Investment_Search can read it back. The public setter lets server code point
            // Search at another procedure before calling it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
        {return  "exec " + SysDataSP + " "
                        + @" @UserEntryID = " +  MyCode.Utils.GetSessionValue(Sessions.UserEntryID ,"null") + @"
 ,@SessionID = " +  MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID , "null"))
 + (EntryID_1 == null ? "" : @"
 ,@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true ))
 + (EntryID_2 == null ? "" : @"
 ,@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true ))
 + (BankFK_1 == null ? "" : @"
 ,@BankFK_1 = " + MyCode.Utils.valNull(BankFK_1.ToString(), true ))
 + (BankFK_2 == null ? "" : @"
 ,@BankFK_2 = " + MyCode.Utils.valNull(BankFK_2.ToString(), true ))
 + (DebtorFK_1 == null ? "" : @"
 ,@DebtorFK_1 = " + MyCode.Utils.valNull(DebtorFK_1.ToString(), true ))
 + (DebtorFK_2 == null ? "" : @"
 ,@DebtorFK_2 = " + MyCode.Utils.valNull(DebtorFK_2.ToString(), true ))
 + (DaysTenor_1 == null ? "" : @"
 ,@DaysTenor_1 = " + MyCode.Utils.valNull(DaysTenor_1.ToString(), true ))
 + (DaysTenor_2 == null ? "" : @"
 ,@DaysTenor_2 = " + MyCode.Utils.valNull(DaysTenor_2.ToString(), true ))
 + (InvestmentAmount_1 == null ? "" : @"
 ,@InvestmentAmount_1 = " + MyCode.Utils.valNull(InvestmentAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true ))
 + (InvestmentAmount_2 == null ? "" : @"
 ,@InvestmentAmount_2 = " + MyCode.Utils.valNull(InvestmentAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true ))
 + (StartDate_1 == null ? "" : @"
 ,@StartDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)))
 + (StartDate_2 == null ? "" : @"
 ,@StartDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)))
 + (MaturityDate_1 == null ? "" : @"
 ,@MaturityDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MaturityDate_1)))
 + (MaturityDate_2 == null ? "" : @"
 ,@MaturityDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(MaturityDate_2)))
 + (InterestRate_1 == null ? "" : @"
 ,@InterestRate_1 = " + MyCode.Utils.valNull(InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true ))
 + (InterestRate_2 == null ? "" : @"
 ,@InterestRate_2 = " + MyCode.Utils.valNull(InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true ))
 + (IsUpfrontInterest_1 == null ? "" : @"
 ,@IsUpfrontInterest_1 = " + MyCode.Utils.valNull(IsUpfrontInterest_1.ToString(), true ))
 + (ReturnsFrequencyFK_1 == null ? "" : @"
 ,@ReturnsFrequencyFK_1 = " + MyCode.Utils.valNull(ReturnsFrequencyFK_1.ToString(), true ))
 + (ReturnsFrequencyFK_2 == null ? "" : @"
 ,@ReturnsFrequencyFK_2 = " + MyCode.Utils.valNull(ReturnsFrequencyFK_2.ToString(), true ))
 + (InvestmentTypeFK_1 == null ? "" : @"
 ,@InvestmentTypeFK_1 = " + MyCode.Utils.valNull(InvestmentTypeFK_1.ToString(), true ))
 + (InvestmentTypeFK_2 == null ? "" : @"
 ,@InvestmentTypeFK_2 = " + MyCode.Utils.valNull(InvestmentTypeFK_2.ToString(), true ))
 + (InvestmentPrincipalPostingFK_1 == null ? "" : @"
 ,@InvestmentPrincipalPostingFK_1 = " + MyCode.Utils.valNull(InvestmentPrincipalPostingFK_1.ToString(), true ))
 + (InvestmentPrincipalPostingFK_2 == null ? "" : @"
 ,@InvestmentPrincipalPostingFK_2 = " + MyCode.Utils.valNull(InvestmentPrincipalPostingFK_2.ToString(), true ))
 + (InvestmentRepaymentPostingFK_1 == null ? "" : @"
 ,@InvestmentRepaymentPostingFK_1 = " + MyCode.Utils.valNull(InvestmentRepaymentPostingFK_1.ToString(), true ))
 + (InvestmentRepaymentPostingFK_2 == null ? "" : @"
 ,@InvestmentRepaymentPostingFK_2 = " + MyCode.Utils.valNull(InvestmentRepaymentPostingFK_2.ToString(), true ))
 + (InvestmentReturnsPostingFK_1 == null ? "" : @"
 ,@InvestmentReturnsPostingFK_1 = " + MyCode.Utils.valNull(InvestmentReturnsPostingFK_1.ToString(), true ))
 + (InvestmentReturnsPostingFK_2 == null ? "" : @"
 ,@InvestmentReturnsPostingFK_2 = " + MyCode.Utils.valNull(InvestmentReturnsPostingFK_2.ToString(), true ))
 + (Notes_1 == null ? "" : @"
 ,@Notes_1 = " + MyCode.Utils.valNull(Notes_1, false))
 + (InvestorFK_1 == null ? "" : @"
 ,@InvestorFK_1 = " + MyCode.Utils.valNull(InvestorFK_1.ToString(), true ))
 + (InvestorFK_2 == null ? "" : @"
 ,@InvestorFK_2 = " + MyCode.Utils.valNull(InvestorFK_2.ToString(), true ));            
        }
    }
	
}
