/*
 * Holds the search filters for bank-account-balance attachments and turns the ones that are set
 * into a SQL EXEC command string. Numeric columns have a _1 and _2 pair that is validated as a
 * lower and upper bound, and string columns are capped by length. Search reads the private
 * SysDataSP procedure name and the current session's user and session IDs, then appends one named
 * parameter for each filter that has a value. The class only builds the text; running it is left
 * to whoever calls Search.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from MVC model binding means posted form or query values cannot replace
    /// the procedure name; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BankAccountBalanceAttachment_Search
    {
        // Fields
        private int? _EntryID_1;
        private int? _BankAccountBalanceFK_1;
        private string _Filename_1;
        private int? _FileSize_1;
        private string _MimeType_1;
        private string _Notes_1;
        private int? _AttachmentType_1;
        private int? _EntryID_2;
        private int? _BankAccountBalanceFK_2;
        private string _Filename_2;
        private int? _FileSize_2;
        private string _MimeType_2;
        private string _Notes_2;
        private int? _AttachmentType_2;

        /// <summary>
        /// This default is the procedure that Search executes unless code assigns a different name
        /// through SysDataSP.
        /// </summary>
        private string _SysDataSP = "Tb_BankAccountBalanceAttachment";

        // Properties
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        /// <summary>
        /// The ^\d+$ pattern is matched against the number's text form, so a value like -3 fails
        /// validation, while null is skipped and passes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountBalanceFK")]
        public int? BankAccountBalanceFK_1
        {
            get { return _BankAccountBalanceFK_1; }
            set { _BankAccountBalanceFK_1 = value; }
        }

        /// <summary>
        /// MaxLength limits each string filter by character count: 250 for file names, 150 for MIME
        /// types and 50 for notes.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1
        {
            get { return _Filename_1; }
            set { _Filename_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1
        {
            get { return _FileSize_1; }
            set { _FileSize_1 = value; }
        }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1
        {
            get { return _MimeType_1; }
            set { _MimeType_1 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1
        {
            get { return _AttachmentType_1; }
            set { _AttachmentType_1 = value; }
        }

        /// <summary>
        /// This end-of-range check is set up to compare against EntryID_1 with
        /// greater-than-or-equal; for example, EntryID_1 = 10 with EntryID_2 = 7 is set to report
        /// the end-before-start message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankAccountBalanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BankAccountBalanceFK")]
        public int? BankAccountBalanceFK_2
        {
            get { return _BankAccountBalanceFK_2; }
            set { _BankAccountBalanceFK_2 = value; }
        }

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2
        {
            get { return _Filename_2; }
            set { _Filename_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "FileSize")]
        public int? FileSize_2
        {
            get { return _FileSize_2; }
            set { _FileSize_2 = value; }
        }

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2
        {
            get { return _MimeType_2; }
            set { _MimeType_2 = value; }
        }

        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_2
        {
            get { return _AttachmentType_2; }
            set { _AttachmentType_2 = value; }
        }

        /// <summary>
        /// The setter is public but the getter is private, so outside code can change the procedure
        /// name but only Search can read it.
        /// </summary>
        public string SysDataSP
        {
            set { this._SysDataSP = value; }
            private get { return this._SysDataSP; }
        }

        /// <summary>
        /// Stored procedure will be called to fetch records. 
        /// </summary>
        public string Search()
        {
            // @UserEntryID and @SessionID are always included and come from session state. Each
            // later parameter is added only when its property has a value, as ", @Name=" followed
            // by valNull's output; numeric values are passed as ToString text with the extra true
            // argument. A string filter set to "" is still sent, and only null leaves it out.
            // Because the parameters are named, their order in the EXEC does not matter. For
            // example, with only EntryID_1 = 5 set, the result is the EXEC prefix, the two session
            // parameters, and ", @EntryID_1=" followed by what valNull returns for "5".
            string retSQL = @"EXEC " + SysDataSP + @" @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1.HasValue ? @", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "") + (this.EntryID_2.HasValue ? @", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "") + (this.BankAccountBalanceFK_1.HasValue ? @", @BankAccountBalanceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.BankAccountBalanceFK_1.ToString(), true) : "") + (this.BankAccountBalanceFK_2.HasValue ? @", @BankAccountBalanceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.BankAccountBalanceFK_2.ToString(), true) : "") + (this.Filename_1 != null ? @", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Filename_1) : "") + (this.FileSize_1.HasValue ? @", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_1.ToString(), true) : "") + (this.FileSize_2.HasValue ? @", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.FileSize_2.ToString(), true) : "") + (this.MimeType_1 != null ? @", @MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.MimeType_1) : "") + (this.Notes_1 != null ? @", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1) : "") + (this.AttachmentType_1.HasValue ? @", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_1.ToString(), true) : "") + (this.AttachmentType_2.HasValue ? @", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.AttachmentType_2.ToString(), true) : "");

            // The caller gets back the command as text only; it must run the command itself.
            return retSQL;
        }
    }
}
