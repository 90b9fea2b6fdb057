/*
 * Represents one row of dbo.tbDownloadFolderAttachment. The row is tied to its folder by
 * DownloadFolderFK and, optionally, to an attachment type by AttachmentType. Both related rows are
 * loaded lazily by inline queries and cached in private fields. ToStringUrlParameters emits
 * "&_Name=value," segments, which ToString, ToStringUrl and ToStringJson reshape by text
 * replacement. With withParents, it nests the related rows' own parameter strings. The static list
 * and navigation builders use this class's own SysDataSP and the current session's user and
 * session ids.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbDownloadFolderAttachment", Schema = "dbo")]
    public partial class DownloadFolderAttachment
    {
        /// <summary>
        /// Cache for the folder navigation property. Once it holds a row it is kept even if
        /// DownloadFolderFK changes.
        /// </summary>
        private DownloadFolder _DownloadFolderDownloadFolderFK;
        /// <summary>
        /// Cache for the attachment type, kept the same way when AttachmentType changes.
        /// </summary>
        private DownloadFolderAttachmentType _DownloadFolderAttachmentTypeAttachmentType;
        private static string _SysDataSPName = "";

        public string _ModelName { get { return "DownloadFolderAttachment"; } }
        public string _TableName { get { return "[dbo].[tbDownloadFolderAttachment]"; } }
        public string _SelectSQL { get { return ""; } }

        public override string ToString()
        {
            // Query-string form with all commas dropped, for example
            // "?&_EntryID=7&_DownloadFolderFK=3&_Filename=a.pdf&_FileSize=1024...". Commas inside
            // Filename or Notes vanish too.
            return ToStringUrlParameters().Replace("_EntryID=0&", "").Replace(",,", "?").Replace(",", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true, so the folder (with its ancestors) and the attachment
            // type appear nested in braces. Ampersands then become commas and equals signs become
            // colons.
            return ToStringUrlParameters(withParents).Replace("_EntryID=0&", "").Replace(",,", "?").Replace("&", ",")
                .Replace("=", ":").Replace("Model:{", "{");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // DownloadFolderFK is a plain int, so a value below 1 means no folder and the field is
            // omitted, as is a null AttachmentType. Null text and null nullable values print
            // "null" with no trailing comma. With withParents true, each key becomes "{...}"
            // holding the related row's parameters. If that row is missing, the property yields
            // null and the call throws NullReferenceException.
            return "?"
                + (EntryID < 1 ? "" : "&_EntryID=" + EntryID.ToString() + ",")
                + (DownloadFolderFK < 1 ? "" : !withParents ? "&_DownloadFolderFK=" + DownloadFolderFK.ToString() + ","
                : "&_DownloadFolderFK={" + DownloadFolderDownloadFolderFK.ToStringUrlParameters(withParents) + "}")
                + (string.IsNullOrEmpty(Filename) ? "&_Filename=null" : "&_Filename=" + Filename + ",")
                + (!FileSize.HasValue ? "&_FileSize=null" : "&_FileSize=" + FileSize.ToString() + ",")
                + (string.IsNullOrEmpty(MimeType) ? "&_MimeType=null" : "&_MimeType=" + MimeType + ",")
                + (!AttachmentType.HasValue ? "" : !withParents ? "&_AttachmentType=" + AttachmentType.ToString() + ","
                : "&_AttachmentType={" + DownloadFolderAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}")
                + (string.IsNullOrEmpty(Notes) ? "&_Notes=null" : "&_Notes=" + Notes + ",")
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
            // Removes the "?" and all commas so the segments can be appended to an existing URL.
            return ToStringUrlParameters().Replace("?", "").Replace(",", "");
        }

        [InverseProperty("DownloadFolderAttachmentDownloadFolderFKs")]
        [ForeignKey("DownloadFolderFK")]
        public virtual DownloadFolder DownloadFolderDownloadFolderFK
        {
            get
            {
                // The default of 0 counts as unlinked, so no query runs.
                if (DownloadFolderFK < 1)
                    return null;
                // The folder is cached only on a hit. A missing row leaves the field null, so the
                // next read queries tbDownloadFolder again.
                return _DownloadFolderDownloadFolderFK ?? (_DownloadFolderDownloadFolderFK = DTO.DownloadFolder_X("SELECT * FROM tbDownloadFolder WHERE EntryID = " + DownloadFolderFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("DownloadFolderAttachmentAttachmentTypes")]
        public virtual DownloadFolderAttachmentType DownloadFolderAttachmentTypeAttachmentType
        {
            get
            {
                // A null AttachmentType means untyped, so no query runs.
                if (!AttachmentType.HasValue)
                    return null;
                // Uses the same hit-only caching, against tbDownloadFolderAttachmentType.
                return _DownloadFolderAttachmentTypeAttachmentType ?? (_DownloadFolderAttachmentTypeAttachmentType = DTO.DownloadFolderAttachmentType_X("SELECT * FROM tbDownloadFolderAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Paged list excluding soft-deleted rows and checking dbo.fnHasEntryAccessed for the
        /// session user. pageNo 2 with pageSize 10 gives "OFFSET 10 ROWS FETCH NEXT 10 ROWS ONLY".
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
        /// Keeps accessible, non-deleted rows with EntryID &lt;= id. The other Row methods change
        /// only this comparison.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                   + " where 1 =1 and (IsDeleted = '0' or IsDeleted is null) "
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID <= "
                 + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The comparison is &gt;=, so the row at id itself still matches.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {

            return "exec " + SysDataSP + " * from "
                   + " where (IsDeleted = '0' or IsDeleted is null) "
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID >= "
                   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Strictly below id: id 7 keeps EntryID 6 and lower.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                    + " where ( IsDeleted = '0' or IsDeleted is null)"
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                    + Utils.valNull(search) + " and EntryID < "
                    + id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        /// <summary>
        /// Strictly above id: id 7 keeps EntryID 8 and higher.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " * from "
                   + " where ( IsDeleted = '0' or IsDeleted is null )"
                    + " and 1 = case when dbo.fnHasEntryAccessed(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', 'SalesInvoice', EntryID, 'SELECT') = 1 then 1 else 0 end"
                   + Utils.valNull(search) + " and EntryID > "
                   + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DownloadFolderFK { get; set; }
        public int EntryID { get; set; }
        public int? FileSize { get; set; }
        public string Filename { get; set; }
        public bool IsDeleted { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Static and shared across all instances, but separate from DownloadFolder.SysDataSP, so
        /// each must be set.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

}
