using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #region Model
    #if REPEAT // built in ComplianceVisitAttachment.Mapped.cs
    [Table("tbComplianceVisitAttachment", Schema = "dbo")]
    #endif
    public partial class ComplianceVisitAttachment
    {
        public ComplianceVisitAttachment()
        {
        }

        #if REPEAT // built in ComplianceVisitAttachment.Mapped.cs
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        #endif

        [Required]
        [Display(Name = "Compliance Visit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("ComplianceVisitComplianceVisitFK")]
        public int ComplianceVisitFK { get; set; }

        [Required]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Filename")]
        public string Filename { get; set; }

        #if REPEAT // built in ComplianceVisitAttachment.Mapped.cs
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        #endif

        #if REPEAT // built in ComplianceVisitAttachment.Mapped.cs
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        #endif

        #if REPEAT // built in ComplianceVisitAttachment.Mapped.cs
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        #endif

        [Display(Name = "Attachment Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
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

        public string Base64Data { get; set; }





        // model
        public string _ModelName { get { return "ComplianceVisitAttachment"; } }
        public string _TableName { get { return "tbComplianceVisitAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbComplianceVisitAttachment "; } }






        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&","&amp;").Replace("<","&lt;").Replace(">","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&","&amp;").Replace("<","&lt;").Replace("\"","&quot;").Replace("'","&#39;").Replace("\\","&#92;");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" +
                   "?" +
                   (EntryID < 1 ? "": "&EntryID=" + EntryID.ToString()) +
                   (ComplianceVisitFK<1?"":(withParents ? "&ComplianceVisitFK="+ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents):"&ComplianceVisitFK=" + ComplianceVisitFK.ToString())) +
                   (string.IsNullOrEmpty(Filename)?"":"&Filename=" + Filename) +
                   (!FileSize.HasValue?"":"&FileSize=" + FileSize.ToString()) +
                   (string.IsNullOrEmpty(MimeType)?"":"&MimeType=" + MimeType) +
                   (string.IsNullOrEmpty(Notes)?"":"&Notes=" + Notes) +
                   (!AttachmentType.HasValue?"":(withParents?"&AttachmentType="+ComplianceVisitAttachmentTypeAttachmentType.ToStringUrlParameters(withParents):"&AttachmentType=" + AttachmentType.ToString())) +
                   (!CreatedBy.HasValue?"":"&CreatedBy=" + CreatedBy.ToString()) +
                   (!CreatedOn.HasValue?"":"&CreatedOn=" + CreatedOn.ToString()) +
                   (!UpdatedBy.HasValue?"":"&UpdatedBy=" + UpdatedBy.ToString()) +
                   (!UpdatedOn.HasValue?"":"&UpdatedOn=" + UpdatedOn.ToString()) +
                   "&IsDeleted=" + IsDeleted.ToString() +
                   "&SysRowVersion=" + SysRowVersion.ToString() +
                   (string.IsNullOrEmpty(SysRef)?"":"&SysRef=" + SysRef) + "" +
                   "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&","");
        }

        // 1 to many
        public virtual async Task<ICollection<ComplianceDocumentsRequested>> ComplianceDocumentsRequestedComplianceVisitAttachmentFKs(string sqlFilter = "")
        {
            return DTO.ComplianceDocumentsRequested(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbComplianceDocumentsRequested] WHERE ComplianceVisitAttachmentFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        // parent
        [ForeignKey("ComplianceVisitFK")]
        [InverseProperty("ComplianceVisitAttachmentComplianceVisitFKs")]
        public virtual ComplianceVisit ComplianceVisitComplianceVisitFK
        {
            get
            {
                if (ComplianceVisitFK < 1) return null;
                return _ComplianceVisitComplianceVisitFK ?? (_ComplianceVisitComplianceVisitFK = DTO.ComplianceVisit_X("SELECT * FROM tbComplianceVisit WHERE EntryID=" + ComplianceVisitFK.ToString()).FirstOrDefault());
            }
        }
        // parent
        [ForeignKey("AttachmentType")]
        [InverseProperty("ComplianceVisitAttachmentAttachmentTypes")]
        public virtual ComplianceVisitAttachmentType ComplianceVisitAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                return _ComplianceVisitAttachmentTypeAttachmentType ?? (_ComplianceVisitAttachmentTypeAttachmentType = DTO.ComplianceVisitAttachmentType_X("SELECT * FROM tbComplianceVisitAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }


        private ComplianceVisit _ComplianceVisitComplianceVisitFK;
        private ComplianceVisitAttachmentType _ComplianceVisitAttachmentTypeAttachmentType;

        public static string SysDataSP { private get; set; } = "sys_sp_ComplianceVisitAttachment";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP
                + "_A @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ",@SearchPhrase=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP
                + "_A @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ",@SearchPhrase=" + Utils.valNull(search)
                + ",@RowIdentifier=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP
                + "_A @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@Sys_ToDo='Last'"
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ",@SearchPhrase=" + Utils.valNull(search)
                + ",@RowIdentifier=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP
                + "_A @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@Sys_ToDo='Previous'"
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ",@SearchPhrase=" + Utils.valNull(search)
                + ",@RowIdentifier=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP
                + "_A @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",@Sys_ToDo='Next'"
                + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + ",@SearchPhrase=" + Utils.valNull(search)
                + ",@RowIdentifier=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public string Attachment { get; set; }
    }
    #endregion
    #region Client
    #endregion
}
