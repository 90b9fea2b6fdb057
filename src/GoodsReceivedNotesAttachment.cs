 /*
  * Maps one attachment row of a goods received note to a dbo table, and builds the SQL text and
  * query-string style text that the rest of the program runs or sends. The entity's two navigation
  * properties fetch their parent rows through DTO on first read and cache them.
  * ToStringUrlParameters, the base for ToString, ToStringJson and ToStringUrl, pulls those parents
  * in when asked. The static ALL and Row methods turn the session's user and session values and a
  * search term into a call on the function named by SysDataSP. The _Search class turns range
  * bounds into WHERE clauses on that same function.
  */
 using System.Linq;
 using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each property maps to a column of tbGoodsReceivedNotesAttachment, and the Display and
    /// RegularExpression attributes drive form labels and validation.
    /// </summary>
    [Table("tbGoodsReceivedNotesAttachment", Schema = "dbo")]
    public class GoodsReceivedNotesAttachment
    {
        public GoodsReceivedNotesAttachment()
        {
        }

        /// <summary>
        /// The database fills this on insert. ToStringUrlParameters treats a value below 1 as not
        /// yet saved and writes an empty EntryID= pair.
        /// </summary>
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// This is the required link to the parent note. Values below 1 count as unset, both in
        /// ToStringUrlParameters and in the GoodsReceivedNotesGoodsReceivedNotesFK getter, which
        /// returns null for them.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Goods Received Notes")]
        [Required]
        [ForeignKey("GoodsReceivedNotesGoodsReceivedNotesFK")]
        public int GoodsReceivedNotesFK { get; set; }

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

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        /// <summary>
        /// This is the optional link to an attachment type. When it is null, the type lookup is
        /// skipped and the pair is left out of the parameter string.
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Forms show this as day, short month name and year, also in edit mode.
        /// ToStringUrlParameters instead writes it with the default ToString, so its text there
        /// follows the current culture.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input so forms carry it back unchanged. It is always written into
        /// the parameter string, even when 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// Holds file content as text. No length limit or validation attribute is set on it, and
        /// none of the ToString methods include it.
        /// </summary>
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get { return "GoodsReceivedNotesAttachment"; }
        }

        /// <summary>
        /// Matches the name in the Table attribute on the class.
        /// </summary>
        public string _TableName
        {
            get { return "tbGoodsReceivedNotesAttachment"; }
        }

        public string _SelectSQL
        {
            // The {entryid} token and the @UserID and @SessionID parameters are left unfilled
            // here, so whoever runs this text must supply them.
            get { return "select * from GoodsReceivedNotesAttachment_Flat({entryid},@UserID,@SessionID)"; }
        }

        public override string ToString()
        {
            // Removes every ampersand, so "&&EntryID=5&&Filename=a.pdf&" becomes
            // "EntryID=5Filename=a.pdf". The first two replacements turn a quoted '[]' and a
            // quoted 'new Date( into their unquoted forms.
            return ToStringUrlParameters(false).Replace("'[]'", "[]").Replace("'new Date(", "new Date(").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps the ampersands and by default includes parent objects,
            // so reading it can trigger the parent lookups. It also drops the space before commas
            // and the space after Date.
            return ToStringUrlParameters(withParents).Replace("'[]'", "[]").Replace("'new Date(", "new Date(").Replace(" ,", ",").Replace(" ", " ").Replace("Date ", "Date");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID 5, GoodsReceivedNotesFK 0, Filename a.pdf and the rest null or
            // default gives "&&EntryID=5&&Filename=a.pdf&&FileSize=&MimeType=" and so on, ending
            // "&IsDeleted=False&SysRowVersion=0&&SysRef=&".
            return "&"
                + (EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID.ToString() + "&")
                + (GoodsReceivedNotesFK < 1 ? "" : withParents
                   ? "&GoodsReceivedNotes=" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "&"
                   : "&GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + "&")
               + (string.IsNullOrEmpty(Filename) ? "&Filename=" : "&Filename=" + Filename + "&")
               + (!FileSize.HasValue ? "&FileSize=" : "&FileSize=" + FileSize.ToString() + "&")
               + (string.IsNullOrEmpty(MimeType) ? "&MimeType=" : "&MimeType=" + MimeType + "&")
               + (string.IsNullOrEmpty(Notes) ? "&Notes=" : "&Notes=" + Notes + "&")
               + (!AttachmentType.HasValue ? "" : withParents
                   ? "&GoodsReceivedNotesAttachmentType=" + GoodsReceivedNotesAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"
                   : "&AttachmentType=" + AttachmentType.ToString() + "&")
               + (!CreatedBy.HasValue ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
               + (!CreatedOn.HasValue ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
               + (!UpdatedBy.HasValue ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
               + (!UpdatedOn.HasValue ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
               + "&IsDeleted=" + IsDeleted.ToString() 
               + "&SysRowVersion=" + SysRowVersion.ToString() 
               + "&" 
               + (string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "&")
               + "&";
        }

        public string ToStringUrl()
        {
            // With all ampersands gone, the result is the ToStringUrlParameters text joined with
            // no separators, and the quote replacements that ToString does are not applied.
            return ToStringUrlParameters(false).Replace("&", "").Replace("&", "").Replace("&", "");
        }

        #region Foreign Keys

        /// <summary>
        /// This navigation property is read-only. The EF attributes tie it to GoodsReceivedNotesFK,
        /// but the getter loads the note itself through DTO.
        /// </summary>
        [ForeignKey("GoodsReceivedNotesFK")]
        [InverseProperty("GoodsReceivedNotesAttachmentGoodsReceivedNotesFKs")]
        public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
        {
            get
            {
                // An unset key returns null without running a query.
                if (GoodsReceivedNotesFK < 1) return null;
                // The first row found is kept for this object's life and is not reloaded if
                // GoodsReceivedNotesFK changes later. If no row is found, the field stays null and
                // the next read queries again.
                if (_GoodsReceivedNotesGoodsReceivedNotesFK == null)
                {
                   // FirstOrDefault keeps one row from whatever the list function returns for this
                   // id.
                   _GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("select * from SysData_List_GoodsReceivedNotes(" + GoodsReceivedNotesFK.ToString() + ")").FirstOrDefault();
                }
                return _GoodsReceivedNotesGoodsReceivedNotesFK;
            }
        }
        GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK;

        [ForeignKey("AttachmentType")]
        [InverseProperty("GoodsReceivedNotesAttachmentAttachmentTypes")]
        public virtual GoodsReceivedNotesAttachmentType GoodsReceivedNotesAttachmentTypeAttachmentType
        {
            get
            {
                // Follows the same pattern keyed on AttachmentType: null means no query, and a row
                // once found stays cached.
                if (AttachmentType == null) return null;
                if (_GoodsReceivedNotesAttachmentTypeAttachmentType == null)
                {
                   _GoodsReceivedNotesAttachmentTypeAttachmentType = DTO.GoodsReceivedNotesAttachmentType_X("select * from SysData_List_GoodsReceivedNotesAttachmentType(" + AttachmentType.ToString() + ")").FirstOrDefault();
                }
                return _GoodsReceivedNotesAttachmentTypeAttachmentType;
            }
        }
        GoodsReceivedNotesAttachmentType _GoodsReceivedNotesAttachmentTypeAttachmentType;

        #endregion

        #region Row Security SP

        /// <summary>
        /// The field is static, so one value is shared by every instance in the process. Setting
        /// SysDataSP changes the function used by ALL and by every Row method from then on.
        /// </summary>
        private static string _SysDataSP = "SysData_List_GoodsReceivedNotesAttachment";
        public static string SysDataSP
        {
            // The getter is private, so outside code can change the name but cannot read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Passes the user id, the quoted session id, the search term as returned by
            // Utils.valNull, then the page number and size. "0" is given as the fallback for each
            // session value, and the numbers are written with the invariant culture.
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
            // Makes the same call as ALL with 0 for both page fields and the row id as a sixth
            // argument. RowLast, RowPrevious and RowNext differ only in passing -1, -2 and -3 as
            // the fifth argument.
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + "0" + "," + "0" + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + "0" + ", -1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + "0" + ", -2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }

        /// <summary>
        /// Any change to how the list function reads its fifth argument must be matched across all
        /// four Row methods.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + "," + "0" + ", -3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
        }
        #endregion
    }

    /// <summary>
    /// Model binding skips SysDataSP, so posted form data cannot change which function Search
    /// calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GoodsReceivedNotesAttachment_Search
    {

        #region Public Search Properties

        
        /// <summary>
        /// Each _1 property is a lower bound and each _2 property an upper bound on the same
        /// column, and a null bound adds no condition.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        public int? GoodsReceivedNotesFK_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]

        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare rejects an end value below the start value. The Filename, MimeType and
        /// Notes pairs carry no such check.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GoodsReceivedNotesFK_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]

        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }


        #endregion

        #region Search Methods

        /// <summary>
        /// Unlike the static field on the entity, this one is per instance, so changing it affects
        /// only this search object.
        /// </summary>
        private string _SysDataSP = "SysData_List_GoodsReceivedNotesAttachment";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Only user and session are passed, and the 1=1 lets every filter begin with "and".
            // Example: EntryID_1 = 10 and FileSize_2 = 500 with the rest null adds one >= clause
            // on EntryID and one <= clause on FileSize. Numeric bounds pass true to Utils.valNull
            // and text bounds do not, and text bounds compare by SQL string order, so they act as
            // ranges, not patterns.
            string sql = "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "') WHERE 1=1"
                 + (EntryID_1 == null ? "" : " and [EntryID] >=" + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " and [EntryID] <=" + Utils.valNull(EntryID_2.ToString(), true))
            + (GoodsReceivedNotesFK_1 == null ? "" : " and [GoodsReceivedNotesFK] >=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true))
            + (GoodsReceivedNotesFK_2 == null ? "" : " and [GoodsReceivedNotesFK] <=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true))
            + (Filename_1 == null ? "" : " and [Filename] >=" + Utils.valNull(Filename_1))
            + (Filename_2 == null ? "" : " and [Filename] <=" + Utils.valNull(Filename_2))
            + (FileSize_1 == null ? "" : " and [FileSize] >=" + Utils.valNull(FileSize_1.ToString(), true))
            + (FileSize_2 == null ? "" : " and [FileSize] <=" + Utils.valNull(FileSize_2.ToString(), true))
            + (MimeType_1 == null ? "" : " and [MimeType] >=" + Utils.valNull(MimeType_1))
            + (MimeType_2 == null ? "" : " and [MimeType] <=" + Utils.valNull(MimeType_2))
            + (Notes_1 == null ? "" : " and [Notes] >=" + Utils.valNull(Notes_1))
            + (Notes_2 == null ? "" : " and [Notes] <=" + Utils.valNull(Notes_2))
            + (AttachmentType_1 == null ? "" : " and [AttachmentType] >=" + Utils.valNull(AttachmentType_1.ToString(), true))
            + (AttachmentType_2 == null ? "" : " and [AttachmentType] <=" + Utils.valNull(AttachmentType_2.ToString(), true));
            // Only the text is returned, and the caller runs it.
            return sql;
        }
        #endregion
    }
}
