/*
 * Maps one row of dbo.tbTellerValidation and renders it as text, in the same pattern as the Teller
 * model. Its single foreign key, TellerFK, lazily loads the owning Teller through DTO and keeps
 * it. With withParents, the serializer nests that Teller's own parameter string. The row holds an
 * encrypted validation code, send and confirmation timestamps and a nullable attempt count, all
 * plain fields with no logic attached. The static ALL and Row* methods only build EXEC text for
 * the procedure held in the static SysDataSP, which all instances share.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
///<summary>
///Table Model TellerValidation
///</summary> 

[Table(@"tbTellerValidation", Schema = @"dbo")]
public partial class TellerValidation
{
public string _ModelName {get { return "TellerValidation"; }}
public string _TableName {get { return "tbTellerValidation"; }}
public string _SelectSQL {get { return "SELECT EntryID, TellerFK, ValidationDate, EncryptedValidationCode, TimeSentBySms, TimeSentByEmail, FirstTimeConfirmed, LastTimeConfirmed, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, AttemptCount, SysDataSP, SysDataDTO FROM dbo.tbTellerValidation"; }}

/// <summary>
/// Static and shared by all instances and threads; setting SysDataSP redirects every later ALL and
/// Row* statement built by this class.
/// </summary>
private static string _SysDataSP = "[CE_WebApp]";

#region Primitive Properties 
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID;
public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _TellerFK;
public int TellerFK { get { return _TellerFK; } set { _TellerFK = value; } }
[ForeignKey("TellerFK")][InverseProperty("TellerValidationTellerFKs")]
public virtual Teller TellerTellerFK
{
get
{
// Loads the Teller on the first read and keeps it in _TellerTellerFK. Changing TellerFK afterwards
// does not clear that field. A lookup that finds no row leaves it null, so the next read queries
// again. A TellerFK of 0 or below returns null without a query.
if (TellerFK > 0) { return _TellerTellerFK ?? (_TellerTellerFK = DTO.Teller_X("SELECT * FROM tbTeller WHERE EntryID=" + TellerFK).FirstOrDefault()); }
return null;
}
}
private Teller _TellerTellerFK;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime _ValidationDate;
public DateTime ValidationDate { get { return _ValidationDate; } set { _ValidationDate = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _EncryptedValidationCode;
[StringLength(100)]
public string EncryptedValidationCode { get { return _EncryptedValidationCode ?? (_EncryptedValidationCode = ""); } set { _EncryptedValidationCode = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _TimeSentBySms;
public DateTime? TimeSentBySms { get { return _TimeSentBySms; } set { _TimeSentBySms = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _TimeSentByEmail;
public DateTime? TimeSentByEmail { get { return _TimeSentByEmail; } set { _TimeSentByEmail = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _FirstTimeConfirmed;
public DateTime? FirstTimeConfirmed { get { return _FirstTimeConfirmed; } set { _FirstTimeConfirmed = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _LastTimeConfirmed;
public DateTime? LastTimeConfirmed { get { return _LastTimeConfirmed; } set { _LastTimeConfirmed = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _CreatedBy;
public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _CreatedOn;
public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _UpdatedBy;
public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _UpdatedOn;
public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool _IsDeleted;
public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private Int64 _SysRowVersion;
public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _SysRef;
[StringLength(50)]
public string SysRef { get { return _SysRef ?? (_SysRef = ""); } set { _SysRef = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _AttemptCount;
/// <summary>
/// Null and zero stay distinct here: null serializes as "null", while 0 serializes as "0".
/// </summary>
public int? AttemptCount { get { return _AttemptCount; } set { _AttemptCount = value; } }

#endregion

#region Navigation Properties 
#endregion

public override string ToString()
{
// For EntryID 3 and TellerFK 9, "TellerValidation?EntryID=3&TellerFK=9&..." becomes
// "TellerValidation EntryID3 ;TellerFK9 ;...". Every '=' is removed, including any inside the code
// or SysRef.
return ToStringUrlParameters().Replace("?",  " ")
.Replace("&",  " ;")
.Replace("=",  "");
}

public string ToStringJson(Boolean withParents = true)
{
// withParents defaults to true and is passed on down. The nested Teller string therefore also
// loads and nests that teller's Bank and Noncorporate rows, so one call can trigger up to three
// lookups.
return ToStringUrlParameters(withParents).Replace("?",  " ")
.Replace("&",  " ;")
.Replace("'", @"\'")
.Replace("''", "\\'")
.Replace("\"\"", @"""");

}

public string ToStringUrlParameters(Boolean withParents = false)
{
// Each pair ends with '&', so the text always ends with '&'. EntryID below 1 prints null. TellerFK
// below 1 is omitted, not printed as null. ValidationDate and the nullable timestamps use the
// current culture's format. With withParents, TellerFK carries the Teller's full parameter string
// instead of the number.
return "TellerValidation"
+ "?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
+(TellerFK < 1?"":(withParents ? "TellerFK=" + TellerTellerFK.ToStringUrlParameters(withParents) + "&" : "TellerFK=" + TellerFK + "&"))
+ "ValidationDate=" + ValidationDate + "&"
+ "EncryptedValidationCode=" + (string.IsNullOrEmpty(EncryptedValidationCode) ? "null" : EncryptedValidationCode) + "&"
+ "TimeSentBySms=" + (TimeSentBySms == null ? "null" : TimeSentBySms.ToString()) + "&"
+ "TimeSentByEmail=" + (TimeSentByEmail == null ? "null" : TimeSentByEmail.ToString()) + "&"
+ "FirstTimeConfirmed=" + (FirstTimeConfirmed == null ? "null" : FirstTimeConfirmed.ToString()) + "&"
+ "LastTimeConfirmed=" + (LastTimeConfirmed == null ? "null" : LastTimeConfirmed.ToString()) + "&"
+ "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&"
+ "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&"
+ "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&"
+ "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&"
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion + "&"
+ "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "&"
+ "AttemptCount=" + (AttemptCount == null ? "null" : AttemptCount.ToString()) + "&"
+"";
}

public string ToStringUrl()
{
// Strips the "TellerValidation?" prefix and every '&', leaving pairs run together such as
// "EntryID=3TellerFK=9...".
return ToStringUrlParameters()
.Replace("TellerValidation?",  "")
.Replace("&",  "");
}

public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
// Every line is prefixed by a new line. ALL("x", 1, 25) gives the EXEC line, the session user and
// session id (with "-1" passed as the fallback), @pSearch built by Utils.valNull("x"), then
// @pPageNo = 1 and @pPageSize = 25, all numbers in invariant format.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
+ System.Environment.NewLine + ",@pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowFirst(int id, string search = "")
{
// Same header as ALL without paging; the id goes in @pRowFirstID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowFirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowLast(int id, string search = "")
{
// Only the last parameter name differs from RowFirst: @pRowLastID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowPrevious(int id, string search = "")
{
// Only the last parameter name differs from RowFirst: @pRowPreviousID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowPreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowNext(int id, string search = "")
{
// Only the last parameter name differs from RowFirst: @pRowNextID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}



	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
}//End of class TellerValidation

}//End of namespace
