/*
 * Collects search filters for vehicle license attachments, validates them with data-annotation
 * attributes, and turns the set ones into an Exec call through Search. The numeric filters come in
 * _1/_2 pairs, and each _2 is checked to be at least its _1, which gives an inclusive range. The
 * text filters carry length limits. Search joins the query name, the session's user entry ID and
 * session ID, and one pipe-separated name=value fragment for each non-null filter it handles, in a
 * fixed order.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// <code>
    /// Tbl: VehicleLicenseAttachment
    /// Remarks:
    /// </code>
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleLicenseAttachment_Search
    {
        /// <summary>
        /// The digits-only pattern is checked against the value's text, so negative numbers fail
        /// and an empty value passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Start of the license key range, checked with the same digits-only rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "VehicleLicenseFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleLicenseFK_1 { get; set; }

        /// <summary>
        /// Input over 250 characters fails validation, the widest text limit in this class.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        /// <summary>
        /// Start of the file size range, a whole number with no sign allowed by the pattern.
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        /// <summary>
        /// Input over 150 characters fails validation.
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Filters by a numeric attachment type key, not by a name, since the pattern admits digits
        /// only.
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare is set to require this to be greater than or equal to EntryID_1, so 5 to
        /// 5 passes as a single entry.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Compared with VehicleLicenseFK_1 using GreaterThanOrEqual, so 10 to 20 passes and 20 to
        /// 10 reports the message shown.
        /// </summary>
        [Display(Name = "VehicleLicenseFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleLicenseFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleLicenseFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// File size upper bound, for example 1024 to 4096 passes and 4096 to 1024 fails the
        /// comparison with FileSize_1.
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Upper end of the attachment type key range, compared with AttachmentType_1 in the same
        /// way.
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Defaults to Rpt_Reports, unlike the attachment-type search, which uses spSys_Data. Bind
        /// exclusion keeps request data from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = "Rpt_Reports";
        /// <summary>
        /// Calls [Rpt_Reports] with QueryName=VehicleLicenseAttachmentSearch
        /// </summary>
        public string Search()
        {
            // The head reads Exec, the procedure name, 'VehicleLicenseAttachmentSearch', the user
            // entry ID, a comma, then the session ID. Each non-null filter then adds a fragment in
            // the order written here. For example, FileSize_1 = 100 with FileSize_2 null adds only
            // "+'|FileSize_1='+" plus valNull("100", true). Text filters add '''' first, a T-SQL
            // literal holding one apostrophe, and pass false as valNull's second argument, while
            // the numeric filters pass true.
            return "Exec " +SysDataSP+ " " +
                "'VehicleLicenseAttachmentSearch'," +
                 ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "," +
                 ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1")) +
                        (EntryID_1 == null ? "" :
                            ("'EntryID_1='+" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) +
                        (EntryID_2 == null ? "" :
                            ("+'|EntryID_2='+" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))) +
                        (VehicleLicenseFK_1 == null ? "" :
                            ("+'|VehicleLicenseFK_1='+" + ErpWeb.Services.MyCode.Utils.valNull(VehicleLicenseFK_1.ToString(), true))) +
                        (VehicleLicenseFK_2 == null ? "" :
                            ("+'|VehicleLicenseFK_2='+" + ErpWeb.Services.MyCode.Utils.valNull(VehicleLicenseFK_2.ToString(), true))) +
                        (Filename_1 == null ? "" :
                            ("+'|Filename_1=' + ''''+" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))) +
                        (FileSize_1 == null ? "" :
                            ("+'|FileSize_1='+" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true))) +
                        (FileSize_2 == null ? "" :
                            ("+'|FileSize_2='+" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true))) +
                        (MimeType_1 == null ? "" :
                            ("+'|MimeType_1=' + ''''+" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))) +
                        (Notes_1 == null ? "" :
                            ("+'|Notes_1=' + ''''+" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))) +
                        (AttachmentType_1 == null ? "" :
                            ("+'|AttachmentType_1='+" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true))) +
                        (AttachmentType_2 == null ? "" :
                            ("+'|AttachmentType_2='+" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)));
        }
    }
}
