/*
 * Maps one row of dbo.tbCrimeReportingAttachment and builds the SQL text the rest of the program
 * runs against it. ToStringUrlParameters is the single serializer: ToString, ToStringJson and
 * ToStringUrl call it and then rewrite its separators. With withParents set it recurses into the
 * lazily loaded CrimeReporting and CrimeReportingAttachmentType parents. The static ALL and Row*
 * methods and CrimeReportingAttachment_Search.Search only return strings that call table-valued
 * functions; SysDataSP and the session values are placed first in the argument list. Only the two
 * parent getters run queries themselves, through DTO.
 */
using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCrimeReportingAttachment", Schema="dbo")]
    public partial class CrimeReportingAttachment 
    {
        /// <summary>
        /// Returns the same literal for every instance; _TableName and _SelectSQL below follow the
        /// same pattern for the table name and an unfiltered SELECT of all columns.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "CrimeReportingAttachment";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCrimeReportingAttachment";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // The trailing space lets a caller append a WHERE or ORDER BY clause without
                // adding its own separator.
                return "SELECT * FROM [dbo].[tbCrimeReportingAttachment] ";
            }
        }

        //DECLARATIONS=============================
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FormEntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AttachmentType;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _ExtraInfo;

        /// <summary>
        /// Cache for the CrimeReporting parent, filled on the first read of
        /// CrimeReportingCrimeReportingFK that finds a row.
        /// </summary>
        private CrimeReporting _CrimeReportingCrimeReportingFK;
        /// <summary>
        /// Cache for the attachment type row, filled on the first read of
        /// CrimeReportingAttachmentTypeAttachmentType that finds a row.
        /// </summary>
        private CrimeReportingAttachmentType _CrimeReportingAttachmentTypeAttachmentType;
        private static string _ModelNameStatic = "CrimeReportingAttachment";

        //EndDECLARATIONS=============================

        public override string ToString()
		{
            // Turns the leading "/?Id=" into "?Id=", drops "models/" and deletes every "&", so
            // fields run together. For example, EntryID 5, CrimeReportingFK 3, IsDeleted false and
            // SysRowVersion 0 give "?Id=5CrimeReportingFK=3IsDeleted=FalseSysRowVersion=0". Any
            // "&" inside Filename or Notes is removed as well.
            return ToStringUrlParameters(false).Replace("/?Id=", "?Id=").Replace("models/", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default. "&amp;" is first turned into "&", so it becomes a comma
            // along with every plain separator, and ":null" is then rewritten to an empty quoted
            // string. The row above with withParents false gives
            // "?Id=5,CrimeReportingFK=3,IsDeleted=False,SysRowVersion=0,".
            return ToStringUrlParameters(withParents).Replace("/?Id=", "?Id=").Replace("models/", "")
                .Replace("&amp;", "&").Replace("&", ",").Replace(":null", @":""""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every part ends with "&". Null or empty values are skipped, but IsDeleted and
            // SysRowVersion are always written. An EntryID below 1 leaves the id empty, so a new
            // row starts "/?Id=&". CrimeReportingFK counts as absent below 1, AttachmentType when
            // null. With withParents true each key is replaced by the parent's own string between
            // "~/TypeName" and "~&", read through the lazy getter, which may run a query. Dates
            // use the current culture's DateTime format.
            return
                 "/?Id=" +
                 (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" +
                 (this.CrimeReportingFK < 1 ? "" : !(withParents) ? "CrimeReportingFK=" + this.CrimeReportingFK.ToString() + "&" : "ParentCrimeReportingFK=~/CrimeReporting" + this.CrimeReportingCrimeReportingFK.ToStringUrlParameters(withParents) + "~&") +
                 (string.IsNullOrEmpty(this.Filename) ? "" : "Filename=" + this.Filename + "&") +
                 (!this.FileSize.HasValue ? "" : "FileSize=" + this.FileSize.ToString() + "&") +
                 (string.IsNullOrEmpty(this.MimeType) ? "" : "MimeType=" + this.MimeType + "&") +
                 (string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&") +
                 (!this.AttachmentType.HasValue ? "" : (withParents) ? "ParentAttachmentType=~/CrimeReportingAttachmentType" + this.CrimeReportingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "~&" : "AttachmentType=" + this.AttachmentType.ToString() + "&") +
                 (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                 (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                 (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                 (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                 "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                 "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
				 (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") +
				 "";
        }

        public string ToStringUrl()
		{
            // Drops "/?Id=" entirely along with every "&". The same row gives
            // "5CrimeReportingFK=3IsDeleted=FalseSysRowVersion=0", and a row with EntryID 0 starts
            // directly with the next field.
            return ToStringUrlParameters(false).Replace("/?Id=", "").Replace("&", "");
        }

        /// <summary>
        /// Loads the CrimeReporting whose EntryID equals CrimeReportingFK on the first read and
        /// keeps it in the cache field. Later reads return the cached object even if
        /// CrimeReportingFK has since changed. A key below 1 returns null without a query. When no
        /// row matches, null is stored, so the next read queries again.
        /// </summary>
        [InverseProperty("CrimeReportingAttachmentCrimeReportingFKs"), ForeignKey("CrimeReportingFK")]
        public virtual CrimeReporting CrimeReportingCrimeReportingFK
        {
            get
            {
                if (CrimeReportingFK >= 1)
                {
                    return _CrimeReportingCrimeReportingFK ?? (_CrimeReportingCrimeReportingFK = DTO.CrimeReporting_X("SELECT * FROM tbCrimeReporting WHERE EntryID=" + this.CrimeReportingFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
 		}
        /// <summary>
        /// Same lazy pattern keyed on AttachmentType. A null key gives null with no query;
        /// otherwise the first matching tbCrimeReportingAttachmentType row is cached.
        /// </summary>
        [InverseProperty("CrimeReportingAttachmentAttachmentTypes"), ForeignKey("AttachmentType")]
        public virtual CrimeReportingAttachmentType CrimeReportingAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    return _CrimeReportingAttachmentTypeAttachmentType ?? (_CrimeReportingAttachmentTypeAttachmentType = DTO.CrimeReportingAttachmentType_X("SELECT * FROM tbCrimeReportingAttachmentType WHERE EntryID=" + this.AttachmentType.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
 		}
        //SP=============================
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
          // Returns SQL text only. The arguments begin with SysDataSP (a null value adds nothing,
          // because C# concatenates null as empty), then the session's user and session values,
          // then search through valNull, then pageNo and pageSize in the invariant culture. The
          // defaults ask for page 1 of 25 rows.
          return "SELECT * FROM [dbo].[fSys_CrimeReportingAttachment_All] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
          // Same layout as ALL, except id replaces the two paging numbers. RowLast, RowPrevious
          // and RowNext below differ only in the function they name.
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachment_RowFirst] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        } 

        public static string RowLast(int id, string search = "")
        {
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachment_RowLast] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        } 

        public static string RowPrevious(int id, string search = "")
        {
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachment_RowPrevious] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
           return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachment_RowNext] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// The only mapped column without a backing field. As a non-nullable int an unset key is 0,
        /// which the parent getter and the serializer treat as no parent.
        /// </summary>
        public int CrimeReportingFK { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }
        public string Filename { get { return _Filename; } set { _Filename = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        /// <summary>
        /// Static, so one value is shared by every instance and every query builder of this class;
        /// ToStringUrlParameters does not write it.
        /// </summary>
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CrimeReportingAttachment_Search	{
        /// <summary>The select list and FROM of tbCrimeReportingAttachment, after "SELECT " (CrimeReporting.cs).</summary>
        public const string _SELECT = "* FROM tbCrimeReportingAttachment";
        /// <summary>The condition every search of tbCrimeReportingAttachment starts from (CrimeReporting.cs).</summary>
        public const string _WHERE = "1 = 1";

		/// <summary>
		/// Each searchable column has a _1 and a _2 filter; a null filter is left out of Search's
		/// argument list.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CrimeReportingFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CrimeReportingFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Filename_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Filename_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FileSize_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _MimeType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _MimeType_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _Notes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _AttachmentType_2;

		private string _ModelName = "CrimeReportingAttachment";

		public CrimeReportingAttachment_Search() { }

        public string Search()
		{
            // Builds the same _All call as ALL, but with named arguments. Only non-null filters
            // are appended, as ",@Name=value", in a fixed order. Numbers pass their ToString text
            // to valNull with true, and text filters go through valNull alone. With only EntryID_1
            // = 7 set, the tail is ",@EntryID_1=" plus valNull("7", true) and ")".
            return "SELECT * FROM [dbo].[fSys_CrimeReportingAttachment_All] (" + SysDataSP +
				"@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(CrimeReportingFK_1 == null ? "" : ",@CrimeReportingFK_1=" + MyCode.Utils.valNull(CrimeReportingFK_1.ToString(), true)) +
				(CrimeReportingFK_2 == null ? "" : ",@CrimeReportingFK_2=" + MyCode.Utils.valNull(CrimeReportingFK_2.ToString(), true)) +
				(Filename_1 == null ? "" : ",@Filename_1=" + MyCode.Utils.valNull(Filename_1)) +
				(FileSize_1 == null ? "" : ",@FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true)) +
				(FileSize_2 == null ? "" : ",@FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true)) +
				(MimeType_1 == null ? "" : ",@MimeType_1=" + MyCode.Utils.valNull(MimeType_1)) +
				(Notes_1 == null ? "" : ",@Notes_1=" + MyCode.Utils.valNull(Notes_1)) +
				(AttachmentType_1 == null ? "" : ",@AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) +
				(AttachmentType_2 == null ? "" : ",@AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) + ")";
		}
		public int? AttachmentType_1 { get { return _AttachmentType_1; } set { _AttachmentType_1 = value; } }
		public int? AttachmentType_2 { get { return _AttachmentType_2; } set { _AttachmentType_2 = value; } }
		public int? CrimeReportingFK_1 { get { return _CrimeReportingFK_1; } set { _CrimeReportingFK_1 = value; } }
		public int? CrimeReportingFK_2 { get { return _CrimeReportingFK_2; } set { _CrimeReportingFK_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public int? FileSize_1 { get { return _FileSize_1; } set { _FileSize_1 = value; } }
		public int? FileSize_2 { get { return _FileSize_2; } set { _FileSize_2 = value; } }
		public string Filename_1 { get { return _Filename_1; } set { _Filename_1 = value; } }
		public string MimeType_1 { get { return _MimeType_1; } set { _MimeType_1 = value; } }
		public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		/// <summary>
		/// Instance property, separate from the static CrimeReportingAttachment.SysDataSP. The
		/// class's Bind attribute excludes it from MVC model binding, so it must be assigned in
		/// code before Search.
		/// </summary>
		public string SysDataSP { get; set; }
	} 

}
