/*
 * Represents one row of dbo.tbCashFlow: a money movement with its dates, amount, fees, references
 * and many optional keys to related rows. Each key has a getter-only navigation property that runs
 * a SELECT through DTO on first read and keeps the parent row in a private field. Three async
 * methods load child rows that point back to this row through CashFlowFK. ToStringUrlParameters
 * writes the fields into one '?name value&' string, and ToString, ToStringJson and ToStringUrl
 * rewrite that string by replacing characters. Static methods build data-source addresses from
 * SysDataSP, session values and paging or row-navigation arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbCashFlow", Schema = "dbo")]
    public partial class CashFlow
    {
        /// <summary>
        /// Primary key. ToStringUrlParameters writes any value below 1 as 'EntryIDNa'. The child
        /// queries and the SysRef column of _SelectSQL are built from this value.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// Non-nullable, so it is always written out, in the current culture's date format.
        /// </summary>
        public DateTime TransactionDate { get; set; }

        public DateTime? ValueDate { get; set; }

        public DateTime? EscrowDate { get; set; }

        /// <summary>
        /// ToStringUrlParameters writes zero as 'AmountNa', so there a real zero amount cannot be
        /// told apart from an unset one.
        /// </summary>
        public decimal Amount { get; set; }

        public string Narration { get; set; }

        /// <summary>
        /// Key into tbCustomerBankAccount, as are ReceiverBankAccount and PaidOnBehalfOf. A null
        /// value makes the navigation property return null and leaves this key out of the string
        /// forms.
        /// </summary>
        public int? PayerBankAccount { get; set; }

        public int? ReceiverBankAccount { get; set; }

        /// <summary>
        /// Unlike the other bank account keys this is a non-nullable int, so 'no account' is any
        /// value below 1. For example, 0 gives a null navigation property and no string part, while
        /// 7 loads tbCustomerBankAccount row 7.
        /// </summary>
        public int PaidOnBehalfOf { get; set; }

        public decimal? BalanceFromBank { get; set; }

        public decimal? ProcessingFee { get; set; }

        public decimal? VatOnProcessingFee { get; set; }

        public int? PaymentCount { get; set; }

        public int? PaymentChannelFK { get; set; }

        public string PaymentReference { get; set; }

        public string GroupingReference { get; set; }

        public DateTime? DateConfirmed { get; set; }

        public int? CustomerMandateFK { get; set; }

        public int? IceCheckMandateFK { get; set; }

        /// <summary>
        /// Key into tbNoncorporate, loaded by NoncorporatePostedBy.
        /// </summary>
        public int? PostedBy { get; set; }

        public string ipAddress { get; set; }

        public string ClientName { get; set; }

        public int? InvoiceFK { get; set; }

        public int? InvoiceItemFK { get; set; }

        public int? JobFK { get; set; }

        public int? BillItemFK { get; set; }

        public int? BillDetailsFK { get; set; }

        public int? PayHistoryRemittanceFK { get; set; }

        public int? PayItemFK { get; set; }

        public string ReceiptUrl { get; set; }

        public decimal? VatIncludedInAmount { get; set; }

        public decimal? WhtDeductedFromAmount { get; set; }

        public int? PostingChartFK { get; set; }

        public int? IceCheckFK { get; set; }

        public int? IcePaymentFK { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// Key to a single tbCashFlowBalance row, read in the opposite direction to
        /// CashFlowBalanceCashFlowFKs, which finds balance rows by their CashFlowFK.
        /// </summary>
        public int? PayerCashFlowBalanceFK { get; set; }

        /// <summary>
        /// Key into tbIppFundingAccount, loaded by IppFundingAccountIppFundingAccountFK.
        /// </summary>
        public int? IppFundingAccountFK { get; set; }

        /// <summary>
        /// Cache fields for the navigation properties below, one for each key. Each stays null
        /// until its getter first finds a row. Nothing here clears them, so after a key changes,
        /// its getter keeps returning the parent that was loaded for the earlier key.
        /// </summary>
        private CustomerBankAccount CBAPBA_pv;
        private CustomerBankAccount CBARBA_pv;
        private CustomerBankAccount CBAPOBOf_pv;
        private PaymentChannel PCPaymentChannelFK_pv;
        private CustomerMandate CMCustomerMandateFK_pv;
        private IceCheckMandate ICMIceCheckMandateFK_pv;
        private Noncorporate NCPostedBy_pv;
        private Invoice InvInvoiceFK_pv;
        private InvoiceItem IIInvoiceItemFK_pv;
        private Job JJobFK_pv;
        private BillItem BIBillItemFK_pv;
        private BillDetails BDBillDetailsFK_pv;
        private PayHistoryRemittance PHRPayHistoryRemittanceFK_pv;
        private PayItem PIPayItemFK_pv;
        private PostingChart PCPostingChartFK_pv;
        private IceCheck ICIceCheckFK_pv;
        private IcePayment ICPaymentFK_pv;
        private CashFlowBalance CFBPayerCashFlowBalanceFK_pv;
        private IppFundingAccount IFAIppFundingAccountFK_pv;

        /// <summary>
        /// WHERE clause text that keeps only rows whose IsDeleted column equals 'False'.
        /// </summary>
        private static string NotDeletedFilter = "Where tbCashFlow.IsDeleted = 'False'";

        /// <summary>
        /// The model and table names as plain text. The table name matches the Table attribute on
        /// the class.
        /// </summary>
        public string _ModelName => "CashFlow";

        public string _TableName => "tbCashFlow";

        /// <summary>
        /// Selects every column plus SysRef, built by CONCAT(EntryID, ''), which turns the number
        /// into text: EntryID 42 gives SysRef '42'. It has no WHERE clause.
        /// </summary>
        public string _SelectSQL =>
            "select *, CONCAT(EntryID,  '') as SysRef from tbCashFlow ";

        /// <summary>
        /// Uses the flat form without parents. It maps '&amp;' to ',' and the leading '?' to '(' so
        /// that the final ')' closes it, and it drops '='. For EntryID 5 and a null ValueDate the
        /// text begins '(EntryID5,TransactionDate…,ValueDateNull,'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ",").Replace("?", "(").Replace("=", "");
        }

        /// <summary>
        /// Defaults to withParents true, so each key that has a value loads its parent row and
        /// nests that row's text. The replacements are the same as in ToString, except that '='
        /// becomes ':' and the text 'CASE WHEN' becomes a double quote followed by 'CAS'. The
        /// builder puts nothing between a name and its value, so ':' appears only where '=' came
        /// from field values or nested parent text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "(")
                .Replace("=", ":").Replace("CASE WHEN", "\"CAS");
        }

        /// <summary>
        /// Writes each field as its name directly followed by its value and ends each with '&amp;';
        /// the whole string opens with '?' and closes with ')'. Empty cases differ by field:
        /// nullable scalars and strings give 'Null', CreatedBy through UpdatedOn give 'Nu', EntryID
        /// below 1 and a zero Amount give 'Na', and a missing key is left out. With withParents
        /// false, a key that has a value is written as its number. With withParents true, the
        /// navigation property is read, which may run a query, and the parent's own output is
        /// nested in parentheses.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // IsDeleted and SysRowVersion have no empty case and are always written, for example
            // 'IsDeletedFalse&SysRowVersion3&'. Dates and decimals use the current culture, so the
            // same row can give different text under different cultures.
            return "?"
                + (EntryID < 1 ? "EntryIDNa&" : "EntryID" + EntryID.ToString() + "&")
                + nameof(TransactionDate) + TransactionDate.ToString() + "&"
                + (!ValueDate.HasValue ? nameof(ValueDate) + "Null&" : nameof(ValueDate) + ValueDate.ToString() + "&")
                + (!EscrowDate.HasValue ? nameof(EscrowDate) + "Null&" : nameof(EscrowDate) + EscrowDate.ToString() + "&")
                + ((Amount == Decimal.Zero) ? nameof(Amount) + "Na&" : nameof(Amount) + Amount.ToString() + "&")
                + (string.IsNullOrEmpty(Narration) ? nameof(Narration) + "Null&" : nameof(Narration) + Narration + "&")
                + (!PayerBankAccount.HasValue ? "" : (withParents ? "CustomerBankAccountPayerBankAccount(" + CustomerBankAccountPayerBankAccount.ToStringUrlParameters(withParents) + ")&" : nameof(PayerBankAccount) + PayerBankAccount.ToString() + "&"))
                + (!ReceiverBankAccount.HasValue ? "" : (withParents ? "CustomerBankAccountReceiverBankAccount(" + CustomerBankAccountReceiverBankAccount.ToStringUrlParameters(withParents) + ")&" : nameof(ReceiverBankAccount) + ReceiverBankAccount.ToString() + "&"))
                + ((PaidOnBehalfOf < 1) ? "" : (withParents ? "CustomerBankAccountPaidOnBehalfOf(" + CustomerBankAccountPaidOnBehalfOf.ToStringUrlParameters(withParents) + ")&" : nameof(PaidOnBehalfOf) + PaidOnBehalfOf.ToString() + "&"))
                + (!BalanceFromBank.HasValue ? nameof(BalanceFromBank) + "Null&" : nameof(BalanceFromBank) + BalanceFromBank.ToString() + "&")
                + (!ProcessingFee.HasValue ? nameof(ProcessingFee) + "Null&" : nameof(ProcessingFee) + ProcessingFee.ToString() + "&")
                + (!VatOnProcessingFee.HasValue ? nameof(VatOnProcessingFee) + "Null&" : nameof(VatOnProcessingFee) + VatOnProcessingFee.ToString() + "&")
                + (!PaymentCount.HasValue ? nameof(PaymentCount) + "Null&" : nameof(PaymentCount) + PaymentCount.ToString() + "&")
                + (!PaymentChannelFK.HasValue ? "" : (withParents ? "PaymentChannelPaymentChannelFK(" + PaymentChannelPaymentChannelFK.ToStringUrlParameters(withParents) + ")&" : nameof(PaymentChannelFK) + PaymentChannelFK.ToString() + "&"))
                + (string.IsNullOrEmpty(PaymentReference) ? nameof(PaymentReference) + "Null&" : nameof(PaymentReference) + PaymentReference + "&")
                + (string.IsNullOrEmpty(GroupingReference) ? nameof(GroupingReference) + "Null&" : nameof(GroupingReference) + GroupingReference + "&")
                + (!DateConfirmed.HasValue ? nameof(DateConfirmed) + "Null&" : nameof(DateConfirmed) + DateConfirmed.ToString() + "&")
                + (!CustomerMandateFK.HasValue ? "" : (withParents ? "CustomerMandateCustomerMandateFK(" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + ")&" : nameof(CustomerMandateFK) + CustomerMandateFK.ToString() + "&"))
                + (!IceCheckMandateFK.HasValue ? "" : (withParents ? "IceCheckMandateIceCheckMandateFK(" + IceCheckMandateIceCheckMandateFK.ToStringUrlParameters(withParents) + ")&" : nameof(IceCheckMandateFK) + IceCheckMandateFK.ToString() + "&"))
                + (!PostedBy.HasValue ? "" : (withParents ? "NoncorporatePostedBy(" + NoncorporatePostedBy.ToStringUrlParameters(withParents) + ")&" : nameof(PostedBy) + PostedBy.ToString() + "&"))
                + (string.IsNullOrEmpty(ipAddress) ? nameof(ipAddress) + "Null&" : nameof(ipAddress) + ipAddress + "&")
                + (string.IsNullOrEmpty(ClientName) ? nameof(ClientName) + "Null&" : nameof(ClientName) + ClientName + "&")
                + (!InvoiceFK.HasValue ? "" : (withParents ? "InvoiceInvoiceFK(" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + ")&" : nameof(InvoiceFK) + InvoiceFK.ToString() + "&"))
                + (!InvoiceItemFK.HasValue ? "" : (withParents ? "InvoiceItemInvoiceItemFK(" + InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + ")&" : nameof(InvoiceItemFK) + InvoiceItemFK.ToString() + "&"))
                + (!JobFK.HasValue ? "" : (withParents ? "JobJobFK(" + JobJobFK.ToStringUrlParameters(withParents) + ")&" : nameof(JobFK) + JobFK.ToString() + "&"))
                + (!BillItemFK.HasValue ? "" : (withParents ? "BillItemBillItemFK(" + BillItemBillItemFK.ToStringUrlParameters(withParents) + ")&" : nameof(BillItemFK) + BillItemFK.ToString() + "&"))
                + (!BillDetailsFK.HasValue ? "" : (withParents ? "BillDetailsBillDetailsFK(" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + ")&" : nameof(BillDetailsFK) + BillDetailsFK.ToString() + "&"))
                + (!PayHistoryRemittanceFK.HasValue ? "" : (withParents ? "PayHistoryRemittancePayHistoryRemittanceFK(" + PayHistoryRemittancePayHistoryRemittanceFK.ToStringUrlParameters(withParents) + ")&" : nameof(PayHistoryRemittanceFK) + PayHistoryRemittanceFK.ToString() + "&"))
                + (!PayItemFK.HasValue ? "" : (withParents ? "PayItemPayItemFK(" + PayItemPayItemFK.ToStringUrlParameters(withParents) + ")&" : nameof(PayItemFK) + PayItemFK.ToString() + "&"))
                + (string.IsNullOrEmpty(ReceiptUrl) ? nameof(ReceiptUrl) + "Null&" : nameof(ReceiptUrl) + ReceiptUrl + "&")
                + (!VatIncludedInAmount.HasValue ? nameof(VatIncludedInAmount) + "Null&" : nameof(VatIncludedInAmount) + VatIncludedInAmount.ToString() + "&")
                + (!WhtDeductedFromAmount.HasValue ? nameof(WhtDeductedFromAmount) + "Null&" : nameof(WhtDeductedFromAmount) + WhtDeductedFromAmount.ToString() + "&")
                + (!PostingChartFK.HasValue ? "" : (withParents ? "PostingChartPostingChartFK(" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + ")&" : nameof(PostingChartFK) + PostingChartFK.ToString() + "&"))
                + (!IceCheckFK.HasValue ? "" : (withParents ? "IceCheckIceCheckFK(" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + ")&" : nameof(IceCheckFK) + IceCheckFK.ToString() + "&"))
                + (!IcePaymentFK.HasValue ? "" : (withParents ? "IcePaymentIcePaymentFK(" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + ")&" : nameof(IcePaymentFK) + IcePaymentFK.ToString() + "&"))
                + (!CreatedBy.HasValue ? nameof(CreatedBy) + "Nu&" : nameof(CreatedBy) + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? nameof(CreatedOn) + "Nu&" : nameof(CreatedOn) + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? nameof(UpdatedBy) + "Nu&" : nameof(UpdatedBy) + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? nameof(UpdatedOn) + "Nu&" : nameof(UpdatedOn) + UpdatedOn.ToString() + "&")
                + "IsDeleted" + IsDeleted.ToString()
                + "&SysRowVersion" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRefNull&" : "SysRef" + SysRef + "&")
                + (!PayerCashFlowBalanceFK.HasValue ? "" : (withParents ? "CashFlowBalancePayerCashFlowBalanceFK(" + CashFlowBalancePayerCashFlowBalanceFK.ToStringUrlParameters(withParents) + ")&" : nameof(PayerCashFlowBalanceFK) + PayerCashFlowBalanceFK.ToString() + "&"))
                + (!IppFundingAccountFK.HasValue ? "" : (withParents ? "IppFundingAccountIppFundingAccountFK(" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + ")" : nameof(IppFundingAccountFK) + IppFundingAccountFK.ToString() + "&"))
                + ")";
        }

        /// <summary>
        /// Removes '?', ')' and '&amp;' from the flat form, so the fields run together with no
        /// separator: EntryID 5 followed by TransactionDate gives 'EntryID5TransactionDate…'. It
        /// calls the builder without parents, so no nested parent text appears.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace(")", "").Replace("&", "");
        }

        /// <summary>
        /// Asks DTO for tbCashFlowBalance rows whose CashFlowFK equals this EntryID, orders them by
        /// EntryID and passes them with sqlFilter to Utils.CollAsync. Unlike the navigation
        /// properties, nothing is stored on the instance, so each call asks DTO again. An unsaved
        /// entry with EntryID 0 queries CashFlowFK = 0.
        /// </summary>
        public virtual async Task<ICollection<CashFlowBalance>> CashFlowBalanceCashFlowFKs(string sqlFilter = "")
        {
            return await ErpWeb.Services.MyCode.Utils.CollAsync(DTO.CashFlowBalance_X("SELECT * FROM tbCashFlowBalance WHERE CashFlowFK = " + EntryID.ToString()).OrderBy(x => x.EntryID), sqlFilter);
        }

        /// <summary>
        /// Same pattern as CashFlowBalanceCashFlowFKs, reading tbCashFlowMandate rows by
        /// CashFlowFK.
        /// </summary>
        public virtual async Task<ICollection<CashFlowMandate>> CashFlowMandateCashFlowFKs(string sqlFilter = "")
        {
            return await ErpWeb.Services.MyCode.Utils.CollAsync(DTO.CashFlowMandate_X("SELECT * FROM tbCashFlowMandate WHERE CashFlowFK = " + EntryID.ToString()).OrderBy(x => x.EntryID), sqlFilter);
        }

        /// <summary>
        /// Same pattern as CashFlowBalanceCashFlowFKs, reading tbCashFlowNotice rows by CashFlowFK.
        /// </summary>
        public virtual async Task<ICollection<CashFlowNotice>> CashFlowNoticeCashFlowFKs(string sqlFilter = "")
        {
            return await ErpWeb.Services.MyCode.Utils.CollAsync(DTO.CashFlowNotice_X("SELECT * FROM tbCashFlowNotice WHERE CashFlowFK = " + EntryID.ToString()).OrderBy(x => x.EntryID), sqlFilter);
        }

        [ForeignKey("PayerBankAccount")]
        [InverseProperty("CashFlowPayerBankAccounts")]
        public virtual CustomerBankAccount CustomerBankAccountPayerBankAccount
        {
            get
            {
                // Returns null without a query when PayerBankAccount has no value. Otherwise it
                // loads the first tbCustomerBankAccount row with that EntryID and keeps it in
                // CBAPBA_pv. If no row matches, FirstOrDefault yields null, nothing is kept, and
                // the next read queries again.
                return !PayerBankAccount.HasValue ? null : (CBAPBA_pv ?? (CBAPBA_pv = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PayerBankAccount.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("ReceiverBankAccount")]
        [InverseProperty("CashFlowReceiverBankAccounts")]
        public virtual CustomerBankAccount CustomerBankAccountReceiverBankAccount
        {
            get
            {
                // Same load-once pattern as CustomerBankAccountPayerBankAccount, keyed by
                // ReceiverBankAccount and kept in CBARBA_pv.
                return !ReceiverBankAccount.HasValue ? null : (CBARBA_pv ?? (CBARBA_pv = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + ReceiverBankAccount.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("PaidOnBehalfOf")]
        [InverseProperty("CashFlowPaidOnBehalfOfs")]
        public virtual CustomerBankAccount CustomerBankAccountPaidOnBehalfOf
        {
            get
            {
                // The key counts as present only when PaidOnBehalfOf is 1 or more, matching the
                // check in ToStringUrlParameters; the loaded row is kept in CBAPOBOf_pv.
                return PaidOnBehalfOf < 1 ? null : (CBAPOBOf_pv ?? (CBAPOBOf_pv = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = " + PaidOnBehalfOf.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("PaymentChannelFK")]
        [InverseProperty("CashFlowPaymentChannelFKs")]
        public virtual PaymentChannel PaymentChannelPaymentChannelFK
        {
            get
            {
                // Loads a tbPaymentChannel row by PaymentChannelFK, kept in PCPaymentChannelFK_pv
                // after the first match.
                return !PaymentChannelFK.HasValue ? null : (PCPaymentChannelFK_pv ?? (PCPaymentChannelFK_pv = DTO.PaymentChannel_X("SELECT * FROM tbPaymentChannel WHERE EntryID = " + PaymentChannelFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("CustomerMandateFK")]
        [InverseProperty("CashFlowCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK
        {
            get
            {
                // The early return and the cached lookup below behave the same as the
                // single-expression form used by the other navigation properties.
                if (!CustomerMandateFK.HasValue)
                {
                    return null;
                }
                return CMCustomerMandateFK_pv ?? (CMCustomerMandateFK_pv = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = " + CustomerMandateFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("IceCheckMandateFK")]
        [InverseProperty("CashFlowIceCheckMandateFKs")]
        public virtual IceCheckMandate IceCheckMandateIceCheckMandateFK
        {
            get
            {
                // Loads a tbIceCheckMandate row by IceCheckMandateFK, kept in
                // ICMIceCheckMandateFK_pv.
                return !IceCheckMandateFK.HasValue ? null : (ICMIceCheckMandateFK_pv ?? (ICMIceCheckMandateFK_pv = DTO.IceCheckMandate_X("SELECT * FROM tbIceCheckMandate WHERE EntryID = " + IceCheckMandateFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("PostedBy")]
        [InverseProperty("CashFlowPostedBys")]
        public virtual Noncorporate NoncorporatePostedBy
        {
            get
            {
                // Loads the tbNoncorporate row named by PostedBy, kept in NCPostedBy_pv.
                return !PostedBy.HasValue ? null : (NCPostedBy_pv ?? (NCPostedBy_pv = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + PostedBy.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("InvoiceFK")]
        [InverseProperty("CashFlowInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                if (!InvoiceFK.HasValue)
                {
                    return null;
                }
                // Loads a tbInvoice row by InvoiceFK and keeps it in InvInvoiceFK_pv.
                return InvInvoiceFK_pv ?? (InvInvoiceFK_pv = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + InvoiceFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("InvoiceItemFK")]
        [InverseProperty("CashFlowInvoiceItemFKs")]
        public virtual InvoiceItem InvoiceItemInvoiceItemFK
        {
            get
            {
                // Loads a tbInvoiceItem row by InvoiceItemFK, kept in IIInvoiceItemFK_pv.
                return !InvoiceItemFK.HasValue ? null : (IIInvoiceItemFK_pv ?? (IIInvoiceItemFK_pv = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID = " + InvoiceItemFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("JobFK")]
        [InverseProperty("CashFlowJobFKs")]
        public virtual Job JobJobFK
        {
            get
            {
                // Loads a tbJob row by JobFK, kept in JJobFK_pv.
                return !JobFK.HasValue ? null : (JJobFK_pv ?? (JJobFK_pv = DTO.Job_X("SELECT * FROM tbJob WHERE EntryID = " + JobFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("BillItemFK")]
        [InverseProperty("CashFlowBillItemFKs")]
        public virtual BillItem BillItemBillItemFK
        {
            get
            {
                // Loads a tbBillItem row by BillItemFK, kept in BIBillItemFK_pv.
                return !BillItemFK.HasValue ? null : (BIBillItemFK_pv ?? (BIBillItemFK_pv = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("CashFlowBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (!BillDetailsFK.HasValue)
                {
                    return null;
                }
                // Loads a tbBillDetails row by BillDetailsFK and keeps it in BDBillDetailsFK_pv.
                return BDBillDetailsFK_pv ?? (BDBillDetailsFK_pv = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("PayHistoryRemittanceFK")]
        [InverseProperty("CashFlowPayHistoryRemittanceFKs")]
        public virtual PayHistoryRemittance PayHistoryRemittancePayHistoryRemittanceFK
        {
            get
            {
                // Loads a tbPayHistoryRemittance row by PayHistoryRemittanceFK, kept in
                // PHRPayHistoryRemittanceFK_pv.
                return !PayHistoryRemittanceFK.HasValue ? null : (PHRPayHistoryRemittanceFK_pv ?? (PHRPayHistoryRemittanceFK_pv = DTO.PayHistoryRemittance_X("SELECT * FROM tbPayHistoryRemittance WHERE EntryID = " + PayHistoryRemittanceFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("PayItemFK")]
        [InverseProperty("CashFlowPayItemFKs")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                if (!PayItemFK.HasValue)
                {
                    return null;
                }
                // Loads a tbPayItem row by PayItemFK and keeps it in PIPayItemFK_pv.
                return PIPayItemFK_pv ?? (PIPayItemFK_pv = DTO.PayItem_X("SELECT * FROM tbPayItem WHERE EntryID = " + PayItemFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("PostingChartFK")]
        [InverseProperty("CashFlowPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            get
            {
                // Loads a tbPostingChart row by PostingChartFK, kept in PCPostingChartFK_pv.
                return !PostingChartFK.HasValue ? null : (PCPostingChartFK_pv ?? (PCPostingChartFK_pv = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("IceCheckFK")]
        [InverseProperty("CashFlowIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK
        {
            get
            {
                // Loads a tbIceCheck row by IceCheckFK, kept in ICIceCheckFK_pv.
                return !IceCheckFK.HasValue ? null : (ICIceCheckFK_pv ?? (ICIceCheckFK_pv = DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE EntryID = " + IceCheckFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("IcePaymentFK")]
        [InverseProperty("CashFlowIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Loads a tbIcePayment row by IcePaymentFK, kept in ICPaymentFK_pv.
                return !IcePaymentFK.HasValue ? null : (ICPaymentFK_pv ?? (ICPaymentFK_pv = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = " + IcePaymentFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("PayerCashFlowBalanceFK")]
        [InverseProperty("CashFlowPayerCashFlowBalanceFKs")]
        public virtual CashFlowBalance CashFlowBalancePayerCashFlowBalanceFK
        {
            get
            {
                // Reads tbCashFlowBalance by that table's own EntryID, taking the parent side of
                // the link. CashFlowBalanceCashFlowFKs reads the same table by CashFlowFK to find
                // child rows.
                return !PayerCashFlowBalanceFK.HasValue ? null : (CFBPayerCashFlowBalanceFK_pv ?? (CFBPayerCashFlowBalanceFK_pv = DTO.CashFlowBalance_X("SELECT * FROM tbCashFlowBalance WHERE EntryID = " + PayerCashFlowBalanceFK.ToString()).FirstOrDefault()));
            }
        }

        [ForeignKey("IppFundingAccountFK")]
        [InverseProperty("CashFlowIppFundingAccountFKs")]
        public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK
        {
            get
            {
                if (!IppFundingAccountFK.HasValue)
                {
                    return null;
                }
                // Loads a tbIppFundingAccount row by IppFundingAccountFK and keeps it in
                // IFAIppFundingAccountFK_pv.
                return IFAIppFundingAccountFK_pv ?? (IFAIppFundingAccountFK_pv = DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = " + IppFundingAccountFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Builds a relative address under /DataSources_b/JsonDataCsv3/ followed by SysDataSP. If
        /// SysDataSP is null, string concatenation treats it as empty and the path ends in '/'. The
        /// user and session ids come from GetSessionValue, with "0" passed as the second argument.
        /// pn and ps carry the page number and size in invariant culture, so ALL("x", 2, 50) ends
        /// with '&amp;pn=2&amp;ps=50'. Neither value is range-checked here.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The search text goes through valNull and is escaped before it is joined into the
            // address.
            return "/DataSources_b/JsonDataCsv3/" + SysDataSP + "?src=3&usr=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&sesid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&qry=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&pn=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&ps=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the same address as ALL but adds first with the given id in place of the paging
        /// parameters, so RowFirst(12) ends with '&amp;first=12'. RowLast, RowPrevious and RowNext
        /// differ only in that parameter name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "/DataSources_b/JsonDataCsv3/" + SysDataSP + "?src=3&usr=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&sesid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&qry=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&first=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with '&amp;last=' followed by the id in invariant culture.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "/DataSources_b/JsonDataCsv3/" + SysDataSP + "?src=3&usr=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&sesid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&qry=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&last=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with '&amp;previous=' followed by the id, so RowPrevious(12) ends with
        /// '&amp;previous=12'.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "/DataSources_b/JsonDataCsv3/" + SysDataSP + "?src=3&usr=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&sesid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&qry=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&previous=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ends with '&amp;next=' followed by the id in invariant culture.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "/DataSources_b/JsonDataCsv3/" + SysDataSP + "?src=3&usr=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&sesid=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "&qry=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Static, so one value is shared by all instances. Every address builder above reads it at
        /// call time, so changing it changes all addresses built afterwards.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
