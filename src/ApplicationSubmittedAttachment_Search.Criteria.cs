/*
 * Holds search criteria for attachments of submitted applications and builds an Exec command with
 * named parameters in Search. Criteria come as _1 and _2 pairs, and GenericCompare checks each
 * numeric _2 against its _1. Search always writes @UserEntryId and @SessionID, then adds a named
 * parameter only for each criterion that is not null, so unset criteria are left out of the call
 * instead of being passed as null.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    // Search View Model for the ApplicationSubmittedAttachment
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationSubmittedAttachment_Search
    {
        /// <summary>
        /// Public parameterless constructor, used by the MVC default model binder to create the
        /// object before it fills the properties.
        /// </summary>
        public ApplicationSubmittedAttachment_Search()
        {

        }

        /// <summary>
        /// Lower bound, or the single value. The digit-only pattern is checked against the value's
        /// text, so a negative number fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "ApplicationSubmittedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationSubmittedFK_1 { get; set; }


        /// <summary>
        /// Text criteria such as this one have MaxLength limits (250 here, 150 for MimeType and
        /// Notes) instead of a digit pattern.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }


        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }


        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        /// <summary>
        /// Upper bounds add GenericCompare against their _1 property with GreaterThanOrEqual. Here
        /// the operator enum is named without the Common qualifier.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }


        [Display(Name = "ApplicationSubmittedFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicationSubmittedFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApplicationSubmittedFK_2 { get; set; }


        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }


        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }


        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }


        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Default procedure name for Search. Assigning SysDataSP before calling Search replaces
        /// it.
        /// </summary>
        private string _SysDataSP = "tbApplicationSubmittedAttachment_Search_Results";
        public string SysDataSP { private get { return _SysDataSP;} set { _SysDataSP = value;} }

        /// <summary>
        /// Each value is tagged with its parameter name, so leaving out a null criterion does not
        /// shift the others.
        /// </summary>
        public string Search()
        {
            // Both session lookups fall back to an empty string, and the session ID also passes
            // through SingleQuotesExceptNull. Text criteria call valNull with one argument, and
            // numeric ones pass true. For example, with only FileSize_1 = 2048 set, the text after
            // @SessionID is ",@FileSize_1=" followed by valNull("2048", true).
            string sql = "Exec " + SysDataSP +
                        " @UserEntryId=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                        ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                        (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
                        (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true)) +
                        (ApplicationSubmittedFK_1 == null ? "" : ",@ApplicationSubmittedFK_1=" + MyCode.Utils.valNull(ApplicationSubmittedFK_1.ToString(),true)) +
                        (ApplicationSubmittedFK_2 == null ? "" : ",@ApplicationSubmittedFK_2=" + MyCode.Utils.valNull(ApplicationSubmittedFK_2.ToString(),true)) +
                        (Filename_1 == null ? "" : ",@Filename_1=" + MyCode.Utils.valNull(Filename_1) + "") +
                        (FileSize_1 == null ? "" : ",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(),true)) +
                        (FileSize_2 == null ? "" : ",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(),true)) +
                        (MimeType_1 == null ? "" : ",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1) + "") +
                        (Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1) + "") +
                        (AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(),true)) +
                        (AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(),true));

            return sql;
        }

    }

}
