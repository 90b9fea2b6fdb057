/*
 * Holds range filters for CaseRulingAttachmentType listings, as _1 start and _2 end values, and
 * turns them into an EXEC of the procedure named by SysDataSP plus "_get", with the session's user
 * entry id and session id first.
 */
#pragma warning disable 1591
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind excludes SysDataSP, so model binding cannot set the procedure name from request data.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseRulingAttachmentType_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CaseRulingAttachmentTypeName")]
        [MaxLength(150)]
        public string CaseRulingAttachmentTypeName_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// GenericCompare requires the end to be at least the start: EntryID_1 10 with EntryID_2 5
        /// fails with the given message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CaseRulingAttachmentTypeName")]
        [MaxLength(150)]
        public string CaseRulingAttachmentTypeName_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// Unlike the static SysDataSP on CaseRulingAttachmentType, this name belongs to each
        /// instance.
        /// </summary>
        public string SysDataSP { private get; set; } = "ErpWeb.SysDataSP";

        public string Search()
        {
            return "EXEC " + this.SysDataSP + "_get " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ", @_EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "") +
                (EntryID_2.HasValue ? ", @_EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) : "") +
                (CaseRulingAttachmentTypeName_1 != null ? ", @_CaseRulingAttachmentTypeName_1=" + Utils.valNull(CaseRulingAttachmentTypeName_1,false) : "") + 
                (IsRequired_1.HasValue ? ", @_IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(),true) : "");
        }
    }
}
#pragma warning restore 1591
