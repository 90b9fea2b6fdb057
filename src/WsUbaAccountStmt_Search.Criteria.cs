/*
 * Holds the filter values for a search over account statement records. Each searchable column gets
 * a start property ending in _1 and an end property ending in _2, so a form can give a single
 * value or a lower and upper bound. All rules live in data annotations that run when the model is
 * validated, and the labels come from the entity's property names through nameof. Numeric and date
 * end values are tied to their start values by GenericCompare, while text columns only get length
 * limits. The class has no behavior of its own, and the code that builds the query reads these
 * properties directly.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsUbaAccountStmt_Search
    {
        #region Constructors
		
        /// <summary>
        /// Declared explicitly so a parameterless constructor stays available even if another part
        /// of this partial class adds constructors with parameters. Model binding creates the
        /// instance through it before it fills the properties.
        /// </summary>
        public WsUbaAccountStmt_Search()
        {
        }
		
        #endregion
		
        #region Properties
		
        /// <summary>
        /// The label is the string "EntryID" that nameof produces at compile time, so renaming the
        /// entity property breaks the build here instead of leaving a stale label. The pattern
        /// check sees the number as text: 42 passes, -3 fails because of the minus sign, and null
        /// passes because the attribute treats empty input as valid.
        /// </summary>
        [Display(Name = nameof(WsUbaAccountStmt.EntryID))]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public  int?  EntryID_1 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.WsUbaApiFK))]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public  int?  WsUbaApiFK_1 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.CustomerBankAccountFK))]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        public  int?  CustomerBankAccountFK_1 { get; set; }



        /// <summary>
        /// Text filters carry only a length cap, so a 51-character account number is rejected. No
        /// ordering rule applies to text, so AccountNumber_2 is checked against its own limit only.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = nameof(WsUbaAccountStmt.AccountNumber))]
        public  string  AccountNumber_1 { get; set; }



        /// <summary>
        /// DataType.Date marks this as a date without a time part. The display pattern is a
        /// two-digit day, an abbreviated month name and a four-digit year, and
        /// ApplyFormatInEditMode applies the same pattern to edit inputs, so users see and type one
        /// format.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = nameof(WsUbaAccountStmt.StartDate))]
        [DataType(DataType.Date)]
        public  DateTime?  StartDate_1 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.EndDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  EndDate_1 { get; set; }



        [MaxLength(50)]
        [Display(Name = nameof(WsUbaAccountStmt.ProcessingCode))]
        public  string  ProcessingCode_1 { get; set; }



        [MaxLength(10)]
        [Display(Name = nameof(WsUbaAccountStmt.CurrencyCode))]
        public  string  CurrencyCode_1 { get; set; }



        [MaxLength(10)]
        [Display(Name = nameof(WsUbaAccountStmt.CountryCode))]
        public  string  CountryCode_1 { get; set; }



        /// <summary>
        /// Counts use the same digits-only rule as the key columns, so a negative count is refused
        /// before any start and end comparison.
        /// </summary>
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.NumTrans))]
        public  int?  NumTrans_1 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.RequestDate))]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  RequestDate_1 { get; set; }



        [MaxLength(10)]
        [Display(Name = nameof(WsUbaAccountStmt.ResponseCode))]
        public  string  ResponseCode_1 { get; set; }



        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = nameof(WsUbaAccountStmt.DateConfirmed))]
        public  DateTime?  DateConfirmed_1 { get; set; }



        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.CustomerMandateFK))]
        public  int?  CustomerMandateFK_1 { get; set; }



        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.IppFundingAccountFK))]
        public  int?  IppFundingAccountFK_1 { get; set; }



        /// <summary>
        /// Amounts show exactly two decimals, so 12.5 displays as 12.50 and 3.456 as 3.46 after
        /// rounding. No digits-only pattern is set on decimal filters, so negative balances remain
        /// valid filter values.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = nameof(WsUbaAccountStmt.DrAvailableBalance))]
        public  decimal?  DrAvailableBalance_1 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.CrAvailableBalance))]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public  decimal?  CrAvailableBalance_1 { get; set; }



        /// <summary>
        /// This is the first end-value property. GenericCompare points at EntryID_1 through nameof
        /// with GreaterThanOrEqual, so a start of 10 with an end of 5 breaks the configured rule,
        /// while 10 and 10 meets it as a one-value range.
        /// </summary>
        [Display(Name = nameof(WsUbaAccountStmt.EntryID))]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public  int?  EntryID_2 { get; set; }



        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.WsUbaApiFK))]
        [GenericCompare(CompareToPropertyName = nameof(WsUbaApiFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public  int?  WsUbaApiFK_2 { get; set; }



        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.CustomerBankAccountFK))]
        [GenericCompare(CompareToPropertyName = nameof(CustomerBankAccountFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public  int?  CustomerBankAccountFK_2 { get; set; }



        /// <summary>
        /// There is no GenericCompare here: the text columns carry only a length cap in both halves
        /// of the pair.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = nameof(WsUbaAccountStmt.AccountNumber))]
        public  string  AccountNumber_2 { get; set; }



        /// <summary>
        /// Date end values compare against their start counterparts in the same way. The order of
        /// the attributes on a property does not change which checks apply.
        /// </summary>
        [Display(Name = nameof(WsUbaAccountStmt.StartDate))]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(StartDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  StartDate_2 { get; set; }



        [DataType(DataType.Date)]
        [Display(Name = nameof(WsUbaAccountStmt.EndDate))]
        [GenericCompare(CompareToPropertyName = nameof(EndDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  EndDate_2 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.ProcessingCode))]
        [MaxLength(50)]
        public  string  ProcessingCode_2 { get; set; }



        [MaxLength(10)]
        [Display(Name = nameof(WsUbaAccountStmt.CurrencyCode))]
        public  string  CurrencyCode_2 { get; set; }



        [MaxLength(10)]
        [Display(Name = nameof(WsUbaAccountStmt.CountryCode))]
        public  string  CountryCode_2 { get; set; }



        /// <summary>
        /// Ties the upper transaction count to NumTrans_1 with the same greater-than-or-equal
        /// configuration.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(NumTrans_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [Display(Name = nameof(WsUbaAccountStmt.NumTrans))]
        public  int?  NumTrans_2 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.RequestDate))]
        [GenericCompare(CompareToPropertyName = nameof(RequestDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  RequestDate_2 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.ResponseCode))]
        [MaxLength(10)]
        public  string  ResponseCode_2 { get; set; }



        /// <summary>
        /// Same pattern as the other date ranges: the end value is compared to DateConfirmed_1, and
        /// the start/end naming must stay in step for nameof to resolve.
        /// </summary>
        [Display(Name = nameof(WsUbaAccountStmt.DateConfirmed))]
        [GenericCompare(CompareToPropertyName = nameof(DateConfirmed_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public  DateTime?  DateConfirmed_2 { get; set; }



        [Display(Name = nameof(WsUbaAccountStmt.CustomerMandateFK))]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CustomerMandateFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public  int?  CustomerMandateFK_2 { get; set; }



        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(IppFundingAccountFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = nameof(WsUbaAccountStmt.IppFundingAccountFK))]
        public  int?  IppFundingAccountFK_2 { get; set; }



        /// <summary>
        /// Balance ranges use the decimal comparison. A start of 100.00 with an end of 99.99 falls
        /// outside the configured rule, and because no sign check exists, a range of -50.00 to 0.00
        /// is accepted.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(DrAvailableBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = nameof(WsUbaAccountStmt.DrAvailableBalance))]
        public  decimal?  DrAvailableBalance_2 { get; set; }



        /// <summary>
        /// This is the last paired property. Adding a new ranged column means declaring both the _1
        /// and _2 properties and pointing the _2 GenericCompare at its own _1 through nameof.
        /// </summary>
        [GenericCompare(CompareToPropertyName = nameof(CrAvailableBalance_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = nameof(WsUbaAccountStmt.CrAvailableBalance))]
        public  decimal?  CrAvailableBalance_2 { get; set; }



        #endregion

        #region Methods

        #endregion
    }

}
