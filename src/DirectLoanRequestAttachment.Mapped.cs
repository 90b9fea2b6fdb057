using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;




using System;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbDirectLoanRequestAttachment", Schema = "dbo")]
    public partial class DirectLoanRequestAttachment
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? direct_loan_request_id { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string direct_loan_request_name { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? expiry_date { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public System.DateTime? issued_date { get; set; }

        public DirectLoanRequestAttachment()
        {
        }

        private static string _SysDataSP = "Portal.SysData@@Where{0}";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  ", " +
                    " @Search=" + Utils.valNull(search) + "," +
                    " @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                    " @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  ", " +
                    " @Search=" + Utils.valNull(search) + "," +
                    " @FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  ", " +
                    " @Search=" + Utils.valNull(search) + "," +
                    " @LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  ", " +
                    " @Search=" + Utils.valNull(search) + "," +
                    " @PrevID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +  ", " +
                    " @Search=" + Utils.valNull(search) + "," +
                    " @NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [Key]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("DirectLoanRequestDirectLoanRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Direct Loan Request")]
        public int DirectLoanRequestFK { get; set; }
        
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type")]
        [MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

         [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private DirectLoanRequest _DirectLoanRequestDirectLoanRequestFK;
        [InverseProperty("DirectLoanRequestAttachmentDirectLoanRequestFKs")]
        [ForeignKey("DirectLoanRequestFK")]
        public virtual DirectLoanRequest DirectLoanRequestDirectLoanRequestFK
        {
            get
            {
                if (DirectLoanRequestFK < 1) return null;
                return _DirectLoanRequestDirectLoanRequestFK ?? (_DirectLoanRequestDirectLoanRequestFK = DTO.DirectLoanRequest_X("SELECT * FROM tbDirectLoanRequest WHERE EntryID=" + DirectLoanRequestFK).FirstOrDefault());
            }
        }

        private DirectLoanRequestAttachmentType _DirectLoanRequestAttachmentTypeAttachmentType;
        [ForeignKey("AttachmentType")]
        [InverseProperty("DirectLoanRequestAttachmentAttachmentTypes")]
        public virtual DirectLoanRequestAttachmentType DirectLoanRequestAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                return _DirectLoanRequestAttachmentTypeAttachmentType ?? (_DirectLoanRequestAttachmentTypeAttachmentType = DTO.DirectLoanRequestAttachmentType_X("SELECT * FROM tbDirectLoanRequestAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault());
            }
        }

        public string Base64Data { get; set; }

        public string _ModelName { get { return "DirectLoanRequestAttachment"; } }
        public string _TableName { get { return "tbDirectLoanRequestAttachment"; } }
        public string _SelectSQL
        {
            get
            {
                return "select tbDirectLoanRequestAttachment.EntryID, tbDirectLoanRequestAttachment.DirectLoanRequestFK, tbDirectLoanRequestAttachment.Filename, tbDirectLoanRequestAttachment.FileSize, tbDirectLoanRequestAttachment.MimeType, tbDirectLoanRequestAttachment.Notes, tbDirectLoanRequestAttachment.AttachmentType, tbDirectLoanRequestAttachment.CreatedBy, tbDirectLoanRequestAttachment.CreatedOn, tbDirectLoanRequestAttachment.UpdatedBy, tbDirectLoanRequestAttachment.UpdatedOn, tbDirectLoanRequestAttachment.IsDeleted, tbDirectLoanRequestAttachment.SysRowVersion, tbDirectLoanRequestAttachment.SysRef from tbDirectLoanRequestAttachment WITH (NOLOCK) ";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "<%").Replace("}", "%>").Replace("=\"\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "<%").Replace("}", "%>").Replace("\"}", "%22}").Replace("\": \"", "%22:%22").Replace("\", \"", "%22, %22");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + 
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "") +
                (DirectLoanRequestFK < 1 ? "" : withParents ?
                    "\"DirectLoanRequest\": {" + DirectLoanRequestDirectLoanRequestFK.ToStringUrlParameters(withParents) + "}" : 
                    "DirectLoanRequestFK=" + DirectLoanRequestFK.ToString() + "") +
                (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "") +
                (!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "") +
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "") +
                (!AttachmentType.HasValue ? "" : withParents ?
                    "\"DirectLoanRequestAttachmentType\": {" + DirectLoanRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}" : 
                    "AttachmentType=" + AttachmentType.ToString() + "") +
                (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "") +
                "IsDeleted=" + IsDeleted.ToString() + "" +
                "SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "") +
                "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("=\"\"", "");
        }
        public string AttachmentTypeFK { get; set; }
    }

    public partial class DirectLoanRequestAttachment_Search
    {
        private string _SysDataSP = "Portal.SysData@@Where{0}";
        #if REPEAT // built in DirectLoanRequestAttachment_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DirectLoanRequestFK")]
        public int? DirectLoanRequestFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DirectLoanRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DirectLoanRequestFK")]
        public int? DirectLoanRequestFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        public String Search()
        {
            return "exec " + SysDataSP +
                    " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +  ", " +
                    " @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
                    (!EntryID_1.HasValue ? "" : " , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                    (!EntryID_2.HasValue ? "" : " , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                    (!DirectLoanRequestFK_1.HasValue ? "" : " , @DirectLoanRequestFK_1=" + Utils.valNull(DirectLoanRequestFK_1.ToString(), true)) +
                    (!DirectLoanRequestFK_2.HasValue ? "" : " , @DirectLoanRequestFK_2=" + Utils.valNull(DirectLoanRequestFK_2.ToString(), true)) +
                    (Filename_1==null ? "" : " , @Filename_1=" + Utils.valNull(Filename_1)) +
                    (!FileSize_1.HasValue ? "" : " , @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                    (!FileSize_2.HasValue ? "" : " , @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                    (MimeType_1==null ? "" : " , @MimeType_1=" + Utils.valNull(MimeType_1)) +
                    (Notes_1==null ? "" : " , @Notes_1=" + Utils.valNull(Notes_1)) +
                    (!AttachmentType_1.HasValue ? "" : " , @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                    (!AttachmentType_2.HasValue ? "" : " , @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
