using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DirectLoanRequest_Search
    {
        private global::System.Nullable<int> entryID_1;
        private global::System.Nullable<int> borrower_1;
        private global::System.Nullable<int> loanPurposeFK_1;
        private global::System.Nullable<decimal> loanAmount_1;
        private global::System.Nullable<int> lenderFK_1;
        private global::System.Nullable<global::System.DateTime> loanStartDate_1;
        private global::System.Nullable<int> currencyFK_1;
        private global::System.Nullable<int> loanTenorDays_1;
        private global::System.Nullable<decimal> periodicRepmtAmount_1;
        private global::System.Nullable<int> repmtCount_1;
        private global::System.Nullable<int> repmtFrequencyFK_1;
        private global::System.Nullable<bool> hasAgreedToBorrowerTermsAndConditions_1;
        private global::System.Nullable<int> corporateBorrower_1;
        private global::System.Nullable<int> reviewedBy_1;
        private global::System.Nullable<global::System.DateTime> reviewedOn_1;
        private global::System.Nullable<int> approvedBy_1;
        private global::System.Nullable<global::System.DateTime> approvedOn_1;
        private global::System.Nullable<decimal> processingFee_1;
        private global::System.Nullable<decimal> interestPayable_1;
        private global::System.Nullable<int> disbursementFK_1;
        private string notes_1;
        private global::System.Nullable<bool> isRepaidFully_1;
        private global::System.Nullable<int> entryID_2;
        private global::System.Nullable<int> borrower_2;
        private global::System.Nullable<int> loanPurposeFK_2;
        private global::System.Nullable<decimal> loanAmount_2;
        private global::System.Nullable<int> lenderFK_2;
        private global::System.Nullable<global::System.DateTime> loanStartDate_2;
        private global::System.Nullable<int> currencyFK_2;
        private global::System.Nullable<int> loanTenorDays_2;
        private global::System.Nullable<decimal> periodicRepmtAmount_2;
        private global::System.Nullable<int> repmtCount_2;
        private global::System.Nullable<int> repmtFrequencyFK_2;
        private global::System.Nullable<bool> hasAgreedToBorrowerTermsAndConditions_2;
        private global::System.Nullable<int> corporateBorrower_2;
        private global::System.Nullable<int> reviewedBy_2;
        private global::System.Nullable<global::System.DateTime> reviewedOn_2;
        private global::System.Nullable<int> approvedBy_2;
        private global::System.Nullable<global::System.DateTime> approvedOn_2;
        private global::System.Nullable<decimal> processingFee_2;
        private global::System.Nullable<decimal> interestPayable_2;
        private global::System.Nullable<int> disbursementFK_2;
        private string notes_2;
        private global::System.Nullable<bool> isRepaidFully_2;
        private string sysDataSP = global::A.OTWB.B(1420279);

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public global::System.Nullable<int> EntryID_1 { get => entryID_1; set => entryID_1 = value; }

        [Display(Name = "Borrower")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> Borrower_1 { get => borrower_1; set => borrower_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LoanPurposeFK")]
        public global::System.Nullable<int> LoanPurposeFK_1 { get => loanPurposeFK_1; set => loanPurposeFK_1 = value; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "LoanAmount")]
        [DataType(DataType.Currency)]
        public global::System.Nullable<decimal> LoanAmount_1 { get => loanAmount_1; set => loanAmount_1 = value; }

        [Display(Name = "LenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> LenderFK_1 { get => lenderFK_1; set => lenderFK_1 = value; }

        [DataType(DataType.Date)]
        [Display(Name = "LoanStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<global::System.DateTime> LoanStartDate_1 { get => loanStartDate_1; set => loanStartDate_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public global::System.Nullable<int> CurrencyFK_1 { get => currencyFK_1; set => currencyFK_1 = value; }

        [Display(Name = "LoanTenorDays")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> LoanTenorDays_1 { get => loanTenorDays_1; set => loanTenorDays_1 = value; }

        [Display(Name = "PeriodicRepmtAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<decimal> PeriodicRepmtAmount_1 { get => periodicRepmtAmount_1; set => periodicRepmtAmount_1 = value; }

        [Display(Name = "RepmtCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> RepmtCount_1 { get => repmtCount_1; set => repmtCount_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RepmtFrequencyFK")]
        public global::System.Nullable<int> RepmtFrequencyFK_1 { get => repmtFrequencyFK_1; set => repmtFrequencyFK_1 = value; }

        [Display(Name = "HasAgreedToBorrowerTermsAndConditions")]
        public global::System.Nullable<bool> HasAgreedToBorrowerTermsAndConditions_1 { get => hasAgreedToBorrowerTermsAndConditions_1; set => hasAgreedToBorrowerTermsAndConditions_1 = value; }

        [Display(Name = "CorporateBorrower")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> CorporateBorrower_1 { get => corporateBorrower_1; set => corporateBorrower_1 = value; }

        [Display(Name = "ReviewedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> ReviewedBy_1 { get => reviewedBy_1; set => reviewedBy_1 = value; }

        [Display(Name = "ReviewedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<global::System.DateTime> ReviewedOn_1 { get => reviewedOn_1; set => reviewedOn_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ApprovedBy")]
        public global::System.Nullable<int> ApprovedBy_1 { get => approvedBy_1; set => approvedBy_1 = value; }

        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public global::System.Nullable<global::System.DateTime> ApprovedOn_1 { get => approvedOn_1; set => approvedOn_1 = value; }

        [Display(Name = "ProcessingFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public global::System.Nullable<decimal> ProcessingFee_1 { get => processingFee_1; set => processingFee_1 = value; }

        [Display(Name = "InterestPayable")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<decimal> InterestPayable_1 { get => interestPayable_1; set => interestPayable_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DisbursementFK")]
        public global::System.Nullable<int> DisbursementFK_1 { get => disbursementFK_1; set => disbursementFK_1 = value; }

        [MaxLength(200)]
        [Display(Name = "Notes")]
        public string Notes_1 { get => notes_1; set => notes_1 = value; }

        [Display(Name = "IsRepaidFully")]
        public global::System.Nullable<bool> IsRepaidFully_1 { get => isRepaidFully_1; set => isRepaidFully_1 = value; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> EntryID_2 { get => entryID_2; set => entryID_2 = value; }

        [Display(Name = "Borrower")]
        [GenericCompare(CompareToPropertyName = "Borrower_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> Borrower_2 { get => borrower_2; set => borrower_2 = value; }

        [GenericCompare(CompareToPropertyName = "LoanPurposeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LoanPurposeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> LoanPurposeFK_2 { get => loanPurposeFK_2; set => loanPurposeFK_2 = value; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LoanAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LoanAmount")]
        public global::System.Nullable<decimal> LoanAmount_2 { get => loanAmount_2; set => loanAmount_2 = value; }

        [GenericCompare(CompareToPropertyName = "LenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LenderFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> LenderFK_2 { get => lenderFK_2; set => lenderFK_2 = value; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "LoanStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "LoanStartDate")]
        public global::System.Nullable<global::System.DateTime> LoanStartDate_2 { get => loanStartDate_2; set => loanStartDate_2 = value; }

        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> CurrencyFK_2 { get => currencyFK_2; set => currencyFK_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LoanTenorDays")]
        [GenericCompare(CompareToPropertyName = "LoanTenorDays_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public global::System.Nullable<int> LoanTenorDays_2 { get => loanTenorDays_2; set => loanTenorDays_2 = value; }

        [DataType(DataType.Currency)]
        [Display(Name = "PeriodicRepmtAmount")]
        [GenericCompare(CompareToPropertyName = "PeriodicRepmtAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<decimal> PeriodicRepmtAmount_2 { get => periodicRepmtAmount_2; set => periodicRepmtAmount_2 = value; }

        [GenericCompare(CompareToPropertyName = "RepmtCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "RepmtCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> RepmtCount_2 { get => repmtCount_2; set => repmtCount_2 = value; }

        [GenericCompare(CompareToPropertyName = "RepmtFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RepmtFrequencyFK")]
        public global::System.Nullable<int> RepmtFrequencyFK_2 { get => repmtFrequencyFK_2; set => repmtFrequencyFK_2 = value; }

        [Display(Name = "HasAgreedToBorrowerTermsAndConditions")]
        public global::System.Nullable<bool> HasAgreedToBorrowerTermsAndConditions_2 { get => hasAgreedToBorrowerTermsAndConditions_2; set => hasAgreedToBorrowerTermsAndConditions_2 = value; }

        [Display(Name = "CorporateBorrower")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CorporateBorrower_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public global::System.Nullable<int> CorporateBorrower_2 { get => corporateBorrower_2; set => corporateBorrower_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReviewedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReviewedBy")]
        public global::System.Nullable<int> ReviewedBy_2 { get => reviewedBy_2; set => reviewedBy_2 = value; }

        [Display(Name = "ReviewedOn")]
        [GenericCompare(CompareToPropertyName = "ReviewedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<global::System.DateTime> ReviewedOn_2 { get => reviewedOn_2; set => reviewedOn_2 = value; }

        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ApprovedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> ApprovedBy_2 { get => approvedBy_2; set => approvedBy_2 = value; }

        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ApprovedOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public global::System.Nullable<global::System.DateTime> ApprovedOn_2 { get => approvedOn_2; set => approvedOn_2 = value; }

        [GenericCompare(CompareToPropertyName = "ProcessingFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProcessingFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<decimal> ProcessingFee_2 { get => processingFee_2; set => processingFee_2 = value; }

        [Display(Name = "InterestPayable")]
        [GenericCompare(CompareToPropertyName = "InterestPayable_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public global::System.Nullable<decimal> InterestPayable_2 { get => interestPayable_2; set => interestPayable_2 = value; }

        [GenericCompare(CompareToPropertyName = "DisbursementFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DisbursementFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public global::System.Nullable<int> DisbursementFK_2 { get => disbursementFK_2; set => disbursementFK_2 = value; }

        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes_2 { get => notes_2; set => notes_2 = value; }

        [Display(Name = "IsRepaidFully")]
        public global::System.Nullable<bool> IsRepaidFully_2 { get => isRepaidFully_2; set => isRepaidFully_2 = value; }

        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        #if REPEAT // built in DirectLoanRequest_Search.cs
        public string Search() 
        {
            return string.Concat(global::A.OTWB.B(5722), SysDataSP, global::A.OTWB.B(16373), Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)), global::A.OTWB.B(16392), Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)), EntryID_1.HasValue ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "", !EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true), !Borrower_1.HasValue ? "" : global::A.OTWB.B(1420326) + Utils.valNull(Borrower_1.ToString(), true), !Borrower_2.HasValue ? "" : global::A.OTWB.B(1420359) + Utils.valNull(Borrower_2.ToString(), true), !LoanPurposeFK_1.HasValue ? "" : global::A.OTWB.B(601325) + Utils.valNull(LoanPurposeFK_1.ToString(), true), !LoanPurposeFK_2.HasValue ? "" : global::A.OTWB.B(601368) + Utils.valNull(LoanPurposeFK_2.ToString(), true), !LoanAmount_1.HasValue ? "" : global::A.OTWB.B(484494) + Utils.valNull(LoanAmount_1.ToString(), true), !LoanAmount_2.HasValue ? "" : global::A.OTWB.B(484531) + Utils.valNull(LoanAmount_2.ToString(), true), !LenderFK_1.HasValue ? "" : global::A.OTWB.B(1420392) + Utils.valNull(LenderFK_1.ToString(), true), !LenderFK_2.HasValue ? "" : global::A.OTWB.B(1420425) + Utils.valNull(LenderFK_2.ToString(), true), !LoanStartDate_1.HasValue ? "" : global::A.OTWB.B(598808) + Utils.valNull(Utils.ToDateString(LoanStartDate_1)), !LoanStartDate_2.HasValue ? "" : global::A.OTWB.B(598851) + Utils.valNull(Utils.ToDateString(LoanStartDate_2)), !CurrencyFK_1.HasValue ? "" : global::A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true), !CurrencyFK_2.HasValue ? "" : global::A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true), !LoanTenorDays_1.HasValue ? "" : global::A.OTWB.B(1420458) + Utils.valNull(LoanTenorDays_1.ToString(), true), !LoanTenorDays_2.HasValue ? "" : global::A.OTWB.B(1420501) + Utils.valNull(LoanTenorDays_2.ToString(), true), !PeriodicRepmtAmount_1.HasValue ? "" : global::A.OTWB.B(598600) + Utils.valNull(PeriodicRepmtAmount_1.ToString(), true), !PeriodicRepmtAmount_2.HasValue ? "" : global::A.OTWB.B(598655) + Utils.valNull(PeriodicRepmtAmount_2.ToString(), true), !RepmtCount_1.HasValue ? "" : global::A.OTWB.B(601933) + Utils.valNull(RepmtCount_1.ToString(), true), !RepmtCount_2.HasValue ? "" : global::A.OTWB.B(601970) + Utils.valNull(RepmtCount_2.ToString(), true), !RepmtFrequencyFK_1.HasValue ? "" : global::A.OTWB.B(598710) + Utils.valNull(RepmtFrequencyFK_1.ToString(), true), !RepmtFrequencyFK_2.HasValue ? "" : global::A.OTWB.B(598759) + Utils.valNull(RepmtFrequencyFK_2.ToString(), true), !HasAgreedToBorrowerTermsAndConditions_1.HasValue ? "" : global::A.OTWB.B(601454) + Utils.valNull(HasAgreedToBorrowerTermsAndConditions_1.ToString(), true), !CorporateBorrower_1.HasValue ? "" : global::A.OTWB.B(1420544) + Utils.valNull(CorporateBorrower_1.ToString(), true), !CorporateBorrower_2.HasValue ? "" : global::A.OTWB.B(1420595) + Utils.valNull(CorporateBorrower_2.ToString(), true), !ReviewedBy_1.HasValue ? "" : global::A.OTWB.B(29160) + Utils.valNull(ReviewedBy_1.ToString(), true), !ReviewedBy_2.HasValue ? "" : global::A.OTWB.B(29197) + Utils.valNull(ReviewedBy_2.ToString(), true), !ReviewedOn_1.HasValue ? "" : global::A.OTWB.B(312780) + Utils.valNull(Utils.ToDateString(ReviewedOn_1)), !ReviewedOn_2.HasValue ? "" : global::A.OTWB.B(312817) + Utils.valNull(Utils.ToDateString(ReviewedOn_2)), !ApprovedBy_1.HasValue ? "" : global::A.OTWB.B(23041) + Utils.valNull(ApprovedBy_1.ToString(), true), !ApprovedBy_2.HasValue ? "" : global::A.OTWB.B(23078) + Utils.valNull(ApprovedBy_2.ToString(), true), !ApprovedOn_1.HasValue ? "" : global::A.OTWB.B(271316) + Utils.valNull(Utils.ToDateString(ApprovedOn_1)), !ApprovedOn_2.HasValue ? "" : global::A.OTWB.B(271353) + Utils.valNull(Utils.ToDateString(ApprovedOn_2)), !ProcessingFee_1.HasValue ? "" : global::A.OTWB.B(228758) + Utils.valNull(ProcessingFee_1.ToString(), true), !ProcessingFee_2.HasValue ? "" : global::A.OTWB.B(228801) + Utils.valNull(ProcessingFee_2.ToString(), true), !InterestPayable_1.HasValue ? "" : global::A.OTWB.B(1420646) + Utils.valNull(InterestPayable_1.ToString(), true), !InterestPayable_2.HasValue ? "" : global::A.OTWB.B(1420693) + Utils.valNull(InterestPayable_2.ToString(), true), !DisbursementFK_1.HasValue ? "" : global::A.OTWB.B(1420740) + Utils.valNull(DisbursementFK_1.ToString(), true), !DisbursementFK_2.HasValue ? "" : global::A.OTWB.B(1420785) + Utils.valNull(DisbursementFK_2.ToString(), true), Notes_1 == null ? "" : global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false), !IsRepaidFully_1.HasValue ? "" : global::A.OTWB.B(601411) + Utils.valNull(IsRepaidFully_1.ToString(), true));
        }
        #endif
    }
}
