/*
 * Maps one attachment row of a parking location, with its validation and display attributes, and
 * builds strings from its values. ToStringUrlParameters builds a query string of the set fields,
 * and ToString, ToStringJson and ToStringUrl are all made from that one string. The two navigation
 * properties load their parent rows on first read through DTO queries and keep them in private
 * fields. The static methods build EXEC text for the search procedure, whose name is SysDataSP
 * plus "SEARCH". Each one passes the current session's user and session values first.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity mapped to dbo.tbParkingLocationAttachment, with EntryID as the identity key and two
    /// parent links, ParkingLocationFK and AttachmentType.
    /// </summary>
    [Table("tbParkingLocationAttachment", Schema="dbo")]
    public class ParkingLocationAttachment
    {
        /// <summary>
        /// Prefix of the stored procedure name, which every static SQL builder joins with "SEARCH"
        /// to give "ParkingLocationAttachment_SEARCH". It is static, so setting it changes the text
        /// for all callers at once. The getter is private, so outside code can set the prefix but
        /// cannot read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "ParkingLocationAttachment_";

        /// <summary>
        /// Holds the ParkingLocation loaded by ParkingLocationParkingLocationFK on first read.
        /// Nothing in this class clears it once it is set.
        /// </summary>
        private ParkingLocation _parkingLocationParkingLocationFK;

        /// <summary>
        /// Holds the ParkingLocationAttachmentType loaded by
        /// ParkingLocationAttachmentTypeAttachmentType on first read. Nothing in this class clears
        /// it once it is set.
        /// </summary>
        private ParkingLocationAttachmentType _parkingLocationAttachmentTypeAttachmentType;

        /// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// ParkingLocationFK
        /// </summary>
        [Display(Name = "Parking Location")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("ParkingLocationParkingLocationFK")]
        [Required()]
        public int ParkingLocationFK { get; set; }

        /// <summary>
        /// Filename
        /// </summary>
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Required()]
        public string Filename { get; set; }

        /// <summary>
        /// FileSize
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize { get; set; }

        /// <summary>
        /// MimeType
        /// </summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        /// <summary>
        /// AttachmentType
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [AllowHtml]
        [MaxLength(4000)]
        public string Notes { get; set; }

        /// <summary>
        /// CreatedBy
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> CreatedOn { get; set; }

        /// <summary>
        /// UpdatedBy
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        /// <summary>
        /// UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date), DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> UpdatedOn { get; set; }

        /// <summary>
        /// IsDeleted
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// SysRowVersion
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// SysRef
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Base64Data
        /// </summary>
        public string Base64Data { get; set; }

        /// <summary>
        /// Fixed model name, returned whatever the row's values are.
        /// </summary>
        public string _ModelName { get { return "ParkingLocationAttachment"; } }

        /// <summary>
        /// Fixed table name, the same as the one in the Table attribute.
        /// </summary>
        public string _TableName { get { return "tbParkingLocationAttachment"; } }

        /// <summary>
        /// Selects every column of every row, with no filter and no order.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [tbParkingLocationAttachment].* FROM [tbParkingLocationAttachment]"; } }

        /// <summary>
        /// Converts class to a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        { return ToStringUrlParameters(false).Replace("\"", "\"\"").Replace("\\", "_").Replace("&", ""); }

        /// <summary>
        /// Converts class to a JSON string
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("\"", "\"\"").Replace("\\", "_").Replace(@"}{", @"},{").Replace("=", @"=""").Replace("=?", "="); }

        /// <summary>
        /// Converts class to a query string
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false) {
            // Appends "name=value&" for each set field, so the result starts with "?" and ends
            // with "&". For example, EntryID 5, ParkingLocationFK 3 and Filename "a.pdf", with the
            // other fields unset, give
            // "?EntryID=5&ParkingLocationFK=3&Filename=a.pdf&IsDeleted=False&SysRowVersion=0&".
            // IsDeleted and SysRowVersion are always written, and an EntryID or FK below 1 is left
            // out. When withParents is true, each set FK is replaced by "::" plus the parent's own
            // string, which reads the parent through its lazy getter and throws if no parent row
            // is found. Dates use the current culture's default DateTime format.
            return "?"
                + (!(EntryID >= 1) ? "" : "EntryID="+EntryID.ToString()+"&") 
                + (!(ParkingLocationFK >= 1) ? "" : withParents ? @"::ParkingLocationParkingLocationFK="+ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents)+"&" : "ParkingLocationFK="+ParkingLocationFK.ToString()+"&") 
                + (!string.IsNullOrEmpty(Filename) ? "Filename="+Filename+"&" : "") 
                + (!FileSize.HasValue ? "" : "FileSize="+FileSize.ToString()+"&") 
                + (!string.IsNullOrEmpty(MimeType) ? "MimeType="+MimeType+"&" : "") 
                + (!AttachmentType.HasValue ? "" : withParents ? @"::ParkingLocationAttachmentTypeAttachmentType="+ParkingLocationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)+"&" : "AttachmentType="+AttachmentType.ToString()+"&") 
                + (!string.IsNullOrEmpty(Notes) ? "Notes="+Notes+"&" : "") 
                + (!CreatedBy.HasValue ? "" : "CreatedBy="+CreatedBy.ToString()+"&") 
                + (!CreatedOn.HasValue ? "" : "CreatedOn="+CreatedOn.ToString()+"&") 
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&") 
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&")
                + "IsDeleted="+IsDeleted.ToString()+"&"
                + "SysRowVersion="+SysRowVersion.ToString()+"&"
                + (!string.IsNullOrEmpty(SysRef) ? "SysRef="+SysRef+"&" : "")
                + "";
        }

        /// <summary>
        /// Converts class to URL
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        { return ToStringUrlParameters(false).Replace("?","").Replace("&",""); }

        /// <summary>
        /// Entity Framework attributes that tie this getter to ParkingLocationFK and to the
        /// parent's collection. The property has no setter, so the value always comes from the
        /// getter's own query.
        /// </summary>
        [ForeignKey("ParkingLocationFK"), InverseProperty("ParkingLocationAttachmentParkingLocationFKs")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK
        {
            get
            {
                // Any FK below 1, including the default 0 of a new row, returns null without
                // running a query.
                if (!(ParkingLocationFK >= 1)) return null;
                // Runs the query only while the cache is empty. FirstOrDefault gives null when no
                // parent row matches, and a null result leaves the cache empty, so the next read
                // queries again.
                if (_parkingLocationParkingLocationFK == null)
                    _parkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID=" + ParkingLocationFK.ToString()).FirstOrDefault();
                return _parkingLocationParkingLocationFK;
            }
        }

        /// <summary>
        /// Entity Framework attributes that tie this getter to AttachmentType and to the type's
        /// collection. It has no setter, like the ParkingLocation getter.
        /// </summary>
        [ForeignKey("AttachmentType"), InverseProperty("ParkingLocationAttachmentAttachmentTypes")]
        public virtual ParkingLocationAttachmentType ParkingLocationAttachmentTypeAttachmentType
        {
            get
            {
                // Only a null AttachmentType skips the lookup. A value of 0 or below still runs
                // the query, unlike the ParkingLocationFK check.
                if (!AttachmentType.HasValue) return null;
                // Caches the first row found, and as with the other getter a missing row is
                // queried again on each read.
                if (_parkingLocationAttachmentTypeAttachmentType == null)
                    _parkingLocationAttachmentTypeAttachmentType = DTO.ParkingLocationAttachmentType_X("SELECT * FROM tbParkingLocationAttachmentType WHERE EntryID="+AttachmentType.ToString()).FirstOrDefault();
                return _parkingLocationAttachmentTypeAttachmentType;
            }
        }

        /// <summary>
        /// Create SQL string for a page of rows
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds "EXEC ParkingLocationAttachment_SEARCH <user>, <session>, @Search=<search>,
            // @PageNo=1, @PageSize=25" with the defaults. The first two arguments are positional
            // and the rest are named. InvariantCulture keeps the page numbers free of the server's
            // culture settings.
            return "EXEC "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                +", @Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+", @PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+", @PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Create SQL string for the first row
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Has the same prefix as ALL, but passes the given id as @RowFirst in place of the
            // paging arguments.
            return "EXEC "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                +", @Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+", @RowFirst="+id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Create SQL string for the last row
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Has the same prefix as ALL, but passes the given id as @RowLast.
            return "EXEC "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                +", @Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+", @RowLast="+id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Create SQL string for the previous row
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Has the same prefix as ALL, but passes the given id as @RowPrevious.
            return "EXEC "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                +", @Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+", @RowPrevious="+id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Create SQL string for the next row
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Has the same prefix as ALL, but passes the given id as @RowNext.
            return "EXEC "+SysDataSP+"SEARCH "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+", "+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                +", @Search="+ErpWeb.Services.MyCode.Utils.valNull(search)+", @RowNext="+id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
