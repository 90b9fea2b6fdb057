/*
 * Builds the text of an EXEC command for the stored procedure named in SysDataSP, adding a named
 * parameter only for each search filter that has a value. Search starts with the session user
 * entry ID and session ID, then appends a parameter for each non-null filter property. SysDataSP
 * must be set before Search is called. The Bind attribute stops MVC model binding from filling
 * SysDataSP from request data.
 */
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxRemittanceAccount_Search
    {
        string _SQL = "";

        public TaxRemittanceAccount_Search()
        {
        }

        /// <summary>
        /// The _1 filters map to parameters without a suffix, and the _2 filters map to parameters
        /// ending in "2".
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? TaxTypeFK_1 { get; set; }
        public int? TaxAuthorityFK_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public bool? IsPreferred_1 { get; set; }
        public bool? IsClosed_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxTypeFK_2 { get; set; }
        public int? TaxAuthorityFK_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public bool? IsPreferred_2 { get; set; }
        public bool? IsClosed_2 { get; set; }

        public string Search()
        {
            string sSQL = "";
            // If there is no session value, both session parameters default to "0". Only the
            // session ID is passed through SingleQuotesExceptNull.
            sSQL =
            "EXEC " + SysDataSP + " " +
            "@UserEntryID" + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
            "@SessionID" + "=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
            (EntryID_1 != null ? ", @EntryID" + "=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "") +
            (EntryID_2 != null ? ", @EntryID2" + "=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "") +
            (TaxTypeFK_1 != null ? ", @TaxTypeFK" + "=" + MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true) + "" : "") +
            (TaxTypeFK_2 != null ? ", @TaxTypeFK2" + "=" + MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true) + "" : "") +
            (TaxAuthorityFK_1 != null ? ", @TaxAuthorityFK" + "=" + MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true) + "" : "") +
            (TaxAuthorityFK_2 != null ? ", @TaxAuthorityFK2" + "=" + MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true) + "" : "") +
            (CustomerBankAccountFK_1 != null ? ", @CustomerBankAccountFK" + "=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "" : "") +
            (CustomerBankAccountFK_2 != null ? ", @CustomerBankAccountFK2" + "=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "" : "") +
            (IsPreferred_1 != null ? ", @IsPreferred" + "=" + MyCode.Utils.valNull(IsPreferred_1.ToString(), true) + "" : "") +
            (IsClosed_1 != null ? ", @IsClosed" + "=" + MyCode.Utils.valNull(IsClosed_1.ToString(), true) + "" : "");

            // Returns the command text without running it.
            return sSQL;
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
