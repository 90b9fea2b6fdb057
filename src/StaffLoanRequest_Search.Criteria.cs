/*
 * Holds filter values for searching staff loan requests and renders them as the text of a stored
 * procedure call. Each column has a start property ending in _1 and an end property ending in _2.
 * Validation attributes check digit-only numbers, text lengths and end-not-below-start ranges.
 * Search starts with the procedure name from SysDataSP and the user and session values from the
 * session, then adds a named parameter for each criterion that is set and leaves out the rest.
 * SysDataSP is excluded from MVC binding, so request data cannot replace the procedure name.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffLoanRequest_Search
    {
        #region "Constructor"
        /// <summary>
        /// Sets nothing itself. Every criterion starts null, so Search on a fresh instance yields
        /// only the header: the procedure name and the two session values.
        /// </summary>
        public StaffLoanRequest_Search()
        {

        }
        #endregion

        #region "Declarations"
        

        /// <summary>
        /// Start of the EntryID range. RegularExpressionAttribute tests the value's string form, so
        /// 25 passes and -25 fails on its minus sign. Null passes and leaves the bound out of
        /// Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }
        
        /// <summary>
        /// Integer filters like this one reject negatives through the digit pattern, so only zero
        /// or positive values reach Search.
        /// </summary>
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? EmployeeFK_1 { get; set; }
        
        [Display(Name = "LoanPurposeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? LoanPurposeFK_1 { get; set; }
        
        /// <summary>
        /// Decimal start bound with no digit pattern, so fractional values such as 1500.75 are
        /// accepted. DisplayFormat {0:0.00} shows two decimals, so 1500.5 appears as 1500.50, and
        /// this applies in edit fields too.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? Amount_1 { get; set; }
        
        /// <summary>
        /// Date start bound, shown as a two-digit day, abbreviated month name and four-digit year
        /// joined by hyphens, also in edit mode. Search converts it with Utils.ToDateString rather
        /// than ToString.
        /// </summary>
        [Display(Name = "LoanStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? LoanStartDate_1 { get; set; }
        
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? CurrencyFK_1 { get; set; }
        
        /// <summary>
        /// A decimal like Amount_1: any fractional value passes validation, and Search writes it
        /// with InvariantCulture.
        /// </summary>
        [Display(Name = "PeriodicRepmtAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public Decimal? PeriodicRepmtAmount_1 { get; set; }
        
        [Display(Name = "RepmtFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? RepmtFrequencyFK_1 { get; set; }
        
        /// <summary>
        /// MaxLength(200) rejects longer text, and null is valid. Search adds this value whenever
        /// it is not null, even when it is an empty string.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public String Notes_1 { get; set; }
        
        /// <summary>
        /// A whole count of months. The digit pattern stops negatives, so 12 passes and -12 fails.
        /// </summary>
        [Display(Name = "LoanTenorMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? LoanTenorMonths_1 { get; set; }
        
        /// <summary>
        /// Three-state filter. Null leaves approval out of the search, while true or false is sent
        /// as the text True or False that bool.ToString produces.
        /// </summary>
        [Display(Name = "IsApproved")]
        public Boolean? IsApproved_1 { get; set; }
        
        [Display(Name = "IsRepaidFully")]
        public Boolean? IsRepaidFully_1 { get; set; }
        
        [Display(Name = "HasAgreedToBorrowerTermsAndConditions")]
        public Boolean? HasAgreedToBorrowerTermsAndConditions_1 { get; set; }
        
        [Display(Name = "LoanProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? LoanProviderFK_1 { get; set; }
        
        [Display(Name = "IsDeposit")]
        public Boolean? IsDeposit_1 { get; set; }
        
        [Display(Name = "RejectedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? RejectedBy_1 { get; set; }
        
        [Display(Name = "RejectedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? RejectedOn_1 { get; set; }
        
        /// <summary>
        /// Up to 500 characters. As with Notes_1, Search adds it whenever it is not null, even as
        /// an empty string.
        /// </summary>
        [Display(Name = "RejectionNotes")]
        [MaxLength(500)]
        public String RejectionNotes_1 { get; set; }
        
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? NoncorporateFK_1 { get; set; }
        
        /// <summary>
        /// Limited to 50 characters with no digit pattern, so any text up to that length passes
        /// validation.
        /// </summary>
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public String ClientName_1 { get; set; }
        
        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? Eid_1 { get; set; }
        
        [Display(Name = "ArrearsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? ArrearsFK_1 { get; set; }
        
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? CustomerFK_1 { get; set; }
        
        [Display(Name = "RepmtCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        public Int32? RepmtCount_1 { get; set; }
        
        /// <summary>
        /// End of the EntryID range. The compare attribute names EntryID_1 through nameof, so
        /// renaming the start property keeps the link in step at compile time. With
        /// GreaterThanOrEqual, start 10 with end 10 meets the rule and end 7 does not.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 { get; set; }
        
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EmployeeFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EmployeeFK_2 { get; set; }
        
        [Display(Name = "LoanPurposeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(LoanPurposeFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? LoanPurposeFK_2 { get; set; }
        
        /// <summary>
        /// Compared with Amount_1 the same way, so a start of 100.00 with an end of 99.99 breaks
        /// the rule. Neither bound carries Required, so either may be left null.
        /// </summary>
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = nameof(Amount_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? Amount_2 { get; set; }
        
        /// <summary>
        /// Date end bound compared against LoanStartDate_1. Search converts it with
        /// Utils.ToDateString, like the start bound.
        /// </summary>
        [Display(Name = "LoanStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(LoanStartDate_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? LoanStartDate_2 { get; set; }
        
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CurrencyFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CurrencyFK_2 { get; set; }
        
        [Display(Name = "PeriodicRepmtAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = nameof(PeriodicRepmtAmount_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Decimal? PeriodicRepmtAmount_2 { get; set; }
        
        [Display(Name = "RepmtFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(RepmtFrequencyFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? RepmtFrequencyFK_2 { get; set; }
        
        /// <summary>
        /// Text end values carry only MaxLength; no start/end comparison applies to them.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public String Notes_2 { get; set; }
        
        [Display(Name = "LoanTenorMonths")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(LoanTenorMonths_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? LoanTenorMonths_2 { get; set; }
        
        /// <summary>
        /// Boolean end values carry only Display, with no comparison attribute.
        /// </summary>
        [Display(Name = "IsApproved")]
        public Boolean? IsApproved_2 { get; set; }
        
        [Display(Name = "IsRepaidFully")]
        public Boolean? IsRepaidFully_2 { get; set; }
        
        [Display(Name = "HasAgreedToBorrowerTermsAndConditions")]
        public Boolean? HasAgreedToBorrowerTermsAndConditions_2 { get; set; }
        
        [Display(Name = "LoanProviderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(LoanProviderFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? LoanProviderFK_2 { get; set; }
        
        [Display(Name = "IsDeposit")]
        public Boolean? IsDeposit_2 { get; set; }
        
        [Display(Name = "RejectedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(RejectedBy_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? RejectedBy_2 { get; set; }
        
        /// <summary>
        /// Compared with RejectedOn_1 as the loan start dates are, so an end date before the start
        /// is the case the message describes.
        /// </summary>
        [Display(Name = "RejectedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(RejectedOn_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? RejectedOn_2 { get; set; }
        
        [Display(Name = "RejectionNotes")]
        [MaxLength(500)]
        public String RejectionNotes_2 { get; set; }
        
        [Display(Name = "NoncorporateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(NoncorporateFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? NoncorporateFK_2 { get; set; }
        
        /// <summary>
        /// Only MaxLength applies here; text bounds are not compared with each other.
        /// </summary>
        [Display(Name = "ClientName")]
        [MaxLength(50)]
        public String ClientName_2 { get; set; }
        
        [Display(Name = "Eid")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(Eid_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? Eid_2 { get; set; }
        
        [Display(Name = "ArrearsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ArrearsFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? ArrearsFK_2 { get; set; }
        
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CustomerFK_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CustomerFK_2 { get; set; }
        
        /// <summary>
        /// End of the RepmtCount range, with the same digit and comparison rules as the other
        /// integers. Search adds the RepmtCount pair last.
        /// </summary>
        [Display(Name = "RepmtCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = @"Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(RepmtCount_1), ErrorMessage = @"End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? RepmtCount_2 { get; set; }
        
		/// <summary>
		/// Default procedure name used by Search until the setter replaces it. Because of the Bind
		/// exclusion, only server code can change it.
		/// </summary>
		private String fSysDataSP = "usp_StaffRqstOne_JSON"; 
        public String SysDataSP
        {
            // Only members of this class read the name, so callers can set the procedure but not
            // read it back.
            private get { return fSysDataSP; } 
			// A new name takes effect on the next Search call. A null value concatenates as empty
			// text.
			set { fSysDataSP = value; }
        }
        #endregion
        #region "Methods"
		public string Search()
		{
			// Value types are tested with HasValue and strings with null checks. Numbers and flags
			// go through valNull with true, and text with false. Dates go through the one-argument
			// valNull after Utils.ToDateString. Decimals use InvariantCulture, so 1234.5 is
			// written with a period even where the server culture uses a comma. Every parameter is
			// named, so their order here does not bind them to positions in the procedure.
			string SearchStr = " EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				
				+ (!EntryID_1.HasValue ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				
				+ (!EmployeeFK_1.HasValue ? "" : " , @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))
				+ (!EmployeeFK_2.HasValue ? "" : " , @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))
				
				+ (!LoanPurposeFK_1.HasValue ? "" : " , @LoanPurposeFK_1=" + Utils.valNull(LoanPurposeFK_1.ToString(), true))
				+ (!LoanPurposeFK_2.HasValue ? "" : " , @LoanPurposeFK_2=" + Utils.valNull(LoanPurposeFK_2.ToString(), true))
				
				+ (!Amount_1.HasValue ? "" : " , @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!Amount_2.HasValue ? "" : " , @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				
				+ (!LoanStartDate_1.HasValue ? "" : " , @LoanStartDate_1=" + Utils.valNull(Utils.ToDateString(LoanStartDate_1)))
				+ (!LoanStartDate_2.HasValue ? "" : " , @LoanStartDate_2=" + Utils.valNull(Utils.ToDateString(LoanStartDate_2)))
				
				+ (!CurrencyFK_1.HasValue ? "" : " , @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (!CurrencyFK_2.HasValue ? "" : " , @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
				
				+ (!PeriodicRepmtAmount_1.HasValue ? "" : " , @PeriodicRepmtAmount_1=" + Utils.valNull(PeriodicRepmtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!PeriodicRepmtAmount_2.HasValue ? "" : " , @PeriodicRepmtAmount_2=" + Utils.valNull(PeriodicRepmtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				
				+ (!RepmtFrequencyFK_1.HasValue ? "" : " , @RepmtFrequencyFK_1=" + Utils.valNull(RepmtFrequencyFK_1.ToString(), true))
				+ (!RepmtFrequencyFK_2.HasValue ? "" : " , @RepmtFrequencyFK_2=" + Utils.valNull(RepmtFrequencyFK_2.ToString(), true))
				
				+ (Notes_1 == null ? "" : " , @Notes_1=" + Utils.valNull(Notes_1, false))
				
				+ (!LoanTenorMonths_1.HasValue ? "" : " , @LoanTenorMonths_1=" + Utils.valNull(LoanTenorMonths_1.ToString(), true))
				+ (!LoanTenorMonths_2.HasValue ? "" : " , @LoanTenorMonths_2=" + Utils.valNull(LoanTenorMonths_2.ToString(), true))
				
				+ (!IsApproved_1.HasValue ? "" : " , @IsApproved_1=" + Utils.valNull(IsApproved_1.ToString(), true))
				
				+ (!IsRepaidFully_1.HasValue ? "" : " , @IsRepaidFully_1=" + Utils.valNull(IsRepaidFully_1.ToString(), true))
				
				+ (!HasAgreedToBorrowerTermsAndConditions_1.HasValue ? "" : " , @HasAgreedToBorrowerTermsAndConditions_1=" + Utils.valNull(HasAgreedToBorrowerTermsAndConditions_1.ToString(), true))
				
				+ (!LoanProviderFK_1.HasValue ? "" : " , @LoanProviderFK_1=" + Utils.valNull(LoanProviderFK_1.ToString(), true))
				+ (!LoanProviderFK_2.HasValue ? "" : " , @LoanProviderFK_2=" + Utils.valNull(LoanProviderFK_2.ToString(), true))
				
				+ (!IsDeposit_1.HasValue ? "" : " , @IsDeposit_1=" + Utils.valNull(IsDeposit_1.ToString(), true))
				
				+ (!RejectedBy_1.HasValue ? "" : " , @RejectedBy_1=" + Utils.valNull(RejectedBy_1.ToString(), true))
				+ (!RejectedBy_2.HasValue ? "" : " , @RejectedBy_2=" + Utils.valNull(RejectedBy_2.ToString(), true))
				
				+ (!RejectedOn_1.HasValue ? "" : " , @RejectedOn_1=" + Utils.valNull(Utils.ToDateString(RejectedOn_1)))
				+ (!RejectedOn_2.HasValue ? "" : " , @RejectedOn_2=" + Utils.valNull(Utils.ToDateString(RejectedOn_2)))
				
				+ (RejectionNotes_1 == null ? "" : " , @RejectionNotes_1=" + Utils.valNull(RejectionNotes_1, false))
				
				+ (!NoncorporateFK_1.HasValue ? "" : " , @NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
				+ (!NoncorporateFK_2.HasValue ? "" : " , @NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
				
				+ (ClientName_1 == null ? "" : " , @ClientName_1=" + Utils.valNull(ClientName_1, false))
				
				+ (!Eid_1.HasValue ? "" : " , @Eid_1=" + Utils.valNull(Eid_1.ToString(), true))
				+ (!Eid_2.HasValue ? "" : " , @Eid_2=" + Utils.valNull(Eid_2.ToString(), true))
				
				+ (!ArrearsFK_1.HasValue ? "" : " , @ArrearsFK_1=" + Utils.valNull(ArrearsFK_1.ToString(), true))
				+ (!ArrearsFK_2.HasValue ? "" : " , @ArrearsFK_2=" + Utils.valNull(ArrearsFK_2.ToString(), true))
				
				+ (!CustomerFK_1.HasValue ? "" : " , @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true))
				+ (!CustomerFK_2.HasValue ? "" : " , @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true))
				
				+ (!RepmtCount_1.HasValue ? "" : " , @RepmtCount_1=" + Utils.valNull(RepmtCount_1.ToString(), true))
				+ (!RepmtCount_2.HasValue ? "" : " , @RepmtCount_2=" + Utils.valNull(RepmtCount_2.ToString(), true))
				
				;

			// The caller gets only text; nothing here opens a connection or runs the command.
			return SearchStr;
		}
        #endregion
    }
}
