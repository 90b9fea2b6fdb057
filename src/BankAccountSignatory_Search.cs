using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class BankAccountSignatory_Search
    {
        #if REPEAT // built in BankAccountSignatory_Search.Criteria.cs
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endif

        public string Search()
        {
            return "select * from " + SysDataSP + " (UserEntryID := " + Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + Utils.GetSessionValue(Sessions.SessionID) +
                (!EntryID_1.HasValue ? "" : ", EntryID_1 := " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", EntryID_2 := " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!CustomerBankAccountFK_1.HasValue ? "" : ", CustomerBankAccountFK_1 := " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                (!CustomerBankAccountFK_2.HasValue ? "" : ", CustomerBankAccountFK_2 := " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                (SignatoryClass_1 == null ? "" : ", SignatoryClass_1 := " + Utils.valNull(SignatoryClass_1)) +
                (!NoncorporateFK_1.HasValue ? "" : ", NoncorporateFK_1 := " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                (!NoncorporateFK_2.HasValue ? "" : ", NoncorporateFK_2 := " + Utils.valNull(NoncorporateFK_2.ToString(), true)) + ")";
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _customerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _customerBankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _noncorporateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _noncorporateFK_2;
        string _sysDataSP = "dbo.spBankAccountSignatory_SEL";
    }
}
