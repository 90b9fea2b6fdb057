/*
 * Describes one attachment-type row and turns its values into text: key=value strings for display
 * or URLs, a SQL query for the related attachments, and bracketed requests that name the shared
 * stored procedure plus the current session's user and session ids. ToStringUrlParameters builds
 * the base string; ToString, ToStringJson and ToStringUrl only rewrite its separators.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbInvoiceAttachmentType", Schema = "dbo")]
    public class InvoiceAttachmentType
    {
        const string _SQL = @"select tbInvoiceAttachmentType.* from tbInvoiceAttachmentType";
        public string _ModelName { get { return "Invoice Attachment Type"; } } //eg. Invoice
        public string _TableName { get { return "InvoiceAttachmentType"; } } //eg. Invoice
        public string _SelectSQL { get { return _SQL; } }

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure name that every later ALL and Row*
        /// call emits.
        /// </summary>
        static string _sysDataSP = "SysDataSP";
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }

        public int EntryID { get; set; }
        public string InvoiceAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public override string ToString()
        {
            // Drops the leading "?" and turns every "&" into "?", e.g.
            // "?EntryID=5&IsRequired=False&" becomes "EntryID=5?IsRequired=False?".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same separator swap as ToString, then "=" and spaces become "_" and "Return" becomes
            // "Returned", so "EntryID=5" reads "EntryID_5".
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "?").Replace("=", "_").Replace("Return", "Returned").Replace(" ", "_");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID below 1, an empty name and null audit fields are left out; IsRequired,
            // IsDeleted and SysRowVersion always appear, and the string always ends with an empty
            // "IsAttachment=".
            return "?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
            (String.IsNullOrEmpty(InvoiceAttachmentTypeName) ? "" : "InvoiceAttachmentTypeName=" + InvoiceAttachmentTypeName + "&") +"IsRequired=" +IsRequired  + "&" +(CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
            (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
            (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
            (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" +
            "SysRowVersion=" + SysRowVersion + "&" +
            "IsAttachment=";
        }

        public string ToStringUrl()
        {
            // Removing every "&" and "Return=" joins the pairs with no separator, e.g.
            // "EntryID=5IsRequired=False".
            return ToStringUrlParameters().Replace("?", "").Replace("Return=", "").Replace("&", "");
        }

        public virtual async Task<ICollection<InvoiceAttachment>> InvoiceAttachmentAttachmentTypes(string sqlFilter = "")
        {
	        // A non-empty sqlFilter gets " and" appended, so it must already contain its own where
	        // clause. A second select returning EntryID as Return follows, both bound to @EntryID,
	        // and DTO.InvoiceAttachment turns the result of Utils.V into the collection.
	        return DTO.InvoiceAttachment(await MyCode.Utils.V(new InvoiceAttachment()._SelectSQL + sqlFilter
				        + (string.IsNullOrEmpty(sqlFilter) ? " where": " and")
				        + " tbInvoiceAttachmentType.EntryID = @EntryID"
				        + @" 
select tbInvoiceAttachmentType.EntryID as Return from tbInvoiceAttachmentType
where tbInvoiceAttachmentType.EntryID=@EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));

        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Yields "[SysDataSP]UserEntryID=..&SessionID=..&Search=..&PageNo=1&PageSize=25" with
            // the defaults; valNull is applied to the search text.
            return "[" + SysDataSP + "]" +
                "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                "Search=" + MyCode.Utils.valNull(search) + "&PageNo=" + pageNo + "&PageSize=" + pageSize;
        }
        /// <summary>
        /// The Row* builders match ALL except that the paging pair becomes FirstId, LastId,
        /// PreviousId or NextId carrying id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "[" + SysDataSP + "]" +
                "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                "Search=" + MyCode.Utils.valNull(search) + "&FirstId=" + id;
        }

        public static string RowLast(int id, string search = "")
        {
            return "[" + SysDataSP + "]" +
                "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                "Search=" + MyCode.Utils.valNull(search) + "&LastId=" + id;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "[" + SysDataSP + "]" +
                "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                "Search=" + MyCode.Utils.valNull(search) + "&PreviousId=" + id;
        }

        public static string RowNext(int id, string search = "")
        {
            return "[" + SysDataSP + "]" +
                "UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
                "Search=" + MyCode.Utils.valNull(search) + "&NextId=" + id;
        }
        /// <summary>
        /// None of these properties appear in the strings built above.
        /// </summary>
        public string AttachmentName { get; set; }
        public int? AttachmentType { get; set; }
        public int AttachmentTypeId { get; set; }
        public string AttachmentTypeName { get; set; }
        public int Id { get; set; }
        public string Image { get; set; }
        public int InvoiceInformationId { get; set; }
    }
}
