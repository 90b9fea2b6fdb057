using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    [Table(name: "tbStaffIssueProgressAttachment", Schema = "dbo")]
    public partial class StaffIssueProgressAttachment
    {
        public StaffIssueProgressAttachment()
        {
        }
        private static string _sysDataSP = "spStaffIssueProgressAttachment";
        //-------------------- PROPERTIES OF ROWS IN DATABASE
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        public int EntryID { get; set; }
        [Display(Name = "Staff Issue Progress"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("StaffIssueProgressStaffIssueProgressFK"), Required()]
        public int StaffIssueProgressFK { get; set; }
        [Display(Name = "Filename"), MaxLength(250), Required(), DataType(DataType.MultilineText)]
        public string Filename { get; set; }
        [Display(Name = "File Size"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get; set; }
        [Display(Name = "Mime Type"), MaxLength(150)]
        public string MimeType { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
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
        [Display(Name = "Deleted?"), Required()]
        public bool IsDeleted { get; set; }
        [Display(Name = "Sys Row Version"), HiddenInput()]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        public string Base64Data { get; set; }

        public string _ModelName { get { return "StaffIssueProgressAttachment"; } }
        public string _TableName { get { return "tbStaffIssueProgressAttachment"; } }
        public string _SelectSQL { get { return @"SELECT EntryID,StaffIssueProgressFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM tbStaffIssueProgressAttachment"; } }
        public override string ToString()
        {
            var s = ToStringUrlParameters(false);
            s = s.Replace("[.VIRTUAL-", "!").Replace("-VIRTUAL.]", "^").Replace("&t=undefined", "");
            return s;
        }
        public string ToStringJson(bool withParents = true)
        {
            var s = this.ToStringUrlParameters(withParents);
            s = s.Replace("[.VIRTUAL-", "!").Replace("-VIRTUAL.]", "^").Replace("&t=undefined", "")
                .Replace("\"", "\\\\\"").Replace("\r", "\\\\r").Replace("\n", "\\\\n");
            return s;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s;
            s = "" +
"[.VIRTUAL-StaffIssueProgressAttachment-," +
(EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
(StaffIssueProgressFK < 1 ? "" : (withParents ? "StaffIssueProgressStaffIssueProgressFK=" + StaffIssueProgressStaffIssueProgressFK.ToStringUrlParameters(withParents) + "&" : "StaffIssueProgressFK=" + StaffIssueProgressFK.ToString() + "&")) +
(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
(!FileSize.HasValue ? "" : "FileSize=" + FileSize.ToString() + "&") +
(string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
(!AttachmentType.HasValue ? "" : (withParents ? "StaffIssueProgressAttachmentTypeAttachmentType=" + StaffIssueProgressAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")) +
(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
"IsDeleted=" + IsDeleted.ToString() + "&" +
"SysRowVersion=" + SysRowVersion.ToString() + "&" +
(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
"-VIRTUAL.]";
            return s;
        }
        public string ToStringUrl()
        {
            var s = this.ToStringUrlParameters(false);
            s = s.Replace("[.VIRTUAL-StaffIssueProgressAttachment-,", "").Replace("-VIRTUAL.]", "").Replace("&t=undefined", "");
            return s;
        }

        //------------------------ PROPERTIES TO OTHER TABLES
        #if REPEAT // built in StaffIssueProgressAttachment.cs
        [InverseProperty("StaffIssueProgressAttachmentStaffIssueProgressFKs"), ForeignKey("StaffIssueProgressFK")]
        public virtual StaffIssueProgress StaffIssueProgressStaffIssueProgressFK
        {
            get { return StaffIssueProgressFK < 1 ? null : _staffissueprogresssstaffissueprogressfk ?? (_staffissueprogresssstaffissueprogressfk = DTO.StaffIssueProgress_X("SELECT * FROM tbStaffIssueProgress WHERE EntryID = " + StaffIssueProgressFK.ToString()).FirstOrDefault()); }
        }
        #endif
        private StaffIssueProgress _staffissueprogresssstaffissueprogressfk;

        #if REPEAT // built in StaffIssueProgressAttachment.cs
        [InverseProperty("StaffIssueProgressAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual StaffIssueProgressAttachmentType StaffIssueProgressAttachmentTypeAttachmentType
        {
            get { return !AttachmentType.HasValue ? null : _staffissueprogressattachmenttypesattachmenttype ?? (_staffissueprogressattachmenttypesattachmenttype = DTO.StaffIssueProgressAttachmentType_X("SELECT * FROM tbStaffIssueProgressAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); }
        }
        #endif
        private StaffIssueProgressAttachmentType _staffissueprogressattachmenttypesattachmenttype;

        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #if REPEAT // built in StaffIssueProgressAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"exec [{SysDataSP}] {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, " +
                $"{pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"exec [{SysDataSP}] {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, -{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"exec [{SysDataSP}] {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, -{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"exec [{SysDataSP}] {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, -{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"exec [{SysDataSP}] {Utils.GetSessionValue(Sessions.UserEntryID, "0")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}, {Utils.valNull(search)}, -{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffIssueProgressAttachment_Search
    {
        public StaffIssueProgressAttachment_Search()
        {
        }
        private string _sysDataSP = "spStaffIssueProgressAttachment";
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "StaffIssueProgressFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffIssueProgressFK_1 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "StaffIssueProgressFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StaffIssueProgressFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StaffIssueProgressFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }

        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #if REPEAT // built in StaffIssueProgressAttachment_Search.cs
        public string Search()
        {
            return
"exec [" + SysDataSP + "] " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
(!EntryID_1.HasValue ? "" : ", @EntryID1=" + Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : ", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(!StaffIssueProgressFK_1.HasValue ? "" : ", @StaffIssueProgressFK1=" + Utils.valNull(StaffIssueProgressFK_1.ToString(), true)) +
(!StaffIssueProgressFK_2.HasValue ? "" : ", @StaffIssueProgressFK2=" + Utils.valNull(StaffIssueProgressFK_2.ToString(), true)) +
(Filename_1 == null ? "" : ", @Filename1=" + Utils.valNull(Filename_1, false)) +
(!FileSize_1.HasValue ? "" : ", @FileSize1=" + Utils.valNull(FileSize_1.ToString(), true)) +
(!FileSize_2.HasValue ? "" : ", @FileSize2=" + Utils.valNull(FileSize_2.ToString(), true)) +
(MimeType_1 == null ? "" : ", @MimeType1=" + Utils.valNull(MimeType_1, false)) +
(Notes_1 == null ? "" : ", @Notes1=" + Utils.valNull(Notes_1, false)) +
(!AttachmentType_1.HasValue ? "" : ", @AttachmentType1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
(!AttachmentType_2.HasValue ? "" : ", @AttachmentType2=" + Utils.valNull(AttachmentType_2.ToString(), true))
;
        }
        #endif
    }

}
