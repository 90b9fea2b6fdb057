/*
 * Maps one row of dbo.tbMembershipNoncorporateBilling: an amount due with its due date, linked to
 * a MembershipNoncorporate row and optionally to a Currency and a BillDetails row. The three
 * navigation getters load those related rows on first read by running a SELECT on the stored key,
 * and keep the result in a private field. ToStringUrlParameters builds a key=value text of the
 * columns, and ToString, ToStringJson and ToStringUrl each rewrite that text by character
 * substitution. The static ALL and Row methods run nothing themselves. They return exec text for
 * the stored procedure named in SysDataSP, filled with the current session's user and session ids.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System.Diagnostics;
    using System.Globalization;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tbMembershipNoncorporateBilling", Schema = "dbo")]
    public partial class MembershipNoncorporateBilling
    {
        /// <summary>
        /// Fixed names for the model and its table. _SelectSQL has no WHERE clause, so running it
        /// returns every row of the table, including rows whose IsDeleted is set.
        /// </summary>
        public string _ModelName { get { return "MembershipNoncorporateBilling"; } }
        public string _TableName { get { return "tbMembershipNoncorporateBilling"; } }
        public string _SelectSQL { get { return "select * from dbo.tbMembershipNoncorporateBilling"; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int entryid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int membershipnoncorporatefk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal amountdue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.DateTime duedate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? currencyfk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? billdetailsfk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? createdby;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> createdon;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? updatedby;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private System.Nullable<System.DateTime> updatedon;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool isdeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long sysrowversion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string sysref;
        /// <summary>
        /// Caches for the three related records. Each stays null until its navigation getter is
        /// read and a matching row is found.
        /// </summary>
        private MembershipNoncorporate membershipnoncorporateMembershipNoncorporateFK;
        private Currency currencyCurrencyFK;
        private BillDetails billdetailsBillDetailsFK;
        /// <summary>
        /// Starting procedure name for every exec string this class builds. It is static, so a
        /// value set through SysDataSP applies to all instances and all later calls in the process.
        /// </summary>
        private static string sysdatasp = "SYSDATA_SP";

        public override string ToString()
        {
            // Uses the parameter form without parents, so printing a record never triggers the
            // lazy lookups. '?' becomes '{', every '&' becomes a quote, comma and space, and every
            // '=' is dropped, including any inside a value, so "?EntryID=5&" turns into
            // {EntryID5", .
            return ToStringUrlParameters(withParents: false).Replace("?", "{")
                                                            .Replace("&", "\", ")
                                                            .Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Trailing '&' characters are trimmed and '}' appended before the swaps. So
            // "?EntryID=5&SysRef=null&" becomes "?EntryID=5&SysRef=null}" and then {"EntryID":
            // "5", "SysRef": null }, and the last Replace turns a quoted null into a bare null.
            // Every other value is quoted, numbers included, and any '?', '&', '=' or '}' inside a
            // value is rewritten too.
            return (ToStringUrlParameters(withParents).TrimEnd('&') + "}").Replace("?", "{\"")
                                                     .Replace("&", "\", \"")
                                                     .Replace("=", "\": \"")
                                                     .Replace("}", "\" }")
                                                     .Replace(": \"null\"", ": null");
        }

        /// <summary>
        /// Builds '?' followed by name=value pairs in column order, each ending in '&amp;'. Keys
        /// and the amount are left out when unset, while the audit columns are written as the word
        /// null. DueDate, IsDeleted and SysRowVersion are always present.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID or MembershipNoncorporateFK below 1, AmountDue of zero, or a nullable key
            // without a value adds nothing. For EntryID 7, MembershipNoncorporateFK 3 and
            // AmountDue 0 the text starts "?EntryID=7&MembershipNoncorporateFK=3&DueDate=". With
            // withParents true, a set key is replaced by the related record's own parameter text.
            // That reads the navigation property and may run a query, and it calls a method on the
            // loaded record, so a key whose row is missing makes this call throw a
            // NullReferenceException. AmountDue and DueDate use the current culture's formatting.
            return "?"
                            + (EntryID < 1 ? "" : "EntryID" + "=" + EntryID.ToString() + "&")
                            + (MembershipNoncorporateFK < 1 ? "" : withParents ? "MembershipNoncorporateFK=" + MembershipNoncorporateMembershipNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "MembershipNoncorporateFK=" + MembershipNoncorporateFK.ToString() + "&")
                            + (AmountDue == 0 ? "" : "AmountDue" + "=" + AmountDue.ToString() + "&")
                            + ("DueDate" + "=" + DueDate.ToString()) + "&"
                            + (!CurrencyFK.HasValue ? "" : withParents ? "CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&")
                            + (!BillDetailsFK.HasValue ? "" : withParents ? "BillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "&" : "BillDetailsFK=" + BillDetailsFK.ToString() + "&")
                            + (!CreatedBy.HasValue ? "CreatedBy=" + "null&" : "CreatedBy" + "=" + CreatedBy.ToString() + "&")
                            + (!CreatedOn.HasValue ? "CreatedOn=" + "null&" : "CreatedOn" + "=" + CreatedOn.ToString() + "&")
                            + (!UpdatedBy.HasValue ? "UpdatedBy=" + "null&" : "UpdatedBy" + "=" + UpdatedBy.ToString() + "&")
                            + (!UpdatedOn.HasValue ? "UpdatedOn=" + "null&" : "UpdatedOn" + "=" + UpdatedOn.ToString() + "&")
                            + ("IsDeleted" + "=" + IsDeleted.ToString()) + "&"
                            + ("SysRowVersion" + "=" + SysRowVersion.ToString()) + "&"
                            + (string.IsNullOrEmpty(SysRef) ? "SysRef=" + "null" : "SysRef" + "=" + SysRef + "&")
                            + "&"
                            ;
        }

        public string ToStringUrl()
        {
            // Removes the leading '?' and every '&' while keeping the '=' signs, so the pairs run
            // together, as in "EntryID=7MembershipNoncorporateFK=3DueDate=...".
            return ToStringUrlParameters(withParents: false).Replace("?", "")
                                                            .Replace("&", "");
        }


        [InverseProperty("MembershipNoncorporateBillingMembershipNoncorporateFKs")]
        [ForeignKey("MembershipNoncorporateFK")]
        public virtual MembershipNoncorporate MembershipNoncorporateMembershipNoncorporateFK 
        { 
            get
            {
                // A key below 1 means there is no parent, so null comes back without a query. This
                // check runs on every read, before the cache is looked at.
                if (MembershipNoncorporateFK < 1) return null;
                var v = membershipnoncorporateMembershipNoncorporateFK;
                // Only an empty cache triggers the query. When no row matches, FirstOrDefault
                // yields null, nothing is cached, and the next read queries again. The field is
                // never cleared, so after the key changes to another positive value the record
                // loaded first is still returned.
                if (v == null)
                {
                    v = membershipnoncorporateMembershipNoncorporateFK 
                        = DTO.MembershipNoncorporate_X("SELECT * FROM tbMembershipNoncorporate WHERE EntryID = " + MembershipNoncorporateFK.ToString()).FirstOrDefault();
                }

                return v;
            }
        }


        [InverseProperty("MembershipNoncorporateBillingCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK 
        { 
            get
            {
                // Currency is optional. With no CurrencyFK value the getter returns null and
                // leaves the cache untouched.
                if (!CurrencyFK.HasValue) return null;
                var v = currencyCurrencyFK;
                if (v == null)
                {
                    // Same lazy steps as the parent lookup: the first read with a key runs one
                    // SELECT on tbCurrency, a hit is kept, and a miss is retried on every later
                    // read.
                    v = currencyCurrencyFK 
                        = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault();
                }

                return v;
            }
        }


        [InverseProperty("MembershipNoncorporateBillingBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK 
        { 
            get
            {
                // BillDetails follows the same rules: no key means no query, the first hit is
                // cached, and misses are not cached.
                if (!BillDetailsFK.HasValue) return null;
                var v = billdetailsBillDetailsFK;
                if (v == null)
                {
                    v = billdetailsBillDetailsFK 
                        = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault();
                }

                return v;
            }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns SQL text, not data: exec of SysDataSP with 1, a fixed quoted literal, the
            // session's user id, the quoted session id, null, the search value through valNull,
            // then the page number and page size. Missing session values fall back to "0". For
            // pageNo 2 and pageSize 50 the text ends with ",2,50".
            return "exec " + MembershipNoncorporateBilling.SysDataSP + " 1,"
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
            // Same arguments as ALL up to the search value, then 1 and the id where ALL passes the
            // page number and size. The id is formatted with the invariant culture, so it is plain
            // digits with a leading '-' if negative.
            return "exec " + MembershipNoncorporateBilling.SysDataSP + " 1,"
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
            // Differs from RowFirst only in the argument before the id: the quoted text '1000000'
            // instead of a bare 1.
            return "exec " + MembershipNoncorporateBilling.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ",'1000000'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + MembershipNoncorporateBilling.SysDataSP + " 1,"
                    + "'if(1=0)p0.joincode=p0.entrycode'," 
                    + "" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
                    + "" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ","
                    + "null,"
                    + MyCode.Utils.valNull(search) + ",'1000000'," + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + MembershipNoncorporateBilling.SysDataSP + " 1,"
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
        public decimal AmountDue { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CurrencyFK { get; set; }
        /// <summary>
        /// Not nullable, so an unset value is DateTime.MinValue, which ToStringUrlParameters still
        /// writes.
        /// </summary>
        public System.DateTime DueDate { get; set; }
        /// <summary>
        /// Anything below 1 counts as no parent: the navigation getter returns null and the
        /// parameter text leaves the key out.
        /// </summary>
        public int MembershipNoncorporateFK { get; set; }
        /// <summary>
        /// Reads and writes the static field, so setting it changes the procedure for ALL and every
        /// Row method of this class across the whole process.
        /// </summary>
        public static string SysDataSP { get { return sysdatasp; } set { sysdatasp = value; } }
    }
}
