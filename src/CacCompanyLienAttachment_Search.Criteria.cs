/*
 * Holds search criteria for lien attachments and builds a call to a stored procedure that takes
 * each criterion as a named parameter. Numeric columns come as _1 start and _2 end pairs, and
 * validation rejects an end value below its start. Filename, MimeType and Notes are sent only from
 * their _1 properties. Search always sends the 'all' action and the session user and session IDs,
 * then appends one parameter for each criterion that is set. SysDataSP is excluded from MVC
 * binding, so a posted form cannot change which procedure runs.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCompanyLienAttachment_Search
    {
        /// <summary>
        /// Every criterion starts null, and Search treats null as no filter.
        /// </summary>
        public CacCompanyLienAttachment_Search()
        {
        }

        #region PROPERTIES

        /// <summary>
        /// Backing fields are hidden from the debugger, so only the public properties show when an
        /// instance is inspected.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [Display(Name = "EntryID")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get => _EntryID_1;
            set => _EntryID_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CacCompanyLienFK_1;

        [Display(Name = "CacCompanyLienFK")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyLienFK_1
        {
            get => _CacCompanyLienFK_1;
            set => _CacCompanyLienFK_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1
        {
            get => _Filename_1;
            set => _Filename_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;

        [Display(Name = "FileSize")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1
        {
            get => _FileSize_1;
            set => _FileSize_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1
        {
            get => _MimeType_1;
            set => _MimeType_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get => _Notes_1;
            set => _Notes_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;

        [Display(Name = "AttachmentType")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1
        {
            get => _AttachmentType_1;
            set => _AttachmentType_1 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        /// <summary>
        /// GenericCompare ties this end value to EntryID_1 with greater-than-or-equal, so a start
        /// of 10 and an end of 4 is rejected with the message given.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get => _EntryID_2;
            set => _EntryID_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CacCompanyLienFK_2;

        [GenericCompare(CompareToPropertyName = "CacCompanyLienFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CacCompanyLienFK")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacCompanyLienFK_2
        {
            get => _CacCompanyLienFK_2;
            set => _CacCompanyLienFK_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2
        {
            get => _Filename_2;
            set => _Filename_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;

        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FileSize")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_2
        {
            get => _FileSize_2;
            set => _FileSize_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2
        {
            get => _MimeType_2;
            set => _MimeType_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get => _Notes_2;
            set => _Notes_2 = value;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;

        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AttachmentType")]
        [RegularExpression(pattern: "^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_2
        {
            get => _AttachmentType_2;
            set => _AttachmentType_2 = value;
        }

        #endregion PROPERTIES

        // SYSDATASP SETTINGS
        #region SYSDATASP SETTINGS

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysDataSP = "TRDataSP";

        /// <summary>
        /// Defaults to TRDataSP. The public setter with a private getter lets code redirect Search
        /// to another procedure without exposing the name.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        /// <summary>
        /// Only builds text and runs nothing itself, so the caller executes the returned string.
        /// </summary>
        public string Search()
        {
            // Each parameter is named, so skipped criteria leave no gaps in the call. "0" is
            // passed as the second argument to Utils.GetSessionValue for both IDs. Only the
            // session ID goes through Utils.SingleQuotesExceptNull; the user ID is inserted as is.
            // For example, EntryID_1 = 3 and Filename_1 = a.pdf add ", @EntryID_1 = " and ",
            // @Filename_1 = ", each followed by the result of Utils.valNull, with the numeric flag
            // for the first and without it for the second.
            return "EXEC " + SysDataSP
                    + " @CrudAction = 'all'"
                    + ", @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                    + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "")
                    + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "")
                    + (CacCompanyLienFK_1.HasValue ? ", @CacCompanyLienFK_1 = " + Utils.valNull(CacCompanyLienFK_1.ToString(), isNumeric: true) : "")
                    + (CacCompanyLienFK_2.HasValue ? ", @CacCompanyLienFK_2 = " + Utils.valNull(CacCompanyLienFK_2.ToString(), isNumeric: true) : "")
                    + (Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1, isNumeric: false) : "")
                    + (FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), isNumeric: true) : "")
                    + (FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), isNumeric: true) : "")
                    + (MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1, isNumeric: false) : "")
                    + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, isNumeric: false) : "")
                    + (AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), isNumeric: true) : "")
                    + (AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), isNumeric: true) : "")
                ;
        }

        #endregion SYSDATASP SETTINGS
    }
}
