/*
 * Maps one row of a dbo table to an entity with nullable balance, account and audit columns, and
 * turns it into text. ToStringUrlParameters joins every field into one string, and ToString,
 * ToStringJson and ToStringUrl each derive from it by replacing pieces. Two parent properties
 * fetch the linked balance record and customer bank account through DTO queries keyed by the
 * foreign keys, then cache them in private fields. The static ALL and Row methods build command
 * strings from the shared static SysDataSP, the session's user and session IDs, a search value,
 * and either paging values or a row id.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using A;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;

    [Table("tbWsSynenexAccountBalanceTrans", Schema="dbo")]
    public partial class WsSynenexAccountBalanceTrans : IHasRecordErrors
    {
        /// <summary>
        /// Cache for the parent record, filled on the first read of
        /// WsSynenexAccountBalanceWsSynenexAccountBalanceFK when the key is 1 or more, then reused
        /// instead of querying again.
        /// </summary>
        private WsSynenexAccountBalance wsSynenexAccountBalance;
        private CustomerBankAccount customerBankAccount;
        /// <summary>
        /// Static, so every instance and every ALL or Row call shares it, and assigning SysDataSP
        /// changes it for all later calls.
        /// </summary>
        private static string sysDataSP = OTWB.B(1109417);

        public WsSynenexAccountBalanceTrans()
        {
        }

        public string _ModelName =>
            OTWB.B(1108769);
        public string _TableName =>
            OTWB.B(1108822);
        public string _SelectSQL =>
            OTWB.B(1108879);

        /// <summary>
        /// Starts from the form without parents and applies three replacements in order, the last
        /// removing one piece entirely.
        /// </summary>
        public override string ToString() => ToStringUrlParameters(false).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        /// <summary>
        /// Applies the same first two replacements as ToString plus three more. Because withParents
        /// defaults to true, the parent getters run and may query DTO while the text is built.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        /// <summary>
        /// Each nullable field adds one of two pieces, chosen by whether it has a value, while
        /// IsDeleted and SysRowVersion always appear. For example, EntryID 0 fails the test of 1 or
        /// more and takes the alternate piece. With withParents set, a parent's own
        /// ToStringUrlParameters is nested in place of its bare key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => 
            OTWB.B(8419) + ((EntryID >= 1) ? (OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) : OTWB.B(15109)) + ((WsSynenexAccountBalanceFK < 1) ? "" : (withParents ? OTWB.B(1109031) + WsSynenexAccountBalanceWsSynenexAccountBalanceFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1108974) + WsSynenexAccountBalanceFK.ToString() + OTWB.B(6461))) + ((CustomerBankAccountFK < 1) ? "" : (withParents ? OTWB.B(21360) + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(21307) + CustomerBankAccountFK.ToString() + OTWB.B(6461))) + (string.IsNullOrEmpty(this.InstitutionCode) ? OTWB.B(1109129) : (OTWB.B(1109088) + this.InstitutionCode + OTWB.B(6461))) + (string.IsNullOrEmpty(this.AccountNumber) ? OTWB.B(273394) : (OTWB.B(273357) + this.AccountNumber + OTWB.B(6461))) + (string.IsNullOrEmpty(this.AccountName) ? OTWB.B(273260) : (OTWB.B(273227) + this.AccountName + OTWB.B(6461))) + (!this.DrAccountBalance.HasValue ? OTWB.B(1109215) : (OTWB.B(1109172) + this.DrAccountBalance.ToString() + OTWB.B(6461))) + (!this.CreatedBy.HasValue ? OTWB.B(15897) : (OTWB.B(15868) + this.CreatedBy.ToString() + OTWB.B(6461))) + (!this.CreatedOn.HasValue ? OTWB.B(15957) : (OTWB.B(15928) + this.CreatedOn.ToString() + OTWB.B(6461))) + (!this.UpdatedBy.HasValue ? OTWB.B(16017) : (OTWB.B(15988) + this.UpdatedBy.ToString() + OTWB.B(6461))) + (!this.UpdatedOn.HasValue ? OTWB.B(16077) : (OTWB.B(16048) + this.UpdatedOn.ToString() + OTWB.B(6461))) + OTWB.B(16108) + this.IsDeleted.ToString() + OTWB.B(16137) + this.SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(16199) : (OTWB.B(16176) + this.SysRef + OTWB.B(6461))) + (!this.CrAccountBalance.HasValue ? OTWB.B(1109303) : (OTWB.B(1109260) + this.CrAccountBalance.ToString() + OTWB.B(6461))) + OTWB.B(16224);
        /// <summary>
        /// Strips the opening piece, the closing piece and every OTWB.B(6461) piece wherever they
        /// occur, leaving the bare parameter text.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters(false).Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");

        [ForeignKey("WsSynenexAccountBalanceFK"), InverseProperty("WsSynenexAccountBalanceTransWsSynenexAccountBalanceFKs")]
        public virtual WsSynenexAccountBalance WsSynenexAccountBalanceWsSynenexAccountBalanceFK
        {
            get 
            { 
                WsSynenexAccountBalance parent;
                // A key below 1, such as 0, means no parent, so the getter returns null without
                // running a query.
                if (WsSynenexAccountBalanceFK >= 1)
                {
                    if ((parent = wsSynenexAccountBalance) == null)
                    {
                        // FirstOrDefault yields null when no row matches, which leaves the cache
                        // null, so the next read queries again.
                        parent = (wsSynenexAccountBalance = DTO.WsSynenexAccountBalance_X(OTWB.B(1109348) + WsSynenexAccountBalanceFK.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    parent = null;
                }
                return parent; 
            }
        }

        [ForeignKey("CustomerBankAccountFK"), InverseProperty("WsSynenexAccountBalanceTransCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get 
            { 
                CustomerBankAccount parent;
                if (CustomerBankAccountFK >= 1)
                {
                    if ((parent = customerBankAccount) == null)
                    {
                        // Same caching as the balance parent. A miss stores null, so the query is
                        // repeated on every later read until a row is found.
                        parent = (customerBankAccount = DTO.CustomerBankAccount_X(OTWB.B(22075) + CustomerBankAccountFK.ToString()).FirstOrDefault());
                    }
                }
                else
                {
                    parent = null;
                }
                return parent; 
            }
        }

        public static string SysDataSP
        {
            // The getter is private, so other code can set the procedure text but only this
            // class's builders read it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// pageNo and pageSize are formatted with the invariant culture so the digits never follow
        /// the locale. The defaults ask for page 1 of 25 rows, and the search text always passes
        /// through Utils.valNull first.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Shares ALL's prefix of procedure, user ID, session ID and search, and differs only in
        /// the piece placed before the invariant-formatted id.
        /// </summary>
        public static string RowFirst(int id, string search = "") => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Same prefix as RowFirst, and only the piece before the id tells next from previous,
        /// first or last.
        /// </summary>
        public static string RowNext(int id, string search = "") => 
            OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats a value of 1 or more as an existing row.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountName { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>
        /// Credit balance, kept apart from DrAccountBalance. Either one may be null, and each is
        /// written only when it has a value.
        /// </summary>
        public decimal? CrAccountBalance { get; set; }
        /// <summary>
        /// Read by the CustomerBankAccountCustomerBankAccountFK getter, where a value below 1 means
        /// no link and no query.
        /// </summary>
        public int? CustomerBankAccountFK { get; set; }
        public decimal? DrAccountBalance { get; set; }
        public string InstitutionCode { get; set; }
        /// <summary>
        /// Key used by the balance parent getter and by ToStringUrlParameters to decide whether to
        /// write or nest the parent.
        /// </summary>
        public int? WsSynenexAccountBalanceFK { get; set; }
        // The errors found on this record while BusinessLogic.WsSynenexAccountBalanceTrans.cs checks it before a post.
        public RecordErrors ObjectContext { get; } = new RecordErrors();
    }
}
