/*
 * Maps the dbo.tbBilledPropertyAttachmentType table to a class whose private fields back public
 * properties for an attachment type's name, required flag, audit columns, soft-delete flag and row
 * version. ToStringUrlParameters turns the current values into a query string. ToString,
 * ToStringJson and ToStringUrl rewrite that one string rather than reading the fields again. The
 * static ALL and Row* methods only build EXEC command text for the stored procedure named by the
 * static SysDataSP, so that property must be set before they are used.
 * BilledPropertyAttachmentAttachmentTypes loads the attachment rows whose AttachmentType column
 * equals this record's EntryID.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
/// <remarks>
/// The class models a table named 'tbBilledPropertyAttachmentType'.
/// </remarks>
[Table("tbBilledPropertyAttachmentType", Schema = "dbo")]
public partial class BilledPropertyAttachmentType
{
/// <summary>
/// Backing fields are hidden from the debugger so that only the public properties show when an
/// instance is inspected.
/// </summary>
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _BilledPropertyAttachmentTypeName;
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
public string _ModelName { get { return "Billed Property Attachment Type"; } }
public string _TableName { get { return "tbBilledPropertyAttachmentType"; } }
public string _SelectSQL { get { return @"SELECT * FROM dbo.tbBilledPropertyAttachmentType"; } }
static string __name = "BilledPropertyAttachmentType"; // for debugging

		public override string ToString()
		{
			// Turns &amp; into &, and drops every ? and apostrophe. A record with EntryID 5, name
			// Deed, IsRequired true, IsDeleted false, SysRowVersion 7 and null audit fields
			// becomes
			// EntryID=5&BilledPropertyAttachmentTypeName=Deed&IsRequired=True&IsDeleted=False&SysRowVersion=7&,
			// trailing & included.
			string ret = ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "").Replace("'","");
			return ret;
		}

		public string ToStringJson(bool withParents = true)
		{
			string ret = ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "").Replace("\r\n", "\n");
			// Each & becomes a closing quote plus comma and each = becomes a colon plus opening
			// quote, so EntryID=5&IsRequired=True& turns into EntryID:"5",IsRequired:"True", with
			// unquoted keys, no braces and a trailing comma.
			ret = ret.Replace("&", "\",").Replace("=", ":\"");
			return ret;
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			string ret = "?";
			// A field is written only when it has a value: EntryID below 1, an empty name and null
			// audit fields are left out. The two flags and SysRowVersion are always written, and
			// each pair ends in &.
			ret += EntryID < 1 ? "" : $"EntryID={EntryID}&";
			ret += string.IsNullOrEmpty(BilledPropertyAttachmentTypeName) ? "" : $"BilledPropertyAttachmentTypeName={BilledPropertyAttachmentTypeName}&";
			ret += $"IsRequired={IsRequired}&";
			ret += CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&";
			// Dates are formatted by string interpolation, so their text follows the current
			// thread culture.
			ret += CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&";
			ret += UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&";
			ret += UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&";
			ret += $"IsDeleted={IsDeleted}&";
			ret += $"SysRowVersion={SysRowVersion}&";
			ret += "";
			return ret;
		}

		public string ToStringUrl()
		{
			// Keeps the & separators and strips only the leading ? and any apostrophes.
			string ret = ToStringUrlParameters().Replace("?", "").Replace("'","");
			return ret;
		}

	public virtual async Task<ICollection<BilledPropertyAttachment>> BilledPropertyAttachmentAttachmentTypes(string sqlFilter = "")
	{
		// A filter that CRUD.IsFilterCondition rejects throws before any query runs. An accepted
		// non-empty filter is joined with and, so EntryID 3 with IsDeleted=0 gives SELECT * FROM
		// tbBilledPropertyAttachment WHERE AttachmentType=3 and IsDeleted=0. Task.Run moves the
		// synchronous BilledPropertyAttachment_X call onto the thread pool.
		if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		return await Task.Run(() => ErpWeb.Services.Models.DTO.BilledPropertyAttachment_X($"SELECT * FROM tbBilledPropertyAttachment WHERE AttachmentType={EntryID}" + (string.IsNullOrEmpty(sqlFilter) ? "" : " and " + sqlFilter)));
	}


		/// <summary>
		/// Arguments reach the procedure in a fixed order: action, entity name, user EntryID,
		/// session id, search, page number, page size. Numbers use the invariant culture, so page 2
		/// of size 25 ends the text with ,2,25.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'All','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Same layout as ALL but ends with the given id instead of paging values; RowFirst,
		/// RowLast, RowPrevious and RowNext differ only in the action name.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowFirst','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowLast','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowPrevious','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowNext','BilledPropertyAttachmentType',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public string BilledPropertyAttachmentTypeName { get { return _BilledPropertyAttachmentTypeName; } set { _BilledPropertyAttachmentTypeName = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
		/// <summary>
		/// Static, so one value is shared by every instance and every caller in the process; when
		/// it is null, C# concatenation in ALL and the Row* methods leaves the procedure name empty
		/// rather than throwing.
		/// </summary>
		public static string SysDataSP { get; set; }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	} // public class BilledPropertyAttachmentType
} // namespace ErpWeb.Services.Models
