/*
 * Maps one taxable-item row and turns it into text: URL-style parameter strings with escaped
 * variants, SQL that loads its child rows and its Revenue parent, and stored-procedure calls for
 * paging and row navigation. Child and parent loads go through DTO readers, with SQL built from
 * EntryID or RevenueFK. The Revenue parent is cached in a private field after its first load. The
 * static SysDataSP names the procedure used by ALL and the Row methods, so it has to be set before
 * they are called.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxableItem", Schema = "dbo")]
    public partial class TaxableItem
    {
        /// <summary>
        /// Reads go against the view vTaxableItem, while the Table attribute maps the class to
        /// tbTaxableItem.
        /// </summary>
        public string _ModelName{ get { return "TaxableItem"; } }
        public string _TableName { get { return "vTaxableItem"; } }
        public string _SelectSQL { get { return "SELECT * FROM vTaxableItem"; } }
        private static string _Description = "";
        public override string ToString()
        {
            // Escapes & and # so the string can sit inside another URL parameter. Removing every
            // slash also strips any slash inside TaxableItemName.
            return ToStringUrlParameters().Replace("&", "%26").Replace("#", "%23").Replace("/", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Includes the Revenue parent by default. Backslashes are doubled before quotes are
            // escaped; in the other order, the backslash added in front of each quote would be
            // doubled too. Single quotes become two single quotes.
            return ToStringUrlParameters(withParents).Replace("&", "%26").Replace("#", "%23").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\'", "''");
        }
        public string ToStringUrlParameters( bool withParents = false)
        {
            // Audit fields and RevenueFK are omitted when null, but TaxableItemName and SysRef
            // always appear, empty when null. An EntryID below 1 emits new& instead of an id.
            // Example: EntryID 5, name Vat, no audit values, IsDeleted false, SysRowVersion 3 and
            // SysRef null give
            // /TaxableItemEntryID=5&TaxableItemName=Vat&IsDeleted=False&SysRowVersion=3&SysRef=&/action:Update.
            // With withParents, the parent's own parameter string takes the place of RevenueFK=.
            return (
                "/TaxableItem"
                + ( EntryID < 1 ? "new&" : "EntryID=" + EntryID.ToString() + "&" )
                + "TaxableItemName=" + (string.IsNullOrEmpty(TaxableItemName) ? "" :  TaxableItemName) + "&"
                + (!RevenueFK.HasValue ? "" : (withParents ? "RevenueRevenueFK=" + RevenueRevenueFK.ToStringUrlParameters(withParents) + "&" : "RevenueFK=" + RevenueFK.ToString() + "&"))
                + (CreatedBy.HasValue ? "CreatedBy=" + CreatedBy.ToString()+"&" : "")
                + (CreatedOn.HasValue ? "CreatedOn=" + CreatedOn.ToString()+"&" : "")
                + (UpdatedBy.HasValue ? "UpdatedBy=" + UpdatedBy.ToString()+"&" : "")
                + (UpdatedOn.HasValue ? "UpdatedOn=" + UpdatedOn.ToString()+"&" : "")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" +SysRef+ "&")
                + "/action:Update"
                );
        }
        public string ToStringUrl()
        {
            // Removes the prefix, the suffix and every &, so the fields run together: the example
            // above becomes EntryID=5TaxableItemName=VatIsDeleted=FalseSysRowVersion=3SysRef=.
            return ToStringUrlParameters().Replace("/TaxableItem", "").Replace("/action:Update", "").Replace("&", "");
        }
        #region children
        /// <summary>
        /// Each child loader selects rows whose TaxableItemFK equals this EntryID. A non-empty
        /// sqlFilter is inserted as is, in parentheses after AND, so EntryID 5 with filter
        /// IsDeleted=0 gives SELECT * FROM tbTaxableItemRate WHERE TaxableItemFK=5 AND
        /// (IsDeleted=0).
        /// </summary>
        public virtual async Task<ICollection<Models.TaxableItemRate>> TaxableItemRateTaxableItemFKs(string sqlFilter = "") => DTO.TaxableItemRate_X("SELECT * FROM tbTaxableItemRate WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        public virtual async Task<ICollection<Models.TaxAuditDetails>> TaxAuditDetailsTaxableItemFKs(string sqlFilter = "") => DTO.TaxAuditDetails_X("SELECT * FROM tbTaxAuditDetails WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        public virtual async Task<ICollection<Models.TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentTaxableItemFKs(string sqlFilter = "") => DTO.TaxAuditProcessingAssessment_X("SELECT * FROM tbTaxAuditProcessingAssessment WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        public virtual async Task<ICollection<Models.TaxFilingDetails>> TaxFilingDetailsTaxableItemFKs(string sqlFilter = "") => DTO.TaxFilingDetails_X("SELECT * FROM tbTaxFilingDetails WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        public virtual async Task<ICollection<Models.TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentTaxableItemFKs(string sqlFilter = "") => DTO.TaxFilingProcessingAssessment_X("SELECT * FROM tbTaxFilingProcessingAssessment WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        public virtual async Task<ICollection<Models.TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsTaxableItemFKs(string sqlFilter = "") => DTO.TaxFilingProcessingPayments_X("SELECT * FROM tbTaxFilingProcessingPayments WHERE TaxableItemFK=" + EntryID.ToString() + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));

        #endregion children
        #region parents
        /// <summary>
        /// Holds the loaded Revenue. A query that finds no row leaves it null, so the next read
        /// queries again.
        /// </summary>
        private Revenue _RevenueRevenueFK;
        [ForeignKey("RevenueFK")]
        [InverseProperty("TaxableItemRevenueFKs")]
        public virtual Revenue RevenueRevenueFK
        {
            get
            {
                // A null RevenueFK returns null without a query. Once loaded, the cached Revenue
                // is returned even if RevenueFK later changes.
                return RevenueFK == null ? null : _RevenueRevenueFK ?? (_RevenueRevenueFK = DTO.Revenue_X("SELECT * FROM tbRevenue WHERE EntryID="+RevenueFK.ToString()).FirstOrDefault());
            }
        }
        #endregion parents
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTaxableItem',@Search=" + valNull(search) + ", @PageNo=" + pageNo.ToString() + ", @PageSize=" + pageSize.ToString();
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTaxableItem',@Search=" + valNull(search) + ", @PageActionFlag='F', @PK=" + id.ToString();
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTaxableItem',@Search=" + valNull(search) + ", @PageActionFlag='L', @PK=" + id.ToString();
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTaxableItem',@Search=" + valNull(search) + ", @PageActionFlag='P', @PK=" + id.ToString();
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " @UserID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @TableName='vTaxableItem',@Search=" + valNull(search) + ", @PageActionFlag='N', @PK=" + id.ToString();
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 mark an unsaved row in ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? RevenueFK { get; set; }
        /// <summary>
        /// Static, so one value serves every TaxableItem. If it is never set, nothing follows exec
        /// in the built commands.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string TaxableItemName { get; set; }
    }
}
