using System.Globalization;
using System;
using System.Web;

namespace ErpWeb.Services.Models {
    public partial class PayHistory_Search {
        #if REPEAT // built in PayHistory_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? PayItemFK_1 { get; set; }
        public decimal? Amount_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? PayGradeFK_1 { get; set; }
        public int? PayRollProcessFK_1 { get; set; }
        public DateTime? BankTransferDate_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? DeductionBeneficiaryFK_1 { get; set; }
        public string TransRef_1 { get; set; }
        public int? BankTransactionFK_1 { get; set; }
        public int? BankTransactionObjectFK_1 { get; set; }
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }
        public int? PayGradeAmountFK_1 { get; set; }
        public int? PayItemDeductionBeneficiaryFK_1 { get; set; }
        public int? PayItemScheduleFK_1 { get; set; }
        public int? PayGradeEmployeeFK_1 { get; set; }
        #endif

        #if REPEAT // built in PayHistory_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public int? PayItemFK_2 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? PayGradeFK_2 { get; set; }
        public int? PayRollProcessFK_2 { get; set; }
        public DateTime? BankTransferDate_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        public int? DeductionBeneficiaryFK_2 { get; set; }
        public string TransRef_2 { get; set; }
        public int? BankTransactionFK_2 { get; set; }
        public int? BankTransactionObjectFK_2 { get; set; }
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        public int? PayGradeAmountFK_2 { get; set; }
        public int? PayItemDeductionBeneficiaryFK_2 { get; set; }
        public int? PayItemScheduleFK_2 { get; set; }
        public int? PayGradeEmployeeFK_2 { get; set; }
        #endif

        private string mCalledFrom = "PayHistory";

        public PayHistory_Search()
        {
        }

        public string Search()
        {
            string selectString = "exec epDynamicSearch_Payroll " +
                SysDataSP +
                ", @entryid=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (PayItemFK_1 == null ? "" : ", @PayItemFK_1=" + MyCode.Utils.valNull(PayItemFK_1.ToString(), true)) +
                (PayItemFK_2 == null ? "" : ", @PayItemFK_2=" + MyCode.Utils.valNull(PayItemFK_2.ToString(), true)) +
                (Amount_1 == null ? "" : ", @Amount_1=" + MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Amount_2 == null ? "" : ", @Amount_2=" + MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
                (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
                (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                (PayGradeFK_1 == null ? "" : ", @PayGradeFK_1=" + MyCode.Utils.valNull(PayGradeFK_1.ToString(), true)) +
                (PayGradeFK_2 == null ? "" : ", @PayGradeFK_2=" + MyCode.Utils.valNull(PayGradeFK_2.ToString(), true)) +
                (PayRollProcessFK_1 == null ? "" : ", @PayRollProcessFK_1=" + MyCode.Utils.valNull(PayRollProcessFK_1.ToString(), true)) +
                (PayRollProcessFK_2 == null ? "" : ", @PayRollProcessFK_2=" + MyCode.Utils.valNull(PayRollProcessFK_2.ToString(), true)) +
                (BankTransferDate_1 == null ? "" : ", @BankTransferDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BankTransferDate_1))) +
                (BankTransferDate_2 == null ? "" : ", @BankTransferDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(BankTransferDate_2))) +
                (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1=" + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true)) +
                (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2=" + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true)) +
                (DeductionBeneficiaryFK_1 == null ? "" : ", @DeductionBeneficiaryFK_1=" + MyCode.Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true)) +
                (DeductionBeneficiaryFK_2 == null ? "" : ", @DeductionBeneficiaryFK_2=" + MyCode.Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true)) +
                (TransRef_1 == null ? "" : ", @TransRef_1=" + MyCode.Utils.valNull(TransRef_1, false)) +
                (BankTransactionFK_1 == null ? "" : ", @BankTransactionFK_1=" + MyCode.Utils.valNull(BankTransactionFK_1.ToString(), true)) +
                (BankTransactionFK_2 == null ? "" : ", @BankTransactionFK_2=" + MyCode.Utils.valNull(BankTransactionFK_2.ToString(), true)) +
                (BankTransactionObjectFK_1 == null ? "" : ", @BankTransactionObjectFK_1=" + MyCode.Utils.valNull(BankTransactionObjectFK_1.ToString(), true)) +
                (BankTransactionObjectFK_2 == null ? "" : ", @BankTransactionObjectFK_2=" + MyCode.Utils.valNull(BankTransactionObjectFK_2.ToString(), true)) +
                (DeductionBeneficiaryAccountFK_1 == null ? "" : ", @DeductionBeneficiaryAccountFK_1=" + MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true)) +
                (DeductionBeneficiaryAccountFK_2 == null ? "" : ", @DeductionBeneficiaryAccountFK_2=" + MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true)) +
                (PayGradeAmountFK_1 == null ? "" : ", @PayGradeAmountFK_1=" + MyCode.Utils.valNull(PayGradeAmountFK_1.ToString(), true)) +
                (PayGradeAmountFK_2 == null ? "" : ", @PayGradeAmountFK_2=" + MyCode.Utils.valNull(PayGradeAmountFK_2.ToString(), true)) +
                (PayItemDeductionBeneficiaryFK_1 == null ? "" : ", @PayItemDeductionBeneficiaryFK_1=" + MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_1.ToString(), true)) +
                (PayItemDeductionBeneficiaryFK_2 == null ? "" : ", @PayItemDeductionBeneficiaryFK_2=" + MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_2.ToString(), true)) +
                (PayItemScheduleFK_1 == null ? "" : ", @PayItemScheduleFK_1=" + MyCode.Utils.valNull(PayItemScheduleFK_1.ToString(), true)) +
                (PayItemScheduleFK_2 == null ? "" : ", @PayItemScheduleFK_2=" + MyCode.Utils.valNull(PayItemScheduleFK_2.ToString(), true)) +
                (PayGradeEmployeeFK_1 == null ? "" : ", @PayGradeEmployeeFK_1=" + MyCode.Utils.valNull(PayGradeEmployeeFK_1.ToString(), true)) +
                (PayGradeEmployeeFK_2 == null ? "" : ", @PayGradeEmployeeFK_2=" + MyCode.Utils.valNull(PayGradeEmployeeFK_2.ToString(), true));
            return selectString;
        }
    }
}
