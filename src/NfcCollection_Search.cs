using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class NfcCollection_Search
    {
        string sysDataSP = "sp_NfcCollection_Search";
        #if REPEAT // built in NfcCollection_Search.Criteria.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in NfcCollection_Search.Criteria.cs
        public string Search()
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}{(EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "")}{(NfcCollectorFK_1.HasValue ? ", " + Utils.valNull(NfcCollectorFK_1.ToString(), true) : "")}{(NfcCollectorFK_2.HasValue ? ", " + Utils.valNull(NfcCollectorFK_2.ToString(), true) : "")}{(FixedAmount_1.HasValue ? ", " + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(FixedAmount_2.HasValue ? ", " + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(CollectionStartDate_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(CollectionStartDate_1)) : "")}{(CollectionStartDate_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(CollectionStartDate_2)) : "")}{(CollectionEndDate_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(CollectionEndDate_1)) : "")}{(CollectionEndDate_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(CollectionEndDate_2)) : "")}{(UserDeviceFK_1.HasValue ? ", " + Utils.valNull(UserDeviceFK_1.ToString(), true) : "")}{(UserDeviceFK_2.HasValue ? ", " + Utils.valNull(UserDeviceFK_2.ToString(), true) : "")}{(Notes_1 != null ? ", " + Utils.valNull(Notes_1): "")}";
        }
        #endif

    }

}
