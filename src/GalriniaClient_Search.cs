using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class GalriniaClient_Search
    {
        #if REPEAT // built in DTO.GalriniaClient_Search.cs
        public string SysDataSP { private get; set; } = "sp_GalriniaClient_Read_Data";
        #endif

        #if REPEAT // built in DTO.GalriniaClient_Search.cs
        public string Search()
        {
            return
                "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (MainEmailAddress_1 == null ? "" : ", @MainEmailAddress_1 = " + Utils.valNull(MainEmailAddress_1, false))
                + (OtherEmails_1 == null ? "" : ", @OtherEmails_1 = " + Utils.valNull(OtherEmails_1, false))
                + (PhoneNumbers_1 == null ? "" : ", @PhoneNumbers_1 = " + Utils.valNull(PhoneNumbers_1, false));
        }
        #endif
    }
}
