/*
 * Maps one attachment row of a public event permit to the tbPublicEventPermitAttachment table and
 * carries the validation and display metadata used by MVC forms. Besides the column properties,
 * the entity can flatten itself into query-string, JSON-like and compact text forms. It loads its
 * permit and attachment-type parents lazily, running a SELECT through DTO on first read and
 * caching the row in private fields. Static methods build exec statements for a stored procedure,
 * sysData by default, that pass the session's user and session IDs, a where clause and either
 * paging or row-navigation arguments. A companion search class holds _1/_2 field pairs and builds
 * a similar exec statement from only the fields that are set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.Models;

namespace PriraBex.Services.Models
{
    /// <summary>
    /// Each instance holds the column values plus two private parent caches, and no parent row is
    /// read until one of the navigation properties is accessed.
    /// </summary>
    [Table("tbPublicEventPermitAttachment", Schema = "dbo")]
    public class PublicEventPermitAttachment
    {
        /// <summary>
        /// Filled on the first read of PublicEventPermitPublicEventPermitFK and not cleared when
        /// PublicEventPermitFK changes, so a later read still returns the first loaded permit.
        /// </summary>
        private PublicEventPermit _PublicEventPermitPublicEventPermitFK;
        /// <summary>
        /// Filled on the first read of PublicEventPermitAttachmentTypeAttachmentType; if the lookup
        /// finds no row it stays null, so the next read runs the query again.
        /// </summary>
        private PublicEventPermitAttachmentType _PublicEventPermitAttachmentTypeAttachmentType;

        public PublicEventPermitAttachment()
        {
        }

        #region Database Fields

        /// <summary>
        /// EntryID [PrimaryKey] [Identity]
        /// Type: int
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key()]
        public int EntryID { get; set; }

        /// <summary>
        /// PublicEventPermitFK [Required] [ForeignKey("PublicEventPermit")] [Identifier]
        /// Type: int
        /// </summary>
        [Display(Name = "Public Event Permit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required()]
        [ForeignKey("PublicEventPermitPublicEventPermitFK")]
        public int PublicEventPermitFK { get; set; }

        /// <summary>
        /// Filename [Required]
        /// Type: string(250)
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250), DataType(DataType.MultilineText)]
        [Required()]
        public string Filename { get; set; }

        /// <summary>
        /// FileSize [Nullable]
        /// Type: int?
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        /// <summary>
        /// MimeType [Nullable]
        /// Type: string(150)
        /// </summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        /// <summary>
        /// Notes
        /// Type: varchar(150)
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }

        /// <summary>
        /// AttachmentType
        /// Type: int
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        /// <summary>
        /// CreatedBy
        /// Type: int(10)
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn
        /// Type: datetime
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?     CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy
        /// Type: int(10)
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int?     UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn
        /// Type: datetime
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime?     UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted [Required]
        /// Type: bit
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion
        /// Type: timestamp
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// SysRef [Nullable]
        /// Type: string(150)
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion Database Fields

        /// <summary>
        /// Has no display or validation attributes and is left out of ToStringUrlParameters, so
        /// none of the string forms below carry file content.
        /// </summary>
        public string Base64Data { get; set; }

        #region Public Properties

        /// <summary>
        /// Fixed model and table names returned as plain strings, independent of any instance
        /// state.
        /// </summary>
        public string _ModelName { get { return "PublicEventPermitAttachment"; } }
        public string _TableName { get { return "tbPublicEventPermitAttachment"; } }
        /// <summary>
        /// Reads from the view viPublicEventPermitAttachment rather than the table and ends with a
        /// space, so text appended directly stays separated from the view name.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM viPublicEventPermitAttachment "; } }
        #endregion

        #region Generation Methods .cs

        /// <summary>
        /// Outputs the field values as a single string
        /// </summary>
        public override string ToString()
        {
            // Uses the parent-free parameter form, swaps each apostrophe for a fixed marker, turns
            // literal "undefined" into "null" and deletes every '&'; e.g. EntryID 5, IsDeleted
            // false and SysRowVersion 0 give "?EntryID=5IsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters().Replace(@"'", @"O[]^O").Replace(@"undefined", @"null")
                                .Replace("&", "");
        }
        /// <summary>
        /// Unlike ToString, withParents defaults to true here, so by default each set foreign key
        /// pulls its parent row from the database and nests that parent's text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Replaces '?' with '{', '&' with ',' and '=' with ':'. These replacements also hit
            // any such characters inside field values and nested parents, so
            // "?EntryID=5&IsDeleted=False&" becomes "{EntryID:5,IsDeleted:False," with the
            // trailing comma kept and no closing brace added here.
            return ToStringUrlParameters(withParents).Replace(@"'", @"O[]^O").Replace(@"undefined", @"null")
                                .Replace("?", @"{").Replace("&", @",").Replace("=", ":");
        }
        /// <summary>
        /// Builds "?" followed by name=value&amp; for every field that has a value. The int keys
        /// are skipped when below 1, nullable fields are skipped when they have no value, and
        /// strings are skipped when null or empty. IsDeleted and SysRowVersion are always written.
        /// Values are not URL-encoded, and dates use the current culture's default format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // With withParents true, a foreign key segment holds the parent's own
            // ToStringUrlParameters(true) text, which triggers the lazy database load. The
            // attachment-type key also changes from AttachmentType to
            // PublicEventPermitAttachmentTypeAttachmentType.
            return "?" +
                                 (EntryID < 1 ? "" : ("EntryID=" + EntryID.ToString() +"&")) +
                                 (PublicEventPermitFK < 1 ? "" : (withParents ? "PublicEventPermitFK=" + PublicEventPermitPublicEventPermitFK.ToStringUrlParameters(withParents) + "&" : "PublicEventPermitFK=" + PublicEventPermitFK.ToString() +"&")) +
                                 (String.IsNullOrEmpty(Filename) ? "" : ("Filename=" + Filename +"&")) +
                                 (!FileSize.HasValue ? "" : ("FileSize=" + FileSize.ToString() +"&")) +
                                 (String.IsNullOrEmpty(MimeType) ? "" : ("MimeType=" + MimeType +"&")) +
                                 (String.IsNullOrEmpty(Notes) ? "" : ("Notes=" + Notes +"&")) +
                                 (!AttachmentType.HasValue ? "" : (withParents ? "PublicEventPermitAttachmentTypeAttachmentType=" + PublicEventPermitAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() +"&")) +
                                 (!CreatedBy.HasValue ? "" : ("CreatedBy=" + CreatedBy.ToString() +"&")) +
                                 (!CreatedOn.HasValue ? "" : ("CreatedOn=" + CreatedOn.ToString() +"&")) +
                                 (!UpdatedBy.HasValue ? "" : ("UpdatedBy=" + UpdatedBy.ToString() +"&")) +
                                 (!UpdatedOn.HasValue ? "" : ("UpdatedOn=" + UpdatedOn.ToString() +"&")) +
                                 ("IsDeleted=" + IsDeleted.ToString() +"&") +
                                 ("SysRowVersion=" + SysRowVersion.ToString() +"&") +
                                 (String.IsNullOrEmpty(SysRef) ? "" : ("SysRef=" + SysRef +"&")) +
                                 ("");
        }

        /// <summary>
        /// Deletes every '?' and '&amp;', including any inside values, so
        /// "?EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;" becomes
        /// "EntryID=5IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return
                             ToStringUrlParameters().Replace("?", "")
                                .Replace("&", "")
                                ;
        }

        /// <summary> 
        /// Foreign Key To: [PublicEventPermitPublicEventPermitFK]
        /// </summary>
        [ForeignKey("PublicEventPermitFK")]
        [InverseProperty("PublicEventPermitAttachmentPublicEventPermitFKs")]
        public virtual PublicEventPermit PublicEventPermitPublicEventPermitFK
        {
            // Read-only, so the link to the permit can only be changed through
            // PublicEventPermitFK.
            get {
                 // A key below 1 returns null without a query. Otherwise the cached permit is
                 // returned, or the SELECT by EntryID is passed to DTO.PublicEventPermit_X and its
                 // first result is stored in the cache.
                 return PublicEventPermitFK < 1 ? null : _PublicEventPermitPublicEventPermitFK ?? (_PublicEventPermitPublicEventPermitFK = DTO.PublicEventPermit_X("SELECT * FROM tbPublicEventPermit WHERE EntryID = " + PublicEventPermitFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary> 
        /// Foreign Key To: [PublicEventPermitAttachmentTypeAttachmentType]
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("PublicEventPermitAttachmentAttachmentTypes")]
        public virtual PublicEventPermitAttachmentType PublicEventPermitAttachmentTypeAttachmentType
        {
            get {
                 // Checks only HasValue, so an AttachmentType of 0 still issues the lookup, unlike
                 // the permit key, which is skipped below 1.
                 return !AttachmentType.HasValue ? null : _PublicEventPermitAttachmentTypeAttachmentType ?? (_PublicEventPermitAttachmentTypeAttachmentType = DTO.PublicEventPermitAttachmentType_X("SELECT * FROM tbPublicEventPermitAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
            }
        }

        #endregion Generation Methods .cs

        #region Sql Methods

        /// <summary>
        /// Static, so one value is shared by every instance and request in the process, and setting
        /// SysDataSP changes the procedure for all later calls to ALL and the Row methods.
        /// </summary>
        private static string sysDataSP = "sysData";
        public static string SysDataSP
        {
            // The private getter lets outside code replace the procedure name but not read it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Only returns the statement text; nothing is executed here.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
              // UserID is inserted unquoted from the session with "0" as fallback, SessionID goes
              // through Utils.SingleQuotesExceptNull, and the search text goes through
              // Utils.valNull. Page values use the invariant culture, so the defaults end the text
              // with ", @PageNumber=1, @PageSize=25".
              return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                       ", @WhereClause=" + Utils.valNull(search) +
                                                       ", @PageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                                                       ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
        public static string RowFirst(int id, string search = "")
        {
              return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                       ", @WhereClause=" + Utils.valNull(search) +
                                                       ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
        public static string RowLast(int id, string search = "")
        {
              return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                       ", @WhereClause=" + Utils.valNull(search) +
                                                       ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
        public static string RowPrevious(int id, string search = "")
        {
              return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                       ", @WhereClause=" + Utils.valNull(search) +
                                                       ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
        public static string RowNext(int id, string search = "")
        {
              return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                       ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                       ", @WhereClause=" + Utils.valNull(search) +
                                                       ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
                }

#endregion Sql Methods
    }

    /// <summary>
    /// The Bind exclusion stops MVC model binding from filling SysDataSP from request data, so the
    /// procedure name can only be set in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PublicEventPermitAttachment_Search
    {
        public PublicEventPermitAttachment_Search()
        {
        }

        #region Search Fields

        /// <summary>
        /// EntryID
        /// Type: int
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// PublicEventPermitFK
        /// Type: int
        /// </summary>
        [Display(Name = "PublicEventPermitFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PublicEventPermitFK_1 { get; set; }

        /// <summary>
        /// Filename
        /// Type: string(250)
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        /// <summary>
        /// FileSize
        /// Type: int
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// MimeType
        /// Type: string(150)
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Notes
        /// Type: varchar(150)
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// AttachmentType
        /// Type: int
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// EntryID
        /// Type: int
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// PublicEventPermitFK
        /// Type: int
        /// </summary>
        [Display(Name = "PublicEventPermitFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PublicEventPermitFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PublicEventPermitFK_2 { get; set; }

        /// <summary>
        /// Filename
        /// Type: string(250)
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// FileSize
        /// Type: int
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        /// <summary>
        /// MimeType
        /// Type: string(150)
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        /// <summary>
        /// Notes
        /// Type: varchar(150)
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// AttachmentType
        /// Type: int
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        #endregion Search Fields

        /// <summary>
        /// An instance field here, unlike the entity's static one, so changing it affects only this
        /// search object.
        /// </summary>
        private string sysDataSP = "sysData";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Adds a named argument only for fields that are set, in the order EntryID pair,
        /// PublicEventPermitFK pair, Filename_1, FileSize pair, MimeType_1, Notes_1, then
        /// AttachmentType pair. Numbers go through Utils.valNull with true and strings with false.
        /// A string is sent whenever it is not null, even when empty. Filename_2, MimeType_2 and
        /// Notes_2 are not passed.
        /// </summary>
        public string Search()
        {
            // With only EntryID_1 and EntryID_2 set, just @EntryID_1 and @EntryID_2 follow the
            // user and session arguments.
            return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                                                     ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                                                     (EntryID_1.HasValue ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
                                                     (EntryID_2.HasValue ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
                                                     (PublicEventPermitFK_1.HasValue ? (", @PublicEventPermitFK_1=" + Utils.valNull(PublicEventPermitFK_1.ToString(), true)) : "") +
                                                     (PublicEventPermitFK_2.HasValue ? (", @PublicEventPermitFK_2=" + Utils.valNull(PublicEventPermitFK_2.ToString(), true)) : "") +
                                                     (Filename_1 == null ? "" : (", @Filename_1=" + Utils.valNull(Filename_1, false))) +
                                                     (FileSize_1.HasValue ? (", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) : "") +
                                                     (FileSize_2.HasValue ? (", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) : "") +
                                                     (MimeType_1 == null ? "" : (", @MimeType_1=" + Utils.valNull(MimeType_1, false))) +
                                                     (Notes_1 == null ? "" : (", @Notes_1=" + Utils.valNull(Notes_1, false))) +
                                                     (AttachmentType_1.HasValue ? (", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) : "") +
                                                     (AttachmentType_2.HasValue ? (", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) : "") +
                                                     "";
        }
    }
}
