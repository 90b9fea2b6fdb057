/*
 * Holds the criteria of an attachment search form and turns them into one text statement that
 * calls a stored procedure. Most criteria come in _1/_2 pairs, which read as a start and end of a
 * range. Search() starts with the current user and session values, then adds a named parameter
 * only for each criterion that was given.
 */
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is left out of model binding, so request data cannot change which procedure prefix
    /// Search() calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LicensedActivityAttachment_Search
    {

        /// <summary>
        /// The digits-only pattern applies to the submitted text, so input such as a minus sign or
        /// decimal point fails validation before it reaches the int? property.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "LicensedActivityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedActivityFK_1 { get; set; }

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
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }

        /// <summary>
        /// Each numeric _2 field must be greater than or equal to its _1 partner. For example,
        /// EntryID_1=10 with EntryID_2=5 fails, while EntryID_2=10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "LicensedActivityFK")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedActivityFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// Search() appends "Search" to this prefix, so by default it calls
        /// sp_SysDataRead_LicensedActivityAttachment_Search.
        /// </summary>
        private string sSysDataSP = "sp_SysDataRead_LicensedActivityAttachment_";
        public string SysDataSP
        {
            // The getter is private, so code outside this class can replace the prefix but cannot
            // read it back.
            private get { return sSysDataSP; }
            set { sSysDataSP = value; }
        }

        public string Search()
        {
            return "EXEC " + SysDataSP + "Search @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                ((EntryID_1.HasValue) ? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                ((EntryID_2.HasValue) ? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                ((LicensedActivityFK_1.HasValue) ? ", @LicensedActivityFK_1=" + MyCode.Utils.valNull(LicensedActivityFK_1.ToString(), true) : "") +
                ((LicensedActivityFK_2.HasValue) ? ", @LicensedActivityFK_2=" + MyCode.Utils.valNull(LicensedActivityFK_2.ToString(), true) : "") +
                ((Filename_1 != null) ? ", @Filename_1=" + MyCode.Utils.valNull(Filename_1, false) : "") +
                ((FileSize_1.HasValue) ? ", @FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
                ((FileSize_2.HasValue) ? ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
                ((MimeType_1 != null) ? ", @MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false) : "") +
                ((Notes_1 != null) ? ", @Notes_1=" + MyCode.Utils.valNull(Notes_1, false) : "") +
                ((AttachmentType_1.HasValue) ? ", @AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                ((AttachmentType_2.HasValue) ? ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
