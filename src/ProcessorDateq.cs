/*
 * Maps one row of dbo.tbProcessorDateq to an object whose three foreign keys each resolve to a
 * parent row, fetched on first read and then held in a private field. The row serializes itself as
 * a URL-style query string, which ToString, ToStringJson and ToStringUrl each rewrite with
 * different escaping. Child Customerq rows are fetched asynchronously with a SELECT built from
 * EntryID plus caller-supplied SQL text. The static methods build EXEC strings for the procedure
 * named in the static SysDataSP, so changing it affects every later call from any instance.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProcessorDateq", Schema = "dbo")]
    public partial class ProcessorDateq
    {

        #region Declarations

        /// <summary>
        /// Parent caches, null until first read; a lookup that finds no row stores null, so the
        /// next read queries again.
        /// </summary>
        Noncorporate _NoncorporateProcessorFK;
        DateRequestq _DateRequestqDateRequestqFK;
        QueueLocation _QueueLocationQueueLocationFK;

        #endregion

        #region Basic

        public ProcessorDateq()
        {

        }

        /// <summary>
        /// Static and shared by all instances; the SysDataSP setter replaces it for every later ALL
        /// or Row* call.
        /// </summary>
        static string _SysDataSP = "[dbo].[syrProcessorDateqEntryID]";

        public string _ModelName
        {
            get { return "ProcessorDateq"; }
        }

        public string _TableName
        {
            get { return "tbProcessorDateq"; }
        }

        public string _SelectSQL
        {
            get { return "dbo.fnProcessorDateq(-1)"; }
        }

        public override string ToString()
        {
            // Escapes double quotes with a backslash, turns § into $ and drops single quotes, so a
            // SysRef of a'b comes out as ab.
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("§", "$").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Doubles braces, which a composite format string reads back as single ones, and
            // strips CRLF pairs; withParents defaults to true here, so parent rows are nested.
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("§", "$").Replace("{", "{{").Replace("}", "}}").Replace("\r\n", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A key below 1 is treated as absent and omitted, while the nullable audit columns
            // always emit their key, even when empty. With EntryID 5, every key 0 and withParents
            // false, the result is
            // ?&EntryID=5&CreatedBy=&CreatedOn=&UpdatedBy=&UpdatedOn=&IsDeleted=False&SysRowVersion=0&SysRef=.
            // With withParents, each parent's own string is nested inline, which loads that
            // parent.
            return "" + "?"
            + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
            + (ProcessorFK < 1 ? ""
            : withParents
                ? "&_NoncorporateProcessorFK=" + NoncorporateProcessorFK.ToStringUrlParameters(withParents) + ""
                : "&ProcessorFK=" + ProcessorFK.ToString() + "")
            + (DateRequestqFK < 1 ? ""
            : withParents
                ? "&_DateRequestqDateRequestqFK=" + DateRequestqDateRequestqFK.ToStringUrlParameters(withParents) + ""
                : "&DateRequestqFK=" + DateRequestqFK.ToString() + "")
            + (QueueLocationFK < 1 ? ""
            : withParents
                ? "&_QueueLocationQueueLocationFK=" + QueueLocationQueueLocationFK.ToStringUrlParameters(withParents) + ""
                : "&QueueLocationFK=" + QueueLocationFK.ToString() + "")
            + (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "")
            + (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "")
            + (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
            + (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
            + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + ""
            + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" +  SysRef + "") + ""
            + "";
        }

        public string ToStringUrl()
        {
            // Removes ?, every &SysRef= and then every &. A non-empty SysRef therefore appears as
            // a bare value with no key in front of it.
            return ToStringUrlParameters().Replace("?", "").Replace("&SysRef=", "").Replace("&", "");
        }

        #endregion

        #region Parents

        [ForeignKey(("ProcessorFK"))]
        [InverseProperty("ProcessorDateqProcessorFKs")]
        public virtual Noncorporate NoncorporateProcessorFK {
            get
            {
                // Returns null without a query when ProcessorFK is below 1. The cache is not
                // cleared when the key changes, so a parent that was already loaded keeps being
                // returned.
                return ProcessorFK < 1 ? null
                       : _NoncorporateProcessorFK ?? (_NoncorporateProcessorFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ProcessorFK.ToString() + "").FirstOrDefault());
            }
        }

        [ForeignKey(("DateRequestqFK"))]
        [InverseProperty("ProcessorDateqDateRequestqFKs")]
        public virtual DateRequestq DateRequestqDateRequestqFK {
            get
            {
                // Same lazy pattern: no query for a key below 1, otherwise the first row
                // DTO.DateRequestq_X returns for that EntryID.
                return DateRequestqFK < 1 ? null
                       : _DateRequestqDateRequestqFK ?? (_DateRequestqDateRequestqFK = DTO.DateRequestq_X("SELECT * FROM tbDateRequestq WHERE EntryID = " + DateRequestqFK.ToString() + "").FirstOrDefault());
            }
        }

        [ForeignKey(("QueueLocationFK"))]
        [InverseProperty("ProcessorDateqQueueLocationFKs")]
        public virtual QueueLocation QueueLocationQueueLocationFK {
            get
            {
                // Same lazy pattern for the queue location parent, keyed on QueueLocationFK.
                return QueueLocationFK < 1 ? null
                       : _QueueLocationQueueLocationFK ?? (_QueueLocationQueueLocationFK = DTO.QueueLocation_X("SELECT * FROM tbQueueLocation WHERE EntryID = " + QueueLocationFK.ToString() + "").FirstOrDefault());
            }
        }

        #endregion

        #region Children

        public virtual async Task<ICollection<Customerq>> CustomerqDateRequestedFKs(string sqlFilter = "")
        {
            // sqlFilter is appended verbatim after the function call, so it must be a valid SQL
            // tail such as a WHERE clause, or empty.
            return await MyCode.Utils.GetModelsAsync<Customerq>(0, "SELECT * FROM dbo.fnCustomerq(" + EntryID + ") " + sqlFilter + "");
        }

        public virtual async Task<ICollection<Customerq>> CustomerqDateConfirmedFKs(string sqlFilter = "")
        {
            // Builds exactly the same query as CustomerqDateRequestedFKs; only the method name
            // differs.
            return await MyCode.Utils.GetModelsAsync<Customerq>(0, "SELECT * FROM dbo.fnCustomerq(" + EntryID + ") " + sqlFilter + "");
        }

        #endregion

        #region SYS REPORTS

        public static string SysDataSP
        {
            // The getter is private, so only this class's static builders read the procedure name.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Positional arguments come first: the session user ID (default "0"), the quoted
            // session ID and the search text through valNull. Named paging follows, formatted with
            // the invariant culture, so pageNo 2 gives ", @PageNo=2, @PageSize=25".
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "" + Utils.valNull(search) 
                + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) 
                + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares ALL's prefix; only the named navigation parameter after it differs.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "" + Utils.valNull(search) 
                + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Same prefix as RowFirst, with @RowLast taking the id.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "" + Utils.valNull(search) 
                + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same prefix as RowFirst, with @RowPrevious taking the id.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "" + Utils.valNull(search) 
                + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Same prefix as RowFirst, with @RowNext taking the id.
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
                + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + "" + Utils.valNull(search) 
                + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and UpdatedOn are written with the current culture's DateTime.ToString, unlike
        /// the invariant paging numbers.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int DateRequestqFK { get; set; }
        /// <summary>
        /// A key value below 1 means no parent; the parent properties and ToStringUrlParameters
        /// both test for it.
        /// </summary>
        public int ProcessorFK { get; set; }
        public int QueueLocationFK { get; set; }
    }
}
