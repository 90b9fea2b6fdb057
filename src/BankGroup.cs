namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Globalization;
	using System.Web;
	using System.Xml.Serialization;
    using System.Resources;
    using System.Threading.Tasks;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using Newtonsoft.Json;

    using ErpWeb.Services;
    using ErpWeb.Services.Controllers;
    using ErpWeb.Services.MyCode;
	
	/// <summary>
	/// There are no comments for Models.BankGroup in the schema.
	/// </summary>
	/// <remarks>
	/// This class corresponds to the database table tbBankGroup.
	/// </remarks>
	[Table(@"tbBankGroup", Schema = "dbo")]
	public  class BankGroup
	{

		/// <summary>Column names of the table that the DTO readers name.</summary>
		public static class Cols
		{
			public const string BankGroupName = "BankGroupName";
			public const string Notes = "Notes";
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _ParentFK;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _BankGroupName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _Notes;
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
		
		// ParentFK
		/// <summary>
		/// There are no comments for ParentFK in the schema.
		/// </summary>
		public int? ParentFK {
			get { return _ParentFK; }
			set { if (_ParentFK != value) { _ParentFK = value; } }
		}
		
		// BankGroupName
		/// <summary>
		/// There are no comments for BankGroupName in the schema.
		/// </summary>
		public string BankGroupName {
			get { return _BankGroupName; }
			set { if (_BankGroupName != value) { _BankGroupName = value; } }
		}
		
		// Notes
		/// <summary>
		/// There are no comments for Notes in the schema.
		/// </summary>
		public string Notes {
			get { return _Notes; }
			set { if (_Notes != value) { _Notes = value; } }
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
		/// Static, so one assignment redirects every later ALL and Row* request for bank groups.
		/// The getter is private.
		/// </summary>
		public static string SysDataSP { private get; set; } = @"ERp_BankGroupX";
		
		public string _ModelName { get {return @"BankGroup";}}
		public string _TableName { get {return @"tbBankGroup";}}
		public string _SelectSQL { get {return @"spErp_Get_Bank_Group";}}
		
		/// <summary>
		/// Cache for the parent group. It is filled on the first read of BankGroupParentFK while
		/// ParentFK has a value.
		/// </summary>
		private BankGroup _BankGroupParentFK;
		
		public override string ToString()
		{
			// Removes '&', '/' and '=' so pairs run together. This is used for display, not
			// parsing.
			return ToStringUrlParameters().Replace(@"&", @"").Replace(@"/", @"").Replace(@"=", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Build the URL and encode it as JSon
			return ToStringUrlParameters(withParents).Replace(@"&", @"").Replace(@"/", @"").Replace(@"=", @":").Replace(@"'", @"""").Replace(@" ", @"");
		}

		/// <summary>
		/// Same layout as the other models: a leading '&amp;', "Name=value&amp;" pairs, "Name=" for
		/// empty fields, and a closing '/'. A null ParentFK, meaning a top-level group, leaves the
		/// ParentFK pair out.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Build the URL
			return @"&" + (EntryID < 1 ? @"EntryID=&" : @"EntryID=" + EntryID.ToString() + "&") + 
			(ParentFK == null ? "" : withParents ? @"ParentFK=" + BankGroupParentFK.ToStringUrlParameters(withParents) +@"/&" : @"ParentFK=" + ParentFK.ToString() + "&") +
			(string.IsNullOrEmpty(BankGroupName) ? @"BankGroupName=&" : @"BankGroupName=" + BankGroupName + "&") + 
			(string.IsNullOrEmpty(Notes) ? @"Notes=&" : @"Notes=" + Notes + "&") + 
			(CreatedBy == null ? @"CreatedBy=&" : @"CreatedBy=" + CreatedBy + "&") + 
			(CreatedOn == null ? @"CreatedOn=&" : @"CreatedOn=" + CreatedOn + "&") + 
			(UpdatedBy == null ? @"UpdatedBy=&" : @"UpdatedBy=" + UpdatedBy + "&") + 
			(UpdatedOn == null ? @"UpdatedOn=&" : @"UpdatedOn=" + UpdatedOn + "&") + 
			@"IsDeleted=" + IsDeleted + "&" + 
			@"SysRowVersion=" + SysRowVersion + "&" + 
			(string.IsNullOrEmpty(SysRef) ? @"SysRef=&" : @"SysRef=" + SysRef + "&") + 
			"/";
		}

		public string ToStringUrl()
		{
			// Build the URL
			return ToStringUrlParameters().Replace(@"/", "").Replace("/", "").Replace("&", "");
		}
		
		/// <summary>
		/// There are no comments for BankGroupParentFK in the schema.
		/// </summary>
		[ForeignKey(@"ParentFK")]
		[InverseProperty(@"BankGroupParentFKs")]
		public virtual BankGroup BankGroupParentFK
		{
			get
			{
				// A null ParentFK returns null without a query. Otherwise the first matching row
				// is cached. The parent row must exist, or indexing [0] throws.
				return ParentFK == null? null : _BankGroupParentFK ?? (_BankGroupParentFK = (DTO.BankGroup_X(@"Filter==EntryID=" + ParentFK).FirstOrDefault()));
			}
		}
		
		/// <summary>
		/// There are no comments for BankGroupMembersBankGroupFKs in the schema.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<BankGroupMembers>> BankGroupMembersBankGroupFKs(string sqlFilter = "")
		{
			return DTO.BankGroupMembers_X(@"Filter==BankGroupFK=" + EntryID + @"/" + sqlFilter);
		}

		/// <summary>
		/// There are no comments for BankGroupParentFKs in the schema.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<BankGroup>> BankGroupParentFKs(string sqlFilter = "")
		{
			return DTO.BankGroup_X(@"Filter==ParentFK=" + EntryID + @"/" + sqlFilter);
		}

		/// <summary>
		/// Builds the paged request as '/'-joined "Key==value" segments. The defaults end in
		/// "PageNumber==1/PageSize==25". User and session IDs are read from the current session.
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
		/// Sends the key "RowPrev", which the procedure matches exactly.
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
}
