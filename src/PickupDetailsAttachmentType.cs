/*
 * Maps one attachment-type row and turns it into text: key=value strings for URLs, JSON-like
 * output and display, and EXEC statements for the type's SysData stored procedure.
 * ToStringUrlParameters builds one marked-up string, and ToString, ToStringJson and ToStringUrl
 * differ only in which markers they strip or replace. The static ALL and Row builders share
 * SysDataSP, read the user and session IDs from the session, and return SQL text for the caller to
 * run. PickupDetailsAttachmentAttachmentTypes reads the attachment rows that point at this type
 * through its EntryID.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Threading.Tasks;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    using System.Collections.Generic;

    [Table("tbPickupDetailsAttachmentType", Schema = "dbo")]
    public partial class PickupDetailsAttachmentType
    {
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		public string PickupDetailsAttachmentTypeName { get { return _PickupDetailsAttachmentTypeName; } set { _PickupDetailsAttachmentTypeName = value; } }
		/// <summary>
		/// Fixed names for generic code: the model name, the table matching the Table attribute,
		/// and a select over the view whose WHERE 1=1 lets callers append ' AND ...' conditions.
		/// </summary>
		public string _ModelName
		{
			get { return "PickupDetailsAttachmentType"; }
		}
		public string _TableName
		{
			get { return "tbPickupDetailsAttachmentType"; }
		}
		public string _SelectSQL
		{
			get { return "SELECT * FROM vPickupDetailsAttachmentTypes WHERE 1=1"; }
		}

		/// <summary>
		/// '|AND|' becomes '&amp;' and '|null|' is dropped, so with EntryID 5 the result starts
		/// '&amp;&amp;EntryID=5'.
		/// </summary>
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("|underscore|", "_").Replace("|AND|", "&").Replace("|null|", "");
		}
		/// <summary>
		/// Like ToString, but int.MinValue and the fixed default date text become the word null, so
		/// unset values print as null.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("|underscore|", "_").Replace("|AND|", "&").Replace("-2147483648", "null").Replace("|null|", "").Replace("01/01/1900 00:00:00","null");
		}
		/// <summary>
		/// Each column is written as '&amp;Name=value' plus a '|null|' marker, or as
		/// '&amp;Name=null' when unset: EntryID below 1, an empty name, or a nullable with no
		/// value. Bools and the row version always print their value, e.g. '&amp;IsRequired=True'.
		/// The callers decide what the markers become.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "|AND|"
			+ ((this.EntryID < 1) ? "&EntryID=null" : ("&EntryID=" + this.EntryID.ToString() + "|null|")) + ""
			+ (string.IsNullOrEmpty(this.PickupDetailsAttachmentTypeName) ? "&PickupDetailsAttachmentTypeName=null" : ("&PickupDetailsAttachmentTypeName=" + this.PickupDetailsAttachmentTypeName + "|null|")) + "&IsRequired=" + this.IsRequired + "|null|"
			+ (!this.CreatedBy.HasValue ? "&CreatedBy=null" : ("&CreatedBy=" + this.CreatedBy.ToString() + "|null|")) + ""
			+ (!this.CreatedOn.HasValue ? "&CreatedOn=null" : ("&CreatedOn=" + this.CreatedOn.ToString() + "|null|")) + ""
			+ (!this.UpdatedBy.HasValue ? "&UpdatedBy=null" : ("&UpdatedBy=" + this.UpdatedBy.ToString() + "|null|")) + ""
			+ (this.UpdatedOn.HasValue ? ("&UpdatedOn=" + this.UpdatedOn.ToString() + "|null|") : "&UpdatedOn=null") + ""
			+ "&IsDeleted=" + this.IsDeleted + "|null|"
			+ "&SysRowVersion=" + this.SysRowVersion + "|null|"
			+ "|null|";

		}
		/// <summary>
		/// Drops the leading '|AND|' and every '|null|', so EntryID 5 gives
		/// '&amp;EntryID=5&amp;PickupDetailsAttachmentTypeName=...'.
		/// </summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("|AND|", "").Replace("|null|", "").Replace("|null|", "");
		}

        /// <summary>
        /// The trailing space separates the procedure name from its first argument in the EXEC
        /// text.
        /// </summary>
        private static string SysDataSP = "spPickupDetailsAttachmentType_SysData ";

        /// <summary>
        /// Loads the attachments whose AttachmentType column equals this row's EntryID, optionally
        /// narrowed by an extra condition.
        /// </summary>
        public virtual async Task<ICollection<Models.PickupDetailsAttachment>> PickupDetailsAttachmentAttachmentTypes(string sqlFilter = "")
		{
			// A filter that CRUD.IsFilterCondition rejects ends the call with an exception before
			// any query text is built.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A non-empty filter such as 'x = 1' becomes ' AND x = 1' after the EntryID test.
			if (sqlFilter.Length > 0) { sqlFilter = " AND " + sqlFilter; }

			var retVal = DTO.PickupDetailsAttachment_X("SELECT * FROM tbPickupDetailsAttachment WHERE AttachmentType = " + this.EntryID.ToString() + sqlFilter);

			return retVal;
		}

		/// <summary>
		/// Returns an EXEC without running it: an empty first argument, the user and session IDs
		/// (-1 when unset), the search through valNull, then pageNo and pageSize in invariant
		/// culture, so page 2 of 25 ends in ', 2, 25'.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		/// <summary>
		/// Same arguments as ALL, but the paging slots hold a fixed pair (-1 here; -2, -3 and -4 in
		/// the other Row builders) and id is added last.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-1, "
				+ "-1, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowLast(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-2, "
				+ "-2, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowPrevious(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-3, "
				+ "-3, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}
		public static string RowNext(int id, string search = "")
		{
			string retVal = "EXEC dbo."
				+ SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "-4, "
				+ "-4, "
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";

			return retVal;
		}

		/// <summary>
		/// Backing fields are hidden from debugger variable views; the properties read and write
		/// them with no checks.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _PickupDetailsAttachmentTypeName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsRequired;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private Int64 _SysRowVersion;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
