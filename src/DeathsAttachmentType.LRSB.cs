/*
 * Maps rows of dbo.tbDeathsAttachmentType to an entity, renders that entity as text, and builds
 * search commands for its data procedure. ToStringUrlParameters produces the one key=value string
 * that ToString, ToStringJson and ToStringUrl then reshape by swapping separators. The detail
 * method loads DeathsAttachment rows whose AttachmentTypeID equals this EntryID. The search class
 * turns its non-null criteria, plus the current session's user and session IDs, into an EXEC
 * command for the same procedure the entity names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbDeathsAttachmentType", Schema = "dbo")]
	public partial class DeathsAttachmentType
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BirthsAttachmentTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsRequired;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

        /// <summary>
        /// Static, so every entity shares one procedure name; the search class keeps its own
        /// per-instance copy of the same value.
        /// </summary>
        private static string _SysDataSP = "[spDeathsAttachmentTypeData]";

        public string _ModelName
		{
			get
            {
				return "DeathsAttachmentType";
            }
        }
		public string _TableName
		{
			get
			{
				return "tbDeathsAttachmentType";
			}
		}
        public string _SelectSQL
        {
            get
            {
                return "Select * From [tbDeathsAttachmentType]";
            }
        }
        #region ::  Serialization Functions  ::
        public override string ToString()
		{
			// For EntryID 5 the output reads "EntryID:5, BirthsAttachmentTypeName:...,
			// IsRequired:False, ...".
			return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", ":");
		}
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps "=" and escapes carriage returns, line feeds and double
            // quotes, so the result can sit inside a quoted string.
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ")
								.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\"", "\\\"");
        }
		/// <summary>
		/// EntryID is written only when it is 1 or more, so an entity with EntryID 0 starts at
		/// BirthsAttachmentTypeName. Null nullable fields give an empty value, e.g.
		/// "CreatedBy=&amp;". Every other field is always written, and SysRowVersion comes last
		/// with no trailing "&amp;".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			string UrlParameters = "?";
			UrlParameters += (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "");
			UrlParameters += "BirthsAttachmentTypeName=" + (string.IsNullOrEmpty(BirthsAttachmentTypeName) ? "" : BirthsAttachmentTypeName) + "&";
			UrlParameters += "IsRequired=" + IsRequired.ToString() + "&";
			UrlParameters += "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&";
			UrlParameters += "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&";
			UrlParameters += "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&";
			UrlParameters += "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&";
			UrlParameters += "IsDeleted=" + IsDeleted.ToString() + "&";
			UrlParameters += "SysRowVersion=" + SysRowVersion.ToString();

			return UrlParameters;
		}
		public string ToStringUrl()
		{
			// Removing "&" joins the pairs with no separator, e.g.
			// "EntryID/5BirthsAttachmentTypeName/X...".
			return ToStringUrlParameters().Replace("?", "").Replace("=", "/").Replace("&", "");
		}
		#endregion
		#region ::  Detail Functions  ::
		// Get its associated DeathsAttachment
		public virtual async Task<ICollection<Models.DeathsAttachment>> DeathsAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// sqlFilter is appended straight after the ID condition, so a non-empty filter must
			// begin with its own connector, such as "AND ...".
			return await Models.DeathsAttachment.Select($@"*", $"[AttachmentTypeID] = {this.EntryID} " + sqlFilter);
		}
		#endregion
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DeathsAttachmentType_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BirthsAttachmentTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _BirthsAttachmentTypeName_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired_2;

        /// <summary>
        /// The class-level Bind attribute excludes SysDataSP from MVC model binding, so request
        /// data cannot change the procedure name; only code can.
        /// </summary>
        private string _SysDataSP = "[spDeathsAttachmentTypeData]";

        public DeathsAttachmentType_Search()
        {
        }
        public string Search()
        {
            return $@"EXEC " + SysDataSP + $@" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
				+ (BirthsAttachmentTypeName_1 == null ? "" : ", @BirthsAttachmentTypeName_1 = " + Utils.valNull(BirthsAttachmentTypeName_1, false))
				+ (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
			;
        }

        public string BirthsAttachmentTypeName_1 { get { return _BirthsAttachmentTypeName_1; } set { _BirthsAttachmentTypeName_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
