/*
 * Maps rows of dbo.tbSqlDeleteAudit and builds text forms and exec statements for them. Static
 * getters compose calls to the procedure in SysDataSP, each with a query-kind flag, the session
 * user and session IDs, and either paging values or a current row ID. Navigation properties load
 * related Noncorporate and Support rows through DTO helpers on first access and cache them in
 * private fields. ToStringUrlParameters produces a JSON-like text of the row, and ToString,
 * ToStringJson and ToStringUrl rewrite that text with string replacements.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Modal class for table tbSqlDeleteAudit
    /// </summary>
    [Table("tbSqlDeleteAudit", Schema = "dbo")]
    public partial class SqlDeleteAudit
    {
        public SqlDeleteAudit()
        {
        }

        public string _ModelName => "SqlDeleteAudit";
        public string _TableName => "tbSqlDeleteAudit";
        public string _SelectSQL => "SqlDeleteAudit_1";
        /// <summary>
        /// This field is static, so one assignment changes the procedure used by every getter for
        /// every instance.
        /// </summary>
        public static string SysDataSP { private get; set; } = "udfGetJSON_Grid1";

        #region Getters 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" @IsAllQuery = 1
                            , @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                            , @SearchWhereCondition = " + Utils.valNull(search) + @"
                            , @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
                            , @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @IsRowFirstQuery = 1
                            , @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                            , @SearchWhereCondition = " + Utils.valNull(search) + @"
                            , @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @IsRowFirstQuery = 2
                            , @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                            , @SearchWhereCondition = " + Utils.valNull(search) + @"
                            , @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @IsPrevious = 1                 
                            , @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                            , @SearchWhereCondition = " + Utils.valNull(search) + @"
                            , @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" @IsNext = 1
                            , @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
                            , @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + @"'
                            , @SearchWhereCondition = " + Utils.valNull(search) + @"
                            , @CurrentID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

        /// <summary>
        /// These caches are filled on the first read of the matching navigation property, and
        /// nothing here clears them. A later change to the key therefore still returns the row
        /// loaded first.
        /// </summary>
        private Noncorporate _noncorporateRequestedBy;
        private Noncorporate _noncorporateReviewedBy;
        private Noncorporate _noncorporateApprovedBy;
        private Support _supportSupportFK;

        #region Navigation Properties
        /// <summary>
        /// RequestedBy is a non-nullable int, so values below 1 count as no requester and give
        /// null. If the lookup finds no row, FirstOrDefault yields null, the cache stays null, and
        /// the next read queries again.
        /// </summary>
        [ForeignKey(nameof(RequestedBy))]
        [InverseProperty(nameof(Noncorporate.SqlDeleteAuditRequestedBys))]
        public virtual Noncorporate NoncorporateRequestedBy => RequestedBy >= 1 ? _noncorporateRequestedBy ?? (_noncorporateRequestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + RequestedBy).FirstOrDefault()) : null;
        /// <summary>
        /// The key is nullable, so only null skips the lookup; any set value, zero included, runs
        /// the query.
        /// </summary>
        [ForeignKey(nameof(ReviewedBy))]
        [InverseProperty(nameof(Noncorporate.SqlDeleteAuditReviewedBys))]
        public virtual Noncorporate NoncorporateReviewedBy => ReviewedBy != null ? _noncorporateReviewedBy ?? (_noncorporateReviewedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ReviewedBy).FirstOrDefault()) : null;
        [ForeignKey(nameof(ApprovedBy))]
        [InverseProperty(nameof(Noncorporate.SqlDeleteAuditApprovedBys))]
        public virtual Noncorporate NoncorporateApprovedBy => ApprovedBy != null ? _noncorporateApprovedBy ?? (_noncorporateApprovedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ApprovedBy).FirstOrDefault()) : null;
        /// <summary>
        /// Uses the same lazy caching as the Noncorporate properties, but loads from tbSupport
        /// through DTO.Support_X.
        /// </summary>
        [ForeignKey(nameof(SupportFK))]
        [InverseProperty(nameof(Support.SqlDeleteAuditSupportFKs))]
        public virtual Support SupportSupportFK => SupportFK != null ? _supportSupportFK ?? (_supportSupportFK = DTO.Support_X("SELECT * FROM tbSupport WHERE EntryID = " + SupportFK).FirstOrDefault()) : null;
        #endregion

        #region ToString() overrides

        /// <summary>
        /// Takes the flat form without parents, renames the EntryID key to entryId, replaces the
        /// ,"SysRowVersion" key with "{" and strips every double quote. Example: {,"EntryID":
        /// 7,"ObjectName": "a",... becomes {,entryId: 7,ObjectName: a,...
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@",""EntryID""", @",""entryId""").Replace(@",""SysRowVersion""", @"{").Replace(@"""", "");
        }

        /// <summary>
        /// Parents are embedded by default. The key renames run over the whole text, so keys inside
        /// nested parent objects are renamed as well.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@",""EntryID""", @",""entryId""").Replace(@",""SysRowVersion""", @"{").Replace(@",""CreatedBy""", @",""createdBy""").Replace(@",""UpdatedBy""", @",""updatedBy""").Replace(@",""UpdatedOn""", @",""updatedOn""");
        }

        /// <summary>
        /// Every member starts with a comma, so the text always opens with "{,". EntryID and
        /// RequestedBy below 1, null foreign keys and empty RequestNotes, DeleteSqlCmd or
        /// ExecutionResult are left out. ObjectName, SysRef and the null dates are written as null,
        /// and a null CreatedBy or UpdatedBy is written as 0. With withParents, each foreign key
        /// holds the parent's own ToStringUrlParameters(true) instead of the ID. Dates use the
        /// default ToString, so their text follows the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{"
                    + (EntryID < 1 ? "" : @",""EntryID"": " + EntryID.ToString() + @"")
                    + (string.IsNullOrEmpty(ObjectName) ? @",""ObjectName"": null" : @",""ObjectName"": """ + ObjectName + @"""")
                    + (RequestedBy < 1 ? "" : (withParents ? @",""RequestedBy"": " + NoncorporateRequestedBy.ToStringUrlParameters(withParents) : @",""RequestedBy"": " + RequestedBy.ToString() + @""))
                    + @",""DateRequested"": """ + DateRequested.ToString() + @""""
                    + (string.IsNullOrEmpty(RequestNotes) ? "" : @",""RequestNotes"": """ + RequestNotes + @"""")
                    + (ReviewedBy == null ? "" : (withParents ? @",""ReviewedBy"": " + NoncorporateReviewedBy.ToStringUrlParameters(withParents) : @",""ReviewedBy"": " + ReviewedBy.ToString() + @""))
                    + (ApprovedBy == null ? "" : (withParents ? @",""ApprovedBy"": " + NoncorporateApprovedBy.ToStringUrlParameters(withParents) : @",""ApprovedBy"": " + ApprovedBy.ToString() + @""))
                    + (SupportFK == null ? "" : (withParents ? @",""SupportFK"": " + SupportSupportFK.ToStringUrlParameters(withParents) : @",""SupportFK"": " + SupportFK.ToString() + @""))
                    + (string.IsNullOrEmpty(DeleteSqlCmd) ? "" : @",""DeleteSqlCmd"": """ + DeleteSqlCmd + @"""")
                    + (DateCompleted == null ? @",""DateCompleted"": null" : @",""DateCompleted"": """ + DateCompleted + @"""")
                    + (string.IsNullOrEmpty(ExecutionResult) ? "" : @",""ExecutionResult"": """ + ExecutionResult + @"""")
                    + (CreatedBy == null ? @",""CreatedBy"": 0" : @",""CreatedBy"": " + CreatedBy + @"")
                    + (CreatedOn == null ? @",""CreatedOn"": null" : @",""CreatedOn"": """ + CreatedOn + @"""")
                    + (UpdatedBy == null ? @",""UpdatedBy"": 0" : @",""UpdatedBy"": " + UpdatedBy + @"")
                    + (UpdatedOn == null ? @",""UpdatedOn"": null" : @",""UpdatedOn"": """ + UpdatedOn + @"""")
                    + @",""IsDeleted"": " + IsDeleted.ToString().ToLower() + @""
                    + @",""SysRowVersion"": " + SysRowVersion + @""
                    + (string.IsNullOrEmpty(SysRef) ? @",""SysRef"": null" : @",""SysRef"": """ + SysRef + @"""")
                    + @"}";
        }

        /// <summary>
        /// Removes braces and quotes from the flat form, leaving comma-separated name: value pairs
        /// that start with a comma.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? ApprovedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateCompleted { get; set; }
        /// <summary>
        /// DateRequested is not nullable, so it is always written, even when it holds the default
        /// DateTime value.
        /// </summary>
        public DateTime DateRequested { get; set; }
        public string DeleteSqlCmd { get; set; }
        public int EntryID { get; set; }
        public string ExecutionResult { get; set; }
        public bool IsDeleted { get; set; }
        public string ObjectName { get; set; }
        public string RequestNotes { get; set; }
        /// <summary>
        /// Zero here means no requester: the navigation property and ToStringUrlParameters both
        /// treat values below 1 as absent.
        /// </summary>
        public int RequestedBy { get; set; }
        public int? ReviewedBy { get; set; }
        public int? SupportFK { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// SysRowVersion is written unquoted as a number, and the string overrides use its key as
        /// an anchor for their replacements.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string _Whereclause { get; set; }
        public DateTime? RequestedOn { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public DateTime? ApprovedOn { get; set; }
    }
}
