/*
 * Maps rows of dbo.tbWorkItem and builds the text that other code runs against the database:
 * stored-procedure calls for paging and row navigation, plain SELECTs for child and parent rows,
 * and flat or nested string forms of a row. ToStringUrlParameters is the single source of the
 * field list; ToString, ToStringJson and ToStringUrl only rewrite its output. Parent and customer
 * rows load on first access and are cached per instance, and the nested string forms reach them
 * through those same properties.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbWorkItem", Schema = "dbo")]
    public partial class WorkItem
    {
        /// <summary>
        /// Public setter with a private getter, static, so one assignment changes the procedure
        /// named by every ALL and Row* call for all WorkItem instances.
        /// </summary>
        public static string SysDataSP { private get; set; } = "sp_Sys_Read_Data";
        public WorkItem()
        { }

        public string _ModelName
        {
            get { return "WorkItem"; }
        }

        public string _TableName
        {
            get { return "tbWorkItem"; }
        }

        public string _SelectSQL
        {
            get { return "select * from dbo.tbWorkItem"; }
        }

        /// <summary>
        /// Rewrites "&amp;" to ", " and drops nothing else, so EntryID 5, WorkItemName "A",
        /// IsDeleted false and SysRowVersion 0 give ", eId1=5, WorkItemName=A, IsDeleted=False,
        /// SysRowVersion=0, ", with separators at both ends.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&", ", ")
                .Replace(":{", "&")
                .Replace("&", "");
        }

        /// <summary>
        /// The replace order matters: ":{" is turned into "&amp;" only after the real "&amp;"
        /// separators are gone, so it can then become "': {'". A nested
        /// "ParentFK:{&amp;eId1=3&amp;}&amp;" ends up as "ParentFK': {'eId1': '3', '}', '", which
        /// is single-quoted text, not strict JSON.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ", ")
                .Replace(":{", "&")
                .Replace("=", "': '")
                .Replace("&, ", "': {'")
                .Replace(", ", "', '");
        }

        /// <summary>
        /// Each field is written as "name=value&amp;" and omitted when null or empty, except
        /// IsDeleted and SysRowVersion, which always appear. With withParents set, a non-null
        /// ParentFK or BelongsTo expands to the referenced row's own string inside "{...}",
        /// recursing up the parent chain, so each referenced row must exist. Without it, only the
        /// raw key is written as "ParentFK1:3".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                + ((EntryID >= 1) ? "eId1=" + EntryID + "&" : "")
                + ((string.IsNullOrEmpty(WorkItemName)) ? "" : "WorkItemName=" + WorkItemName + "&")

                + ((ParentFK == null) ? "" 
                    : (!withParents) ? "ParentFK1:" + ParentFK + "&" 
                        : "ParentFK:{" + WorkItemParentFK.ToStringUrlParameters(withParents) + "}&")

                + ((BelongsTo == null) ? "" 
                    : (!withParents) ? "BelongsTo1:" + BelongsTo + "&" 
                        : "BelongsTo:{" + CustomerBelongsTo.ToStringUrlParameters(withParents) + "}&")

                + ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy + "&")
                + ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn + "&")
                + ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy + "&")
                + ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }

        /// <summary>
        /// Removing every "&amp;" runs the fields together with no separator, e.g.
        /// "eId1=5WorkItemName=A".
        /// </summary>
        public string ToStringUrl()
        {
            var x = ToStringUrlParameters(false).Replace("&", "");
            return x;
        }

        
        
        /// <summary>
        /// sqlFilter follows "WHERE 1=1 " directly, so it must be empty or begin with "and". For
        /// example, " and IsDeleted = 0" on row 7 gives "... WHERE 1=1  and IsDeleted = 0 and
        /// WorkItemFK = 7".
        /// </summary>
        public virtual async Task<ICollection<OnlineJobItem>> OnlineJobItemWorkItemFKs(string sqlFilter="")
        {
            return await DTO.OnlineJobItem("SELECT * FROM [dbo].[tbOnlineJobItem] WHERE 1=1 " + sqlFilter + " and WorkItemFK = " + this.EntryID.ToString());
        }
        /// <summary>
        /// Children are the rows whose ParentFK equals this row's EntryID, the reverse of
        /// WorkItemParentFK. sqlFilter follows the same "and ..." rule.
        /// </summary>
        public virtual async Task<ICollection<WorkItem>> WorkItemParentFKs(string sqlFilter="")
        {
            return await DTO.WorkItem("SELECT * FROM [dbo].[tbWorkItem] WHERE 1=1 " + sqlFilter + " and ParentFK = " + this.EntryID.ToString());
        }

        [InverseProperty("WorkItemParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual WorkItem WorkItemParentFK
        {
            get
            {
                // A null key returns null without querying. Otherwise the first row found is
                // cached. A null result is not cached, so a missing parent is queried again on
                // each access, and a cached parent is kept even if ParentFK changes later.
                if (ParentFK == null) return null;
                return _WorkItemParentFK ?? (_WorkItemParentFK = DTO.WorkItem_X("SELECT * FROM tbWorkItem WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }
        private WorkItem _WorkItemParentFK;
        [ForeignKey("BelongsTo")]
        [InverseProperty("WorkItemBelongsTos")]
        public virtual Customer CustomerBelongsTo
        {
            get
            {
                // Same lazy load and cache as WorkItemParentFK, but against tbCustomer by
                // BelongsTo.
                if (BelongsTo == null) return null;
                return _CustomerBelongsTo ?? (_CustomerBelongsTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + BelongsTo.ToString()).FirstOrDefault());
            }
        }
        private Customer _CustomerBelongsTo;
        
        /// <summary>
        /// The last two positional arguments are the page number and page size, quoted and
        /// formatted with the invariant culture; pageNo 2, pageSize 25 ends the call with "'2',
        /// '25'".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        /// <summary>
        /// Same first three arguments as ALL, but the last two carry a direction word and the
        /// current row id, e.g. "'first', '12'". RowLast, RowPrevious and RowNext differ only in
        /// that word.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'first', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'last', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'previous', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + Utils.valNull(search) + ", 'next', '" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters. This is the key that the child
        /// queries match on.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always written into ToStringUrlParameters, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ParentFK { get; set; }
        public int? BelongsTo { get; set; }
        public string WorkItemName { get; set; }
    }
}
