/*
 * Holds search criteria for download folder attachment types and turns them into a stored
 * procedure call for a report.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class DownloadFolderAttachmentType_Search
    {

        #region #Primitive Type

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "DocumentDownloadAttachmentTypeName")]
        public string DocumentDownloadAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to check this end value against EntryID_1 with GreaterThanOrEqual.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "DocumentDownloadAttachmentTypeName")]
        public string DocumentDownloadAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public Boolean? IsRequired_2 { get; set; }



        #endregion #Primitive Type
        #region #Report Search

        /// <summary>
        /// Procedure name that Search executes; it can be set from outside but is read only inside
        /// the class.
        /// </summary>
        public string SysDataSP { private get; set; } = "DownloadFolderAttachmentType_Report_Search";

        public string Search()
        {
            // Arguments are positional and every slot is always written, including ones whose
            // value is null, so their order must match the procedure's parameters: user id,
            // session id, EntryID_1, EntryID_2, the name text and IsRequired_1. Both session
            // values come from GetSessionValue with true as its second argument.
            return "" + "EXEC " + SysDataSP + "  " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, true) + "" + ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, true) + "" + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1?.ToString(), isNumeric: true) + "" + ", " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2?.ToString(), isNumeric: true) + "" + ", " + ErpWeb.Services.MyCode.Utils.valNull(DocumentDownloadAttachmentTypeName_1, isNumeric: false) + "" + ", " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1?.ToString(), isNumeric: true) + "" + "";

        }
        #endregion #Report Search

    }
}
