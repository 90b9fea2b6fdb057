/*
 * Holds the filter values for searching shop location attachments and turns them into a command
 * that runs a stored procedure. Filters come in pairs: each _1 property is the start value and
 * each _2 property is the end value of a range. Validation attributes check the input first.
 * Search then joins the procedure name, the current user and session IDs, and every filter that
 * has a value into one command string.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ShopLocationAttachment_Search
    {
        #region auto
        /// <summary>
        /// The pattern checks the value's text form, so a negative number such as -3 fails because
        /// of its minus sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShopLocationFK")]
        public int? ShopLocationFK_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        /// <summary>
        /// Compares this value with EntryID_1: a start of 10 and an end of 5 shows the error, while
        /// an end of 10 or more passes. The other _2 range properties follow the same rule.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ShopLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ShopLocationFK")]
        public int? ShopLocationFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }
        #endregion

        #region Search

        /// <summary>
        /// The procedure name goes straight into the command after "exec" without quoting, so it
        /// must be a valid procedure identifier.
        /// </summary>
        private string _SysDataSP = "<SysDataSP>";

        /// <summary>
        /// The Bind attribute on the class leaves this property out of model binding, so request
        /// data cannot set it. It must be set in code, and only members of this class can read it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the command text only; running it is up to the caller.
        /// </summary>
        public string Search()
        {
            // A null filter adds nothing, so the procedure never receives that argument. For
            // example, if only FileSize_1 is 100, the FileSize_1 marker and valNull("100", true)
            // follow the session argument. Number filters pass true to valNull and text filters
            // pass false. Text filters are checked against null only, so an empty string is still
            // added.
            return "use erp; exec " + SysDataSP + " " +
                "@WhoID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? "<EntryID_1>" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? "<EntryID_2>" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (ShopLocationFK_1.HasValue ? "<ShopLocationFK_1>" + Utils.valNull(ShopLocationFK_1.ToString(), true) : "") +
                (ShopLocationFK_2.HasValue ? "<ShopLocationFK_2>" + Utils.valNull(ShopLocationFK_2.ToString(), true) : "") +
                (Filename_1 != null ? "<Filename_1>" + Utils.valNull(Filename_1, false) : "") +
                (FileSize_1.HasValue ? "<FileSize_1>" + Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? "<FileSize_2>" + Utils.valNull(FileSize_2.ToString(), true) : "") +
                (MimeType_1 != null ? "<MimeType_1>" + Utils.valNull(MimeType_1, false) : "") +
                (Notes_1 != null ? "<Notes_1>" + Utils.valNull(Notes_1, false) : "") +
                (AttachmentType_1.HasValue ? "<AttachmentType_1>" + Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? "<AttachmentType_2>" + Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }

        #endregion
    }
}
