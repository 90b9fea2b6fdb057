/*
 * Maps a row of dbo.tbCaseFiling to an object. Its parent records are loaded lazily by key through
 * DTO lookups, and its child rows are fetched on every call by SQL text filtered on this row's
 * EntryID. The same object can be flattened into query-string, brace-wrapped and JSON-like text,
 * all derived from ToStringUrlParameters, so a change there reaches every format. Static helpers
 * build EXEC commands for a stored procedure whose name sits in one static field shared by all
 * callers, with the current user and session read from session state.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Data.SqlClient;

using System.Collections;
using System.Threading.Tasks;

using System.Linq.Expressions;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.Common;




namespace ErpWeb.Services.Models
{ // cd:<
  //c1.Models.


[Table("tbCaseFiling", Schema = "dbo")]
public class CaseFiling  // s1.cs
{


/// <summary>
/// Parameterless constructor leaves every field at its default, so EntryID is 0 and is written as
/// "null" by ToStringUrlParameters until the database assigns the identity value.
/// </summary>
public CaseFiling() { }


		private int _EntryID; // tb1.cs
		/// <summary>
		/// Identity key filled by the database on insert; a negative value would fail the
		/// digits-only pattern because its text starts with a minus sign.
		/// </summary>
		[ Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{ get { return _EntryID; } set { _EntryID=value; } }

		private int _FilingTypeFK; // tb1.cs
		/// <summary>
		/// Required on a non-nullable int is met even by 0, so values below 1 are handled as "no
		/// filing type" by the navigation getter and by ToStringUrlParameters.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Filing Type")]
		[Required]
		[ForeignKey("CaseFilingTypeFilingTypeFK")]
		public int FilingTypeFK
		{ get { return _FilingTypeFK; } set { _FilingTypeFK=value; } }

		private string _ApplicationName; // tb1.cs
		/// <summary>
		/// Limited to 400 characters and edited as multiline text; empty or null is written as
		/// "null" in the parameter string.
		/// </summary>
		[MaxLength(400)]
		[DataType(DataType.MultilineText)]
		[Display(Name = "Application Name")]
		[Required]
		public string ApplicationName
		{ get { return _ApplicationName; } set { _ApplicationName=value; } }

		private int? _FiledByApplicantFK; // tb1.cs
		/// <summary>
		/// Nullable key: null skips the parent lookup and drops the entry from the parameter string
		/// entirely.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Filed By Applicant")]
		public int? FiledByApplicantFK
		{ get { return _FiledByApplicantFK; } set { _FiledByApplicantFK=value; } }

		private int? _FiledByDefendantFK; // tb1.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Filed By Defendant")]
		public int? FiledByDefendantFK
		{ get { return _FiledByDefendantFK; } set { _FiledByDefendantFK=value; } }

		private DateTime _DateFiled; // tb1.cs
		/// <summary>
		/// Shown and edited as two-digit day, abbreviated month name and four-digit year.
		/// </summary>
		[DataType(DataType.Date)]
		[Required]
		[Display(Name = "Date Filed")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime DateFiled
		{ get { return _DateFiled; } set { _DateFiled=value; } }

		private int? _BillDetailsFK; // tb1.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Bill Details")]
		public int? BillDetailsFK
		{ get { return _BillDetailsFK; } set { _BillDetailsFK=value; } }

		private int? _CreatedBy; // tb1.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Created By")]
		public int? CreatedBy
		{ get { return _CreatedBy; } set { _CreatedBy=value; } }

		private DateTime? _CreatedOn; // tb1.cs
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn
		{ get { return _CreatedOn; } set { _CreatedOn=value; } }

		private int? _UpdatedBy; // tb1.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]	
		[Display(Name = "Updated By")]
		public int? UpdatedBy
		{ get { return _UpdatedBy; } set { _UpdatedBy=value; } }

		private DateTime? _UpdatedOn; // tb1.cs
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn
		{ get { return _UpdatedOn; } set { _UpdatedOn=value; } }

		private bool _IsDeleted; // tb1.cs
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{ get { return _IsDeleted; } set { _IsDeleted=value; } }

		private long _SysRowVersion; // tb1.cs
		/// <summary>
		/// Rendered as a hidden field in MVC edit forms, so the value round-trips with the posted
		/// form.
		/// </summary>
		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
		{ get { return _SysRowVersion; } set { _SysRowVersion=value; } }

		private string _SysRef; // tb1.cs
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{ get { return _SysRef; } set { _SysRef=value; } }

		private decimal? _TotalMonetaryClaim; // tb1.cs
		/// <summary>
		/// Shown with two decimals in both display and edit mode, so 1234.5 appears as 1234.50.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "Total Monetary Claim")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? TotalMonetaryClaim
		{ get { return _TotalMonetaryClaim; } set { _TotalMonetaryClaim=value; } }


  /// <summary>
  /// Cache for the filing type parent; once filled, it keeps returning the same object even if
  /// FilingTypeFK is later changed.
  /// </summary>
  private CaseFilingType _CaseFilingTypeFilingTypeFK; // pt.cs
  [InverseProperty("CaseFilingFilingTypeFKs")]
  [ForeignKey("FilingTypeFK")]
  public virtual CaseFilingType CaseFilingTypeFilingTypeFK
  { // 12
    get
    {
      // Keys below 1 mean no parent, so null is returned without a query.
      if (this.FilingTypeFK >= 1)
      { // p2
        // The query runs only while the cache is empty; a lookup that finds nothing leaves it
        // null, and the next read queries again.
        if (this._CaseFilingTypeFilingTypeFK == null) // p21.cs
        { // A
          // The filter names the key column in double quotes, so FilingTypeFK 3 gives "EntryID"=3,
          // and FirstOrDefault yields null when no row comes back.
          this._CaseFilingTypeFilingTypeFK = (DTO.CaseFilingType_X
          ($"\"EntryID\"={this.FilingTypeFK}")).FirstOrDefault(); // r1.cs
        } // A
        return this._CaseFilingTypeFilingTypeFK;
      } // p2
      else
      {
        return null;
      }	
  
    } // 12
    
  } // CaseFilingTypeFilingTypeFK
  private ApplicantCounsel _ApplicantCounselFiledByApplicantFK; // pt.cs
  [InverseProperty("CaseFilingFiledByApplicantFKs")]
  [ForeignKey("FiledByApplicantFK")]
  public virtual ApplicantCounsel ApplicantCounselFiledByApplicantFK
  { // 12
    get
    {
      // Same cached lookup as the filing type, but gated on null rather than on a value of at
      // least 1.
      if (this.FiledByApplicantFK != null)
      { // p2
        if (this._ApplicantCounselFiledByApplicantFK == null) // p21.cs
        { // A
          this._ApplicantCounselFiledByApplicantFK = (DTO.ApplicantCounsel_X
          ($"\"EntryID\"={this.FiledByApplicantFK}")).FirstOrDefault(); // r1.cs
        } // A
        return this._ApplicantCounselFiledByApplicantFK;
      } // p2
      else
      {
        return null;
      }	
  
    } // 12
    
  } // ApplicantCounselFiledByApplicantFK
  private DefendantCounsel _DefendantCounselFiledByDefendantFK; // pt.cs
  [InverseProperty("CaseFilingFiledByDefendantFKs")]
  [ForeignKey("FiledByDefendantFK")]
  public virtual DefendantCounsel DefendantCounselFiledByDefendantFK
  { // 12
    get
    {
      // Same cached pattern, keyed on FiledByDefendantFK.
      if (this.FiledByDefendantFK != null)
      { // p2
        if (this._DefendantCounselFiledByDefendantFK == null) // p21.cs
        { // A
          this._DefendantCounselFiledByDefendantFK = (DTO.DefendantCounsel_X
          ($"\"EntryID\"={this.FiledByDefendantFK}")).FirstOrDefault(); // r1.cs
        } // A
        return this._DefendantCounselFiledByDefendantFK;
      } // p2
      else
      {
        return null;
      }	
  
    } // 12
    
  } // DefendantCounselFiledByDefendantFK
  private BillDetails _BillDetailsBillDetailsFK; // pt.cs
  [InverseProperty("CaseFilingBillDetailsFKs")]
  [ForeignKey("BillDetailsFK")]
  public virtual BillDetails BillDetailsBillDetailsFK
  { // 12
    get
    {
      // Same cached pattern, keyed on BillDetailsFK.
      if (this.BillDetailsFK != null)
      { // p2
        if (this._BillDetailsBillDetailsFK == null) // p21.cs
        { // A
          this._BillDetailsBillDetailsFK = (DTO.BillDetails_X
          ($"\"EntryID\"={this.BillDetailsFK}")).FirstOrDefault(); // r1.cs
        } // A
        return this._BillDetailsBillDetailsFK;
      } // p2
      else
      {
        return null;
      }	
  
    } // 12
    
  } // BillDetailsBillDetailsFK
	public virtual async Task<ICollection<CaseFilingAttachment>
    >CaseFilingAttachmentCaseFilingFKs(string sqlFilter="")
	{ // CFP1.cs
    {
      // Child rows are not cached; each call queries again. sqlFilter is appended straight after
      // the id, so it must start with a space: EntryID 7 with " AND IsDeleted=0" gives WHERE
      // CaseFilingFK=7 AND IsDeleted=0.
      var c=DTO.CaseFilingAttachment_X("SELECT * FROM tbCaseFilingAttachment WHERE CaseFilingFK=" + this.EntryID +
      sqlFilter);
  		return c;
  	}
	} // CFP1.cs

	public virtual async Task<ICollection<CaseRuling>
    >CaseRulingCaseFilingFKs(string sqlFilter="")
	{ // CFP1.cs
    {
      // Same per-call query as the attachments, against tbCaseRuling.
      var c=DTO.CaseRuling_X("SELECT * FROM tbCaseRuling WHERE CaseFilingFK=" + this.EntryID +
      sqlFilter);
  		return c;
  	}
	} // CFP1.cs

	public virtual async Task<ICollection<FilingService>
    >FilingServiceCaseFilingFKs(string sqlFilter="")
	{ // CFP1.cs
    {
      // Same per-call query as the attachments, against tbFilingService.
      var c=DTO.FilingService_X("SELECT * FROM tbFilingService WHERE CaseFilingFK=" + this.EntryID +
      sqlFilter);
  		return c;
  	}
	} // CFP1.cs


public override string ToString()
{
	// Turns "?EntryID=5&ApplicationName=X&...IsValid=0" into "{EntryID=5, ApplicationName=X,
	// ...IsValid=0", with no closing brace.
	return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ", ").Replace("&", "");
}


public string ToStringJson(bool withParents=true)
{ // CF_PTSI
  
    // Traced on "?EntryID=5&FilingTypeFK=3": the first two replaces give "{EntryID=5,
    // FilingTypeFK=3", the equals step gives "{EntryID":5, FilingTypeFK":3", dropping braces and
    // quoting the separators gives "EntryID":5", FilingTypeFK":3". Any "=", "{" or ", " inside a
    // value is rewritten the same way.
    string s = ToStringUrlParameters(withParents)
        .Replace("?", "{")
	    .Replace("&", ", ")		
	    .Replace("=", @""":")
	    .Replace("{", "")        	    	    	
	    .Replace(", ", @""", ")
	;

    return s;
} // CF_PTSI

public string ToStringUrlParameters(bool withParents=false)
{ // CF_PTSI

// Each pair is appended with a trailing "&", and the fixed "IsValid=0" closes the string, so it
// never ends in "&".
string s="?";
        s+=("EntryID="+(this.EntryID>=1?this.EntryID.ToString():"null")+"&");       
			// A filing type below 1 writes nothing at all, whereas nullable keys that are null are
			// also omitted, and plain nullable values write "Name=" with no value.
			if (this.FilingTypeFK>=1)
			{
				// With withParents, the parent's own parameter string is nested behind a prefix
				// such as "CaseFilingTypeFilingTypeFK.", which triggers the lazy lookup and
				// recurses with the same flag.
				if (withParents) { s+=("CaseFilingTypeFilingTypeFK."+this.CaseFilingTypeFilingTypeFK.ToStringUrlParameters(withParents)+"&"); } 
				else { s+=("FilingTypeFK="+this.FilingTypeFK.ToString()+"&"); }        
			}
			// Values are written as-is without URL encoding, so an ApplicationName holding "&" or
			// "=" splits into extra pairs.
			if (!String.IsNullOrEmpty(this.ApplicationName)) { s+=("ApplicationName="+this.ApplicationName+"&"); }
			else { s+=("ApplicationName=null"+"&"); }        
			if (this.FiledByApplicantFK!=null)
			{
				if (withParents) { s+=("ApplicantCounselFiledByApplicantFK."+this.ApplicantCounselFiledByApplicantFK.ToStringUrlParameters(withParents)+"&"); } 
				else { s+=("FiledByApplicantFK="+this.FiledByApplicantFK.ToString()+"&"); }        
			}
			if (this.FiledByDefendantFK!=null)
			{
				if (withParents) { s+=("DefendantCounselFiledByDefendantFK."+this.DefendantCounselFiledByDefendantFK.ToStringUrlParameters(withParents)+"&"); } 
				else { s+=("FiledByDefendantFK="+this.FiledByDefendantFK.ToString()+"&"); }        
			}
      // DateFiled, CreatedOn, UpdatedOn, IsDeleted and SysRowVersion use default ToString, so
      // their text follows the current thread culture.
      s+=("DateFiled="+this.DateFiled.ToString()+"&");
			if (this.BillDetailsFK!=null)
			{
				if (withParents) { s+=("BillDetailsBillDetailsFK."+this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents)+"&"); } 
				else { s+=("BillDetailsFK="+this.BillDetailsFK.ToString()+"&"); }        
			}
			if (this.CreatedBy==null) { s+=("CreatedBy="+"&"); }
			else { s+=("CreatedBy="+this.CreatedBy.ToString()+"&"); }        
			if (this.CreatedOn==null) { s+=("CreatedOn="+"&"); }
			else { s+=("CreatedOn="+this.CreatedOn.ToString()+"&"); }        
			if (this.UpdatedBy==null) { s+=("UpdatedBy="+"&"); }
			else { s+=("UpdatedBy="+this.UpdatedBy.ToString()+"&"); }        
			if (this.UpdatedOn==null) { s+=("UpdatedOn="+"&"); }
			else { s+=("UpdatedOn="+this.UpdatedOn.ToString()+"&"); }        
        s+=("IsDeleted="+this.IsDeleted.ToString()+"&");
        s+=("SysRowVersion="+this.SysRowVersion.ToString()+"&");
			if (!String.IsNullOrEmpty(this.SysRef)) { s+=("SysRef="+this.SysRef+"&"); }
			else { s+=("SysRef="+"&"); }        
			if (this.TotalMonetaryClaim==null) { s+=("TotalMonetaryClaim="+"&"); }
			else { s+=("TotalMonetaryClaim="+this.TotalMonetaryClaim.ToString()+"&"); }        
s+="IsValid=0";
return s;
} // CF_PTSI

public string ToStringUrl()
{ // CF_PTSI
	// Removes the leading "?", the closing marker and every "&", so
	// "?EntryID=5&FilingTypeFK=3&...IsValid=0" becomes "EntryID=5FilingTypeFK=3..." with pairs run
	// together.
	return ToStringUrlParameters(false).Replace("?", "").Replace("IsValid=0", "").Replace("&", "");
} // CF_PTSI



/// <summary>
/// Static with a private getter: setting it from outside changes the procedure used by every
/// command built afterwards in the process, while only this class can read it.
/// </summary>
public static string SysDataSP{private get
{
  return T;
}
set { T = value; } } // Schema1

/// <summary>
/// Default procedure name used until SysDataSP is assigned.
/// </summary>
static string T = "spInCaseFiling";



/// <summary>
/// Builds "EXEC &lt;sp&gt;
/// 2,&lt;user&gt;,'&lt;session&gt;','&lt;search&gt;',&lt;page&gt;,&lt;size&gt;". The user and session
/// both default to 0 when absent from the session. Single quotes in the search are doubled, so
/// O'Brien becomes 'O''Brien'. With the defaults, page 1 returns up to 25 rows.
/// </summary>
public static string ALL(string search="", int pageNo=1, int pageSize=25)
{
 // Invariant culture keeps the page numbers as plain digits whatever the thread culture is.
 return 
 "EXEC "
 +SysDataSP
 +" 2,"
 +Utils.GetSessionValue(Sessions.UserEntryID, "0")
 +","
 +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
 +",'"
 +(search ?? "").Replace("'", "''")
 +"',"
 +pageNo.ToString(CultureInfo.InvariantCulture)
 +","
 +pageSize.ToString(CultureInfo.InvariantCulture)
 ;
} // ALL

/// <summary>
/// Same prefix and search quoting as ALL, with null search sent as ''; the page arguments are
/// replaced by the literal 0 followed by the row id.
/// </summary>
public static string RowFirst(int id, string search="")
{
 return 
 "EXEC "
 +SysDataSP
 +" 2,"
 +Utils.GetSessionValue(Sessions.UserEntryID, "0")
 +","
 +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
 +",'"
 +(search ?? "").Replace("'", "''")
 +"',0, "
 +id.ToString(CultureInfo.InvariantCulture)
 ;
} // RowFirst

/// <summary>
/// Differs from RowFirst only in sending 1 instead of 0 before the id.
/// </summary>
public static string RowLast(int id, string search="")
{
 return 
 "EXEC "
 +SysDataSP
 +" 2,"
 +Utils.GetSessionValue(Sessions.UserEntryID, "0")
 +","
 +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
 +",'"
 +(search ?? "").Replace("'", "''")
 +"',1, "
 +id.ToString(CultureInfo.InvariantCulture)
 ;
} // RowLast

/// <summary>
/// Sends 0 before the id, producing the same text as RowFirst for equal inputs.
/// </summary>
public static string RowPrevious(int id, string search="")
{
 return 
 "EXEC "
 +SysDataSP
 +" 2,"
 +Utils.GetSessionValue(Sessions.UserEntryID, "0")
 +","
 +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
 +",'"
 +(search ?? "").Replace("'", "''")
 +"',0, "
 +id.ToString(CultureInfo.InvariantCulture)
 ;
} // RowPrevious

/// <summary>
/// Sends 1 before the id, producing the same text as RowLast for equal inputs.
/// </summary>
public static string RowNext(int id, string search="")
{
 return 
 "EXEC "
 +SysDataSP
 +" 2,"
 +Utils.GetSessionValue(Sessions.UserEntryID, "0")
 +","
 +Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
 +",'"
 +(search ?? "").Replace("'", "''")
 +"',1, "
 +id.ToString(CultureInfo.InvariantCulture)
 ;
} // RowNext

/// <summary>
/// Fixed names read per instance: the table in the Table attribute, a separate select source name,
/// and the class name.
/// </summary>
public string _TableName { get { return "tbCaseFiling"; } } 
public string _SelectSQL { get { return "crt_CaseFiling_Full"; } } 
public string _ModelName { get { return "CaseFiling"; } } 

} // s1.Class





} //ns9.Models
