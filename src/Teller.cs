/*
 * Maps one row of dbo.tbTeller to an object and renders it as text. Scalar columns sit in plain
 * backing fields. The two foreign keys also have read-only properties that fetch the referenced
 * Bank or Noncorporate row through DTO on first read and keep it. Three methods fetch child rows
 * keyed by this row's EntryID. ToStringUrlParameters is the one serializer, and ToString,
 * ToStringJson and ToStringUrl rework its output with string replacements. The static ALL and Row*
 * methods only build EXEC text for the procedure named in the shared static SysDataSP; they run
 * nothing themselves.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
///<summary>
///Table Model Teller
///</summary> 

[Table(@"tbTeller", Schema = @"dbo")]
public partial class Teller
{
public string _ModelName {get { return "Teller"; }}
public string _TableName {get { return "tbTeller"; }}
public string _SelectSQL {get { return "SELECT EntryID, BankFK, TellerFK, DateStarted, DateStopped, IsAdmin, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, SysDataSP, SysDataDTO FROM dbo.tbTeller"; }}

/// <summary>
/// Static, so one value is shared by every Teller instance and every thread; assigning SysDataSP
/// changes the procedure name in every later ALL and Row* statement.
/// </summary>
private static string _SysDataSP = "[CE_WebApp]";

#region Primitive Properties 
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID;
public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _BankFK;
public int BankFK { get { return _BankFK; } set { _BankFK = value; } }
[ForeignKey("BankFK")][InverseProperty("TellerBankFKs")]
public virtual Bank BankBankFK
{
get
{
// Loads the Bank on the first read and keeps it in _BankBankFK. Setting BankFK later does not
// clear that field, so the first Bank loaded is still returned. If no row matches, FirstOrDefault
// gives null, nothing is kept and every later read queries again. A BankFK of 0 or below returns
// null without a query.
if (BankFK > 0) { return _BankBankFK ?? (_BankBankFK = DTO.Bank_X("SELECT * FROM tbBank WHERE EntryID=" + BankFK).FirstOrDefault()); }
return null;
}
}
private Bank _BankBankFK;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _TellerFK;
public int TellerFK { get { return _TellerFK; } set { _TellerFK = value; } }
[ForeignKey("TellerFK")][InverseProperty("TellerTellerFKs")]
public virtual Noncorporate NoncorporateTellerFK
{
get
{
// Same lazy load as BankBankFK: kept after the first hit, queried again while the lookup finds
// nothing, and null with no query when TellerFK is 0 or below.
if (TellerFK > 0) { return _NoncorporateTellerFK ?? (_NoncorporateTellerFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + TellerFK).FirstOrDefault()); }
return null;
}
}
private Noncorporate _NoncorporateTellerFK;

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime _DateStarted;
public DateTime DateStarted { get { return _DateStarted; } set { _DateStarted = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _DateStopped;
public DateTime? DateStopped { get { return _DateStopped; } set { _DateStopped = value; } }

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool _IsAdmin;
public bool IsAdmin { get { return _IsAdmin; } set { _IsAdmin = value; } }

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

#endregion

#region Navigation Properties 
public virtual async Task<ICollection<BankDeposit>> BankDepositPostedBys(string sqlFilter = "")
{
// Passes DTO a key string, not SQL. EntryID 7 with filter "IsDeleted=0" gives
// "TellerBy:7;IsDeleted=0", and an empty filter gives just "TellerBy:7". Nothing is kept between
// calls.
return DTO.BankDeposit_X("TellerBy:" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
}

public virtual async Task<ICollection<ReversalRequest>> ReversalRequestRequestedBys(string sqlFilter = "")
{
// Same key pattern as BankDepositPostedBys, with the prefix "TellerRequestBy:".
return DTO.ReversalRequest_X("TellerRequestBy:" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
}

public virtual async Task<ICollection<TellerValidation>> TellerValidationTellerFKs(string sqlFilter = "")
{
// Same key pattern, with the prefix "TellerTellerFK:".
return DTO.TellerValidation_X("TellerTellerFK:" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
}

#endregion

public override string ToString()
{
// For EntryID 5 and BankFK 2, the text "Teller?EntryID=5&BankFK=2&..." becomes "Teller EntryID5
// ;BankFK2 ;...". Every '=' is dropped, including any inside SysRef.
return ToStringUrlParameters().Replace("?",  " ")
.Replace("&",  " ;")
.Replace("=",  "");
}

public string ToStringJson(Boolean withParents = true)
{
// Defaults withParents to true, so the Bank and Noncorporate rows are loaded and their own
// parameter strings are nested inline before the replacements run.
return ToStringUrlParameters(withParents).Replace("?",  " ")
.Replace("&",  " ;")
.Replace("'", @"\'")
.Replace("''", "\\'")
.Replace("\"\"", @"""");

}

public string ToStringUrlParameters(Boolean withParents = false)
{
// Every field ends with '&', so the result always ends with '&'. EntryID below 1 prints null. A
// foreign key below 1 is left out entirely. With withParents, the key's value is the parent's
// whole string, e.g. "BankFK=Bank?EntryID=2&...&". DateStarted and the nullable dates use the
// current culture's format.
return "Teller"
+ "?EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString()) + "&"
+(BankFK < 1?"":(withParents ? "BankFK=" + BankBankFK.ToStringUrlParameters(withParents) + "&" : "BankFK=" + BankFK + "&"))
+(TellerFK < 1?"":(withParents ? "TellerFK=" + NoncorporateTellerFK.ToStringUrlParameters(withParents) + "&" : "TellerFK=" + TellerFK + "&"))
+ "DateStarted=" + DateStarted + "&"
+ "DateStopped=" + (DateStopped == null ? "null" : DateStopped.ToString()) + "&"
+ "IsAdmin=" + IsAdmin + "&"
+ "CreatedBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&"
+ "CreatedOn=" + (CreatedOn == null ? "null" : CreatedOn.ToString()) + "&"
+ "UpdatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&"
+ "UpdatedOn=" + (UpdatedOn == null ? "null" : UpdatedOn.ToString()) + "&"
+ "IsDeleted=" + IsDeleted + "&"
+ "SysRowVersion=" + SysRowVersion + "&"
+ "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : SysRef) + "&"
+"";
}

public string ToStringUrl()
{
// Removes the "Teller?" prefix and every '&', so pairs run together, as in "EntryID=5BankFK=2...".
return ToStringUrlParameters()
.Replace("Teller?",  "")
.Replace("&",  "");
}

public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
// Each part starts with a new line, so the text itself begins with one. ALL("", 2, 25) yields the
// EXEC line, the session user and session id (each with "-1" as the fallback argument), @pSearch
// from Utils.valNull, then @pPageNo = 2 and @pPageSize = 25. InvariantCulture keeps the numbers
// free of culture-specific formatting.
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
// Same header as ALL, but without paging; the id goes in @pRowFirstID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowFirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowLast(int id, string search = "")
{
// Differs from RowFirst only in naming the last parameter @pRowLastID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowLastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowPrevious(int id, string search = "")
{
// Differs from RowFirst only in naming the last parameter @pRowPreviousID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowPreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}

public static string RowNext(int id, string search = "")
{
// Differs from RowFirst only in naming the last parameter @pRowNextID.
return 
System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
+ System.Environment.NewLine + ",@pSearch = " + Utils.valNull(search)
+ System.Environment.NewLine + ",@pRowNextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}



	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
}//End of class Teller

}//End of namespace
