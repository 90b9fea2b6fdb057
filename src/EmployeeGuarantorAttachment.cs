using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
    [Table("tbEmployeeGuarantorAttachment", Schema = "dbo")]
    #endif
    public partial class EmployeeGuarantorAttachment
    {
        #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
        public string _ModelName { get { return "EmployeeGuarantorAttachment"; } }
        public string _TableName { get { return "tbEmployeeGuarantorAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vEmployeeGuarantorAttachment]"; } }
        #endif
        
        // Properties...
        #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int EmployeeGuarantorFK { get; set; }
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
        private EmployeeGuarantorAttachmentType _EmployeeGuarantorAttachmentTypeAttachmentType;
        private EmployeeGuarantor _EmployeeGuarantorEmployeeGuarantorFK;
        #endif

        private static string sysDataSP = "SearchEmployeeGuarantorAttachment";
        #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("SELECT", "%3CJ%3E").Replace("_[_UID_]_", "%26").Replace("é", "");
        }
        #endif
        
        #if REPEAT // built in EmployeeGuarantorAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return (ToStringUrlParameters(withParents).Replace("SELECT", "%3CJ%3E").Replace("_[_UID_]_", "%26").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\""));
        }
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "%26" +
            "EntryID=" + ((EntryID >= 1) ? EntryID.ToString() + "é" : "") + 
            ((EmployeeGuarantorFK < 1) ? "" : 
            (withParents) ? "EmployeeGuarantorFK=[EmployeeGuarantor]" + EmployeeGuarantorEmployeeGuarantorFK.ToStringUrlParameters(withParents) + "_[_UID_]_" : 
            "EmployeeGuarantorFK=" + EmployeeGuarantorFK.ToString() + "é") + 
            "Filename=" + ((string.IsNullOrEmpty(Filename)) ? "_[null]_" : Filename + "é") + 
            "FileSize=" + ((!FileSize.HasValue) ? "_[null]_" : FileSize.ToString() + "é") + 
            "MimeType=" + ((string.IsNullOrEmpty(MimeType)) ? "_[null]_" : MimeType + "é") + 
            "Notes=" + ((string.IsNullOrEmpty(Notes)) ? "_[null]_" : Notes + "é") + 
            ((!AttachmentType.HasValue) ? "" : 
            (withParents) ? "AttachmentType=[EmployeeGuarantorAttachmentType]" + EmployeeGuarantorAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "_[_UID_]_" : 
            "AttachmentType=" + AttachmentType.ToString() + "é") + 
            "CreatedBy=" + ((!CreatedBy.HasValue) ? "_[null]_" : CreatedBy.ToString() + "é") + 
            "CreatedOn=" + ((!CreatedOn.HasValue) ? "_[null]_" : CreatedOn.ToString() + "é") + 
            "UpdatedBy=" + ((!UpdatedBy.HasValue) ? "_[null]_" : UpdatedBy.ToString() + "é") + 
            "UpdatedOn=" + ((!UpdatedOn.HasValue) ? "_[null]_" : UpdatedOn.ToString() + "é") + 
            "IsDeleted=" + (IsDeleted.ToString() + "é") + 
            "SysRowVersion=" + (SysRowVersion.ToString() + "é") + 
            "SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "_[null]_" : SysRef + "é") + 
            "_[null]_";
        }
        
        public string ToStringUrl()
        {
            // now replace 'é' with ''
            return this.ToStringUrlParameters(false).Replace("%26", "").Replace("_[null]_", "").Replace("é", "");
        }
        
        /// <summary>
        /// object model structure for tbEmployeeGuarantor - EmployeeGuarantor
        /// </summary>
        [ForeignKey("EmployeeGuarantorFK")]
        [InverseProperty("EmployeeGuarantorAttachmentEmployeeGuarantorFKs")]
        public virtual EmployeeGuarantor EmployeeGuarantorEmployeeGuarantorFK
        {
            get
            {
                return (EmployeeGuarantorFK < 1) ? null : _EmployeeGuarantorEmployeeGuarantorFK ?? (_EmployeeGuarantorEmployeeGuarantorFK = DTO.EmployeeGuarantor_X("EmployeeGuarantor." + EmployeeGuarantorFK.ToString()).FirstOrDefault());
            }
        }
        
        /// <summary>
        /// object model structure for tbEmployeeGuarantorAttachmentType - EmployeeGuarantorAttachmentType
        /// </summary>
        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeeGuarantorAttachmentAttachmentTypes")]
        public virtual EmployeeGuarantorAttachmentType EmployeeGuarantorAttachmentTypeAttachmentType
        {
            get
            {
                return (!AttachmentType.HasValue) ? null : _EmployeeGuarantorAttachmentTypeAttachmentType ?? (_EmployeeGuarantorAttachmentTypeAttachmentType = DTO.EmployeeGuarantorAttachmentType_X("EmployeeGuarantorAttachmentType." + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                " ,@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                " ,@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                " ,@_First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        
        public static string RowLast(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                " ,@_Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        
        public static string RowPrevious(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                " ,@_Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                " ,@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +
                " ,@_Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        
    } // end EmployeeGuarantorAttachment
}
