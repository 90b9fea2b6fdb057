/*
 * Holds one tbPayerPayee row, which pairs a payer customer with a payee bank account and carries
 * verification-code and audit fields. The row serialises itself as a URL query string. ToString,
 * ToStringJson and ToStringUrl all derive from that string by plain character replacement. With
 * withParents, the related rows are loaded lazily through DTO query helpers, and their own
 * serialisations are nested in place of the raw keys. The static methods only build EXEC text for
 * the stored procedure named by SysDataSP, which the caller must run.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [Table("tbPayerPayee", Schema = "dbo")]
    public class PayerPayee
    {
        public PayerPayee()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance and every generated EXEC. The getter is
        /// private, so only this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = DTO.SysDataSP;

        public int EntryID { get; set; }
        public int Payer { get; set; }
        public int Payee { get; set; }
        public decimal? MaxPayable { get; set; }
        /// <summary>
        /// Non-nullable bools such as this and IsDeleted are always serialised as True or False,
        /// even when false.
        /// </summary>
        public bool AllowMultiple { get; set; }
        public DateTime? StopPaymentDate { get; set; }
        public string VerificationCode { get; set; }
        public DateTime? DateVerificationCodeSent { get; set; }
        public DateTime? DateCodeVerified { get; set; }
        public int? CodeVerifiedBy { get; set; }
        public byte? VerificationCount { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// These names are fixed literals, so changing the Table attribute does not change them.
        /// </summary>
        public string _ModelName
        {
            get { return "PayerPayee"; }
        }
        public string _TableName
        {
            get { return "tbPayerPayee"; }
        }
        public string _SelectSQL
        {
            get { return "SELECT * FROM iceErpV2.tbPayerPayees"; }
        }

        /// <summary>
        /// Applies the replacements to every character, values included. For example,
        /// "?&amp;EntryID=5&amp;AllowMultiple=False" becomes
        /// "\",EntryID:\"5\",AllowMultiple:\"False".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"?", "").Replace(@"=", @":""").Replace(@"&", @""",");
        }
        /// <summary>
        /// withParents defaults to true here, so parent rows are nested. The last two replacements
        /// change the output only where those exact CustomerBankAccountPayee fragments occur.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"?", "").Replace(@"=", @":""").Replace(@"&", @""",").Replace("{\"CustomerBankAccountPayee\":", "NA").Replace("}},\"CustomerBankAccountPayee\"", "}}");
        }
        /// <summary>
        /// Output always begins "?&amp;" because every emitted field carries its own leading
        /// "&amp;". Keys below 1, nulls and empty strings are left out. Dates and MaxPayable are
        /// concatenated using the current culture's format. With withParents, a parent's own
        /// string, which starts with its own "?", replaces the key.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") +
                (Payer < 1 ? "" : withParents ? "&CustomerPayer=" + CustomerPayer.ToStringUrlParameters(withParents) + "" : "&Payer=" + Payer + "") +
                (Payee < 1 ? "" : withParents ? "&CustomerBankAccountPayee=" + CustomerBankAccountPayee.ToStringUrlParameters(withParents) + "" : "&Payee=" + Payee + "") +
                (MaxPayable == null ? "" : "&MaxPayable=" + MaxPayable + "") +
                "&AllowMultiple=" + AllowMultiple + "" +
                (StopPaymentDate == null ? "" : "&StopPaymentDate=" + StopPaymentDate + "") +
                (string.IsNullOrEmpty(VerificationCode) ? "" : "&VerificationCode=" + VerificationCode + "") +
                (DateVerificationCodeSent == null ? "" : "&DateVerificationCodeSent=" + DateVerificationCodeSent + "") +
                (DateCodeVerified == null ? "" : "&DateCodeVerified=" + DateCodeVerified + "") +
                (CodeVerifiedBy == null ? "" : withParents ? "&NoncorporateCodeVerifiedBy=" + NoncorporateCodeVerifiedBy.ToStringUrlParameters(withParents) + "" : "&CodeVerifiedBy=" + CodeVerifiedBy + "") +
                (VerificationCount == null ? "" : "&VerificationCount=" + VerificationCount + "") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                "&IsDeleted=" + IsDeleted + "" +
                "&SysRowVersion=" + SysRowVersion + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }
        /// <summary>
        /// Removes every "?", including any inside values, so the result starts with "&amp;".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace(@"?", ""); }

        #region parents
        [ForeignKey("Payer")]
        [InverseProperty("PayerPayeePayers")]
        public virtual Customer CustomerPayer
        {
            get
            {
                // A Payer below 1 returns null without querying. A found row is cached, and later
                // changes to Payer do not refresh it. When no row matches, the cache stays null
                // and the query runs again on the next access.
                return Payer >= 1 ? _CustomerPayer ?? (_CustomerPayer = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + Payer.ToString()).FirstOrDefault()) : null;
            }
        }
        private Customer _CustomerPayer;
        [ForeignKey("Payee")]
        [InverseProperty("PayerPayeePayees")]
        public virtual CustomerBankAccount CustomerBankAccountPayee
        {
            get
            {
                // Follows the same lazy pattern as CustomerPayer, keyed on Payee.
                return Payee >= 1 ? _CustomerBankAccountPayee ?? (_CustomerBankAccountPayee = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + Payee.ToString()).FirstOrDefault()) : null;
            }
        }
        private CustomerBankAccount _CustomerBankAccountPayee;
        [ForeignKey("CodeVerifiedBy")]
        [InverseProperty("PayerPayeeCodeVerifiedBys")]
        public virtual Noncorporate NoncorporateCodeVerifiedBy
        {
            get
            {
                // The test here is only for non-null, so a CodeVerifiedBy of 0 or below still runs
                // the query.
                return CodeVerifiedBy != null ? _NoncorporateCodeVerifiedBy ?? (_NoncorporateCodeVerifiedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + CodeVerifiedBy.ToString()).FirstOrDefault()) : null;
            }
        }
        private Noncorporate _NoncorporateCodeVerifiedBy;

        #endregion



        #region crud


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session user and session ID come from Utils. The SessionID is quoted through
            // SingleQuotesExceptNull, and the search goes through valNull. Paging uses the
            // invariant culture, so pageNo 2 and pageSize 25 give "@PageNo = 2, @PageLimit = 25"
            // in any locale.
            return @"EXEC dbo." + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CallTypeID = 331, @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageLimit = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Passes id as @EntryID in place of paging parameters. RowFirst, RowLast, RowPrevious
            // and RowNext differ only in their fixed CallTypeID.
            return @"EXEC dbo." + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CallTypeID = 335, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return @"EXEC dbo." + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CallTypeID = 338, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            // The search filter is passed exactly as in RowFirst, so moving between rows stays
            // inside the same search.
            return @"EXEC dbo." + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CallTypeID = 336, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowNext(int id, string search = "")
        {
            // This method only returns text, so no navigation happens until the caller executes it
            // against SysDataSP.
            return @"EXEC dbo." + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CallTypeID = 337, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion crud
    }
}
