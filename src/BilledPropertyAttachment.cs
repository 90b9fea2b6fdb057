using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
/// <remarks>
/// The class models a table named 'tbBilledPropertyAttachment'.
/// </remarks>
#if REPEAT // built in BilledPropertyAttachment.Mapped.cs
[Table("tbBilledPropertyAttachment", Schema = "dbo")]
#endif
public partial class BilledPropertyAttachment
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _BilledPropertyFK;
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
private bool _IsDeleted;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private long _SysRowVersion;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _SysSecFilter;
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _SysRef;
private BilledProperty _BilledPropertyBilledPropertyFK;
private BilledPropertyAttachmentType _BilledPropertyAttachmentTypeAttachmentType;
#if REPEAT // built in BilledPropertyAttachment.Mapped.cs
public string _ModelName { get { return "Billed Property Attachment"; } }
public string _TableName { get { return "tbBilledPropertyAttachment"; } }
public string _SelectSQL { get { return @"SELECT * FROM dbo.tbBilledPropertyAttachment"; } }
#endif
static string __name = "BilledPropertyAttachment"; // for debugging

		public override string ToString()
		{
			string ret = ToStringUrlParameters().Replace("&amp;", "&").Replace("?", "").Replace("'","");
			return ret;
		}

		public string ToStringJson(bool withParents = true)
		{
			string ret = ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?", "").Replace("\r\n", "\n");
			ret = ret.Replace("&", "\",").Replace("=", ":\"");
			return ret;
		}

		#if REPEAT // built in BilledPropertyAttachment.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
			string ret = "?";
			ret += EntryID < 1 ? "" : $"EntryID={EntryID}&";
			ret += BilledPropertyFK < 1 ? "" : withParents ? "BilledPropertyFK={" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "}&" : $"BilledPropertyFK={BilledPropertyFK}&";
			ret += string.IsNullOrEmpty(Filename) ? "" : $"Filename={Filename}&";
			ret += FileSize == null ? "" : $"FileSize={FileSize}&";
			ret += string.IsNullOrEmpty(MimeType) ? "" : $"MimeType={MimeType}&";
			ret += string.IsNullOrEmpty(Notes) ? "" : $"Notes={Notes}&";
			ret += AttachmentType == null ? "" : withParents ? "AttachmentType={" + BilledPropertyAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}&" : $"AttachmentType={AttachmentType}&";
			ret += CreatedBy == null ? "" : $"CreatedBy={CreatedBy}&";
			ret += CreatedOn == null ? "" : $"CreatedOn={CreatedOn}&";
			ret += UpdatedBy == null ? "" : $"UpdatedBy={UpdatedBy}&";
			ret += UpdatedOn == null ? "" : $"UpdatedOn={UpdatedOn}&";
			ret += $"IsDeleted={IsDeleted}&";
			ret += $"SysRowVersion={SysRowVersion}&";
			ret += string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&";
			ret += "";
			return ret;
		}
		#endif

		public string ToStringUrl()
		{
			string ret = ToStringUrlParameters().Replace("?", "").Replace("'","");
			return ret;
		}

[InverseProperty("BilledPropertyAttachmentBilledPropertyFKs")]
[ForeignKey("BilledPropertyFK")]

	public virtual BilledProperty BilledPropertyBilledPropertyFK
	{
		get
		{
			if (BilledPropertyFK < 1) return null;
			if (_BilledPropertyBilledPropertyFK == null)
				_BilledPropertyBilledPropertyFK = ErpWeb.Services.Models.DTO.BilledProperty_X($"SELECT * FROM tbBilledProperty WHERE EntryID={BilledPropertyFK}").FirstOrDefault();
			return _BilledPropertyBilledPropertyFK;
		}
	}
[InverseProperty("BilledPropertyAttachmentAttachmentTypes")]
[ForeignKey("AttachmentType")]

	public virtual BilledPropertyAttachmentType BilledPropertyAttachmentTypeAttachmentType
	{
		get
		{
			if (!AttachmentType.HasValue) return null;
			if (_BilledPropertyAttachmentTypeAttachmentType == null)
				_BilledPropertyAttachmentTypeAttachmentType = ErpWeb.Services.Models.DTO.BilledPropertyAttachmentType_X($"SELECT * FROM tbBilledPropertyAttachmentType WHERE EntryID={AttachmentType}").FirstOrDefault();
			return _BilledPropertyAttachmentTypeAttachmentType;
		}
	}


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + " 'All','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowFirst','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowLast','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowPrevious','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " 'RowNext','BilledPropertyAttachment',"
				+ Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," // EntryID of user (used by the database security filter @SecFilter).
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + "," // The session id (used for table logging).
				+ Utils.valNull(search) + "," // The search to apply.
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	} // public class BilledPropertyAttachment
} // namespace ErpWeb.Services.Models
