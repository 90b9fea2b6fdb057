/*
 * Entity mapped to dbo.tbReportName, with lazily loaded parent Objects rows, on-demand child
 * ReportDownload rows, and a family of string builders. ToStringUrlParameters is the base
 * serializer. ToString, ToStringJson and ToStringUrl only post-process its output by text
 * replacement, so its "ReportName?" prefix, "&" separators and "EOF" end marker must stay in step
 * with them. The static methods build exec statements for paging and row-to-row navigation. They
 * all use the shared static SysDataSP and take the user and session IDs from session state.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
//System.Data, System.ComponentModel.DataAnnotations, System.Web.Mvc, Newtonsoft.Json
// Added to 'ErpWebApi' (in Web Api format style)
namespace ErpWeb.Services.Models
{
    //Table [tbReportName] from Database
    [Table("tbReportName", Schema = "dbo")]
    public partial class ReportName
    {

        // From child table: [tbReportDownload]
        public virtual async Task<ICollection<ReportDownload>> ReportDownloadReportNameFKs(string sqlFilter = "")
        {
            // The filter fragment is " and ReportNameFK = " + EntryID + sqlFilter, so sqlFilter
            // must bring its own leading connector. For example, EntryID 7 with sqlFilter " and
            // IsDeleted = 0" yields " and ReportNameFK = 7 and IsDeleted = 0". The synchronous DTO
            // call runs on the thread pool, and its result is not cached, so every call queries
            // again.
            return await Task.Run(() => DTO.ReportDownload_X(" and ReportNameFK = " + this.EntryID + sqlFilter));
        }

        //Parent Tables (from this table) column: [MainSourceTable] FK_Objects_ObjectsID_ReportName_MainSourceTable
        [ForeignKey("MainSourceTable")]
        [InverseProperty("ReportNameMainSourceTables")]
        public virtual Objects ObjectsMainSourceTable
        {
            get
            {
                // MainSourceTable is a non-nullable int. Any value below 1, including the default
                // 0, means "no parent", and no query is made.
                if (this.MainSourceTable  < 1) return null;
                // The ?? keeps the first loaded object in the private field, and it is reused even
                // if MainSourceTable changes later. When FirstOrDefault finds no row, the field
                // stays null and the next get queries again.
                return _ObjectsMainSourceTable ?? (_ObjectsMainSourceTable = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + this.MainSourceTable ).FirstOrDefault());
            }
        }

        //Parent Tables (from this table) column: [SourceSP] FK_Objects_ObjectsID_ReportName_SourceSP
        [ForeignKey("SourceSP")]
        [InverseProperty("ReportNameSourceSPs")]
        public virtual Objects ObjectsSourceSP
        {
            get
            {
                // SourceSP is nullable, so only null skips the lookup. Zero or negative values are
                // still queried.
                if (this.SourceSP  == null) return null;
                return _ObjectsSourceSP ?? (_ObjectsSourceSP = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + this.SourceSP ).FirstOrDefault());
            }
        }

        /// <summary>
        /// _ModelName and _TableName return fixed text, matching the "ReportName?" prefix and the
        /// [Table] attribute.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "ReportName";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbReportName";
            }
        }
        public string _SelectSQL
        {
            get
            {
                // The text ends with "WHERE ", so a caller must append a condition before running
                // it.
                return "SELECT * FROM tbReportName WHERE ";
            }
        }

        public override string ToString()
        {
            // Parents are not expanded, so this never triggers the lazy parent lookups.
            var s = this.ToStringUrlParameters(false);

            // The output drops the "ReportName?" prefix and turns %2C and %3A back into a comma
            // and a colon. It keeps the trailing "EOF", e.g.
            // "EntryID=3&ReportBaseName=Sales&...&SysRowVersion=1&EOF".
            return s.Replace("%2C", ",")
                        .Replace("%3A", ":")
                        .Replace("ReportName?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            var s = this.ToStringUrlParameters(withParents);

            // "EOF" becomes "}" before "&}" is removed, which strips the separator left after the
            // last field. "{&" covers output that begins with a "&MainSourceTable=" parent field
            // when EntryID and ReportBaseName were skipped. The pairs stay joined by "&" inside
            // the braces.
            return s.Replace("%2C", ",")
                        .Replace("%3A", ":")
                        .Replace("ReportName?" , "{")
                        .Replace("EOF" , "}")
                        .Replace("{&" , "{")
                        .Replace("&}" , "}");
        }
        /// <summary>
        /// Each present field is written as name=value&amp;. EntryID below 1, an empty
        /// ReportBaseName, MainSourceTable below 1, a null SourceSP, null audit fields and an empty
        /// SysRef are skipped, while the three flags, IsDeleted and SysRowVersion are always
        /// written. With withParents, the foreign key is replaced by the parent's own
        /// serialization, which loads the parent and requires that row to exist. Values are not
        /// URL-encoded, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {

            // Example: EntryID 3, ReportBaseName "Sales", MainSourceTable 0, SourceSP null, all
            // flags false, SysRowVersion 1 gives
            // "ReportName?EntryID=3&ReportBaseName=Sales&IsEidRequired=False&IsDuplicateAllowed=False&IsNotTracked=False&IsDeleted=False&SysRowVersion=1&EOF".
            return
                 "ReportName?" +
            (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
            (string.IsNullOrEmpty(this.ReportBaseName) ? "" : "ReportBaseName=" + this.ReportBaseName + "&") +
            (this.MainSourceTable < 1 ? "" : withParents ? "&MainSourceTable=" + this.ObjectsMainSourceTable.ToStringUrlParameters(withParents) + "&"
                                                        : "MainSourceTable=" + this.MainSourceTable.ToString() + "&") +
            (this.SourceSP == null ? "" : withParents ? "&SourceSP=" + this.ObjectsSourceSP.ToStringUrlParameters(withParents) + "&"
                                                        : "SourceSP=" + this.SourceSP.ToString() + "&") +
            "IsEidRequired=" + this.IsEidRequired + "&" +
            "IsDuplicateAllowed=" + this.IsDuplicateAllowed + "&" +
            "IsNotTracked=" + this.IsNotTracked + "&" +
            (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&") +
            (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&") +
            (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&") +
            (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&") +
            "IsDeleted=" + this.IsDeleted + "&" +
            "SysRowVersion=" + this.SysRowVersion + "&" +
            (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
            "EOF";

        }

        public string ToStringUrl()
        {
            // Every "&" is removed, so the pairs run together: the example above becomes
            // "EntryID=3ReportBaseName=SalesIsEidRequired=False...SysRowVersion=1".
            return this.ToStringUrlParameters(false).Replace("ReportName?", "").Replace("EOF", "").Replace("&", "");
        }


        //Get all rows
        public static string  ALL(string search="" , int pageNo = 1, int pageSize = 25)
        {
            // The search text is prefixed with N so it is sent as a Unicode literal. Page values
            // are formatted with the invariant culture, and with the defaults they appear as
            // ",@PageNumber = 1,@RowspPage = 25".
            return "exec " + SysDataSP + " 'ALL'" +
                    ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    ",@RowspPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //Get "first" row, that is, first row from current row
        public static string  RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext differ only in the mode keyword. Each
            // sends the current row id as @RowID, together with the same search text, so the
            // procedure can move relative to that row within the filtered set.
            return "exec " + SysDataSP + " 'FIRST'" +
                    ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //Get "last" row, that is, last row from current row
        public static string  RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'LAST'" +
                    ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //Get "previous" row, that is, previous row from current row
        public static string  RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'PREVIOUS'" +
                    ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //Get "next" row, that is, next row from current row
        public static string  RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'NEXT'" +
                    ",@UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ",@SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                    ",@Search = N" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                    ",@RowID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Static, so one value is shared by every ReportName builder across all requests, and
        /// setting it redirects all later calls. It is separate from ReportName_Search.SysDataSP,
        /// which is per instance.
        /// </summary>
        public static string SysDataSP { private get; set; } = "EF6SysDataPelbeTia";
        /// <summary>
        /// Caches for the lazy parent getters, filled on first successful lookup.
        /// </summary>
        private Objects _ObjectsMainSourceTable;
        private Objects _ObjectsSourceSP;
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values below 1 are treated as unsaved and left out of the serialized string.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsDuplicateAllowed { get; set; }
        public bool IsEidRequired { get; set; }
        public bool IsNotTracked { get; set; }
        /// <summary>
        /// Non-nullable, so 0 stands for "no parent" in the getter and the serializer.
        /// </summary>
        public int MainSourceTable { get; set; }
        public string ReportBaseName { get; set; }
        public int? SourceSP { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    } //End class
} //End Namespace
