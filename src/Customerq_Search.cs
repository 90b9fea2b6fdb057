using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Customerq_Search
    {
        #if REPEAT // built in Customerq_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "appErpWeb.BasicSignIn";
        #endif
		
		public Customerq_Search()
        {
        }

        #if REPEAT // built in Customerq_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            "" + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
            "" + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
            "" + (CourierCustomerFK_1 != null ? ", @CourierCustomerFK_1 = " + Utils.valNull(CourierCustomerFK_1.ToString(), true) + "" : "") +
            "" + (CourierCustomerFK_2 != null ? ", @CourierCustomerFK_2 = " + Utils.valNull(CourierCustomerFK_2.ToString(), true) + "" : "") +
            "" + (DateRequestedFK_1 != null ? ", @DateRequestedFK_1 = " + Utils.valNull(DateRequestedFK_1.ToString(), true) + "" : "") +
            "" + (DateRequestedFK_2 != null ? ", @DateRequestedFK_2 = " + Utils.valNull(DateRequestedFK_2.ToString(), true) + "" : "") +
            "" + (IsPriority_1 != null ? ", @IsPriority_1 = " + Utils.valNull(IsPriority_1.ToString(), true) + "" : "") +
            "" + (DateConfirmedFK_1 != null ? ", @DateConfirmedFK_1 = " + Utils.valNull(DateConfirmedFK_1.ToString(), true) + "" : "") +
            "" + (DateConfirmedFK_2 != null ? ", @DateConfirmedFK_2 = " + Utils.valNull(DateConfirmedFK_2.ToString(), true) + "" : "") +
            "" + (PaymentRef_1 != null ? ", @PaymentRef_1 = " + Utils.valNull(PaymentRef_1) + "" : "") +
            "" + (EstimatedStartTime_1 != null ? ", @EstimatedStartTime_1 = " + Utils.valNull(Utils.ToDateString(EstimatedStartTime_1)) + "" : "") +
            "" + (EstimatedStartTime_2 != null ? ", @EstimatedStartTime_2 = " + Utils.valNull(Utils.ToDateString(EstimatedStartTime_2)) + "" : "") +
            "" + (ActualStartTime_1 != null ? ", @ActualStartTime_1 = " + Utils.valNull(Utils.ToDateString(ActualStartTime_1)) + "" : "") +
            "" + (ActualStartTime_2 != null ? ", @ActualStartTime_2 = " + Utils.valNull(Utils.ToDateString(ActualStartTime_2)) + "" : "") +
            "" + (ActualEndTime_1 != null ? ", @ActualEndTime_1 = " + Utils.valNull(Utils.ToDateString(ActualEndTime_1)) + "" : "") +
            "" + (ActualEndTime_2 != null ? ", @ActualEndTime_2 = " + Utils.valNull(Utils.ToDateString(ActualEndTime_2)) + "" : "") +
            "" + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1) + "" : "") +
            "";
        }
        #endif
    }
}
