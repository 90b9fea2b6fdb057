/*
 * Holds start (_1) and end (_2) search criteria for guarantor attachments, which data annotations
 * validate after binding, and turns the filled ones into the text of an EXEC call. The table name
 * is passed as the first argument. Every later value is sent as a named parameter, so adding or
 * skipping a criterion does not change which parameter receives which value. The current user and
 * session IDs are read through Utils at the moment Search runs, not when the model is bound.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeGuarantorAttachment_Search
    {

        /// <summary>
        /// ^\d+$ is applied to the integer's text form, so 0 and positive values pass and a
        /// negative value such as -1 is rejected.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? EntryID_1 { get; set; }

        [Display(Name = "EmployeeGuarantorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? EmployeeGuarantorFK_1 { get; set; }

        /// <summary>
        /// Text criteria are limited only by length: a 251-character filename fails MaxLength(250).
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }

        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? FileSize_1 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        public int? AttachmentType_1 { get; set; }


        /// <summary>
        /// The compare attribute ties this end value to EntryID_1, so a start of 20 with an end of
        /// 15 fails validation with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeGuarantorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        [GenericCompare(CompareToPropertyName = "EmployeeGuarantorFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeGuarantorFK_2 { get; set; }

        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }

        /// <summary>
        /// The file size range follows the same rule: FileSize_2 must be at least FileSize_1 when
        /// validated.
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }

        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] // only integer
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        /// <summary>
        /// Procedure that Search runs unless code sets SysDataSP. The table name it receives is
        /// fixed inside Search.
        /// </summary>
        private string _SysDataSP = "dbo.Common_SearchRecord";
        /// <summary>
        /// The Bind(Exclude) attribute on the class stops a request from setting this, and the
        /// private getter means only Search reads it.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }


        public string Search()
        {

            // The table name is the first, unnamed argument, and T-SQL requires it to come before
            // every @name= argument that follows. The user ID is appended as returned, while the
            // session ID goes through SingleQuotesExceptNull; both calls pass "" as the second
            // argument to GetSessionValue. Text criteria get an N prefix so the value that follows
            // is read as a Unicode literal, and integers go through valNull with true. A null
            // criterion adds no argument at all: with only FileSize_1 = 500 set, the call ends
            // with ",@FileSize_1=" followed by valNull's result for "500".
            return "EXEC " + SysDataSP + "'sys.EmployeeGuarantorAttachment'" +
                ",@UserEntryID=" + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "").ToString()) +
                ",@UserSessionID=" + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")).ToString()) +

                (EntryID_1.HasValue ? ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +

                (EmployeeGuarantorFK_1.HasValue ? ",@EmployeeGuarantorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGuarantorFK_1.ToString(), true) : "") +
                (EmployeeGuarantorFK_2.HasValue ? ",@EmployeeGuarantorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeGuarantorFK_2.ToString(), true) : "") +

                (Filename_1 != null ? ",@Filename_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) : "") +

                (FileSize_1.HasValue ? ",@FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
                (FileSize_2.HasValue ? ",@FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +

                (MimeType_1 != null ? ",@MimeType_1=N" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) : "") +

                (Notes_1 != null ? ",@Notes_1=N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "") +

                (AttachmentType_1.HasValue ? ",@AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
                (AttachmentType_2.HasValue ? ",@AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "") +
                "";
        }

    }
}
