/*
 * Holds range criteria for searching tax clearance attachments and turns the filled ones into one
 * SQL query. Each field has a start bound (_1) and an end bound (_2). Attributes check that
 * numeric fields hold digits only, that strings stay within their maximum lengths, and that each
 * numeric end bound is greater than or equal to its start bound. After model binding fills the
 * bounds, Search reads them together with SysDataSP and the session values to build a SELECT
 * against the function that SysDataSP names.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models {
    /// <summary>
    /// Because of Bind Exclude, model binding never sets SysDataSP from request data, so a posted
    /// form cannot change the function name that Search writes into the query.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxClearanceAttachment_Search {

        /// <summary>
        /// Search puts this value straight after "dbo." in the FROM clause, so it must be a bare
        /// function name without a schema prefix.
        /// </summary>
        private string _sysDataSP = "ussp_TaxClearanceAttachment";
        /// <summary>
        /// The getter is private, so only Search reads the name. Code can still set it on a single
        /// instance to target another function without affecting other searches.
        /// </summary>
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

/// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

/// <summary>
        /// TaxClearanceFK
        /// </summary>
        [Display(Name = "TaxClearanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? TaxClearanceFK_1 { get; set; }

/// <summary>
        /// Filename
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_1 { get; set; }

/// <summary>
        /// FileSize
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_1 { get; set; }

/// <summary>
        /// MimeType
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1 { get; set; }

/// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_1 { get; set; }

/// <summary>
        /// AttachmentType
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_1 { get; set; }

/// <summary>
        /// EntryID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

/// <summary>
        /// TaxClearanceFK
        /// </summary>
        [Display(Name = "TaxClearanceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxClearanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? TaxClearanceFK_2 { get; set; }

/// <summary>
        /// Filename
        /// </summary>
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_2 { get; set; }

/// <summary>
        /// FileSize
        /// </summary>
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? FileSize_2 { get; set; }

/// <summary>
        /// MimeType
        /// </summary>
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_2 { get; set; }

/// <summary>
        /// Notes
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public String Notes_2 { get; set; }

/// <summary>
        /// AttachmentType
        /// </summary>
        [Display(Name = "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? AttachmentType_2 { get; set; }


        /// <summary>
        /// Only bounds that are set are added, each as a name and value pair, so the function's
        /// argument list grows with the number of filled fields. End bounds use the field name plus
        /// "2", such as N'EntryID2'. Numeric values go through valNull with true, and strings use
        /// its one-argument form. For example, with only EntryID_1=5 set, the query ends with
        /// ",N'EntryID'," followed by valNull's result for "5", then ")".
        /// </summary>
        public string Search() {
            // The user id is inserted unquoted and the session id is wrapped in N'...'. Both come
            // before any criteria, so they are always the second and third arguments after
            // N'SearchPaging'.
            return
                $@"SELECT * FROM dbo.{SysDataSP}(N'SearchPaging'," 
                + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",N'" 
                + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? ",N'EntryID'," + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") 
                + (EntryID_2.HasValue ? ",N'EntryID2'," + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") 
                + (TaxClearanceFK_1.HasValue ? ",N'TaxClearanceFK'," + MyCode.Utils.valNull(TaxClearanceFK_1.ToString(), true) : "") 
                + (TaxClearanceFK_2.HasValue ? ",N'TaxClearanceFK2'," + MyCode.Utils.valNull(TaxClearanceFK_2.ToString(), true) : "") 
                + (Filename_1 != null ? ",N'Filename'," + MyCode.Utils.valNull(Filename_1) : "") 
                + (FileSize_1.HasValue ? ",N'FileSize'," + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") 
                + (FileSize_2.HasValue ? ",N'FileSize2'," + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") 
                + (MimeType_1 != null ? ",N'MimeType'," + MyCode.Utils.valNull(MimeType_1) : "") 
                + (Notes_1 != null ? ",N'Notes'," + MyCode.Utils.valNull(Notes_1) : "") 
                + (AttachmentType_1.HasValue ? ",N'AttachmentType'," + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") 
                + (AttachmentType_2.HasValue ? ",N'AttachmentType2'," + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "") + ")";
        }

    }
}
