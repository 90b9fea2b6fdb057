/*
 * Holds range criteria for bail request attachments from a search form and turns the set ones into
 * a 'SEARCH' EXEC statement for dbo.spSys_Data_BailRequestAttachment. Each criterion comes as a
 * _1/_2 pair. For the numeric pairs (EntryID, BailRequestFK, FileSize, AttachmentType), validation
 * is configured so the _2 end must be at least the _1 start. Search starts from the action type
 * plus the user and session ids, then appends one named parameter per set criterion in a fixed
 * order.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The Bind exclusion stops model binding from filling SysDataSP from request data, so the
    /// procedure name can only be set from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailRequestAttachment_Search
    {
        // --- properties ---
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        /// <summary>
        /// The digits-only pattern also rejects negative values, so "-5" posted as a bound fails
        /// validation.
        /// </summary>
        [Display(Name = "BailRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> BailRequestFK_1 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> FileSize_1 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AttachmentType_1 { get; set; }
        /// <summary>
        /// Example: EntryID_1 20 with EntryID_2 10 fails the GreaterThanOrEqual check. Equal values
        /// pass, so a single id can be searched by setting both ends to it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }
        [Display(Name = "BailRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BailRequestFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> BailRequestFK_2 { get; set; }
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(FileSize_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> FileSize_2 { get; set; }
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(AttachmentType_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> AttachmentType_2 { get; set; }

        /// <summary>
        /// An instance field that defaults to the attachment procedure; each search object can be
        /// pointed elsewhere through the setter, which outside code can write but not read.
        /// </summary>
        private string _SysDataSP = @"dbo.spSys_Data_BailRequestAttachment";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            // Session values are read when Search runs, so the statement carries the ids at call
            // time, not at the time the form was bound.
            string sql = @"EXEC " + this.SysDataSP + @" @pActionType = 'SEARCH'"
                + @", @pUserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + @", @pSessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"));
            // Nullable ints are checked with HasValue and passed as strings through valNull with
            // true as the second argument. Text criteria are checked against null and passed
            // through valNull without that flag.
            sql = sql + (EntryID_1.HasValue ? @", @pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "");
            sql = sql + (EntryID_2.HasValue ? @", @pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "");
            sql = sql + (BailRequestFK_1.HasValue ? @", @pBailRequestFK_1 = " + Utils.valNull(BailRequestFK_1.ToString(), true) : "");
            sql = sql + (BailRequestFK_2.HasValue ? @", @pBailRequestFK_2 = " + Utils.valNull(BailRequestFK_2.ToString(), true) : "");
            // An empty Filename_1 is not null and is still sent, while a null one is left out.
            sql = sql + (Filename_1 != null ? @", @pFilename_1 = " + Utils.valNull(Filename_1) : "");
            sql = sql + (FileSize_1.HasValue ? @", @pFileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "");
            sql = sql + (FileSize_2.HasValue ? @", @pFileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "");
            sql = sql + (MimeType_1 != null ? @", @pMimeType_1 = " + Utils.valNull(MimeType_1) : "");
            sql = sql + (Notes_1 != null ? @", @pNotes_1 = " + Utils.valNull(Notes_1) : "");
            // Example: AttachmentType_1 2 and AttachmentType_2 5 add ", @pAttachmentType_1 = " and
            // ", @pAttachmentType_2 = ", each followed by its value passed through valNull with
            // true.
            sql = sql + (AttachmentType_1.HasValue ? @", @pAttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "");
            sql = sql + (AttachmentType_2.HasValue ? @", @pAttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "");

            return sql;
        }
    }
}
