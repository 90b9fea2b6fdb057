/*
 * Maps rows of the dbo attachment-type table and builds the text that the app sends to a generic
 * select procedure. The static SysDataSP name heads every command string from ALL and the Row
 * methods, which also embed the current session's user and session IDs. ToStringUrlParameters is
 * the single serializer; ToString, ToStringJson and ToStringUrl each reshape its output with
 * string replacements. The _Search class builds a filtered command from whichever of its criteria
 * are set.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCacShareholdersMeetingAttachmentType", Schema = "dbo")]
	public partial class CacShareholdersMeetingAttachmentType
	{
		/// <summary>
		/// Static, so setting SysDataSP changes the procedure named by every later ALL or Row call
		/// for all instances.
		/// </summary>
		private static string _sysDataSP = "SP_Sys_GenericTable_Select";

		public string _ModelName => "CacShareholdersMeetingAttachmentType";

		public string _TableName => "tbCacShareholdersMeetingAttachmentType";

		/// <summary>
		/// This text names the procedure directly, so it does not follow a changed SysDataSP.
		/// </summary>
		public string _SelectSQL => "[SP_Sys_GenericTable_Select] 'tbCacShareholdersMeetingAttachmentType', '*', ''";

		public static string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		/// <summary>
		/// Looks up attachments whose AttachmentType equals this EntryID; sqlFilter is appended
		/// verbatim after a space, so it must be valid SQL continuing the WHERE clause, such as
		/// "AND IsDeleted=0".
		/// </summary>
		public virtual async Task<ICollection<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachmentAttachmentTypes(string sqlFilter = "")
		{
			return DTO.CacShareholdersMeetingAttachment_X("SELECT * FROM tbCacShareholdersMeetingAttachment WHERE AttachmentType=" + EntryID + " " + sqlFilter);
		}

		public CacShareholdersMeetingAttachmentType()
		{
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[PageNo]=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",[PageSize]=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext all return the same string for the same id
		/// and search; the id is sent as [EntryID].
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ",Search=" + Utils.valNull(search) + ",[EntryID]=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&", ", ").Replace("?", "DECLARE @EntryID int, ")
				.Replace("'", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// withParents is passed through, but this type's parameter string does not use it; "="
			// becomes ":" and "null" becomes a pair of double quotes.
			return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("?", "DECLARE @EntryID int, ").Replace("=", ":").Replace("null", "\"\"").Replace("=", ":");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1 and null or empty values serialize as two single quotes;
			// IsDeleted and SysRowVersion are appended unquoted.
			return "?EntryID=" + ((EntryID >= 1) ? ("'" + EntryID + "'") : "''") + "&CacShareholdersMeetingAttachmentTypeName=" + (string.IsNullOrEmpty(CacShareholdersMeetingAttachmentTypeName) ? "''" : ("'" + CacShareholdersMeetingAttachmentTypeName + "'")) + "&IsRequired='" + IsRequired + "'" + "&CreatedBy=" + (CreatedBy.HasValue ? ("'" + CreatedBy + "'") : "''") + "&CreatedOn=" + (CreatedOn.HasValue ? ("'" + CreatedOn + "'") : "''") + "&UpdatedBy=" + (UpdatedBy.HasValue ? ("'" + UpdatedBy + "'") : "''") + "&UpdatedOn=" + (UpdatedOn.HasValue ? ("'" + UpdatedOn + "'") : "''") + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&ErrorCode='990000'";
		}

		public string ToStringUrl()
		{
			// With EntryID 5, name Proxy and IsRequired true, the output begins
			// "EntryID=5&CacShareholdersMeetingAttachmentTypeName=Proxy&IsRequired=True&CreatedBy=&".
			return ToStringUrlParameters().Replace("?", "").Replace("&ErrorCode='990000'", "").Replace("'", "");
		}
		public string CacShareholdersMeetingAttachmentTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacShareholdersMeetingAttachmentType_Search
	{
		private string _sysDataSP = "SP_Sys_GenericTable_Select";

		/// <summary>
		/// Per-instance here, and excluded from MVC model binding so request data cannot set it.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}

		public CacShareholdersMeetingAttachmentType_Search()
		{
		}

		public string Search()
		{
            // Each criterion adds a clause only when set: EntryID_1 = 3 alone adds ",EntryID>="
            // with the value "3"; an empty name string, unlike null, still adds a LIKE clause.
            return "[" + SysDataSP + "]" + ",ErrorCode='990000'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "SysSeesionID=" + Utils.GetSessionValue(Sessions.SessionID, "0") + ((!EntryID_1.HasValue) ? "" : (",EntryID>=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (",EntryID<=" + Utils.valNull(EntryID_2.ToString(), true))) + ((CacShareholdersMeetingAttachmentTypeName_1 == null) ? "" : (",CacShareholdersMeetingAttachmentTypeName LIKE N'%'+" + Utils.valNull(CacShareholdersMeetingAttachmentTypeName_1, false))) + ((!IsRequired_1.HasValue) ? "" : (",IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true)));
		}
		public string CacShareholdersMeetingAttachmentTypeName_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public bool? IsRequired_1 { get; set; }
	}
}
