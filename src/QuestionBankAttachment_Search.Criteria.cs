/*
 * Holds the start and end bounds for searching question-bank attachments and builds the text of a
 * procedure call from them. Numeric columns come in _1/_2 pairs whose end values are validated
 * against their start values, and text columns such as file name, MIME type and notes carry length
 * limits. Search prefixes the current user and session from session state, then adds a named
 * parameter for each set value among the bounds it reads. It returns the command text for the
 * caller to execute. SysDataSP supplies the command prefix and is excluded from MVC model binding
 * on the class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QuestionBankAttachment_Search
    {
        /// <summary>
        /// Entry Id
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        ///<summary>
        /// Question Bank Id
        /// </summary>
        [Display(Name = "QuestionBankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? QuestionBankFK_1 { get; set; }
        ///<summary>
        /// Filename
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        ///<summary>
        /// FileSize
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        ///<summary>
        /// MimeType
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        ///<summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        ///<summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// Entry Id
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = ("End value must be greater than or equal to start value"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        ///<summary>
        /// Question Bank Id
        /// </summary>
        [Display(Name = "QuestionBankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "QuestionBankFK_1", ErrorMessage = ("End value must be greater than or equal to start value"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? QuestionBankFK_2 { get; set; }
        ///<summary>
        /// Filename
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        ///<summary>
        /// FileSize
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = ("End value must be greater than or equal to start value"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }
        ///<summary>
        /// MimeType
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        ///<summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        ///<summary>
        /// Attachment Type
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = ("End value must be greater than or equal to start value"), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }
        /// <summary>
        /// Holds the whole command prefix, including the EXECUTE keyword, because Search inserts
        /// only a leading space before it. Any replacement value must also start with the keyword.
        /// The getter is private, so only Search reads the value.
        /// </summary>
        public string SysDataSP { set; private get; } = "EXECUTE [sp_SysDataWeb]";
        /// <summary>
        /// Parameters are named, so their order in the string does not matter. A null bound drops
        /// its parameter entirely instead of sending a null, which leaves that parameter to the
        /// procedure's own handling.
        /// </summary>
        public string Search()
        {
            // The user's entry id is sent as a quoted @UserName value. Numeric bounds go through
            // ToString and then valNull with true, and text bounds pass false. Example: with only
            // EntryID_1 = 7 and FileSize_2 = 100 set, the text is the prefix, @UserName and
            // @SessionID, then ",@EntryID_1=" and ",@FileSize_2=", each followed by valNull's
            // output for "7" and "100". Every other bound contributes nothing.
            return " " + SysDataSP +
            " @UserName='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            "' ,@SessionID='" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
            "" + (EntryID_1 == null ? "" : (",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))) +
            "" + (EntryID_2 == null ? "" : (",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))) +
            "" + (QuestionBankFK_1 == null ? "" : (",@QuestionBankFK_1=" + MyCode.Utils.valNull(QuestionBankFK_1.ToString(), true))) +
            "" + (QuestionBankFK_2 == null ? "" : (",@QuestionBankFK_2=" + MyCode.Utils.valNull(QuestionBankFK_2.ToString(), true))) +
            "" + (Filename_1 == null ? "" : (",@Filename_1=" + MyCode.Utils.valNull(Filename_1, false))) +
            "" + (FileSize_1 == null ? "" : (",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true))) +
            "" + (FileSize_2 == null ? "" : (",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true))) +
            "" + (MimeType_1 == null ? "" : (",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1, false))) +
            "" + (Notes_1 == null ? "" : (",@Notes_1=" + MyCode.Utils.valNull(Notes_1, false))) +
            "" + (AttachmentType_1 == null ? "" : (",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true))) +
            "" + (AttachmentType_2 == null ? "" : (",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true))) +
            "" +
            "";
        }
    }
}
