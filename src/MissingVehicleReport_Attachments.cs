using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ERP")]
    [Table("tbMissingVehicleReportAttachment", Schema = "dbo")]
    public partial class MissingVehicleReportAttachment
    {
        // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
        public const string eEntryID = "EntryID";
        public const string eMissingVehicleReportFK = "MissingVehicleReportFK";
        public const string eFilename = "Filename";
        public const string eFileSize = "FileSize";
        public const string eMimeType = "MimeType";
        public const string eNotes = "Notes";
        public const string eAttachmentType = "AttachmentType";
        public const string eCreatedBy = "CreatedBy";
        public const string eCreatedOn = "CreatedOn";
        public const string eUpdatedBy = "UpdatedBy";
        public const string eUpdatedOn = "UpdatedOn";
        public const string eIsDeleted = "IsDeleted";
        public const string eSysRowVersion = "SysRowVersion";
        public const string eSysRef = "SysRef";

        #region Model

        private static String sysDataSP = "spMissingVehicleReportAttachment";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _MissingVehicleReportFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _FileSize;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _FileContent;

        #if REPEAT // built in MissingVehicleReportAttachment.Model.cs
        public string _ModelName { get { return "MissingVehicleReportAttachment"; } }
        public string _TableName { get { return "tbMissingVehicleReportAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbMissingVehicleReportAttachment"; } }
        #endif

        #endregion Model

        #region Overrides

        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("=", "\":\"").Replace("&", "\",\"");
        }
        //Display shared ToString as json object 
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("=", "\":\"").Replace("&", "\",\"").Replace(@"""null""", "null").Replace("%2f","/").Replace("\\/","/");
        }
        #if REPEAT // built in MissingVehicleReportAttachment.Model.cs
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        [SuppressMessage("Usage", "CA2225:Operator overloads have named alternates")]
        public string ToStringUrlParameters(bool withParents = false)
        {
            return string.Concat("EntryID=", _EntryID < 1 ? "\"+EntryID+\"" : _EntryID.ToString(),
                _MissingVehicleReportFK >= 1 ? !withParents ? "&MissingVehicleReportFK=" + _MissingVehicleReportFK.ToString() : "&MissingVehicleReportFK=" + MissingVehicleReportMissingVehicleReportFK.ToStringUrlParameters(withParents) : "",
                "&Filename=", string.IsNullOrEmpty(Filename) ? "null" : Filename,
                "&FileSize=", !FileSize.HasValue ? "null" : FileSize.ToString(),
                "&MimeType=", string.IsNullOrEmpty(MimeType) ? "null" : MimeType,
                "&Notes=", string.IsNullOrEmpty(Notes) ? "null" : Notes,
                !AttachmentType.HasValue ? "" : !withParents ? "&AttachmentType=" + AttachmentType.ToString() : "&AttachmentType=" + MissingVehicleReportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents),
                "&CreatedBy=", !CreatedBy.HasValue ? "null" : CreatedBy.ToString(),
                "&CreatedOn=", !CreatedOn.HasValue ? "null" : CreatedOn.ToString(),
                "&UpdatedBy=", !UpdatedBy.HasValue ? "null" : UpdatedBy.ToString(),
                "&UpdatedOn=", !UpdatedOn.HasValue ? "null" : UpdatedOn.ToString(),
                "&IsDeleted=", IsDeleted.ToString(),
                "&SysRowVersion=", SysRowVersion.ToString(),
                "&SysRef=", string.IsNullOrEmpty(SysRef) ? "null" : SysRef);
        }
        #endif
        [SuppressMessage("Microsoft.Globalization", "CA1307:SpecifyStringComparison")]
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("EntryID=","").Replace("SysRef=","").Replace("&","");
        }
        #endregion
        #region Parents

        [ForeignKey("MissingVehicleReportFK")]
        [InverseProperty("MissingVehicleReportAttachmentMissingVehicleReportFKs")]
        public virtual MissingVehicleReport MissingVehicleReportMissingVehicleReportFK
        {
            get
            {
                if (this.MissingVehicleReportFK < 1)
                    return null;
                return MissingVehicleReportMissingVehicleReportFK_ ?? (MissingVehicleReportMissingVehicleReportFK_ = DTO.MissingVehicleReport_X("SELECT * FROM tbMissingVehicleReport WHERE EntryID=" + MissingVehicleReportFK.ToString()).FirstOrDefault());
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("MissingVehicleReportAttachmentAttachmentTypes")]
        public virtual MissingVehicleReportAttachmentType MissingVehicleReportAttachmentTypeAttachmentType
        {
            get
            {
                if (!this.AttachmentType.HasValue)
                    return null;
                return MissingVehicleReportAttachmentTypeAttachmentType_ ?? (MissingVehicleReportAttachmentTypeAttachmentType_ = DTO.MissingVehicleReportAttachmentType_X("SELECT * FROM tbMissingVehicleReportAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Usage", "CS0067:The event is never used")]
        private MissingVehicleReport MissingVehicleReportMissingVehicleReportFK_;
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [SuppressMessage("Usage", "CS0067:The event is never used")]
        private MissingVehicleReportAttachmentType MissingVehicleReportAttachmentTypeAttachmentType_;
        #endregion Parents
        #region Queries

        /// <summary>
        /// Builds the stored procedure call that lists all rows
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="pageNo"> Page navigation number </param>
        /// <param name="pageSize"> Size of rows per Page </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowAll','PageNo='", pageNo.ToString(CultureInfo.InvariantCulture),
                ",'PageSize='", pageSize.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the first row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowFirst(int id, string search = "")
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowFirst','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the last row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowLast(int id, string search = "")
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowLast','EntryID='", id.ToString(CultureInfo.InvariantCulture)
            );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the previous row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowPrevious(int id, string search = "")
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowPrevious','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }

        /// <summary>
        /// Builds the stored procedure call that moves to the next row
        /// </summary>
        /// <param name="search"> users's filter text</param>
        /// <param name="id"> Current entry identifier </param>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public static string RowNext(int id, string search = "")
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                ",'Search='", MyCode.Utils.valNull(search),
                ",'mode= RowNext','EntryID='", id.ToString(CultureInfo.InvariantCulture)
                );
        }
        #endregion Queries
    }

    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "ERP")]
    public partial class MissingVehicleReportAttachment_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MissingVehicleReportFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _MissingVehicleReportFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _FileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _FileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _AttachmentType_2;

        private string sysDataSP = "spMissingVehicleReportAttachment";

        public MissingVehicleReportAttachment_Search()
        { }

        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.ToArray")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Int32.ToString")]
        public string Search()
        {
            return string.Concat(Constants.exec,
                SysDataSP, " 'UserEntryID='", MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0"),
                ",'SessionID='", MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")),
                EntryID_1.HasValue ? ",'EntryID_1='" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "",
                EntryID_2.HasValue ? ",'EntryID_2='" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "",
                MissingVehicleReportFK_1.HasValue ? ",'MissingVehicleReportFK_1='" + MyCode.Utils.valNull(MissingVehicleReportFK_1.ToString(), true) : "",
                MissingVehicleReportFK_2.HasValue ? ",'MissingVehicleReportFK_2='" + MyCode.Utils.valNull(MissingVehicleReportFK_2.ToString(), true) : "",
                Filename_1 != null ? ",'Filename_1='" + MyCode.Utils.valNull(Filename_1, false) : "",
                FileSize_1.HasValue ? ",'FileSize_1='" + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "",
                FileSize_2.HasValue ? ",'FileSize_2='" + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "",
                MimeType_1 != null ? ",'MimeType_1='" + MyCode.Utils.valNull(MimeType_1, false) : "",
                Notes_1 != null ? ",'Notes_1='" + MyCode.Utils.valNull(Notes_1, false) : "",
                AttachmentType_1.HasValue ? ",'AttachmentType_1='" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "",
                AttachmentType_2.HasValue ? ",'AttachmentType_2='" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");
        }
    }
}
