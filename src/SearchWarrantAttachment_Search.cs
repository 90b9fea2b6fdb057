/*
 * Holds search criteria for attachment records and turns them into a SQL EXEC command string for a
 * stored procedure. Most numeric criteria come as a start and end pair (the _1 and _2 properties),
 * checked by data annotations during model validation. Search builds the command from a fixed
 * leading 0, two session values, then each criterion run through valNull, in a fixed positional
 * order.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Bind with Exclude stops the MVC model binder from filling SysDataSP from request values, so
    /// the procedure name comes only from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class  SearchWarrantAttachment_Search
    {
        public SearchWarrantAttachment_Search()
        {

        }

        /// <summary>
        /// Default procedure name, already in brackets, which Search places directly after "dbo.".
        /// </summary>
        private string _SysDataSP = "[WEB.cupSearchWarrantAttachment_Data]";

        /// <summary>
        /// Each _1 property is the first value of its criterion, and the start of the range for
        /// numeric fields.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SearchWarrantFK")]
        public int? SearchWarrantFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; }


        /// <summary>
        /// GenericCompare ties EntryID_2 to EntryID_1 as a GreaterThanOrEqual check; for example, a
        /// start of 5 with an end of 3 reports the end-value message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SearchWarrantFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "SearchWarrantFK")]
        public int? SearchWarrantFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FileSize")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2 { get; set; }

        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the name
        /// while only this class reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Arguments are positional, so their order here must follow the procedure's parameter
        /// list. Numeric values are turned into strings with ?.ToString() and passed to valNull
        /// with true, while text values are passed with false.
        /// </summary>
        public string Search()
        {
            // Only the session ID goes through SingleQuotesExceptNull; the user entry ID is joined
            // into the command as returned. Both session reads pass "1" as their second argument.
            return "EXEC dbo." + SysDataSP + " 0, " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) +
                    ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) +
                    ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true) +
                    ", " + MyCode.Utils.valNull(SearchWarrantFK_1?.ToString(), true) +
                    ", " + MyCode.Utils.valNull(SearchWarrantFK_2?.ToString(), true) +
", " + MyCode.Utils.valNull(Filename_1, false) +
                    ", " + MyCode.Utils.valNull(FileSize_1?.ToString(), true) +
                    ", " + MyCode.Utils.valNull(FileSize_2?.ToString(), true) +
", " + MyCode.Utils.valNull(MimeType_1, false) +
", " + MyCode.Utils.valNull(Notes_1, false) +
                    ", " + MyCode.Utils.valNull(AttachmentType_1?.ToString(), true) +
                    ", " + MyCode.Utils.valNull(AttachmentType_2?.ToString(), true);
        }
    }


}
