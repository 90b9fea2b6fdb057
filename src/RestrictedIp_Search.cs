using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    //*************************************************************************
    // RESTRICTEDIP SEARCH
    //*************************************************************************
    public partial class RestrictedIp_Search
    {
        #if REPEAT // built in RestrictedIp_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "SysData";
        #endif

        #if REPEAT // built in RestrictedIp_Search.Criteria.cs
        public string Search()
        {
            return "[" + SysDataSP + "] '@SearchXML=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : ",EntryID greaterthanorequal " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ",EntryID lessthanorequal " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!UserDataFK_1.HasValue ? "" : ",UserDataFK greaterthanorequal " + MyCode.Utils.valNull(UserDataFK_1.ToString(), true))
                + (!UserDataFK_2.HasValue ? "" : ",UserDataFK lessthanorequal " + MyCode.Utils.valNull(UserDataFK_2.ToString(), true))
                + (!CustomerFK_1.HasValue ? "" : ",CustomerFK greaterthanorequal " + MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
                + (!CustomerFK_2.HasValue ? "" : ",CustomerFK lessthanorequal " + MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
                + (IpAddress_1 == null ? "" : ",IpAddress startswith " + MyCode.Utils.valNull(IpAddress_1, false))
                + (!Cidr_1.HasValue ? "" : ",Cidr greaterthanorequal " + MyCode.Utils.valNull(Cidr_1.ToString(), true))
                + (!Cidr_2.HasValue ? "" : ",Cidr lessthanorequal " + MyCode.Utils.valNull(Cidr_2.ToString(), true))
                + (!EntryCount_1.HasValue ? "" : ",EntryCount greaterthanorequal " + MyCode.Utils.valNull(EntryCount_1.ToString(), true))
                + (!EntryCount_2.HasValue ? "" : ",EntryCount lessthanorequal " + MyCode.Utils.valNull(EntryCount_2.ToString(), true))
                + (!NoncorporateFK_1.HasValue ? "" : ",NoncorporateFK greaterthanorequal " + MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (!NoncorporateFK_2.HasValue ? "" : ",NoncorporateFK lessthanorequal " + MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true));
        }
        #endif
    }
}
