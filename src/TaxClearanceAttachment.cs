/*
 * Maps one row of dbo.tbTaxClearanceAttachment to an entity with validation and display
 * attributes, and builds SQL text for reading such rows. ToStringUrlParameters flattens the set
 * fields into a query-string form, and ToString, ToStringJson and ToStringUrl reshape that one
 * string. Two relationship properties load the parent tax clearance and the attachment type on
 * first access, then cache them in private fields. The static query builders all call one
 * table-valued function whose name is kept in the shared SysDataSP, so assigning it redirects
 * every later query in the app domain.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models {
/// Multiple attachments of Tax Clearance.


    [Table("tbTaxClearanceAttachment", Schema = "dbo")]
    public class TaxClearanceAttachment {
        /// <summary>
        /// Default function name. Because it is static, every instance and caller shares it.
        /// </summary>
        private static string _sysDataSP = "ussp_TaxClearanceAttachment";
        /// <summary>
        /// The getter is private, so only this class reads the name, but any code can set it and so
        /// change what every builder below queries.
        /// </summary>
        public static string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

/// <summary>
        /// Entry ID
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID { get; set; }

/// <summary>
        /// Tax Clearance
        /// </summary>
        [Display(Name = "Tax Clearance")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("TaxClearanceTaxClearanceFK")]
        public Int32 TaxClearanceFK { get; set; }

/// <summary>
        /// Filename
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        [Required]
        public String Filename { get; set; }

/// <summary>
        /// File Size
        /// </summary>
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize { get; set; }

/// <summary>
        /// Mime Type
        /// </summary>
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public String MimeType { get; set; }

/// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes { get; set; }

/// <summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType { get; set; }

/// <summary>
        /// Created By
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy { get; set; }

/// <summary>
        /// Created On
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

/// <summary>
        /// Updated By
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy { get; set; }

/// <summary>
        /// Updated On
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

/// <summary>
        /// Deleted?
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

/// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }

/// <summary>
        /// Sys Ref
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public String SysRef { get; set; }


        /// <summary>
        /// Neither the column list in _SelectSQL nor the serialized strings include this value.
        /// </summary>
        public string Base64Data { get; set; }

        public override string ToString() {
            // Strips the leading "?" and every "&", so pairs run together. For example, EntryID 5,
            // TaxClearanceFK 3, IsDeleted false and SysRowVersion 0 give
            // "entryid=5taxclearancefk=3isdeleted=Falsesysrowversion=0".
            return ToStringUrlParameters().Replace("?", "").Replace("TaxClearanceAttachment.", "").Replace("&", "");
        }


        public string ToStringJson(bool withParents = true) {
            // Defaults to withParents true, so reading the parent and type properties can run
            // database queries. Keeps "&" but swaps "[", "]" and lowercase "where" for placeholder
            // tokens. Replace runs over the whole text, so nested parents lose their "?" too.
            return this.ToStringUrlParameters(withParents).Replace("?", "").Replace("TaxClearanceAttachment.", "").Replace("[", "_indexOpen_").Replace("]", "_indexClose_").Replace("where", "_whereClause_");
        }

        public string ToStringUrlParameters(bool withParents = false) {
            // Adds "key=value&" only for set fields: ids of at least 1, non-empty strings and
            // nullables with a value. IsDeleted and SysRowVersion are always written. With
            // withParents, each foreign-key pair is replaced by the related object's own string,
            // built recursively. Dates use the current culture's default format.
            return "?"
                 + (this.EntryID >= 1 ? "entryid=" + this.EntryID.ToString() + "&" : "")
                 + (TaxClearanceFK < 1 ? "" : withParents ? "taxclearancetaxclearancefk=" + TaxClearanceTaxClearanceFK.ToStringUrlParameters(withParents) + "&" : "taxclearancefk=" + TaxClearanceFK.ToString() + "&")
                 + (string.IsNullOrEmpty(Filename) ? "" : "filename=" + Filename + "&")
                 + (!FileSize.HasValue ? "" : "filesize=" + FileSize.ToString() + "&")
                 + (string.IsNullOrEmpty(MimeType) ? "" : "mimetype=" + MimeType + "&")
                 + (string.IsNullOrEmpty(Notes) ? "" : "notes=" + Notes + "&")
                 + (!AttachmentType.HasValue ? "" : withParents ? "taxclearanceattachmenttypeattachmenttype=" + TaxClearanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "attachmenttype=" + AttachmentType.ToString() + "&")
                 + (!CreatedBy.HasValue ? "" : "createdby=" + CreatedBy.ToString() + "&")
                 + (!CreatedOn.HasValue ? "" : "createdon=" + CreatedOn.ToString() + "&")
                 + (!UpdatedBy.HasValue ? "" : "updatedby=" + UpdatedBy.ToString() + "&")
                 + (!UpdatedOn.HasValue ? "" : "updatedon=" + UpdatedOn.ToString() + "&")
                 + "isdeleted=" + this.IsDeleted.ToString()
                 + "&sysrowversion=" + this.SysRowVersion.ToString() + "&"
                 + (string.IsNullOrEmpty(SysRef) ? "" : "sysref=" + SysRef + "&")
             ;
        }

        public string ToStringUrl() {
            // Removes separators like ToString, but keeps any "TaxClearanceAttachment." text
            // inside values.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

/// virtual field for relationships

    [ForeignKey("TaxClearanceFK")]
    [InverseProperty("TaxClearanceAttachmentTaxClearanceFKs")]
    public virtual TaxClearance TaxClearanceTaxClearanceFK { 
        get { 
            // A TaxClearanceFK below 1 gives null without a query. Otherwise the first read runs
            // the lookup and caches the result. If no row matches, the cache stays null and every
            // later read queries again. The cache is not cleared when TaxClearanceFK changes, so
            // it keeps returning the earlier parent.
            return TaxClearanceFK >= 1 ? _TaxClearanceTaxClearanceFK ??
				 (_TaxClearanceTaxClearanceFK = DTO.TaxClearance_X("SELECT * FROM tbTaxClearance WHERE EntryID = " + TaxClearanceFK).FirstOrDefault())
				: null;
        } 
    }
        /// <summary>
        /// Cache for the parent tax clearance, filled on first successful read.
        /// </summary>
        private TaxClearance _TaxClearanceTaxClearanceFK;

        /// <summary>
        /// Fixed identifier for this model, independent of SysDataSP.
        /// </summary>
        public string _ModelName { get { return "TaxClearanceAttachment"; } }
        public string _TableName { get { return "tbTaxClearanceAttachment"; } }
        /// <summary>
        /// Names every mapped column explicitly under the alias TaxClearanceAttachment.
        /// </summary>
        public string _SelectSQL { get { return 
@"
SELECT [TaxClearanceAttachment].[EntryID] 
,[TaxClearanceAttachment].[TaxClearanceFK] 
,[TaxClearanceAttachment].[Filename] 
,[TaxClearanceAttachment].[FileSize] 
,[TaxClearanceAttachment].[MimeType] 
,[TaxClearanceAttachment].[Notes] 
,[TaxClearanceAttachment].[AttachmentType] 
,[TaxClearanceAttachment].[CreatedBy] 
,[TaxClearanceAttachment].[CreatedOn] 
,[TaxClearanceAttachment].[UpdatedBy] 
,[TaxClearanceAttachment].[UpdatedOn] 
,[TaxClearanceAttachment].[IsDeleted] 
,[TaxClearanceAttachment].[SysRowVersion] 
,[TaxClearanceAttachment].[SysRef] 
FROM dbo.tbTaxClearanceAttachment AS TaxClearanceAttachment
";} }
/// <summary>
        /// Get all rows by Paging, and, optional "search"
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // Builds the call with mode 'ALL', the session's user id and session id, the search
            // text passed through valNull, then the page values. Invariant culture keeps the
            // numbers plain, so pageNo 2 and pageSize 25 end the text with ",2,25)".
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'ALL'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + $@"'," 
                + MyCode.Utils.valNull(search) + @","
                + pageNo.ToString(CultureInfo.InvariantCulture) + @","
                + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }



/// <summary>
        /// Get first row
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            // Same argument order as ALL, but the mode is 'GetFirstRow' and the row id takes the
            // place of the paging values.
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'GetFirstRow'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'," 
                + MyCode.Utils.valNull(search) + @"," 
                + id.ToString(CultureInfo.InvariantCulture) + ")";
        }



/// <summary>
        /// Get last row
        /// </summary>
        public static string RowLast(int id, string search = "") {
            // Mode 'GetLastRow', with the same arguments as RowFirst.
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'GetLastRow'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'," 
                + MyCode.Utils.valNull(search) + @"," 
                + id.ToString(CultureInfo.InvariantCulture) + ")";
        }



/// <summary>
        /// Get previous row, given the current row
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            // Mode 'GetPreviousRow'. The id is the current row that the function steps back from.
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'GetPreviousRow'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'," 
                + MyCode.Utils.valNull(search) + @"," 
                + id.ToString(CultureInfo.InvariantCulture) + ")";
        }



/// <summary>
        /// Get next row, given the current row
        /// </summary>
        public static string RowNext(int id, string search = "") {
            // Mode 'GetNextRow'. The id is the current row that the function steps forward from.
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'GetNextRow'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'," 
                + MyCode.Utils.valNull(search) + @"," 
                + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        /// virtual field for relationships

    [ForeignKey("AttachmentType")]
    [InverseProperty("TaxClearanceAttachmentAttachmentTypes")]
    public virtual TaxClearanceAttachmentType TaxClearanceAttachmentTypeAttachmentType { 
        get { 
            // The guard is HasValue rather than being at least 1, so an AttachmentType of 0 still
            // runs a lookup. As with the parent, the result is cached only when found and is not
            // refreshed when AttachmentType changes.
            return AttachmentType.HasValue ? _TaxClearanceAttachmentTypeAttachmentType ??
				 (_TaxClearanceAttachmentTypeAttachmentType = DTO.TaxClearanceAttachmentType_X("SELECT * FROM tbTaxClearanceAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault())
				: null;
        } 
    }
        /// <summary>
        /// Cache for the attachment type, filled on first successful read.
        /// </summary>
        private TaxClearanceAttachmentType _TaxClearanceAttachmentTypeAttachmentType;

    }
}
