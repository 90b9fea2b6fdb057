/*
 * Carries the search criteria for bank reconciling item attachments and turns them into the text
 * of a stored procedure call. Each filter comes as a pair, where the _1 member is the start value
 * and the _2 member is the end value, and validation attributes check them during MVC model
 * binding. Search reads the user and session values from session state and the procedure name held
 * in SysDataSP, then appends one segment for each filter that has a value.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is excluded from model binding, so request data cannot change the procedure name;
    /// only code that sets the property can replace the default.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankReconcilingItemsAttachment_Search
    {
        /// <summary>
        /// The _1 members are the start of each range, and null means the filter is not used. On
        /// these int? members the digits-only pattern checks the posted text before conversion.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BankReconcilingItemsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankReconcilingItemsFK_1 { get; set; }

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
        /// The _2 numeric members are range ends, and GenericCompare rejects an end below its
        /// start, for example EntryID_1 = 10 with EntryID_2 = 5.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BankReconcilingItemsFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BankReconcilingItemsFK_1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankReconcilingItemsFK_2 { get; set; }

        /// <summary>
        /// The string filters have only a length limit and no start/end comparison.
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FileSize_1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AttachmentType_1")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2 { get; set; }


        /// <summary>
        /// The default procedure name is used whenever SysDataSP has not been assigned.
        /// </summary>
        string SysDataSP_ = "wBankReconcilingItemsAttachment";
        public string SysDataSP
        {
            // The getter is private, so callers can set the procedure name but only Search reads
            // it.
            private get { return SysDataSP_; }
            set { SysDataSP_ = value; }
        }

        /// <summary>
        /// The statement begins with the bracketed procedure name, the literal 'w', the user entry
        /// ID and the quoted session ID, using "null" when a session value is absent. Filter
        /// segments follow in a fixed order, and each filter left null adds nothing.
        /// </summary>
        public string Search()
        {
            return "EXEC [" + SysDataSP + "] 'w', "
            + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
            + (EntryID_1.HasValue ? "'w|" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? "'w|" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (BankReconcilingItemsFK_1.HasValue ? "'w|" + Utils.valNull(BankReconcilingItemsFK_1.ToString(), true) : "")
            + (BankReconcilingItemsFK_2.HasValue ? "'w|" + Utils.valNull(BankReconcilingItemsFK_2.ToString(), true) : "")
            + (Filename_1 != null ? "'w|" + Utils.valNull(Filename_1, false) : "")
            + (FileSize_1.HasValue ? "'w|" + Utils.valNull(FileSize_1.ToString(), true) : "")
            + (FileSize_2.HasValue ? "'w|" + Utils.valNull(FileSize_2.ToString(), true) : "")
            + (MimeType_1 != null ? "'w|" + Utils.valNull(MimeType_1, false) : "")
            + (Notes_1 != null ? "'w|" + Utils.valNull(Notes_1, false) : "")
            + (AttachmentType_1.HasValue ? "'w|" + Utils.valNull(AttachmentType_1.ToString(), true) : "")
            + (AttachmentType_2.HasValue ? "'w|" + Utils.valNull(AttachmentType_2.ToString(), true) : "")
            ;
        }

    }
}
