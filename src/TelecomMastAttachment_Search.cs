/*
 * Holds search criteria for telecom mast attachments and turns them into one stored-procedure exec
 * command string. Most numeric criteria come in start/end pairs (_1, _2), and validation keeps the
 * end from falling below the start. Text criteria carry length limits. Model binding fills the
 * criteria from a request. Search then reads the current user and session from session state and
 * appends a numbered parameter for each criterion that has a value. The procedure name sits in a
 * field that binding cannot set and only Search can read.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Excluding SysDataSP from binding stops request data from supplying the procedure name,
    /// though code can still assign it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TelecomMastAttachment_Search {
        public TelecomMastAttachment_Search() {}

        /// <summary>
        /// Procedure name that Search uses unless code assigns SysDataSP first.
        /// </summary>
        private string sysDataSP = "<SYS-DATA-SP>";

        public string SysDataSP {
            // The private getter means only Search reads the name.
            private get {
                return sysDataSP;
            }
            set {
                sysDataSP = value;
            }
        }

        public string Search() {
            return $"exec {SysDataSP} @p0={"@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")}, @p1={"@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")}{(EntryID_1.HasValue ? ", @p2=" + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? ", @p3=" + Utils.valNull(EntryID_2.ToString(), true) : "")}{(TelecomMastFK_1.HasValue ? ", @p4=" + Utils.valNull(TelecomMastFK_1.ToString(), true) : "")}{(TelecomMastFK_2.HasValue ? ", @p5=" + Utils.valNull(TelecomMastFK_2.ToString(), true) : "")}{(Filename_1 != null ? ", @p6=" + Utils.valNull(Filename_1, false) : "")}{(FileSize_1.HasValue ? ", @p7=" + Utils.valNull(FileSize_1.ToString(), true) : "")}{(FileSize_2.HasValue ? ", @p8=" + Utils.valNull(FileSize_2.ToString(), true) : "")}{(MimeType_1 != null ? ", @p9=" + Utils.valNull(MimeType_1, false) : "")}{(Notes_1 != null ? ", @p10=" + Utils.valNull(Notes_1, false) : "")}{(AttachmentType_1.HasValue ? ", @p11=" + Utils.valNull(AttachmentType_1.ToString(), true) : "")}{(AttachmentType_2.HasValue ? ", @p12=" + Utils.valNull(AttachmentType_2.ToString(), true) : "")}";
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TelecomMastFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TelecomMastFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TelecomMastFK_2 { get; set; }

        [Display(Name = "TelecomMastFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TelecomMastFK_1 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        /// <summary>
        /// Notes criteria allow at most 50 characters, fewer than the other text criteria.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

    }
}
