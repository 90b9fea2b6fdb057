using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
    [Table("tbEmployeeCvAttachment", Schema = "dbo")]
    #endif
    public partial class EmployeeCvAttachment
    {
        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int EmployeeCvFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        private EmployeeCv _EmployeeCvFkEmployeeCv;
        private EmployeeCvAttachmentType _AttachmentTypeEmployeeCvAttachmentType;
        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public string _ModelName { get { return "EmployeeCvAttachment"; } }
        public string _TableName { get { return "tbEmployeeCvAttachment"; } }
        #endif

        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public string _SelectSQL { get { return @"SELECT * FROM dbo.tbEmployeeCvAttachment"; } }
        #endif

        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("\"", "'").Replace("<", "?").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("<", "?").Replace("\\", "\\\\").Replace("}", "}}").Replace("{", "{{"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "?" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                (EmployeeCvFK < 1 ? "" : !withParents ? "EmployeeCvFK=" + EmployeeCvFK.ToString() + "&" : "EmployeeCvEmployeeCvFK=" + EmployeeCvEmployeeCvFK.ToStringUrlParameters(withParents) + "'") +
                (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") +
                (FileSize == null ? "" : "FileSize=" + FileSize.ToString() + "&") +
                (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (AttachmentType == null ? "" : !withParents ? "AttachmentType=" + AttachmentType.ToString() + "&" : "EmployeeCvAttachmentTypeAttachmentType=" + EmployeeCvAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "'") +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
                "";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("'", "")
                .Replace("&", "")
                ;
        }

        [ForeignKey("EmployeeCvFK")]
        [InverseProperty("EmployeeCvAttachmentEmployeeCvFKs")]
        public virtual EmployeeCv EmployeeCvEmployeeCvFK
        {
            get
            {
                if (EmployeeCvFK < 1) return null;
                else if (_EmployeeCvFkEmployeeCv != null) return _EmployeeCvFkEmployeeCv;
                else return _EmployeeCvFkEmployeeCv = DTO.EmployeeCv_X("SELECT * FROM tbEmployeeCv WHERE EntryID=" + EmployeeCvFK.ToString()).FirstOrDefault();
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeeCvAttachmentAttachmentTypes")]
        public virtual EmployeeCvAttachmentType EmployeeCvAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType is null) return null;
                else if (_AttachmentTypeEmployeeCvAttachmentType != null) return _AttachmentTypeEmployeeCvAttachmentType;
                else return _AttachmentTypeEmployeeCvAttachmentType = DTO.EmployeeCvAttachmentType_X("SELECT * FROM tbEmployeeCvAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault();
            }
        }

        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC [dbo].{SysDataSP} 'SelectPaged', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{ErpWeb.Services.MyCode.Utils.valNull(search)},{pageNo},{pageSize}"; }
        #endif

        #if REPEAT // built in EmployeeCvAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectFirst', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowLast(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectLast', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowPrevious(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectPrevious', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        public static string RowNext(int id, string search = "") { return $"EXEC [dbo].{SysDataSP} 'SelectNext', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'{ErpWeb.Services.MyCode.Utils.valNull(search)},{id}"; }
        #endif
    }
}
