/*
 * Maps one row of tbInvoiceRequestQuotesProcessing and turns it into text. It builds flat
 * key=value strings and a rough JSON form from its fields, and SQL command strings for listing and
 * paging through rows. Parent records (quote, action, employee) are loaded lazily through DTO
 * queries keyed by the foreign-key fields and cached per instance. The static builders run
 * nothing. They return EXEC text whose procedure name comes from the static SysDataSP, which
 * callers must set first, and whose user and session values come from the current session.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceRequestQuotesProcessing", Schema = "dbo")]
    public partial class InvoiceRequestQuotesProcessing
    {
        #region CORE

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _modelName = "InvoiceRequestQuotesProcessing";
        public string _ModelName { get { return _modelName; } }

        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _tableName = "tbInvoiceRequestQuotesProcessing";
        public string _TableName { get { return _tableName; } }


        /// <summary>
        /// Static initializers run in textual order, so _tableName must stay declared above this
        /// line; moved below, it would still be null here and the text would read "SELECT * FROM
        /// dbo.[]".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string _selectSQL = "SELECT * FROM dbo.[" + _tableName + "]";
        public string _SelectSQL { get { return _selectSQL; } }


        /// <summary>
        /// Strips every '&amp;' from the parameter string, so fields run together with no
        /// separator, e.g. "EntryID=7InvoiceRequestQuotesFK=3".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&MDL=", "").Replace("MDL=", "").Replace("&", "");
        }
        /// <summary>
        /// Rewrites the parameter string by plain replacement, in this order: "&amp;EntryID=5&amp;"
        /// becomes "\", EntryID\":5\", ". With withParents true it nests parent strings and so can
        /// query the database.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&MDL=", "").Replace("MDL=", "").Replace(": ", "=\"").Replace("&", "\", ").Replace("=", "\":");
        }
        /// <summary>
        /// Each filled segment begins and ends with '&amp;', so joined output has doubled
        /// ampersands, e.g. EntryID 7 and quote key 3 give
        /// "&amp;EntryID=7&amp;&amp;InvoiceRequestQuotesFK=3&amp;". Foreign keys below 1 are left
        /// out entirely, while empty nullable fields and Notes still emit their bare key. A null
        /// DateStarted prints as an empty value, since Nullable.ToString gives "" for no value.
        /// With withParents true each key's number is replaced by that parent's own parameter
        /// string, loaded through the relationship getters.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "&")
                + (InvoiceRequestQuotesFK < 1 ? "" : withParents ? "&InvoiceRequestQuotesFK=" + InvoiceRequestQuotesInvoiceRequestQuotesFK.ToStringUrlParameters(withParents) + "&" : "&InvoiceRequestQuotesFK=" + InvoiceRequestQuotesFK.ToString() + "&")
                + (InvoiceRequestQuotesProcessingActionFK < 1 ? "" : withParents ? "&InvoiceRequestQuotesProcessingActionFK=" + InvoiceRequestQuotesProcessingActionInvoiceRequestQuotesProcessingActionFK.ToStringUrlParameters(withParents) + "&" : "&InvoiceRequestQuotesProcessingActionFK=" + InvoiceRequestQuotesProcessingActionFK.ToString() + "&")
                + (ActionBy < 1 ? "" : withParents ? "&ActionBy=" + EmployeeActionBy.ToStringUrlParameters(withParents) + "&" : "&ActionBy=" + ActionBy.ToString() + "&")
                + "&DateStarted=" + DateStarted.ToString() + "&"
                + (!DateCompleted.HasValue ? "&DateCompleted=" : "&DateCompleted=" + DateCompleted.ToString() + "&")
                + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&Version=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&")
                + "";
        }


        /// <summary>
        /// Gives the same text as ToString for the same data, since all '&amp;' are removed either
        /// way.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("MDL=", "").Replace("&", "");
        }

        #endregion CORE

        #region Relationships

        [ForeignKey("InvoiceRequestQuotesFK")]
        [InverseProperty("InvoiceRequestQuotesProcessingInvoiceRequestQuotesFKs")]
        public virtual InvoiceRequestQuotes InvoiceRequestQuotesInvoiceRequestQuotesFK
        {
            // A key below 1 returns null with no query. Otherwise the first row from
            // DTO.InvoiceRequestQuotes_X is cached. A null result is not cached, so a missing row
            // is queried again on each access.
            get { return (InvoiceRequestQuotesFK < 1) ? null : _invoiceRequestQuotesInvoiceRequestQuotesFK ?? (_invoiceRequestQuotesInvoiceRequestQuotesFK = DTO.InvoiceRequestQuotes_X("SELECT * FROM tbInvoiceRequestQuotes WHERE EntryID=" + InvoiceRequestQuotesFK).FirstOrDefault()); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InvoiceRequestQuotes _invoiceRequestQuotesInvoiceRequestQuotesFK;

        [ForeignKey("InvoiceRequestQuotesProcessingActionFK")]
        [InverseProperty("InvoiceRequestQuotesProcessingInvoiceRequestQuotesProcessingActionFKs")]
        public virtual InvoiceRequestQuotesProcessingAction InvoiceRequestQuotesProcessingActionInvoiceRequestQuotesProcessingActionFK
        {
            // Same lazy pattern as the quote parent, keyed by
            // InvoiceRequestQuotesProcessingActionFK.
            get { return (InvoiceRequestQuotesProcessingActionFK < 1) ? null : _invoiceRequestQuotesProcessingActionInvoiceRequestQuotesProcessingActionFK ?? (_invoiceRequestQuotesProcessingActionInvoiceRequestQuotesProcessingActionFK = DTO.InvoiceRequestQuotesProcessingAction_X("SELECT * FROM tbInvoiceRequestQuotesProcessingAction WHERE EntryID=" + InvoiceRequestQuotesProcessingActionFK).FirstOrDefault()); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private InvoiceRequestQuotesProcessingAction _invoiceRequestQuotesProcessingActionInvoiceRequestQuotesProcessingActionFK;

        [ForeignKey("ActionBy")]
        [InverseProperty("InvoiceRequestQuotesProcessingActionBys")]
        public virtual Employee EmployeeActionBy
        {
            // Same lazy pattern, reading tbEmployee by ActionBy.
            get { return (ActionBy < 1) ? null : _employeeactionBy ?? (_employeeactionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy).FirstOrDefault()); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Employee _employeeactionBy;

        #endregion Relationships

        #region Global Methods


        /// <summary>
        /// Returns command text only. UID falls back to the text null when the session lacks a
        /// user, and SID passes through SingleQuotesExceptNull. Page numbers use invariant culture
        /// so digits never carry locale separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
              + " @MDL='" + _modelName + "'"
              + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
              + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + ",@SGY=" + MyCode.Utils.valNull(search)
              + ",@Pag=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
              + ",@PgS=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
              + " @MDL='" + _modelName + "'"
              + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
              + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + ",@SGY=" + MyCode.Utils.valNull(search)
              + ",@RID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
              + " @MDL='" + _modelName + "'"
              + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
              + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + ",@SGY=" + MyCode.Utils.valNull(search)
              + ",@LID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
              + " @MDL='" + _modelName + "'"
              + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
              + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + ",@SGY=" + MyCode.Utils.valNull(search)
              + ",@PID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
              + " @MDL='" + _modelName + "'"
              + ",@UID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
              + ",@SID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
              + ",@SGY=" + MyCode.Utils.valNull(search)
              + ",@NID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        /// <summary>
        /// Key into tbEmployee for EmployeeActionBy; values below 1 mean no employee and are
        /// skipped in parameter strings.
        /// </summary>
        public int ActionBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        public DateTime? DateStarted { get; set; }
        public int EntryID { get; set; }
        /// <summary>
        /// Values below 1 make the quote getter return null without a query.
        /// </summary>
        public int InvoiceRequestQuotesFK { get; set; }
        public int InvoiceRequestQuotesProcessingActionFK { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Static, so one procedure name is shared by every instance and all builders. If unset,
        /// the EXEC text has no procedure name.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Emitted under the key Version in parameter strings rather than under its own name.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
