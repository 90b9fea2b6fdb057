/*
 * Holds optional filters for searching inspection attachments and turns the ones that are set into
 * a text command that runs a list stored procedure. The numbered properties pair up: each _1 is a
 * start bound and each _2 an end bound, checked by data annotations during model binding. Search
 * reads the user and session from session values, then adds one named argument for each filter
 * that is not null. The Bind attribute stops form posts from setting SysDataSP, so the procedure
 * prefix stays at its field default unless code assigns it.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Security.Claims;
    using System.Web;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InspectionAttachment_Search
    {
        /// <summary>
        /// Does nothing, so every filter starts null and Search then sends only the user and
        /// session arguments.
        /// </summary>
        public InspectionAttachment_Search()
        {
        }

        #region Properties . Search

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "InspectionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InspectionFK_1 { get; set; }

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

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "InspectionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(InspectionFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InspectionFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(FileSize_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(AttachmentType_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; }


        /// <summary>
        /// Search appends "List" to this prefix, which gives spInspectionAttachment_List by
        /// default.
        /// </summary>
        private string _SysDataSP = "spInspectionAttachment_";
        /// <summary>
        /// The getter is private, so outside code can set the prefix but cannot read it back.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        public string Search() => 
            "EXEC " + SysDataSP + "List " +
            "@UserFK=" + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + "," +
            "@Session='" + (Utils.GetSessionValue(Sessions.SessionID, "0")) + "'" +
            (EntryID_1 == null ? "" : ",@EntryID_ge=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_le=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (InspectionFK_1 == null ? "" : ",@InspectionFK_ge=" + Utils.valNull(InspectionFK_1.ToString(), true)) +
            (InspectionFK_2 == null ? "" : ",@InspectionFK_le=" + Utils.valNull(InspectionFK_2.ToString(), true)) +
            (Filename_1 == null ? "" : ",@Filename_ge=" + Utils.valNull(Filename_1, false)) +
            (FileSize_1 == null ? "" : ",@FileSize_ge=" + Utils.valNull(FileSize_1.ToString(), true)) +
            (FileSize_2 == null ? "" : ",@FileSize_le=" + Utils.valNull(FileSize_2.ToString(), true)) +
            (MimeType_1 == null ? "" : ",@MimeType_ge=" + Utils.valNull(MimeType_1, false)) +
            (Notes_1 == null ? "" : ",@Notes_ge=" + Utils.valNull(Notes_1, false)) +
            (AttachmentType_1 == null ? "" : ",@AttachmentType_ge=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
            (AttachmentType_2 == null ? "" : ",@AttachmentType_le=" + Utils.valNull(AttachmentType_2.ToString(), true)) +
            "";
        #endregion
    }
}
