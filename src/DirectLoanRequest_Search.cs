using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DirectLoanRequest_Search
    {
        private string _SysDataSP = "spx.DirectLoanRequest_Search";
        #if REPEAT // built in DirectLoanRequest_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "exec " + SysDataSP
                    + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                    + (EntryID_1.HasValue ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
                    + (EntryID_2.HasValue ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")

                    + (Borrower_1.HasValue ? (", @Borrower_1=" + Utils.valNull(Borrower_1.ToString(), true)) : "")
                    + (Borrower_2.HasValue ? (", @Borrower_2=" + Utils.valNull(Borrower_2.ToString(), true)) : "")

                    + (LoanPurposeFK_1.HasValue ? (", @LoanPurposeFK_1=" + Utils.valNull(LoanPurposeFK_1.ToString(), true)) : "")
                    + (LoanPurposeFK_2.HasValue ? (", @LoanPurposeFK_2=" + Utils.valNull(LoanPurposeFK_2.ToString(), true)) : "")

                    + (LoanAmount_1.HasValue ? (", @LoanAmount_1=" + Utils.valNull(LoanAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                    + (LoanAmount_2.HasValue ? (", @LoanAmount_2=" + Utils.valNull(LoanAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")

                    + (LenderFK_1.HasValue ? (", @LenderFK_1=" + Utils.valNull(LenderFK_1.ToString(), true)) : "")
                    + (LenderFK_2.HasValue ? (", @LenderFK_2=" + Utils.valNull(LenderFK_2.ToString(), true)) : "")

                    + (LoanStartDate_1.HasValue ? (", @LoanStartDate_1=" + Utils.valNull(Utils.ToDateString(LoanStartDate_1))) : "")
                    + (LoanStartDate_2.HasValue ? (", @LoanStartDate_2=" + Utils.valNull(Utils.ToDateString(LoanStartDate_2))) : "")

                    + (CurrencyFK_1.HasValue ? (", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) : "")
                    + (CurrencyFK_2.HasValue ? (", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) : "")

                    + (LoanTenorDays_1.HasValue ? (", @LoanTenorDays_1=" + Utils.valNull(LoanTenorDays_1.ToString(), true)) : "")
                    + (LoanTenorDays_2.HasValue ? (", @LoanTenorDays_2=" + Utils.valNull(LoanTenorDays_2.ToString(), true)) : "")

                    + (PeriodicRepmtAmount_1.HasValue ? (", @PeriodicRepmtAmount_1=" + Utils.valNull(PeriodicRepmtAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                    + (PeriodicRepmtAmount_2.HasValue ? (", @PeriodicRepmtAmount_2=" + Utils.valNull(PeriodicRepmtAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")

                    + (RepmtCount_1.HasValue ? (", @RepmtCount_1=" + Utils.valNull(RepmtCount_1.ToString(), true)) : "")
                    + (RepmtCount_2.HasValue ? (", @RepmtCount_2=" + Utils.valNull(RepmtCount_2.ToString(), true)) : "")

                    + (RepmtFrequencyFK_1.HasValue ? (", @RepmtFrequencyFK_1=" + Utils.valNull(RepmtFrequencyFK_1.ToString(), true)) : "")
                    + (RepmtFrequencyFK_2.HasValue ? (", @RepmtFrequencyFK_2=" + Utils.valNull(RepmtFrequencyFK_2.ToString(), true)) : "")

                    + (HasAgreedToBorrowerTermsAndConditions_1.HasValue ? (", @HasAgreedToBorrowerTermsAndConditions_1=" + Utils.valNull(HasAgreedToBorrowerTermsAndConditions_1.ToString(), true)) : "")
                    + (CorporateBorrower_1.HasValue ? (", @CorporateBorrower_1=" + Utils.valNull(CorporateBorrower_1.ToString(), true)) : "")
                    + (CorporateBorrower_2.HasValue ? (", @CorporateBorrower_2=" + Utils.valNull(CorporateBorrower_2.ToString(), true)) : "")

                    + (ReviewedBy_1.HasValue ? (", @ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true)) : "")
                    + (ReviewedBy_2.HasValue ? (", @ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true)) : "")

                    + (ReviewedOn_1.HasValue ? (", @ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) : "")
                    + (ReviewedOn_2.HasValue ? (", @ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) : "")

                    + (ApprovedBy_1.HasValue ? (", @ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true)) : "")
                    + (ApprovedBy_2.HasValue ? (", @ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true)) : "")

                    + (ApprovedOn_1.HasValue ? (", @ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) : "")
                    + (ApprovedOn_2.HasValue ? (", @ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2))) : "")

                    + (ProcessingFee_1.HasValue ? (", @ProcessingFee_1=" + Utils.valNull(ProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                    + (ProcessingFee_2.HasValue ? (", @ProcessingFee_2=" + Utils.valNull(ProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")

                    + (InterestPayable_1.HasValue ? (", @InterestPayable_1=" + Utils.valNull(InterestPayable_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                    + (InterestPayable_2.HasValue ? (", @InterestPayable_2=" + Utils.valNull(InterestPayable_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")

                    + (DisbursementFK_1.HasValue ? (", @DisbursementFK_1=" + Utils.valNull(DisbursementFK_1.ToString(), true)) : "")
                    + (DisbursementFK_2.HasValue ? (", @DisbursementFK_2=" + Utils.valNull(DisbursementFK_2.ToString(), true)) : "")

                    + (Notes_1 != null ? (", @Notes_1=" + Utils.valNull(Notes_1, false)) : "")
                    + (IsRepaidFully_1.HasValue ? (", @IsRepaidFully_1=" + Utils.valNull(IsRepaidFully_1.ToString(), true)) : "")
                ;
        }

        #region generated models



        #endregion region generated models
    }
}
