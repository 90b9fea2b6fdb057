using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public   partial class FormqDutyAssessment_Search
    {
        #if REPEAT // built in FormqDutyAssessment_Search.Criteria.cs
        public System.Nullable<int> EntryID_1 { get; set; }
        public System.Nullable<int> EntryID_2 { get; set; }
        public System.Nullable<int> FormqFK_1 { get; set; }
        public System.Nullable<int> FormqFK_2 { get; set; }
        public System.Nullable<System.DateTime> ClearanceDate_1 { get; set; }
        public System.Nullable<System.DateTime> ClearanceDate_2 { get; set; }
        public System.Nullable<int> CarrierFK_1 { get; set; }
        public System.Nullable<int> CarrierFK_2 { get; set; }
        public System.Nullable<int> ClearingAgentFK_1 { get; set; }
        public System.Nullable<int> ClearingAgentFK_2 { get; set; }
        public System.Nullable<decimal> DutyAssessed_1 { get; set; }
        public System.Nullable<System.DateTime> DateAssessed_1 { get; set; }
        public System.Nullable<System.DateTime> DateAssessed_2 { get; set; }
        public System.Nullable<int> DestinationPortFK_1 { get; set; }
        public System.Nullable<int> DestinationPortFK_2 { get; set; }
        public System.Nullable<System.DateTime> ExpectedPaymentDate_1 { get; set; }
        public System.Nullable<System.DateTime> ExpectedPaymentDate_2 { get; set; }
        #endif
        
        #if REPEAT // built in FormqDutyAssessment_Search.Criteria.cs
        public decimal? DutyAssessed_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in FormqDutyAssessment_Search.Criteria.cs
        private string _SysDataSP;
        #endif

        #if REPEAT // built in FormqDutyAssessment_Search.Criteria.cs
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }
        #endif

        #if REPEAT // built in FormqDutyAssessment_Search.Criteria.cs
        public string Search()
        {
            return
                "EXEC " + SysDataSP +
                " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))+
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!FormqFK_1.HasValue ? "" : ", @FormqFK_1 = " + MyCode.Utils.valNull(FormqFK_1.ToString(), true)) +
                (!FormqFK_2.HasValue ? "" : ", @FormqFK_2 = " + MyCode.Utils.valNull(FormqFK_2.ToString(), true)) +
                (!DestinationPortFK_1.HasValue ? "" : ", @DestinationPortFK_1 = " + MyCode.Utils.valNull(DestinationPortFK_1.ToString(), true)) +
                (!DestinationPortFK_2.HasValue ? "" : ", @DestinationPortFK_2 = " + MyCode.Utils.valNull(DestinationPortFK_2.ToString(), true)) +
                (!ClearanceDate_1.HasValue ? "" : ", @ClearanceDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClearanceDate_1))) +
                (!ClearanceDate_2.HasValue ? "" : ", @ClearanceDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClearanceDate_2))) +
                (!CarrierFK_1.HasValue ? "" : ", @CarrierFK_1 = " + MyCode.Utils.valNull(CarrierFK_1.ToString(), true)) +
                (!CarrierFK_2.HasValue ? "" : ", @CarrierFK_2 = " + MyCode.Utils.valNull(CarrierFK_2.ToString(), true)) +
                (!ClearingAgentFK_1.HasValue ? "" : ", @ClearingAgentFK_1 = " + MyCode.Utils.valNull(ClearingAgentFK_1.ToString(), true)) +
                (!ClearingAgentFK_2.HasValue ? "" : ", @ClearingAgentFK_2 = " + MyCode.Utils.valNull(ClearingAgentFK_2.ToString(), true)) +
                (!DutyAssessed_1.HasValue ? "" : ", @DutyAssessed_1 = " + MyCode.Utils.valNull(DutyAssessed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!DutyAssessed_2.HasValue ? "" : ", @DutyAssessed_2 = " + MyCode.Utils.valNull(DutyAssessed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!DateAssessed_1.HasValue ? "" : ", @DateAssessed_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAssessed_1))) +
                (!DateAssessed_2.HasValue ? "" : ", @DateAssessed_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAssessed_2))) +
                (!ExpectedPaymentDate_1.HasValue ? "" : ", @ExpectedPaymentDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedPaymentDate_1))) +
                (!ExpectedPaymentDate_2.HasValue ? "" : ", @ExpectedPaymentDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpectedPaymentDate_2))) +
                (Notes_1==null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1)) ;
        }
        #endif

    }

}
