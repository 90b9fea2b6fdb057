using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	#region LicenseApplicationAttachment
	#if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
	[Table("tbLicenseApplicationAttachment", Schema = "dbo")]
	#endif

	public partial class LicenseApplicationAttachment
	{
        #region Database Columns
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _LicenseApplicationFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FileSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AttachmentType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysDataSP;
        #endif
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        #endregion

        #region Model
		#if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
		public string _ModelName { get { return "LicenseApplicationAttachment"; } }
		public string _TableName { get { return "tbLicenseApplicationAttachment"; } }
		#endif
		#endregion

		#region Fields
        private static string _SysDataSPName = "LicenseApplicationAttachment_SP";

        public string _SelectSQL
        {
            get
            {
                return @"
        SELECT
            EntryID,
            LicenseApplicationFK,
            Filename,
            FileSize,
            MimeType,
            Notes,
            AttachmentType,
            CreatedBy,
            CreatedOn,
            UpdatedBy,
            UpdatedOn,
            IsDeleted,
            SysRowVersion,
            SysDataSP,
            SysRef
        FROM tbLicenseApplicationAttachment
        ";
            }
        }

		#endregion

        #region ToString()
        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "/").Replace("=", "");
        }
        #endif

        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                $"?" +
                $"{(EntryID < 1 ? "EntryID=null" : $"EntryID={EntryID}")}" +
                $"{(LicenseApplicationFK < 1 ? "" : withParents ? $"&LicenseApplicationFK={LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents)}" : $"&LicenseApplicationFK={LicenseApplicationFK}")}" +
                $"&Filename={(String.IsNullOrEmpty(Filename) ? "null" : $"{Filename}")}" +
                $"&FileSize={(FileSize == null ? "null" : $"{FileSize}")}" +
                $"&MimeType={(String.IsNullOrEmpty(MimeType) ? "null" : $"{MimeType}")}" +
                $"&Notes={(String.IsNullOrEmpty(Notes) ? "null" : $"{Notes}")}" +
                $"{(AttachmentType == null ? "" : withParents ? $"&AttachmentType={LicenseApplicationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)}" : $"&AttachmentType={AttachmentType}")}" +
                $"&CreatedBy={(CreatedBy == null ? "null" : $"{CreatedBy}")}" +
                $"&CreatedOn={(CreatedOn == null ? "null" : $"{CreatedOn}")}" +
                $"&UpdatedBy={(UpdatedBy == null ? "null" : $"{UpdatedBy}")}" +
                $"&UpdatedOn={(UpdatedOn == null ? "null" : $"{UpdatedOn}")}" +
                $"&IsDeleted={IsDeleted}" +
                $"&SysRowVersion={SysRowVersion}" +
                $"&SysRef={(String.IsNullOrEmpty(SysRef) ? "null" : $"{SysRef}")}" +
                $"";
        }

        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("=null&", "");
        }
        #endif

        #endregion

        #region Declared Field Getter
        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        private LicenseApplication _LicenseApplicationLicenseApplicationFK;
        #endif

        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        [ForeignKey("LicenseApplicationFK")]
        [InverseProperty("LicenseApplicationAttachmentLicenseApplicationFKs")]
        public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
        {
            get { return LicenseApplicationFK >= 1 ? _LicenseApplicationLicenseApplicationFK ?? (_LicenseApplicationLicenseApplicationFK = DTO.LicenseApplication_X($@"AND EntryID = {LicenseApplicationFK}").FirstOrDefault()) : null; }
        }
        private LicenseApplicationAttachmentType _LicenseApplicationAttachmentTypeAttachmentType;
        #endif

        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        [ForeignKey("AttachmentType")]
        [InverseProperty("LicenseApplicationAttachmentAttachmentTypes")]
        public virtual LicenseApplicationAttachmentType LicenseApplicationAttachmentTypeAttachmentType
        {
            get { return AttachmentType != null ? _LicenseApplicationAttachmentTypeAttachmentType ?? (_LicenseApplicationAttachmentTypeAttachmentType = DTO.LicenseApplicationAttachmentType_X($@"AND EntryID = {AttachmentType}").FirstOrDefault()) : null; }
        }
        #endif

        #endregion

        #region SqlMethodExecutors 

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ALL', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @intPaginatorPage = {pageNo.ToString(CultureInfo.InvariantCulture)}, 
                @intPaginatorPageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_FIRST', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_LAST', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_PREVIOUS', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'ROW_NEXT', 
                @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)},
                @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}',
                @strSearch = {Utils.valNull(search)},
                @strID = {id.ToString(CultureInfo.InvariantCulture)}
            ";
        }
        #endregion
    }
    #endregion

    #region LicenseApplicationAttachment_Search
    public partial class LicenseApplicationAttachment_Search
    {
        #region Fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LicenseApplicationFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _LicenseApplicationFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _FileSize_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AttachmentType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AttachmentType_2;

        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        private string _SysDataSP = "LicenseApplicationAttachment_SP";
        #endif
        #endregion

        #region Constructor
        #if REPEAT // built in LicenseApplicationAttachment.Mapped.cs
        public LicenseApplicationAttachment_Search()
        {
        }
        #endif
        #endregion

        #region Search SQL
        public string Search()
        {
            return $@"
            EXEC {SysDataSP} 
                @strAction = 'SEARCH', 
                @strSelectTop = '' 
                , @intEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}
                , @strEntryIDs = '{Utils.GetSessionValue(Sessions.SessionID)}'
                {(EntryID_1 == null ? "" : $", @intEntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}")} 
                {(EntryID_2 == null ? "" : $", @intEntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}")} 
                {(LicenseApplicationFK_1 == null ? "" : $", @intLicenseApplicationFK_1 = {Utils.valNull(LicenseApplicationFK_1.ToString(), true)}")} 
                {(LicenseApplicationFK_2 == null ? "" : $", @intLicenseApplicationFK_2 = {Utils.valNull(LicenseApplicationFK_2.ToString(), true)}")} 
                {(Filename_1 == null ? "" : $", @strFilename_1 = {Utils.valNull(Filename_1, false)}")} 
                {(FileSize_1 == null ? "" : $", @intFileSize_1 = {Utils.valNull(FileSize_1.ToString(), true)}")} 
                {(FileSize_2 == null ? "" : $", @intFileSize_2 = {Utils.valNull(FileSize_2.ToString(), true)}")} 
                {(MimeType_1 == null ? "" : $", @strMimeType_1 = {Utils.valNull(MimeType_1, false)}")} 
                {(Notes_1 == null ? "" : $", @strNotes_1 = {Utils.valNull(Notes_1, false)}")} 
                {(AttachmentType_1 == null ? "" : $", @intAttachmentType_1 = {Utils.valNull(AttachmentType_1.ToString(), true)}")} 
                {(AttachmentType_2 == null ? "" : $", @intAttachmentType_2 = {Utils.valNull(AttachmentType_2.ToString(), true)}")} 
            ";
        }
        #endregion
    }
    #endregion

}
