/*
 * Holds range filters for CaseRulingAttachment listings: each column has a _1 and a _2 field, and
 * each numeric _2 field must be at least its _1 partner. Search joins the session's user entry id
 * and session id with a named parameter for each set filter it lists, which produces an EXEC of
 * the procedure named by SysDataSP plus "_get".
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
    /// Excluding SysDataSP from binding keeps posted form values from choosing which procedure
    /// runs.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseRulingAttachment_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

  
        /// <summary>
        /// The digits-only pattern rejects a minus sign, so negative ids, sizes and type numbers
        /// fail validation here and in the other numeric fields.
        /// </summary>
        [Display(Name = "CaseRulingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseRulingFK_1 { get; set; }

        /// <summary>
        /// Filename, MimeType and Notes carry only length limits: 250 characters here and 150 for
        /// the other two.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CaseRulingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseRulingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseRulingFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// FileSize_2 below FileSize_1 fails validation; a start of 2048 with an end of 1024 gives
        /// "End value must be greater than or equal to start value".
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        /// <summary>
        /// Callers can set the procedure name per instance but cannot read it back.
        /// </summary>
        public string SysDataSP { private get; set; } = "ErpWeb.SysDataSP";

        public string Search()
        {
            // Text filters are tested against null rather than emptiness, so an empty Filename_1
            // still adds @_Filename_1; numbers pass true as valNull's second argument and text
            // passes false.
            return "EXEC " + this.SysDataSP + "_get " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ", @_EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true) : "") +
                (EntryID_2.HasValue ? ", @_EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true) : "") +
                (CaseRulingFK_1.HasValue ? ", @_CaseRulingFK_1=" + Utils.valNull(CaseRulingFK_1.ToString(),true) : "") +
                (CaseRulingFK_2.HasValue ? ", @_CaseRulingFK_2=" + Utils.valNull(CaseRulingFK_2.ToString(),true) : "") +
                (Filename_1 != null ? ", @_Filename_1=" + Utils.valNull(Filename_1,false) : "") + 
                (FileSize_1.HasValue ? ", @_FileSize_1=" + Utils.valNull(FileSize_1.ToString(),true) : "") +
                (FileSize_2.HasValue ? ", @_FileSize_2=" + Utils.valNull(FileSize_2.ToString(),true) : "") +
                (MimeType_1 != null ? ", @_MimeType_1=" + Utils.valNull(MimeType_1,false) : "") + 
                (Notes_1 != null ? ", @_Notes_1=" + Utils.valNull(Notes_1,false) : "") + 
                (AttachmentType_1.HasValue ? ", @_AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(),true) : "") +
                (AttachmentType_2.HasValue ? ", @_AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(),true) : "");
        }
    }
}
#pragma warning restore 1591
