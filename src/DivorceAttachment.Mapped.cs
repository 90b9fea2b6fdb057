using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;




namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table tbDivorceAttachment
    /// </summary>
    [Table("tbDivorceAttachment", Schema = "dbo")]
    public partial class DivorceAttachment
    {

        public DivorceAttachment() {}

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)] // IDENTITY
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DivorceFK;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Divorce")]
        [Required]
        [ForeignKey("DivorceDivorceFK")]
        public int DivorceFK { get { return _DivorceFK; } set { _DivorceFK = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
        [MaxLength(250)]
        [Display(Name = "Filename")]
        [DataType(DataType.MultilineText)]
        [Required]
        public string Filename { get { return _Filename; } set { _Filename = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
        [Display(Name = "File Size")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
        [MaxLength(150)]
        [Display(Name = "Mime Type")]
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes { get { return _Notes; } set { _Notes = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Attachment Type")]
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Base64Data;
        public string Base64Data { get { return _Base64Data; } set { _Base64Data = value; } }


        #if REPEAT // built in DivorceAttachment.cs
        public string _ModelName { get { return "DivorceAttachment";  }} // Do not localize model name
        public string _TableName { get { return "tbDivorceAttachment"; }} // Do not localize table name
        public string _SelectSQL { get { return "[spDivorceAttachment_Sys_Data]"; }} // Do not localize SP name
        #endif

        #region Validation


        /// <summary>
        /// To string with Url parameters separator &.
        /// </summary>
        /// <returns>Url parameters</returns>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&", Environment.NewLine)
                .Replace(" and ", Environment.NewLine + "and ")
                .Replace("?", "");
        }

        /// <summary>
        /// To json string.
        /// </summary>
        /// <param name="withParents">Include parent tables in json.</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", Environment.NewLine)
                .Replace(" and ", Environment.NewLine + "and ")
                .Replace("=", ": ")
                .Replace("\"", "\\\"")
                .Replace("'", "\"");
        }

        /// <summary>
        /// To string with Url parameters.
        /// </summary>
        /// <param name="withParents">Include parent tables in url parameters.</param>
        /// <returns>Url parameters</returns>
        #if REPEAT // built in DivorceAttachment.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + 
                "EntryID=" + ((EntryID < 1) ? "null&" : (EntryID + "&")) +
                ((DivorceFK < 1) ? "" : (!withParents ? ("DivorceFK=" + DivorceFK + "&") : ("Divorce=" + DivorceDivorceFK.ToStringUrlParameters(withParents) + "&"))) +
                "Filename=" + ((string.IsNullOrEmpty(Filename)) ? "null&" : (Filename + "&")) +
                "FileSize=" + ((FileSize == null) ? "null&" : (FileSize + "&")) +
                "MimeType=" + ((string.IsNullOrEmpty(MimeType)) ? "null&" : (MimeType + "&")) +
                "Notes=" + ((string.IsNullOrEmpty(Notes)) ? "null&" : (Notes + "&")) +
                ((AttachmentType == null) ? "" : (!withParents ? ("AttachmentType=" + AttachmentType + "&") : ("AttachmentType=" + DivorceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&"))) +
                "CreatedBy=" + ((CreatedBy == null) ? "null&" : (CreatedBy + "&")) +
                "CreatedOn=" + ((CreatedOn == null) ? "null&" : (CreatedOn + "&")) +
                "UpdatedBy=" + ((UpdatedBy == null) ? "null&" : (UpdatedBy + "&")) +
                "UpdatedOn=" + ((UpdatedOn == null) ? "null&" : (UpdatedOn + "&")) +
                "IsDeleted" + "=" + IsDeleted + "&" +
                "SysRowVersion" + "=" + SysRowVersion + "&" +
                "SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? "null&" : (SysRef + "&")) + 
                "";
        }
        #endif

        /// <summary>
        /// To string with Url parameters without the Url separators.
        /// </summary>
        /// <returns>Url parameters</returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("?", "")
                .Replace("&", "");
        }
        #endregion

        #region Properties

        #if REPEAT // built in DivorceAttachment.cs
        [ForeignKey("DivorceFK")]
        [InverseProperty("DivorceAttachmentDivorceFKs")]
        public virtual Divorce DivorceDivorceFK { get { 
        return ((DivorceFK < 1) ? default(Divorce) : 
                (_DivorceDivorceFK ??
                    (_DivorceDivorceFK = DTO.Divorce_X("" +
                        "ERP.Divorce.EntryID = " + DivorceFK
                        ).FirstOrDefault())
                )); } } //with parents
        #endif
        private Divorce _DivorceDivorceFK;

        #if REPEAT // built in DivorceAttachment.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("DivorceAttachmentAttachmentTypes")]
        public virtual DivorceAttachmentType DivorceAttachmentTypeAttachmentType { get { 
        return (AttachmentType == null ? default(DivorceAttachmentType) : 
                (_DivorceAttachmentTypeAttachmentType ??
                    (_DivorceAttachmentTypeAttachmentType = DTO.DivorceAttachmentType_X("" +
                        "ERP.DivorceAttachmentType.EntryID = " + AttachmentType
                        ).FirstOrDefault())
                )); } } //with parents
        #endif
        private DivorceAttachmentType _DivorceAttachmentTypeAttachmentType;

        #endregion

        #region SQL

        private static string _SysDataSP = "spDivorceAttachment_Sys_Data";
        /// <summary>
        /// Grid SP. Defaults to "spDivorceAttachment_Sys_Data".
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        ///  EXEC sp*Model*_Sys_Data UserID: int, Ses: varchar(100), Search: string, PageNo: 1, PageSize: 25
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                "@Search = " + MyCode.Utils.valNull(search) + ", " +
                "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                "@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        ///  EXEC sp*Model*_Sys_Data UserID: int, Ses: varchar(100), Search: string, RowFirst: 1
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                "@Search = " + MyCode.Utils.valNull(search) + ", " +
                "@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        ///  EXEC sp*Model*_Sys_Data UserID: int, Ses: varchar(100), Search: string, RowLast: 1
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                "@Search = " + MyCode.Utils.valNull(search) + ", " +
                "@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        ///  EXEC sp*Model*_Sys_Data UserID: int, Ses: varchar(100), Search: string, RowPrevious: 1
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                "@Search = " + MyCode.Utils.valNull(search) + ", " +
                "@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        ///  EXEC sp*Model*_Sys_Data UserID: int, Ses: varchar(100), Search: string, RowNext: 1
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        #if REPEAT // built in DivorceAttachment.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " " +
                "@UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " +
                "@Ses = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) + ", " +
                "@Search = " + MyCode.Utils.valNull(search) + ", " +
                "@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion

    }
}
