/*
 * Maps one attachment row of a nuisance complaint, stored in
 * tbEnvironmentalNuisanceComplaintAttachment, and turns it into text. ToStringUrlParameters builds
 * a "key=value&" list, and ToString, ToStringJson and ToStringUrl each reshape that list with
 * string replacements. Two getters load the parent complaint and the attachment type through DTO
 * queries on first read and cache them in private fields; ToStringUrlParameters reads them only
 * when withParents is true. The static ALL and Row* helpers and the _Search class build filter
 * text from the static SysDataSP, the session's user and session ids and the given criteria.
 */
using System.Linq;
using System;
using System.Globalization;
using System.Runtime;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// 處理批次附檔的class。
    /// EntryID (Primary key)
    /// EnvironmentalNuisanceComplaintFK:  
    /// Filename: 
    /// FileSize: 
    /// MimeType: 
    /// Notes: 
    /// AttachmentType: 
    /// CreatedBy:  
    /// CreatedOn:  
    /// UpdatedBy:  
    /// UpdatedOn:  
    /// IsDeleted:  
    /// SysRowVersion:  
    /// SysRef: 
    /// </summary>
    [Table("tbEnvironmentalNuisanceComplaintAttachment", Schema = "dbo")]
    public partial class EnvironmentalNuisanceComplaintAttachment
    {
        /// <summary>
        /// EntryID (Primary key), public @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private int _entryID;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _environmentalNuisanceComplaintFK;

        /// <summary>
        ///  @store in database: nvarchar(50)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _filename;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _fileSize;

        /// <summary>
        ///  @store in database: nvarchar(250)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _mimeType;

        /// <summary>
        ///  @store in database: nvarchar(50)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]private string _notes;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _attachmentType;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;

        /// <summary>
        ///  @store in database: datetime
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;

        /// <summary>
        ///  @store in database: int
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;

        /// <summary>
        ///  @store in database: datetime
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;

        /// <summary>
        ///  @store in database: bool
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;

        /// <summary>
        ///  @store in database: decimal(20,0)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;

        /// <summary>
        ///  @store in database: nvarchar(50)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;

        /// <summary>
        ///  @store in database: nvarchar(20)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysTag;

        // @source https://stackoverflow.com/questions/6337824/entity-framework-code-first-foreign-key-in-separate-namespace
        private EnvironmentalNuisanceComplaint _environmentalNuisanceComplaint;
        /// <summary>
        /// Cache for the attachment-type getter; it stays null until that getter finds a row.
        /// </summary>
        private EnvironmentalNuisanceComplaintAttachmentType _environmentalNuisanceComplaintAttachmentType;

        // Internal data, always assign static
        private static string _className = typeof(EnvironmentalNuisanceComplaintAttachment).FullName;
        // Internal data, always assign static
        public string _ModelName => "EnvironmentalNuisanceComplaintAttachment";
        // Internal data, always assign static
        public string _TableName => "tbEnvironmentalNuisanceComplaintAttachment";
        // Internal data, always assign static
        public string _SelectSQL => SELECT_SQL;
        /// <summary>
        /// Unfiltered select over the whole table; instances expose it through _SelectSQL.
        /// </summary>
        private const string SELECT_SQL = "SELECT * FROM tbEnvironmentalNuisanceComplaintAttachment";

        /// <summary>
        /// Flattens the parameter list into a comma-separated line without "=" signs. Example,
        /// leaving aside whatever Sm_GetEmptyString adds: EntryID 7 and Filename "a.pdf" give
        /// "entryID=7&amp;Filename=a.pdf&amp;isDeleted=False&amp;sysRowVersion=0&amp;", which
        /// becomes "7,Filenamea.pdf,isDeletedFalse,sysRowVersion0,".
        /// </summary>
        public override string ToString()
        {
            // "entryID=" is removed before the general "=" removal, so the key value appears bare
            // instead of as "entryID7". Any "&" or "=" inside a value, such as in Filename or
            // Notes, is rewritten too.
            return ToStringUrlParameters(false)
                .Replace("&", ",")
                .Replace("entryID=", "")
                .Replace("=", "")
            ;
        }

        /// <summary>
        /// withParents defaults to true here, so the FK and attachment-type entries are replaced by
        /// the parents' own parameter lists. This reads both parent getters and can run database
        /// queries.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Every "&", including those in the nested parent text, becomes a comma, and "=" is
            // kept. Double quotes, line feeds and carriage returns are escaped with a backslash so
            // the text can sit inside a quoted string.
            return ToStringUrlParameters(withParents)
                .Replace("&", ",")
                .Replace("entryID=", "")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n")
                .Replace("\r", "\\r");
        }

        /// <summary>
        /// Emits one "name=value&amp;" pair per set field, in a fixed order. A zero or negative
        /// EntryID, a null value or an empty string is replaced by Sm_GetEmptyString for its type.
        /// A missing FK or attachment type is simply left out. IsDeleted and SysRowVersion are
        /// always written.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Nullable DateTime values are formatted with the current culture's ToString, so the
            // dates depend on the server's culture settings. Booleans appear as "True" or "False".
            return ""
                + (EntryID >= 1 ? "entryID=" + EntryID.ToString() + "&" : Sm_GetEmptyString("Int32"))
                + (EnvironmentalNuisanceComplaintFK < 1 ? "" : withParents ? "EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK=" + EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK.ToStringUrlParameters(withParents) + "&" : "EnvironmentalNuisanceComplaintFK=" + EnvironmentalNuisanceComplaintFK.ToString() + "&")
                + (string.IsNullOrEmpty(Filename) ? Sm_GetEmptyString("String") : "Filename=" + Filename + "&")
                + (FileSize == null ? Sm_GetEmptyString("Int32") : "FileSize=" + FileSize.ToString() + "&")
                + (string.IsNullOrEmpty(MimeType) ? Sm_GetEmptyString("String") : "MimeType=" + MimeType + "&")
                + (string.IsNullOrEmpty(Notes) ? Sm_GetEmptyString("String") : "Notes=" + Notes + "&")
                + (AttachmentType == null ? "" : withParents ? "EnvironmentalNuisanceComplaintAttachmentTypeAttachmentType=" + EnvironmentalNuisanceComplaintAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
                + (CreatedBy == null ? Sm_GetEmptyString("Int32") : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? Sm_GetEmptyString("DateTime") : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? Sm_GetEmptyString("Int32") : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? Sm_GetEmptyString("DateTime") : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "isDeleted=" + (IsDeleted.ToString()) + "&"
                + "sysRowVersion=" + (SysRowVersion.ToString()) + "&"
                + (string.IsNullOrEmpty(SysRef) ? Sm_GetEmptyString("String") : "SysRef=" + SysRef + "&")
                + "";
        }

        /// <summary>
        /// Strips the "entryID=" prefix, the Int32 empty marker and every "&amp;" from the
        /// non-parent list, but keeps "=". For example, "entryID=7&amp;Filename=a.pdf&amp;" becomes
        /// "7Filename=a.pdf".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("entryID=", "")
                .Replace(Sm_GetEmptyString("Int32"), "")
                .Replace("&", "")
            ;
        }

        // used by DTO IoC for FK reference
        // @source https://stackoverflow.com/questions/6337824/entity-framework-code-first-foreign-key-in-separate-namespace
        // @source http://msdn.microsoft.com/en-us/data/jj713564.aspx
        [InverseProperty("EnvironmentalNuisanceComplaintAttachmentEnvironmentalNuisanceComplaintFKs")]
        [ForeignKey("EnvironmentalNuisanceComplaintFK")]
        // @note 如此可以確保沒有reference error
        public virtual EnvironmentalNuisanceComplaint EnvironmentalNuisanceComplaintEnvironmentalNuisanceComplaintFK
        {
            // Returns null whenever the FK is below 1, and makes no query in that case.
            get
            {
                // The first read with a valid FK queries the complaint by EntryID, and
                // FirstOrDefault yields null if no row matches. A null result is not cached, so
                // later reads query again. Once an object is found, it is returned on every later
                // read while the FK stays at 1 or above.
                return (EnvironmentalNuisanceComplaintFK >= 1 ? _environmentalNuisanceComplaint ??
                    (_environmentalNuisanceComplaint = DTO.EnvironmentalNuisanceComplaint_X(
                    "SELECT * FROM tbEnvironmentalNuisanceComplaint WHERE tbEnvironmentalNuisanceComplaint.EntryID = " + EnvironmentalNuisanceComplaintFK.ToString()).FirstOrDefault())
                     : null);
            }
        }

        // used by DTO IoC for FK reference
        // @source https://stackoverflow.com/questions/6337824/entity-framework-code-first-foreign-key-in-separate-namespace
        // @source http://msdn.microsoft.com/en-us/data/jj713564.aspx
        [InverseProperty("EnvironmentalNuisanceComplaintAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        // @note 如此可以確保沒有reference error
        public virtual EnvironmentalNuisanceComplaintAttachmentType EnvironmentalNuisanceComplaintAttachmentTypeAttachmentType
        {
            // The guard here is only AttachmentType != null, so 0 or a negative value still
            // triggers a lookup.
            get
            {
                // Works like the complaint getter. The first non-null lookup result is cached in
                // _environmentalNuisanceComplaintAttachmentType, and an empty result leaves the
                // field null so the next read queries again.
                return (AttachmentType != null ? _environmentalNuisanceComplaintAttachmentType ??
                    (_environmentalNuisanceComplaintAttachmentType = DTO.EnvironmentalNuisanceComplaintAttachmentType_X(
                    "SELECT * FROM tbEnvironmentalNuisanceComplaintAttachmentType WHERE tbEnvironmentalNuisanceComplaintAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault())
                     : null);
            }
        }

        /// <summary>
        /// Builds the paged-list filter text. Paging defaults to page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The text starts with "WHERE pkEntryID=", then SysDataSP, then the session's user id
            // and session id in quotes. The search string is passed through Utils.valNull, and the
            // page values are formatted with the invariant culture so server culture settings
            // cannot change them. The session values are read on each call.
            var ret = "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkPageNumber=" + pageNo.ToString(CultureInfo.InvariantCulture) + " AND pkPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);

            return ret;
        }
        /// <summary>
        /// Same prefix as ALL, ending with pkFindFirstRowID carrying the given id instead of paging
        /// values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindFirstRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as ALL, ending with pkFindLastRowID carrying the given id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindLastRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as ALL, ending with pkFindPreviousRowID; the id is the row to step back
        /// from.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindPreviousRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Same prefix as ALL, ending with pkFindNextRowID; the id is the row to step forward from.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "' AND pkSearchString = " + Utils.valNull(search) + " AND pkFindNextRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Null means no attachment type, and both the parameter list and the type getter then skip
        /// it. Changing this value does not clear an already cached type.
        /// </summary>
        public int? AttachmentType { get { return _attachmentType; } set { _attachmentType = value; } }
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        /// <summary>
        /// Values below 1 count as "no key": the parameter list then omits the entryID pair.
        /// </summary>
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        /// <summary>
        /// Values below 1 mean no parent complaint. The complaint getter then returns null, and the
        /// parameter list omits this entry.
        /// </summary>
        public int EnvironmentalNuisanceComplaintFK { get { return _environmentalNuisanceComplaintFK; } set { _environmentalNuisanceComplaintFK = value; } }
        public int? FileSize { get { return _fileSize; } set { _fileSize = value; } }
        public string Filename { get { return _filename; } set { _filename = value; } }
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        public string MimeType { get { return _mimeType; } set { _mimeType = value; } }
        public string Notes { get { return _notes; } set { _notes = value; } }
        /// <summary>
        /// This property and the next two are static, so one value is shared by every instance and
        /// every caller.
        /// </summary>
        public static int SelectByEntryID { get; set; }
        public static string SelectByNumber { get; set; }
        /// <summary>
        /// Read by ALL and every Row* helper, so whatever is assigned here appears in all of their
        /// output.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
    }

    /// <summary>
    /// Internal using for row Search purpose, All Strings will be processed as Partial Search. No p&#38;p checking, so it's very fast.
    /// EntryID: 
    /// EntryID: 
    /// EnvironmentalNuisanceComplaintFK: 
    /// EnvironmentalNuisanceComplaintFK: 
    /// Filename: 
    /// FileSize: 
    /// FileSize: 
    /// MimeType: 
    /// Notes: 
    /// AttachmentType: 
    /// AttachmentType: 
    /// </summary>
    public partial class EnvironmentalNuisanceComplaintAttachment_Search
    {
        /// <summary>
        /// First set of criteria; each one that is non-null adds its own AND clause in Search.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _environmentalNuisanceComplaintFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _filename1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _fileSize1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _mimeType1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _attachmentType1;
        /// <summary>
        /// Second set of criteria. When both an _1 and an _2 value are given for the same column,
        /// Search emits two clauses joined by AND, so both must hold.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _entryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _environmentalNuisanceComplaintFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _filename2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _fileSize2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _mimeType2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _notes2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _attachmentType2;

        // Internal data, always assigned static
        private string _className = typeof(EnvironmentalNuisanceComplaintAttachment).FullName;
        /// <summary>
        /// Every criterion starts null, so a fresh instance's Search yields only the session
        /// prefix.
        /// </summary>
        public EnvironmentalNuisanceComplaintAttachment_Search(){ }

        /// <summary>
        /// Appends one clause per set criterion after the same session prefix used by ALL. Numbers
        /// go through Utils.valNull with true and strings with false. The complaint FK is matched
        /// with "like" against ListEnvironmentalNuisanceComplaint instead of with "=".
        /// </summary>
        public string Search()
        {
            // String criteria are tested only for null, so an empty string still adds a clause.
            // Example: with EntryID_1 = 5 and nothing else set, the result is the session prefix
            // followed by " AND pkEntryID=" + Utils.valNull("5", true).
            return ""
                + "WHERE pkEntryID=" +
                SysDataSP + "WHERE pkEntryID"
                    + " = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "' AND pkSessionID"
                    + " = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + (!EntryID_1.HasValue ? "" :
                    " AND pkEntryID=" + Utils.valNull(EntryID_1.ToString(), true))

                + (!EntryID_2.HasValue ? "" :
                    " AND pkEntryID=" + Utils.valNull(EntryID_2.ToString(), true))

                + (!EnvironmentalNuisanceComplaintFK_1.HasValue ? "" :
                    " AND ListEnvironmentalNuisanceComplaint like " + Utils.valNull(EnvironmentalNuisanceComplaintFK_1.ToString(), true))

                + (!EnvironmentalNuisanceComplaintFK_2.HasValue ? "" :
                    " AND ListEnvironmentalNuisanceComplaint like " + Utils.valNull(EnvironmentalNuisanceComplaintFK_2.ToString(), true))

                 + (Filename_1 == null ? "" :
                    " AND pkFilename=" + Utils.valNull(Filename_1, false))

                + (!FileSize_1.HasValue ? "" :
                    " AND pkFileSize=" + Utils.valNull(FileSize_1.ToString(), true))

                + (!FileSize_2.HasValue ? "" :
                    " AND pkFileSize=" + Utils.valNull(FileSize_2.ToString(), true))

                 + (MimeType_1 == null ? "" :
                    " AND pkMimeType=" + Utils.valNull(MimeType_1, false))

                 + (Notes_1 == null ? "" :
                    " AND pkNotes=" + Utils.valNull(Notes_1, false))

                + (!AttachmentType_1.HasValue ? "" :
                    " AND pkAttachmentType=" + Utils.valNull(AttachmentType_1.ToString(), true))

                + (!AttachmentType_2.HasValue ? "" :
                    " AND pkAttachmentType=" + Utils.valNull(AttachmentType_2.ToString(), true))

            ;
        }
    }
}
