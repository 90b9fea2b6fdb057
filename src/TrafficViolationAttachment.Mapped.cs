/*
 * Holds one attachment row of a traffic violation, mapped to tbTrafficViolationAttachment, and
 * builds text and stored-procedure calls from it. ToStringUrlParameters is the only serializer;
 * ToString, ToStringJson and ToStringUrl just apply string replacements to its output. The two
 * navigation properties load their parent rows through DTO queries on first read and cache them in
 * private fields. ToStringUrlParameters reads those parents when withParents is true. The static
 * builders share one process-wide SysDataSP name and differ only in the last paging or
 * row-selection argument.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbTrafficViolationAttachment", Schema = "dbo")]
    public partial class TrafficViolationAttachment
    {
        /// <summary>
        /// Cache behind TrafficViolationTrafficViolationFK. It is set on the first read that finds
        /// a row and is not cleared when TrafficViolationFK is set, so set the key before the first
        /// read.
        /// </summary>
        private TrafficViolation _TrafficViolationTrafficViolationFK;

        /// <summary>
        /// Cache behind TrafficViolationAttachmentTypeAttachmentType, filled the same way from
        /// AttachmentType.
        /// </summary>
        private TrafficViolationAttachmentType _TrafficViolationAttachmentTypeAttachmentType;

        public TrafficViolationAttachment()
        {
        }

        #region Properties

        #region CRUD

        /// <summary>
        /// Identity value assigned by the database; ToStringUrlParameters leaves it out while it is
        /// below 1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Required parent key; a value below 1 makes the navigation property return null and drops
        /// the pair from ToStringUrlParameters.
        /// </summary>
        [Required()]
        [ForeignKey("TrafficViolationTrafficViolationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Traffic Violation")]
        public int TrafficViolationFK { get; set; }


        /// <summary>
        /// Required, up to 250 characters; it is written into the text output as is, with no URL
        /// encoding.
        /// </summary>
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [Required()]
        public string Filename { get; set; }


        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }


        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }


        /// <summary>
        /// Optional attachment-type key; when it is null the type navigation returns null without a
        /// query, and no AttachmentType pair is written.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }


        /// <summary>
        /// Always written by ToStringUrlParameters, as True or False before the callers'
        /// replacements.
        /// </summary>
        [Display(Name = "Deleted?")]

        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field by MVC editors, and always written to the text output.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion

        #region i for file

        /// <summary>
        /// Not read by any of the text or query builders here.
        /// </summary>
        public string Base64Data { get; set; }

        #endregion

        #endregion

        #region Can override in partial class

        public string _ModelName { get { return "ErpASP.NetWebFunctions.TrafficViolationAttachment"; } }

        public string _TableName { get { return "tbTrafficViolationAttachment"; } }

        /// <summary>
        /// Selects from v224_TrafficViolationAttachment, not from the table named by _TableName.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM v224_TrafficViolationAttachment"; } }

        #endregion

        #region Methods

        /// <summary>
        /// Example: with EntryID 5, TrafficViolationFK 7, Filename a.pdf, IsDeleted false and
        /// SysRowVersion 1, ToStringUrlParameters gives
        /// &amp;EntryID=5&amp;TrafficViolationFK=7&amp;Filename=a.pdf&amp;IsDeleted=False&amp;SysRowVersion=1&amp;&amp;
        /// and this returns
        /// EntryID=5TrafficViolationFK=7Filename=a.pdfIsDeleted=falseSysRowVersion=1. The
        /// True/False replacement also changes those words inside field values.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false).Replace("True", "true").Replace("False", "false").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true, so parent strings are nested inline. The order of
        /// replacements matters: existing braces become %7B before each question mark becomes an
        /// opening brace. Each ampersand becomes a comma and a space, so the example above starts
        /// with ", EntryID=5, " and ends with ", , ".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("True", "true").Replace("False", "false").Replace("{", "%7B").Replace("&", ", ").Replace("?", "{");
        }

        /// <summary>
        /// The string starts with an extra ampersand, every present pair ends in one, and another
        /// closes the string. Nulls, empty strings and keys below 1 are left out, while IsDeleted
        /// and SysRowVersion always appear. With withParents true, the two key values are replaced
        /// by the parents' own parameter strings.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Holds TrafficViolationFK so the conditional can test it and print it in one
            // expression.
            int d;
            // EntryID is formatted with the invariant culture, but the dates and other numbers use
            // plain ToString under the current culture, so their text depends on the thread
            // culture.
            return "&" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture) + "&" : "") + ((d = TrafficViolationFK) >= 1 ? ("TrafficViolationFK" + "=" + (!withParents ? d : (object)this.TrafficViolationTrafficViolationFK.ToStringUrlParameters(withParents))) + "&" : "") + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType" + "=" + this.TrafficViolationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "&";
        }

        /// <summary>
        /// Removes every ampersand, so the pairs run together; unlike ToString, it keeps True and
        /// False capitalised.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(withParents: false).Replace("&", "").Replace("&", "").Replace("&", "");
        }

        #endregion


        #region Navigation Properties

        [ForeignKey("TrafficViolationFK")]
        [InverseProperty("TrafficViolationAttachmentTrafficViolationFKs")]
        public virtual TrafficViolation TrafficViolationTrafficViolationFK
        {
            get
            {
                // Returns null for keys below 1; otherwise it queries tbTrafficViolation and keeps
                // the first row. If no row matches, the cache stays null and every read queries
                // again.
                return (TrafficViolationFK < 1) ? null : (_TrafficViolationTrafficViolationFK ?? (_TrafficViolationTrafficViolationFK = DTO.TrafficViolation_X("SELECT * FROM tbTrafficViolation WHERE EntryID = " + TrafficViolationFK.ToString()).FirstOrDefault()));
            }
        }


        [ForeignKey("AttachmentType")]
        [InverseProperty("TrafficViolationAttachmentAttachmentTypes")]
        public virtual TrafficViolationAttachmentType TrafficViolationAttachmentTypeAttachmentType
        {
            get
            {
                // The same lazy load, keyed on AttachmentType; a null key returns null with no
                // query.
                return (!this.AttachmentType.HasValue) ? null : (_TrafficViolationAttachmentTypeAttachmentType ?? (_TrafficViolationAttachmentTypeAttachmentType = DTO.TrafficViolationAttachmentType_X("SELECT * FROM tbTrafficViolationAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault()));
            }
        }

        #endregion
        /// <summary>
        /// Static, so one assignment through the setter changes the procedure for every caller in
        /// the process.
        /// </summary>
        static string _SysDataSP = "[spGetTrafficViolationAttachment]";
        /// <summary>
        /// The getter is private, so only this class's builders can read the name.
        /// </summary>
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXECUTE {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Search={Utils.valNull(search)},@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Search={Utils.valNull(search)},@SelectFirst={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Search={Utils.valNull(search)},@SelectLast={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Search={Utils.valNull(search)},@SelectPrevious={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXECUTE {SysDataSP} @UserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},@Search={Utils.valNull(search)},@SelectNext={id.ToString(CultureInfo.InvariantCulture)}";
        }
    }
}
