/*
 * Represents one data change request row: the column changed, its old and new values, and
 * reviewer, approver and audit stamps. Parent rows are loaded lazily through Models.DTO SELECT
 * helpers, and each is cached in a private field on first read. Static methods only build EXEC
 * strings for the stored procedure named by SysDataSP, passing the table name, two session values
 * and paging or position values; the caller must run them. ToString, ToStringJson and ToStringUrl
 * all post-process the string from ToStringUrlParameters.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    // ----(model)---------------------------------------------------------------------
    [Table("tbDataChangeRequestUpdate", Schema = "dbo")]
    public partial class DataChangeRequestUpdate
    {
        /// <summary>
        /// Caches for the three parent getters. Once filled, a getter returns the cached object
        /// without checking the key again, so a later change to ObjectsFK, ReviewedBy or ApprovedBy
        /// does not reload the parent here.
        /// </summary>
        private Models.Objects _objectsObjectsFK;
        private Models.Noncorporate _noncorporateReviewedBy;
        private Models.Noncorporate _noncorporateApprovedBy;

        public string _ModelName { get { return "DataChangeRequestUpdate"; } }
        public string _TableName { get { return "tbDataChangeRequestUpdate"; } }
        /// <summary>
        /// Uses ALL's defaults: no search text, page 1, 25 rows.
        /// </summary>
        public string _SelectSQL { get { return Models.DataChangeRequestUpdate.ALL(); } }

        public override string ToString()
        {
            // The parameter string is not encoded itself, so these replacements act only on entity
            // text already inside property values. Here &#39; is removed, whereas ToStringJson
            // turns it into an apostrophe.
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&lt;", "<").Replace("&#39;", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this defaults withParents to true, so each set foreign key emits a
            // name={...} pair wrapping the parent's own parameter string.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&#39;", "'").Replace("&quot;", "\"").Replace("&gt;", ">");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Inclusion rules: int keys below 1, nullables without a value, and null or empty
            // strings are skipped. IsDeleted and SysRowVersion are always written. ActionTaken,
            // Message, ReviewComments, ReviewStatesFK and ObjectOIDFKName are never written.
            // Example: EntryID=7, ObjectsFK=0, Eid=2, ColumnName "Name", IsDeleted false,
            // SysRowVersion 3 gives
            // "&EntryID=7&Eid=2&ColumnName=Name&IsDeleted=False&SysRowVersion=3".
            return "" + 
                (EntryID < 1           ? "" : "&EntryID=" + EntryID.ToString() + "" ) + 
                (ObjectsFK < 1        ? "" : withParents ? "&ObjectsObjectsFK={" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "}" : "&ObjectsFK=" + ObjectsFK.ToString() + "" ) + 
                (Eid < 1               ? "" : "&Eid=" + Eid.ToString() + "" ) + 
                (string.IsNullOrEmpty(ColumnName) ? "" : "&ColumnName=" + ColumnName + "" ) + 
                (string.IsNullOrEmpty(OldValue) ? "" : "&OldValue=" + OldValue + "" ) + 
                (!ReviewedBy.HasValue         ? "" : withParents ? "&ReviewedBy={" + NoncorporateReviewedBy.ToStringUrlParameters(withParents) + "}" : "&ReviewedBy=" + ReviewedBy.ToString() + "" ) + 
                (!ReviewedOn.HasValue         ? "" : "&ReviewedOn=" + ReviewedOn.ToString() + "" ) + 
                (!ApprovedBy.HasValue         ? "" : withParents ? "&ApprovedBy={" + NoncorporateApprovedBy.ToStringUrlParameters(withParents) + "}" : "&ApprovedBy=" + ApprovedBy.ToString() + "" ) + 
                (!ApprovedOn.HasValue         ? "" : "&ApprovedOn=" + ApprovedOn.ToString() + "" ) + 
                (!CreatedBy.HasValue          ? "" : "&CreatedBy=" + CreatedBy.ToString() + "" ) + 
                (!CreatedOn.HasValue          ? "" : "&CreatedOn=" + CreatedOn.ToString() + "" ) + 
                (!UpdatedBy.HasValue          ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "" ) + 
                (!UpdatedOn.HasValue          ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "" ) + 
                "&IsDeleted=" + IsDeleted.ToString() + 
                "&SysRowVersion=" + SysRowVersion.ToString() + "" + 
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" ) + 
                (string.IsNullOrEmpty(NewValue) ? "" : "&NewValue=" + NewValue + "" ) + 
                "";
        }

        public string ToStringUrl()
        {
            // Every ampersand is removed, so the pairs run together, e.g.
            // "EntryID=7Eid=2ColumnName=Name...".
            return ToStringUrlParameters().Replace("&", "");
        }

        // parent tables 
        [ForeignKey("ObjectsFK")]
        [InverseProperty("DataChangeRequestUpdateObjectsFKs")]
        public virtual Models.Objects ObjectsObjectsFK { get {
            // ObjectsFK cannot be null, so any value below 1 is treated as "no parent", and null
            // is returned without a query.
            if(ObjectsFK >= 1) {
                if(_objectsObjectsFK == null){
                    // FirstOrDefault yields null when no row matches. The cache then stays null,
                    // so every later read repeats the query.
                    _objectsObjectsFK = Models.DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID=" + ObjectsFK.ToString()).FirstOrDefault();
                }
                return _objectsObjectsFK;
            } else {
                return null;
            }
        } }
        [ForeignKey("ReviewedBy")]
        [InverseProperty("DataChangeRequestUpdateReviewedBys")]
        public virtual Models.Noncorporate NoncorporateReviewedBy { get {
            // A null ReviewedBy returns null without a query. A set value prints as its plain
            // number in the WHERE clause.
            if(ReviewedBy != null) {
                if(_noncorporateReviewedBy == null){
                    _noncorporateReviewedBy = Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReviewedBy.ToString()).FirstOrDefault();
                }
                return _noncorporateReviewedBy;
            } else {
                return null;
            }
        } }
        [ForeignKey("ApprovedBy")]
        [InverseProperty("DataChangeRequestUpdateApprovedBys")]
        public virtual Models.Noncorporate NoncorporateApprovedBy { get {
            if(ApprovedBy != null) {
                if(_noncorporateApprovedBy == null){
                    // The approver has its own cache, separate from the reviewer's. If both keys
                    // hold the same id, the same tbNoncorporate row is fetched twice.
                    _noncorporateApprovedBy = Models.DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ApprovedBy.ToString()).FirstOrDefault();
                }
                return _noncorporateApprovedBy;
            } else {
                return null;
            }
        } }

        // data operations
        public static string SysDataSP { set; private get; } = MyCode.Consts.SysDataSP;
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + "DataChangeRequestUpdate" + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                ", @Criteria = " + Utils.valNull(search)  +
                ", @PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + "DataChangeRequestUpdate" + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                ", @Criteria = " + Utils.valNull(search)  +
                ", @CurID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + "DataChangeRequestUpdate" + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                ", @Criteria = " + Utils.valNull(search)  +
                ", @RowPos = 'L'" + 
                ", @CurID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + "DataChangeRequestUpdate" + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                ", @Criteria = " + Utils.valNull(search)  +
                ", @CurID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@DataTableName = '" + "DataChangeRequestUpdate" + "'" + 
                ",@SkipRows = " + Utils.GetSessionValue(Sessions.UserEntryID)  +
                ",@TopRows = " + Utils.GetSessionValue(Sessions.SessionID)  +
                ", @Criteria = " + Utils.valNull(search)  +
                ", @CurID =  " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Plain column properties. The getters above and ToStringUrlParameters read them; they
        /// hold no logic of their own.
        /// </summary>
        public string ActionTaken { get; set; }
        public int? ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string ColumnName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Eid { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Message { get; set; }
        public string NewValue { get; set; }
        public string ObjectOIDFKName { get; set; }
        /// <summary>
        /// Non-nullable, so a missing object link appears as a value below 1 rather than null.
        /// </summary>
        public int ObjectsFK { get; set; }
        public string OldValue { get; set; }
        public string ReviewComments { get; set; }
        public int? ReviewStatesFK { get; set; }
        public int? ReviewedBy { get; set; }
        public DateTime? ReviewedOn { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always included in ToStringUrlParameters, even when it is zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
