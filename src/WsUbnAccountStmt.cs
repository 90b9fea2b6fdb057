using System.Linq;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;
    using System.Threading.Tasks;
    using Models;
    using MyCode;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Maps to dbo.tbWsUbnAccountStmt. _TableName repeats this name as text, so the two must be
    /// changed together.
    /// </summary>
    [Table("tbWsUbnAccountStmt", Schema = "dbo")]
    public partial class WsUbnAccountStmt
    {
        /// <summary>
        /// The parameterless constructor leaves both foreign keys at 0, which makes the parent
        /// properties return null until a key is assigned.
        /// </summary>
        public WsUbnAccountStmt() { }

        public int EntryID { get; set; }

        public int WsUbnAuthorizationTokenFK { get; set; }

        public int CustomerBankAccountFK { get; set; }

        public string AccountNumber { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public decimal? DrOpeningBalance { get; set; }

        public decimal? CrOpeningBalance { get; set; }

        public DateTime RequestDate { get; set; }

        public string Branchid { get; set; }

        public string Branchname { get; set; }

        public string ResponseCode { get; set; }

        public string ErrorMessage { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        /// <summary>
        /// This value is written into the parameter string as a plain number.
        /// </summary>
        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public decimal? DrClosingBalance { get; set; }

        public decimal? CrClosingBalance { get; set; }

        #region Model_Members 

        /// <summary>
        /// These are backing caches for the lazily loaded parents and start as null.
        /// </summary>
        private WsUbnAuthorizationToken _WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;

        public string _ModelName
        {
            get { return "WsUbnAccountStmt"; }
        }

        public string _TableName
        {
            get { return "tbWsUbnAccountStmt"; }
        }

        public string _SelectSQL
        {
            // TOP (1000) caps this select at 1000 rows whatever the table size.
            get { return " SELECT TOP (1000) * FROM tbWsUbnAccountStmt "; }
        }

        /// <summary>
        /// This is static, so one value is shared by every instance and every thread. The setter is
        /// public but reads stay inside this class, so a change alters every query string built
        /// afterwards.
        /// </summary>
        private static string _SysDataSP = "pWsUbnAccountStmt";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region Model_Methods

        public override string ToString()
        {

            // Removes the leading key name, every "&" and every "=". Values therefore run straight
            // into the next field name: EntryID 7 with AccountNumber "A1" starts as
            // "7AccountNumberA1…".
            return ToStringUrlParameters()
                 .Replace("?EntryID=", "")
                 .Replace("&", "")
                 .Replace("=", "");
        }


        /// <summary>
        /// withParents defaults to true here, so parents are loaded and embedded. Every "=" becomes
        /// ": ". Every "Desc" and "id" substring is quoted, including the one inside names such as
        /// Branchid.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace("?EntryID=", "")
                    .Replace("&", "")
                    .Replace("=", ": ")
                    .Replace("Desc", "\"Desc\"")
                    .Replace("id", "\"id\"");
        }

        /// <summary>
        /// Builds a query-style string of every column. A foreign key below 1 is left out. A null
        /// or empty field is written as the literal "null" with no trailing "&amp;". The output
        /// contains doubled "&amp;&amp;" runs, and ToString, ToStringJson and ToStringUrl all rely
        /// on that raw shape.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
            + "?EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "")
            + (WsUbnAuthorizationTokenFK < 1 ? "" : (withParents ? "&WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK=" + WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK.ToStringUrlParameters(withParents) + "&" : "&WsUbnAuthorizationTokenFK=" + WsUbnAuthorizationTokenFK.ToString() + "&"))
            + (CustomerBankAccountFK < 1 ? "" : (withParents ? "&CustomerBankAccountCustomerBankAccountFK=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "&" : "&CustomerBankAccountFK=" + CustomerBankAccountFK.ToString() + "&"))
            + "&AccountNumber=" + (string.IsNullOrEmpty(AccountNumber) ? "null" : AccountNumber + "&")
            + "&StartDate=" + StartDate.ToString()
            + "&EndDate=" + EndDate.ToString()
            + "&"
            + "&DrOpeningBalance=" + (!DrOpeningBalance.HasValue ? "null" : DrOpeningBalance.ToString() + "&")
            + "&CrOpeningBalance=" + (!CrOpeningBalance.HasValue ? "null" : CrOpeningBalance.ToString() + "&")
            + "&RequestDate=" + RequestDate.ToString()
            + "&"
            + "&Branchid=" + (string.IsNullOrEmpty(Branchid) ? "null" : Branchid + "&")
            + "&Branchname=" + (string.IsNullOrEmpty(Branchname) ? "null" : Branchname + "&")
            + "&ResponseCode=" + (string.IsNullOrEmpty(ResponseCode) ? "null" : ResponseCode + "&")
            + "&ErrorMessage=" + (string.IsNullOrEmpty(ErrorMessage) ? "null" : ErrorMessage + "&")
            + "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "&")
            + "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "&")
            + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "&")
            + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "&")
            + ""
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&"
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + "&"
            + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef + "&")
            + "&DrClosingBalance=" + (!DrClosingBalance.HasValue ? "null" : DrClosingBalance.ToString() + "&")
            + "&CrClosingBalance=" + (!CrClosingBalance.HasValue ? "null" : CrClosingBalance.ToString() + "&")
            + "&";
        }

        /// <summary>
        /// Produces the same output as ToString, without parents.
        /// </summary>
        public string ToStringUrl()
        {

            return ToStringUrlParameters()
                        .Replace("?EntryID=", "")
                        .Replace("&", "");
        }


        #endregion

        #region FK_ICollections

        public virtual async Task<ICollection<WsUbnAccountStmtTrans>> WsUbnAccountStmtTransWsUbnAccountStmtFKs(string sqlFilter = "")
        {
            // Loads the transactions whose WsUbnAccountStmtFK is this statement, with sqlFilter
            // as a further condition.
            return await DataHelper.ObjectListAsync<WsUbnAccountStmtTrans>(null, "WsUbnAccountStmtFK", EntryID, sqlFilter);
        }

        #endregion

        #region FK_Fetch_Tables 

        [ForeignKey("WsUbnAuthorizationTokenFK")]
        [InverseProperty("WsUbnAccountStmtWsUbnAuthorizationTokenFKs")]
        public virtual WsUbnAuthorizationToken WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK
        {
            get {
                // A key below 1 returns null without querying. Otherwise the first row found is
                // cached in the backing field, so later reads reuse it even if the key changes
                // afterwards.
                if (WsUbnAuthorizationTokenFK >= 1)
                {
                    if (_WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK == null)
                    {
                        // Takes element 0 of the lookup by EntryID.
                        _WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK = DTO.WsUbnAuthorizationToken_X("SELECT * FROM tbWsUbnAuthorizationToken WHERE EntryID = " + this.WsUbnAuthorizationTokenFK).FirstOrDefault();
                    }
                }
                else
                    return null;

                return _WsUbnAuthorizationTokenWsUbnAuthorizationTokenFK;
            }
        }

        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("WsUbnAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get {
                // The rule is the same as for the token: no query when the key is below 1, and the
                // first fetched row is cached.
                if (CustomerBankAccountFK >= 1)
                {
                    if (_CustomerBankAccountCustomerBankAccountFK == null)
                    {
                        _CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.CustomerBankAccountFK).FirstOrDefault();
                    }
                }
                else
                    return null;

                return _CustomerBankAccountCustomerBankAccountFK;
            }
        }

        #endregion

        #region ExecProcedures

        /// <summary>
        /// Builds the list call with the session user and session ID. The page number and size use
        /// the invariant culture, so digits are never formatted by the current locale. The search
        /// text goes through Utils.valNull before being appended.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&sqlFilter=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build identical strings for the same
        /// arguments. The string itself carries only the filter and the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&sqlFilter=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&sqlFilter=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&sqlFilter=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&sqlFilter=" + HttpUtility.UrlEncode(Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }


        #endregion

    }

    /// <summary>
    /// Holds the search criteria for statements. Each searchable column has two slots, _1 and _2,
    /// and all of them are nullable so an unset criterion can be told apart from a real value.
    /// </summary>
    public partial class WsUbnAccountStmt_Search
    {
        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? WsUbnAuthorizationTokenFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? WsUbnAuthorizationTokenFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? CustomerBankAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public int? CustomerBankAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string AccountNumber_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string AccountNumber_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? StartDate_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? StartDate_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? EndDate_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? EndDate_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? DrOpeningBalance_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? DrOpeningBalance_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? CrOpeningBalance_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? CrOpeningBalance_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? RequestDate_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public DateTime? RequestDate_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string Branchid_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string Branchid_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string Branchname_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string Branchname_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string ResponseCode_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string ResponseCode_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string ErrorMessage_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string ErrorMessage_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? DrClosingBalance_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? DrClosingBalance_2 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? CrClosingBalance_1 { get; set; }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public decimal? CrClosingBalance_2 { get; set; }
        #endif


        /// <summary>
        /// This is a per-instance copy, separate from the static on WsUbnAccountStmt. Changing one
        /// does not affect the other.
        /// </summary>
        private string _SysDataSP = "pWsUbnAccountStmt";

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #if REPEAT // built in WsUbnAccountStmt_Search.cs
        public string Search()
        {
            // A criterion is appended only when it is set, so unset fields never reach the
            // procedure. The _1/_2 pairs are sent independently. For text fields only the _1 value
            // is ever sent. Numbers use valNull with true, text uses valNull with false, and dates
            // go through Utils.ToDateString first.
            return SysDataSP + "?UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
                                        (EntryID_1.HasValue ? "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!WsUbnAuthorizationTokenFK_1.HasValue ? "" : "&WsUbnAuthorizationTokenFK_1=" + Utils.valNull(WsUbnAuthorizationTokenFK_1.ToString(), true))
            + (!WsUbnAuthorizationTokenFK_2.HasValue ? "" : "&WsUbnAuthorizationTokenFK_2=" + Utils.valNull(WsUbnAuthorizationTokenFK_2.ToString(), true))
            + (!CustomerBankAccountFK_1.HasValue ? "" : "&CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
            + (!CustomerBankAccountFK_2.HasValue ? "" : "&CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
            + (AccountNumber_1 == null ? "" : "&AccountNumber_1=" + HttpUtility.UrlEncode(Utils.valNull(AccountNumber_1, false)))
            + (!StartDate_1.HasValue ? "" : "&StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1)))
            + (!StartDate_2.HasValue ? "" : "&StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2)))
            + (!EndDate_1.HasValue ? "" : "&EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1)))
            + (!EndDate_2.HasValue ? "" : "&EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2)))
            + (!DrOpeningBalance_1.HasValue ? "" : "&DrOpeningBalance_1=" + Utils.valNull(DrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!DrOpeningBalance_2.HasValue ? "" : "&DrOpeningBalance_2=" + Utils.valNull(DrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!CrOpeningBalance_1.HasValue ? "" : "&CrOpeningBalance_1=" + Utils.valNull(CrOpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!CrOpeningBalance_2.HasValue ? "" : "&CrOpeningBalance_2=" + Utils.valNull(CrOpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!RequestDate_1.HasValue ? "" : "&RequestDate_1=" + Utils.valNull(Utils.ToDateString(RequestDate_1)))
            + (!RequestDate_2.HasValue ? "" : "&RequestDate_2=" + Utils.valNull(Utils.ToDateString(RequestDate_2)))
            + (Branchid_1 == null ? "" : "&Branchid_1=" + HttpUtility.UrlEncode(Utils.valNull(Branchid_1, false)))
            + (Branchname_1 == null ? "" : "&Branchname_1=" + HttpUtility.UrlEncode(Utils.valNull(Branchname_1, false)))
            + (ResponseCode_1 == null ? "" : "&ResponseCode_1=" + HttpUtility.UrlEncode(Utils.valNull(ResponseCode_1, false)))
            + (ErrorMessage_1 == null ? "" : "&ErrorMessage_1=" + HttpUtility.UrlEncode(Utils.valNull(ErrorMessage_1, false)))
            + (!DrClosingBalance_1.HasValue ? "" : "&DrClosingBalance_1=" + Utils.valNull(DrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!DrClosingBalance_2.HasValue ? "" : "&DrClosingBalance_2=" + Utils.valNull(DrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!CrClosingBalance_1.HasValue ? "" : "&CrClosingBalance_1=" + Utils.valNull(CrClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (!CrClosingBalance_2.HasValue ? "" : "&CrClosingBalance_2=" + Utils.valNull(CrClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif

    }
}
