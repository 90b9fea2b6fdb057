/*
 * Maps one row of table dbo.tbChatBotq to an object, keeping each column in a private backing
 * field behind a plain property. It turns the row into query-string style text, optionally nesting
 * the text of its related rows. Related rows are read by building SQL text and passing it to the
 * DTO helpers: single parent rows are fetched on first access and cached in private fields, while
 * child collections are queried again on every call. Static helpers build EXEC text for a stored
 * procedure whose name lives in one static field shared by every instance, filling in the user and
 * session values from the current session.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbChatBotq", Schema = "dbo")]
    public partial class ChatBotq
    {

    
	 	/// <summary>
        /// EntryID
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;

	 	/// <summary>
        /// ChatRequest
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChatRequest;

	 	/// <summary>
        /// ChoiceLetter
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ChoiceLetter;

	 	/// <summary>
        /// ParentFK
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK;

	 	/// <summary>
        /// NotesRequired
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _NotesRequired;

	 	/// <summary>
        /// DeleteNotesAfterValidation
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _DeleteNotesAfterValidation;

	 	/// <summary>
        /// ObjectsFK
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ObjectsFK;

	 	/// <summary>
        /// CreatedBy
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

	 	/// <summary>
        /// CreatedOn
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;

	 	/// <summary>
        /// UpdatedBy
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

	 	/// <summary>
        /// UpdatedOn
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;

	 	/// <summary>
        /// IsDeleted
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;

	 	/// <summary>
        /// SysRowVersion
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

	 	/// <summary>
        /// SysRef
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

	 	/// <summary>
        /// ColName
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ColName;

	 	/// <summary>
        /// ChatBotClientFK
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _ChatBotClientFK;

	 	/// <summary>
        /// ChatBotIntroFK
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ChatBotIntroFK;

	 	/// <summary>
        /// SortOrder
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SortOrder;

	 	/// <summary>
        /// FailureMessage
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FailureMessage;

	 	/// <summary>
        /// FailureStep
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _FailureStep;
			
		/// <summary>
		/// Caches for the related rows, filled by the navigation getters below. Nothing in the
		/// class resets them, so once a row is found it is returned on every later get, even if the
		/// matching FK property is set to a new value afterwards.
		/// </summary>
		private ChatBotq _ChatBotqParentFK;
		private Objects _ObjectsObjectsFK;
		private ChatBotIntro _ChatBotIntroChatBotIntroFK;
		private ChatBotq _ChatBotqFailureStep;

        public string _ModelName { get { return "ChatBotq"; } }
        public string _TableName { get { return "tbChatBotq"; } }
        /// <summary>
        /// Lists all twenty columns with no WHERE clause; the trailing space lets a caller append a
        /// clause directly.
        /// </summary>
        public string _SelectSQL {
				get {
                return @"SELECT [EntryID], [ChatRequest], [ChoiceLetter], [ParentFK], [NotesRequired], [DeleteNotesAfterValidation], [ObjectsFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef], [ColName], [ChatBotClientFK], [ChatBotIntroFK], [SortOrder], [FailureMessage], [FailureStep] FROM [tbChatBotq] ";
            }
        }

		/// <summary>
		/// Builds on the parameter text without parents. Replace is case-sensitive, so the
		/// uppercase NULL markers are left alone. For example "?EntryID=7&amp;NULL&amp;" becomes
		/// "EntryID=7&amp;&amp;NULL&amp;&amp;": every ampersand is doubled and every "?" is
		/// removed, including any inside field values.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("=null", "=~").Replace("&", "&&").Replace("?", ""); }
		/// <summary>
		/// Defaults to withParents = true, so related rows appear nested in parentheses. Their own
		/// leading "?" is removed by the final Replace, and the "+" and ":" replacements also reach
		/// text inside the nested rows.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("=null", "=~").Replace("&", "&&").Replace("+", "%2B").Replace(":", "=2A").Replace("?", ""); }

		/// <summary>
		/// Emits fields in a fixed order, from a leading "?" to a closing "EXT=". Empty strings,
		/// and EntryID or ChatBotClientFK below 1, emit a bare "NULL&amp;" with no field name. Null
		/// ints and dates emit "Name=NULL&amp;", but a null FK emits nothing at all. Booleans print
		/// as True or False, and dates use the current culture. For example EntryID 7 with
		/// ChatRequest "Hi" starts
		/// "?EntryID=7&amp;ChatRequest=Hi&amp;NULL&amp;NotesRequired=False&amp;...". With
		/// withParents, each FK that is set goes through its navigation getter, which may run a
		/// query, and the recursion climbs the chain of related rows.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
		return 
		"?" + (this.EntryID < 1 ? "NULL&" : "EntryID=" + this.EntryID.ToString() + "&") +
		(string.IsNullOrEmpty(this.ChatRequest) ? "NULL&" : "ChatRequest=" + this.ChatRequest.ToString() + "&") +
		(string.IsNullOrEmpty(this.ChoiceLetter) ? "NULL&" : "ChoiceLetter=" + this.ChoiceLetter.ToString() + "&") +
		(!this.ParentFK.HasValue ? "" : withParents ? "ParentFK=(" + ChatBotqParentFK.ToStringUrlParameters(withParents) + ")&" : "ParentFK=" + this.ParentFK.ToString() + "&") +
		"NotesRequired=" + this.NotesRequired.ToString() +
		"&DeleteNotesAfterValidation=" + this.DeleteNotesAfterValidation.ToString() + "&" +
		(!this.ObjectsFK.HasValue ? "" : withParents ? "ObjectsFK=(" + ObjectsObjectsFK.ToStringUrlParameters(withParents) + ")&" : "ObjectsFK=" + this.ObjectsFK.ToString() + "&") +
		(!this.CreatedBy.HasValue ? "CreatedBy=NULL&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
		(!this.CreatedOn.HasValue ? "CreatedOn=NULL&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
		(!this.UpdatedBy.HasValue ? "UpdatedBy=NULL&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
		(!this.UpdatedOn.HasValue ? "UpdatedOn=NULL&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
		"IsDeleted=" + this.IsDeleted.ToString() +
		"&SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
		(string.IsNullOrEmpty(this.SysRef) ? "NULL&" : "SysRef=" + this.SysRef.ToString() + "&") +
		(string.IsNullOrEmpty(this.ColName) ? "NULL&" : "ColName=" + this.ColName.ToString() + "&") +
		(this.ChatBotClientFK < 1 ? "NULL&" : "ChatBotClientFK=" + this.ChatBotClientFK.ToString() + "&") +
		(!this.ChatBotIntroFK.HasValue ? "" : withParents ? "ChatBotIntroFK=(" + ChatBotIntroChatBotIntroFK.ToStringUrlParameters(withParents) + ")&" : "ChatBotIntroFK=" + this.ChatBotIntroFK.ToString() + "&") +
		(string.IsNullOrEmpty(this.SortOrder) ? "SortOrder=NULL&" : "SortOrder=" + this.SortOrder.ToString() + "&") +
		(string.IsNullOrEmpty(this.FailureMessage) ? "NULL&" : "FailureMessage=" + this.FailureMessage.ToString() + "&") +
		(!this.FailureStep.HasValue ? "" : withParents ? "FailureStep=(" + ChatBotqFailureStep.ToStringUrlParameters(withParents) + ")&" : "FailureStep=" + this.FailureStep.ToString() + "&") +
		"EXT="
		;
		}
		public string ToStringUrl() {
		// Removes "?", "EXT=" and every "&", so fields run together with no separator, e.g.
		// "EntryID=7ChatRequest=HiNULLNotesRequired=False...".
		return ToStringUrlParameters().Replace("?", "").Replace("EXT=", "").Replace("&", "");
		}

		/// <summary>
		/// Reads tbChatBota rows that point at this EntryID. A non-empty sqlFilter is wrapped in
		/// parentheses after AND, so "A = 1 OR B = 2" still applies only within this row's
		/// children: "... WHERE ChatbotqFK = 7 AND (A = 1 OR B = 2)". Nothing is awaited, so the
		/// query runs before the task is returned, and nothing is cached.
		/// </summary>
		public virtual async Task<ICollection<ChatBota>> ChatBotaChatBotqFKs(string sqlFilter = "") { 
			return DTO.ChatBota_X("SELECT * FROM tbChatBota WHERE ChatbotqFK = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")); }
		/// <summary>
		/// Rows whose ParentFK is this row, the reverse side of ChatBotqParentFK.
		/// </summary>
		public virtual async Task<ICollection<ChatBotq>> ChatBotqParentFKs(string sqlFilter = "") { 
			return DTO.ChatBotq_X("SELECT * FROM tbChatBotq WHERE ParentFK = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")); }
		/// <summary>
		/// Rows whose FailureStep is this row, the reverse side of ChatBotqFailureStep.
		/// </summary>
		public virtual async Task<ICollection<ChatBotq>> ChatBotqFailureSteps(string sqlFilter = "") { 
			return DTO.ChatBotq_X("SELECT * FROM tbChatBotq WHERE FailureStep = " + this.EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")")); }

    /// <summary>
    /// The attributes pair this getter with ChatBotqParentFKs and the ParentFK column.
    /// </summary>
    [InverseProperty("ChatBotqParentFKs")]
	[ForeignKey("ParentFK")]
	public virtual ChatBotq ChatBotqParentFK
	{ 
		get 
		{ 
		// With no ParentFK the getter returns null without touching the database.
		if (this.ParentFK.HasValue)
		{
			// FirstOrDefault yields null when no row matches. Because the cache test is "== null",
			// that lookup is then repeated on every get.
			if (this._ChatBotqParentFK == null) { this._ChatBotqParentFK = DTO.ChatBotq_X("SELECT * FROM tbChatBotq WHERE EntryID = " + this.ParentFK.ToString()).FirstOrDefault(); };
			return this._ChatBotqParentFK;
		}
		else
		{
			return null;
		} }
	}

    /// <summary>
    /// Same lazy pattern as ChatBotqParentFK, reading tbObjects by ObjectsFK.
    /// </summary>
    [InverseProperty("ChatBotqObjectsFKs")]
	[ForeignKey("ObjectsFK")]
	public virtual Objects ObjectsObjectsFK
	{ 
		get 
		{ 
		if (this.ObjectsFK.HasValue)
		{
			if (this._ObjectsObjectsFK == null) { this._ObjectsObjectsFK = DTO.Objects_X("SELECT * FROM tbObjects WHERE EntryID = " + this.ObjectsFK.ToString()).FirstOrDefault(); };
			return this._ObjectsObjectsFK;
		}
		else
		{
			return null;
		} }
	}

    /// <summary>
    /// Same lazy pattern, reading tbChatBotIntro by ChatBotIntroFK.
    /// </summary>
    [InverseProperty("ChatBotqChatBotIntroFKs")]
	[ForeignKey("ChatBotIntroFK")]
	public virtual ChatBotIntro ChatBotIntroChatBotIntroFK
	{ 
		get 
		{ 
		if (this.ChatBotIntroFK.HasValue)
		{
			if (this._ChatBotIntroChatBotIntroFK == null) { this._ChatBotIntroChatBotIntroFK = DTO.ChatBotIntro_X("SELECT * FROM tbChatBotIntro WHERE entryID = " + this.ChatBotIntroFK.ToString()).FirstOrDefault(); };
			return this._ChatBotIntroChatBotIntroFK;
		}
		else
		{
			return null;
		} }
	}

    /// <summary>
    /// A second link from this table to itself: FailureStep holds the EntryID of another row in
    /// this table.
    /// </summary>
    [InverseProperty("ChatBotqFailureSteps")]
	[ForeignKey("FailureStep")]
	public virtual ChatBotq ChatBotqFailureStep
	{ 
		get 
		{ 
		if (this.FailureStep.HasValue)
		{
			if (this._ChatBotqFailureStep == null) { this._ChatBotqFailureStep = DTO.ChatBotq_X("SELECT * FROM tbChatBotq WHERE EntryID = " + this.FailureStep.ToString()).FirstOrDefault(); };
			return this._ChatBotqFailureStep;
		}
		else
		{
			return null;
		} }
	}
		/// <summary>
		/// One static value shared by every instance and thread in the process.
		/// </summary>
		private static string SysDataSP_ = "spSysSelectData";
		/// <summary>
		/// The setter is public and the getter private, so setting the name once changes the target
		/// of every later ALL and Row call.
		/// </summary>
		public static string SysDataSP { private get { return SysDataSP_; } set { SysDataSP_ = value; } }
        
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
                return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))  + ", @Search = " + MyCode.Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// The Row helpers match ALL except that the paging pair is replaced by one row ID
        /// parameter; only that parameter's name differs between them.
        /// </summary>
        public static string RowFirst(int id, string search = "") {
                return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))  + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowFirstID = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowLast(int id, string search = "") { 
                return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))  + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowLastID = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") {
                return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")  + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))  + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowPreviousFromID = " +  id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") {
                return "EXEC " + SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search = " + MyCode.Utils.valNull(search) + ", @RowNextFromID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        /// <summary>
        /// Properties are direct pass-throughs with no validation or change tracking.
        /// </summary>
        public int ChatBotClientFK { get { return _ChatBotClientFK; } set { _ChatBotClientFK = value; } }
        public int? ChatBotIntroFK { get { return _ChatBotIntroFK; } set { _ChatBotIntroFK = value; } }
        public string ChatRequest { get { return _ChatRequest; } set { _ChatRequest = value; } }
        public string ChoiceLetter { get { return _ChoiceLetter; } set { _ChoiceLetter = value; } }
        public string ColName { get { return _ColName; } set { _ColName = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public bool DeleteNotesAfterValidation { get { return _DeleteNotesAfterValidation; } set { _DeleteNotesAfterValidation = value; } }
        /// <summary>
        /// ToStringUrlParameters treats values below 1 as absent. The child queries put this value
        /// into their SQL without quotes.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string FailureMessage { get { return _FailureMessage; } set { _FailureMessage = value; } }
        public int? FailureStep { get { return _FailureStep; } set { _FailureStep = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool NotesRequired { get { return _NotesRequired; } set { _NotesRequired = value; } }
        public int? ObjectsFK { get { return _ObjectsFK; } set { _ObjectsFK = value; } }
        public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
        public string SortOrder { get { return _SortOrder; } set { _SortOrder = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when it is 0.
        /// </summary>
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
