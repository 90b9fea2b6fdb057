/*
 * Maps a courier feedback item row to an object and builds the SQL text used to read it.
 * CourierFeedbackItem holds the row's columns and renders itself as strings: ToString,
 * ToStringJson and ToStringUrl all derive from ToStringUrlParameters. It also exposes a select
 * over tbCourierFeedbackItem joined to user and calendar views, and builds EXEC calls to the
 * stored procedure named by the static SysDataSP. CourierFeedbackItem_Search collects optional
 * filter values and turns them into the same kind of EXEC call, adding a parameter only for the
 * filters that are set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbCourierFeedbackItem", Schema="dbo")]
    public partial class CourierFeedbackItem {

		#region props

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _feedbackItemName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _updatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;


		#endregion

		/// <summary>
		/// Shared by every instance and by the static builders below, so setting SysDataSP once
		/// changes the procedure named in all later ALL and Row calls.
		/// </summary>
		private static string _SysDataSP = "CourierFeedbackItem_DataSource";

        public string _ModelName =>  typeof(CourierFeedbackItem).FullName ;
        /// <summary>
        /// Reads the Table attribute on the class, so with the attribute above this yields
        /// "tbCourierFeedbackItem"; without the attribute it falls back to the full type name.
        /// </summary>
        public string _TableName => typeof(CourierFeedbackItem).GetCustomAttributes(typeof(TableAttribute), false).Length > 0 ? ((TableAttribute)typeof(CourierFeedbackItem).GetCustomAttributes(typeof(TableAttribute), false)[0]).Name : typeof(CourierFeedbackItem).FullName;
        /// <summary>
        /// The LEFT JOINs keep rows whose audit user or date has no match and leave those friendly
        /// columns null. Style 106 renders dates as day, short month and year, prefixed by the
        /// calendar's weekday name. NOLOCK reads without shared locks, so uncommitted rows can
        /// appear.
        /// </summary>
        public string _SelectSQL => @"SELECT [tbCourierFeedbackItemEntryID]
		,[tbCourierFeedbackItemFeedbackItemName]
      ,CreatedByFriendly = mySysUser1.SysFriendlyName
      ,CreatedOnFriendly = mySysCal1.WeekDayLongName + ' ' + convert(varchar,ms.tbCourierFeedbackItemCreatedOn,106)
      ,UpdatedByFriendly = mySysUser2.SysFriendlyName
      ,UpdatedOnFriendly = mySysCal2.WeekDayLongName + ' ' + convert(varchar,ms.tbCourierFeedbackItemUpdatedOn,106)
      ,IsDeleted = convert(bit,case when ms.tbCourierFeedbackItemIsDeleted = 1 then 1 else 0 end)
      ,SysRow = ms.tbCourierFeedbackItemSysRowVersion

		,[tbCourierFeedbackItemCreatedBy]
      ,[tbCourierFeedbackItemCreatedOn]
      ,[tbCourierFeedbackItemUpdatedBy]
      ,[tbCourierFeedbackItemUpdatedOn]
      ,[tbCourierFeedbackItemIsDeleted]
      ,[tbCourierFeedbackItemSysRowVersion]

		FROM [dbo].[tbCourierFeedbackItem] ms
WITH (NOLOCK)
LEFT JOIN [dbo].[vwSysUser] mySysUser1 ON ms.tbCourierFeedbackItemCreatedBy = mySysUser1.SysUserEntryID
LEFT JOIN [dbo].[vwSysCalendar] mySysCal1 ON ms.tbCourierFeedbackItemCreatedOn = mySysCal1.SysDate
LEFT JOIN [dbo].[vwSysUser] mySysUser2 ON ms.tbCourierFeedbackItemUpdatedBy = mySysUser2.SysUserEntryID
LEFT JOIN [dbo].[vwSysCalendar] mySysCal2 ON ms.tbCourierFeedbackItemUpdatedOn = mySysCal2.SysDate
";


		/// <summary>
		/// Gives the same text as ToStringUrlParameters with braces turned into parentheses and
		/// every ampersand dropped, so the pairs run together.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters().Replace("{","(").Replace("}",")").Replace("&", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Swaps the CreatedOn= and UpdatedOn= keys for marker text; the last Replace only
			// changes output where the two markers sit directly next to each other.
			return ToStringUrlParameters(withParents).Replace("{","(").Replace("}",")").Replace("CreatedOn=", "OTWTBP").Replace("UpdatedOn=", "OTWTEB").Replace("OTWTBPOTWTEB", "OTWTEBOTWTBP");
		}

		public string ToStringUrlParameters(bool withParents=false)
		{
			// Empty or unset values are written as the bare key name rather than dropped: EntryID
			// 0 gives "EntryID&" and a null CreatedBy gives "CreatedBy&". For EntryID 7 and name
			// "Late" the text starts
			// "ErpWeb.Services.Models.CourierFeedbackItem&EntryID=7&FeedbackItemName=Late&", and
			// it always ends with a single space.
			return typeof(CourierFeedbackItem).FullName +"&EntryID=" + (EntryID>=1? EntryID.ToString() + "&": "EntryID&") +
		"FeedbackItemName=" + (string.IsNullOrEmpty(FeedbackItemName)? "FeedbackItemName&": FeedbackItemName + "&") +
		"CreatedBy=" + (CreatedBy==null? "CreatedBy&" : CreatedBy.ToString() + "&") +
		"CreatedOn=" + (CreatedOn==null? "CreatedOn&" : CreatedOn.ToString() + "&") +
		"UpdatedBy=" + (UpdatedBy==null? "UpdatedBy&" : UpdatedBy.ToString() + "&") +
		"UpdatedOn=" + (UpdatedOn==null? "UpdatedOn&" : UpdatedOn.ToString() + "&") +
		"IsDeleted=" + IsDeleted + "&" +
		"SysRowVersion=" + SysRowVersion + "&" +
		" ";
		}

		public string ToStringUrl()
		{
			// Strips the type name, spaces and ampersands, so the example above becomes
			// "EntryID=7FeedbackItemName=LateCreatedBy=CreatedBy..." with no separators between
			// pairs.
			return ToStringUrlParameters().Replace(typeof(CourierFeedbackItem).FullName ,"").Replace(" ", "").Replace("&", "");
		}


		#region children references

		public virtual async Task<ICollection<CourierCustomerFeedback>> CourierCustomerFeedbackCourierFeedbackItemFKs(string sqlFilter="")
		{
			// Checks the caller's filter before any SQL is built and throws "Invalid filter" if it
			// fails; an empty filter goes through the same check.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
			// The filter is appended after " And " only when it is non-empty: EntryID 4 with
			// filter "X = 1" gives "... WHERE CourierFeedbackItemFK = 4 And X = 1".
			return DTO.CourierCustomerFeedback_X("SELECT * FROM tbCourierCustomerFeedback WHERE CourierFeedbackItemFK = " + this.EntryID + "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " And " + sqlFilter));
		}

		/// <summary>
		/// The waybill of a feedback and what CRUD.Runsendemails (CRUDFeedback.cs) reads of it and of its courier class,
		/// as text.
		/// </summary>
		public string CourierAWBEntryFK { get; set; }
		/// <summary>
		/// These are plain text holders with no backing fields, and the string and SQL builders in
		/// this class do not read them.
		/// </summary>
		public string AWBNumber { get; set; }
		public string ClaimNumber { get; set; }
		public string CourierTypeNo { get; set; }
		public string CreatedDate { get; set; }
		public string CourierClassCode { get; set; }
		public string CourierClassDesc { get; set; }
		public string ConfigDeatils { get; set; }

		#endregion

        #region crud

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_1'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
				, @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowFirst(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_2'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowLast(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_3'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowPrevious(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_4'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        public static string RowNext(int id, string search = "") {
			return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_5'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"
				, @Search = " + Utils.valNull(search) + @"
				, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion

		public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
		public System.DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
		public int EntryID { get { return _entryID; } set { _entryID = value; } }
		/// <summary>
		/// Reads and writes the _FeedbackItemName property declared at the end of the class, so
		/// that property, not the _feedbackItemName field, holds the name the string builders
		/// print.
		/// </summary>
		public string FeedbackItemName { get { return _FeedbackItemName; } set { _FeedbackItemName = value; } }
		public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
		/// <summary>
		/// Static, so one value serves every instance and the static builders above.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
		public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
		public string _FeedbackItemName { get; set; }
	}

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierFeedbackItem_Search {

		#region props

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FeedbackItemName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FeedbackItemName_1;


		#endregion

        /// <summary>
        /// Kept per instance, unlike the static name on CourierFeedbackItem. The Bind attribute
        /// stops posted form data from setting it, and its getter is private.
        /// </summary>
        string _SysDataSP = "CourierFeedbackItem_DataSource";

        public CourierFeedbackItem_Search() {}

		public string SysDataSP  { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search() {
            return @"EXEC " + SysDataSP + @" 
				@Action = 'CD_1'
				, @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @"
				, @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1 == null? "": (@"
				, @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + 
				(EntryID_2 == null? "": (@"
				, @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) + 
				(FeedbackItemName_1 == null? "": (@"
				, @FeedbackItemName_1 = " + Utils.valNull(FeedbackItemName_1, false)));
		}


        /// <summary>
        /// These are the bound filter inputs that Search reads; leaving one null leaves its
        /// parameter out of the call entirely.
        /// </summary>
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string FeedbackItemName_1 { get { return _FeedbackItemName_1; } set { _FeedbackItemName_1 = value; } }
    }

}
