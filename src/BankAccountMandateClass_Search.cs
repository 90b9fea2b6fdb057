/*
 * Builds the text of a SQL select over a data routine for bank account mandate class records,
 * using the filter values set on this object. A caller fills the nullable filter properties, may
 * replace the routine name through SysDataSP, and then calls Search to get the query string.
 */
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankAccountMandateClass_Search
    {
        /// <summary>
        /// Other code can set this but never read it, and the Bind attribute above stops MVC model
        /// binding from filling it from a request, so only code can change the routine name.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public string Search()
        {
            // UserEntryID and SessionID from the session are always passed. Each filter is added
            // as a named ", Name := value" argument only when it is set. For example, with
            // EntryID_1 = 5 and the rest null, the text ends with "SessionID := …, EntryID_1 := ",
            // then Utils.valNull("5", true), then ")".
            return "select * from " + SysDataSP + " (UserEntryID := " + Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + Utils.GetSessionValue(Sessions.SessionID) +
                (!EntryID_1.HasValue ? "" : ", EntryID_1 := " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", EntryID_2 := " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!BankAccountMandateFK_1.HasValue ? "" : ", BankAccountMandateFK_1 := " + Utils.valNull(BankAccountMandateFK_1.ToString(), true)) +
                (!BankAccountMandateFK_2.HasValue ? "" : ", BankAccountMandateFK_2 := " + Utils.valNull(BankAccountMandateFK_2.ToString(), true)) +
                (SignatoryClass_1 == null ? "" : ", SignatoryClass_1 := " + Utils.valNull(SignatoryClass_1)) +
                (!SignatoryCount_1.HasValue ? "" : ", SignatoryCount_1 := " + Utils.valNull(SignatoryCount_1.ToString(), true)) +
                (!SignatoryCount_2.HasValue ? "" : ", SignatoryCount_2 := " + Utils.valNull(SignatoryCount_2.ToString(), true)) + ")";
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _bankAccountMandateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _bankAccountMandateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass_2;
        /// <summary>
        /// The counts are byte?, so a count filter ranges from 0 to 255.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _signatoryCount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte? _signatoryCount_2;
        /// <summary>
        /// This default routine name is used until SysDataSP is set.
        /// </summary>
        string _sysDataSP = "dbo.spBankAccountMandateClass_SEL";
        public int? BankAccountMandateFK_1 { get { return _bankAccountMandateFK_1; } set { _bankAccountMandateFK_1 = value; } }
        public int? BankAccountMandateFK_2 { get { return _bankAccountMandateFK_2; } set { _bankAccountMandateFK_2 = value; } }
        public int? EntryID_1 { get { return _entryID_1; } set { _entryID_1 = value; } }
        public int? EntryID_2 { get { return _entryID_2; } set { _entryID_2 = value; } }
        public string SignatoryClass_1 { get { return _signatoryClass_1; } set { _signatoryClass_1 = value; } }
        public byte? SignatoryCount_1 { get { return _signatoryCount_1; } set { _signatoryCount_1 = value; } }
        public byte? SignatoryCount_2 { get { return _signatoryCount_2; } set { _signatoryCount_2 = value; } }
    }
}
