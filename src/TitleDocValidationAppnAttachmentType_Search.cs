/*
 * Builds the text of a stored-procedure call that searches title-document validation attachment
 * types. The call carries the session's user entry ID and session ID, and adds only the filter
 * properties that have been set.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;                // [Key]
using System.ComponentModel.DataAnnotations.Schema;         // [Table]
using System.Data.SqlClient;                                // SqlParameter
using System.Data;                                          // DataTable
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TitleDocValidationAppnAttachmentType_Search
    {
        #region Attributes
        #endregion Attributes
        /// <summary>
        /// Names the stored procedure. Its getter is private and the Bind attribute excludes it
        /// from MVC model binding, so posted form values cannot set it.
        /// </summary>
        public string SysDataSP { private get; set; } = "nspTitleDocValidationAppnAttachmentType_SD";

        public string Search()
        {
            // A filter adds its named parameter only when it has a value. With only EntryID_1 set,
            // the text ends with the session parameters and then ", @EntryID_1=" plus the
            // formatted value.
            return "exec " + SysDataSP + " " + "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (TitleDocValidationAppnAttachmentTypeName_1 == null ? "" : ", @TitleDocValidationAppnAttachmentTypeName_1=" + Utils.valNull(TitleDocValidationAppnAttachmentTypeName_1.ToString(), false)) + (!IsRequired_1.HasValue ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string TitleDocValidationAppnAttachmentTypeName_1 { get; set; }
    }
}
