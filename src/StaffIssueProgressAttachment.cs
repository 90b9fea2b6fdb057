using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
    [Table("tbStaffIssueProgressAttachment", Schema = "dbo")]
    #endif
    public partial class StaffIssueProgressAttachment
    {
        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public string _ModelName { get { return "StaffIssueProgressAttachment"; } }
        public string _TableName { get { return "tbStaffIssueProgressAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM vwStaffIssueProgressAttachment"; } }
        #endif

        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("%3d", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
                                                              .Replace("%22", "\\\"")
                                                              .Replace("%3A", ":")
                                                              .Replace("%252C", "%2C");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ($"?" +
                   $"EntryID={(EntryID < 1 ? "" : EntryID.ToString())}&" +
                   (StaffIssueProgressFK < 1 ? "" : withParents ? "StaffIssueProgressStaffIssueProgressFK={" + StaffIssueProgressStaffIssueProgressFK.ToStringUrlParameters(withParents) + "}&" :  "StaffIssueProgressFK=" + (this.StaffIssueProgressFK).ToString() + "&") +
                   $"Filename={(string.IsNullOrEmpty(Filename) ? "" : Filename)}&" +
                   $"FileSize={(!this.FileSize.HasValue ? "" : this.FileSize.ToString())}&" +
                   $"MimeType={(string.IsNullOrEmpty(MimeType) ? "" : MimeType)}&" +
                   $"Notes={(string.IsNullOrEmpty(Notes) ? "" : Notes)}&" +
                   (!this.AttachmentType.HasValue ? "" : withParents ? "StaffIssueProgressAttachmentTypeAttachmentType={" + StaffIssueProgressAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" :  "AttachmentType=" + (this.AttachmentType).ToString() + "&") +
                   $"CreatedBy={(!this.CreatedBy.HasValue ? "" : this.CreatedBy.ToString())}&" +
                   $"CreatedOn={(!this.CreatedOn.HasValue ? "" : this.CreatedOn.ToString())}&" +
                   $"UpdatedBy={(!this.UpdatedBy.HasValue ? "" : this.UpdatedBy.ToString())}&" +
                   $"UpdatedOn={(!this.UpdatedOn.HasValue ? "" : this.UpdatedOn.ToString())}&" +
                   $"IsDeleted={this.IsDeleted.ToString()}&" +
                   $"SysRowVersion={this.SysRowVersion.ToString()}&" +
                   $"SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef)}&" +
                   $"");
        }
        #endif

        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&","").Replace("%3d","");
        }
        #endif

        [ForeignKey("StaffIssueProgressFK")]
        [InverseProperty("StaffIssueProgressAttachmentStaffIssueProgressFKs")]
        public virtual StaffIssueProgress StaffIssueProgressStaffIssueProgressFK {
            get {
                if (StaffIssueProgressFK >= 1)
                {
                   if (_StaffIssueProgress == null) { _StaffIssueProgress = DTO.StaffIssueProgress_X("SELECT * FROM tbStaffIssueProgress WHERE EntryID = " + this.StaffIssueProgressFK.ToString()).FirstOrDefault(); }
                   return _StaffIssueProgress;
                }
                else { return null; }
            }
        }
        private StaffIssueProgress _StaffIssueProgress;

        [ForeignKey("AttachmentType")]
        [InverseProperty("StaffIssueProgressAttachmentAttachmentTypes")]
        public virtual StaffIssueProgressAttachmentType StaffIssueProgressAttachmentTypeAttachmentType {
            get {
                if (AttachmentType.HasValue)
                {
                   if (_StaffIssueProgressAttachmentType == null) { _StaffIssueProgressAttachmentType = DTO.StaffIssueProgressAttachmentType_X("SELECT * FROM tbStaffIssueProgressAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault(); }
                   return _StaffIssueProgressAttachmentType;
                }
                else { return null; }
            }
        }
        private StaffIssueProgressAttachmentType _StaffIssueProgressAttachmentType;
        #if REPEAT // built in StaffIssueProgressAttachment.Mapped.cs
        public static string SysDataSP { private get; set; } = "dbo.spStaffIssueProgressAttachment_X";
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"Execute {SysDataSP} '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''")}'" +
                   $", {ErpWeb.Services.MyCode.Utils.valNull(search)}" +
                   $", {pageNo.ToString(CultureInfo.InvariantCulture)}"+
                   $", {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"Execute {SysDataSP} '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''")}'" +
                   $", {ErpWeb.Services.MyCode.Utils.valNull(search)}" +
                   $", -1" +
                   $", "+id.ToString(CultureInfo.InvariantCulture);
         }
        public static string RowLast(int id, string search = "")
        {
            return $"Execute {SysDataSP} '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''")}'" +
                   $", {ErpWeb.Services.MyCode.Utils.valNull(search)}" +
                   $", 1"+
                   $", "+id.ToString(CultureInfo.InvariantCulture);
         }
        public static string RowPrevious(int id, string search = "")
        {
            return $"Execute {SysDataSP} '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''")}'" +
                   $", {ErpWeb.Services.MyCode.Utils.valNull(search)}" +
                   $", -2" +
                   $", "+id.ToString(CultureInfo.InvariantCulture);
         }
        public static string RowNext(int id, string search = "")
        {
            return $"Execute {SysDataSP} '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''")}', '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''")}'" +
                   $", {ErpWeb.Services.MyCode.Utils.valNull(search)}" +
                   $", 2"+
                   $", "+id.ToString(CultureInfo.InvariantCulture);
         }
    }
}
