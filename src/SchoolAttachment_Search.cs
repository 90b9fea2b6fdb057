using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class SchoolAttachment_Search 
    {
        public string SysDataSP { private get; set; } = "SchoolAttachment_Search";

        /// <summary>
        /// Create a string of SQL EXEC and parameters ready to execute by SqlCommand
        /// </summary>
        /// <returns></returns>
		#if REPEAT // built in SchoolAttachment.Mapped.cs
		public string Search()
		{
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @SecurityGroupEntryID=" + Utils.GetSessionValue(Sessions.SessionID)
				+ ((!EntryID_1.HasValue) ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ ((!EntryID_2.HasValue) ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ ((!SchoolFK_1.HasValue) ? "" : ", @SchoolFK_1=" + Utils.valNull(SchoolFK_1.ToString(), true))
				+ ((!SchoolFK_2.HasValue) ? "" : ", @SchoolFK_2=" + Utils.valNull(SchoolFK_2.ToString(), true))
				+ ((Filename_1 == null) ? "" : ", @Filename_1=" + Utils.valNull(Filename_1, false))
				+ ((!FileSize_1.HasValue) ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true))
				+ ((!FileSize_2.HasValue) ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true))
				+ ((MimeType_1 == null) ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1, false))
				+ ((Notes_1 == null) ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false))
				+ ((!AttachmentType_1.HasValue) ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true))
				+ ((!AttachmentType_2.HasValue) ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
		}
		#endif
    }
}
