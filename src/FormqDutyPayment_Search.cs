using System.Globalization;
namespace ErpWeb.Services.Models
{
    public   partial class FormqDutyPayment_Search
    {
        #if REPEAT // built in FormqDutyPayment_Search.Criteria.cs
        public System.Nullable<int> EntryID_1 { get; set; }
        public System.Nullable<int> EntryID_2 { get; set; }
        public System.Nullable<int> FormqDutyAssessmentFK_1 { get; set; }
        public System.Nullable<int> FormqDutyAssessmentFK_2 { get; set; }
        public System.Nullable<decimal> AmountPaid_1 { get; set; }
        public System.Nullable<decimal> AmountPaid_2 { get; set; }
        public System.Nullable<System.DateTime> DatePaid_1 { get; set; }
        public System.Nullable<System.DateTime> DatePaid_2 { get; set; }
        public System.Nullable<int> PayerBankAccountFK_1 { get; set; }
        public System.Nullable<int> PayerBankAccountFK_2 { get; set; }
        public System.Nullable<int> PayeeBankAccountFK_1 { get; set; }
        public System.Nullable<int> PayeeBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in FormqDutyPayment_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spFormqDutyPaymentSelect";
        #endif

        #if REPEAT // built in FormqDutyPayment_Search.Criteria.cs
        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))+
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!FormqDutyAssessmentFK_1.HasValue ? "" : ", @FormqDutyAssessmentFK_1 = " + MyCode.Utils.valNull(FormqDutyAssessmentFK_1.ToString(), true)) +
                (!FormqDutyAssessmentFK_2.HasValue ? "" : ", @FormqDutyAssessmentFK_2 = " + MyCode.Utils.valNull(FormqDutyAssessmentFK_2.ToString(), true)) +
                (!AmountPaid_1.HasValue ? "" : ", @AmountPaid_1 = " + MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!AmountPaid_2.HasValue ? "" : ", @AmountPaid_2 = " + MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!DatePaid_1.HasValue ? "" : ", @DatePaid_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_1))) +
                (!DatePaid_2.HasValue ? "" : ", @DatePaid_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePaid_2))) +
                (!PayerBankAccountFK_1.HasValue ? "" : ", @PayerBankAccountFK_1 = " + MyCode.Utils.valNull(PayerBankAccountFK_1.ToString(), true)) +
                (!PayerBankAccountFK_2.HasValue ? "" : ", @PayerBankAccountFK_2 = " + MyCode.Utils.valNull(PayerBankAccountFK_2.ToString(), true)) +
                (!PayeeBankAccountFK_1.HasValue ? "" : ", @PayeeBankAccountFK_1 = " + MyCode.Utils.valNull(PayeeBankAccountFK_1.ToString(), true)) +
                (!PayeeBankAccountFK_2.HasValue ? "" : ", @PayeeBankAccountFK_2 = " + MyCode.Utils.valNull(PayeeBankAccountFK_2.ToString(), true)) ;
        }
        #endif

    }

}
