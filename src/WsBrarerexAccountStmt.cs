/*
 * Maps one row of dbo.tbWsBrarerexAccountStmt, with its request fields, response fields, audit
 * columns and four foreign keys, and renders it as key=value text or as exec statements.
 * ToStringUrlParameters builds the tagged text that ToString, ToStringJson and ToStringUrl
 * rewrite, and with withParents true it nests each parent's own text in place of the key. The four
 * parent properties load their rows lazily through DTO queries and keep them in private fields, so
 * the first read of each parent, including one made while rendering with parents, queries the
 * database. The static SysDataSP name is shared by every ALL and Row* call.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsBrarerexAccountStmt", Schema = "dbo")]
	public partial class WsBrarerexAccountStmt
    {
        //----------------
        //Public Variables
        //----------------
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        /// <summary>
        /// This is a required key: the builders and the WsBrarerexApiWsBrarerexApiFK getter treat
        /// values below 1 as no parent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _WsBrarerexApiFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _BatchId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Username;
        /// <summary>
        /// Kept as set; the string builders only ever write a mask in its place.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AccountNumber;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _StartDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _EndDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _RequestDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Hash;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Responsecode;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Responsedesc;
        /// <summary>
        /// Non-nullable, so absence is signalled by a value below 1, as for _WsBrarerexApiFK; the
        /// two nullable keys below use HasValue instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _SenderFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed;
        /// <summary>
        /// Nullable: any value, 0 included, counts as present, both in the text and in the parent
        /// lookup.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _IppFundingAccountFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        /// <summary>
        /// Written last in the text, and only when not null or empty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        //----------------
        //Public Methods
        //----------------
        public WsBrarerexAccountStmt() { }
        //----------------
        //Public Properties
        //----------------
        private static string _SysDataSP = "sp_tbWsBrarerexAccountStmt";
        public string _ModelName { get { return "WsBrarerexAccountStmt"; } }
        public string _TableName { get { return "tbWsBrarerexAccountStmt"; } }
        /// <summary>
        /// There is no WHERE clause, so every row is returned, deleted-flagged ones included.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbWsBrarerexAccountStmt];"; } }

        //NEW METHOD
        public override string ToString()
        {
            //NB: Without parents. To get parents, use Default DTO.cs implementation.
            var sb = ToStringUrlParameters();
            //NB:  HTML URL ENCODING
            return sb.Replace("?", "&").Replace("[ErpWeb.Services.Models.WsBrarerexAccountStmt]", "").Replace("&&", "&");
        }
        //NEW METHOD
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, unlike ToStringUrlParameters, so a plain
            // ToStringJson call loads and nests every set parent row.
            var s = ToStringUrlParameters(withParents);
            //NB:   HTML URL ENCODING
            s = s.Replace("?", "&").
                    Replace("[ErpWeb.Services.Models.WsBrarerexAccountStmt]", "").
                    Replace("+", "%2B").Replace("=", "%3D").Replace("[", "%5B");
            // Only this type's opening tag is removed; nested parent tags remain with their [
            // escaped to %5B, and their ? marks become & like this row's.
            return s;
        }
        //NEW METHOD
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are written in column order; each optional pair carries & on both sides,
            // which ToString later collapses from && to &.
            var sb = new StringBuilder();
            //HTML URL ENCODING
            sb.AppendFormat("[ErpWeb.Services.Models.WsBrarerexAccountStmt]");
            // An EntryID below 1 is skipped; when present, it is the one pair opened with ?.
            sb.AppendFormat((this.EntryID < 1 ? "" : "?EntryID={0}&"),this.EntryID);
            // A key below 1 gives nothing. Otherwise, withParents false writes &WsBrarerexApiFK=4&
            // for key 4, while true writes &WsBrarerexApi= followed by the parent's tagged text
            // from ToStringUrlParameters(true), read through the lazy property; that form has no
            // trailing &.
            sb.AppendFormat((this.WsBrarerexApiFK < 1 ? "" : (withParents == true ? "&WsBrarerexApi={0}" : "&WsBrarerexApiFK={0}&")), (this.WsBrarerexApiFK < 1 ? "" : (withParents == true ? this.WsBrarerexApiWsBrarerexApiFK.ToStringUrlParameters(withParents): this.WsBrarerexApiFK.ToString())));
            sb.AppendFormat(string.IsNullOrEmpty( this.BatchId) ? "" : "&BatchId={0}&", this.BatchId);
			sb.AppendFormat(string.IsNullOrEmpty( this.CustomerId) ? "" : "&CustomerId={0}&", this.CustomerId);
			sb.AppendFormat(string.IsNullOrEmpty( this.Username) ? "" : "&Username={0}&", this.Username);
			// Append, not AppendFormat, with a fixed mask: a set password shows as ****** and its
			// text never enters the output of ToString, ToStringJson or ToStringUrl.
			sb.Append(string.IsNullOrEmpty( this.Password) ? "" : "&Password=******&");
			sb.AppendFormat(string.IsNullOrEmpty( this.AccountNumber) ? "" : "&AccountNumber={0}&", this.AccountNumber);
			// Dates use DateTime.ToString, so their text follows the current culture.
			sb.AppendFormat(!this.StartDate.HasValue ? "" : "&StartDate={0}&", this.StartDate.ToString());
            sb.AppendFormat(!this.EndDate.HasValue ? "" : "&EndDate={0}&", this.EndDate.ToString());
            sb.AppendFormat(!this.RequestDate.HasValue ? "" : "&RequestDate={0}&", this.RequestDate.ToString());
			sb.AppendFormat(string.IsNullOrEmpty( this.Hash) ? "" : "&Hash={0}&", this.Hash);
			sb.AppendFormat(string.IsNullOrEmpty( this.Responsecode) ? "" : "&Responsecode={0}&", this.Responsecode);
			sb.AppendFormat(string.IsNullOrEmpty( this.Responsedesc) ? "" : "&Responsedesc={0}&", this.Responsedesc);
			// Same pattern as the API key, but with parents the key is
			// &CustomerBankAccountSenderFK= and the value is the sender bank account's tagged
			// text.
			sb.AppendFormat((this.SenderFK < 1 ? "" : (withParents == true ? "&CustomerBankAccountSenderFK={0}" : "&SenderFK={0}&")), (this.SenderFK < 1 ? "" : (withParents == true ? this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents): this.SenderFK.ToString())));
			sb.AppendFormat(!this.DateConfirmed.HasValue ? "" : "&DateConfirmed={0}&", this.DateConfirmed.ToString());
			// This key is tested with HasValue, so a CustomerMandateFK of 0 still writes
			// &CustomerMandateFK=0& and, with parents, reads the parent through a query for
			// EntryID 0.
			sb.AppendFormat((!this.CustomerMandateFK.HasValue ? "" : (withParents == true ? "&CustomerMandateCustomerMandateFK={0}" : "&CustomerMandateFK={0}&")), (!this.CustomerMandateFK.HasValue ? "" : (withParents == true ? this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents): this.CustomerMandateFK.ToString())));
			// Same rule as the mandate key, here applied to the funding account.
			sb.AppendFormat((!this.IppFundingAccountFK.HasValue ? "" : (withParents == true ? "&IppFundingAccountIppFundingAccountFK={0}" : "&IppFundingAccountFK={0}&")), (!this.IppFundingAccountFK.HasValue ? "" : (withParents == true ? this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents): this.IppFundingAccountFK.ToString())));
			sb.AppendFormat(!this.CreatedBy.HasValue ? "" : "&CreatedBy={0}&", this.CreatedBy.ToString());
            sb.AppendFormat(!this.CreatedOn.HasValue ? "" : "&CreatedOn={0}&", this.CreatedOn.ToString());
			sb.AppendFormat(!this.UpdatedBy.HasValue ? "" : "&UpdatedBy={0}&", this.UpdatedBy.ToString());
            sb.AppendFormat(!this.UpdatedOn.HasValue ? "" : "&UpdatedOn={0}&", this.UpdatedOn.ToString());
            sb.AppendFormat("&IsDeleted=");
            sb.AppendFormat("{0}", this.IsDeleted.ToString());
            sb.AppendFormat("&SysRowVersion=");
            // Unlike the other fixed pairs, this one ends with &, which the SysRef pair relies on
            // since it starts without one; swapping these two lines would run SysRowVersion's
            // digits into SysRef=.
            sb.AppendFormat("{0}&", this.SysRowVersion.ToString());
            sb.AppendFormat(string.IsNullOrEmpty( this.SysRef) ? "" : "SysRef={0}&", this.SysRef);
            sb.AppendFormat("[/ErpWeb.Services.Models.WsBrarerexAccountStmt]");
            // Example with EntryID 2, WsBrarerexApiFK 4, SenderFK 9, a password, row version 1 and
            // withParents false:
            // [ErpWeb.Services.Models.WsBrarerexAccountStmt]?EntryID=2&&WsBrarerexApiFK=4&&Password=******&&SenderFK=9&&IsDeleted=False&SysRowVersion=1&[/ErpWeb.Services.Models.WsBrarerexAccountStmt].
            return sb.ToString();
        }
        //NEW METHOD
        public string ToStringUrl()
        {
            //NB: Without parents. To get parents, use Default DTO.cs implementation.
            //HTML URL ENCODING
            return ToStringUrlParameters().Replace("[ErpWeb.Services.Models.WsBrarerexAccountStmt]", "").Replace("[/ErpWeb.Services.Models.WsBrarerexAccountStmt]", "").Replace("&", "\r\n");
        }
        
        /// <summary>
        /// Loads this statement's transaction rows through DTO.WsBrarerexAccountStmtTrans_X. The
        /// caller's filter comes first, so with an empty filter and EntryID 2 the text passed is "
        /// AND WsBrarerexAccountStmtFK = 2". There is no await in the body, so the lookup runs
        /// before the task returns.
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.WsBrarerexAccountStmtTrans>> WsBrarerexAccountStmtTransWsBrarerexAccountStmtFKs(string sqlFilter = "")
        {
            return DTO.WsBrarerexAccountStmtTrans_X(sqlFilter + " AND WsBrarerexAccountStmtFK = " + this.EntryID.ToString());
        }
        
        /// <summary>
        /// Cache for the parent API row; it is null until first loaded, and also when the lookup
        /// found nothing.
        /// </summary>
        WsBrarerexApi _WsBrarerexApiWsBrarerexApiFK;

        /// <summary>
        /// EF annotations: the WsBrarerexApiFK property holds the key, and the named property on
        /// WsBrarerexApi is the inverse collection.
        /// </summary>
        [ForeignKey("WsBrarerexApiFK")]
        [InverseProperty("WsBrarerexAccountStmtWsBrarerexApiFKs")]
        public virtual WsBrarerexApi WsBrarerexApiWsBrarerexApiFK
        {
            get 
            { 
                // A key below 1 returns null without querying. Otherwise the cached row is
                // returned, or the first row for that EntryID is fetched and stored; a null result
                // leaves the cache empty, so the query runs again on the next read. The cache is
                // not cleared when the key changes, so a row loaded for one key is still returned
                // after the key is set to another value of 1 or more.
                return (this.WsBrarerexApiFK >= 1) ?
                    _WsBrarerexApiWsBrarerexApiFK ??
                        (_WsBrarerexApiWsBrarerexApiFK = DTO.WsBrarerexApi_X("SELECT * FROM tbWsBrarerexApi WHERE EntryID = " + this.WsBrarerexApiFK.ToString()).FirstOrDefault()) : null;
            }
        }
        
        /// <summary>
        /// Cache for the sender bank account, filled on the first read of the property below.
        /// </summary>
        CustomerBankAccount _CustomerBankAccountSenderFK;

        [ForeignKey("SenderFK")]
        [InverseProperty("WsBrarerexAccountStmtSenderFKs")]
        public virtual CustomerBankAccount CustomerBankAccountSenderFK
        {
            get 
            { 
                // Same rule as the API parent, keyed on SenderFK: below 1 gives null with no
                // query, and the first row found is kept for later reads.
                return (this.SenderFK >= 1) ?
                    _CustomerBankAccountSenderFK ??
                        (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + this.SenderFK.ToString()).FirstOrDefault()) : null;
            }
        }
        
        CustomerMandate _CustomerMandateCustomerMandateFK;

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("WsBrarerexAccountStmtCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get 
            { 
                // Any CustomerMandateFK value, 0 included, runs the query; only null skips it.
                return (this.CustomerMandateFK.HasValue) ?
                    _CustomerMandateCustomerMandateFK ??
                        (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + this.CustomerMandateFK.Value.ToString()).FirstOrDefault()) : null;
            }
        }
        
        IppFundingAccount _IppFundingAccountIppFundingAccountFK;

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("WsBrarerexAccountStmtIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get 
            { 
                // Same lazy rule for the funding account, keyed on IppFundingAccountFK having a
                // value.
                return (this.IppFundingAccountFK.HasValue) ?
                    _IppFundingAccountIppFundingAccountFK ??
                        (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + this.IppFundingAccountFK.Value.ToString()).FirstOrDefault()) : null;
            }
        }
        
        //-----------------
        //Custom Statements
        //-----------------
        public static string SysDataSP
        {
            // The getter is private, so only this class's builders read the name. The field is
            // static, so setting it redirects every later ALL and Row* call in the process.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public static string ALL(string search = "", int pageNo = 1 , int pageSize = 25)
        {
            //NB: Paged dataset
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @pageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} " +
                $" , @pageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=1 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=2 " +
                $" ,@EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)}" +
                $" , @Navigator=3 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec {SysDataSP} " + 
                $" @UserEntryID={MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")}, @SessionID={MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))} " +
                $" , @Search={MyCode.Utils.valNull(search)} " +
                $" , @Navigator=4 " +
                $" , @EntryID={id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public string BatchId { get { return _BatchId; } set { _BatchId = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string CustomerId { get { return _CustomerId; } set { _CustomerId = value; } }
        public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string Hash { get { return _Hash; } set { _Hash = value; } }
        public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Returns the value as set; only the string builders mask it.
        /// </summary>
        public string Password { get { return _Password; } set { _Password = value; } }
        public DateTime? RequestDate { get { return _RequestDate; } set { _RequestDate = value; } }
        public string Responsecode { get { return _Responsecode; } set { _Responsecode = value; } }
        public string Responsedesc { get { return _Responsedesc; } set { _Responsedesc = value; } }
        public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
        public DateTime? StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public string Username { get { return _Username; } set { _Username = value; } }
        public int WsBrarerexApiFK { get { return _WsBrarerexApiFK; } set { _WsBrarerexApiFK = value; } }
    }
}
