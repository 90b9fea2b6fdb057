using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxNoticeAttachment", Schema = "dbo")]
    public partial class TaxNoticeAttachment
    {
#pragma warning disable 1591    // no XML warnings

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        [Required]
        [Display(Name = "Tax Notice")]
        [ForeignKey("TaxNoticeTaxNoticeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int TaxNoticeFK { get; set; }
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        [Required]
        public string Filename { get; set; }
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get; set; }
        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }


#pragma warning restore 1591  // XML Comments


        public string _ModelName { get { return "TaxNoticeAttachment"; } }

        public string _TableName { get { return "tbTaxNoticeAttachment"; } }

        public string _SelectSQL { get { return @"SELECT TOP 200
lvl = 0,
i.EntryID
,i.TaxNoticeFK
,TaxNoticeRefTaxNoticeFK = (SELECT TOP 1 x.RefFK_TaxNoticeAuthority_Withholding_MtrlSvcs_or_Contractor_OR_WHTInvoiceFK FROM tbTaxNotice x WHERE x.EntryID = i.TaxNoticeFK )
,i.Filename
,i.FileSize
,i.MimeType
,i.Notes
,i.AttachmentType
,i.CreatedBy
,i.CreatedOn
,i.UpdatedBy
,i.UpdatedOn
,i.IsDeleted
,i.SysRowVersion
,i.SysRef

FROM tbTaxNoticeAttachment i
WHERE
i.EntryID = ISNULL(@EntryID, i.EntryID)
AND i.TaxNoticeFK = ISNULL(@TaxNoticeFK, i.TaxNoticeFK)
AND ISNULL(i.Filename,'') LIKE '%' + ISNULL(@Filename  , ISNULL(i.Filename,'')) + '%'
AND ISNULL(i.FileSize,0) = ISNULL(@FileSize, ISNULL(i.FileSize,0))
AND ISNULL(i.MimeType,'') LIKE '%' + ISNULL(@MimeType  , ISNULL(i.MimeType,'')) + '%'
AND ISNULL(i.Notes,'') LIKE '%' + ISNULL(@Notes  , ISNULL(i.Notes,'')) + '%'
AND ISNULL(i.AttachmentType,0) = ISNULL(@AttachmentType, ISNULL(i.AttachmentType,0))
AND ISNULL(i.CreatedBy,0) = ISNULL(@CreatedBy, ISNULL(i.CreatedBy,0))
AND (@CreatedOn IS NULL OR i.CreatedOn >= @CreatedOn)
AND (COALESCE(@CreatedOnTo, @CreatedOn) IS NULL OR i.CreatedOn <= COALESCE(@CreatedOnTo, @CreatedOn))
AND ISNULL(i.UpdatedBy,0) = ISNULL(@UpdatedBy, ISNULL(i.UpdatedBy,0))
AND (@UpdatedOn IS NULL OR i.UpdatedOn >= @UpdatedOn)
AND (COALESCE(@UpdatedOnTo, @UpdatedOn) IS NULL OR i.UpdatedOn <= COALESCE(@UpdatedOnTo, @UpdatedOn))
AND i.IsDeleted = ISNULL(@IsDeleted, i.IsDeleted)
AND ISNULL(i.SysRef,'') LIKE '%' + ISNULL(@SysRef  , ISNULL(i.SysRef,'')) + '%'
ORDER BY i.EntryID
FOR JSON PATH ";}
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("this.", "")
                .Replace("~", "")
                .Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("this.", "")
                .Replace("~", "")
                .Replace("&", ",")
                .Replace(",_ModelName", "{\r\n _ModelName")
                .Replace(",_EntryText", "\r\n }");
        }

        #if REPEAT // built in TaxNoticeAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
@"?" +
(EntryID < 1 ? "" : @"&this.EntryID=" + EntryID.ToString() ) +
(TaxNoticeFK < 1 ? "" :  withParents ? @"&TaxNotice=" + TaxNoticeTaxNoticeFK.ToStringUrlParameters(withParents) + "}" : @"&this.TaxNoticeFK=" + TaxNoticeFK.ToString() ) +
(string.IsNullOrEmpty(Filename) ? "" : @"&this.Filename="+ Filename ) +
(!FileSize.HasValue ? "" : @"&this.FileSize=" + FileSize.ToString() ) +
(string.IsNullOrEmpty(MimeType) ? "" : @"&this.MimeType="+ MimeType ) +
(string.IsNullOrEmpty(Notes) ? "" : @"&this.Notes="+ Notes ) +
(!AttachmentType.HasValue ? "" :  withParents ? @"&TaxNoticeAttachmentType=" + TaxNoticeAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : @"&this.AttachmentType=" + AttachmentType.ToString() ) +
(!CreatedBy.HasValue ? "" : @"&this.CreatedBy=" + CreatedBy.ToString() ) +
(!CreatedOn.HasValue ? "" : @"&this.CreatedOn=" + CreatedOn.ToString() ) +
(!UpdatedBy.HasValue ? "" : @"&this.UpdatedBy=" + UpdatedBy.ToString() ) +
(!UpdatedOn.HasValue ? "" : @"&this.UpdatedOn=" + UpdatedOn.ToString() ) +
@"&this.IsDeleted=" + IsDeleted.ToString() +
@"&this.SysRowVersion=" + SysRowVersion.ToString() +
(string.IsNullOrEmpty(SysRef) ? "" : @"&this.SysRef="+ SysRef ) +
@""; 
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("this.", "")
                .Replace("?", "")
                .Replace("&", "");
        }


        [ForeignKey("TaxNoticeFK")]
        [InverseProperty("TaxNoticeAttachmentTaxNoticeFKs")]
        public virtual TaxNotice TaxNoticeTaxNoticeFK
        {
            get
            {
                if (TaxNoticeFK < 1) { return null; }

                _taxnoticetaxnoticefk ??= DTO.TaxNotice_X(@"SELECT * FROM vwTaxNotice WHERE EntryID = " + TaxNoticeFK.ToString()).FirstOrDefault();

                return _taxnoticetaxnoticefk;
            }
        }
        private TaxNotice _taxnoticetaxnoticefk;

        [ForeignKey("AttachmentType")]
        [InverseProperty("TaxNoticeAttachmentAttachmentTypes")]
        public virtual TaxNoticeAttachmentType TaxNoticeAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) { return null; }

                _taxnoticeattachmenttypeattachmenttype ??= DTO.TaxNoticeAttachmentType_X(@"SELECT * FROM vwTaxNoticeAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();

                return _taxnoticeattachmenttypeattachmenttype;
            }
        }
        private TaxNoticeAttachmentType _taxnoticeattachmenttypeattachmenttype;



#pragma warning disable 1591    // no XML warnings

        private static string _SysDataSP = "dbo.spTaxNoticeAttachment_X";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1,  int pageSize = 25)
        {
            return
@"EXEC " + SysDataSP + @"
    @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
    @Search=" + Utils.valNull(search) + @",
    @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
    @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return
@"EXEC " + SysDataSP + @"
    @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
    @Search=" + Utils.valNull(search) + @",
    @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return
@"EXEC " + SysDataSP + @"
    @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
    @Search=" + Utils.valNull(search) + @",
    @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return
@"EXEC " + SysDataSP + @"
    @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
    @Search=" + Utils.valNull(search) + @",
    @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return
@"EXEC " + SysDataSP + @"
    @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
    @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
    @Search=" + Utils.valNull(search) + @",
    @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


#pragma warning restore 1591  // XML Comments
    }
}
