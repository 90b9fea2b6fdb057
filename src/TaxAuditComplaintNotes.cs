/*
 * Models one row of tbTaxAuditComplaintNotes and builds text from it: query-string style
 * serializations of its columns, and SQL that loads its parent complaint and child attachments
 * through DTO helpers. The parent complaint is fetched lazily and cached in a private field, and
 * ToStringUrlParameters can nest that parent's own serialization when withParents is true. Static
 * methods build EXEC calls to the procedure named by the static SysDataSP, passing the session
 * user, the session id, a search term and a mode. The companion _Search class builds a similar
 * EXEC call from whichever of its filter fields are set.
 */
#pragma warning disable 1591
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    
    // TaxAuditComplaintNotes
    /// <summary>
    /// tbTaxAuditComplaintNotes
    /// </summary>
    [Table("tbTaxAuditComplaintNotes", Schema = "dbo")]
    public partial class TaxAuditComplaintNotes
    {
    	/// <summary>
    	/// Cache behind TaxAuditComplaintsTaxAuditComplaintsFK. Once it holds a complaint, the
    	/// getter keeps returning it even if TaxAuditComplaintsFK later changes to another positive
    	/// value.
    	/// </summary>
    	private TaxAuditComplaints _TaxAuditComplaintsTaxAuditComplaintsFK;
    	public int EntryID { get; set; }
    	public int TaxAuditComplaintsFK { get; set; }
    	public string ComplaintTitle { get; set; }
    	public string ComplaintDetails { get; set; }
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    	public bool IsDeleted { get; set; }
    	public long SysRowVersion { get; set; }
    	public string SysRef { get; set; }
    
    	public TaxAuditComplaintNotes() { } // Constructor
    
    	public string _ModelName { get { return "TaxAuditComplaintNotes"; } }
    	public string _TableName { get { return "tbTaxAuditComplaintNotes"; } }
    	public string _SelectSQL { get { return c.SqlTaxAuditComplaintNotesSelect; } }
    
    	/// <summary>
    	/// Removes every "&amp;", so the pairs run together. For example, EntryID=5 with everything
    	/// else empty gives "?EntryID=5IsDeleted=FalseSysRowVersion=0".
    	/// </summary>
    	public override string ToString() => ToStringUrlParameters()
    				.Replace(@"""", @"â€""").Replace(@"ğ”³‹", "?")
    				.Replace("&", "");
    
    	/// <summary>
    	/// withParents defaults to true here, so when TaxAuditComplaintsFK is 1 or more this
    	/// triggers the lazy parent query. Braces become the HTML entities &amp;#123; and
    	/// &amp;#125;.
    	/// </summary>
    	public string ToStringJson(bool withParents = true)
      => ToStringUrlParameters(withParents)
          .Replace(@"""", @"â€""").Replace(@"ğ”³‹", "?")
          .Replace(@"{", @"&#123;").Replace(@"}", @"&#125;")
          .Replace("TaxAuditComplaintNotes/?", "");
    
    	/// <summary>
    	/// EntryID and the FK are left out below 1, strings when null or empty, and nullable fields
    	/// when they have no value. IsDeleted and SysRowVersion are always written. Values go in
    	/// without encoding, and dates use the current culture. Example: EntryID=7, FK=3 and
    	/// withParents false give
    	/// "?EntryID=7&amp;TaxAuditComplaintsFK=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;". If
    	/// withParents is true and no parent row exists, the getter returns null and the nested
    	/// call throws.
    	/// </summary>
    	public string ToStringUrlParameters(bool withParents = false)
      => "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
    	(TaxAuditComplaintsFK < 1 ? "" : withParents ? "parents[TaxAuditComplaintsTaxAuditComplaintsFK]=" + TaxAuditComplaintsTaxAuditComplaintsFK.ToStringUrlParameters(withParents) + "&" : "TaxAuditComplaintsFK=" + TaxAuditComplaintsFK.ToString() + "&") +
    	(string.IsNullOrEmpty(ComplaintTitle) ? "" : "ComplaintTitle=" + ComplaintTitle + "&") +
    	(string.IsNullOrEmpty(ComplaintDetails) ? "" : "ComplaintDetails=" + ComplaintDetails + "&") + 
        	(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
        	"IsDeleted=" + IsDeleted + "&" +
        	"SysRowVersion=" + SysRowVersion + "&" +
        	(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&");
        	
    	/// <summary>
    	/// Drops every "?" and "&amp;", including any that appear inside values.
    	/// </summary>
    	public string ToStringUrl() => ToStringUrlParameters()
    		.Replace("?", "").Replace("TaxAuditComplaintNotes/?", "").Replace("&", "");
    
    	/// <summary>
    	/// An FK below 1 returns null with no query. Otherwise the first access selects the
    	/// complaint by EntryID and caches the first row. A missing row leaves the cache null, so
    	/// each later access queries again.
    	/// </summary>
    	[InverseProperty("TaxAuditComplaintNotesTaxAuditComplaintsFKs")]
    	[ForeignKey("TaxAuditComplaintsFK")]
    	public virtual TaxAuditComplaints TaxAuditComplaintsTaxAuditComplaintsFK
      { get { return TaxAuditComplaintsFK < 1 ? null: _TaxAuditComplaintsTaxAuditComplaintsFK ?? 
                (_TaxAuditComplaintsTaxAuditComplaintsFK = DTO.TaxAuditComplaints_X(@"SELECT * FROM tbTaxAuditComplaints WHERE tbTaxAuditComplaints.EntryID=" + TaxAuditComplaintsFK.ToString()).FirstOrDefault()); }}
    
    	/// <summary>
    	/// sqlFilter is appended right after the closing parenthesis, so it has to begin with a
    	/// space and a clause such as " AND ...". The method contains no await, so the query runs
    	/// before it returns.
    	/// </summary>
    	public virtual async Task<ICollection<TaxAuditComplaintNotesAttachment>> TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs(string sqlFilter = "")
      => DTO.TaxAuditComplaintNotesAttachment_X(@"SELECT * FROM tbTaxAuditComplaintNotesAttachment WHERE (tbTaxAuditComplaintNotesAttachment.TaxAuditComplaintNotesFK=" + EntryID + @")" + sqlFilter);

        #region " _ / Search /_ "
        
        /// <summary>
        /// Arguments go in this order: user entry id, session id, search via valNull, 'ALL', page
        /// number, page size. The numbers use the invariant culture. If SysDataSP was never set,
        /// the procedure name comes out empty.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) // Search All:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'ALL',
    				" + pageNo.ToString(CultureInfo.InvariantCulture) + @", " + pageSize.ToString(CultureInfo.InvariantCulture);
    
    	public static string RowFirst(int id, string search = "") // Search FIRST Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'FIRST',
    				1, 1,
    				@from_id = " + id.ToString(CultureInfo.InvariantCulture);

    	public static string RowLast(int id, string search = "") // Search LAST Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'LAST',
    				1, 1, 
    				@from_id = " + id.ToString(CultureInfo.InvariantCulture);
    	
    	public static string RowPrevious(int id, string search = "") // Search PREVIOUS Record:
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'PREVIOUS',
    				1, 1, 
    				" + id.ToString(CultureInfo.InvariantCulture);
    
    	public static string RowNext(int id, string search = "") // Search NEXT Record: 
          => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
    				 Utils.GetSessionValue(Sessions.SessionID, c.Debugger) + @",
    				" + Utils.valNull(search) + @", 'NEXT',
    				1, 1, 
    				" + id.ToString(CultureInfo.InvariantCulture);
        #endregion

        // End of TaxAuditComplaintNotes
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.TaxAudit.cs reads on TaxAuditComplaintNotes.
        public string _DescriptiveNoun { get; set; }
    }

    // Here we create the model for the search page: TaxAuditComplaintNotes_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditComplaintNotes_Search
    {
    
    	public int? EntryID_1 { get; set; }
    	public int? EntryID_2 { get; set; }
    	public int? TaxAuditComplaintsFK_1 { get; set; }
    	public int? TaxAuditComplaintsFK_2 { get; set; }
    	public string ComplaintTitle_1 { get; set; }
    	public string ComplaintDetails_1 { get; set; }
    	private string _ModelName { get { return "TaxAuditComplaintNotes"; } }
    
    	public TaxAuditComplaintNotes_Search() { } // Constructor
    
    	public string Search()
      => "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, c.Debugger) + ", " + 
         Utils.GetSessionValue(Sessions.SessionID, c.Debugger) +
          (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
          (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
          (!TaxAuditComplaintsFK_1.HasValue ? "" : ", @TaxAuditComplaintsFK_1 = " + Utils.valNull(TaxAuditComplaintsFK_1.ToString(), true)) +
          (!TaxAuditComplaintsFK_2.HasValue ? "" : ", @TaxAuditComplaintsFK_2 = " + Utils.valNull(TaxAuditComplaintsFK_2.ToString(), true)) +
          (ComplaintTitle_1 == null ? "" : ", @ComplaintTitle_1 = " + Utils.valNull(ComplaintTitle_1, false)) +
          (ComplaintDetails_1 == null ? "" : ", @ComplaintDetails_1 = " + Utils.valNull(ComplaintDetails_1, false));

    	// End of Search
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
#pragma warning restore 1591
