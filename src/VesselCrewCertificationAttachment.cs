/*
 * Holds one row of tbVesselCrewCertificationAttachment, builds the SQL text that reads such rows,
 * and renders a row as strings. ALL, RowFirst, RowLast, RowPrevious and RowNext only return SELECT
 * text over the row function named by SysDataSP, with the user and session taken from session
 * values; they run nothing themselves. The two navigation properties load the parent certification
 * and the attachment type through DTO on first read and cache them in private fields.
 * ToStringUrlParameters is the single renderer, and ToString, ToStringJson and ToStringUrl only
 * rewrite its output. With parents, it reads the navigation properties, so rendering can query the
 * database.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    [Table("tbVesselCrewCertificationAttachment", Schema = "dbo")]
    public partial class VesselCrewCertificationAttachment // table: tbVesselCrewCertificationAttachment
    {

        /// <summary>
        /// Static, so one value serves every instance and every query builder below. The getter is
        /// private, so outside code can redirect the queries but cannot read the name back.
        /// </summary>
        public static string SysDataSP { private get; set; } = "pgVesselCrewCertificationAttachmentRows";

        /// <summary>
        /// The backing fields are hidden from the debugger's variable views, so inspect the public
        /// properties instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _VesselCrewCertificationFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysGuid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;


        /// <summary>
        /// Cache for the parent certification, filled by the navigation property on the first
        /// successful lookup and not cleared by this class.
        /// </summary>
        private VesselCrewCertification _VesselCrewCertificationVesselCrewCertificationFK;
        /// <summary>
        /// Cache for the attachment type row, filled the same way from AttachmentType.
        /// </summary>
        private VesselCrewCertificationAttachmentType _VesselCrewCertificationAttachmentTypeAttachmentType;



        public VesselCrewCertificationAttachment()
        {
        }





        public string _ModelName { get { return "VesselCrewCertificationAttachment"; } }
        public string _TableName { get { return "tbVesselCrewCertificationAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbVesselCrewCertificationAttachment"; } }
        /// <summary>The columns that CRUD.VesselCrewCertificationAttachment.cs selects from the table, all of them.</summary>
        public const string allFields = "VesselCrewCertificationAttachment.*";

        public override string ToString()
        {
            // Example: EntryID 5, VesselCrewCertificationFK 3, Filename a.pdf, IsDeleted false and
            // SysRowVersion 7 give
            // "?EntryID=5&VesselCrewCertificationFK=3&Filename=a.pdf&IsDeleted=False&SysRowVersion=7&".
            // That becomes
            // "Id=5VesselCrewCertificationFK=3Filename=a.pdfIsDeleted=FalseSysRowVersion=7", with
            // no separator between pairs.
            return ToStringUrlParameters(false).Replace("&", String.Empty).Replace("EntryID=", "Id=").Replace("?", String.Empty);
        }
        public string ToStringJson(bool withParents = true)
        {
            // The EntryID rename must run before "=" turns into " : ", or it would no longer
            // match. Any "?" inside a parent's text also turns into "{ ". Because withParents
            // defaults to true here, this method loads parents.
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("EntryID=", "Id=").Replace("?", "{ ").Replace("=", " : ").Replace($"CreatedBy_User", "UserCreatedBy");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // A field is written as name=value& only when it is set: ints below 1, null nullables
            // and null or empty strings are skipped. IsDeleted and SysRowVersion are always
            // written, and SysGuid never is. CreatedOn and UpdatedOn use the current culture's
            // date format. With withParents, a set key is replaced by the parent's own parameter
            // text, which reads the navigation property and may run a query.
            return "" + "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (VesselCrewCertificationFK < 1 ? "" : withParents ? $"VesselCrewCertificationFK_VesselCrewCertification={VesselCrewCertificationVesselCrewCertificationFK.ToStringUrlParameters(withParents)}&" : $"VesselCrewCertificationFK={VesselCrewCertificationFK}&") +
                (string.IsNullOrEmpty(Filename) ? "" : $"Filename={Filename}&") +
                (!FileSize.HasValue ? "" : $"FileSize={FileSize}&") +
                (string.IsNullOrEmpty(MimeType) ? "" : $"MimeType={MimeType}&") +
                (string.IsNullOrEmpty(Notes) ? "" : $"Notes={Notes}&") +
                (!AttachmentType.HasValue ? "" : withParents ? $"AttachmentType_VesselCrewCertificationAttachmentType={VesselCrewCertificationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}&" : $"AttachmentType={AttachmentType}&") +
                (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&") +
                (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&") +
                (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&") +
                (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&") +
                ("IsDeleted=" + IsDeleted + "&") +
                ("SysRowVersion=" + SysRowVersion + "&") +
                (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&") +
                "";
        }
        public string ToStringUrl()
        {
            // Removes the ? and & markers and every occurrence of the text "null" wherever it
            // appears, leaving the pairs run together.
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "").Replace("null", "");
        }

        [InverseProperty("VesselCrewCertificationAttachmentVesselCrewCertificationFKs")]
        [ForeignKey("VesselCrewCertificationFK")]
        public virtual VesselCrewCertification VesselCrewCertificationVesselCrewCertificationFK
        {
            get
            {
                // A key below 1 means there is no parent, so null is returned and no query runs.
                if (VesselCrewCertificationFK < 1)
                    return null;
                // The parent is loaded once, as long as the lookup finds a row. If FirstOrDefault
                // returns null, the field stays null and the next read queries again.
                if (_VesselCrewCertificationVesselCrewCertificationFK == null)
                    _VesselCrewCertificationVesselCrewCertificationFK = DTO.VesselCrewCertification_X("SELECT * FROM tbVesselCrewCertification WHERE EntryID = " + VesselCrewCertificationFK.ToString()).FirstOrDefault();
                return _VesselCrewCertificationVesselCrewCertificationFK;
            }
        }

        [InverseProperty("VesselCrewCertificationAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual VesselCrewCertificationAttachmentType VesselCrewCertificationAttachmentTypeAttachmentType
        {
            get
            {
                // A null AttachmentType means there is no type row, so null is returned without a
                // query; otherwise the same load-once rule applies.
                if (!AttachmentType.HasValue)
                    return null;
                if (_VesselCrewCertificationAttachmentTypeAttachmentType == null)
                    _VesselCrewCertificationAttachmentTypeAttachmentType = DTO.VesselCrewCertificationAttachmentType_X("SELECT * FROM tbVesselCrewCertificationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                return _VesselCrewCertificationAttachmentTypeAttachmentType;
            }
        }



        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments, in order, are: the user EntryID from the session (-1 when absent),
            // the session id passed through SingleQuotesExceptNull, the search text passed through
            // valNull, the page number and the page size. Invariant culture keeps the numbers as
            // plain digits, so page 2 of size 25 ends the call with "2, 25)".
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, " +
                $"{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
        }

        public static string RowFirst(int id, string search = "")
        {
            // A quoted filter takes the place of the paging arguments; id 42 gives 'EntryID = 42'
            // as the fourth argument. nameof(EntryID) writes the property name into the SQL, so
            // renaming the property changes the column the filter names.
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}')";
        }

        public static string RowLast(int id, string search = "")
        {
            // Like RowFirst, this selects the row whose EntryID equals id.
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}')";
        }

        public static string RowPrevious(int id, string search = "")
        {
            // The filter is a subquery: id 42 gives 'EntryID = (SELECT TOP 1 EntryID FROM
            // tbVesselCrewCertificationAttachment WHERE EntryID < 42)'. The subquery reads the
            // table directly, not through the row function.
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = (SELECT TOP 1 {nameof(EntryID)} FROM tbVesselCrewCertificationAttachment WHERE {nameof(EntryID)} < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})')";
        }

        public static string RowNext(int id, string search = "")
        {
            // Mirrors RowPrevious with > in the subquery, so it picks an EntryID above id.
            return "SELECT * " +
                $"FROM {SysDataSP}(" +
                $"{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")}, " +
                $"{MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))}, " +
                $"{MyCode.Utils.valNull(search)}, " +
                $"'{nameof(EntryID)} = (SELECT TOP 1 {nameof(EntryID)} FROM tbVesselCrewCertificationAttachment WHERE {nameof(EntryID)} > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)})')";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Values below 1 are left out of ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }
        public string Filename { get { return _Filename; } set { _Filename = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        /// <summary>
        /// Values below 1 make the certification navigation property return null without running a
        /// query.
        /// </summary>
        public int VesselCrewCertificationFK { get { return _VesselCrewCertificationFK; } set { _VesselCrewCertificationFK = value; } }

        // Columns of the list that VesselCrewCertification.VesselCrewCertificationAttachmentVesselCrewCertificationFKs reads
        // (VesselCrew_Search-VesselCrewCertification.cs): the display text of the foreign keys, the attachment and whether it is a picture.
        [NotMapped] public string VesselCrewCertificationFkData { get; set; }
        /// <summary>
        /// NotMapped keeps Entity Framework from treating these as table columns, and
        /// ToStringUrlParameters leaves all of them out.
        /// </summary>
        [NotMapped] public string AttachmentTypeFkData { get; set; }
        [NotMapped] public int AttachmentFK { get; set; }
        [NotMapped] public string AttachmentFkData { get; set; }
        [NotMapped] public bool IsPicture { get; set; }
    }
}
