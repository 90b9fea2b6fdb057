/*
 * Holds the filter values from an attachment search form and turns them into one SQL text that
 * calls a stored procedure. Numeric fields come in pairs, where the _1 property is a range start
 * and the _2 property is its end. Validation attributes check each value's digits, length and
 * range order during model validation. Search then reads the filled-in properties together with
 * the session's user and session IDs, and builds the EXEC statement.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted form or query data cannot set the procedure
    /// name; only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricIrisAttachment_Search
    {

        public BiometricIrisAttachment_Search()
        {
        }

        /// <summary>
        /// A _1 property is the start of a range, or the single value for that filter. Leaving it
        /// null drops its parameter from the call that Search builds.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1 { get; set; }

        [Display(Name = "BiometricIrisFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BiometricIrisFK_1 { get; set; }

        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_1 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_1 { get; set; }

        /// <summary>
        /// GenericCompare names EntryID_1 with GreaterThanOrEqual, so when both ends are given, an
        /// end below the start should fail validation with the message shown. For example, a start
        /// of 10 with an end of 3 would not pass.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "BiometricIrisFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "BiometricIrisFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BiometricIrisFK_2 { get; set; }

        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_2 { get; set; }

        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual), Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_2 { get; set; }
        /// <summary>
        /// The getter is private, so only Search reads this name. It is placed directly after "EXEC
        /// " with no quoting, and it defaults to sp_SysData.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_SysData";

        /// <summary>
        /// Builds a single EXEC string that has fixed parent and model parameters, then adds one
        /// named parameter for each search property that is set. Because all parameters are named,
        /// their order in the text does not matter to the procedure.
        /// </summary>
        public string Search()
        {
            // A nullable number is added only when HasValue is true, and a string only when it is
            // not null, so an empty string still adds its parameter. For example, if only
            // EntryID_1 = 5 is set, the text ends with ", @SearchEntryID1 = " followed by
            // Utils.valNull("5", true).
            return "EXEC " + SysDataSP + " @ParentID = -1, @ParentName = 'BiometricIrisAttachment', @ModelName = 'BiometricIrisAttachment', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!(EntryID_1.HasValue) ? "" : ", @SearchEntryID1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!(EntryID_2.HasValue) ? "" : ", @SearchEntryID2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!(BiometricIrisFK_1.HasValue) ? "" : ", @SearchBiometricIrisFK1 = " + Utils.valNull(BiometricIrisFK_1.ToString(), true)) + (!(BiometricIrisFK_2.HasValue) ? "" : ", @SearchBiometricIrisFK2 = " + Utils.valNull(BiometricIrisFK_2.ToString(), true)) + (Filename_1 == null ? "" : ", @SearchFilename1 = " + Utils.valNull(Filename_1, false)) + (!(FileSize_1.HasValue) ? "" : ", @SearchFileSize1 = " + Utils.valNull(FileSize_1.ToString(), true)) + (!(FileSize_2.HasValue) ? "" : ", @SearchFileSize2 = " + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ", @SearchMimeType1 = " + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ", @SearchNotes1 = " + Utils.valNull(Notes_1, false)) + (!(AttachmentType_1.HasValue) ? "" : ", @SearchAttachmentType1 = " + Utils.valNull(AttachmentType_1.ToString(), true)) + (!(AttachmentType_2.HasValue) ? "" : ", @SearchAttachmentType2 = " + Utils.valNull(AttachmentType_2.ToString(), true)) + "";
        }
    }
}
