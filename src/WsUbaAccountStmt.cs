/*
 * Maps one row of dbo.tbWsUbaAccountStmt to an object holding an account number, a date range,
 * codes, balances and audit columns. Parent rows are loaded on first read through DTO queries
 * built from the foreign key values and then cached in private fields. Child transaction rows are
 * queried again on every call by joining on EntryID. ToString, ToStringJson and ToStringUrl all
 * post-process the key=value text built by ToStringUrlParameters. Static helpers build EXECUTE
 * text for the procedure named by SysDataSP, stamping in the session's user and session ids for
 * paging and row navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Microsoft.Win32;

namespace ErpWeb.Services.Models
{
    [Table("tbWsUbaAccountStmt", Schema = "dbo")]
    public partial class WsUbaAccountStmt
    {
        /// <summary>
        /// WsUbaAccountStmt - Model for table: tbWsUbaAccountStmt,
        /// when called from DTO this model can be customized to the fields from SP,
        /// so that only selected fields are needed.
        /// </summary>

        #region "SET ALL FIELDS"

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsUbaApiFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _AccountNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _StartDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _EndDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ProcessingCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CountryCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _NumTrans;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _RequestDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IppFundingAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _DrAvailableBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _CrAvailableBalance;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        /// <summary>
        /// IsDeleted is a plain bool with no null state, so the string builders always write it as
        /// True or False.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #endregion

        #region "SET DTO / REPLACE WITH PARENT TABLE"

        /// <summary>
        /// Caches for the parent rows, filled by the navigation properties below. Nothing in this
        /// class clears them, so a parent read once keeps being returned even if its foreign key
        /// value is changed afterwards.
        /// </summary>
        private WsUbaApi _WsUbaApiWsUbaApiFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

        #endregion

        public string _ModelName
        {
            get { return "WsUbaAccountStmt"; }
        }

        public string _TableName
        {
            get { return "tbWsUbaAccountStmt"; }
        }

        /// <summary>
        /// The text ends in "Where ", so a caller must append a condition before running it;
        /// columns are addressed through the alias WsUbaAccountStmt.
        /// </summary>
        public string _SelectSQL
        {
            get { return "Select WsUbaAccountStmt.* from " + this._TableName + " as WsUbaAccountStmt Where "; }
        }

        #region "ToString + ToStringx160 (for moving variable values)" 

        /// <summary>
        /// Uses the parentless parameter text and marks empty values as null. For example, a null
        /// NumTrans is emitted as "NumTrans=," and becomes "NumTrans=null,", and an EntryID of 0
        /// gives "EntryID=&amp;", which becomes "EntryID=null&amp;".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=&", "=null&").Replace("=,", "=null,").Replace(",”", "");
        }

        /// <summary>
        /// Parents are nested by default. The replacements run in order, so "?" is turned into " {
        /// " before "..." is turned into ": ...". A WsUbaApiFK of 3 with a parent EntryID of 3 thus
        /// starts "WsUbaApi_WsUbaApiFK: ... { EntryID=3 , ". Each parent shown is loaded from the
        /// database if not already cached.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                       .Replace("=&", "=null&").Replace("=,", "=null,")
                       .Replace("&", " , ").Replace("?", " { ").Replace("...", ": ...").Replace("…", " } ");
        }

        /// <summary>
        /// Emits every column as Name=value&amp;. EntryID is always emitted and left empty when
        /// below 1. Integer foreign keys are omitted entirely when below 1, and nullable ones when
        /// null. Empty strings and nulls end in "," rather than "&amp;". Dates, IsDeleted and
        /// SysRowVersion use default current-culture formatting. With withParents, a present key is
        /// replaced by the parent's own text, built recursively with the same flag. Example:
        /// EntryID 0, WsUbaApiFK 3, CustomerBankAccountFK 0 and no parents gives
        /// "EntryID=&amp;WsUbaApiFK=3&amp;" followed by the AccountNumber part.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" 
                            + (this.EntryID >= 1 ? @"EntryID=" + EntryID + "&" : @"EntryID=&")
                            + (this.WsUbaApiFK >= 1 ? (withParents)? "WsUbaApi_WsUbaApiFK...?" + this.WsUbaApiWsUbaApiFK.ToStringUrlParameters(withParents) + "..." : "WsUbaApiFK="+ WsUbaApiFK +"&" : "")
                            + (this.CustomerBankAccountFK >= 1 ? (withParents)? "CustomerBankAccount_CustomerBankAccountFK...?" + this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "..." : "CustomerBankAccountFK="+ CustomerBankAccountFK +"&" : "")
                            + (string.IsNullOrEmpty(this.AccountNumber) ==  false ? @"AccountNumber=" + AccountNumber+ "&" :  @"AccountNumber=,")
                            + (@"StartDate=" + this.StartDate + "&")
                            + (@"EndDate=" + this.EndDate + "&")
                            + (string.IsNullOrEmpty(this.ProcessingCode) ==  false ? @"ProcessingCode=" + ProcessingCode+ "&" :  @"ProcessingCode=,")
                            + (string.IsNullOrEmpty(this.CurrencyCode) ==  false ? @"CurrencyCode=" + CurrencyCode+ "&" :  @"CurrencyCode=,")
                            + (string.IsNullOrEmpty(this.CountryCode) ==  false ? @"CountryCode=" + CountryCode+ "&" :  @"CountryCode=,")
                            + (this.NumTrans != null ? @"NumTrans=" + NumTrans + "&" : @"NumTrans=,")
                            + (@"RequestDate=" + this.RequestDate + "&")
                            + (string.IsNullOrEmpty(this.ResponseCode) ==  false ? @"ResponseCode=" + ResponseCode+ "&" :  @"ResponseCode=,")
                            + (this.DateConfirmed != null ? @"DateConfirmed=" + DateConfirmed + "&" : @"DateConfirmed=,")
                            + (this.CustomerMandateFK != null ? (withParents)? "CustomerMandate_CustomerMandateFK...?" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "..." : "CustomerMandateFK="+ CustomerMandateFK +"&" : "")
                            + (this.IppFundingAccountFK != null ? (withParents)? "IppFundingAccount_IppFundingAccountFK...?" + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "..." : "IppFundingAccountFK="+ IppFundingAccountFK +"&" : "")
                            + (this.DrAvailableBalance != null ? @"DrAvailableBalance=" + DrAvailableBalance + "&" : @"DrAvailableBalance=,")
                            + (this.CrAvailableBalance != null ? @"CrAvailableBalance=" + CrAvailableBalance + "&" : @"CrAvailableBalance=,")
                            + (this.CreatedBy != null ? @"CreatedBy=" + CreatedBy + "&" : @"CreatedBy=,")
                            + (this.CreatedOn != null ? @"CreatedOn=" + CreatedOn + "&" : @"CreatedOn=,")
                            + (this.UpdatedBy != null ? @"UpdatedBy=" + UpdatedBy + "&" : @"UpdatedBy=,")
                            + (this.UpdatedOn != null ? @"UpdatedOn=" + UpdatedOn + "&" : @"UpdatedOn=,")
                            + (@"IsDeleted=" + this.IsDeleted + "&")
                            + (@"SysRowVersion=" + this.SysRowVersion + "&")
                            + (string.IsNullOrEmpty(this.SysRef) ==  false ? @"SysRef=" + SysRef+ "&" :  @"SysRef=,")
                            + ""
                ;
        }

        /// <summary>
        /// Builds on the parentless text and drops "?" and "…". It then folds "=&amp;" into
        /// "&amp;", so an unset EntryID appears as a bare "EntryID&amp;"; values are inserted as
        /// they are, without URL encoding.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("…", "").Replace("=&", "&");
        }
        #endregion


        #region "RELATE FOREIGN + CHILD / PARENT CUSTOM TABLES" 
        /// <summary>
        /// Each call runs a fresh query, and nothing is cached. The join keeps only transactions
        /// whose WsUbaAccountStmtFK equals this EntryID. A non-empty sqlFilter is added inside
        /// parentheses with "and"; for EntryID 12 and filter "X &gt; 0" the text ends "= 12 and (X
        /// &gt; 0)". The method contains no await, so the query runs synchronously before the
        /// completed task is returned.
        /// </summary>
        public virtual async Task<ICollection<WsUbaAccountStmtTrans>> WsUbaAccountStmtTransWsUbaAccountStmtFKs(string sqlFilter = "")
        {
            return DTO.WsUbaAccountStmtTrans_X(@"SELECT [WsUbaAccountStmtTrans].* FROM [tbWsUbaAccountStmtTrans] [WsUbaAccountStmtTrans]

                                                                            Join [tbWsUbaAccountStmt] [WsUbaAccountStmt] on [WsUbaAccountStmtTrans].WsUbaAccountStmtFK = [WsUbaAccountStmt].EntryID and [WsUbaAccountStmtTrans].WsUbaAccountStmtFK = " + this.EntryID
                                                                + (sqlFilter == "" ? "" : " and (" + sqlFilter + ")"));
        }
        #endregion
        

        #region "RELATE PARENT DTO'S OR TABLES" 


        /// <summary>
        /// Returns null without querying when WsUbaApiFK is below 1. Otherwise it returns the
        /// cached parent or loads the first tbWsUbaApi row with a matching EntryID. If no row
        /// matches, FirstOrDefault gives null, the cache stays empty and the next read queries
        /// again.
        /// </summary>
        [ForeignKey("WsUbaApiFK"), InverseProperty("WsUbaAccountStmtWsUbaApiFKs")]
        public virtual WsUbaApi WsUbaApiWsUbaApiFK { get { return (WsUbaApiFK >= 1 ? _WsUbaApiWsUbaApiFK ?? (_WsUbaApiWsUbaApiFK = DTO.WsUbaApi_X("SELECT * FROM [tbWsUbaApi] WHERE EntryID = " + WsUbaApiFK).FirstOrDefault()) : null); } }
        
        /// <summary>
        /// Same pattern as the WsUbaApi parent. The guard is WsUbaApiFK-style (key of at least 1),
        /// so a default key of 0 never triggers a query.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK"), InverseProperty("WsUbaAccountStmtCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK { get { return (CustomerBankAccountFK >= 1 ? _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM [tbCustomerBankAccount] WHERE EntryID = " + CustomerBankAccountFK).FirstOrDefault()) : null); } }
        
        /// <summary>
        /// The key is nullable, so the guard is only "not null". A stored value of 0 or below still
        /// runs the lookup, and with no matching row it yields null.
        /// </summary>
        [ForeignKey("CustomerMandateFK"), InverseProperty("WsUbaAccountStmtCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK { get { return (CustomerMandateFK != null ? _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM [tbCustomerMandate] WHERE EntryID = " + CustomerMandateFK).FirstOrDefault()) : null); } }
        
        /// <summary>
        /// Same nullable-key pattern as the mandate parent: any non-null key is looked up, and a
        /// missing row yields null and leaves the cache empty.
        /// </summary>
        [ForeignKey("IppFundingAccountFK"), InverseProperty("WsUbaAccountStmtIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK { get { return (IppFundingAccountFK != null ? _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID = " + IppFundingAccountFK).FirstOrDefault()) : null); } }
        #endregion


        #region "OPTIONAL - SysData SP call"

        /// <summary>
        /// Static, so it is shared by every instance and request in the application domain.
        /// Assigning SysDataSP changes the procedure named by all later ALL and Row* calls.
        /// </summary>
        private static string _SysDataSP = "sp_Pro_WsUbaAccountStmt"; // Base SysData sp name +backlink to DTO record in FORM / which DTO code item to open

        /// <summary>
        /// The getter is private and the setter public: outside code can redirect the helpers to
        /// another procedure but cannot read the current name back through this property.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string SearchLiteral(string search)
        {
            return (search + "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            /// <summary>
            /// Base select table statement for use with SQL - and for spTool record navigation queries and search filters
            /// </summary>
            /// <param name="search">sqlFilter clause to control / restrict resulting SQL query.  </param>
            /// <returns>select statement as a string</returns>
            return @"EXECUTE " + SysDataSP +
                     @" @CallFrom=`ALL`,
                         @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",
                         @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                         @WGSearch = '" + SearchLiteral(search)  + @"',
                         @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @",
                         @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            /// <summary>
            /// Base select table statement for use with SQL - and for spTool record navigation queries and search filters
            /// </summary>
            /// <param name="search">sqlFilter clause to control / restrict resulting SQL query.  </param>
            /// <returns>select statement as a string</returns>
            return @"EXECUTE " + SysDataSP +
                     @" @CallFrom=`RowFirst`,
                         @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",
                         @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                         @WGSearch = '" + SearchLiteral(search)  + @"',
                         @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            /// <summary>
            /// Base select table statement for use with SQL - and for spTool record navigation queries and search filters
            /// </summary>
            /// <param name="search">sqlFilter clause to control / restrict resulting SQL query.  </param>
            /// <returns>select statement as a string</returns>
            return @"EXECUTE " + SysDataSP +
                     @" @CallFrom=`RowLast`,
                         @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",
                         @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                         @WGSearch = '" + SearchLiteral(search) + @"',
                         @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            /// <summary>
            /// Base select table statement for use with SQL - and for spTool record navigation queries and search filters
            /// </summary>
            /// <param name="search">sqlFilter clause to control / restrict resulting SQL query.  </param>
            /// <returns>select statement as a string</returns>
            return @"EXECUTE " + SysDataSP +
                     @" @CallFrom=`RowPrevious`,
                         @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",
                         @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                         @WGSearch = '" + SearchLiteral(search) + @"',
                         @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            /// <summary>
            /// Base select table statement for use with SQL - and for spTool record navigation queries and search filters
            /// </summary>
            /// <param name="search">sqlFilter clause to control / restrict resulting SQL query.  </param>
            /// <returns>select statement as a string</returns>
            return @"EXECUTE " + SysDataSP +
                     @" @CallFrom=`RowNext`,
                         @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + @",
                         @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + @",
                         @WGSearch = '" + SearchLiteral(search) + @"',
                         @id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// EntryID feeds the child join and the string output. A value below 1, including the
        /// default 0, is written as empty by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// A non-nullable long, so it is always written and reads 0 until it is set.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AccountNumber { get { return _AccountNumber; } set { _AccountNumber = value; } }
        public string CountryCode { get { return _CountryCode; } set { _CountryCode = value; } }
        public decimal? CrAvailableBalance { get { return _CrAvailableBalance; } set { _CrAvailableBalance = value; } }
        public string CurrencyCode { get { return _CurrencyCode; } set { _CurrencyCode = value; } }
        /// <summary>
        /// A non-nullable int, so 0 stands for "no parent". The navigation property and the string
        /// builders skip it unless it is at least 1.
        /// </summary>
        public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public decimal? DrAvailableBalance { get { return _DrAvailableBalance; } set { _DrAvailableBalance = value; } }
        /// <summary>
        /// StartDate, EndDate and RequestDate are non-nullable. When unset they hold
        /// DateTime.MinValue and are still always written out.
        /// </summary>
        public DateTime EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
        public int? NumTrans { get { return _NumTrans; } set { _NumTrans = value; } }
        public string ProcessingCode { get { return _ProcessingCode; } set { _ProcessingCode = value; } }
        public DateTime RequestDate { get { return _RequestDate; } set { _RequestDate = value; } }
        public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
        public DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        /// <summary>
        /// WsUbaApiFK gates the WsUbaApi parent lookup. Values below 1 return no parent and omit
        /// the key from every string output.
        /// </summary>
        public int WsUbaApiFK { get { return _WsUbaApiFK; } set { _WsUbaApiFK = value; } }
    }
}
