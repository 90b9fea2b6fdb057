/*
 * Maps one row of dbo.tbInvoiceProcessing, which records an action taken on an invoice by an
 * employee. Its three foreign-key properties each back a lazily loaded parent object, fetched
 * through DTO with a raw SELECT. ToStringUrlParameters builds the shared "&Name=value" text, and
 * the ToString variants re-escape that text for different uses. The static members build
 * stored-procedure command text, prefixed with the current session's user id and session id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceProcessing", Schema = "dbo")]
    public class InvoiceProcessing
    {
        #region Variables

        public string _ModelName
            => "InvoiceProcessing";

        public string _TableName
            => "tbInvoiceProcessing";
        #endregion

        #region Properties

        /// <summary>
        /// A value below 1 counts as unset: ToStringUrlParameters then writes "&amp;EntryID=" with
        /// no value.
        /// </summary>
        public int EntryID { get; set; }

        /// <summary>
        /// A value below 1 means there is no parent, so the navigation property returns null and
        /// the key is left out of the parameter string.
        /// </summary>
        [Required(ErrorMessage = "Invoice Required!")]
        public int InvoiceFK { get; set; }

        [Required(ErrorMessage = "Invoice Processing Action Required!")]
        public int InvoiceProcessingActionFK { get; set; }

        [Required(ErrorMessage = "Action By Required!")]
        public int ActionBy { get; set; }

        /// <summary>
        /// Always written to the parameter string, formatted with the current culture because it is
        /// concatenated directly.
        /// </summary>
        [Required(ErrorMessage = "DateStarted Required!")]
        public DateTime DateStarted { get; set; }

        public DateTime? DateCompleted { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }
        #endregion

        #region Relational Properties

        /// <summary>
        /// Queries tbInvoice only on first access and caches the row in the backing field; if no
        /// row matches, FirstOrDefault yields null, so the next access queries again.
        /// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceProcessingInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK { get => (InvoiceFK < 1) ? null : _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X("SELECT * FROM tbInvoice WHERE EntryID = " + InvoiceFK).FirstOrDefault()); }
        Invoice _InvoiceInvoiceFK;
        [ForeignKey("InvoiceProcessingActionFK")]
        [InverseProperty("InvoiceProcessingInvoiceProcessingActionFKs")]
        public virtual InvoiceProcessingAction InvoiceProcessingActionInvoiceProcessingActionFK { get => (InvoiceProcessingActionFK < 1) ? null : _InvoiceProcessingActionInvoiceProcessingActionFK ?? (_InvoiceProcessingActionInvoiceProcessingActionFK = DTO.InvoiceProcessingAction_X("SELECT * FROM tbInvoiceProcessingAction WHERE EntryID = " + InvoiceProcessingActionFK).FirstOrDefault()); }
        InvoiceProcessingAction _InvoiceProcessingActionInvoiceProcessingActionFK;
        [ForeignKey("ActionBy")]
        [InverseProperty("InvoiceProcessingActionBys")]
        public virtual Employee EmployeeActionBy { get => (ActionBy < 1) ? null : _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + ActionBy).FirstOrDefault()); }
        Employee _EmployeeActionBy;
        #endregion

        #region Methods

        /// <summary>
        /// Runs without parents, swaps "&amp;" and "?" for tokens and drops every "/", so slashes
        /// in culture-formatted dates disappear.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("&", "{AND}")
                .Replace("?", "{QMARK}")
                .Replace("/", "");
        }

        /// <summary>
        /// Includes parent rows by default, tokenizes "=" and "%" as well, and doubles single
        /// quotes so the text can sit inside a SQL string literal.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "{AND}")
                .Replace("?", "{QMARK}")
                .Replace("=", "{EQ}")
                .Replace("%", "{PERCENT}")
                .Replace("'", "''")
                ;
        }

        /// <summary>
        /// With withParents true, each set foreign key is replaced by the parent's own parameter
        /// string, recursively, so a parent row must exist or the call throws; e.g. InvoiceFK 7
        /// without parents adds "&amp;InvoiceFK=7". Empty strings and null nullable values are
        /// omitted.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&EntryID="
                + (EntryID < 1 ? "" : EntryID.ToString())
                + (InvoiceFK < 1 ? "" : (withParents) ? "&" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) : "&InvoiceFK=" + InvoiceFK)
                + (InvoiceProcessingActionFK < 1 ? "" : (withParents) ? "&" + InvoiceProcessingActionInvoiceProcessingActionFK.ToStringUrlParameters(withParents) : "&InvoiceProcessingActionFK=" + InvoiceProcessingActionFK)
                + (ActionBy < 1 ? "" : (withParents) ? "&" + EmployeeActionBy.ToStringUrlParameters(withParents) : "&ActionBy=" + ActionBy)
                + "&DateStarted=" + DateStarted
                + (!DateCompleted.HasValue ? "" : "&DateCompleted=" + DateCompleted)
                + ((Notes == null || Notes == "") ? "" : "&Notes=" + Notes)
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy)
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn)
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy)
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn)
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + ((SysRef == null || SysRef == "") ? "" : "&SysRef=" + SysRef)
                ;
        }

        /// <summary>
        /// Strips every "&amp;" and "%", so the name=value pairs run together with no separators.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("&", "")
                .Replace("&", "")
                .Replace("%", "");
        }

        /// <summary>
        /// One procedure name shared by every command builder below; they differ only in the named
        /// parameters appended.
        /// </summary>
        static string SysDataSP = "spInvoiceProcessing_List_rs";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
            + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowFirst(int id, string search = "")
            => SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + ", @CurrentId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "")
            => SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
                + ", @CurrentId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "")
            => SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
            + ", @CurrentId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "")
            => SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + " "
            + ", @CurrentId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        #endregion

        #region Additional Properties

        /// <summary>
        /// Lists the mapped columns explicitly in table order; InitiatedBy is not among them.
        /// </summary>
        public string _SelectSQL
            => "SELECT EntryID, InvoiceFK, InvoiceProcessingActionFK, ActionBy, DateStarted, DateCompleted, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbInvoiceProcessing";

        #endregion
        /// <summary>
        /// Not selected by _SelectSQL and not written by ToStringUrlParameters, so it is never
        /// loaded by that query or serialized by these methods.
        /// </summary>
        public string InitiatedBy { get; set; }
    }
}
