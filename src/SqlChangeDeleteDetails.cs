using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbSqlChangeDeleteDetails", Schema = "dbo")]
    public class SqlChangeDeleteDetails
    {

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SqlChangeDeleteDetails() { }

        #region variables =======================================================================

        public int EntryID { get; set; }

        public int SqlChangeDeleteFK { get; set; }

        public int ObjectsFK { get; set; }

        public int Eid { get; set; }

        public bool FromCentral { get; set; }

        public int? ParentFK { get; set; }

        public int? ExecutedBy { get; set; }

        public string ExecutionResult { get; set; }

        public string ArchiveSql { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        private SqlChangeDelete _SqlChangeDeleteSqlChangeDeleteFK;

        private Objects _ObjectsObjectsFK;

        private SqlChangeDeleteDetails _SqlChangeDeleteDetailsParentFK;

        private Noncorporate _NoncorporateExecutedBy;

        #endregion

        #region base ============================================================================

        /// <summary>
        /// This value is static, so setting it changes the procedure for every instance and every
        /// request in the application domain.
        /// </summary>
        private static string _SysDataSP = "dbo.SP_R_SqlChangeDeleteDetails";
        public static string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns an empty string for every instance.
        /// </summary>
        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        private static string SqlStringLiteralContent(string value)
        {
            // Doubles every single quote so the value stays inside the quoted SQL literal it is
            // placed in. A null value becomes an empty string, so the literal is never left
            // unbalanced.
            return (value ?? "").Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order is mode 0, user id, session id, search text, page number, page size.
            // Invariant culture keeps the numbers as plain digits whatever the thread culture is.
            return $"EXEC {SysDataSP} " +
                " 0, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "'" + SqlStringLiteralContent(search) + "', " +
                $"{pageNo.ToString(CultureInfo.InvariantCulture)}, " +
                $"{pageSize.ToString(CultureInfo.InvariantCulture)} ";
        }

        /// <summary>
        /// Mode 3 takes the same leading arguments as the paging call, followed by the current row
        /// id in place of the paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                " 3, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "'" + SqlStringLiteralContent(search) + "', " +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Mode 4 has the same layout as RowFirst, with only the mode number changed.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                " 4, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "'" + SqlStringLiteralContent(search) + "', " +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Mode 5 has the same layout as RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                " 5, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "'" + SqlStringLiteralContent(search) + "', " +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Mode 6 has the same layout as RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                " 6, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "'" + SqlStringLiteralContent(search) + "', " +
            $"{id.ToString(CultureInfo.InvariantCulture)}";
        }

        #endregion base

        #region overrides ========================================================================

        public override string ToString()
        {
            // Maps "?" to "{" and "/" to "}", and drops "&". For example,
            // "?EntryID=5&Eid=7&...SysRef=null&/" becomes "{EntryID=5Eid=7...SysRef=null}". The
            // replacements also touch any of these characters inside the field values.
            return ToStringUrlParameters().Replace("?", "{").Replace("/", "}").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // This version also turns "=" into ":" and quotes only the EntryID key. Unlike
            // ToStringUrlParameters, withParents defaults to true here, so parents are loaded
            // unless the caller opts out.
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("/", "}").Replace("&", "").Replace("=", ":").Replace("EntryID", "\"EntryID\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "?name=value&...&/". Keys whose foreign key is below 1 are left out, and so
            // are nullable keys that are null. Other empty values are written as the word null.
            // With withParents set, each parent is written as its own nested string closed by "/"
            // instead of "&". Getting those parent strings runs the lazy getters below, so each
            // parent costs a database lookup. ParentFK walks up the whole chain of ancestors.
            return ("?" +
                "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "null" + "&") +
                (SqlChangeDeleteFK >= 1 ? (withParents ? "SqlChangeDeleteFK=" + SqlChangeDeleteSqlChangeDeleteFK.ToStringUrlParameters(withParents) + "/&" : "SqlChangeDeleteFK=" + SqlChangeDeleteFK.ToString() + "&") : "") +
                (ObjectsFK >= 1 ? (withParents ? "ObjectsFK=" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + "/&" : "ObjectsFK=" + ObjectsFK.ToString() + "&") : "") +
                "Eid=" + (Eid >= 1 ? Eid.ToString() + "&" : "null" + "&") +
                "FromCentral=" + FromCentral.ToString() + "&" +
                (ParentFK != null ? (withParents ? "ParentFK=" + SqlChangeDeleteDetailsParentFK.ToStringUrlParameters(withParents) + "/&" : "ParentFK=" + ParentFK.ToString() + "&") : "") +
                (ExecutedBy != null ? (withParents ? "ExecutedBy=" + NoncorporateExecutedBy.ToStringUrlParameters(withParents) + "/&" : "ExecutedBy=" + ExecutedBy.ToString() + "&") : "") +
                "ExecutionResult=" + (!string.IsNullOrEmpty(ExecutionResult) ? ExecutionResult + "&" : "null" + "&") +
                "ArchiveSql=" + (!string.IsNullOrEmpty(ArchiveSql) ? ArchiveSql + "&" : "null" + "&") +
                "CreatedBy=" + (CreatedBy != null ? CreatedBy.ToString() + "&" : "null" + "&") +
                "CreatedOn=" + (CreatedOn != null ? CreatedOn.ToString() + "&" : "null" + "&") +
                "UpdatedBy=" + (UpdatedBy != null ? UpdatedBy.ToString() + "&" : "null" + "&") +
                "UpdatedOn=" + (UpdatedOn != null ? UpdatedOn.ToString() + "&" : "null" + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (!string.IsNullOrEmpty(SysRef) ? SysRef + "&" : "null" + "&") +
                "/"
                );
        }

        public string ToStringUrl()
        {
            // Drops the "?", "/" and "&" separators without putting anything in their place.
            return ToStringUrlParameters().Replace("?", "").Replace("/", "").Replace("&", "");
        }

        #endregion overrides

        #region properties =====================================================================

        #region SqlChangeDeleteDetailsParentFKs

        /// <summary>
        /// Passes this record to the data layer along with an optional extra SQL filter. The result
        /// is not cached, so each call queries again.
        /// </summary>
        public async virtual Task<ICollection<SqlChangeDeleteDetails>> SqlChangeDeleteDetailsParentFKs(string sqlFilter = "")
        {
            return DTO.SqlChangeDeleteDetails_X("SELECT * FROM tbSqlChangeDeleteDetails WHERE ParentFK=" + EntryID + sqlFilter);

        }

        #endregion SqlChangeDeleteDetailsParentFKs

        #region SqlChangeDeleteDetailsSqlChangeDeleteFK

        [ForeignKey(name: "SqlChangeDeleteFK")]
        [InverseProperty(property: "SqlChangeDeleteDetailsSqlChangeDeleteFKs")]
        public virtual SqlChangeDelete SqlChangeDeleteSqlChangeDeleteFK
        {
            get
            {
                // Returns null without a query when the key is 0 or below. Otherwise it loads the
                // first row marked as not deleted and caches it in the field, so later reads do
                // not query again.
                return SqlChangeDeleteFK >= 1 ? _SqlChangeDeleteSqlChangeDeleteFK ?? (_SqlChangeDeleteSqlChangeDeleteFK = DTO.SqlChangeDelete_X("SELECT * FROM tbSqlChangeDelete WHERE Isdeleted = 0 AND EntryID=" + SqlChangeDeleteFK.ToString()).FirstOrDefault()) : null;
            }
        }

        #endregion SqlChangeDeleteDetailsSqlChangeDeleteFK

        #region SqlChangeDeleteDetailsObjectsFK

        [InverseProperty(property: "SqlChangeDeleteDetailsObjectsFKs")]
        [ForeignKey(name: "ObjectsFK")]
        public virtual Objects ObjectsObjectsFK
        {
            get
            {
                // Follows the same lazy, cached load as SqlChangeDeleteSqlChangeDeleteFK, keyed by
                // ObjectsFK.
                return ObjectsFK >= 1 ? _ObjectsObjectsFK ?? (_ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE Isdeleted = 0 AND EntryID=" + ObjectsFK.ToString()).FirstOrDefault()) : null;
            }
        }

        #endregion SqlChangeDeleteDetailsObjectsFK

        #region SqlChangeDeleteDetailsParentFK

        [ForeignKey(name: "ParentFK")]
        [InverseProperty(property: "SqlChangeDeleteDetailsParentFKs")]
        public virtual SqlChangeDeleteDetails SqlChangeDeleteDetailsParentFK
        {
            get
            {
                // Only null skips the query here, so a ParentFK of 0 still triggers a lookup.
                return ParentFK != null ? _SqlChangeDeleteDetailsParentFK ?? (_SqlChangeDeleteDetailsParentFK = DTO.SqlChangeDeleteDetails_X("SELECT * FROM tbSqlChangeDeleteDetails WHERE Isdeleted = 0 AND EntryID=" + ParentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        #endregion SqlChangeDeleteDetailsParentFK

        #region SqlChangeDeleteDetailsExecutedBy

        [ForeignKey(name: "ExecutedBy")]
        [InverseProperty(property: "SqlChangeDeleteDetailsExecutedBys")]
        public virtual Noncorporate NoncorporateExecutedBy
        {
            get
            {
                // Only null skips the query here. The loaded record is cached after the first
                // read.
                return ExecutedBy != null ? _NoncorporateExecutedBy ?? (_NoncorporateExecutedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE Isdeleted = 0 AND EntryID=" + ExecutedBy.ToString()).FirstOrDefault()) : null;
            }
        }

        #endregion SqlChangeDeleteDetailsExecutedBy

        #endregion properties

        // Columns BusinessLogic.Sparepart-SqlChangeDeleteDetails.cs reads on SqlChangeDeleteDetails.
        public string ApprovedBy { get; set; }
        public string DateCompleted { get; set; }
        public DateTime? DateTimeRequested { get; set; }
        public string FieldName { get; set; }
        public string NewValue { get; set; }
        public string ObjectName { get; set; }
        public string OldValue { get; set; }
        public string PrimaryKeyValue { get; set; }
        public string RequestNotes { get; set; }
        public int? RequestedBy { get; set; }
        public string ReviewedBy { get; set; }
        public string SqlCmdFK { get; set; }
    }

    /// <summary>
    /// Each criterion has a _1 and a _2 value, and Search always emits _1 before _2.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SqlChangeDeleteDetails_Search
    {
        #if REPEAT // built in SqlChangeDeleteDetails_Search.cs
        public int? EntryID_1 { get; set; }
        public int? SqlChangeDeleteFK_1 { get; set; }
        public int? ObjectsFK_1 { get; set; }
        public int? Eid_1 { get; set; }
        public bool? FromCentral_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ExecutedBy_1 { get; set; }
        public string ExecutionResult_1 { get; set; }
        public string ArchiveSql_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SqlChangeDeleteFK_2 { get; set; }
        public int? ObjectsFK_2 { get; set; }
        public int? Eid_2 { get; set; }
        public bool? FromCentral_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? ExecutedBy_2 { get; set; }
        public string ExecutionResult_2 { get; set; }
        public string ArchiveSql_2 { get; set; }
        #endif

        #region base ============================================================================

        /// <summary>
        /// Unlike the static name on the record class, this one is per instance, so changing it
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = "dbo.SP_R_SqlChangeDeleteDetails";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Mode 1 passes an empty search literal, then adds only the criteria that are not
            // null, always in this fixed order. The arguments are positional, so an omitted
            // criterion moves every later value one place to the left. Reordering these lines
            // changes which parameter each value reaches.
            return $"EXEC {SysDataSP} " +
                " 1, " +
                "'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', " +
                "'" + Utils.GetSessionValue(Sessions.SessionID) + "', " +
                "''" +
                (EntryID_1 == null ? "" : ",  " + Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",  " + Utils.valNull(EntryID_2.ToString(), true)) +
                (SqlChangeDeleteFK_1 == null ? "" : ",  " + Utils.valNull(SqlChangeDeleteFK_1.ToString(), true)) +
                (SqlChangeDeleteFK_2 == null ? "" : ",  " + Utils.valNull(SqlChangeDeleteFK_2.ToString(), true)) +
                (ObjectsFK_1 == null ? "" : ",  " + Utils.valNull(ObjectsFK_1.ToString(), true)) +
                (ObjectsFK_2 == null ? "" : ",  " + Utils.valNull(ObjectsFK_2.ToString(), true)) +
                (Eid_1 == null ? "" : ",  " + Utils.valNull(Eid_1.ToString(), true)) +
                (Eid_2 == null ? "" : ",  " + Utils.valNull(Eid_2.ToString(), true)) +
                (FromCentral_1 == null ? "" : ",  " + Utils.valNull(FromCentral_1.ToString(), true)) +
                (ParentFK_1 == null ? "" : ",  " + Utils.valNull(ParentFK_1.ToString(), true)) +
                (ParentFK_2 == null ? "" : ",  " + Utils.valNull(ParentFK_2.ToString(), true)) +
                (ExecutedBy_1 == null ? "" : ",  " + Utils.valNull(ExecutedBy_1.ToString(), true)) +
                (ExecutedBy_2 == null ? "" : ",  " + Utils.valNull(ExecutedBy_2.ToString(), true)) +
                "";
        }

        #endregion base
    }

}
