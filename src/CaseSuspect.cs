/*
 * Entity class for rows of dbo.tbCaseSuspect, each linking a judicial case to a suspect with start
 * and stop dates, notes and audit columns. Parent records load lazily on first access through DTO
 * queries and are cached in private fields. Static methods only build EXEC strings for stored
 * procedures that page through rows and step between them; the procedure prefix comes from the
 * shared SysDataSP. Instance methods flatten the row into query-string, display and JSON-escaped
 * text, and fetch child rows by adding a CaseSuspectFK filter.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Collections.Generic;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
[Table("tbCaseSuspect",Schema="dbo")]
public class CaseSuspect
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _EntryID;
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	[Display(Name="Id")]
	public int EntryID {
		get => _EntryID;
		set => _EntryID = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _JudicialCaseFK;
	[ForeignKey("JudicialCaseJudicialCaseFK")]
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	[Required]
	[Display(Name="Judicial Case")]
	public int JudicialCaseFK {
		get => _JudicialCaseFK;
		set => _JudicialCaseFK = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int _SuspectFK;
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	[Required]
	[Display(Name="Suspect")]
	public int SuspectFK {
		get => _SuspectFK;
		set => _SuspectFK = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime _DateStarted;
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
	[Required]
	[Display(Name="Date Started")]
	public DateTime DateStarted {
		get => _DateStarted;
		set => _DateStarted = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _DateStopped;
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
	[Display(Name="Date Stopped")]
	public DateTime? DateStopped {
		get => _DateStopped;
		set => _DateStopped = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _Notes;
	[DataType(DataType.MultilineText)]
	[MaxLength(2000)]
	[AllowHtml]
	[Display(Name="Notes")]
	public string Notes {
		get => _Notes;
		set => _Notes = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _CreatedBy;
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	[Display(Name="Created By")]
	public int? CreatedBy {
		get => _CreatedBy;
		set => _CreatedBy = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _CreatedOn;
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
	[Display(Name="Created On")]
	public DateTime? CreatedOn {
		get => _CreatedOn;
		set => _CreatedOn = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private int? _UpdatedBy;
	[RegularExpression("^\\d+$",ErrorMessage="Please enter only numbers")]
	[Display(Name="Updated By")]
	public int? UpdatedBy {
		get => _UpdatedBy;
		set => _UpdatedBy = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private DateTime? _UpdatedOn;
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
	[Display(Name="Updated On")]
	public DateTime? UpdatedOn {
		get => _UpdatedOn;
		set => _UpdatedOn = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private bool _IsDeleted;
	[Required]
	[Display(Name="Deleted?")]
	public bool IsDeleted {
		get => _IsDeleted;
		set => _IsDeleted = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private long _SysRowVersion;
	[HiddenInput]
	[Display(Name="Sys Row Version")]
	public long SysRowVersion {
		get => _SysRowVersion;
		set => _SysRowVersion = value;
	}
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string _SysRef;
	[MaxLength(150)]
	[Display(Name="Sys Ref")]
	public string SysRef {
		get => _SysRef;
		set => _SysRef = value;
	}
	public string _ModelName { get { return "CaseSuspect"; } }
	public string _TableName { get { return "tbCaseSuspect"; } }
	public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCaseSuspect] c"; } }
	private JudicialCase _JudicialCaseJudicialCaseFK;
	[ForeignKey("JudicialCaseFK")]
	[InverseProperty("CaseSuspectJudicialCaseFKs")]
	public virtual JudicialCase JudicialCaseJudicialCaseFK { get { return JudicialCaseFK < 1 ? null : _JudicialCaseJudicialCaseFK = _JudicialCaseJudicialCaseFK ?? DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + JudicialCaseFK).FirstOrDefault(); } }
	private Noncorporate _NoncorporateSuspectFK;
	[ForeignKey("SuspectFK")]
	[InverseProperty("CaseSuspectSuspectFKs")]
	public virtual Noncorporate NoncorporateSuspectFK { get { return SuspectFK < 1 ? null : _NoncorporateSuspectFK = _NoncorporateSuspectFK ?? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + SuspectFK).FirstOrDefault(); } }
	/// <summary>
	/// Static, so one prefix is shared by every instance. Changing SysDataSP changes the procedure
	/// name in every EXEC string built afterwards.
	/// </summary>
	private static string _SysDataSP = "erp.sysData_";
	public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

	/// <summary>
	/// Doubles single quotes so the text fits inside a SQL string literal, for example it's becomes
	/// it''s. A null search stays null.
	/// </summary>
	private static string EscapeSearch(string search)
	{
		return search == null ? null : search.Replace("'", "''");
	}

	/// <summary>
	/// Returns the command text without running it. The arguments are user id, quoted session id,
	/// search, page number and page size. When a session value is missing, the literal NULL is used
	/// in its place.
	/// </summary>
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{
		return "EXEC " + SysDataSP + "CaseSuspect_ALL " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(EscapeSearch(search)) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// All four Row* builders share the argument order of ALL, but end with the current id instead
	/// of paging values. Keep that order in step with the procedures.
	/// </summary>
	public static string RowFirst(int id, string search = "")
	{
		return "EXEC " + SysDataSP + "CaseSuspect_ROW_FIRST " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(EscapeSearch(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowLast(int id, string search = "")
	{
		return "EXEC " + SysDataSP + "CaseSuspect_ROW_LAST " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(EscapeSearch(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowPrevious(int id, string search = "")
	{
		return "EXEC " + SysDataSP + "CaseSuspect_ROW_PREVIOUS " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(EscapeSearch(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	public static string RowNext(int id, string search = "")
	{
		return "EXEC " + SysDataSP + "CaseSuspect_ROW_NEXT " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", " + Utils.valNull(EscapeSearch(search)) + ", " + id.ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Turns JSON date markers into quotes, so \/Date(123)\/ becomes '123', and removes every
	/// occurrence of None.
	/// </summary>
	public override string ToString()
	{
		return ToStringUrlParameters().Replace("\\/Date(", "'").Replace(")\\/", "'").Replace("None", "");
	}

	/// <summary>
	/// Includes parents by default. Date markers become quotes first and are then escaped to \'
	/// along with every other single quote. The &amp;apos; and &amp;quot; entities are doubled
	/// before that.
	/// </summary>
	public string ToStringJson(bool withParents = true)
	{
		return ToStringUrlParameters(withParents).Replace("\\/Date(", "'").Replace(")\\/", "'").Replace("&apos;", "&apos;&apos;").Replace("&quot;", "&quot;&quot;").Replace("'", "\\'");
	}

	/// <summary>
	/// Each field that is present adds name=value&amp;. For example, EntryID 7 and JudicialCaseFK 3
	/// give ?EntryID=7&amp;JudicialCaseFK=3&amp;... When withParents is true, the parent's own ?...
	/// string is nested instead of the key, and reading the navigation property may run a query.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		return "?"
				+ (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
				+ (JudicialCaseFK < 1 ? "" : withParents ? @"JudicialCaseJudicialCaseFK=" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "&" : "JudicialCaseFK=" + JudicialCaseFK + "&")
				+ (SuspectFK < 1 ? "" : withParents ? @"NoncorporateSuspectFK=" + NoncorporateSuspectFK.ToStringUrlParameters(withParents) + "&" : "SuspectFK=" + SuspectFK + "&")
				+ "DateStarted='" + DateStarted + "'&"
				+ (DateStopped == null ? "" : "DateStopped='" + DateStopped + "'&")
				+ (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")
				+ (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&")
				+ (CreatedOn == null ? "" : "CreatedOn='" + CreatedOn + "'&")
				+ (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&")
				+ (UpdatedOn == null ? "" : "UpdatedOn='" + UpdatedOn + "'&")
				+ "IsDeleted=" + IsDeleted + "&"
				+ "SysRowVersion=" + SysRowVersion + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
				+ "";
	}

	/// <summary>
	/// Removes every ? and &amp;, including any inside Notes or SysRef, so fields run together, as
	/// in EntryID=7JudicialCaseFK=3.
	/// </summary>
	public string ToStringUrl()
	{
		return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("None", "");
	}

	/// <summary>
	/// sqlFilter is placed before the WHERE clause; with the default empty filter the text is "
	/// WHERE CaseSuspectFK = 7". The DTO call finishes before the task is returned.
	/// </summary>
	public virtual async Task<ICollection<BailRequest>> BailRequestCaseSuspectFKs(string sqlFilter = "")
	{
		return DTO.BailRequest_X(sqlFilter + " WHERE CaseSuspectFK = " + this.EntryID);
	}

	/// <summary>
	/// Fetches defendant rows with the same filter-then-WHERE pattern, keyed on this EntryID.
	/// </summary>
	public virtual async Task<ICollection<CaseDefendant>> CaseDefendantCaseSuspectFKs(string sqlFilter = "")
	{
		return DTO.CaseDefendant_X(sqlFilter + " WHERE CaseSuspectFK = " + this.EntryID);
	}

	/// <summary>
	/// Fetches detained-suspect rows the same way; an unsaved row with EntryID 0 filters on
	/// CaseSuspectFK = 0.
	/// </summary>
	public virtual async Task<ICollection<DetainedSuspect>> DetainedSuspectCaseSuspectFKs(string sqlFilter = "")
	{
		return DTO.DetainedSuspect_X(sqlFilter + " WHERE CaseSuspectFK = " + this.EntryID);
	}

	/// <summary>
	/// Fetches detention-request rows with the same WHERE CaseSuspectFK text.
	/// </summary>
	public virtual async Task<ICollection<DetentionRequest>> DetentionRequestCaseSuspectFKs(string sqlFilter = "")
	{
		return DTO.DetentionRequest_X(sqlFilter + " WHERE CaseSuspectFK = " + this.EntryID);
	}

	/// <summary>
	/// Fetches search-warrant rows with the same WHERE CaseSuspectFK text.
	/// </summary>
	public virtual async Task<ICollection<SearchWarrant>> SearchWarrantCaseSuspectFKs(string sqlFilter = "")
	{
		return DTO.SearchWarrant_X(sqlFilter + " WHERE CaseSuspectFK = " + this.EntryID);
	}

}

}
