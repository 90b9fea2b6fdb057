/*
 * Describes one attachment row linked to a detained-suspect record, with validation and display
 * metadata on each column. It also builds text forms of the row and static command strings for
 * paging and row navigation. DetainedSuspectFK and AttachmentType drive two lazily fetched parent
 * objects. ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and only
 * post-process its output. DetainedSuspectAttachment_Search collects optional range filters and
 * turns the non-null ones into one command string, using the same prefix as the static paging
 * methods.
 */
using System.Linq;
using A;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Mapped to the dbo table named here; EntryID is the identity key and DetainedSuspectFK links
    /// to the parent suspect through the navigation property below.
    /// </summary>
    [Table("tbDetainedSuspectAttachment", Schema = "dbo")]
    public class DetainedSuspectAttachment
    {
        public DetainedSuspectAttachment() { }
	    
        /// <summary>
        /// Static, so one value is shared by every instance and every caller; ALL and the Row*
        /// methods read it on each call.
        /// </summary>
        private static string _sysDataSP = OTWB.B(845283);
        /// <summary>
        /// Caches for the two parent lookups; a null cache means "not fetched yet", so a fetch that
        /// finds nothing is retried on the next read.
        /// </summary>
        private DetainedSuspect _DetainedSuspectDetainedSuspectFK;
        private DetainedSuspectAttachmentType _DetainedSuspectAttachmentTypeAttachmentType;
	    [Display(Name = "Id")]
            [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }
        /// <summary>
        /// Required, yet 0 is a valid int, so the parent getter and ToStringUrlParameters treat
        /// values below 1 as "no parent".
        /// </summary>
        [Required]
        [Display(Name = "Detained Suspect")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [ForeignKey("DetainedSuspectDetainedSuspectFK")]
        public int DetainedSuspectFK { get; set; }
        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
	    [Display(Name = "Filename")]
        public string Filename { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "File Size")]
        public int? FileSize { get; set; }
	    [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }
	    [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
	    [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
	    [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
	    [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        /// <summary>
        /// Not mapped by any attribute here and not included in ToStringUrlParameters, so it never
        /// appears in the text forms.
        /// </summary>
        public string Base64Data { get; set; }


        public string _ModelName { get { return OTWB.B(844800); } }
        public string _TableName { get { return OTWB.B(844851); } }
        public string _SelectSQL { get { return OTWB.B(844906); } }
        /// <summary>
        /// Uses ToStringUrlParameters with parents off, then applies three fixed replacements; the
        /// last one deletes a fragment outright.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        /// <summary>
        /// Defaults withParents to true, so each parent row is embedded through its own
        /// ToStringUrlParameters; applies ToString's first two replacements and then three more.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079)); }

        /// <summary>
        /// Concatenates every column in a fixed order; nullable or empty values fall back to a
        /// fixed fragment instead of their value. EntryID below 1 and DetainedSuspectFK below 1 are
        /// treated as missing. For example, DetainedSuspectFK = 0 adds nothing, and 7 adds its
        /// value. With withParents true, the parent getter must find a row, because its result is
        /// used directly.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return (OTWB.B(8419) + (EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109)) + (DetainedSuspectFK < 1 ? "" : (withParents == true ? OTWB.B(845044) + DetainedSuspectDetainedSuspectFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(844999) + DetainedSuspectFK.ToString() + OTWB.B(6461))) + (string.IsNullOrEmpty(Filename) ? OTWB.B(23574) : OTWB.B(23547) + Filename + OTWB.B(6461)) + (!FileSize.HasValue ? OTWB.B(23630) : OTWB.B(23603) + FileSize + OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? OTWB.B(23686) : OTWB.B(23659) + MimeType + OTWB.B(6461)) + (string.IsNullOrEmpty(Notes) ? OTWB.B(15845) : OTWB.B(15824) + Notes + OTWB.B(6461)) + (!AttachmentType.HasValue ? "" : (withParents == true ? OTWB.B(23754) + DetainedSuspectAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(23715) + AttachmentType.ToString() + OTWB.B(6461))) + (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461)) + (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461)) + (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) + (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224));
        }

        /// <summary>
        /// Removes the fragment placed first, the one placed last, and the one that follows most
        /// values. IsDeleted is followed by a different fragment, so that one stays.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        [ForeignKey("DetainedSuspectFK")]
        [InverseProperty("DetainedSuspectAttachmentDetainedSuspectFKs")]
        public virtual DetainedSuspect DetainedSuspectDetainedSuspectFK
        {
            // The assignment inside the conditional fills the cache on first access. The lookup
            // takes the first result of DTO.DetainedSuspect_X for a filter built from the key.
            // Once cached, the same object is returned even if DetainedSuspectFK later changes to
            // another value of 1 or more. Below 1, null is returned and the cache is left
            // untouched.
            get
            {    return DetainedSuspectFK >= 1 ? _DetainedSuspectDetainedSuspectFK = _DetainedSuspectDetainedSuspectFK == null 
                    ? DTO.DetainedSuspect_X(OTWB.B(845089) + DetainedSuspectFK.ToString()).FirstOrDefault() 
                    : _DetainedSuspectDetainedSuspectFK : null; }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("DetainedSuspectAttachmentAttachmentTypes")]
        public virtual DetainedSuspectAttachmentType DetainedSuspectAttachmentTypeAttachmentType
        {
            // Same caching pattern as the suspect parent, keyed on AttachmentType.HasValue rather
            // than a minimum value, so AttachmentType = 0 still triggers a lookup.
            get
            { return AttachmentType.HasValue ? _DetainedSuspectAttachmentTypeAttachmentType = _DetainedSuspectAttachmentTypeAttachmentType == null 
                    ? DTO.DetainedSuspectAttachmentType_X(OTWB.B(845198) +
                                               AttachmentType.ToString()).FirstOrDefault() : _DetainedSuspectAttachmentTypeAttachmentType : null; }
        }

        /// <summary>
        /// Writable from anywhere but readable only inside this class; setting it changes the
        /// string used by every later ALL/Row* call process-wide.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value;  }
        }

        /// <summary>
        /// Joins SysDataSP, the user entry ID and session ID from the session, the search text
        /// passed through valNull, and the page number and size. The numbers are formatted with
        /// InvariantCulture so the digits do not depend on the server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the ALL prefix and differ only in the
        /// fragment placed before the id. They carry no paging values.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
      return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
      return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
      return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
      return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding keeps request data from setting it through this
    /// search model.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DetainedSuspectAttachment_Search
    {
        public DetainedSuspectAttachment_Search() { }

        /// <summary>
        /// Instance field here, unlike the static one on the entity, so each search object can be
        /// pointed elsewhere without affecting others.
        /// </summary>
        string _sysDataSP = OTWB.B(845283);

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "DetainedSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DetainedSuspectFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// The _2 properties are range ends. GenericCompare requires each to be greater than or
        /// equal to its _1 partner. The string ranges have no such check.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "DetainedSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DetainedSuspectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DetainedSuspectFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }
        /// <summary>
        /// Starts with the same prefix as ALL, then appends a fragment and its value only for
        /// filters that are non-null. With all filters null, the result is just the prefix. Numeric
        /// values pass valNull with true and strings pass it with false. Filename_2, MimeType_2 and
        /// Notes_2 are not read here.
        /// </summary>
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1 == null ? "" : OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (DetainedSuspectFK_1 == null ? "" : OTWB.B(845346) + MyCode.Utils.valNull(DetainedSuspectFK_1.ToString(), true)) + (DetainedSuspectFK_2 == null ? "" : OTWB.B(845397) + MyCode.Utils.valNull(DetainedSuspectFK_2.ToString(), true)) + (Filename_1 == null ? "" : OTWB.B(24225) + MyCode.Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : OTWB.B(24258) + MyCode.Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : OTWB.B(24291) + MyCode.Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : OTWB.B(24324) + MyCode.Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : OTWB.B(17503) + MyCode.Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : OTWB.B(24357) + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : OTWB.B(24402) + MyCode.Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
