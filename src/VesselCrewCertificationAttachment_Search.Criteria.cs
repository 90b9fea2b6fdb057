/*
 * Holds optional range criteria for searching crew certification attachments. MVC model binding
 * fills it, skipping SysDataSP, and its data annotations check the values. Numeric criteria come
 * in pairs: the _1 value starts a range and the _2 value ends it, and each end is checked against
 * its start. Search() combines the supplied criteria with the current session values into one exec
 * statement for the procedure named in SysDataSP.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselCrewCertificationAttachment_Search
    {
        public VesselCrewCertificationAttachment_Search()
        {
        }

        /// <summary>
        /// The digits-only pattern is tested against the number's text, so an entry such as -3
        /// fails with the message. A null value passes and leaves the criterion unset.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselCrewCertificationFK")]
        public int? VesselCrewCertificationFK_1 { get; set; }

        /// <summary>
        /// Caps the typed filter at 250 characters. A null value passes, and Search() then sends no
        /// file name parameter.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }


        /// <summary>
        /// Configured to require EntryID_2 to be at least EntryID_1, so a range of 10 to 7 is
        /// rejected with the end-value message. The other numeric _2 properties are paired the same
        /// way with their _1 values.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VesselCrewCertificationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VesselCrewCertificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VesselCrewCertificationFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Outside code can set which procedure Search() calls but cannot read it back, because the
        /// getter is private. The Bind exclusion keeps a posted form field from setting it.
        /// </summary>
        public string SysDataSP { private get; set; } = "crud_ERP";

        public string Search()
        {
            // Each named parameter segment starts with a comma and is appended only when its
            // property is non-null. For example, with only EntryID_1 = 5 and FileSize_2 = 900 set,
            // the session parameters are followed by ",@EntryID_1=" and ",@FileSize_2=", each
            // carrying its number after Utils.valNull. Numbers go through valNull with the true
            // flag and strings with the false flag.
            return "exec [" + SysDataSP + "]@_Action='VesselCrewCertificationAttachment_Search',@_UserFK=" +
                   Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@_SessionID=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (VesselCrewCertificationFK_1.HasValue
                       ? ",@VesselCrewCertificationFK_1=" + Utils.valNull(VesselCrewCertificationFK_1.ToString(), true)
                       : "") +
                   (VesselCrewCertificationFK_2.HasValue
                       ? ",@VesselCrewCertificationFK_2=" + Utils.valNull(VesselCrewCertificationFK_2.ToString(), true)
                       : "") +
                   (Filename_1 != null ? ",@Filename_1=" + Utils.valNull(Filename_1, false) : "") +
                   (FileSize_1.HasValue ? ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true) : "") +
                   (FileSize_2.HasValue ? ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true) : "") +
                   (MimeType_1 != null ? ",@MimeType_1=" + Utils.valNull(MimeType_1, false) : "") +
                   (Notes_1 != null ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "") +
                   (AttachmentType_1.HasValue ? ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                   (AttachmentType_2.HasValue ? ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
