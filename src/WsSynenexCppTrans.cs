/*
 * Holds one row of tbWsSynenexCppTrans, a transaction that links to a merchant, a paying customer
 * bank account, a currency and an optional payment method. Each parent record is loaded lazily on
 * first read by running a SELECT through the DTO reader methods, and the result is cached on the
 * instance. The ToString family flattens the row into an ampersand-delimited "DTO_" key=value text
 * and can recurse into the parents. The static methods only build stored procedure command text
 * from SysDataSP and session values; callers must run it themselves.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;
    using System.Linq.Expressions;
    using System.Data.SqlClient;
    using System.Net.Http;
    using System.Web.UI.HtmlControls;
    
    [Table("tbWsSynenexCppTrans", Schema = "dbo")]
    public partial class WsSynenexCppTrans
    {
        /// <summary>
        /// The backing fields are hidden from the debugger, so inspecting an instance shows only
        /// the public properties below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsSynenexCppMerchantFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PayingCustomerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TransRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _TransAmount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaymentMethodFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatus;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _LastStatusCheckDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Narration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Display;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentStatusRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseCode;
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
        public WsSynenexCppTrans() //constructor
        {

        }
        public string _ModelName
        {
            get
            {
                return ("WsSynenexCppTrans");
            }
        }
        public string _TableName
        {
            get
            {
                return ("tbWsSynenexCppTrans");
            }
        }
        /// <summary>
        /// The statement has no WHERE clause, so it returns every row, including those with
        /// IsDeleted set.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return ("SELECT * FROM tbWsSynenexCppTrans");
            }
        }

        public override string ToString()
        {
            // The order of the replacements matters: empty values are marked before the ampersands
            // are removed. For example, "&&DTO_EntryID=5&&DTO_TransRef=&&" becomes
            // "DTO_EntryID=5DTO_TransRef=W99W", with the fields joined with no separator.
            return ToStringUrlParameters().Replace("=&", "=W99W").Replace("%", "W11W").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // The ampersand separators are kept here. For example, "DTO_TransRef=&" becomes
            // "DTO_TransRef=W99W" and is then turned back into "DTO_TransRef==&". The default
            // withParents=true embeds each loaded parent's text, which can trigger a database
            // query per parent.
            return ToStringUrlParameters(withParents).Replace("=&", "=W99W").Replace("%", "W11W").Replace("W99W", "=&").Replace("+", "W22W").Replace("'", "W33W");
        }
        /// <summary>
        /// Each field is emitted as "&amp;DTO_Name=value&amp;", wrapped in one leading and one
        /// trailing "&amp;". Empty strings, null dates, EntryID below 1 and a TransAmount of 0
        /// produce an empty value, such as "&amp;DTO_EntryID=&amp;". Foreign keys below 1, or a
        /// null PaymentMethodFK, drop the field entirely. When withParents is set, a key is
        /// replaced by the parent's own parameter text, which loads that parent. Values, dates and
        /// decimals are inserted as they are, using the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("&" + (EntryID >= 1 ? "&DTO_EntryID=" + EntryID.ToString() + "&" : "&DTO_EntryID=&") + (WsSynenexCppMerchantFK < 1 ? "" : withParents ? "&DTO_WsSynenexCppMerchantFK=" + WsSynenexCppMerchantWsSynenexCppMerchantFK.ToStringUrlParameters(withParents) + "&" : "&DTO_WsSynenexCppMerchantFK=" + WsSynenexCppMerchantFK.ToString() + "&") + (PayingCustomerFK < 1 ? "" : withParents ? "&DTO_PayingCustomerFK=" + CustomerBankAccountPayingCustomerFK.ToStringUrlParameters(withParents) + "&" : "&DTO_PayingCustomerFK=" + PayingCustomerFK.ToString() + "&") + (string.IsNullOrEmpty(TransRef) ? "&DTO_TransRef=&" : "&DTO_TransRef=" + TransRef + "&") + (TransAmount == 0 ? "&DTO_TransAmount=&" : "&DTO_TransAmount=" + TransAmount.ToString() + "&") + (CurrencyFK < 1 ? "" : withParents ? "&DTO_CurrencyFK=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "&DTO_CurrencyFK=" + CurrencyFK.ToString() + "&") + ("&DTO_TransDate=" + TransDate.ToString() + "&") + (!PaymentMethodFK.HasValue ? "" : withParents ? "&DTO_PaymentMethodFK=" + PaymentMethodPaymentMethodFK.ToStringUrlParameters(withParents) + "&" : "&DTO_PaymentMethodFK=" + PaymentMethodFK.ToString() + "&") + (string.IsNullOrEmpty(PaymentStatus) ? "&DTO_PaymentStatus=&" : "&DTO_PaymentStatus=" + PaymentStatus + "&") + (!LastStatusCheckDate.HasValue ? "&DTO_LastStatusCheckDate=&" : "&DTO_LastStatusCheckDate=" + LastStatusCheckDate.ToString() + "&") + (string.IsNullOrEmpty(Narration) ? "&DTO_Narration=&" : "&DTO_Narration=" + Narration + "&") + (string.IsNullOrEmpty(Display) ? "&DTO_Display=&" : "&DTO_Display=" + Display + "&") + (string.IsNullOrEmpty(PaymentStatusRef) ? "&DTO_PaymentStatusRef=&" : "&DTO_PaymentStatusRef=" + PaymentStatusRef + "&") + (string.IsNullOrEmpty(ResponseDescription) ? "&DTO_ResponseDescription=&" : "&DTO_ResponseDescription=" + ResponseDescription + "&") + (string.IsNullOrEmpty(ResponseCode) ? "&DTO_ResponseCode=&" : "&DTO_ResponseCode=" + ResponseCode + "&") + (!CreatedBy.HasValue ? "&DTO_CreatedBy=&" : "&DTO_CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "&DTO_CreatedOn=&" : "&DTO_CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "&DTO_UpdatedBy=&" : "&DTO_UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "&DTO_UpdatedOn=&" : "&DTO_UpdatedOn=" + UpdatedOn.ToString() + "&") + ("&DTO_IsDeleted=" + IsDeleted.ToString() + "&") + ("&DTO_SysRowVersion=" + SysRowVersion.ToString() + "&") + (string.IsNullOrEmpty(SysRef) ? "&DTO_SysRef=&" : "&DTO_SysRef=" + SysRef + "&") + "&");
        }
        public string ToStringUrl()
        {
            // The first Replace strips every "&", so the output is all key=value pairs run
            // together.
            return (ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("&", ""));
        }

        /// <summary>
        /// Returns null without a query when the key is below 1. Otherwise it returns the cached
        /// object or loads it and caches the first row. If no row matches, nothing is cached and
        /// every later read queries again. Changing WsSynenexCppMerchantFK after a successful load
        /// does not clear the cache.
        /// </summary>
        [InverseProperty("WsSynenexCppTransWsSynenexCppMerchantFKs")]
        [ForeignKey("WsSynenexCppMerchantFK")]
        public virtual WsSynenexCppMerchant WsSynenexCppMerchantWsSynenexCppMerchantFK
        {
            get
            {
                return WsSynenexCppMerchantFK < 1 ? (null) : (_WsSynenexCppMerchantWsSynenexCppMerchantFK ?? (_WsSynenexCppMerchantWsSynenexCppMerchantFK = DTO.WsSynenexCppMerchant_X("SELECT * FROM tbWsSynenexCppMerchant WHERE EntryID = " + WsSynenexCppMerchantFK.ToString()).FirstOrDefault()));
            }
        }
        /// <summary>
        /// Cache for the merchant property, filled on its first successful read.
        /// </summary>
        private WsSynenexCppMerchant _WsSynenexCppMerchantWsSynenexCppMerchantFK;
        /// <summary>
        /// Follows the same lazy-load and cache rules as the merchant property, keyed on
        /// PayingCustomerFK against tbCustomerBankAccount.
        /// </summary>
        [InverseProperty("WsSynenexCppTransPayingCustomerFKs")]
        [ForeignKey("PayingCustomerFK")]
        public virtual CustomerBankAccount CustomerBankAccountPayingCustomerFK
        {
            get
            {
                return PayingCustomerFK < 1 ? (null) : (_CustomerBankAccountPayingCustomerFK ?? (_CustomerBankAccountPayingCustomerFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayingCustomerFK.ToString()).FirstOrDefault()));
            }
        }
        private CustomerBankAccount _CustomerBankAccountPayingCustomerFK;
        /// <summary>
        /// Follows the same lazy-load rules, keyed on CurrencyFK. Values below 1 yield null.
        /// </summary>
        [InverseProperty("WsSynenexCppTransCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return CurrencyFK < 1 ? (null) : (_CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault()));
            }
        }
        private Currency _CurrencyCurrencyFK;
        /// <summary>
        /// Follows the same lazy-load rules as the other parents.
        /// </summary>
        [InverseProperty("WsSynenexCppTransPaymentMethodFKs")]
        [ForeignKey("PaymentMethodFK")]
        public virtual PaymentMethod PaymentMethodPaymentMethodFK
        {
            get
            {
                // Unlike the int keys, any present value, including 0 or a negative number, runs
                // the query. Only null short-circuits to null.
                return !PaymentMethodFK.HasValue ? (null) : (_PaymentMethodPaymentMethodFK ?? (_PaymentMethodPaymentMethodFK = DTO.PaymentMethod_X("SELECT * FROM tbPaymentMethod WHERE EntryID = " + PaymentMethodFK.ToString()).FirstOrDefault()));
            }
        }
        private PaymentMethod _PaymentMethodPaymentMethodFK;

        /// <summary>
        /// This field is static, so the procedure prefix is shared by every caller of ALL and the
        /// Row methods for this class.
        /// </summary>
        private static string _SysDataSP = "sp_DataSys"; //Default SP
        /// <summary>
        /// The setter is public but the getter is private. Setting this changes the prefix, for
        /// example from "sp_DataSys" to "sp_DataSys_ALL" and "sp_DataSys_Browse", for every later
        /// command built by this class.
        /// </summary>
        public static string SysDataSP { private get { return (_SysDataSP); } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ("" + SysDataSP + "_ALL @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@ModelName=WsSynenexCppTrans,@Search=" + MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        public static string RowFirst(int id, string search = "")
        {
            return ("" + SysDataSP + "_Browse @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@ModelName=WsSynenexCppTrans,@Search=" + MyCode.Utils.valNull(search) + ",@Direction=first,@RefferenceEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Sends the direction as "Last", with a capital L, unlike the other three directions.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return ("" + SysDataSP + "_Browse @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@ModelName=WsSynenexCppTrans,@Search=" + MyCode.Utils.valNull(search) + ",@Direction=Last,@RefferenceEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Sends "previous" with id as the reference row, so the result depends on where id sits in
        /// the procedure's ordering.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return ("" + SysDataSP + "_Browse @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@ModelName=WsSynenexCppTrans,@Search=" + MyCode.Utils.valNull(search) + ",@Direction=previous,@RefferenceEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Sends "next" with id as the reference row, otherwise identical to RowPrevious.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return ("" + SysDataSP + "_Browse @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@ModelName=WsSynenexCppTrans,@Search=" + MyCode.Utils.valNull(search) + ",@Direction=next,@RefferenceEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public string Display { get { return _Display; } set { _Display = value; } }
        /// <summary>
        /// Values below 1 are treated as unsaved and serialize as an empty DTO_EntryID.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public DateTime? LastStatusCheckDate { get { return _LastStatusCheckDate; } set { _LastStatusCheckDate = value; } }
        public string Narration { get { return _Narration; } set { _Narration = value; } }
        /// <summary>
        /// Values below 1 mean there is no customer: the parent property returns null and the field
        /// is omitted from the parameter text.
        /// </summary>
        public int PayingCustomerFK { get { return _PayingCustomerFK; } set { _PayingCustomerFK = value; } }
        /// <summary>
        /// Null means there is no payment method. Any non-null value is looked up and serialized.
        /// </summary>
        public int? PaymentMethodFK { get { return _PaymentMethodFK; } set { _PaymentMethodFK = value; } }
        public string PaymentStatus { get { return _PaymentStatus; } set { _PaymentStatus = value; } }
        public string PaymentStatusRef { get { return _PaymentStatusRef; } set { _PaymentStatusRef = value; } }
        public string ResponseCode { get { return _ResponseCode; } set { _ResponseCode = value; } }
        public string ResponseDescription { get { return _ResponseDescription; } set { _ResponseDescription = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always serialized, even when the value is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// A value of exactly 0 serializes as an empty DTO_TransAmount rather than "0".
        /// </summary>
        public decimal TransAmount { get { return _TransAmount; } set { _TransAmount = value; } }
        /// <summary>
        /// Always serialized, with the current culture's date format, even when it holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public string TransRef { get { return _TransRef; } set { _TransRef = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Values below 1 mean there is no merchant: the parent property returns null and the field
        /// is left out of the parameter text.
        /// </summary>
        public int WsSynenexCppMerchantFK { get { return _WsSynenexCppMerchantFK; } set { _WsSynenexCppMerchantFK = value; } }
    }
}
