/*
 * Maps one row of dbo.tbInvoicePaymentInstruction and builds text forms of it.
 * ToStringUrlParameters turns a loaded instance into a query string. The static methods build EXEC
 * strings for one listing procedure: one for paged listing and four for moving between rows. All
 * of them share the SysDataSP name and the same session-derived prefix.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoicePaymentInstruction", Schema = "dbo")]
    public partial class InvoicePaymentInstruction
    {
        /// <summary>
        /// Static, so all five builders call the same procedure; changing it changes every listing
        /// and navigation command at once.
        /// </summary>
        static String SysDataSP = "sp_tbInvoicePaymentInstruction_ALL";

        /// <summary>
        /// Primary key of the mapped table; ToStringUrlParameters always puts it first.
        /// </summary>
        [Key]
        public int EntryID { get; set; }
        public int PayeeFK { get; set; }
        public int? InvoiceItemFK { get; set; }
        public int? PayerBankFK { get; set; }
        public int PayeeBankAccountFK { get; set; }
        /// <summary>
        /// Not nullable, so it is always present in the query string, while PaymentEndDate appears
        /// only when it has a value.
        /// </summary>
        public DateTime PaymentStartDate { get; set; }
        public DateTime? PaymentEndDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public decimal? ProcessingFeePercent { get; set; }
        public decimal? ProcessingFeeMinAmount { get; set; }
        public decimal? ProcessingFeeFixedAmount { get; set; }
        public decimal? ProcessingFeeMaxAmount { get; set; }
        public decimal? PayeeAmountPercent { get; set; }
        public decimal? PayeeAmountFixed { get; set; }

        public string _ModelName
        {
            get { return "InvoicePaymentInstruction"; }
        }

        public string _TableName
        {
            get { return "tbInvoicePaymentInstruction"; }
        }

        /// <summary>
        /// Fields that cannot be null are always written, nullable fields only when they have a
        /// value, and SysRef only when it is neither null nor empty. Dates, decimals and bools use
        /// the current culture's ToString. For example, EntryID 7, PayeeFK 3, PayeeBankAccountFK 4,
        /// not deleted gives
        /// "?EntryID=7&amp;PayeeFK=3&amp;PayeeBankAccountFK=4&amp;PaymentStartDate=…&amp;IsDeleted=False&amp;SysRowVersion=…".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + EntryID.ToString()
            + "&PayeeFK=" + PayeeFK.ToString()
            + (InvoiceItemFK == null ? "" : "&InvoiceItemFK=" + InvoiceItemFK.ToString())
            + (PayerBankFK == null ? "" : "&PayerBankFK=" + PayerBankFK.ToString())
            + "&PayeeBankAccountFK=" + PayeeBankAccountFK.ToString()
            + "&PaymentStartDate=" + PaymentStartDate.ToString()
            + (PaymentEndDate == null ? "" : "&PaymentEndDate=" + PaymentEndDate.ToString())
            + (ProcessingFeePercent == null ? "" : "&ProcessingFeePercent=" + ProcessingFeePercent.ToString())
            + (ProcessingFeeMinAmount == null ? "" : "&ProcessingFeeMinAmount=" + ProcessingFeeMinAmount.ToString())
            + (ProcessingFeeFixedAmount == null ? "" : "&ProcessingFeeFixedAmount=" + ProcessingFeeFixedAmount.ToString())
            + (ProcessingFeeMaxAmount == null ? "" : "&ProcessingFeeMaxAmount=" + ProcessingFeeMaxAmount.ToString())
            + (PayeeAmountPercent == null ? "" : "&PayeeAmountPercent=" + PayeeAmountPercent.ToString())
            + (PayeeAmountFixed == null ? "" : "&PayeeAmountFixed=" + PayeeAmountFixed.ToString())
            + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString())
            + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString())
            + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString())
            + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString())
            + "&IsDeleted=" + IsDeleted.ToString()
            + "&SysRowVersion=" + SysRowVersion.ToString()
            + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef);
        }

        public static string ALL(string search = "", int pageNo = Utils.PageNumberDefault, int pageSize = Utils.PageSizeDefault)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same prefix as ALL but replaces the paging arguments with one id argument. The
        /// four Row methods differ only in that argument's name.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
