/*
 * Represents one row of dbo.tbDownloadFolder and builds the SQL text and string forms used for it.
 * The parent folder is loaded lazily by ParentFK and cached in a private field. The folder's
 * attachments are queried again by EntryID on every call. ToStringUrlParameters emits one
 * "&_Name=value," segment per column, and ToString, ToStringUrl and ToStringJson reshape that text
 * by replacement. The static list and navigation builders all read the class-wide SysDataSP and
 * the current session's user and session ids.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbDownloadFolder", Schema = "dbo")]
    public partial class DownloadFolder
    {
        /// <summary>
        /// Cache for DownloadFolderParentFK. Once it holds a row it is never cleared, so changing
        /// ParentFK afterwards still returns the earlier parent.
        /// </summary>
        private DownloadFolder _DownloadFolderParentFK;
        private static string _SysDataSPName = "";

        public string _ModelName { get { return "DownloadFolder"; } }
        public string _TableName { get { return "[dbo].[tbDownloadFolder]"; } }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DownloadFolderAttachment>> DownloadFolderAttachmentDownloadFolderFKs(string sqlFilter = "")
        { return DTO.DownloadFolderAttachment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDownloadFolderAttachment] WHERE DownloadFolderFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID))); }
        public string _SelectSQL { get { return ""; } }

        public override string ToString()
        {
            // Drops every comma to form a query string. For EntryID 5, FolderName "Docs" and
            // IsPublic true it starts "?&_EntryID=5&_FolderName=Docs&_IsPublic=True". Commas
            // inside text values are dropped too.
            return ToStringUrlParameters().Replace("_EntryID=0&", "").Replace(",,", "?").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so each ancestor folder is nested in braces. The
            // text is then rewritten: ampersands become commas, equals signs become colons, and
            // "Model:{" becomes "{".
            return ToStringUrlParameters(withParents).Replace("_EntryID=0&", "").Replace(",,", "?").Replace("&", ",")
                .Replace("=", ":").Replace("Model:{", "{");
        }

        /// <summary>
        /// Null text and null nullable values print "&amp;_Name=null" with no trailing comma.
        /// EntryID below 1 and a null ParentFK are left out entirely. With withParents true,
        /// ParentFK is replaced by the parent's own parameters in braces, recursing until a folder
        /// has no ParentFK. If a ParentFK has no matching row, the nested call throws
        /// NullReferenceException. Booleans print "True"/"False", and dates use the current
        /// culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&_EntryID=" + EntryID.ToString() + ",")
                + (string.IsNullOrEmpty(FolderName) ? "&_FolderName=null" : "&_FolderName=" + FolderName + ",")
                + (!ParentFK.HasValue ? "" : withParents ? "&_ParentFK={" + DownloadFolderParentFK.ToStringUrlParameters(withParents) + "}" : "&_ParentFK=" + ParentFK.ToString() + ",")
                + "&_IsPublic="
                + IsPublic.ToString()
                + ",&_IsEmployee="
                + IsEmployee.ToString()
                + ",&_IsCustomer="
                + IsCustomer.ToString()
                + ","
                + (!CreatedBy.HasValue ? "&_CreatedBy=null" : "&_CreatedBy=" + CreatedBy.ToString() + ",")
                + (!CreatedOn.HasValue ? "&_CreatedOn=null" : "&_CreatedOn=" + CreatedOn.ToString() + ",")
                + (!UpdatedBy.HasValue ? "&_UpdatedBy=null" : "&_UpdatedBy=" + UpdatedBy.ToString() + ",")
                + (!UpdatedOn.HasValue ? "&_UpdatedOn=null" : "&_UpdatedOn=" + UpdatedOn.ToString() + ",")
                + "&_IsDeleted="
                + IsDeleted.ToString()
                + ",&_SysRowVersion="
                + SysRowVersion.ToString()
                + ","
                + (string.IsNullOrEmpty(SysRef) ? "&_SysRef=null" : "&_SysRef=" + SysRef + ",")
                + "";
        }

        public string ToStringUrl()
        {
            // Removes the "?" and all commas, leaving "&_EntryID=5&_FolderName=Docs..." for
            // appending to an existing URL.
            return ToStringUrlParameters().Replace("?", "").Replace(",", "");
        }

        [InverseProperty("DownloadFolderParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual DownloadFolder DownloadFolderParentFK
        {
            get
            {
                // A null ParentFK marks a top-level folder, so no query runs.
                if (!ParentFK.HasValue)
                    return null;
                // The result is cached only when a row is found. A miss stores null, so the next
                // read queries again.
                return _DownloadFolderParentFK ?? (_DownloadFolderParentFK = DTO.DownloadFolder_X("SELECT * FROM tbDownloadFolder WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Builds a paged list command that keeps rows not soft-deleted and rows
        /// dbo.fnHasEntryAccessed allows for the session user. pageNo is 1-based: pageNo 3 with
        /// pageSize 25 gives "OFFSET 50 ROWS FETCH NEXT 25 ROWS ONLY". Numbers use the invariant
        /// culture, so no locale separators reach the SQL.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " * from "
                   + " where (IsDeleted = '0' or IsDeleted is null)"
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search)
                    + " OFFSET " + ((pageNo - 1) * pageSize).ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + " ROWS FETCH NEXT " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + " ROWS ONLY";
        }
        /// <summary>
        /// Uses the same filter as ALL but without paging, limited to EntryID at or below id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                   + " where 1 =1 and (IsDeleted = '0' or IsDeleted is null) "
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID <= "
                 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {

            return "exec " + SysDataSP + " * from "
                   + " where (IsDeleted = '0' or IsDeleted is null) "
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID >= "
                   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// For id 10 this keeps EntryID &lt; 10, excluding the current row. RowNext keeps EntryID
        /// &gt; 10.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                    + " where ( IsDeleted = '0' or IsDeleted is null)"
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                    + Utils.valNull(search) + " and EntryID < "
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                   + " where ( IsDeleted = '0' or IsDeleted is null )"
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID > "
                   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string FolderName { get; set; }
        public bool IsCustomer { get; set; }
        /// <summary>
        /// The list and navigation commands keep rows whose IsDeleted is '0' or NULL.
        /// </summary>
        public bool IsDeleted { get; set; }
        public bool IsEmployee { get; set; }
        public bool IsPublic { get; set; }
        public int? ParentFK { get; set; }
        /// <summary>
        /// Static, so one value is shared by every DownloadFolder and every thread. If it is unset,
        /// the commands start "exec  * from".
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
