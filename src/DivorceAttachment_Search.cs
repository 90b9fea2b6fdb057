using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;




namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search model for DivorceAttachment
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DivorceAttachment_Search
    {

        #if REPEAT // built in DivorceAttachment.cs
        public DivorceAttachment_Search() {}
        #endif

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DivorceFK_1;
        #endif
        [Display(Name = "DivorceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DivorceFK_1 { get { return _DivorceFK_1; } set { _DivorceFK_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;
        #endif
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;
        #endif
        [Display(Name = "FileSize")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        #endif
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        #endif
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DivorceFK_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DivorceFK")]
        [GenericCompare(CompareToPropertyName = "DivorceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DivorceFK_2 { get { return _DivorceFK_2; } set { _DivorceFK_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [Display(Name = "Filename")]
        [MaxLength(250)]
        public string Filename_2 { get { return _Filename_2; } set { _Filename_2 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public string MimeType_2 { get { return _MimeType_2; } set { _MimeType_2 = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get { return _Notes_2; } set { _Notes_2 = value; } }

        #if REPEAT // built in DivorceAttachment.cs
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;
        #endif
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get { return _AttachmentType_2; } set { _AttachmentType_2 = value; } }


        #region Properties

        private string _SysDataSP = "spDivorceAttachment_Sys_Data";
        /// <summary>
        /// Grid SP. Defaults to "spDivorceAttachment_Sys_Data".
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion


        #region SQL

        /// <summary>
        /// Search parameters
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                (EntryID_1.HasValue ? (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") +
                (EntryID_2.HasValue ? (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") +
                (DivorceFK_1.HasValue ? (", @DivorceFK_1 = " + MyCode.Utils.valNull(DivorceFK_1.ToString(), true)) : "") +
                (DivorceFK_2.HasValue ? (", @DivorceFK_2 = " + MyCode.Utils.valNull(DivorceFK_2.ToString(), true)) : "") +
                (Filename_1 != null ? (", @Filename_1 = " + MyCode.Utils.valNull(Filename_1)) : "") +
                (FileSize_1.HasValue ? (", @FileSize_1 = " + MyCode.Utils.valNull(FileSize_1.ToString(), true)) : "") +
                (FileSize_2.HasValue ? (", @FileSize_2 = " + MyCode.Utils.valNull(FileSize_2.ToString(), true)) : "") +
                (MimeType_1 != null ? (", @MimeType_1 = " + MyCode.Utils.valNull(MimeType_1)) : "") +
                (Notes_1 != null ? (", @Notes_1 = " + MyCode.Utils.valNull(Notes_1)) : "") +
                (AttachmentType_1.HasValue ? (", @AttachmentType_1 = " + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) : "") +
                (AttachmentType_2.HasValue ? (", @AttachmentType_2 = " + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) : "");
        }
        #endif
        #endregion

    }
}
