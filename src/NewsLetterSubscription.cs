/*
 * Models a newsletter subscription row of the dbo.tbNewsLetterSubscription table and turns it into
 * text in several ways. ToStringUrlParameters builds the base "?Name=value&...}" string, and
 * ToString, ToStringJson and ToStringUrl each derive theirs from it by replacing characters. The
 * NewsLetterNewsLetterFK association loads the parent newsletter on first access through
 * DTO.NewsLetter_X and caches it. The static DTO methods build request strings from the shared
 * static SysDataSP prefix plus the current user and session ids read from the session.
 */
using System.Linq;
using System;
using System.Web;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
  //
  // ErpWeb.Services.Models.NewsLetterSubscription
  //
  [Table("tbNewsLetterSubscription", Schema = "dbo")]
  public partial class NewsLetterSubscription
  {
      // Column names read by DTO.MissingVehicleReportAttachment-NfcCardAttachmentType.cs.
      public const string eEntryID = "EntryID";
      /// <summary>
      /// Each constant holds the column name of the property with the same name minus the leading
      /// "e", so code can name columns without literal strings.
      /// </summary>
      public const string eEmail = "Email";
      public const string eNewsLetterFK = "NewsLetterFK";
      public const string eIsActive = "IsActive";
      public const string eCreatedBy = "CreatedBy";
      public const string eCreatedOn = "CreatedOn";
      public const string eUpdatedBy = "UpdatedBy";
      public const string eUpdatedOn = "UpdatedOn";
      public const string eIsDeleted = "IsDeleted";
      public const string eSysRowVersion = "SysRowVersion";
      public const string eSysRef = "SysRef";

    #region	Fields
    /// <summary>
    /// Backing fields are hidden from the debugger, so watches show only the properties declared at
    /// the end of the class.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _EntryID;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Email;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _NewsLetterFK;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _IsActive;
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
    private string _SysRef;
    #endregion



    #region	Constructor
    #endregion



    #region	Constraints
    public string _ModelName {
      get { return "NewsLetterSubscription"; }
    }

    /// <summary>
    /// Matches the table name in the Table attribute on the class.
    /// </summary>
    public string _TableName {
      get { return "tbNewsLetterSubscription"; }
    }

    /// <summary>
    /// Selects every column with no filter; the trailing space keeps anything appended after it
    /// separate.
    /// </summary>
    public string _SelectSQL {
      get { return "SELECT * from tbNewsLetterSubscription "; }
    }
    #endregion



    #region	Methods
    //
    // ToString
    //
    public override string ToString() 
    { 
			return ToStringUrlParameters().Replace("?", "").Replace("{", "").Replace("}", ""); 
		}
		
    /// <summary>
    /// withParents defaults to true here, so a NewsLetterFK of 1 or more nests the parent
    /// newsletter's text and may trigger its database load.
    /// </summary>
    public string ToStringJson(bool withParents = true) 
    { 
			return 
				ToStringUrlParameters(withParents) 
					.Replace("?", "")
					.Replace("{", "")
					.Replace("&", ", ")
					.Replace("=", ": ")
					.Replace("'", "\"")
			; 
		}
		
    /// <summary>
    /// IsActive, IsDeleted and SysRowVersion are always written, so the result always ends
    /// "&amp;}"; EntryID and NewsLetterFK appear only when 1 or more, strings only when non-empty,
    /// nullable fields only when set. Strings go in single quotes as they are, and dates use the
    /// current-culture DateTime text.
    /// </summary>
    public string ToStringUrlParameters(bool withParents = false)
		{
			return
				"?" +
				(EntryID < 1 ? "" : 					"EntryID=" + EntryID.ToString() + "&") +
				(string.IsNullOrEmpty(Email) ? "" : 					"Email='" + Email + "'&") +
				(NewsLetterFK < 1 ? "" :					withParents ? "NewsLetterNewsLetterFK={" + NewsLetterNewsLetterFK.ToStringUrlParameters(withParents) + "}&"
					: "NewsLetterFK=" + NewsLetterFK.ToString() + "&") +
				"IsActive=" + IsActive.ToString() + "&" +
				(CreatedBy == null ? "" : 					"CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "" : 					"CreatedOn='" + CreatedOn.ToString() + "'&") +
				(UpdatedBy == null ? "" : 					"UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "" : 					"UpdatedOn='" + UpdatedOn.ToString() + "'&") +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : 					"SysRef='" + SysRef + "'&")
			+ "}";
		}
		
    public string ToStringUrl()
		{
			return ToStringUrlParameters()
				.Replace("?", "")
				.Replace("}", "")
				.Replace("&", "")
			; 
		}

		#endregion
    #region	Associations
    //
    // NewsLetterNewsLetterFK
    //
    private NewsLetter _NewsLetterNewsLetterFK;
    /// <summary>
    /// Entity Framework attributes tie this navigation to the NewsLetterFK column and to the
    /// NewsLetterSubscriptionNewsLetterFKs collection on NewsLetter.
    /// </summary>
    [ForeignKey("NewsLetterFK"), InverseProperty("NewsLetterSubscriptionNewsLetterFKs")]
    public virtual NewsLetter NewsLetterNewsLetterFK
    { 
      get 
      { 
        // Returns null for a NewsLetterFK below 1 without querying; otherwise the first row found
        // is cached in the backing field. If the query finds nothing the field stays null and the
        // next access queries again; a loaded parent is kept even if NewsLetterFK changes later.
        return NewsLetterFK < 1 ? null : _NewsLetterNewsLetterFK 
          ?? ( _NewsLetterNewsLetterFK = DTO.NewsLetter_X("SELECT * FROM tbNewsLetter WHERE EntryID = " + NewsLetterFK.ToString()).FirstOrDefault() ); 
      }
    }
    #endregion

    #region DTO
		//
		// ALL(...)
		//
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Joins SysDataSP, user id, a comma and session id, each id read with "0" passed to
			// GetSessionValue, then search, pageNo and pageSize. E.g. search "x", page 2, size 25
			// ends "&search=" + valNull("x") + "&pageNo=2&pageSize=25"; invariant culture keeps
			// the numbers free of group separators.
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&search=" + MyCode.Utils.valNull(search) +
				"&pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				"&pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		//
		// RowFirst(...)
		//
		public static string RowFirst(int id, string search = "")
		{
			// Same prefix as ALL, followed by search and the row id instead of paging values.
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&search=" + MyCode.Utils.valNull(search) +
				"&id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//
		// RowLast(...)
		//
		public static string RowLast(int id, string search = "")
		{
			// Builds the same string shape as RowFirst: prefix, user and session ids, search and
			// id.
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&search=" + MyCode.Utils.valNull(search) +
				"&id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//
		// RowPrevious(...)
		//
		public static string RowPrevious(int id, string search = "")
		{
			// Same string shape as RowFirst.
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&search=" + MyCode.Utils.valNull(search) +
				"&id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		//
		// RowNext(...)
		//
		public static string RowNext(int id, string search = "")
		{
			// Same string shape as RowFirst.
			return
				SysDataSP +
				MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
				MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
				"&search=" + MyCode.Utils.valNull(search) +
				"&id=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
  	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
  	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
  	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
  	public string Email { get { return _Email; } set { _Email = value; } }
  	/// <summary>
  	/// ToStringUrlParameters treats an EntryID below 1 as unset and leaves it out.
  	/// </summary>
  	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
  	public bool IsActive { get { return _IsActive; } set { _IsActive = value; } }
  	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
  	/// <summary>
  	/// A value below 1 means no parent: the association returns null and the URL text omits the
  	/// field.
  	/// </summary>
  	public int NewsLetterFK { get { return _NewsLetterFK; } set { _NewsLetterFK = value; } }
  	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
  	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
  	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
  	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
  	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
  	public static string SysDataSP { get; set; }
  }
}
