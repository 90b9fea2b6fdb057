/*
 * Maps one attachment row of a reversal request to an object and renders it as key/value text. It
 * lazily loads and caches its parent ReversalRequest and its attachment-type row, and builds EXEC
 * command strings for paging and record navigation. The three string forms all rewrite the output
 * of ToStringUrlParameters. When parents are included, the parent request's text in turn pulls in
 * that request's own teller and bank transaction.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System;
    using System.Globalization;
    using System.Data.SqlClient;
    using ErpWeb.Services.MyCode;
	
    [Table(@"tbReversalRequestAttachment", Schema = @"dbo")]
    public partial class ReversalRequestAttachment 
    {
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _ReversalRequestFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Filename;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _FileSize;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _MimeType;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AttachmentType;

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
		string _AttachmentContents;

		/// <summary>
		/// Cache behind ReversalRequestReversalRequestFK; once it holds a request, later reads
		/// return it without a query.
		/// </summary>
		ReversalRequest _ReversalRequestReversalRequestFK;

		/// <summary>
		/// Cache behind ReversalRequestAttachmentTypeAttachmentType, filled the same way.
		/// </summary>
		ReversalRequestAttachmentType _ReversalRequestAttachmentTypeAttachmentType;

		static string _SysDataSP = "PC_tbReversalRequestAttachment_O";


        // readonly
        public string _ModelName => "ReversalRequestAttachment";
        public string _TableName => @"tbReversalRequestAttachment";
        public string _SelectSQL => "SELECT * FROM vbReversalRequestAttachment";

		
        /// <summary>
        /// Uses the same colon/comma rewrite as the request's ToString, with parents left out, so
        /// "&amp;Filename=a.pdf" becomes ",Filename:a.pdf".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(@"=", ":").Replace(@"&", ",").Replace(@",:",@":");
        }
        /// <summary>
        /// withParents defaults to true, so a set ReversalRequestFK inlines the parent request's
        /// text, which itself inlines that request's teller and bank transaction. One call can
        /// therefore trigger several lookups, each cached on its own object. After that, braces
        /// replace parentheses and backslashes are doubled.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"=", ":").Replace(@"&", ",").Replace(@",:",@":").Replace("(","{").Replace(")","}").Replace(@"\",@"\\");
        }
		/// <summary>
		/// Example with EntryID 3, ReversalRequestFK 42, Filename "a.pdf" and nothing else set:
		/// "/EntryID/3&amp;ReversalRequestFK=42&amp;Filename=a.pdf&amp;FileSize=null&amp;MimeType=null&amp;Notes=null&amp;CreatedBy=null&amp;CreatedOn=null&amp;UpdatedBy=null&amp;UpdatedOn=null&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=null".
		/// A null AttachmentType or a ReversalRequestFK below 1 is left out rather than written as
		/// null.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
                  return
                      $@"{(EntryID < 1 ? "" : "/EntryID/" + EntryID.ToString() + "")}"+
					  $@"{(ReversalRequestFK < 1 ? "" : (withParents ? "&" + "ReversalRequestFK.ReversalRequestReversalRequestFK=" + ReversalRequestReversalRequestFK.ToStringUrlParameters(withParents) : "&" + "ReversalRequestFK=" + (ReversalRequestFK).ToString() + ""))}" +
					  $@"{(string.IsNullOrEmpty(Filename) ? "&" + "Filename=null" : "&" + "Filename=" + Filename + "")}" +
					  $@"{(!FileSize.HasValue ? "&" + "FileSize=null" : "&" + "FileSize=" + (FileSize).ToString() + "")}" +
					  $@"{(string.IsNullOrEmpty(MimeType) ? "&" + "MimeType=null" : "&" + "MimeType=" + MimeType + "")}" +
					  $@"{(string.IsNullOrEmpty(Notes) ? "&" + "Notes=null" : "&" + "Notes=" + Notes + "")}" +
					  $@"{(!AttachmentType.HasValue ? "" : (withParents ? "&" + "AttachmentType.ReversalRequestAttachmentTypeAttachmentType=" + ReversalRequestAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) : "&" + "AttachmentType=" + (AttachmentType).ToString() + ""))}" +
					  $@"{(!CreatedBy.HasValue ? "&" + "CreatedBy=null" : "&" + "CreatedBy=" + (CreatedBy).ToString() + "")}" +
					  $@"{(!CreatedOn.HasValue ? "&" + "CreatedOn=null" : "&" + "CreatedOn=" + (CreatedOn).ToString() + "")}" +
					  $@"{(!UpdatedBy.HasValue ? "&" + "UpdatedBy=null" : "&" + "UpdatedBy=" + (UpdatedBy).ToString() + "")}" +
					  $@"{(!UpdatedOn.HasValue ? "&" + "UpdatedOn=null" : "&" + "UpdatedOn=" + (UpdatedOn).ToString() + "")}" +
					  $@"&" + "IsDeleted=" + IsDeleted.ToString() + "" +
					  $@"&" + "SysRowVersion=" + SysRowVersion.ToString() + "" +
					  $@"{(string.IsNullOrEmpty(SysRef) ? "&" + "SysRef=null" : "&" + "SysRef=" + SysRef + "")}" +
                      $@"";
		} 
		
		/// <summary>
		/// Removes every "/", so "/EntryID/3&amp;..." becomes "EntryID3&amp;...", and a MimeType
		/// such as "application/pdf" loses its slash too.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("/", "");
		}


		#region asynchronous loading

		
		
		/// <summary>
		/// A ReversalRequestFK below 1 means there is no parent; otherwise the first
		/// tbReversalRequest row with that EntryID is cached. A missing row stores null and is
		/// looked up again on the next read, and a cached request is returned even after
		/// ReversalRequestFK changes.
		/// </summary>
		[ForeignKey("ReversalRequestFK")]
		[InverseProperty("ReversalRequestAttachmentReversalRequestFKs")]
		public virtual ReversalRequest ReversalRequestReversalRequestFK 
		{ 
			get { return ReversalRequestFK >= 1 ? _ReversalRequestReversalRequestFK ?? (_ReversalRequestReversalRequestFK = DTO.ReversalRequest_X("SELECT * FROM tbReversalRequest WHERE EntryID = " + ReversalRequestFK).FirstOrDefault()) : null; } 
		}
		
		/// <summary>
		/// Returns null without a query when AttachmentType is null; otherwise it looks the type up
		/// by EntryID in tbReversalRequestAttachmentType and caches the first row the same way.
		/// </summary>
		[ForeignKey("AttachmentType")]
		[InverseProperty("ReversalRequestAttachmentAttachmentTypes")]
		public virtual ReversalRequestAttachmentType ReversalRequestAttachmentTypeAttachmentType
		{
			get { return AttachmentType.HasValue ? _ReversalRequestAttachmentTypeAttachmentType ?? (_ReversalRequestAttachmentTypeAttachmentType = DTO.ReversalRequestAttachmentType_X("SELECT * FROM tbReversalRequestAttachmentType WHERE EntryID = " +(AttachmentType)).FirstOrDefault()) : null; }
		} 

		#endregion

		
		#region SQLBuilders

		/// <summary>
		/// Uses the same command layout as the request's ALL, but the procedure name comes from
		/// this class's own static SysDataSP property. pageNo and pageSize are written as
		/// invariant-culture text, so the defaults give "/PageNo/1/PageSize/25".
		/// </summary>
		public static string ALL(string search= "", int pageNo = 1 , int pageSize = 25)   
		{
			return $@"EXEC {SysDataSP}/UserEntryID/" + Utils.GetSessionValue(Sessions.UserEntryID,@"MissingUser") + "/SessionID/" + Utils.GetSessionValue(Sessions.SessionID,@"MissingSession") + "/Search/" + Utils.valNull(search) + "/PageNo/" + pageNo.ToString(CultureInfo.InvariantCulture) + "/PageSize/" + pageSize.ToString(CultureInfo.InvariantCulture);
		} 
		/// <summary>
		/// Shares ALL's prefix up to /Search/ and then appends /First/EntryID/ and the id; RowLast,
		/// RowPrevious and RowNext change only that keyword.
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
    	public int? AttachmentType { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int EntryID { get; set; }
    	public int? FileSize { get; set; }
    	public string Filename { get; set; }
    	public bool IsDeleted { get; set; }
    	public string MimeType { get; set; }
    	public string Notes { get; set; }
    	/// <summary>
    	/// Non-nullable, so 0 stands for no parent in both the URL text and the lazy getter.
    	/// </summary>
    	public int ReversalRequestFK { get; set; }
    	public string SysRef { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public static string SysDataSP { get; set; }
    }

}
