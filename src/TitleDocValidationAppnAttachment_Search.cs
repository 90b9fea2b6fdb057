using System.Web;
using System.ComponentModel.DataAnnotations;                // [Key]
using System.ComponentModel.DataAnnotations.Schema;         // [Table]
using System.Data.SqlClient;                                // SqlParameter
using System.Data;                                          // DataTable
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TitleDocValidationAppnAttachment_Search
    {
        #region Attributes
        #endregion Attributes
        #if REPEAT // built in TitleDocValidationAppnAttachmentModels.cs
        public string SysDataSP { private get; set; } = "nspTitleDocValidationAppnAttachment_SD";
        #endif

        #if REPEAT // built in TitleDocValidationAppnAttachmentModels.cs
        public string Search()
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!TitleDocValidationAppnFK_1.HasValue ? "" : ", @TitleDocValidationAppnFK_1=" + Utils.valNull(TitleDocValidationAppnFK_1.ToString(), true)) + (!TitleDocValidationAppnFK_2.HasValue ? "" : ", @TitleDocValidationAppnFK_2=" + Utils.valNull(TitleDocValidationAppnFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", @Filename_1=" + Utils.valNull(Filename_1.ToString(), false)) + (!FileSize_1.HasValue ? "" : ", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : ", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", @MimeType_1=" + Utils.valNull(MimeType_1.ToString(), false)) + (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1.ToString(), false)) + (!AttachmentType_1.HasValue ? "" : ", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : ", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
        #endif
    }
}
