/*
 * Builds the text request for the customer bank search procedure from whichever customer, bank and
 * account filters are set. It uses the same segment layout as AddressLga_Search: the procedure
 * name, the session user and the session access token come first, then one segment for each
 * non-null filter.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding excludes SysDataSP, so request data cannot redirect the search to another
    /// procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerBankTsa_Search
    {
        private string _SysDataSP = "dbSearchCustomerBankTsa";
        /// <summary>
        /// Write-only from outside: code elsewhere can set the procedure name, but only Search
        /// reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Segments follow the order of the checks below, not the order in which properties were
        /// set. With CustomerFK_1 = 3 and BankFK_2 = 7, the _CustomerFK_1 segment comes before the
        /// _BankFK_2 segment, and the other key segments are absent. Numbers go through ToString
        /// before valNull, so the formatting of the current culture decides their text.
        /// </summary>
        public string Search()
        {
            return "_SysDataSP'" + SysDataSP + "','" +
            "_SysUserID'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +
            "_AccessToken'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) +
            (EntryID_1 == null ? "" : "','_EntryID_1'" + MyCode.Utils.valNull((EntryID_1).ToString(), true)) +
            (EntryID_2 == null ? "" : "','_EntryID_2'" + MyCode.Utils.valNull((EntryID_2).ToString(), true)) +
            (CustomerFK_1 == null ? "" : "','_CustomerFK_1'" + MyCode.Utils.valNull((CustomerFK_1).ToString(), true)) +
            (CustomerFK_2 == null ? "" : "','_CustomerFK_2'" + MyCode.Utils.valNull((CustomerFK_2).ToString(), true)) +
            (BankFK_1 == null ? "" : "','_BankFK_1'" + MyCode.Utils.valNull((BankFK_1).ToString(), true)) +
            (BankFK_2 == null ? "" : "','_BankFK_2'" + MyCode.Utils.valNull((BankFK_2).ToString(), true)) +
            (CustomerBankAccountFK_1 == null ? "" : "','_CustomerBankAccountFK_1'" + MyCode.Utils.valNull((CustomerBankAccountFK_1).ToString(), true)) +
            (CustomerBankAccountFK_2 == null ? "" : "','_CustomerBankAccountFK_2'" + MyCode.Utils.valNull((CustomerBankAccountFK_2).ToString(), true)) +
            (Clientname_1 == null ? "" : "','_Clientname_1'" + MyCode.Utils.valNull(Clientname_1, false)) +
            "";
        }

        #region Parameters and Table Fields

        /// <summary>
        /// Integer keys come in _1 and _2 pairs, and each member of a pair is added to the text
        /// independently of the other.
        /// </summary>
        private int? _EntryID_1;
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        private int? _EntryID_2;
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        private int? _CustomerFK_1;
        public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }

        private int? _CustomerFK_2;
        public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }

        private int? _BankFK_1;
        public int? BankFK_1 { get { return _BankFK_1; } set { _BankFK_1 = value; } }

        private int? _BankFK_2;
        public int? BankFK_2 { get { return _BankFK_2; } set { _BankFK_2 = value; } }

        private int? _CustomerBankAccountFK_1;
        public int? CustomerBankAccountFK_1 { get { return _CustomerBankAccountFK_1; } set { _CustomerBankAccountFK_1 = value; } }

        private int? _CustomerBankAccountFK_2;
        public int? CustomerBankAccountFK_2 { get { return _CustomerBankAccountFK_2; } set { _CustomerBankAccountFK_2 = value; } }

        /// <summary>
        /// Clientname_1 is the only text filter and has no _2 partner; Search passes it to valNull
        /// with false.
        /// </summary>
        private string _Clientname_1;
        public string Clientname_1 { get { return _Clientname_1; } set { _Clientname_1 = value; } }

        #endregion
    }
}
