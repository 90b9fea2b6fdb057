/*
 * Maps dbo.tbCrimeReportingAttachmentType, the table that CrimeReportingAttachment.AttachmentType
 * refers to, and builds SQL text for reading it. ToStringUrlParameters serializes a row, and
 * ToString, ToStringJson and ToStringUrl rewrite its output as for attachments; there are no
 * parents to follow, so withParents changes nothing. CrimeReportingAttachmentAttachmentTypes loads
 * the attachments that refer to this type through DTO. ALL, the Row* methods and
 * CrimeReportingAttachmentType_Search.Search only return strings calling table-valued functions,
 * with SysDataSP and session values first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCrimeReportingAttachmentType", Schema="dbo")]
    public partial class CrimeReportingAttachmentType 
    {
        /// <summary>
        /// Literal model name, table name and SELECT text, identical for every instance.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "CrimeReportingAttachmentType";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCrimeReportingAttachmentType";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [dbo].[tbCrimeReportingAttachmentType] ";
            }
        }

        //DECLARATIONS=============================
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CrimeReportingAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsRequired;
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

        private static string _ModelNameStatic = "CrimeReportingAttachmentType";

        //EndDECLARATIONS=============================

        public override string ToString()
		{
            // For example, EntryID 2, name "Photo", IsRequired true, IsDeleted false and
            // SysRowVersion 0 serialize as
            // "/?Id=2&CrimeReportingAttachmentTypeName=Photo&IsRequired=True&IsDeleted=False&SysRowVersion=0&".
            // ToString then removes the "/" and every "&", giving
            // "?Id=2CrimeReportingAttachmentTypeName=PhotoIsRequired=TrueIsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters(false).Replace("/?Id=", "?Id=").Replace("models/", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Same rewrite chain as for attachments: "&amp;" to "&", every "&" to ",", and ":null"
            // to an empty quoted string. The example row becomes
            // "?Id=2,CrimeReportingAttachmentTypeName=Photo,IsRequired=True,IsDeleted=False,SysRowVersion=0,".
            return ToStringUrlParameters(withParents).Replace("/?Id=", "?Id=").Replace("models/", "")
                .Replace("&amp;", "&").Replace("&", ",").Replace(":null", @":""""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // IsRequired, IsDeleted and SysRowVersion are always written; the name and audit
            // fields only when set. An attachment serializing with parents embeds this string
            // between "~/CrimeReportingAttachmentType" and "~&", so a change here changes that
            // output too.
            return
                 "/?Id=" +
                 (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" +
                 (string.IsNullOrEmpty(this.CrimeReportingAttachmentTypeName) ? "" : "CrimeReportingAttachmentTypeName=" + this.CrimeReportingAttachmentTypeName + "&") +
                 "IsRequired=" + this.IsRequired.ToString() + "&" +
                 (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                 (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                 (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                 (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                 "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                 "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
				 "";
        }

        public string ToStringUrl()
		{
            // Without the prefix the id runs straight into the next field, as in
            // "2CrimeReportingAttachmentTypeName=Photo...".
            return ToStringUrlParameters(false).Replace("/?Id=", "").Replace("&", "");
        }
		/// <summary> List of CrimeReportingAttachments where [AttachmentType] = EntryID </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CrimeReportingAttachment>>
			CrimeReportingAttachmentAttachmentTypes(string sqlFilter = "")
			{
            // The query uses this row's EntryID as the AttachmentType value and appends sqlFilter
            // after an "&". The list DTO returns is passed back unchanged.
            List<CrimeReportingAttachment> list = await DTO.CrimeReportingAttachment("SELECT * FROM tbCrimeReportingAttachment WHERE AttachmentType=" + this.EntryID + "&" + sqlFilter);
            return list;
			}
        //SP=============================
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
          // Same layout as CrimeReportingAttachment.ALL: SysDataSP text, session user and session
          // id, search through valNull, then page number and size in the invariant culture. The
          // defaults are page 1 of 25.
          return "SELECT * FROM [dbo].[fSys_CrimeReportingAttachmentType_All] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowFirst(int id, string search = "")
        {
          // Each Row* method passes id last in place of the paging numbers and names the RowFirst,
          // RowLast, RowPrevious or RowNext function for this table.
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachmentType_RowFirst] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        } 

        public static string RowLast(int id, string search = "")
        {
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachmentType_RowLast] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        } 

        public static string RowPrevious(int id, string search = "")
        {
          return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachmentType_RowPrevious] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }

        public static string RowNext(int id, string search = "")
        {
           return "SELECT * FROM [dbo].[sfSys_CrimeReportingAttachmentType_RowNext] (" + SysDataSP +
            "@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
            "" + MyCode.Utils.valNull(search) + "," + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string CrimeReportingAttachmentTypeName { get { return _CrimeReportingAttachmentTypeName; } set { _CrimeReportingAttachmentTypeName = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Static, so it is shared by every instance and read by each query builder above; a null
        /// value adds nothing to the SQL text.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public static string CrimeReportingAttachmentTypeSelectPart { get; set; }
	}


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CrimeReportingAttachmentType_Search	{

		/// <summary>
		/// Filter pairs for searching types; a null filter is left out of Search.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _CrimeReportingAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String _CrimeReportingAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean? _IsRequired_2;

		private string _ModelName = "CrimeReportingAttachmentType";

		public CrimeReportingAttachmentType_Search() { }

        public string Search()
		{
            // Only non-null filters are added, each as ",@Name=value". IsRequired_1 is sent as
            // "True" or "False" through valNull with true, the ids as digits the same way, and the
            // name through valNull alone. With nothing set, the call holds only SysDataSP and the
            // two session values.
            return "SELECT * FROM [dbo].[fSys_CrimeReportingAttachmentType_All] (" + SysDataSP +
				"@UserInfo = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@TransactionMode = " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
				(EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
				(EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
				(CrimeReportingAttachmentTypeName_1 == null ? "" : ",@CrimeReportingAttachmentTypeName_1=" + MyCode.Utils.valNull(CrimeReportingAttachmentTypeName_1)) +
				(IsRequired_1 == null ? "" : ",@IsRequired_1=" + MyCode.Utils.valNull(IsRequired_1.ToString(), true)) + ")";
		}
		public string CrimeReportingAttachmentTypeName_1 { get { return _CrimeReportingAttachmentTypeName_1; } set { _CrimeReportingAttachmentTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		/// <summary>
		/// Instance value, distinct from the static CrimeReportingAttachmentType.SysDataSP. The
		/// class attribute excludes it from MVC binding, so it must be set in code.
		/// </summary>
		public string SysDataSP { get; set; }
	} 

}
