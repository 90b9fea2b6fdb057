using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;

// ReSharper disable once CheckNamespace

namespace ErpWeb.Services.Models
{
    public partial class ProbateParty_Search
    {
        #if REPEAT // built in ProbateParty_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "Development.pProbateParty";
        #endif

        public string Search()
        {
            return "EXEC " +
                   SysDataSP +
                   " @SesEntityID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                   ",@SesSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1 ==null?"":",@EntryID_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(EntryID_1 .ToString(),true)) +
                   (EntryID_2 ==null?"":",@EntryID_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(EntryID_2 .ToString(),true)) +
                   (ProbateFK_1 ==null?"":",@ProbateFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_1 .ToString(),true)) +
                   (ProbateFK_2 ==null?"":",@ProbateFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_2 .ToString(),true)) +
                   (PartyFK_1 ==null?"":",@PartyFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(PartyFK_1 .ToString(),true)) +
                   (PartyFK_2 ==null?"":",@PartyFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(PartyFK_2 .ToString(),true)) +
                   (ProbateRoleFK_1 ==null?"":",@ProbateRoleFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(ProbateRoleFK_1 .ToString(),true)) +
                   (ProbateRoleFK_2 ==null?"":",@ProbateRoleFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(ProbateRoleFK_2 .ToString(),true)) +
                   (RelationshipToDeceased_1 ==null?"":",@RelationshipToDeceased_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(RelationshipToDeceased_1 .ToString(),true)) +
                   (RelationshipToDeceased_2 ==null?"":",@RelationshipToDeceased_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(RelationshipToDeceased_2 .ToString(),true)) +
                   (BondAmount_1 ==null?"":",@BondAmount_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(BondAmount_1 ?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
                   (BondAmount_2 ==null?"":",@BondAmount_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(BondAmount_2 ?.ToString(CultureInfo.InvariantCulture) ?? "",true)) +
                   (BillDetailsFK_1 ==null?"":",@BillDetailsFK_1 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1 .ToString(),true)) +
                   (BillDetailsFK_2 ==null?"":",@BillDetailsFK_2 = " + 
                   ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2 .ToString(),true));
        }

    }
}
