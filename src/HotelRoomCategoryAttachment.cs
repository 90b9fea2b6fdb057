/*
 * Maps one attachment row of a hotel room category to the dbo.tbHotelRoomCategoryAttachment table,
 * using data annotations both for persistence and for MVC validation and display. Its two parent
 * records are loaded lazily through DTO queries the first time they are read, then cached on the
 * instance. The serialization methods flatten the populated fields into query-string style text
 * and can nest each parent's own serialization. Static helpers and the _Search class build EXEC
 * command strings for a single stored procedure, adding the current user and session taken from
 * session state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Writes go to the base table, while _SelectSQL below reads from a view of the same name with
    /// a "v" prefix.
    /// </summary>
    [Table(name: "tbHotelRoomCategoryAttachment", Schema = "dbo")]
    public class HotelRoomCategoryAttachment
    {
        public HotelRoomCategoryAttachment()
        {
          
        }
        #region *** static properties *** 

        /// <summary>
        /// Shared by every instance and every static helper, so assigning SysDataSP redirects all
        /// later ALL and Row* commands in the process. The getter is private, so outside code can
        /// replace the name but cannot read it.
        /// </summary>
        static string _SysDataSP = "spHotelRoomCategoryAttachment";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    
        #endregion
        #region *** properties *** 

        #region Primitive Properties

        /// <summary>
        /// The database assigns this value on insert, so it is 0 on an unsaved instance, and the
        /// serializers omit it until it is at least 1.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
    
        /// <summary>
        /// Links this row to its HotelRoomCategory parent through the navigation property named in
        /// ForeignKey; a value below 1 is treated as "no parent" by both the getter and the
        /// serializers.
        /// </summary>
        [Required]
        [Display(Name = "Hotel Room Category")]
        [ForeignKey("HotelRoomCategoryHotelRoomCategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int HotelRoomCategoryFK { get; set; }
    
        [DataType(DataType.MultilineText)]
        [MaxLength(250)] 
        [Required]
        [Display(Name = "Filename")]
        public string Filename { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "File Size")]
        public int? FileSize { get; set; }
    
        [Display(Name = "Mime Type")]
        [MaxLength(150)] 
        public string MimeType { get; set; }
    
        [MaxLength(150)] 
        [Display(Name = "Notes")]
        public string Notes { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
    
        /// <summary>
        /// Shown and edited as a date only, in day-abbreviated month-year form; the same format
        /// applies to UpdatedOn.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
    
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
    
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
    
        /// <summary>
        /// Rendered as a hidden form field so the value survives a post back. It is always written
        /// by ToStringUrlParameters, even when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
    
        [Display(Name = "Sys Ref")]
        [MaxLength(150)] 
        public string SysRef { get; set; }
    
        /// <summary>
        /// Not annotated and not part of any serialization below, so it is never included in the
        /// URL or JSON-style strings.
        /// </summary>
        public string Base64Data { get; set; }

        #endregion  

        #endregion


        #region *** methods *** 

        public string _ModelName {  get { return "HotelRoomCategoryAttachment"; } }
        public string _TableName { get { return "tbHotelRoomCategoryAttachment"; } }
        /// <summary>
        /// The trailing space lets callers append a WHERE or ORDER BY clause directly.
        /// </summary>
        public string _SelectSQL { get { return "select * from vHotelRoomCategoryAttachment "; } }
    
        
        /// <summary>
        /// Turns the parameter string into a slash path with the "=" signs removed. For example,
        /// EntryID 5, FK 3, Filename a.pdf, IsDeleted false and SysRowVersion 0 become
        /// "//EntryID5/HotelRoomCategoryFK3/Filenamea.pdf/IsDeletedFalse/SysRowVersion0/".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "/").Replace("&", "/").Replace("=", "");
        }

        /// <summary>
        /// Unlike ToString, this keeps the "=" signs, and withParents defaults to true. As a
        /// result, each set foreign key is expanded into the parent's own serialized text, which
        /// can trigger the lazy database loads below.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "/").Replace("&", "/").Replace("false", "false").Replace("true", "true").Replace("null", "null");
        }

        /// <summary>
        /// Starts with "?" and puts "&amp;" before each field, so the output always begins "?&amp;"
        /// when EntryID is set. Fields are skipped when they are null, an empty string, or an id
        /// below 1, but IsDeleted and SysRowVersion are always written. With withParents, a key is
        /// replaced by a "...fKey=" entry holding the parent's whole serialization plus an extra
        /// "&amp;". Values are concatenated without any URL encoding.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString()) 
                + (this.HotelRoomCategoryFK < 1 ? "" : withParents ? "&HotelRoomCategoryHotelRoomCategoryFKfKey=" + HotelRoomCategoryHotelRoomCategoryFK.ToStringUrlParameters(withParents) + "&" : "&HotelRoomCategoryFK=" + HotelRoomCategoryFK.ToString()) 
            + (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename) 
                + (FileSize == null ? "" : "&FileSize=" + FileSize.ToString()) 
                + (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType) 
                + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes) 
                + (AttachmentType == null
                    ? ""
                    : withParents
                        ? "&HotelRoomCategoryAttachmentTypeAttachmentTypefKey=" + HotelRoomCategoryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"
                        : "&AttachmentType=" + AttachmentType.ToString())
                + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString()) 
                + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString()) 
                + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString()) 
                + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString()) 
                + "&IsDeleted="
                + IsDeleted.ToString()
                + "&SysRowVersion="
                + SysRowVersion.ToString()
                + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef) 
                + "&";
        }
        
        /// <summary>
        /// Removes only "?" and "&amp;", so fields run together as
        /// "EntryID=5HotelRoomCategoryFK=3...", with the "=" signs left in place.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        #region Relationships

        /// <summary>
        /// This is a computed, read-only navigation. The foreign key attributes describe the
        /// relation for the mapping, while the getter does its own query instead of relying on lazy
        /// loading.
        /// </summary>
        [InverseProperty("HotelRoomCategoryAttachmentHotelRoomCategoryFKs")]
        [ForeignKey("HotelRoomCategoryFK")]
        public virtual HotelRoomCategory HotelRoomCategoryHotelRoomCategoryFK
        {
            get
            {
                if (HotelRoomCategoryFK >= 1)
                {
                    // The first read runs a query for the parent and caches the first match. If no
                    // row matches, FirstOrDefault gives null, nothing is cached, and every later
                    // read queries again. Changing HotelRoomCategoryFK after a successful load
                    // still returns the earlier cached parent.
                    return _HotelRoomCategoryHotelRoomCategoryFK ?? (_HotelRoomCategoryHotelRoomCategoryFK = DTO.HotelRoomCategory_X("SELECT * FROM tbHotelRoomCategory WHERE EntryID = " + HotelRoomCategoryFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        private HotelRoomCategory _HotelRoomCategoryHotelRoomCategoryFK;
    

        /// <summary>
        /// Same lazy, cached pattern as the category parent, keyed by the nullable AttachmentType.
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("HotelRoomCategoryAttachmentAttachmentTypes")]
        public virtual HotelRoomCategoryAttachmentType HotelRoomCategoryAttachmentTypeAttachmentType
        {
            get
            {
                // The check here is for null rather than for values below 1, so an AttachmentType
                // of 0 still runs a lookup query.
                if (AttachmentType != null)
                {
                    return _HotelRoomCategoryAttachmentTypeAttachmentType ?? (_HotelRoomCategoryAttachmentTypeAttachmentType = DTO.HotelRoomCategoryAttachmentType_X("SELECT * FROM tbHotelRoomCategoryAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        private HotelRoomCategoryAttachmentType _HotelRoomCategoryAttachmentTypeAttachmentType;
    
        #endregion    
    
    
    
        #region *** Static helpers ***
    
        /// <summary>
        /// Builds the 'all' listing call with a search text and paging. pageNo and pageSize are
        /// formatted with the invariant culture, so digits are never localized. The user id and
        /// session id come from session state each time the method is called.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 'all', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'first', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CurrentEntryID1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'last', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CurrentEntryID1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'previous', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CurrentEntryID1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'next', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @CurrentEntryID1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        #endregion
    }





    #region *** supporting classes ***

    /// <summary>
    /// Bind(Exclude) keeps a posted form field from setting SysDataSP during model binding. Only
    /// code can redirect this object's Search() to another procedure.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HotelRoomCategoryAttachment_Search
    {
        public HotelRoomCategoryAttachment_Search() {  }
    
        /// <summary>
        /// This is an instance copy, independent of the static name on HotelRoomCategoryAttachment,
        /// so changing one does not affect the other.
        /// </summary>
        string _SysDataSP = "spHotelRoomCategoryAttachment";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    
        /// <summary>
        /// Properties ending in _1 are the lower bound, or the exact value, of each criterion;
        /// properties ending in _2 are the upper bound.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelRoomCategoryFK")]
        public int? HotelRoomCategoryFK_1 { get; set; }
    
        [MaxLength(250)] 
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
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
        /// GenericCompare rejects a range whose end is below its start, for example EntryID_1 = 10
        /// with EntryID_2 = 4. FileSize, HotelRoomCategoryFK and AttachmentType ranges carry the
        /// same check.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName= "EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelRoomCategoryFK")]
        [GenericCompare(CompareToPropertyName= "HotelRoomCategoryFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HotelRoomCategoryFK_2 { get; set; }
    
        [MaxLength(250)] 
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName= "FileSize_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
    
        [MaxLength(150)] 
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }
    
        [MaxLength(150)] 
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
    
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName= "AttachmentType_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        public string Search()
        {
            return "EXEC " + SysDataSP + " 'search'"
                         + ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                         + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                         + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                         + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                         + (HotelRoomCategoryFK_1 == null ? "" : ", @HotelRoomCategoryFK_1 = " + Utils.valNull(HotelRoomCategoryFK_1.ToString(), true))
                         + (HotelRoomCategoryFK_2 == null ? "" : ", @HotelRoomCategoryFK_2 = " + Utils.valNull(HotelRoomCategoryFK_2.ToString(), true))
                         + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
                         + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
                         + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
                         + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
                         + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
                         + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
                         + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
                    ;
        }
    }
    #endregion # supporting classes ***
}
