/*
 * Describes one attachment row of the tbTelecomMastAttachment table, linked to a telecom mast and
 * an optional attachment type. The static ALL and Row* methods do not query anything; they build
 * "exec" command text for the shared stored-procedure name, prefixed with the current session's
 * user and session IDs. Instances serialise themselves through ToStringUrlParameters, and
 * ToString, ToStringJson and ToStringUrl are marker substitutions over that text. The two
 * navigation properties load their parent rows lazily on first read and cache them on the
 * instance.
 */
using System;
using System.Linq;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    [Table("tbTelecomMastAttachment", Schema = "dbo")]
    public class TelecomMastAttachment {
        public TelecomMastAttachment() {}

        /// <summary>
        /// Static, so one procedure name is shared by every instance and every request in the
        /// process.
        /// </summary>
        private static string sysDataSP = "<SYS-DATA-SP>";

        /// <summary>
        /// Assigning this changes the procedure used by all later ALL and Row* calls, not just the
        /// caller's.
        /// </summary>
        static public string SysDataSP {
            get {
                return sysDataSP;
            }
            set {
                sysDataSP = value;
            }
        }

        static public string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}, @p2={"@Search=" + Utils.valNull(search)}, @p3={"@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @p4={"@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        static public string RowFirst(int id, string search = "") {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}, @p2={"@Search=" + Utils.valNull(search)}, @p3={"@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        static public string RowLast(int id, string search = "") {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}, @p2={"@Search=" + Utils.valNull(search)}, @p3={"@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @p4={"@Action=Last"}";
        }

        static public string RowPrevious(int id, string search = "") {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}, @p2={"@Search=" + Utils.valNull(search)}, @p3={"@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @p4={"@Action=Previous"}";
        }

        static public string RowNext(int id, string search = "") {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}, @p2={"@Search=" + Utils.valNull(search)}, @p3={"@id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @p4={"@Action=Next"}";
        }

        /// <summary>
        /// Identity key assigned by the database, so new instances hold 0 until saved;
        /// ToStringUrlParameters skips values below 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Required link to the parent mast; values below 1 make both the navigation property and
        /// the serialiser treat the link as absent.
        /// </summary>
        [Required]
        [ForeignKey("TelecomMastTelecomMastFK")]
        [Display(Name = "Telecom Mast")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int TelecomMastFK { get; set; }

        [Required]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields use the same dd-MMM-yyyy day-level format as
        /// display.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Hidden in forms but always written by ToStringUrlParameters, unlike the optional
        /// columns.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }


        public string _ModelName {
            get {
                return "TelecomMastAttachment";
            }
        }

        public string _TableName {
            get {
                return "tbTelecomMastAttachment";
            }
        }

        /// <summary>
        /// Command text with the "[with-nolock]" token kept verbatim, the same form the navigation
        /// properties use.
        /// </summary>
        public string _SelectSQL {
            get {
                return "select * from tbTelecomMastAttachment[with-nolock]";
            }
        }

        /// <summary>
        /// Every StartUrlParameters marker becomes an ampersand; with parents off, foreign keys
        /// appear as plain IDs.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters(false).Replace(Constants.StartUrlParameters, Constants.Ampersand).Replace(Constants.StartUrlParameters, Constants.Ampersand).Replace(Constants.StartUrlParameters, Constants.EmptyString);
        }

        /// <summary>
        /// Defaults to withParents true, so parent rows are fetched and nested; parentheses are
        /// swapped for their encoded forms and double quotes become single quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace(Constants.StartUrlParameters, Constants.Ampersand).Replace(Constants.StartUrlParameters, Constants.Ampersand).Replace(Parentheses.Start, ParenthesesHtmlEncode.Start).Replace(Parentheses.End, ParenthesesHtmlEncode.End).Replace(Constants.doubleQuote, Constants.singleQuote);
        }

        /// <summary>
        /// Concatenates "Name=value" pairs, each closed by StartUrlParameters, inside an opening
        /// StartUrlParameters and a closing EndUrlParameters. Null, empty or below-1 values are
        /// omitted; IsDeleted and SysRowVersion are always written. Example, withParents false,
        /// EntryID 0, TelecomMastFK 7, Filename "a.pdf", IsDeleted false, SysRowVersion 3: Start,
        /// "TelecomMastFK=7"+Start, "Filename=a.pdf"+Start, "IsDeleted=False"+Start,
        /// "SysRowVersion=3"+Start, End. With withParents true, the two foreign keys are replaced
        /// by the parent's own serialisation closed by EndUrlParameters.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return Constants.StartUrlParameters + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + Constants.StartUrlParameters) + (TelecomMastFK < 1 ? Constants.EmptyString : !withParents ? "TelecomMastFK=" + TelecomMastFK.ToString() + Constants.StartUrlParameters : "TelecomMastTelecomMastFK=" + TelecomMastTelecomMastFK.ToStringUrlParameters(withParents) + Constants.EndUrlParameters) + (string.IsNullOrEmpty(Filename) ? Constants.EmptyString : "Filename=" + Filename + Constants.StartUrlParameters) + (!FileSize.HasValue ? Constants.EmptyString : "FileSize=" + FileSize.ToString() + Constants.StartUrlParameters) + (string.IsNullOrEmpty(MimeType) ? Constants.EmptyString : "MimeType=" + MimeType + Constants.StartUrlParameters) + (string.IsNullOrEmpty(Notes) ? Constants.EmptyString : "Notes=" + Notes + Constants.StartUrlParameters) + (!AttachmentType.HasValue ? Constants.EmptyString : !withParents ? "AttachmentType=" + AttachmentType.ToString() + Constants.StartUrlParameters : "TelecomMastAttachmentTypeAttachmentType=" + TelecomMastAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + Constants.EndUrlParameters) + (!CreatedBy.HasValue ? Constants.EmptyString : "CreatedBy=" + CreatedBy.ToString() + Constants.StartUrlParameters) + (!CreatedOn.HasValue ? Constants.EmptyString : "CreatedOn=" + CreatedOn.ToString() + Constants.StartUrlParameters) + (!UpdatedBy.HasValue ? Constants.EmptyString : "UpdatedBy=" + UpdatedBy.ToString() + Constants.StartUrlParameters) + (!UpdatedOn.HasValue ? Constants.EmptyString : "UpdatedOn=" + UpdatedOn.ToString() + Constants.StartUrlParameters) + "IsDeleted=" + IsDeleted.ToString() + Constants.StartUrlParameters + "SysRowVersion=" + SysRowVersion.ToString() + Constants.StartUrlParameters + (string.IsNullOrEmpty(SysRef) ? Constants.EmptyString : "SysRef=" + SysRef + Constants.StartUrlParameters) + Constants.EndUrlParameters;
        }

        /// <summary>
        /// Strips both marker kinds entirely, leaving the pairs run together with no separator.
        /// </summary>
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace(Constants.StartUrlParameters, Constants.EmptyString).Replace(Constants.EndUrlParameters, Constants.EmptyString).Replace(Constants.StartUrlParameters, Constants.EmptyString);
        }

        /// <summary>
        /// Returns null without querying when TelecomMastFK is below 1. Otherwise it reads the
        /// first matching tbTelecomMast row once and keeps it. If no row matches, the cache stays
        /// null and the next read queries again. Once loaded, the cached object is returned without
        /// rechecking TelecomMastFK.
        /// </summary>
        [ForeignKey("TelecomMastFK")]
        [InverseProperty("TelecomMastAttachmentTelecomMastFKs")]
        public virtual TelecomMast TelecomMastTelecomMastFK {
            get {
                if (TelecomMastFK < 1) return null;
                if (TelecomMastTelecomMastFK_cache == null) {
                    TelecomMastTelecomMastFK_cache = DTO.TelecomMast_X("select * from tbTelecomMast[with-nolock] where EntryID=" + TelecomMastFK.ToString()).FirstOrDefault();
                }
                return TelecomMastTelecomMastFK_cache;
            }
        }
        /// <summary>
        /// Per-instance cache filled only by the getter above.
        /// </summary>
        private TelecomMast TelecomMastTelecomMastFK_cache = null;

        /// <summary>
        /// Same lazy, cached lookup as the mast property, keyed on the nullable AttachmentType; it
        /// returns null while that value is unset.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("TelecomMastAttachmentAttachmentTypes")]
        public virtual TelecomMastAttachmentType TelecomMastAttachmentTypeAttachmentType {
            get {
                if (!AttachmentType.HasValue) return null;
                if (TelecomMastAttachmentTypeAttachmentType_cache == null) {
                    TelecomMastAttachmentTypeAttachmentType_cache = DTO.TelecomMastAttachmentType_X("select * from tbTelecomMastAttachmentType[with-nolock] where EntryID=" + AttachmentType.ToString()).FirstOrDefault();
                }
                return TelecomMastAttachmentTypeAttachmentType_cache;
            }
        }
        private TelecomMastAttachmentType TelecomMastAttachmentTypeAttachmentType_cache = null;

    }
}
