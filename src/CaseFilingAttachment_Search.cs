/*
 * Carries attachment search criteria, each field as a start bound (suffix _1) and an end bound
 * (suffix _2). MVC model binding fills them, and the validation attributes on each property check
 * them. Search then turns the filled criteria into one EXEC statement for the stored procedure
 * named in SysDataSP. It passes the session's user and session id first, then each non-null
 * criterion as a named parameter. Properties must be set before Search is called, because it reads
 * them only at that moment.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The default MVC binder skips SysDataSP, so a posted field of that name cannot change which
    /// procedure Search names; only code that sets the property can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CaseFilingAttachment_Search
    {
        /// <summary>
        /// Backing fields for the start bounds; each is nullable, and a null bound leaves its
        /// parameter out of the Search text.
        /// </summary>
        private Int32? _EntryID_1;
        private Int32? _CaseFilingFK_1;
        private string _Filename_1;
        private Int32? _FileSize_1;
        private string _MimeType_1;
        private string _Notes_1;
        private Int32? _AttachmentType_1;
        /// <summary>
        /// Backing fields for the end bounds, paired by name with the start bounds above.
        /// </summary>
        private Int32? _EntryID_2;
        private Int32? _CaseFilingFK_2;
        private string _Filename_2;
        private Int32? _FileSize_2;
        private string _MimeType_2;
        private string _Notes_2;
        private Int32? _AttachmentType_2;
        /// <summary>
        /// Default procedure name, written unquoted right after [dbo]. in the EXEC text.
        /// </summary>
        private string _SysDataSP = "SysDataSP_CaseFilingAttachment_RowIt";

        public CaseFilingAttachment_Search() {}

        /// <summary>
        /// The digits-only pattern is checked against the value's text, so a negative number such
        /// as -3 fails with this message even though Int32 could hold it.
        /// </summary>
        [Display(Name ="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 {
            get => _EntryID_1; set { _EntryID_1 = value; }
        }
        [Display(Name = "CaseFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CaseFilingFK_1 {
            get => _CaseFilingFK_1; set { _CaseFilingFK_1 = value; }
        }
        [MaxLength(250)]
        [Display(Name= "Filename")]
        public string Filename_1 {
            get => _Filename_1; set { _Filename_1 = value; }
        }
        [Display(Name="FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? FileSize_1 {
            get => _FileSize_1; set { _FileSize_1 = value; }
        }
        [MaxLength(150)]
        [Display(Name= "MimeType")]
        public string MimeType_1 {
            get => _MimeType_1; set { _MimeType_1 = value; }
        }
        [MaxLength(150)]
        [Display(Name= "Notes")]
        public string Notes_1 {
            get => _Notes_1; set { _Notes_1 = value; }
        }
        [Display(Name= "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? AttachmentType_1 {
            get => _AttachmentType_1; set { _AttachmentType_1 = value; }
        }

        /// <summary>
        /// GenericCompare ties this end bound to EntryID_1 with the GreaterThanOrEqual operator;
        /// the same pairing repeats on each numeric _2 property.
        /// </summary>
        [Display(Name ="EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? EntryID_2 {
            get => _EntryID_2; set { _EntryID_2 = value; }
        }
        [Display(Name= "CaseFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? CaseFilingFK_2 {
            get => _CaseFilingFK_2; set { _CaseFilingFK_2 = value; }
        }
        [MaxLength(250)]
        [Display(Name= "Filename")]
        public string Filename_2 {
            get => _Filename_2; set { _Filename_2 = value; }
        }
        [Display(Name= "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? FileSize_2 {
            get => _FileSize_2; set { _FileSize_2 = value; }
        }
        [MaxLength(150)]
        [Display(Name= "MimeType")]
        public string MimeType_2 {
            get => _MimeType_2; set { _MimeType_2 = value; }
        }
        [MaxLength(150)]
        [Display(Name= "Notes")]
        public string Notes_2 {
            get => _Notes_2; set { _Notes_2 = value; }
        }
        [Display(Name= "AttachmentType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Int32? AttachmentType_2 {
            get => _AttachmentType_2; set { _AttachmentType_2 = value; }
        }

        /// <summary>
        /// The getter is private, so outside code can set a procedure name while only Search reads
        /// it.
        /// </summary>
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Returns SQL command text and does not execute it.
        /// </summary>
        public string Search() {
            // The two fixed parameters come first, then the criteria in a set order. Numeric
            // values go through ToString and then valNull with true, and strings go through
            // valNull alone. Each check tests only for null, so an empty Filename_1 is still sent.
            // Example: with EntryID_1 = 5 and every other criterion null, the text is EXEC
            // [dbo].SysDataSP_CaseFilingAttachment_RowIt, then @UserFK and @SessionID, then ",
            // @EntryID_1 = " followed by valNull's output for "5".
            return "EXEC [dbo]."+SysDataSP+" "+
                    "@UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", "+
                    "@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'"+
                    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))+
                    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))+
                    (CaseFilingFK_1 == null ? "" : ", @CaseFilingFK_1 = " + Utils.valNull(CaseFilingFK_1.ToString(), true))+
                    (CaseFilingFK_2 == null ? "" : ", @CaseFilingFK_2 = " + Utils.valNull(CaseFilingFK_2.ToString(), true))+
                    (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))+
                    (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))+
                    (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))+
                    (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))+
                    (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))+
                    (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))+
                    (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
