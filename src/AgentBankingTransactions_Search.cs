using System.Globalization;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
#pragma warning disable CS0168
#pragma warning disable IDE1006

namespace ErpWeb.Services.Models
{
    public partial class AgentBankingTransactions_Search
    {
        #if REPEAT // built in AgentBankingTransactions_Search.2.cs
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
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 == null ? "" : "," + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : "," + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (AgentBankingFK_1 == null ? "" : "," + MyCode.Utils.valNull(AgentBankingFK_1.ToString(), true))
                + (AgentBankingFK_2 == null ? "" : "," + MyCode.Utils.valNull(AgentBankingFK_2.ToString(), true))
                + (IceCheckFK_1 == null ? "" : "," + MyCode.Utils.valNull(IceCheckFK_1.ToString(), true))
                + (IceCheckFK_2 == null ? "" : "," + MyCode.Utils.valNull(IceCheckFK_2.ToString(), true))
                + (IcePaymentFK_1 == null ? "" : "," + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true))
                + (IcePaymentFK_2 == null ? "" : "," + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true))
                + (CommissionDue_1 == null ? "" : "," + MyCode.Utils.valNull(CommissionDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CommissionDue_2 == null ? "" : "," + MyCode.Utils.valNull(CommissionDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CommissionPaymentFK_1 == null ? "" : "," + MyCode.Utils.valNull(CommissionPaymentFK_1.ToString(), true))
                + (CommissionPaymentFK_2 == null ? "" : "," + MyCode.Utils.valNull(CommissionPaymentFK_2.ToString(), true))
                + "";
            return str;
        }
    }
}
