using System.Web;
using System.ComponentModel.DataAnnotations;                // [Key]
using System.ComponentModel.DataAnnotations.Schema;         // [Table]
using System.Data.SqlClient;                                // SqlParameter
using System.Data;                                          // DataTable
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class TitleDocValidationAppnAttachmentType_Search
    {
        #region Attributes
        #endregion Attributes
        public string SysDataSP { private get; set; } = "nspTitleDocValidationAppnAttachmentType_SD";

        public string Search()
        {
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (TitleDocValidationAppnAttachmentTypeName_1 == null ? "" : ", @TitleDocValidationAppnAttachmentTypeName_1=" + Utils.valNull(TitleDocValidationAppnAttachmentTypeName_1.ToString(), false)) + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }

    }
}
