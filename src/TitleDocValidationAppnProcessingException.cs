namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Globalization;
	using System.Web;
	using System.Xml.Serialization;
    using System.Resources;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Newtonsoft.Json;

    using ErpWeb.Services;
    using ErpWeb.Services.Controllers;
    using ErpWeb.Services.MyCode;
	
	/// <summary>
	/// There are no comments for Models.TitleDocValidationAppnProcessingException in the schema.
	/// </summary>
	/// <remarks>
	/// This class corresponds to the database table tbTitleDocValidationAppnProcessingException.
	/// </remarks>
	[Table(@"tbTitleDocValidationAppnProcessingException", Schema = "dbo")]
	public  class TitleDocValidationAppnProcessingException
	{

		/// <summary>Column names of the table that the DTO readers name.</summary>
		public static class Cols
		{
			public const string TitleDocValidationAppnFK = "TitleDocValidationAppnFK";
			public const string ExceptionTypeFK = "ExceptionTypeFK";
			public const string DateRaised = "DateRaised";
			public const string DateResolved = "DateResolved";
			public const string ExceptionNotes = "ExceptionNotes";
			public const string ResolutionNotes = "ResolutionNotes";
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _TitleDocValidationAppnFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ExceptionTypeFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _DateRaised;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _SysRef;

		// EntryID
		/// <summary>
		/// There are no comments for EntryID in the schema.
		/// </summary>
		public int EntryID {
			get { return _EntryID; }
			set { if (_EntryID != value) { _EntryID = value; } }
		}
		
		// TitleDocValidationAppnFK
		/// <summary>
		/// There are no comments for TitleDocValidationAppnFK in the schema.
		/// </summary>
		public int TitleDocValidationAppnFK {
			get { return _TitleDocValidationAppnFK; }
			set { if (_TitleDocValidationAppnFK != value) { _TitleDocValidationAppnFK = value; } }
		}
		
		// ExceptionTypeFK
		/// <summary>
		/// There are no comments for ExceptionTypeFK in the schema.
		/// </summary>
		public int ExceptionTypeFK {
			get { return _ExceptionTypeFK; }
			set { if (_ExceptionTypeFK != value) { _ExceptionTypeFK = value; } }
		}
		
		// DateRaised
		/// <summary>
		/// There are no comments for DateRaised in the schema.
		/// </summary>
		public DateTime DateRaised {
			get { return _DateRaised; }
			set { if (_DateRaised != value) { _DateRaised = value; } }
		}
		
		// DateResolved
		/// <summary>
		/// There are no comments for DateResolved in the schema.
		/// </summary>
		public DateTime? DateResolved {
			get { return _DateResolved; }
			set { if (_DateResolved != value) { _DateResolved = value; } }
		}
		
		// ExceptionNotes
		/// <summary>
		/// There are no comments for ExceptionNotes in the schema.
		/// </summary>
		public string ExceptionNotes {
			get { return _ExceptionNotes; }
			set { if (_ExceptionNotes != value) { _ExceptionNotes = value; } }
		}
		
		// ResolutionNotes
		/// <summary>
		/// There are no comments for ResolutionNotes in the schema.
		/// </summary>
		public string ResolutionNotes {
			get { return _ResolutionNotes; }
			set { if (_ResolutionNotes != value) { _ResolutionNotes = value; } }
		}
		
		// CreatedBy
		/// <summary>
		/// There are no comments for CreatedBy in the schema.
		/// </summary>
		public int? CreatedBy {
			get { return _CreatedBy; }
			set { if (_CreatedBy != value) { _CreatedBy = value; } }
		}
		
		// CreatedOn
		/// <summary>
		/// There are no comments for CreatedOn in the schema.
		/// </summary>
		public DateTime? CreatedOn {
			get { return _CreatedOn; }
			set { if (_CreatedOn != value) { _CreatedOn = value; } }
		}
		
		// UpdatedBy
		/// <summary>
		/// There are no comments for UpdatedBy in the schema.
		/// </summary>
		public int? UpdatedBy {
			get { return _UpdatedBy; }
			set { if (_UpdatedBy != value) { _UpdatedBy = value; } }
		}
		
		// UpdatedOn
		/// <summary>
		/// There are no comments for UpdatedOn in the schema.
		/// </summary>
		public DateTime? UpdatedOn {
			get { return _UpdatedOn; }
			set { if (_UpdatedOn != value) { _UpdatedOn = value; } }
		}
		
		// IsDeleted
		/// <summary>
		/// There are no comments for IsDeleted in the schema.
		/// </summary>
		public bool IsDeleted {
			get { return _IsDeleted; }
			set { if (_IsDeleted != value) { _IsDeleted = value; } }
		}
		
		// SysRowVersion
		/// <summary>
		/// There are no comments for SysRowVersion in the schema.
		/// </summary>
		public long SysRowVersion {
			get { return _SysRowVersion; }
			set { if (_SysRowVersion != value) { _SysRowVersion = value; } }
		}
		
		// SysRef
		/// <summary>
		/// There are no comments for SysRef in the schema.
		/// </summary>
		public string SysRef {
			get { return _SysRef; }
			set { if (_SysRef != value) { _SysRef = value; } }
		}
		
		/// <summary>
		/// Static, so assigning it changes the procedure name for every later ALL and Row* call in
		/// the process. Its getter is private, so outside code can set it but not read it.
		/// </summary>
		public static string SysDataSP { private get; set; } = @"ERp_TitleDocValidationAppnProcessingExceptionX";
		
		public string _ModelName { get {return @"TitleDocValidationAppnProcessingException";}}
		public string _TableName { get {return @"tbTitleDocValidationAppnProcessingException";}}
		public string _SelectSQL { get {return @"spErp_Get_TitleDocValidationAppnProcessingException";}}
		
		/// <summary>
		/// Caches for the two parent lookups below. Each is filled on the first read that has a
		/// foreign key of 1 or more.
		/// </summary>
		private TitleDocValidationAppn _TitleDocValidationAppnTitleDocValidationAppnFK;
		private ExceptionType _ExceptionTypeExceptionTypeFK;
		
		/// <summary>
		/// Strips every '&amp;', '/' and '=' from the URL form, so names and values run together,
		/// e.g. "EntryID5TitleDocValidationAppnFK7DateRaised...". The result is for display and
		/// matching, and cannot be parsed back.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@"&", @"").Replace(@"/", @"").Replace(@"=", "");
		}

		/// <summary>
		/// withParents defaults to true here, unlike ToStringUrlParameters, so each linked
		/// application and exception type is loaded and nested into the text.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// Build the URL and encode it as JSon
			return ToStringUrlParameters(withParents).Replace(@"&", @"").Replace(@"/", @"").Replace(@"=", @":").Replace(@"'", @"""").Replace(@" ", @"");
		}

		/// <summary>
		/// Output starts with '&amp;' and ends with '/'. A field with a value is written as
		/// "Name=value&amp;". A null or empty field is written as "Name=" with no '&amp;' after it,
		/// so the next name follows straight on. A foreign key below 1 is left out entirely.
		/// Example: EntryID 5, application FK 7, no exception type FK gives
		/// "&amp;EntryID=5&amp;TitleDocValidationAppnFK=7&amp;DateRaised=...".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Build the URL
			return @"&" + (EntryID < 1 ? @"EntryID=&" : @"EntryID=" + EntryID.ToString() + "&") + 
			(TitleDocValidationAppnFK < 1 ? "" : withParents ? @"TitleDocValidationAppnFK=" + TitleDocValidationAppnTitleDocValidationAppnFK.ToStringUrlParameters(withParents) +@"/&" : @"TitleDocValidationAppnFK=" + TitleDocValidationAppnFK.ToString() + "&") +
			(ExceptionTypeFK < 1 ? "" : withParents ? @"ExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) +@"/&" : @"ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&") +
			@"DateRaised=" + DateRaised + "&" + 
			(DateResolved == null ? @"DateResolved=&" : @"DateResolved=" + DateResolved + "&") + 
			(string.IsNullOrEmpty(ExceptionNotes) ? @"ExceptionNotes=&" : @"ExceptionNotes=" + ExceptionNotes + "&") + 
			(string.IsNullOrEmpty(ResolutionNotes) ? @"ResolutionNotes=&" : @"ResolutionNotes=" + ResolutionNotes + "&") + 
			(CreatedBy == null ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy + "&") + 
			(CreatedOn == null ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn + "&") + 
			(UpdatedBy == null ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy + "&") + 
			(UpdatedOn == null ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn + "&") + 
			@"IsDeleted=" + IsDeleted + "&" + 
			@"SysRowVersion=" + SysRowVersion + "&" + 
			(string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&") + 
			"/";
		}

		/// <summary>
		/// Removes '/' and '&amp;' but keeps '=', giving "EntryID=5TitleDocValidationAppnFK=7..."
		/// with no separators between pairs.
		/// </summary>
		public string ToStringUrl()
		{
			// Build the URL
			return ToStringUrlParameters().Replace(@"/", "").Replace("/", "").Replace("&", "");
		}
		
		/// <summary>
		/// There are no comments for TitleDocValidationAppnTitleDocValidationAppnFK in the schema.
		/// </summary>
		[ForeignKey(@"TitleDocValidationAppnFK")]
		[InverseProperty(@"TitleDocValidationAppnProcessingExceptionTitleDocValidationAppnFKs")]
		public virtual TitleDocValidationAppn TitleDocValidationAppnTitleDocValidationAppnFK
		{
			get
			{
				// A foreign key below 1 means no parent and returns null without a query.
				// Otherwise the first row of the filtered lookup is cached. The lookup must return
				// at least one row, or indexing [0] throws.
				return TitleDocValidationAppnFK < 1? null : _TitleDocValidationAppnTitleDocValidationAppnFK ?? (_TitleDocValidationAppnTitleDocValidationAppnFK = (DTO.TitleDocValidationAppn_X(@"SELECT * FROM tbTitleDocValidationAppn WHERE EntryID = " + TitleDocValidationAppnFK).FirstOrDefault()));
			}
		}
		
		/// <summary>
		/// There are no comments for ExceptionTypeExceptionTypeFK in the schema.
		/// </summary>
		[ForeignKey(@"ExceptionTypeFK")]
		[InverseProperty(@"TitleDocValidationAppnProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get
			{
				// Same rule as the application lookup: a key below 1 gives null, a key of 1 or
				// more needs a matching row, and the first result is cached for later reads.
				return ExceptionTypeFK < 1? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = (DTO.ExceptionType_X(@"SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK).FirstOrDefault()));
			}
		}
		
		/// <summary>
		/// Builds the stored-procedure request as "Key==value" segments joined by '/'. With default
		/// arguments the tail is "Search==.../PageNumber==1/PageSize==25". The user and session IDs
		/// come from the current session, so this needs a request context. Page numbers are
		/// formatted with the invariant culture so digits stay plain.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"SP==" + SysDataSP + @"/" +
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) + "/" +
			@"Search==" + Utils.valNull(search) + "/" +
			@"PageNumber==" + pageNo.ToString(CultureInfo.InvariantCulture) + "/" +
			@"PageSize==" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
				/// <summary>
				/// Same request prefix as ALL, but with no paging. The RowFirst segment carries the
				/// current row id and the search text for positioning.
				/// </summary>
				public static string RowFirst(int id, string search = "")
		{
			return @"SP==" + SysDataSP + @"/" +
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) + "/" +
			@"Search==" + Utils.valNull(search) + "/" +
			@"RowFirst==" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return @"SP==" + SysDataSP + @"/" +
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) + "/" +
			@"Search==" + Utils.valNull(search) + "/" +
			@"RowLast==" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// The segment key is "RowPrev", not "RowPrevious". The receiving procedure reads this
		/// exact key.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return @"SP==" + SysDataSP + @"/" +
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) + "/" +
			@"Search==" + Utils.valNull(search) + "/" +
			@"RowPrev==" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return @"SP==" + SysDataSP + @"/" +
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) + "/" +
			@"Search==" + Utils.valNull(search) + "/" +
			@"RowNext==" + id.ToString(CultureInfo.InvariantCulture);
		}
	}
	
    /// <summary>
    /// There are no comments for Models.TitleDocValidationAppnProcessingException_Search in the schema.
    /// </summary>
    public  partial class TitleDocValidationAppnProcessingException_Search
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _TitleDocValidationAppnFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _TitleDocValidationAppnFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ExceptionTypeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateRaised_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _DateResolved_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ExceptionNotes_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _ResolutionNotes_2;

		// EntryID
		/// <summary>
		/// There are no comments for EntryID in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? EntryID_1 {
			get { return _EntryID_1; }
			set { if (_EntryID_1 != value) { _EntryID_1 = value; } }
		}
		#endif
		
		// EntryID
		/// <summary>
		/// There are no comments for EntryID in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? EntryID_2 {
			get { return _EntryID_2; }
			set { if (_EntryID_2 != value) { _EntryID_2 = value; } }
		}
		#endif
		
		// TitleDocValidationAppnFK
		/// <summary>
		/// There are no comments for TitleDocValidationAppnFK in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? TitleDocValidationAppnFK_1 {
			get { return _TitleDocValidationAppnFK_1; }
			set { if (_TitleDocValidationAppnFK_1 != value) { _TitleDocValidationAppnFK_1 = value; } }
		}
		#endif
		
		// TitleDocValidationAppnFK
		/// <summary>
		/// There are no comments for TitleDocValidationAppnFK in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? TitleDocValidationAppnFK_2 {
			get { return _TitleDocValidationAppnFK_2; }
			set { if (_TitleDocValidationAppnFK_2 != value) { _TitleDocValidationAppnFK_2 = value; } }
		}
		#endif
		
		// ExceptionTypeFK
		/// <summary>
		/// There are no comments for ExceptionTypeFK in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? ExceptionTypeFK_1 {
			get { return _ExceptionTypeFK_1; }
			set { if (_ExceptionTypeFK_1 != value) { _ExceptionTypeFK_1 = value; } }
		}
		#endif
		
		// ExceptionTypeFK
		/// <summary>
		/// There are no comments for ExceptionTypeFK in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public int? ExceptionTypeFK_2 {
			get { return _ExceptionTypeFK_2; }
			set { if (_ExceptionTypeFK_2 != value) { _ExceptionTypeFK_2 = value; } }
		}
		#endif
		
		// DateRaised
		/// <summary>
		/// There are no comments for DateRaised in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public DateTime? DateRaised_1 {
			get { return _DateRaised_1; }
			set { if (_DateRaised_1 != value) { _DateRaised_1 = value; } }
		}
		#endif
		
		// DateRaised
		/// <summary>
		/// There are no comments for DateRaised in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public DateTime? DateRaised_2 {
			get { return _DateRaised_2; }
			set { if (_DateRaised_2 != value) { _DateRaised_2 = value; } }
		}
		#endif
		
		// DateResolved
		/// <summary>
		/// There are no comments for DateResolved in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public DateTime? DateResolved_1 {
			get { return _DateResolved_1; }
			set { if (_DateResolved_1 != value) { _DateResolved_1 = value; } }
		}
		#endif
		
		// DateResolved
		/// <summary>
		/// There are no comments for DateResolved in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public DateTime? DateResolved_2 {
			get { return _DateResolved_2; }
			set { if (_DateResolved_2 != value) { _DateResolved_2 = value; } }
		}
		#endif
		
		// ExceptionNotes
		/// <summary>
		/// There are no comments for ExceptionNotes in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public string ExceptionNotes_1 {
			get { return _ExceptionNotes_1; }
			set { if (_ExceptionNotes_1 != value) { _ExceptionNotes_1 = value; } }
		}
		#endif
		
		// ResolutionNotes
		/// <summary>
		/// There are no comments for ResolutionNotes in the schema.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public string ResolutionNotes_1 {
			get { return _ResolutionNotes_1; }
			set { if (_ResolutionNotes_1 != value) { _ResolutionNotes_1 = value; } }
		}
		#endif

		/// <summary>
		/// Per instance here, unlike the static copy on the model class. It has the same default
		/// procedure name.
		/// </summary>
		#if REPEAT // built in TitleDocValidationAppnProcessingException_Search.cs
		public string SysDataSP { private get; set; } = @"ERp_TitleDocValidationAppnProcessingExceptionX";
		#endif

		/// <summary>
		/// Starts with SP, UserID and SessID. Then only the criteria that are not null are
		/// appended, each as "/Field==value". A _1 value uses "==" and a _2 value uses "&lt;==",
		/// marking the upper end of a range. Example: EntryID_1 3 and EntryID_2 9 give
		/// "/EntryID==3/EntryID&lt;==9". Dates pass through Utils.ToDateString, and the text
		/// criteria are passed with false as the second argument.
		/// </summary>
		public string Search()
        {
            return @"SP==" + SysDataSP + @"/" + 
			@"UserID==" + Utils.GetSessionValue(Sessions.UserEntryID) + "/" +
			@"SessID==" + Utils.GetSessionValue(Sessions.SessionID) +
			(EntryID_1 == null ? "": @"/EntryID==" + Utils.valNull(EntryID_1.ToString(), true)) + 
			(EntryID_2 == null ? "": @"/EntryID<==" + Utils.valNull(EntryID_2.ToString(), true)) + 
			(TitleDocValidationAppnFK_1 == null ? "": @"/TitleDocValidationAppnFK==" + Utils.valNull(TitleDocValidationAppnFK_1.ToString(), true)) + 
			(TitleDocValidationAppnFK_2 == null ? "": @"/TitleDocValidationAppnFK<==" + Utils.valNull(TitleDocValidationAppnFK_2.ToString(), true)) + 
			(ExceptionTypeFK_1 == null ? "": @"/ExceptionTypeFK==" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) + 
			(ExceptionTypeFK_2 == null ? "": @"/ExceptionTypeFK<==" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) + 
			(DateRaised_1 == null ? "": @"/DateRaised==" + Utils.valNull(Utils.ToDateString(DateRaised_1))) + 
			(DateRaised_2 == null ? "": @"/DateRaised<==" + Utils.valNull(Utils.ToDateString(DateRaised_2))) + 
			(DateResolved_1 == null ? "": @"/DateResolved==" + Utils.valNull(Utils.ToDateString(DateResolved_1))) + 
			(DateResolved_2 == null ? "": @"/DateResolved<==" + Utils.valNull(Utils.ToDateString(DateResolved_2))) + 
			(ExceptionNotes_1 == null ? "": @"/ExceptionNotes==" + Utils.valNull(ExceptionNotes_1, false)) + 
			(ResolutionNotes_1 == null ? "": @"/ResolutionNotes==" + Utils.valNull(ResolutionNotes_1, false));
		}
	}
}
