/*
 * Represents one row of tbWsElvedorUploadFileTokenTrans: an amount, a payment date, reference and
 * remarks text, vendor details and a hash. The row is tied to a WsElvedorUploadFileToken through
 * WsElvedorUploadFileTokenFK and to a CustomerBankAccount through VendorFK. Both parents are
 * fetched lazily through DTO queries and cached on the instance, and child
 * WsElvedorTransactionRequery rows are queried on demand. The serialisers all derive from
 * ToStringUrlParameters. The static members only build exec strings for the procedure named in
 * SysDataSP, prefixed with the session's user id and session id.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsElvedorUploadFileTokenTrans", Schema = "dbo")]
    public partial class WsElvedorUploadFileTokenTrans
    {
        public WsElvedorUploadFileTokenTrans() { }

        public string _ModelName { get { return "WsElvedorUploadFileTokenTrans"; } }
        public string _TableName { get { return "tbWsElvedorUploadFileTokenTrans"; } }
        /// <summary>
        /// The constant 0 aliased as _RowNo comes before every table column, so result sets from
        /// this query carry a _RowNo column.
        /// </summary>
        public string _SelectSQL { get { return "SELECT\t0 _RowNo, tbWsElvedorUploadFileTokenTrans.* FROM tbWsElvedorUploadFileTokenTrans"; } }


        #region " + "NOTE_Members" + @"


        /// <summary>
        /// Backing fields for the public properties declared at the end of the class; the
        /// properties read and write them directly, with no validation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _WsElvedorUploadFileTokenFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal _Amount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _Paymentdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Reference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Remarks;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorname;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendoracctnumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Vendorbankcode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Hash;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _VendorFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

        /// <summary>
        /// Caches for the two parent lookups; they are filled on first access to the matching
        /// foreign-key property and then reused.
        /// </summary>
        WsElvedorUploadFileToken _WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK;
        CustomerBankAccount _CustomerBankAccountVendorFK;
        #endregion

        public override string ToString()
        {
            // Drops every ampersand, so the fields run together as "EntryID=5Amount=10...".
            return this.ToStringUrlParameters().Replace("window.parent.", "").Replace("Program.aspx?_p=", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so any foreign key of 1 or more triggers a
            // database lookup of its parent. For example, "&Amount=10&&Reference=R1&" becomes
            // ",Amount:10,,Reference:R1,".
            return this.ToStringUrlParameters(withParents).
                Replace("window.parent.", "").
                Replace("Program.aspx?_p=", "").
                Replace("&entryPage=0", "").
                Replace("&", ",").
                Replace("=", ":");
        }
        /// <summary>
        /// Each field is wrapped as "&amp;Name=value&amp;", so neighbouring fields join with
        /// "&amp;&amp;". Zero amounts, null or empty strings and null audit fields are left out.
        /// Paymentdate, IsDeleted and SysRowVersion are always written, and "&amp;EntryID=" is
        /// written even when EntryID is below 1. With withParents set, a foreign key is replaced by
        /// the parent's own parameter string instead of its id. TransRef, Customer_id, Username,
        /// Responsecode and Responsedesc never appear in the output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "")
                + (WsElvedorUploadFileTokenFK < 1 ? "" : withParents ? "" + WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK.ToStringUrlParameters(withParents) + "" : "&WsElvedorUploadFileTokenFK=" + WsElvedorUploadFileTokenFK.ToString() + "&")
                + (Amount == 0 ? "" : "&Amount=" + Amount.ToString() + "&")
                + "&Paymentdate=" + Paymentdate.ToString() + "&"
                + (string.IsNullOrEmpty(Reference) ? "" : "&Reference=" + Reference + "&")
                + (string.IsNullOrEmpty(Remarks) ? "" : "&Remarks=" + Remarks + "&")
                + (string.IsNullOrEmpty(Vendorcode) ? "" : "&Vendorcode=" + Vendorcode + "&")
                + (string.IsNullOrEmpty(Vendorname) ? "" : "&Vendorname=" + Vendorname + "&")
                + (string.IsNullOrEmpty(Vendoracctnumber) ? "" : "&Vendoracctnumber=" + Vendoracctnumber + "&")
                + (string.IsNullOrEmpty(Vendorbankcode) ? "" : "&Vendorbankcode=" + Vendorbankcode + "&")
                + (string.IsNullOrEmpty(Hash) ? "" : "&Hash=" + Hash + "&")
                + (VendorFK < 1 ? "" : withParents ? "" + CustomerBankAccountVendorFK.ToStringUrlParameters(withParents) + "" : "&VendorFK=" + VendorFK.ToString() + "&")
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted.ToString() + "&"
                + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&")
                + "&entryPage=0";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&", "").Replace("&entryPage=0", "").Replace("&", "");
        }


        #region "NOTE_Dependants"


        /// <summary>
        /// The method is marked async but awaits nothing, so the query runs synchronously before
        /// the task is returned. A filter is joined with AND: "x.IsDeleted = 0" with EntryID 5
        /// gives "WHERE x.IsDeleted = 0 AND  x.WsElvedorUploadFileTokenTransFK = 5", and an empty
        /// filter leaves only the key condition.
        /// </summary>
        public virtual async Task<ICollection<WsElvedorTransactionRequery>> WsElvedorTransactionRequeryWsElvedorUploadFileTokenTransFKs(string sqlFilter = "")
        {
            return DTO.WsElvedorTransactionRequery_X("SELECT * FROM tbWsElvedorTransactionRequery x WHERE " + (string.IsNullOrEmpty(sqlFilter) ? "" : sqlFilter + " AND ") + " x.WsElvedorUploadFileTokenTransFK = " + this.EntryID.ToString());
        }


        #endregion NOTE_Dependants

        #region NOTE_ForeignKeys

        [InverseProperty("WsElvedorUploadFileTokenTransWsElvedorUploadFileTokenFKs")]
        [ForeignKey("WsElvedorUploadFileTokenFK")]
        public virtual WsElvedorUploadFileToken WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK
        {
            get
            {
                // A key below 1 returns null without querying. Once a parent is cached, later
                // changes to WsElvedorUploadFileTokenFK do not reload it. When no row matches,
                // FirstOrDefault yields null, nothing is cached, and every access queries again.
                return WsElvedorUploadFileTokenFK < 1 ? null :
                    _WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK ?? (_WsElvedorUploadFileTokenWsElvedorUploadFileTokenFK = DTO.WsElvedorUploadFileToken_X("SELECT * FROM tbWsElvedorUploadFileToken WHERE EntryID = " + WsElvedorUploadFileTokenFK.ToString()).FirstOrDefault());
            }
        }


        [InverseProperty("WsElvedorUploadFileTokenTransVendorFKs")]
        [ForeignKey("VendorFK")]
        public virtual CustomerBankAccount CustomerBankAccountVendorFK
        {
            get
            {
                // Follows the same lazy-cache rules as the token parent, but VendorFK is looked up
                // in tbCustomerBankAccount.
                return VendorFK < 1 ? null :
                    _CustomerBankAccountVendorFK ?? (_CustomerBankAccountVendorFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + VendorFK.ToString()).FirstOrDefault());
            }
        }

        #endregion NOTE_ForeignKeys

        #region NOTE_StaticFunctions

        /// <summary>
        /// The procedure name is static, so setting SysDataSP changes it for every caller in the
        /// process.
        /// </summary>
        static string _SysDataSP { get; set; } = "spWsElvedorUploadFileTokenTrans_Get";
        public static string SysDataSP { 
            // The getter is private, so only the builders in this class read the name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Produces "exec &lt;proc&gt; '&lt;user&gt;', '&lt;session&gt;', &lt;search&gt;,
        /// &lt;pageNo&gt;, &lt;pageSize&gt;". Numbers use the invariant culture, so locale settings
        /// cannot alter the digits. For example, pageNo 2 and pageSize 25 end the string with ", 2,
        /// 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search)
                + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// The navigation builders reuse the argument order of ALL but put a fixed code in the
        /// page-number slot and the current id in the page-size slot. The codes are -1 here, 1 in
        /// RowLast, -2 in RowPrevious and 2 in RowNext.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -1, " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 1, " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", -2, " + id.ToString(CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 2, " + id.ToString(CultureInfo.InvariantCulture); }

        #endregion NOTE_StaticFunctions
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        /// <summary>
        /// These five auto-properties have no backing fields in the members region and are not
        /// written by any of the ToString methods.
        /// </summary>
        public string TransRef { get; set; }
        public string Customer_id { get; set; }
        public string Username { get; set; }
        public string Responsecode { get; set; }
        public string Responsedesc { get; set; }
        public string Hash { get { return _Hash; } set { _Hash = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// The field is a non-nullable DateTime, so an unset value is DateTime.MinValue, and
        /// ToStringUrlParameters still writes it.
        /// </summary>
        public DateTime Paymentdate { get { return _Paymentdate; } set { _Paymentdate = value; } }
        public string Reference { get { return _Reference; } set { _Reference = value; } }
        public string Remarks { get { return _Remarks; } set { _Remarks = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// The field is a long, and ToStringUrlParameters always writes it as
        /// "&amp;SysRowVersion=&lt;n&gt;&amp;", even when it is zero.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Values below 1 mean no vendor: the CustomerBankAccountVendorFK getter returns null and
        /// the URL string omits the key.
        /// </summary>
        public int VendorFK { get { return _VendorFK; } set { _VendorFK = value; } }
        public string Vendoracctnumber { get { return _Vendoracctnumber; } set { _Vendoracctnumber = value; } }
        public string Vendorbankcode { get { return _Vendorbankcode; } set { _Vendorbankcode = value; } }
        public string Vendorcode { get { return _Vendorcode; } set { _Vendorcode = value; } }
        public string Vendorname { get { return _Vendorname; } set { _Vendorname = value; } }
        /// <summary>
        /// Values below 1 mean no parent token and act the same way as VendorFK.
        /// </summary>
        public int WsElvedorUploadFileTokenFK { get { return _WsElvedorUploadFileTokenFK; } set { _WsElvedorUploadFileTokenFK = value; } }
    }
}
