using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeGuarantorAttachment_Search
    {
        #if REPEAT // built in EmployeeGuarantorAttachment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeGuarantorFK_1 { get; set; }
        public int? EmployeeGuarantorFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif

        private string sysDataSP = "SearchEmployeeGuarantorAttachment";
        #if REPEAT // built in EmployeeGuarantorAttachment_Search.Criteria.cs
        public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        
        public EmployeeGuarantorAttachment_Search()
        {
        }
        
        #if REPEAT // built in EmployeeGuarantorAttachment_Search.Criteria.cs
        public string Search()
        {
            return "[dbo].[" + SysDataSP + "]" +
                " @Username=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                " ,@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNotString: true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNotString: true)) +
            (!EmployeeGuarantorFK_1.HasValue ? "" : ",@EmployeeGuarantorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGuarantorFK_1.ToString(), isNotString: true)) +
            (!EmployeeGuarantorFK_2.HasValue ? "" : ",@EmployeeGuarantorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGuarantorFK_2.ToString(), isNotString: true)) +
            (Filename_1 == null ? "" : ",@Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1)) +
            (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), isNotString: true)) +
            (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), isNotString: true)) +
            (MimeType_1 == null ? "" : ",@MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1)) +
            (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
            (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), isNotString: true)) +
            (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), isNotString: true)) +
            "";
        }
        #endif
    } // end EmployeeGuarantorAttachment_Search
}
