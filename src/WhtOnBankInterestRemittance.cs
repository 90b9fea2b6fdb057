/*
 * Holds one row of tbWhtOnBankInterestRemittance in private fields behind plain properties. It
 * turns that row into several text forms, all derived from ToStringUrlParameters. Four navigation
 * properties load related rows on first read through DTO helper calls with inline SQL and keep
 * them in cache fields. The static methods build EXEC strings for the stored procedure named by
 * SysDataSP, which must be assigned before they are called. They also read the user and session
 * ids from session values, falling back to "-1".
 */
using System.Linq;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    [Table("tbWhtOnBankInterestRemittance", Schema = "dbo")]
    public partial class WhtOnBankInterestRemittance
    {
        #region Properties

        /// <summary>
        /// Backing fields are hidden from the debugger so that only the matching public properties
        /// show when inspecting an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WhtOnBankInterestFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _AmountPaid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _TransDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _CustomerBankAccountFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PaymentRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ReceiptRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PaidBy;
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
        /// These caches are filled by the navigation getters. If a lookup finds no row they stay
        /// null, so the query runs again on the next read.
        /// </summary>
        private WhtOnBankInterest _WhtOnBankInterestWhtOnBankInterestFK;
        private Currency _CurrencyCurrencyFK;
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        private Customer _CustomerPaidBy;
        private static string _SearchText = "SearchText = ";

        #endregion Properties

        #region Business Methods

        /// <summary>
        /// Constant model name, independent of any instance data.
        /// </summary>
        public string _ModelName
        {
            get { return "WhtOnBankInterestRemittance"; }
        }

        public string _TableName
        {
            get { return "tbWhtOnBankInterestRemittance"; }
        }

        /// <summary>
        /// The query lists all seventeen columns and keeps only rows with IsDeleted = 0. WHERE 1=1
        /// lets a caller append further conditions that each start with AND.
        /// </summary>
        public string _SelectSQL
        {
            get { return "SELECT [tbWhtOnBankInterestRemittance].[EntryID] ,[tbWhtOnBankInterestRemittance].[WhtOnBankInterestFK] ,[tbWhtOnBankInterestRemittance].[AmountPaid] ,[tbWhtOnBankInterestRemittance].[CurrencyFK] ,[tbWhtOnBankInterestRemittance].[TransDate] ,[tbWhtOnBankInterestRemittance].[ValueDate] ,[tbWhtOnBankInterestRemittance].[CustomerBankAccountFK] ,[tbWhtOnBankInterestRemittance].[PaymentRef] ,[tbWhtOnBankInterestRemittance].[ReceiptRef] ,[tbWhtOnBankInterestRemittance].[PaidBy] ,[tbWhtOnBankInterestRemittance].[CreatedBy] ,[tbWhtOnBankInterestRemittance].[CreatedOn] ,[tbWhtOnBankInterestRemittance].[UpdatedBy] ,[tbWhtOnBankInterestRemittance].[UpdatedOn] ,[tbWhtOnBankInterestRemittance].[IsDeleted] ,[tbWhtOnBankInterestRemittance].[SysRowVersion] ,[tbWhtOnBankInterestRemittance].[SysRef]  FROM [dbo].[tbWhtOnBankInterestRemittance] WHERE 1=1  AND tbWhtOnBankInterestRemittance.IsDeleted = 0"; }
        }

        /// <summary>
        /// Takes the flat form (no parents) and removes every '&amp;', so fields run together. For
        /// example, "?EntryID=5&amp;WhtOnBankInterestFK=3&amp;" becomes
        /// "?EntryID=5WhtOnBankInterestFK=3".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false)
                .Replace("\" + ", " + ")
                .Replace("@SysEntryID", "?")
                .Replace("&", "")
            ;
        }

        /// <summary>
        /// With parents on by default, the getter for each set key is read and that parent's text
        /// is inlined. This can run database queries, and it throws if a referenced row is not
        /// found, because the getter then returns null. Double quotes become single quotes and
        /// parentheses become square brackets.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("\" + ", " + ")
                .Replace("@SysEntryID", "?")
                .Replace("\"", "'")
                .Replace("(", "[")
                .Replace(")", "]");
        }

        /// <summary>
        /// Which fields appear follows fixed rules. EntryID, WhtOnBankInterestFK and
        /// CustomerBankAccountFK are left out when below 1, and CurrencyFK and PaidBy are left out
        /// when null. AmountPaid of 0, a null ValueDate and empty text fields are still written
        /// with an empty value. Null CreatedBy or UpdatedBy is written as 0. With withParents, the
        /// key is followed directly by the parent's own "?..." string, with no '='.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example with withParents false, EntryID 7, WhtOnBankInterestFK 2, AmountPaid 0 and
            // CurrencyFK null. The result starts
            // "?EntryID=7&WhtOnBankInterestFK=2&AmountPaid=&TransDate=…". Dates use the current
            // culture's ToString, and the string always ends with an extra "&".
            return
                 "?"
                 + (this.EntryID < 1 ? "" : ("EntryID=" + this.EntryID.ToString() + "&"))
                 + (this.WhtOnBankInterestFK < 1 ? "" : (
                                                          ("WhtOnBankInterestFK" + (withParents ? "" : "=") + (withParents ? this.WhtOnBankInterestWhtOnBankInterestFK.ToStringUrlParameters(withParents) : this.WhtOnBankInterestFK.ToString())) + "&")
                                                      )
                + (this.AmountPaid == 0 ? "AmountPaid=&" : (
                                                          ("AmountPaid=" + this.AmountPaid.ToString()) + "&")
                                                      )
                + ((this.CurrencyFK == null) ? "" : (
                                                     ("CurrencyFK" + (withParents ? "" : "=") + (withParents ? this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) : this.CurrencyFK.ToString())) + "&")
                                                 )
                + ("TransDate=" + this.TransDate + "&")
                + ((this.ValueDate == null) ? "ValueDate=&" : (
                                                              ("ValueDate=" + this.ValueDate.ToString()) + "&")
                                                           )
                + (this.CustomerBankAccountFK < 1 ? "" : (
                                                          ("CustomerBankAccountFK" + (withParents ? "" : "=") + (withParents ? this.CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) : this.CustomerBankAccountFK.ToString())) + "&")
                                                      )
                + (string.IsNullOrEmpty(this.PaymentRef) ? "PaymentRef=&" : (
                                                          ("PaymentRef=" + this.PaymentRef) + "&")
                                                      )
                + (string.IsNullOrEmpty(this.ReceiptRef) ? "ReceiptRef=&" : (
                                                          ("ReceiptRef=" + this.ReceiptRef) + "&")
                                                      )
                + ((this.PaidBy == null) ? "" : (
                                                     ("PaidBy" + (withParents ? "" : "=") + (withParents ? this.CustomerPaidBy.ToStringUrlParameters(withParents) : this.PaidBy.ToString())) + "&")
                                                 )
                + "CreatedBy=" + (this.CreatedBy == null ? "0" : this.CreatedBy.ToString()) + "&"
                + "CreatedOn=" + (this.CreatedOn == null ? "" : this.CreatedOn.ToString()) + "&"
                + "UpdatedBy=" + (this.UpdatedBy == null ? "0" : this.UpdatedBy.ToString()) + "&"
                + "UpdatedOn=" + (this.UpdatedOn == null ? "" : this.UpdatedOn.ToString()) + "&"
                + "IsDeleted=" + this.IsDeleted + "&"
                + "SysRowVersion=" + this.SysRowVersion + "&"
                + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : (
                                                          ("SysRef=" + this.SysRef) + "&")
                                                      )
                + "&"
            ;
        }

        /// <summary>
        /// Removes every '?' and '&amp;' from the flat form, so "?EntryID=7&amp;AmountPaid=&amp;"
        /// becomes "EntryID=7AmountPaid=". The same characters are also removed from inside text
        /// values such as PaymentRef.
        /// </summary>
        public string ToStringUrl()
        {
            return
                this.ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "")
                .Replace("&", "");
        }

        #endregion Business Methods

        #region Navigation Properties(4)
        /// <summary>
        /// Keys below 1 count as unset and return null without a query. Otherwise the first
        /// matching non-deleted tbWhtOnBankInterest row is loaded once and cached. Changing
        /// WhtOnBankInterestFK afterwards does not clear the cache.
        /// </summary>
        [ForeignKey("WhtOnBankInterestFK"), InverseProperty("WhtOnBankInterestRemittanceWhtOnBankInterestFKs")]
        public virtual WhtOnBankInterest WhtOnBankInterestWhtOnBankInterestFK
        {
            get
            {
                // With WhtOnBankInterestFK 12, the text run is "SELECT * FROM tbWhtOnBankInterest
                // WHERE tbWhtOnBankInterest.IsDeleted = 0 AND EntryID=12".
                return (this.WhtOnBankInterestFK >= 1
                    ? _WhtOnBankInterestWhtOnBankInterestFK ?? (_WhtOnBankInterestWhtOnBankInterestFK = DTO.WhtOnBankInterest_X("SELECT * FROM tbWhtOnBankInterest WHERE tbWhtOnBankInterest.IsDeleted = 0 AND EntryID=" + this.WhtOnBankInterestFK.ToString()).FirstOrDefault())
                    : null);
            }
        }
        /// <summary>
        /// CurrencyFK is nullable, so this getter tests for null rather than for a value below 1.
        /// Any non-null key, including 0, runs the lookup.
        /// </summary>
        [ForeignKey("CurrencyFK"), InverseProperty("WhtOnBankInterestRemittanceCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {

                return (this.CurrencyFK != null
                    ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE tbCurrency.IsDeleted = 0 AND EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault())
                    : null);
            }
        }
        /// <summary>
        /// Same pattern as the other lookups: keys below 1 return null and found rows are cached.
        /// </summary>
        [ForeignKey("CustomerBankAccountFK"), InverseProperty("WhtOnBankInterestRemittanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                return (this.CustomerBankAccountFK >= 1
                    ? _CustomerBankAccountCustomerBankAccountFK ?? (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE tbCustomerBankAccount.IsDeleted = 0 AND EntryID=" + this.CustomerBankAccountFK.ToString()).FirstOrDefault())
                    : null);
            }
        }
        /// <summary>
        /// PaidBy holds a tbCustomer EntryID. This query alone asks for TOP 1 and still takes
        /// FirstOrDefault of the result.
        /// </summary>
        [ForeignKey("PaidBy"), InverseProperty("WhtOnBankInterestRemittancePaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {

                return (this.PaidBy != null
                    ? _CustomerPaidBy ?? (_CustomerPaidBy = DTO.Customer_X("SELECT TOP 1 * FROM tbCustomer WHERE tbCustomer.IsDeleted = 0 AND EntryID=" + this.PaidBy.ToString()).FirstOrDefault())
                    : null);
            }
        }
        #endregion Navigation Properties

        #region Static Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchText = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchText = " + MyCode.Utils.valNull(search) + ", @IDFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchText = " + MyCode.Utils.valNull(search) + ", @IDLast = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchText = " + MyCode.Utils.valNull(search) + ", @IDPrev = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) + ", @SearchText = " + MyCode.Utils.valNull(search) + ", @IDNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion Static Methods
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public decimal AmountPaid { get { return _AmountPaid; } set { _AmountPaid = value; } }
        /// <summary>
        /// A null CreatedBy is written as "0" in the text forms, not left out.
        /// </summary>
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Nullable key; null means no currency, and both CurrencyCurrencyFK and the text forms
        /// skip it.
        /// </summary>
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        /// <summary>
        /// Non-nullable key where values below 1 mean unset, for both the lookup and the text
        /// forms.
        /// </summary>
        public int CustomerBankAccountFK { get { return _CustomerBankAccountFK; } set { _CustomerBankAccountFK = value; } }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Nullable key into tbCustomer, read by CustomerPaidBy.
        /// </summary>
        public int? PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        public string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = value; } }
        public string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// Non-nullable, so it is always written in the text forms, using current-culture
        /// formatting.
        /// </summary>
        public DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Null is written as an empty "ValueDate=" entry, not omitted.
        /// </summary>
        public DateTime? ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        /// <summary>
        /// Values below 1 mean unset; WhtOnBankInterestWhtOnBankInterestFK then returns null.
        /// </summary>
        public int WhtOnBankInterestFK { get { return _WhtOnBankInterestFK; } set { _WhtOnBankInterestFK = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
