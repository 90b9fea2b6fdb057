using System.Globalization;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
#pragma warning disable CS0168
#pragma warning disable IDE1006

namespace ErpWeb.Services.Models
{
    public partial class AgentBankingTransactions_Search
    {
        #if REPEAT // built in AgentBankingTransactions_Search.Criteria.cs
        private string _SysDataSP = "spSysData";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif
        public string Search()
        {
            string str = "exec " + SysDataSP + " 'AgentBankingTransactions', "
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ","
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + "," + MyCode.Utils.valNull(EntryID_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(AgentBankingFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(AgentBankingFK_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(IceCheckFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(IceCheckFK_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(IcePaymentFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(IcePaymentFK_2?.ToString(), true)
                + "," + MyCode.Utils.valNull(CommissionDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "," + MyCode.Utils.valNull(CommissionDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + "," + MyCode.Utils.valNull(CommissionPaymentFK_1?.ToString(), true)
                + "," + MyCode.Utils.valNull(CommissionPaymentFK_2?.ToString(), true)
                + "";
            return str;
        }
    }
}
