/*
 * Holds the criteria from a search form for attachment rows. Each field comes as a pair, with _1
 * as the start and _2 as the end of a range. GenericCompare checks that every numeric _2 is at
 * least its _1. Search turns the criteria into "exec" text for the stored procedure in SysDataSP,
 * adding only the criteria that were filled in. Bind(Exclude = "SysDataSP") keeps model binding
 * from setting the procedure name from request data.
 */
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class CaseInvitationAttachment_Search
    {
        public CaseInvitationAttachment_Search()
        {
        }

        /// <summary>
        /// Start value of the EntryID range. EntryID_2 is the end, and the other pairs follow the
        /// same pattern.
        /// </summary>
        [Display(Name = ("EntryID"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = ("CaseInvitationFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseInvitationFK_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = ("Filename"))]
        public string Filename_1 { get; set; }

        [Display(Name = ("FileSize"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("MimeType"))]
        public string MimeType_1 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Notes"))]
        public string Notes_1 { get; set; }

        [Display(Name = ("AttachmentType"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }


        /// <summary>
        /// Validation fails when both values are present and EntryID_2 is below EntryID_1. The
        /// ErrorMessage states this rule.
        /// </summary>
        [Display(Name = ("EntryID"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = ("CaseInvitationFK"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseInvitationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CaseInvitationFK_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = ("Filename"))]
        public string Filename_2 { get; set; }

        [Display(Name = ("FileSize"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("MimeType"))]
        public string MimeType_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = ("Notes"))]
        public string Notes_2 { get; set; }

        [Display(Name = ("AttachmentType"))]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }


        /// <summary>
        /// A per-instance copy of the procedure name, unlike the static one on
        /// CaseInvitationAttachment, so changing it affects only this search object.
        /// </summary>
        string _SysDataSP = "Case_Invitation_Attachment_X";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Starts with the user and session parameters, then adds ", @Name = value" only for
            // criteria that are set. A nullable int counts as set when HasValue is true. A string
            // counts as set when it is not null, so an empty string is still sent. valNull gets
            // true for numeric values and false for text. For example, EntryID_1 = 10 and
            // FileSize_2 = 500 add ", @EntryID_1 = " and ", @FileSize_2 = " parts in the fixed
            // order EntryID, CaseInvitationFK, Filename, FileSize, MimeType, Notes,
            // AttachmentType.
            return " exec " + this.SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ((!EntryID_1.HasValue) ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1).ToString(), true))
                + ((!EntryID_2.HasValue) ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2).ToString(), true))
                + ((!CaseInvitationFK_1.HasValue) ? "" : ", @CaseInvitationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull((CaseInvitationFK_1).ToString(), true))
                + ((!CaseInvitationFK_2.HasValue) ? "" : ", @CaseInvitationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull((CaseInvitationFK_2).ToString(), true))
                + ((Filename_1 == null) ? "" : ", @Filename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false))
                + ((!FileSize_1.HasValue) ? "" : ", @FileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull((FileSize_1).ToString(), true))
                + ((!FileSize_2.HasValue) ? "" : ", @FileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull((FileSize_2).ToString(), true))
                + ((MimeType_1 == null) ? "" : ", @MimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false))
                + ((Notes_1 == null) ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                + ((!AttachmentType_1.HasValue) ? "" : ", @AttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull((AttachmentType_1).ToString(), true))
                + ((!AttachmentType_2.HasValue) ? "" : ", @AttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull((AttachmentType_2).ToString(), true));

        }


    }

}
