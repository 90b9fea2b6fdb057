/*
 * Represents one bank payment row mapped to the dbo.tbBankPayment table, with helpers that turn
 * the row into text and build request strings. Nullable key properties drive lazily cached parent
 * getters. ToStringUrlParameters follows those getters when asked to embed parents, so serializing
 * with parents can trigger one DTO lookup per set key on first use. ToString, ToStringJson and
 * ToStringUrl are all post-processed forms of ToStringUrlParameters. The static SP builders read
 * the shared SysDataSP and session values, and the child methods filter by EntryID, so both must
 * be set before those methods are used.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbBankPayment", Schema = "dbo")]
    public partial class BankPayment
    {
        #region fields
        static string LogicalDelete = A.OTWB.B(283095);

        /// <summary>
        /// Per-instance caches for the parent getters. Each stays null until its getter finds a
        /// row, and nothing clears it when the matching key property changes, so a loaded parent is
        /// kept for the life of the object. A lookup that finds nothing is not cached and runs
        /// again on the next read.
        /// </summary>
        CustomerBankAccount _CustomerBankAccountDebitBankAccountFK;
        PayRollProcess _PayRollProcessPayrollProcessFK;
        Currency _CurrencyCurrencyFK;
        UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
        BillHeader _BillHeaderBillHeaderFK;
        BillDetails _BillDetailsBillDetailsFK;
        BankAccountBalance _BankAccountBalanceBankAccountBalanceFK;
        PostingChart _PostingChartPostingChartFK;
        Invoice _InvoiceInvoiceFK;
        InvoiceRequest _InvoiceRequestInvoiceRequestFK;
        /// <summary>
        /// Cached separately from the debit account even though it holds the same type, so the two
        /// keys can point at different rows or at the same row without sharing a cache.
        /// </summary>
        CustomerBankAccount _CustomerBankAccountBeneficiaryBankAccountFK;
        #endregion

        #region Margin Wizard
        /// <summary>
        /// Computed on every read; nothing is stored, so these three properties add no state to the
        /// object.
        /// </summary>
        public string _ModelName { get { return A.OTWB.B(282511); } }
        public string _TableName { get { return A.OTWB.B(282534); } }
        public string _SelectSQL { get { return A.OTWB.B(282561); } }

        /// <summary>
        /// Uses the default withParents false, so no parent lookup happens here. The three Replace
        /// calls run in order, each on the output of the previous one, so reordering them can
        /// change the result when one replacement produces text that a later one matches.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
            .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
            .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
            .Replace(A.OTWB.B(6461), "");
        }
        /// <summary>
        /// Unlike ToString, this defaults to withParents true, so each set foreign key embeds its
        /// parent's own text and loads that parent through its getter on first use. The five
        /// Replace calls apply left to right over the whole nested string, parent text included.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079))
            ;
        }

        /// <summary>
        /// Concatenates the mapped columns in a fixed order, wrapped in opening and closing pieces.
        /// Reference keys with no value contribute nothing at all, while other missing values
        /// contribute their own alternative piece. With withParents true, each set key is replaced
        /// by the parent's ToStringUrlParameters(withParents), recursing up the parent chain. That
        /// requires every set key to resolve to a row, because the getter's result is called
        /// directly.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Numeric checks treat values below 1 as missing: EntryID 0 on an unsaved row and
            // AmountPaid 0.75 both take the alternative piece, while AmountPaid 1 or 250.50 is
            // written out. TransDate, IsDeleted and SysRowVersion are written unconditionally, and
            // a null TransDate renders as an empty string. Dates, decimals and numbers use
            // ToString with the current culture, so the same row can produce different text under
            // different cultures.
            return A.OTWB.B(8419) + (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461))

            + ((DebitBankAccountFK.HasValue) ? (withParents == false ? A.OTWB.B(282626) + DebitBankAccountFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(282673) + CustomerBankAccountDebitBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + A.OTWB.B(183649) + TransDate.ToString() + A.OTWB.B(6461) + (string.IsNullOrEmpty(TransRef) ? A.OTWB.B(277950) : A.OTWB.B(277923) + TransRef + A.OTWB.B(6461))

            + ((PayrollProcessFK.HasValue) ? (withParents == false ? A.OTWB.B(282720) + PayrollProcessFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(282763) + PayRollProcessPayrollProcessFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + (AmountPaid < 1 ? A.OTWB.B(282837) : A.OTWB.B(282806) + AmountPaid.ToString() + A.OTWB.B(6461))

            + (!ValueDate.HasValue ? A.OTWB.B(225074) : A.OTWB.B(225045) + ValueDate.ToString() + A.OTWB.B(6461))
            + ((CurrencyFK.HasValue) ? (withParents == false ? A.OTWB.B(189114) + CurrencyFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + (string.IsNullOrEmpty(BankRef) ? A.OTWB.B(278004) : A.OTWB.B(277979) + BankRef + A.OTWB.B(6461))

            + (!Quantity.HasValue ? A.OTWB.B(278140) : A.OTWB.B(278113) + Quantity.ToString() + A.OTWB.B(6461))
            + ((UnitsOfMeasureFK.HasValue) ? (withParents == false ? A.OTWB.B(278169) + UnitsOfMeasureFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(278212) + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461))

            + (string.IsNullOrEmpty(BankNotes) ? A.OTWB.B(278284) : A.OTWB.B(278255) + BankNotes + A.OTWB.B(6461))
            + ((BillHeaderFK.HasValue) ? (withParents == false ? A.OTWB.B(279115) + BillHeaderFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(279150) + BillHeaderBillHeaderFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + ((BillDetailsFK.HasValue) ? (withParents == false ? A.OTWB.B(226467) + BillDetailsFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")

            + ((BankAccountBalanceFK.HasValue) ? (withParents == false ? A.OTWB.B(279377) + BankAccountBalanceFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(279428) + BankAccountBalanceBankAccountBalanceFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + ((PostingChartFK.HasValue) ? (withParents == false ? A.OTWB.B(15746) + PostingChartFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(15785) + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))

            + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
            + (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))
            + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))
            + A.OTWB.B(16108) + IsDeleted.ToString()
            + A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461)

            + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
            + (string.IsNullOrEmpty(PaymentRef) ? A.OTWB.B(26528) : A.OTWB.B(26497) + PaymentRef + A.OTWB.B(6461))
            + ((InvoiceFK.HasValue) ? (withParents == false ? A.OTWB.B(226293) + InvoiceFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(226322) + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + ((InvoiceRequestFK.HasValue) ? (withParents == false ? A.OTWB.B(20980) + InvoiceRequestFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(21023) + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            + (!PaymentCount.HasValue ? A.OTWB.B(225782) : A.OTWB.B(225747) + PaymentCount.ToString() + A.OTWB.B(6461))

            + ((BeneficiaryBankAccountFK.HasValue) ? (withParents == false ? A.OTWB.B(282870) + BeneficiaryBankAccountFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(282929) + CustomerBankAccountBeneficiaryBankAccountFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) : "")
            
            + A.OTWB.B(16224);
        }

        /// <summary>
        /// Always builds without parents, then removes every occurrence of three pieces, including
        /// the opening and closing ones. Because Replace removes all matches, those pieces are also
        /// stripped from inside field values such as Notes or BankRef.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), ""); }

        #endregion


        #region Parents

/// <summary>
/// Parent:CustomerBankAccount By 'DebitBankAccountFK'
/// </summary>
        [ForeignKey("DebitBankAccountFK")]
        [InverseProperty("BankPaymentDebitBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountDebitBankAccountFK { get { return !DebitBankAccountFK.HasValue ? null : _CustomerBankAccountDebitBankAccountFK ?? (_CustomerBankAccountDebitBankAccountFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + DebitBankAccountFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:PayRollProcess By 'PayrollProcessFK'
/// </summary>
        [ForeignKey("PayrollProcessFK")]
        [InverseProperty("BankPaymentPayrollProcessFKs")]
        public virtual PayRollProcess PayRollProcessPayrollProcessFK { get { return !PayrollProcessFK.HasValue ? null : _PayRollProcessPayrollProcessFK ?? (_PayRollProcessPayrollProcessFK = DTO.PayRollProcess_X(A.OTWB.B(282988) + PayrollProcessFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:Currency By 'CurrencyFK'
/// </summary>
        [ForeignKey("CurrencyFK")]
        [InverseProperty("BankPaymentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK { get { return !CurrencyFK.HasValue ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(A.OTWB.B(190021) + CurrencyFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:UnitsOfMeasure By 'UnitsOfMeasureFK'
/// </summary>
        [ForeignKey("UnitsOfMeasureFK")]
        [InverseProperty("BankPaymentUnitsOfMeasureFKs")]
        public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK { get { return !UnitsOfMeasureFK.HasValue ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X(A.OTWB.B(279834) + UnitsOfMeasureFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:BillHeader By 'BillHeaderFK'
/// </summary>
        [ForeignKey("BillHeaderFK")]
        [InverseProperty("BankPaymentBillHeaderFKs")]
        public virtual BillHeader BillHeaderBillHeaderFK { get { return !BillHeaderFK.HasValue ? null : _BillHeaderBillHeaderFK ?? (_BillHeaderBillHeaderFK = DTO.BillHeader_X(A.OTWB.B(279889) + BillHeaderFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:BillDetails By 'BillDetailsFK'
/// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("BankPaymentBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK { get { return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X(A.OTWB.B(227590) + BillDetailsFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:BankAccountBalance By 'BankAccountBalanceFK'
/// </summary>
        [ForeignKey("BankAccountBalanceFK")]
        [InverseProperty("BankPaymentBankAccountBalanceFKs")]
        public virtual BankAccountBalance BankAccountBalanceBankAccountBalanceFK { get { return !BankAccountBalanceFK.HasValue ? null : _BankAccountBalanceBankAccountBalanceFK ?? (_BankAccountBalanceBankAccountBalanceFK = DTO.BankAccountBalance_X(A.OTWB.B(279988) + BankAccountBalanceFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:PostingChart By 'PostingChartFK'
/// </summary>
        [ForeignKey("PostingChartFK")]
        [InverseProperty("BankPaymentPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK { get { return !PostingChartFK.HasValue ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X(A.OTWB.B(16270) + PostingChartFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:Invoice By 'InvoiceFK'
/// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("BankPaymentInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK { get { return !InvoiceFK.HasValue ? null : _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X(A.OTWB.B(227363) + InvoiceFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:InvoiceRequest By 'InvoiceRequestFK'
/// </summary>
        [ForeignKey("InvoiceRequestFK")]
        [InverseProperty("BankPaymentInvoiceRequestFKs")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK { get { return !InvoiceRequestFK.HasValue ? null : _InvoiceRequestInvoiceRequestFK ?? (_InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X(A.OTWB.B(21849) + InvoiceRequestFK.ToString()).FirstOrDefault()); } }

/// <summary>
/// Parent:CustomerBankAccount By 'BeneficiaryBankAccountFK'
/// </summary>
        [ForeignKey("BeneficiaryBankAccountFK")]
        [InverseProperty("BankPaymentBeneficiaryBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountBeneficiaryBankAccountFK { get { return !BeneficiaryBankAccountFK.HasValue ? null : _CustomerBankAccountBeneficiaryBankAccountFK ?? (_CustomerBankAccountBeneficiaryBankAccountFK = DTO.CustomerBankAccount_X(A.OTWB.B(22075) + BeneficiaryBankAccountFK.ToString()).FirstOrDefault()); } }

        #endregion

        #region Children

/// <summary>
/// Child:FuelVoucherPrepayment
/// </summary>
        public async virtual Task<ICollection<FuelVoucherPrepayment>> FuelVoucherPrepaymentBankPaymentFKs(string sqlFilter = "")
        {
            // There is no await, so the lookup runs synchronously and is complete before the task
            // is returned. The string passed on is a leading piece, the current EntryID, a joining
            // piece shared with PayHistoryBankPaymentFKs, and sqlFilter appended verbatim. An
            // unsaved row with EntryID 0 is passed with 0.
            return DTO.FuelVoucherPrepayment_X(A.OTWB.B(283184) + EntryID.ToString() + A.OTWB.B(283188) + sqlFilter);
        }

/// <summary>
/// Child:PayHistory
/// </summary>
        public async virtual Task<ICollection<PayHistory>> PayHistoryBankPaymentFKs(string sqlFilter = "")
        {
            // Same shape as FuelVoucherPrepaymentBankPaymentFKs, with a different leading piece
            // but the same joining piece, so a given sqlFilter must fit after that joining piece
            // in both. Results are fetched fresh on every call, unlike the cached parents.
            return DTO.PayHistory_X(A.OTWB.B(283213) + EntryID.ToString() + A.OTWB.B(283188) + sqlFilter);
        }

        #endregion
        #region SP
        /// <summary>
        /// Static; the only inputs beyond the arguments are SysDataSP and the session. The string
        /// is a leading piece, SysDataSP, the values GetSessionValue returns for the user and the
        /// session, search passed through valNull, then the paging values. pageNo and pageSize are
        /// formatted with InvariantCulture, so ALL("x", 3, 50) ends with the page piece, 3, the
        /// size piece and 50 under any current culture. If SysDataSP was never assigned,
        /// concatenation treats it as empty.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Builds the same prefix as ALL but ends with a positioning piece and the id instead of
        /// paging values. For example, RowFirst(42) ends with its own piece followed by 42.
        /// </summary>
        public static string RowFirst(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// Differs from RowFirst only in the piece placed before id, so that piece alone tells the
        /// two outputs apart.
        /// </summary>
        public static string RowLast(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture); }

        /// <summary>
        /// Uses id as the reference row. RowPrevious(42) and RowNext(42) share everything up to the
        /// piece placed before 42.
        /// </summary>
        public static string RowPrevious(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The five builders repeat the same prefix inline, so a change to its order must be made
        /// in each of them to keep their outputs consistent.
        /// </summary>
        public static string RowNext(int id, string search = "") { return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture); }
        #endregion
        /// <summary>
        /// Column properties follow. Many of them, such as AgencyCode, Amount, BankName and the Ebs
        /// and Payer keys, never appear in ToStringUrlParameters, so they are absent from every
        /// string form of the row.
        /// </summary>
        public string AgencyCode { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Written by ToStringUrlParameters only when it is 1 or more; fractional amounts below 1
        /// are rendered like a missing value.
        /// </summary>
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// Each nullable key like this one gates its parent getter: null makes the getter return
        /// null without a lookup and makes ToStringUrlParameters skip the field entirely.
        /// </summary>
        public int? BankAccountBalanceFK { get; set; }
        public string BankName { get; set; }
        public string BankNotes { get; set; }
        public string BankRef { get; set; }
        public int? BeneficiaryBankAccountFK { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? BillHeaderFK { get; set; }
        public string BranchName { get; set; }
        public string ChannelId { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CurrencyFK { get; set; }
        public string CurrencyName { get; set; }
        public int? DebitBankAccountFK { get; set; }
        public int? EbsAssessID { get; set; }
        public int? EbsPrepayID { get; set; }
        public int? EbsTransID { get; set; }
        /// <summary>
        /// Primary key read by both child lookups and by ToStringUrlParameters, where a value below
        /// 1 is written as the missing-key piece.
        /// </summary>
        public int EntryID { get; set; }
        public int? InvoiceFK { get; set; }
        public int? InvoiceRequestFK { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters as the output of bool.ToString, so either True
        /// or False.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool IsReversal { get; set; }
        public int? JobFK { get; set; }
        public string Notes { get; set; }
        public int? PayerAccountFK { get; set; }
        public int? PayerBankFK { get; set; }
        public int? PayerFK { get; set; }
        public int? PayerPayerID { get; set; }
        public int? PayerTaxId { get; set; }
        public int? PayerVatId { get; set; }
        public int? PaymentCount { get; set; }
        public string PaymentRef { get; set; }
        public int? PayrollProcessFK { get; set; }
        public DateTime? PostDate { get; set; }
        public int? PostedBy { get; set; }
        public int? PostingChartFK { get; set; }
        public int? Quantity { get; set; }
        public string ReceiptRef { get; set; }
        public string RevenueCode { get; set; }
        public int? RevenueFK { get; set; }
        public int? ReversalFK { get; set; }
        public int? ReversedFK { get; set; }
        public int? SendingChannelFK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process. It is
        /// the only per-type input the SP builders take besides the session and their arguments,
        /// and it must be assigned before they are called.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always emitted by ToStringUrlParameters, even when zero, unlike EntryID and AmountPaid.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// Nullable, yet always written by ToStringUrlParameters, with no alternative piece for the
        /// null case.
        /// </summary>
        public DateTime? TransDate { get; set; }
        public string TransRef { get; set; }
        public int? UnitsOfMeasureFK { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime? ValueDate { get; set; }
        public string WebGuid { get; set; }
        public string PayerMobile { get; set; }
     }
}
