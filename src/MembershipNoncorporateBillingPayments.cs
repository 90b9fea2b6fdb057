/*
 * Maps one payment row of dbo.tbMembershipNoncorporateBillingPayments. Each row is tied to a
 * MembershipNoncorporateBilling row by MembershipNoncorporateBillingFK and optionally to a bank
 * account, a currency and a paying customer. Each navigation getter runs a SELECT on its stored
 * key the first time it is read and keeps the first row in a private field for later reads. The
 * static ALL and Row methods return exec text, not data, for the stored procedure in SysDataSP.
 * They use the same argument layout as the billing class but their own procedure name.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    using System.Diagnostics;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;
    using System.Globalization;

    [Table("tbMembershipNoncorporateBillingPayments", Schema = "dbo")]
    public partial class MembershipNoncorporateBillingPayments
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int entryid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int membershipnoncorporatebillingfk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime paymentdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> paidto;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int paidby;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string paymentname;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string bank;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? bankaccountfk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? currencyfk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? createdby;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> createdon;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? updatedby;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> updatedon;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool isdeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long sysrowversion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string sysref;
        /// <summary>
        /// Caches for the four related records. Each stays null until its getter is read and a
        /// matching row is found.
        /// </summary>
        private MembershipNoncorporateBilling membershipnoncorporatebillingMembershipNoncorporateBillingFK;
        private BankAccount bankaccountBankAccountFK;
        private Currency currencyCurrencyFK;
        private Customer customerPaidBy;
        /// <summary>
        /// This class's own static procedure name, separate from MembershipNoncorporateBilling's.
        /// Setting one class's SysDataSP leaves the other's exec text unchanged.
        /// </summary>
        private static string sysdatasp = "SYSDATA_SP_PAYMENTS";

        [InverseProperty("MembershipNoncorporateBillingPaymentsMembershipNoncorporateBillingFKs")]
        [ForeignKey("MembershipNoncorporateBillingFK")]
        public virtual MembershipNoncorporateBilling MembershipNoncorporateBillingMembershipNoncorporateBillingFK 
        { 
            get
            {
                // This getter has no key check: the billing key is a non-nullable int, so whenever
                // the cache is empty a query runs, even with the default key 0. A miss is not
                // cached and is retried on the next read.
                var v = membershipnoncorporatebillingMembershipNoncorporateBillingFK;
                if (v == null)
                {
                    // Matches on the billing table's EntryID, and if several rows come back only
                    // the first is kept.
                    v = membershipnoncorporatebillingMembershipNoncorporateBillingFK 
                        = DTO.MembershipNoncorporateBilling("SELECT * FROM tbMembershipNoncorporateBilling WHERE EntryID = " + MembershipNoncorporateBillingFK.ToString()).Result.FirstOrDefault();
                }

                return v;
            }
        }


        [InverseProperty("MembershipNoncorporateBillingPaymentsBankAccountFKs")]
        [ForeignKey("BankAccountFK")]
        public virtual BankAccount BankAccountBankAccountFK 
        { 
            get
            {
                // An unset BankAccountFK returns null before the cache is read. Clearing the key
                // therefore hides a previously loaded account without discarding it, and setting
                // it again brings the same cached account back.
                if (!BankAccountFK.HasValue) return null;
                var v = bankaccountBankAccountFK;
                if (v == null)
                {
                    v = bankaccountBankAccountFK 
                        = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault();
                }

                return v;
            }
        }


        [InverseProperty("MembershipNoncorporateBillingPaymentsCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK 
        { 
            get
            {
                // Same order as the bank account: key check first, then the cache, then one SELECT
                // on tbCurrency. The cache is not refreshed when CurrencyFK changes to another
                // value.
                if (!CurrencyFK.HasValue) return null;
                var v = currencyCurrencyFK;
                if (v == null)
                {
                    v = currencyCurrencyFK 
                        = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault();
                }

                return v;
            }
        }


        [InverseProperty("MembershipNoncorporateBillingPaymentsPaidBys")]
        [ForeignKey("PaidBy")]
        public virtual Customer CustomerPaidBy 
        { 
            get
            {
                var v = customerPaidBy;
                // PaidBy is nullable, so this test skips the query when no payer is set. Unlike
                // the bank and currency getters, a customer already cached is still returned after
                // PaidBy is cleared, because the cache is checked first.
                if (v == null && PaidBy != null)
                {
                    // PaidBy.ToString() on a set int? gives just the digits, so the WHERE clause
                    // compares EntryID to that number.
                    v = customerPaidBy 
                        = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy.ToString()).Result.FirstOrDefault();
                }

                return v;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Same layout as MembershipNoncorporateBilling.ALL but aimed at this class's
            // procedure: 1, the fixed quoted literal, the session user id, the quoted session id,
            // null, the search value, the page number and the page size. pageNo 3 with the default
            // size gives ",3,25" at the end.
            return "exec " + MembershipNoncorporateBillingPayments.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," 
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ","
                    + pageNo.ToString(CultureInfo.InvariantCulture) + ","
                    + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Passes 1 and the id where ALL passes the page number and size. Session values
            // default to "0" when absent.
            return "exec " + MembershipNoncorporateBillingPayments.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ","
                    + "1," 
                    + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Passes the quoted text '1000000' before the id instead of 1, and otherwise matches
            // RowFirst.
            return "exec " + MembershipNoncorporateBillingPayments.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ",'1000000'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + MembershipNoncorporateBillingPayments.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ",'1000000'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + MembershipNoncorporateBillingPayments.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ",'1000000'," + id.ToString(CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public System.DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public System.DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get; set; }
        public int? BankAccountFK { get; set; }
        public int? CurrencyFK { get; set; }
        public int MembershipNoncorporateBillingFK { get; set; }
        /// <summary>
        /// The only key the customer getter reads. Null means no payer and no lookup.
        /// </summary>
        public int? PaidBy { get; set; }
        public string PaymentRef { get; set; }
        public string ReceiptRef { get; set; }
        /// <summary>
        /// Static, so a new value affects every later ALL and Row call on this class, for all
        /// instances.
        /// </summary>
        public static string SysDataSP { get { return sysdatasp; } set { sysdatasp = value; } }
        public System.DateTime? TransDate { get; set; }
        public System.DateTime? ValueDate { get; set; }
    }
}
