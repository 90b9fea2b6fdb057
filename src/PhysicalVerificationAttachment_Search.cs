/*
 * Collects optional filter values for attachment searches and turns them into one Exec statement
 * for a stored procedure. Numeric filters come in _1/_2 pairs bounding a range, and each _2 value
 * is checked against its _1 partner with a greater-than-or-equal comparison. Search reads the
 * session user and session id at call time and returns only the statement text for the caller to
 * run.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models

{
    /// <summary>
    /// Bind Exclude keeps MVC model binding from filling SysDataSP from posted form or query
    /// values, so only code can change the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PhysicalVerificationAttachment_Search
    {

        /// <summary>
        /// An instance field, unlike the static one on PhysicalVerificationAttachment, so a change
        /// affects only this search object.
        /// </summary>
        private string _SysDataSP = "sp_PreRead_PhysicalVerificationAttachment";

        //EntryID
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_1 { get; set; }
        //PhysicalVerificationFK
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PhysicalVerificationFK")]
        public Int32? PhysicalVerificationFK_1 { get; set; }
        //Filename
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get; set; }
        //FileSize
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public Int32? FileSize_1 { get; set; }
        //MimeType
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get; set; }
        //Notes
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }
        //AttachmentType
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public Int32? AttachmentType_1 { get; set; }

        //EntryID
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public Int32? EntryID_2 { get; set; }
        //PhysicalVerificationFK
        [GenericCompare(CompareToPropertyName = "PhysicalVerificationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PhysicalVerificationFK")]
        public Int32? PhysicalVerificationFK_2 { get; set; }
        //Filename
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get; set; }
        //FileSize
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public Int32? FileSize_2 { get; set; }
        //MimeType
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get; set; }
        //Notes
        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        //AttachmentType
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public Int32? AttachmentType_2 { get; set; }

        /// <summary>
        /// Write-only from outside: callers may point this search at another procedure but cannot
        /// read the name back.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Arguments go by position and must match the procedure's parameter order: 'SQL', user
            // id, quoted session id, then the EntryID and PhysicalVerificationFK pairs,
            // Filename_1, the FileSize pair, MimeType_1, Notes_1 and the AttachmentType pair.
            // Numeric values pass true to valNull and text passes false; an unset number reaches
            // valNull as null through the ?. operator. Filename_2, MimeType_2 and Notes_2 are
            // never sent.
            return "Exec " + SysDataSP + " 'SQL', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true) + ", " + MyCode.Utils.valNull(PhysicalVerificationFK_1?.ToString(), true) + ", " + MyCode.Utils.valNull(PhysicalVerificationFK_2?.ToString(), true) + ", " + MyCode.Utils.valNull(Filename_1, false) + ", " + MyCode.Utils.valNull(FileSize_1?.ToString(), true) + ", " + MyCode.Utils.valNull(FileSize_2?.ToString(), true) + ", " + MyCode.Utils.valNull(MimeType_1, false) + ", " + MyCode.Utils.valNull(Notes_1, false) + ", " + MyCode.Utils.valNull(AttachmentType_1?.ToString(), true) + ", " + MyCode.Utils.valNull(AttachmentType_2?.ToString(), true);
        }
    }
}
