/*
 * Builds the text of a stored-procedure call that searches prepaid parking attachments from
 * optional filter values. Most numeric filters come in pairs, with _1 as the start and _2 as the
 * end of a range, and validation attributes require each end to be at least its start. Search
 * reads the session user and session IDs, then appends a named argument for each filter in the
 * call that is set. The result is returned as a string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from the request, so the procedure name keeps its
    /// default unless server code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PrepaidParkingAttachment_Search
    {
        public PrepaidParkingAttachment_Search()
        {
        }
        /// <summary>
        /// The regular expression accepts digits only, so negative numbers fail validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 {get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PrepaidParkingFK")]
        public int? PrepaidParkingFK_1 {get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_1 {get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 {get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_1 {get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 {get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 {get; set; }

        /// <summary>
        /// Ties the range end to its start: with EntryID_1 = 10 and EntryID_2 = 5, validation fails
        /// with the message shown.
        /// </summary>
        [Display(Name="EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {get; set; }

        [Display(Name="PrepaidParkingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PrepaidParkingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PrepaidParkingFK_2 {get; set; }

        [MaxLength(250)]
        [Display(Name="Filename")]
        public string Filename_2 {get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 {get; set; }

        [MaxLength(150)]
        [Display(Name="MimeType")]
        public string MimeType_2 {get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 {get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 {get; set; }

        /// <summary>
        /// Only Search reads this because the getter is private, and its value is placed directly
        /// after "exec".
        /// </summary>
        public string SysDataSP { private get; set; } = "sysGetPrepaidParkingAttachment";
        public string Search()
        {
            StringBuilder sb = new StringBuilder();
            // The @UserID and @SessionID arguments are always added. Each filter argument is added
            // only when its property is not null, so an empty search calls the procedure with just
            // those two. Argument order follows this expression, not property order. Numeric
            // values are turned into strings and passed to valNull with true, while strings use
            // the one-argument form. For example, EntryID_1 = 3 with every other filter null
            // yields "exec sysGetPrepaidParkingAttachment @UserID=…,@SessionID=…,@EntryID_1="
            // followed by valNull("3", true).
            sb.Append("exec " + this.SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) + (this.EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) + (this.PrepaidParkingFK_1 == null ? "" : ",@PrepaidParkingFK_1=" + Utils.valNull(this.PrepaidParkingFK_1.ToString(), true)) + (this.PrepaidParkingFK_2 == null ? "" : ",@PrepaidParkingFK_2=" + Utils.valNull(this.PrepaidParkingFK_2.ToString(), true)) + (this.Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(this.Filename_1)) + (this.FileSize_1 == null ? "" : ",@FileSize_1=" + Utils.valNull(this.FileSize_1.ToString(), true)) + (this.FileSize_2 == null ? "" : ",@FileSize_2=" + Utils.valNull(this.FileSize_2.ToString(), true)) + (this.MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(this.MimeType_1)) + (this.Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(this.Notes_1)) + (this.AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + Utils.valNull(this.AttachmentType_1.ToString(), true)) + (this.AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + Utils.valNull(this.AttachmentType_2.ToString(), true)));
            // Only returns the command text and does not run it.
            return sb.ToString();
        }
    }
}
