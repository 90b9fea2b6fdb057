using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DeathsAttachment.Mapped.cs
    [Table("tbDeathsAttachment", Schema = "dbo")]
    #endif
    public partial class DeathsAttachment
    {

        /// <summary>
        /// The class-level name of the model; the instance property _ModelName returns the same
        /// text and must be kept in step with it.
        /// </summary>
        private static string ModelName = "DeathsAttachment";
        private Deaths _deathsDeathsFK;
        private DeathsAttachmentType _deathsAttachmentTypeAttachmentType;

        public string _ModelName
        {
            get { return "DeathsAttachment"; }
        }

        public string _TableName
        {
            // This table name matches the one in the Table attribute above, so callers that
            // use _TableName reach tbDeathsAttachment through it.
            get { return "tbDeathsAttachment"; }
        }

        #if REPEAT // built in DeathsAttachment.Mapped.cs
        public string _SelectSQL
        {
            get { return @""; }
        }
        #endif

        // Methods

        #if REPEAT // built in DeathsAttachment.Mapped.cs
        public override string ToString()
        {
            // Rewrites the URL form into loose key/value text: "EntryID=7&Filename=a.pdf&" becomes
            // "EntryID\":\"7Filename\":\"a.pdf". Values holding '=' or '&' are rewritten too,
            // because nothing is escaped.
            return ToStringUrlParameters(false).Replace("=", "\":\"").Replace("&#", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in DeathsAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            // Turns the URL form into JSON-like text by string replacement alone.
            // "?EntryID=7&...&SysRef=&#" becomes "\"EntryID\":\"7\",\"...\",\"SysRef\":\"\"". Any
            // '=', '&' or '?' inside Filename or Notes changes the output shape.
            return ToStringUrlParameters(withParents).Replace("=", "\":\"").Replace("&#", "?").Replace("?", "\"").Replace("&", "\",\"");
        }
        #endif

        /// <summary>
        /// Writes every column as key=value followed by '&amp;', starting with '?' and ending with
        /// "&amp;#". The JSON and plain-text forms depend on that exact framing. A foreign key
        /// below 1 or a null AttachmentType leaves its key out entirely, while other empty values
        /// still emit "Key=". With withParents, a parent is nested in [ ] through its own
        /// ToStringUrlParameters, which triggers its lazy load.
        /// </summary>
        #if REPEAT // built in DeathsAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                    (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") +
                    (DeathsFK < 1 ? "" : (withParents ? "DeathsDeathsFK=[" + DeathsDeathsFK.ToStringUrlParameters(withParents) + "]&" : "DeathsFK=" + DeathsFK.ToString() + "&")) +
                    (string.IsNullOrEmpty(Filename) ? "Filename=&" : "Filename=" + Filename + "&") +
                    (FileSize == null ? "FileSize=&" : "FileSize=" + FileSize.ToString() + "&") +
                    (string.IsNullOrEmpty(MimeType) ? "MimeType=&" : "MimeType=" + MimeType + "&") +
                    (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&") +
                    (AttachmentType == null ? "" : (withParents ? "DeathsAttachmentTypeAttachmentType=[" + DeathsAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]&" : "AttachmentType=" + AttachmentType.ToString() + "&")) +
                    (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                    (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                    (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") +
                    "#";
        }
        #endif

        public string ToStringUrl()
        {
            // Strips only the '?', '#' and '&' separators, so adjacent pairs run together as
            // "EntryID=7DeathsFK=3...".
            return ToStringUrlParameters(false).Replace("?", "").Replace("#", "").Replace("&", "");
        }

        // Parents

        #if REPEAT // built in DeathsAttachment.Mapped.cs
        [ForeignKey("DeathsFK")]
        [InverseProperty("DeathsAttachmentDeathsFKs")]
        public virtual Deaths DeathsDeathsFK
        {
            // Loads the parent on first access and caches it. A key below 1 means no parent.
            // Indexing [0] throws when the query returns no row for the key.
            get {
                if (DeathsFK < 1) return null;
                if (_deathsDeathsFK == null)
                    _deathsDeathsFK = DTO.Deaths_X("SELECT * FROM tbDeaths WHERE EntryID = " + DeathsFK.ToString()).FirstOrDefault();
                return _deathsDeathsFK;
            }
        }
        #endif

        #if REPEAT // built in DeathsAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("DeathsAttachmentAttachmentTypes")]
        public virtual DeathsAttachmentType DeathsAttachmentTypeAttachmentType
        {
            get {
                // A null AttachmentType means no type row. The first read runs a query, later
                // reads use the cached object, and a missing row makes [0] throw.
                if (AttachmentType == null) return null;
                if (_deathsAttachmentTypeAttachmentType == null)
                    _deathsAttachmentTypeAttachmentType = DTO.DeathsAttachmentType_X("SELECT * FROM tbDeathsAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                return _deathsAttachmentTypeAttachmentType;
            }
        }
        #endif

        // Queries

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session ID is appended with no key name after a bare '&'. A missing session
            // value becomes "0", so the string is built even without a signed-in user. PageNo and
            // PageSize use the invariant culture so the digits do not depend on the server's
            // locale.
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) +
                    "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                    "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row-navigation builders differ only in the final key, which tells the data
        /// function which row to return relative to id within the current search.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) +
                    "&RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) +
                    "&RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) +
                    "&RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "?FuncName=" + SysDataSP + "&UserEntryID=" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "&" +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                    "&Search=" + System.Uri.EscapeDataString(ErpWeb.Services.MyCode.Utils.valNull(search)) +
                    "&RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }
    
}
