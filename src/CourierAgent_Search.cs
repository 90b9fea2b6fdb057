using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CourierAgent_Search
    {
        #if REPEAT // built in CourierAgent_Search.Criteria.cs
        string _SysDataSP = @"dbo.CourierAgent_";
        #endif

        #if REPEAT // built in CourierAgent_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        /// <summary>
        /// To get iRow1 to iRow2 filtered by search attributes.
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in CourierAgent_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP + @"X " +
                @"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                @"@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? @"" : @",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? @"" : @",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (NoncorporateFK_1 == null ? @"" : @",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (NoncorporateFK_2 == null ? @"" : @",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                (CoverageStreetFK_1 == null ? @"" : @",@CoverageStreetFK_1=" + Utils.valNull(CoverageStreetFK_1.ToString(), true)) +
                (CoverageStreetFK_2 == null ? @"" : @",@CoverageStreetFK_2=" + Utils.valNull(CoverageStreetFK_2.ToString(), true)) +
                (CourierServiceProviderFK_1 == null ? @"" : @",@CourierServiceProviderFK_1=" + Utils.valNull(CourierServiceProviderFK_1.ToString(), true)) +
                (CourierServiceProviderFK_2 == null ? @"" : @",@CourierServiceProviderFK_2=" + Utils.valNull(CourierServiceProviderFK_2.ToString(), true)) +
                (AgentRoleFK_1 == null ? @"" : @",@AgentRoleFK_1=" + Utils.valNull(AgentRoleFK_1.ToString(), true)) +
                (AgentRoleFK_2 == null ? @"" : @",@AgentRoleFK_2=" + Utils.valNull(AgentRoleFK_2.ToString(), true)) +
                (CoverageTownFK_1 == null ? @"" : @",@CoverageTownFK_1=" + Utils.valNull(CoverageTownFK_1.ToString(), true)) +
                (CoverageTownFK_2 == null ? @"" : @",@CoverageTownFK_2=" + Utils.valNull(CoverageTownFK_2.ToString(), true)) +
                (CourierCustomerFK_1 == null ? @"" : @",@CourierCustomerFK_1=" + Utils.valNull(CourierCustomerFK_1.ToString(), true)) +
                (CourierCustomerFK_2 == null ? @"" : @",@CourierCustomerFK_2=" + Utils.valNull(CourierCustomerFK_2.ToString(), true)) +
                (DateStarted_1 == null ? @"" : @",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                (DateStarted_2 == null ? @"" : @",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                (DateStopped_1 == null ? @"" : @",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
                (DateStopped_2 == null ? @"" : @",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2))) +
            "";
        }
        #endif
    }
}
