/*
 * Maps one row of dbo.tbDetainedSuspect to an object whose core values sit in private backing
 * fields, with data annotations driving MVC display, edit formats and validation. Three parent
 * records are fetched through DTO queries the first time each navigation property is read and then
 * cached on the instance. The string helpers flatten the fields into a pipe-and-ampersand
 * parameter format and, when asked, walk into those parents. Static methods build EXEC text for a
 * stored procedure whose name is shared by all instances.
 */
using System.Linq;
using System;
using System.Web.Mvc;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  [Table("tbDetainedSuspect", Schema = "dbo")]
  public class DetainedSuspect
  {
	private int _EntryID;
	private int _CaseSuspectFK;
	private int _DetentionRoomFK;
	private System.DateTime _DateDetained;
	private System.Nullable<System.DateTime> _DateReleased;
	private int _DetentionRequestFK;
	private System.Nullable<int> _CreatedBy;
	private System.Nullable<System.DateTime> _CreatedOn;
	private System.Nullable<int> _UpdatedBy;
	private System.Nullable<System.DateTime> _UpdatedOn;
	private bool _IsDeleted;
	private long _SysRowVersion;
	private string _SysRef;
	/// <summary>
	/// These caches fill on first read of the matching navigation property; the FK setters do not
	/// clear them, so a parent loaded earlier is still returned after the FK changes.
	/// </summary>
	private CaseSuspect _CaseSuspectCaseSuspectFK;
	private AddressLocation _AddressLocationDetentionRoomFK;
	private DetentionRequest _DetentionRequestDetentionRequestFK;
    public DetainedSuspect()
    {
    }
	/// <summary>
	/// The database assigns this identity value, so it is 0 before insert, and the serializers
	/// treat any value below 1 as empty.
	/// </summary>
	[Display(Name = "Id")]
	[Key]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	[DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
	/// <summary>
	/// These four text values are not written by ToStringUrlParameters, so they never reach
	/// ToString, ToStringJson or ToStringUrl.
	/// </summary>
	public string PrisonAssigned { get; set; }
	public string OffenseCategory { get; set; }
	public string Statute { get; set; }
	public string ChargedOffense { get; set; }
	/// <summary>
	/// ForeignKey names the navigation property rather than a column, pairing this id with
	/// CaseSuspectCaseSuspectFK.
	/// </summary>
	[Required]
	[Display(Name = "Case Suspect")]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	[ForeignKey("CaseSuspectCaseSuspectFK")]
	public int CaseSuspectFK { get { return _CaseSuspectFK; } set { _CaseSuspectFK = value; } }
	[Required]
	[Display(Name = "Detention Room")]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	public int DetentionRoomFK { get { return _DetentionRoomFK; } set { _DetentionRoomFK = value; } }
	[Required]
	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	[Display(Name = "Date Detained")]
	public System.DateTime DateDetained { get { return _DateDetained; } set { _DateDetained = value; } }
	[Display(Name = "Date Released")]
	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	public Nullable<System.DateTime> DateReleased { get { return _DateReleased; } set { _DateReleased = value; } }
	[Required]
	[Display(Name = "Detention Request")]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	public int DetentionRequestFK { get { return _DetentionRequestFK; } set { _DetentionRequestFK = value; } }
	[Display(Name = "Created By")]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	public Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	[Display(Name = "Created On")]
	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	public Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	[Display(Name = "Updated By")]
	[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	public Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	[Display(Name = "Updated On")]
	[DataType(DataType.Date)]
	[DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
	public Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	[Required]
	[Display(Name = "Deleted?")]
	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	/// <summary>
	/// Kept as a hidden form input and always serialized, even when 0.
	/// </summary>
	[HiddenInput]
	[Display(Name = "Sys Row Version")]
	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	[MaxLength(150)]
	[Display(Name = "Sys Ref")]
	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
	public string _ModelName { get { return "DetainedSuspect"; } }
	public string _TableName { get { return "tbDetainedSuspect";	} }
	/// <summary>
	/// Soft-deleted rows are excluded here through IsDeleted = 0.
	/// </summary>
	public string _SelectSQL { get { return "SELECT * FROM tbDetainedSuspect WHERE IsDeleted = 0"; } }
    /// <summary>
    /// The empty-value marker is substituted first, then pipes become '=' and all ampersands are
    /// dropped: for EntryID 5 the fragment "&amp;EntryID=EntryID|5&amp;" becomes
    /// "EntryID=EntryID=5".
    /// </summary>
    public override string ToString() { return ToStringUrlParameters(false).Replace("=&", "=themyEmp&").Replace("|", "=").Replace("&", ""); }
	/// <summary>
	/// Same marker and pipe handling as ToString, but ampersands are kept and spaces become %20, so
	/// date text such as "01/02/2024 10:00" is encoded.
	/// </summary>
	public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=&", "=themyEmp&").Replace("|", "=").Replace(" ", "%20").Replace("withParents=False", "").Replace("withParents=True", "withParents=true"); }
	/// <summary>
	/// Each field is written as "&amp;Name=Name|value&amp;", and a null or empty value as
	/// "&amp;Name=" (with a trailing ampersand only for EntryID and DateReleased). Foreign keys
	/// below 1 are left out entirely. With withParents, each key is replaced by the property prefix
	/// plus that parent's own parameters, which triggers the lazy loads. Dates use the current
	/// culture's ToString format.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
      // Example: EntryID 0 and CaseSuspectFK 3 without parents give
      // "&EntryID=&CaseSuspectFK|3&&DateDetained=DateDetained|..." before any caller rewrites it.
      return "" // Join all url parameters.
	  + ((EntryID < 1) ? "&EntryID=&" : "&EntryID=EntryID|" + EntryID.ToString() + "&")
	  + ((CaseSuspectFK < 1) ? "" : ((!withParents) ? "CaseSuspectFK|" + CaseSuspectFK.ToString() + "&" : "CaseSuspectCaseSuspectFK." + CaseSuspectCaseSuspectFK.ToStringUrlParameters(withParents) + "&"))
	  + ((DetentionRoomFK < 1) ? "" : ((!withParents) ? "DetentionRoomFK|" + DetentionRoomFK.ToString() + "&" : "AddressLocationDetentionRoomFK." + AddressLocationDetentionRoomFK.ToStringUrlParameters(withParents) + "&"))
	  + "&DateDetained=" + "DateDetained|" + DateDetained.ToString() + "&"
	  + ((DateReleased == null) ? "&DateReleased=&" : "&DateReleased=DateReleased|" + DateReleased.ToString() + "&")
	  + ((DetentionRequestFK < 1) ? "" : ((!withParents) ? "DetentionRequestFK|" + DetentionRequestFK.ToString() + "&" : "DetentionRequestDetentionRequestFK." + DetentionRequestDetentionRequestFK.ToStringUrlParameters(withParents) + "&"))
	  + ((CreatedBy == null) ? "&CreatedBy=" : "&CreatedBy=CreatedBy|" + CreatedBy.ToString() + "&")
	  + ((CreatedOn == null) ? "&CreatedOn=" : "&CreatedOn=CreatedOn|" + CreatedOn.ToString() + "&")
	  + ((UpdatedBy == null) ? "&UpdatedBy=" : "&UpdatedBy=UpdatedBy|" + UpdatedBy.ToString() + "&")
	  + ((UpdatedOn == null) ? "&UpdatedOn=" : "&UpdatedOn=UpdatedOn|" + UpdatedOn.ToString() + "&")
	  + "&IsDeleted=" + "IsDeleted|" + IsDeleted.ToString() + "&"
	  + "&SysRowVersion=" + "SysRowVersion|" + SysRowVersion.ToString() + "&"
	  + ((String.IsNullOrEmpty(SysRef)) ? "&SysRef=" : "&SysRef=SysRef|" + SysRef + "&")
	  + "";
	}
	/// <summary>
	/// The three replacements run in order: every "&amp;&amp;", then every "=&amp;", then any
	/// remaining "&amp;" is removed, leaving the fields run together with their pipes kept.
	/// </summary>
	public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&&", "").Replace("=&", "").Replace("&", ""); }
	// Related tables.
	public virtual async Task<ICollection<DetainedSuspectAttachment>> DetainedSuspectAttachmentDetainedSuspectFKs(string sqlFilter = "") {
		// The default base query ends in "WHERE 1 = 1", so the " AND DetainedSuspectFK = '<id>'"
		// clause can always be appended. A caller-supplied filter must already contain a WHERE
		// clause for the appended AND to be valid.
		return DTO.DetainedSuspectAttachment_X((String.IsNullOrWhiteSpace(sqlFilter) ? "SELECT * FROM tbDetainedSuspectAttachment WHERE 1 = 1" : sqlFilter) + " AND DetainedSuspectFK = '" + EntryID.ToString() + "'");
	}
	[InverseProperty("DetainedSuspectCaseSuspectFKs")]
	[ForeignKey("CaseSuspectFK")]
	public virtual CaseSuspect CaseSuspectCaseSuspectFK {
	  get {
		// A key below 1 returns null without querying and leaves the cache as it is.
		if (CaseSuspectFK < 1) { return null; } // when 0 entry does not exist.
		if (_CaseSuspectCaseSuspectFK == null) {
		  // FirstOrDefault yields null when no row matches, and null is not cached, so every later
		  // read queries again.
		  _CaseSuspectCaseSuspectFK = DTO.CaseSuspect_X("SELECT * FROM tbCaseSuspect WHERE EntryID = " + CaseSuspectFK.ToString()).FirstOrDefault();
		}
		return _CaseSuspectCaseSuspectFK;
	  }
	}
	[InverseProperty("DetainedSuspectDetentionRoomFKs")]
	[ForeignKey("DetentionRoomFK")]
	public virtual AddressLocation AddressLocationDetentionRoomFK {
	  get {
		if (DetentionRoomFK < 1) { return null; } // when 0 entry does not exist.
		if (_AddressLocationDetentionRoomFK == null) {
		  // Same lazy-load rules as CaseSuspectCaseSuspectFK, reading tbAddressLocation by
		  // DetentionRoomFK.
		  _AddressLocationDetentionRoomFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + DetentionRoomFK.ToString()).FirstOrDefault();
		}
		return _AddressLocationDetentionRoomFK;
	  }
	}
	[InverseProperty("DetainedSuspectDetentionRequestFKs")]
	[ForeignKey("DetentionRequestFK")]
	public virtual DetentionRequest DetentionRequestDetentionRequestFK {
	  get {
		if (DetentionRequestFK < 1) { return null; } // when 0 entry does not exist.
		if (_DetentionRequestDetentionRequestFK == null) {
		  // Same lazy-load rules, reading tbDetentionRequest by DetentionRequestFK.
		  _DetentionRequestDetentionRequestFK = DTO.DetentionRequest_X("SELECT * FROM tbDetentionRequest WHERE EntryID = " + DetentionRequestFK.ToString()).FirstOrDefault();
		}
		return _DetentionRequestDetentionRequestFK;
	  }
	}
	// Static methods.
	private static string _SysDataSP = "CustomSP";
	/// <summary>
	/// The getter is private and the backing field is static, so a value set here changes the
	/// procedure name for every DetainedSuspect query in the process.
	/// </summary>
	public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
	/// <summary>
	/// Convert.ToString gives an empty string for null, and single quotes are doubled, so O'Neil
	/// becomes O''Neil inside the quoted literal.
	/// </summary>
	private static string SqlText(object value)
	{ return (Convert.ToString(value) ?? "").Replace("'", "''");
	}
	/// <summary>
	/// With the default arguments the text is: EXEC CustomSP '&lt;user&gt;', '&lt;session&gt;',
	/// 'DetainedSuspect', '', '1', 25. The page number is quoted and the page size is not, and
	/// invariant culture keeps both free of group separators.
	/// </summary>
	public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
	{ return 	"EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'DetainedSuspect', '" + SqlText(search) + "', '" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "', " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Same argument layout as ALL, with the mode keyword FIRST in the fifth slot and the current
	/// id unquoted in the last.
	/// </summary>
	public static string RowFirst(int id, string search = "")
	{ return 	"EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'DetainedSuspect', '" + SqlText(search) + "', 'FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Mode LAST, otherwise as RowFirst.
	/// </summary>
	public static string RowLast(int id, string search = "")
	{ return 	"EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'DetainedSuspect', '" + SqlText(search) + "', 'LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Mode PREV; the procedure resolves the row before id.
	/// </summary>
	public static string RowPrevious(int id, string search = "")
	{ return 	"EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'DetainedSuspect', '" + SqlText(search) + "', 'PREV', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
	/// <summary>
	/// Mode NEXT; the procedure resolves the row after id.
	/// </summary>
	public static string RowNext(int id, string search = "")
	{ return 	"EXEC " + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', 'DetainedSuspect', '" + SqlText(search) + "', 'NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
      /// <summary>
      /// Like the four text properties near the top, these have no annotations and are not written
      /// by the serialization helpers.
      /// </summary>
      public int? CaseInvitationFK { get; set; }
      public DateTime DateStarted { get; set; }
      public DateTime? DateStopped { get; set; }
      public int? DetainedFK { get; set; }
      public int JudicialCaseFK { get; set; }
      public string Notes { get; set; }
      public int SuspectFK { get; set; }
      public string OffenseType { get; set; }
  }
}
