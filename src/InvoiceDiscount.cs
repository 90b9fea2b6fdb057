/*
 * Maps one row of dbo.tbInvoiceDiscount to an object, renders it as parameter-style text, lazily
 * loads its parent Invoice, DiscountType and PostingChart rows, and builds EXEC command strings
 * for sp_tbInvoiceDiscount_ALL. All text forms start from ToStringUrlParameters and differ only in
 * the Replace calls applied afterwards. The parent properties query through DTO on first read and
 * keep the row in a private field. The static SQL methods only return command text for the caller
 * to run, each starting with the session's user and session IDs.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceDiscount", Schema = "dbo")]
    public class InvoiceDiscount
    {
        /// <summary>
        /// A value below 1 counts as unsaved, and ToStringUrlParameters then writes "EntryID=null".
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Not nullable, so a value below 1 means no parent: InvoiceInvoiceFK returns null and the
        /// parameter text leaves the field out.
        /// </summary>
        public int InvoiceFK { get; set; }
        public int? DiscountTypeFK { get; set; }
        public decimal? DiscountAmount { get; set; }
        public int? PostingChartFK { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written to the parameter text, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches filled by the parent properties on first successful read and never reset, so
        /// changing a foreign key after a read still returns the earlier parent.
        /// </summary>
        private Invoice _InvoiceInvoiceFK;
        private DiscountType _DiscountTypeDiscountTypeFK;
        private PostingChart _PostingChartPostingChartFK;

        /// <summary>
        /// Static and shared by every instance, and each SQL method executes this procedure.
        /// </summary>
        static String SysDataSP = "sp_tbInvoiceDiscount_ALL";

        public string _ModelName
        {
            get { return "InvoiceDiscount"; }
        }

        public string _TableName
        {
            get { return "tbInvoiceDiscount"; }
        }

        public string _SelectSQL
        {
            get { return "select [EntryID],[InvoiceFK],[DiscountTypeFK],[DiscountAmount],[PostingChartFK],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM dbo.tbInvoiceDiscount"; }
        }
        public override string ToString()
        {
            // Example: EntryID=5, InvoiceFK=3, IsDeleted=false and SysRowVersion=0 give
            // "?EntryID=5&InvoiceFK=3&IsDeleted=False&SysRowVersion=0&", which becomes
            // "5InvoiceFK=3IsDeleted=FalseSysRowVersion=0". An EntryID below 1 makes the result
            // start with "null".
            return ToStringUrlParameters(false).Replace("?EntryID=", "").Replace("&InvoiceInvoiceFK.EntryID=", "?").Replace("&", "") + "";
        }
        public string ToStringJson(bool withParents = true)
        {
            // With parents, each foreign key is replaced by the parent's own text followed by "!",
            // so every parent object is loaded first. Afterwards "&" becomes "{|}}", "%20" becomes
            // a space and "%3c" is dropped.
            return ToStringUrlParameters(withParents).Replace("?EntryID=", "").Replace("&InvoiceInvoiceFK.EntryID=", "?").Replace("&", "{|}}").Replace("%20", " ").Replace("%3c", "") + "";
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each present field adds "name=value&". Null nullable fields and null or empty
            // strings are skipped, while IsDeleted and SysRowVersion are always added. With
            // withParents, the recursive calls read the lazy parent properties and may query the
            // database.
            return "?"
                   + (EntryID < 1 ? "EntryID=null&" : "EntryID=" + EntryID.ToString() + "&")
                   + (InvoiceFK < 1 ? "" : !withParents ? "InvoiceFK=" + InvoiceFK.ToString() + "&" : "InvoiceInvoiceFK.EntryID=" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + "!")
                   + (DiscountTypeFK == null ? "" : !withParents ? "DiscountTypeFK=" + DiscountTypeFK.ToString() + "&" : "DiscountTypeDiscountTypeFK.EntryID=" + DiscountTypeDiscountTypeFK.ToStringUrlParameters(withParents) + "!")
                   + (DiscountAmount == null ? "" : "DiscountAmount=" + DiscountAmount.ToString() + "&")
                   + (PostingChartFK == null ? "" : !withParents ? "PostingChartFK=" + PostingChartFK.ToString() + "&" : "PostingChartPostingChartFK.EntryID=" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "!")
                   + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
                   + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                   + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                   + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                   + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                   + "IsDeleted=" + IsDeleted.ToString() + "&"
                   + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                   + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                   + "";
        }
        public string ToStringUrl()
        {
            // Drops every "?" and "&", including any inside Notes or SysRef, so the field pairs
            // run together.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "") + "";
        }

        #region EntryID FK

        #region InvoiceInvoiceFK Foreign Key here! Invoice
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceDiscountInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            // No query runs when InvoiceFK is below 1. If the query returns no row, FirstOrDefault
            // gives null, the cache stays empty and the next read queries again.
            get { return InvoiceFK < 1 ? null : _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID=" + InvoiceFK.ToString()).FirstOrDefault()); }
        }
        #endregion

        #region DiscountTypeDiscountTypeFK Foreign Key here! DiscountType
        [ForeignKey("DiscountTypeFK")]
        [InverseProperty("InvoiceDiscountDiscountTypeFKs")]
        public virtual DiscountType DiscountTypeDiscountTypeFK
        {
            // This checks only for null, so a DiscountTypeFK of 0 still runs a query, unlike the
            // below-1 check for InvoiceFK.
            get { return DiscountTypeFK == null ? null : _DiscountTypeDiscountTypeFK ?? (_DiscountTypeDiscountTypeFK = DTO.DiscountType_X("SELECT * FROM tbDiscountType WHERE EntryID=" + DiscountTypeFK.ToString()).FirstOrDefault()); }
        }
        #endregion

        #region PostingChartPostingChartFK Foreign Key here! PostingChart
        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoiceDiscountPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            // Loads and caches the same way as DiscountTypeDiscountTypeFK, with the same null-only
            // check.
            get { return PostingChartFK == null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID=" + PostingChartFK.ToString()).FirstOrDefault()); }
        }
        #endregion

        #endregion

        #region SQL Methods 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Shares the session and search prefix with ALL, but replaces paging with one navigation
        /// parameter that carries the given id.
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
        #endregion
    }
}
