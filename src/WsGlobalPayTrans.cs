/*
 * Maps one row of dbo.tbWsGlobalPayTrans and renders it as text in several forms.
 * ToStringUrlParameters builds a key=value string from the columns, and ToString, ToStringJson and
 * ToStringUrl each reshape that one string with Replace calls. The four navigation properties load
 * a parent row on first use through a DTO lookup and cache it in a private field.
 * ToStringUrlParameters(true) reads those properties so that each parent's own string is nested
 * inside this one. The static methods build EXEC command text for the stored procedure named in
 * SysDataSP, stamped with the current session's user and session values.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbWsGlobalPayTrans", Schema = "dbo")]

    public partial class WsGlobalPayTrans
    {

        public WsGlobalPayTrans() { }

        //#########################
        public static string SysDataSP { private get; set; } = "spToDataSetWsGlobalPayTrans";

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL are fixed strings that read no field, so every
        /// instance returns the same text.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "WsGlobalPayTrans";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbWsGlobalPayTrans";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // No WHERE clause is applied, so this returns every row, including those with
                // IsDeleted set.
                return "SELECT * FROM dbo.tbWsGlobalPayTrans";
            }
        }

        //#########################
        public override string ToString()
        {

            // Trace with EntryID=7 and no other optional values:
            // "&EntryID=7&TransDate=…&IsDeleted=False&SysRowVersion=0&" becomes "EntryId=7…" and
            // the final Replace strips every "&". Pairs therefore run together with no separator,
            // as in "EntryId=7TransDate=…".
            return ToStringUrlParameters(false).Replace("EntryID=", "EntryId=").Replace("SsProcRef=", "&").Replace("&", "");
            
               
        }
        //#########################
        public string ToStringJson(bool withParents = true)
        {
            

            // withParents defaults to true here, so a call can run one lookup per unloaded parent.
            // Keys and separators never contain ", ", "}" or "', \"", so the later replacements
            // change only values that happen to contain those sequences.
            return ToStringUrlParameters(withParents)
                .Replace("EntryID=", "EntryId=")
                .Replace("SsProcRef=", "&")
                .Replace(", ", "&")
                .Replace("', \"", "': \"")
                .Replace("}", "\"}");
        
        }


        //#########################
        public string ToStringUrlParameters(bool withParents = false)
        {

            // Each present field adds "key=value&" after a leading "&". An int key below 1, a
            // nullable without a value, an empty string or a TransAmount of 0 is left out.
            // TransDate, IsDeleted and SysRowVersion are always written. With withParents, a
            // parent's whole string, itself starting with "&", is inlined after "Merchant=",
            // "Currency=" and the other parent keys. If that parent row is not found, the property
            // yields null and the call on it throws.
            return
"&" +
(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
(WsGlobalPayMerchantFK < 1 ? "" : withParents ? "WsGlobalPayMerchant=" + WsGlobalPayMerchantWsGlobalPayMerchantFK.ToStringUrlParameters(withParents) + "&" : "WsGlobalPayMerchantFK=" + WsGlobalPayMerchantFK.ToString() + "&") +
(PayingCustomerFK < 1 ? "" : withParents ? "CustomerBankAccount=" + CustomerBankAccountPayingCustomerFK.ToStringUrlParameters(withParents) + "&" : "PayingCustomerFK=" + PayingCustomerFK.ToString() + "&") +
(string.IsNullOrEmpty(TransRef) ? "" : "TransRef=" + TransRef + "&") +
(TransAmount == 0M ? "" : "TransAmount=" + TransAmount.ToString() + "&") +
(CurrencyFK < 1 ? "" : withParents ? "Currency=" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&" : "CurrencyFK=" + CurrencyFK.ToString() + "&") +
"TransDate=" + TransDate.ToString() + "&" +
(!PaymentMethodFK.HasValue ? "" : withParents ? "PaymentMethod=" + PaymentMethodPaymentMethodFK.ToStringUrlParameters(withParents) + "&" : "PaymentMethodFK=" + PaymentMethodFK.ToString() + "&") +
(string.IsNullOrEmpty(PaymentStatus) ? "" : "PaymentStatus=" + PaymentStatus + "&") +
(!LastStatusCheckDate.HasValue ? "" : "LastStatusCheckDate=" + LastStatusCheckDate.ToString() + "&") +
(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
"IsDeleted=" + IsDeleted.ToString() + "&" +
"SysRowVersion=" + SysRowVersion.ToString() + "&" +
(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
(string.IsNullOrEmpty(Narration) ? "" : "Narration=" + Narration + "&") +
(string.IsNullOrEmpty(PaymentStatusRef) ? "" : "PaymentStatusRef=" + PaymentStatusRef + "&") +
"";

        }

        //#########################
        public string ToStringUrl()
        {

            // Both calls remove every "&", and EntryID keeps its original casing. For example,
            // "&EntryID=7&TransDate=…&" becomes "EntryID=7TransDate=…".
            return ToStringUrlParameters(false)
                .Replace("&", "")
                .Replace("&", "");

        }

        //#########################
        [ForeignKey("WsGlobalPayMerchantFK")]
        [InverseProperty("WsGlobalPayTransWsGlobalPayMerchantFKs")]
        public virtual WsGlobalPayMerchant WsGlobalPayMerchantWsGlobalPayMerchantFK
        {
            get
            {

                // A key below 1 returns null without a query. Otherwise the first matching row is
                // cached. Because "??" only assigns a non-null result, a key with no matching row
                // is queried again on every read.
                return WsGlobalPayMerchantFK < 1 ? null : _WsGlobalPayMerchantWsGlobalPayMerchantFK ?? (_WsGlobalPayMerchantWsGlobalPayMerchantFK = DTO.WsGlobalPayMerchant_X("SELECT * FROM tbWsGlobalPayMerchant WHERE EntryId=" + WsGlobalPayMerchantFK.ToString()).FirstOrDefault());
                
            }
        }
        /// <summary>
        /// This field is set once and is not cleared when WsGlobalPayMerchantFK changes later, so
        /// it can hold the parent of an earlier key.
        /// </summary>
        WsGlobalPayMerchant _WsGlobalPayMerchantWsGlobalPayMerchantFK;

        //#########################
        [ForeignKey("PayingCustomerFK")]
        [InverseProperty("WsGlobalPayTransPayingCustomerFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayingCustomerFK
        {
            get
            {

                // This follows the same lazy, cached pattern as the merchant lookup, keyed on
                // PayingCustomerFK.
                return PayingCustomerFK < 1 ? null : _CustomerBankAccountPayingCustomerFK ?? (_CustomerBankAccountPayingCustomerFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryId=" + PayingCustomerFK.ToString()).FirstOrDefault());
                
            }
        }
        /// <summary>
        /// This cache is not reset when PayingCustomerFK is reassigned.
        /// </summary>
        CustomerBankAccount _CustomerBankAccountPayingCustomerFK;

        //#########################
        [ForeignKey("CurrencyFK")]
        [InverseProperty("WsGlobalPayTransCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {

                // This follows the same lazy, cached pattern, keyed on CurrencyFK.
                return CurrencyFK < 1 ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryId=" + CurrencyFK.ToString()).FirstOrDefault());
                
            }
        }
        Currency _CurrencyCurrencyFK;

        //#########################
        [ForeignKey("PaymentMethodFK")]
        [InverseProperty("WsGlobalPayTransPaymentMethodFKs")]
        public virtual PaymentMethod PaymentMethodPaymentMethodFK
        {
            get
            {

                // This tests HasValue instead of "< 1", so a PaymentMethodFK of 0 still runs a
                // query for EntryId=0.
                return !PaymentMethodFK.HasValue ? null : _PaymentMethodPaymentMethodFK ?? (_PaymentMethodPaymentMethodFK = DTO.PaymentMethod_X("SELECT * FROM tbPaymentMethod WHERE EntryId=" + PaymentMethodFK.ToString()).FirstOrDefault());
                
            }
        }
        /// <summary>
        /// This cache is not reset when PaymentMethodFK is reassigned.
        /// </summary>
        PaymentMethod _PaymentMethodPaymentMethodFK;

        //#########################
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {

            // pageNo and pageSize are formatted with the invariant culture, so the digits carry no
            // culture-specific characters. For example, page 2 of 25 yields ", @PageNo = 2,
            // @PageSize = 25".
            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";

        }

        //#########################
        public static string RowFirst(int id, string search = "")
        {

            // The four Row methods differ only in the @Action literal. id is passed as @RecordId,
            // the record the move starts from, together with the same search text as ALL.
            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @RecordId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @Action = 'First'" +
            "";

        }

        //#########################
        public static string RowLast(int id, string search = "")
        {

            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @RecordId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @Action = 'Last'" +
            "";

        }

        //#########################
        public static string RowPrevious(int id, string search = "")
        {

            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @RecordId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @Action = 'Previous'" +
            "";

        }

        //#########################
        public static string RowNext(int id, string search = "")
        {

            // This is identical to RowPrevious except for the 'Next' action literal.
            return "EXEC [" + SysDataSP + "]" +
            " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @Search = " + Utils.valNull(search) +
            ", @RecordId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @Action = 'Next'" +
            "";

        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// ToStringUrlParameters omits values below 1, so a new unsaved row prints no EntryID.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Because this is non-nullable, it is always written, as "SysRowVersion=0" on a fresh
        /// instance.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int CurrencyFK { get; set; }
        public DateTime? LastStatusCheckDate { get; set; }
        public string Narration { get; set; }
        public int PayingCustomerFK { get; set; }
        /// <summary>
        /// This is the only nullable key here, so its presence is tested with HasValue rather than
        /// a comparison with 1.
        /// </summary>
        public int? PaymentMethodFK { get; set; }
        public string PaymentStatus { get; set; }
        public string PaymentStatusRef { get; set; }
        /// <summary>
        /// A zero amount is dropped from the parameter string, so a genuine 0.00 transaction prints
        /// no TransAmount.
        /// </summary>
        public decimal TransAmount { get; set; }
        /// <summary>
        /// Because this is non-nullable, it is always written, and an unset value prints
        /// DateTime.MinValue in the current culture's format.
        /// </summary>
        public DateTime TransDate { get; set; }
        public string TransRef { get; set; }
        public int WsGlobalPayMerchantFK { get; set; }
    }
}
