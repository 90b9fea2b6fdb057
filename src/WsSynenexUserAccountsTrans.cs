/*
 * Maps one row of tbWsSynenexUserAccountsTrans to properties and turns it into text and into
 * request URLs. Scalar columns sit in private fields behind plain properties.
 * ToStringUrlParameters is the one place that renders them; ToString, ToStringJson and ToStringUrl
 * only reshape its output. Two navigation properties load a parent row by key through DTO on first
 * read and keep it. The static ALL and Row* builders, and the Search method of
 * WsSynenexUserAccountsTrans_Search, join Main.BaseUrl(2), a procedure name and the current
 * session's user and session ids into query strings.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode; 

    [Table("tbWsSynenexUserAccountsTrans", Schema = "dbo")]
    public partial class WsSynenexUserAccountsTrans
    {
        public WsSynenexUserAccountsTrans() { }

        /// <summary>
        /// Static, so one value is shared by every instance and caller in the process. The ALL and
        /// Row* builders read it through SysDataSP, so setting it redirects all of them at once.
        /// </summary>
        static string _SysDataSP = "uspWsSynenexUserAccountsTrans";
        public string _ModelName { get { return "WsSynenexUserAccountsTrans"; } }
        public string _TableName { get { return "tbWsSynenexUserAccountsTrans"; } }
        /// <summary>
        /// Built from _TableName with no WHERE clause, so it selects every column of every row,
        /// including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }


        #region ToString Immutable
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsSynenexUserAccountsFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InstitutionCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        /// <summary>
        /// Cache for the parent row loaded by WsSynenexUserAccountsWsSynenexUserAccountsFK. It
        /// stays null until that property is read with a key of 1 or more and a row is found.
        /// </summary>
        WsSynenexUserAccounts _WsSynenexUserAccountsWsSynenexUserAccountsFK;
        /// <summary>
        /// Cache for the parent row loaded by CustomerBankAccountCustomerBankAccountFK. It stays
        /// null until that property is read with a non-null key and a row is found.
        /// </summary>
        CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        
        /// <summary>
        /// Uses the default withParents of false, so no parent row is queried. Newlines become "$",
        /// every "&amp;" becomes "$$" and every "?" is removed, including any inside values. For
        /// example, "?&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0" becomes
        /// "$$EntryID=5$$IsDeleted=False$$SysRowVersion=0".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(System.Environment.NewLine, "$").Replace("&", "$$").Replace("?","");
        }

        /// <summary>
        /// Unlike ToString, it defaults withParents to true, so each set foreign key is replaced by
        /// the parent's own parameter text. That reads the navigation properties and can run one
        /// query per parent. After the same "$" and "$$" substitutions, it turns single quotes into
        /// double quotes and every "None" into "None_", wherever they occur.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(System.Environment.NewLine, "$").Replace("&", "$$").Replace("?", "").Replace("'", "\"").Replace("None", "None_");
        }

        /// <summary>
        /// Each pair is appended as "&amp;name=value" after a leading "?", and values are not
        /// escaped. Non-nullable ints are left out below 1, nullable values when null, and strings
        /// when null or empty. IsDeleted and SysRowVersion are always written, so the shortest
        /// result is "?&amp;IsDeleted=False&amp;SysRowVersion=0". Dates use the current culture's
        /// ToString, so their text depends on the thread culture. With withParents true, a set
        /// key's value is whatever the parent's ToStringUrlParameters returns when given the same
        /// flag.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : ("&EntryID=" + EntryID.ToString() + "")) +
                (WsSynenexUserAccountsFK < 1 ? "" : (withParents ? "&WsSynenexUserAccountsFK=" + WsSynenexUserAccountsWsSynenexUserAccountsFK.ToStringUrlParameters(withParents) + "" : "&WsSynenexUserAccountsFK=" + WsSynenexUserAccountsFK.ToString() + "")) +
                (string.IsNullOrEmpty(InstitutionCode) ? "" : ("&InstitutionCode=" + InstitutionCode + "")) +
                (string.IsNullOrEmpty(AccountNumber) ? "" : ("&AccountNumber=" + AccountNumber + "")) +
                (string.IsNullOrEmpty(AccountName) ? "" : ("&AccountName=" + AccountName + "")) +
                (CustomerBankAccountFK == null ? "" : (withParents ? "&CustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "")) +
                (CreatedBy == null ? "" : ("&CreatedBy=" + CreatedBy.ToString() + "")) +
                (CreatedOn == null ? "" : ("&CreatedOn=" + CreatedOn.ToString() + "")) +
                (UpdatedBy == null ? "" : ("&UpdatedBy=" + UpdatedBy.ToString() + "")) +
                (UpdatedOn == null ? "" : ("&UpdatedOn=" + UpdatedOn.ToString() + "")) + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(SysRef) ? "" : ("&SysRef=" + SysRef + "")) +
                "";
        }

        /// <summary>
        /// Only "?" is removed, so the result begins with "&amp;", e.g.
        /// "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0". This form can be appended to
        /// an existing query string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "");
        }
        #endregion

        #region " Mutable Children "
        #region WsSynenexUserAccountsTrans Set(s) of WsSynenexUserAccounts
        /// <summary>
        /// ForeignKey links this navigation property to the WsSynenexUserAccountsFK column. The
        /// property has no setter; the getter loads the row itself through DTO.
        /// </summary>
        [ForeignKey("WsSynenexUserAccountsFK")]
        [InverseProperty("WsSynenexUserAccountsTransWsSynenexUserAccountsFKs")]
        public virtual WsSynenexUserAccounts WsSynenexUserAccountsWsSynenexUserAccountsFK
        {
            // A key below 1 returns null without a query. FirstOrDefault yields null when no row
            // matches. Because ?? skips the query only when the cached field is non-null, a
            // missing parent is queried again on every read.
            get
            {
                // The parent is fetched once on first access and then cached in the field, so a
                // later change to WsSynenexUserAccountsFK still returns the old parent. Indexing [0]
                // on the result throws when no row comes back for that id.
                return (WsSynenexUserAccountsFK < 1) ? null :
                    (_WsSynenexUserAccountsWsSynenexUserAccountsFK ?? (_WsSynenexUserAccountsWsSynenexUserAccountsFK =
                    DTO.WsSynenexUserAccounts_X("SELECT * FROM tbWsSynenexUserAccounts WHERE EntryID = " + WsSynenexUserAccountsFK.ToString()).FirstOrDefault()));
            }
        }
        #endregion
        #region WsSynenexUserAccountsTrans Set(s) of CustomerBankAccount
        /// <summary>
        /// ForeignKey links this navigation property to the nullable CustomerBankAccountFK column.
        /// The property has no setter.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsSynenexUserAccountsTransCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            // A null CustomerBankAccountFK returns null without a query; any other value,
            // including 0 or a negative one, is looked up. The int key is concatenated into the
            // SQL text. A found row is cached and reused even if the key later changes, while a
            // missing row is queried again on each read.
            get
            {
                return (CustomerBankAccountFK == null) ? null :
                    (_CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK =
                    DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + CustomerBankAccountFK.ToString()).FirstOrDefault()));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it
        /// back. Because the field is static, a set affects every later URL built by the static
        /// methods.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds a paged list URL from Main.BaseUrl(2), the procedure name, fixed EntryID_1=0 and
        /// EntryID_2=0, the session's user and session ids, the search text and the page values.
        /// Only search is percent-escaped, so "a b&amp;c" becomes "a%20b%26c". pageNo and pageSize
        /// use the invariant culture: pageNo 2 and pageSize 25 give
        /// "&amp;pageNo=2&amp;pageSize=25". Neither number is range-checked.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserAccountsTrans.SysDataSP + 
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "" +
                "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        /// <summary>
        /// Same prefix as ALL but without paging. The id is sent as RowFirst; RowLast, RowPrevious
        /// and RowNext below differ only in that parameter name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserAccountsTrans.SysDataSP + 
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowFirst="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends id as RowLast, together with the same session values and escaped search text as
        /// RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserAccountsTrans.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends id as RowPrevious, so the receiver gets the current row's id rather than a
        /// computed neighbour.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserAccountsTrans.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends id as RowNext. As in the other Row builders, the id uses the invariant culture and
        /// is not checked, so 0 or a negative id is passed through unchanged.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return Main.BaseUrl(2) + Models.WsSynenexUserAccountsTrans.SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "&search=" + System.Uri.EscapeDataString(Utils.valNull(search)) + "" +
                "&RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountName { get { return _AccountName; } set { _AccountName = value; } }
        public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public int? CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        public string InstitutionCode { get { return _InstitutionCode; } set { _InstitutionCode = value; } }
        public int WsSynenexUserAccountsFK { get { return _WsSynenexUserAccountsFK; } set { _WsSynenexUserAccountsFK = value; } }
    }



    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexUserAccountsTrans_Search
    {
        #region ToString Immutable_Exclude in SEARCH
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexUserAccountsFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InstitutionCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsSynenexUserAccountsFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _InstitutionCode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerBankAccountFK_2;
        #endregion

        /// <summary>
        /// This copy is per instance, unlike the static SysDataSP of WsSynenexUserAccountsTrans, so
        /// changing one does not affect the other.
        /// </summary>
        private string _SysDataSP = "uspWsSynenexUserAccountsTrans";

        /// <summary>
        /// The class-level Bind attribute excludes SysDataSP, so MVC model binding does not fill it
        /// from request data. Only code can change it, and only for this instance.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// Starts with the same fixed prefix as the static builders, then appends each criterion
        /// that is not null. A set EntryID_1 or EntryID_2 therefore appears a second time, after
        /// the fixed 0. Numeric criteria pass through Utils.valNull(..., true) without escaping.
        /// The three text criteria are percent-escaped after Utils.valNull and are appended even
        /// when empty, because only null is skipped. Only the _1 form of InstitutionCode,
        /// AccountNumber and AccountName is sent.
        /// </summary>
        public string Search()
        {
            return Main.BaseUrl(2) + SysDataSP +
                "/?EntryID_1=0&EntryID_2=0" +
                "&UserEntryID_1=" + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "" +
                "" + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                "" + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                "" + (WsSynenexUserAccountsFK_1 == null ? "" : "&WsSynenexUserAccountsFK_1=" + Utils.valNull(WsSynenexUserAccountsFK_1.ToString(), true) + "") +
                "" + (WsSynenexUserAccountsFK_2 == null ? "" : "&WsSynenexUserAccountsFK_2=" + Utils.valNull(WsSynenexUserAccountsFK_2.ToString(), true) + "") +
                "" + (InstitutionCode_1 == null ? "" : "&InstitutionCode_1=" + System.Uri.EscapeDataString(Utils.valNull(InstitutionCode_1)) + "") +
                "" + (AccountNumber_1 == null ? "" : "&AccountNumber_1=" + System.Uri.EscapeDataString(Utils.valNull(AccountNumber_1)) + "") +
                "" + (AccountName_1 == null ? "" : "&AccountName_1=" + System.Uri.EscapeDataString(Utils.valNull(AccountName_1)) + "") +
                "" + (CustomerBankAccountFK_1 == null ? "" : "&CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) + "") +
                "" + (CustomerBankAccountFK_2 == null ? "" : "&CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) + "") +
                "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountName_1 { get { return _AccountName_1; } set { _AccountName_1 = value; } }
        public string AccountNumber_1 { get { return _AccountNumber_1; } set { _AccountNumber_1 = value; } }
        public int? CustomerBankAccountFK_1 { get { return _CustomerBankAccountFK_1; } set { _CustomerBankAccountFK_1 = value; } }
        public int? CustomerBankAccountFK_2 { get { return _CustomerBankAccountFK_2; } set { _CustomerBankAccountFK_2 = value; } }
        /// <summary>
        /// When left null, EntryID_1 is omitted from Search and the URL keeps only the fixed
        /// EntryID_1=0 from the prefix.
        /// </summary>
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string InstitutionCode_1 { get { return _InstitutionCode_1; } set { _InstitutionCode_1 = value; } }
        public int? WsSynenexUserAccountsFK_1 { get { return _WsSynenexUserAccountsFK_1; } set { _WsSynenexUserAccountsFK_1 = value; } }
        public int? WsSynenexUserAccountsFK_2 { get { return _WsSynenexUserAccountsFK_2; } set { _WsSynenexUserAccountsFK_2 = value; } }
    }
}
