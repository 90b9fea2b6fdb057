using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class ExpectedFunding_Search
    {
        string sysDataSP = "sp_ExpectedFunding_Search";
        #if REPEAT // built in ExpectedFunding_Search.Criteria.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in ExpectedFunding_Search.Criteria.cs
        public string Search()
        {
            return $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "valnull")}, {Utils.GetSessionValue(Sessions.SessionID, "valnull")}{(EntryID_1.HasValue ? ", " + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", " + Utils.valNull(EntryID_2.ToString(), true) : "")}{(NfcCardFK_1.HasValue ? ", " + Utils.valNull(NfcCardFK_1.ToString(), true) : "")}{(NfcCardFK_2.HasValue ? ", " + Utils.valNull(NfcCardFK_2.ToString(), true) : "")}{(ExpectedAmount_1.HasValue ? ", " + Utils.valNull(ExpectedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(ExpectedAmount_2.HasValue ? ", " + Utils.valNull(ExpectedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")}{(ExpectedDate_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(ExpectedDate_1)) : "")}{(ExpectedDate_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(ExpectedDate_2)) : "")}{(BankFK_1.HasValue ? ", " + Utils.valNull(BankFK_1.ToString(), true) : "")}{(BankFK_2.HasValue ? ", " + Utils.valNull(BankFK_2.ToString(), true) : "")}{(CustomerBankAccountFK_1.HasValue ? ", " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")}{(CustomerBankAccountFK_2.HasValue ? ", " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")}{(CustomerRef_1 != null ? ", " + Utils.valNull(CustomerRef_1) : "")}{(DateReceived_1.HasValue ? ", " + Utils.valNull(Utils.ToDateString(DateReceived_1)) : "")}{(DateReceived_2.HasValue ? ", " + Utils.valNull(Utils.ToDateString(DateReceived_2)) : "")}{(BankTransactionFK_1.HasValue ? ", " + Utils.valNull(BankTransactionFK_1.ToString(), true) : "")}{(BankTransactionFK_2.HasValue ? ", " + Utils.valNull(BankTransactionFK_2.ToString(), true) : "")}{(BankTransactionObjectFK_1.HasValue ? ", " + Utils.valNull(BankTransactionObjectFK_1.ToString(), true) : "")}{(BankTransactionObjectFK_2.HasValue ? ", " + Utils.valNull(BankTransactionObjectFK_2.ToString(), true) : "")}";
        }
        #endif

    }

}
