/*
 * Maps a dbo.tbReversalRequest row to an object and builds the text commands that other code sends
 * to the database. ReversalRequest holds the row's columns and renders them as slash-and-ampersand
 * parameter text, which ToString, ToStringJson and ToStringUrl reshape. It lazily fetches its
 * teller and bank transaction parents and passes its EntryID to DTO readers to get child
 * collections. Its static builders and ReversalRequest_Search.Search compose EXEC commands from
 * '/Name/value' segments, each starting with the user and session read through
 * Utils.GetSessionValue.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;
	
    [Table(@"tbReversalRequest", Schema = @"dbo")]
    public partial class ReversalRequest 
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _RequestedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _RequestNotes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool _IsDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _SysRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _BankTransactionFK;

		/// <summary>
		/// Per-instance cache for TellerRequestedBy, set only after a lookup returns a row.
		/// </summary>
		Teller _TellerRequestedBy;

		/// <summary>
		/// Per-instance cache for BankTransactionBankTransactionFK, filled the same way as the
		/// teller cache.
		/// </summary>
		BankTransaction _BankTransactionBankTransactionFK;

		static string _SysDataSP = "PC_tbReversalRequest_O";


        // readonly
        public string _ModelName => "ReversalRequest";
        public string _TableName => @"tbReversalRequest";
        /// <summary>
        /// Reads go through the vbReversalRequest view, while _TableName names the underlying
        /// table.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM vbReversalRequest";

		
        /// <summary>
        /// Turns '=' into ':' and '&amp;' into ',', then folds any ',:' pair back to ':', so
        /// '/EntryID/5&amp;RequestNotes=x' becomes '/EntryID/5,RequestNotes:x'; parents are left
        /// out because the default withParents is false.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"=", ":").Replace(@"&", ",").Replace(@",:",@":");
        }
        /// <summary>
        /// Unlike ToString, this includes parents by default, swaps parentheses for braces and
        /// doubles backslashes after the same separator replacements.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"=", ":").Replace(@"&", ",").Replace(@",:",@":").Replace("(","{").Replace(")","}").Replace(@"\",@"\\");
        }
		/// <summary>
		/// EntryID becomes a '/EntryID/n' prefix and every other column becomes '&amp;Name=value'.
		/// Null or empty columns appear as 'Name=null', except RequestedBy and BankTransactionFK,
		/// which are dropped when they are absent or below 1. With withParents, those two keys
		/// embed the parent's own parameter string, recursing with the same flag. An EntryID of 0
		/// starts the text directly with '&amp;'.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
                  return
                      $@"{(EntryID < 1 ? "" : "/EntryID/" + EntryID.ToString() + "")}"+
					  $@"{(!RequestedBy.HasValue ? "" : (withParents ? "&" + "RequestedBy.TellerRequestedBy=" + TellerRequestedBy.ToStringUrlParameters(withParents) : "&" + "RequestedBy=" + (RequestedBy).ToString() + ""))}" +
					  $@"{(string.IsNullOrEmpty(RequestNotes) ? "&" + "RequestNotes=null" : "&" + "RequestNotes=" + RequestNotes + "")}" +
					  $@"{(!CreatedBy.HasValue ? "&" + "CreatedBy=null" : "&" + "CreatedBy=" + (CreatedBy).ToString() + "")}" +
					  $@"{(!CreatedOn.HasValue ? "&" + "CreatedOn=null" : "&" + "CreatedOn=" + (CreatedOn).ToString() + "")}" +
					  $@"{(!UpdatedBy.HasValue ? "&" + "UpdatedBy=null" : "&" + "UpdatedBy=" + (UpdatedBy).ToString() + "")}" +
					  $@"{(!UpdatedOn.HasValue ? "&" + "UpdatedOn=null" : "&" + "UpdatedOn=" + (UpdatedOn).ToString() + "")}" +
					  $@"&" + "IsDeleted=" + IsDeleted.ToString() + "" +
					  $@"&" + "SysRowVersion=" + SysRowVersion.ToString() + "" +
					  $@"{(string.IsNullOrEmpty(SysRef) ? "&" + "SysRef=null" : "&" + "SysRef=" + SysRef + "")}" +
					  $@"{(BankTransactionFK < 1 ? "" : (withParents ? "&" + "BankTransactionFK.BankTransactionBankTransactionFK=" + BankTransactionBankTransactionFK.ToStringUrlParameters(withParents) : "&" + "BankTransactionFK=" + (BankTransactionFK).ToString() + ""))}" +
                      $@"";
		} 
		
		/// <summary>
		/// Removes every slash, so '/EntryID/5&amp;RequestNotes=x' becomes
		/// 'EntryID5&amp;RequestNotes=x'.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("/", "");
		}


		#region asynchronous loading

		/// <summary>
		/// These methods are async but contain no await, so each DTO call runs synchronously. Each
		/// passes '/&lt;foreign key column&gt;/' plus this EntryID, with sqlFilter appended
		/// unchanged.
		/// </summary>
		public virtual async Task<ICollection<BankDeposit>> BankDepositReversalFKs(string sqlFilter="")
		{
			return (DTO.BankDeposit_X("/ReversalFK/" + this.EntryID + sqlFilter));
		}
		public virtual async Task<ICollection<ReversalRequestAttachment>> ReversalRequestAttachmentReversalRequestFKs(string sqlFilter="")
		{
			return (DTO.ReversalRequestAttachment_X("/ReversalRequestFK/" + this.EntryID + sqlFilter));
		}
		public virtual async Task<ICollection<ReversalRequestProcessing>> ReversalRequestProcessingReversalRequestFKs(string sqlFilter="")
		{
			return (DTO.ReversalRequestProcessing_X("/ReversalRequestFK/" + this.EntryID + sqlFilter));
		}
		public virtual async Task<ICollection<ReversalRequestProcessingException>> ReversalRequestProcessingExceptionReversalRequestFKs(string sqlFilter="")
		{
			return (DTO.ReversalRequestProcessingException_X("/ReversalRequestFK/" + this.EntryID + sqlFilter));
		}
		
		[ForeignKey("RequestedBy")]
		[InverseProperty("ReversalRequestRequestedBys")]
		public virtual Teller TellerRequestedBy
		{
			// Returns null without querying when RequestedBy has no value. A lookup that finds no
			// row leaves the cache null, so the next read queries again. A cached teller is kept
			// even if RequestedBy is later changed.
			get { return RequestedBy.HasValue ? _TellerRequestedBy ?? (_TellerRequestedBy = DTO.Teller_X("SELECT * FROM tbTeller WHERE EntryID = " +(RequestedBy)).FirstOrDefault()) : null; }
		} 
		
		[ForeignKey("BankTransactionFK")]
		[InverseProperty("ReversalRequestBankTransactionFKs")]
		public virtual BankTransaction BankTransactionBankTransactionFK 
		{ 
			// A BankTransactionFK of 0 or less counts as having no parent and returns null;
			// otherwise the caching works as it does for TellerRequestedBy.
			get { return BankTransactionFK >= 1 ? _BankTransactionBankTransactionFK ?? (_BankTransactionBankTransactionFK = DTO.BankTransaction_X("SELECT * FROM tbBankTransaction WHERE EntryID = " + BankTransactionFK).FirstOrDefault()) : null; } 
		}

		#endregion

		
		#region SQLBuilders

		/// <summary>
		/// Pages are requested by number and size, formatted with the invariant culture. For
		/// example, ALL("", 2, 25) yields 'EXEC ' + SysDataSP +
		/// '/UserEntryID/&lt;user&gt;/SessionID/&lt;session&gt;/Search/' + Utils.valNull("") +
		/// '/PageNo/2/PageSize/25'. 'MissingUser' or 'MissingSession' is used when the session
		/// value is absent.
		/// </summary>
		public static string ALL(string search= "", int pageNo = 1 , int pageSize = 25)   
		{
			return $@"EXEC {SysDataSP}/UserEntryID/" + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/" + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/PageNo/" + pageNo.ToString(CultureInfo.InvariantCulture) + "/PageSize/" + pageSize.ToString(CultureInfo.InvariantCulture);
		} 
		/// <summary>
		/// Uses the same prefix as ALL but, instead of paging, adds a direction keyword and the
		/// given EntryID; RowLast, RowPrevious and RowNext differ only in that keyword.
		/// </summary>
		public static string RowFirst(int id, string search= "" )        
		{
			return $@"EXEC {SysDataSP}/UserEntryID/"  + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/"  + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/First/EntryID/" + id.ToString(CultureInfo.InvariantCulture);
		} 
		public static string RowLast(int id, string search= ""  )       
		{
			return $@"EXEC {SysDataSP}/UserEntryID/"  + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/"  + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/Last/EntryID/" + id.ToString(CultureInfo.InvariantCulture);
		} 
		public static string RowPrevious( int id, string search= ""  )   
		{
			return $@"EXEC {SysDataSP}/UserEntryID/"  + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/"  + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/Previous/EntryID/" + id.ToString(CultureInfo.InvariantCulture);
		}  
		public static string RowNext(int id, string search= ""  )   
		{
			return $@"EXEC {SysDataSP}/UserEntryID/" + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/" + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/Next/EntryID/" + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int BankTransactionFK { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	/// <summary>
    	/// Values below 1 are treated as unset: ToStringUrlParameters omits the '/EntryID/' prefix
    	/// for them.
    	/// </summary>
    	public int EntryID { get; set; }
    	public bool IsDeleted { get; set; }
    	public string RequestNotes { get; set; }
    	/// <summary>
    	/// A null value makes TellerRequestedBy return null and drops the key from the parameter
    	/// text.
    	/// </summary>
    	public int? RequestedBy { get; set; }
    	public string SysRef { get; set; }
    	/// <summary>
    	/// Always written to the parameter text, even when it is 0.
    	/// </summary>
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public static string SysDataSP { get; set; }
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ReversalRequest_Search
	{
		/// <summary>
		/// Each filterable column has fields numbered 1 and 2, which Search emits as separate
		/// '/Name1/' and '/Name2/' segments.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2;

		/// <summary>
		/// This is the instance default for the procedure name that SysDataSP reads and writes. The
		/// Bind attribute on the class keeps MVC model binding from setting it from request data.
		/// </summary>
		private string _SysDataSP = "PC_tbReversalRequest_O";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _RequestedBy_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _RequestedBy_2;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _RequestNotes_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BankTransactionFK_1;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _BankTransactionFK_2;


		#region SQLBuilders

		/// <summary>
		/// Adds one segment per filter that is set and skips the rest. RequestNotes_1 is sent
		/// whenever it is not null, even if it is empty. For example, EntryID_1 = 10 with nothing
		/// else set yields the user and session prefix followed by '/EntryID1/' +
		/// Utils.valNull("10", true).
		/// </summary>
		public string Search ()
		{
			return $@"EXEC {SysDataSP}/UserEntryID/" + Utils.GetSessionValue(Sessions.UserEntryID,"MissingUser")+ "/SessionID/" + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") +
$@"{ (!EntryID_1.HasValue ? "" : "/EntryID1/" + Utils.valNull(EntryID_1.ToString(),true) + "")}" +
$@"{ (!EntryID_2.HasValue ? "" : "/EntryID2/" + Utils.valNull(EntryID_2.ToString(),true) + "")}" +
$@"{ (!RequestedBy_1.HasValue ? "" : "/RequestedBy1/" + Utils.valNull(RequestedBy_1.ToString(),true) + "")}" +
$@"{ (!RequestedBy_2.HasValue ? "" : "/RequestedBy2/" + Utils.valNull(RequestedBy_2.ToString(),true) + "")}" +
$@"{ (RequestNotes_1 == null ? "" : "/RequestNotes1/" + Utils.valNull(RequestNotes_1,false) + "")}" +
$@"{ (!BankTransactionFK_1.HasValue ? "" : "/BankTransactionFK1/" + Utils.valNull(BankTransactionFK_1.ToString(),true) + "")}" +
$@"{ (!BankTransactionFK_2.HasValue ? "" : "/BankTransactionFK2/" + Utils.valNull(BankTransactionFK_2.ToString(),true) + "")}" +
"";
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? BankTransactionFK_1 { get; set; }
		public int? BankTransactionFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string RequestNotes_1 { get; set; }
		public int? RequestedBy_1 { get; set; }
		public int? RequestedBy_2 { get; set; }
		/// <summary>
		/// Backed by _SysDataSP, so Search uses the default procedure name unless a caller replaces
		/// it.
		/// </summary>
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
