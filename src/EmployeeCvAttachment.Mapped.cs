using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeCvAttachment", Schema = "dbo")]
    public partial class EmployeeCvAttachment
    {
        public EmployeeCvAttachment() { }

        private static string _SysDataSP = "st_ReadDataSet 'SQLServerName',1";
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Key, Display(Name = "Id")]
        public int EntryID { get; set; }

        [Display(Name = "Employee Cv"), Required, RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("EmployeeCvEmployeeCvFK")]
        public int EmployeeCvFK { get; set; }

        [Display(Name = "Filename"), Required, DataType(DataType.MultilineText), MaxLength(250)]
        public string Filename { get; set; }

        [Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }

        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes { get; set; }

        [Display(Name = "Attachment Type"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName { get { return "EmployeeCvAttachment"; } }
        public string _TableName { get { return "tbEmployeeCvAttachment"; } }
        public string _SelectSQL { get { return "Select * FROM vwEmployeeCvAttachment "; } }

        private EmployeeCv _EmployeeCvEmployeeCvFK;
        private EmployeeCvAttachmentType _EmployeeCvAttachmentTypeAttachmentType;

        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("&", "-").Replace("=", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "-").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                    (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") +
                    (EmployeeCvFK < 1 ? "" : (withParents ? "&EmployeeCvEmployeeCvFK=" + EmployeeCvEmployeeCvFK.ToStringUrlParameters(withParents) + "" : "&EmployeeCvFK=" + EmployeeCvFK + "")) +
                    (String.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "") +
                    (!FileSize.HasValue ? "" : "&FileSize=" + FileSize + "") +
                    (String.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") +
                    (String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
                    (!AttachmentType.HasValue ? "" : (withParents ? "&EmployeeCvAttachmentTypeAttachmentType=" + EmployeeCvAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "" : "&AttachmentType=" + AttachmentType + "")) +
                    (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy + "") +
                    (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn + "") +
                    (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy + "") +
                    (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn + "") +
                    "&IsDeleted=" +  IsDeleted + 
                    "&SysRowVersion=" + SysRowVersion + "" +
                    (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") + 
                    ""
                ;
        }

        #if REPEAT // built in EmployeeCvAttachment.cs
        public string ToStringUrl() { return  ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endif

        #if REPEAT // built in EmployeeCvAttachment.cs
        [InverseProperty("EmployeeCvAttachmentEmployeeCvFKs"), ForeignKey("EmployeeCvFK")]
        public virtual EmployeeCv EmployeeCvEmployeeCvFK { get { if (EmployeeCvFK > 0) { return _EmployeeCvEmployeeCvFK ?? (_EmployeeCvEmployeeCvFK = DTO.EmployeeCv_X("SELECT * FROM vwEmployeeCv WHERE EntryID = " + EmployeeCvFK + "").FirstOrDefault()); } else { return null; } } }
        [ForeignKey("AttachmentType"), InverseProperty("EmployeeCvAttachmentAttachmentTypes")]
        public virtual EmployeeCvAttachmentType EmployeeCvAttachmentTypeAttachmentType { get { if (AttachmentType != null) { return _EmployeeCvAttachmentTypeAttachmentType ?? (_EmployeeCvAttachmentTypeAttachmentType = DTO.EmployeeCvAttachmentType_X("SELECT * FROM vwEmployeeCvAttachmentType WHERE EntryID = " + AttachmentType + "").FirstOrDefault()); } else { return null; } } }
        #endif

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchFor=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchFor=" + Utils.valNull(search) + ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchFor=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchFor=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SearchFor=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeCvAttachment_Search
    {
        public EmployeeCvAttachment_Search() { }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "EmployeeCvFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeCvFK_1 { get; set; }

        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeCvFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EmployeeCvFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeCvFK_2 { get; set; }

        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        
        private string _SysDataSP = "st_ReadDataSet 'SQLServerName',1";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        public string Search()
        {
            return "EXEC " + _SysDataSP + ",@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (EmployeeCvFK_1 == null ? "" : ",@EmployeeCvFK_1=" + Utils.valNull(EmployeeCvFK_1.ToString(), true)) + (EmployeeCvFK_2 == null ? "" : ",@EmployeeCvFK_2=" + Utils.valNull(EmployeeCvFK_2.ToString(), true)) + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) + (FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + (FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) + (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) + "";
        }
    }
}
