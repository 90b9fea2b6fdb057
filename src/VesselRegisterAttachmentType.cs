/*
 * Holds one tbVesselRegisterAttachmentType row, writes it out as text, and builds T-SQL exec
 * strings for a list-and-navigation stored procedure. Each column sits in a private backing field
 * behind a plain property. All the text helpers start from ToStringUrlParameters and reshape its
 * output with chained Replace calls. The static builders share one prefix: the procedure named by
 * the static SysDataSP, then the current session's user and session ids, then the search text.
 * Because SysDataSP is static, assigning it changes every later builder call in the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.CSharp;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[Table("tbVesselRegisterAttachmentType", Schema = "dbo")]
    public partial class VesselRegisterAttachmentType
    {
				public VesselRegisterAttachmentType()
				{
				}
				/// <summary>
				/// Default procedure name for the builders. Being static, it is shared by all
				/// instances and can be replaced only through the SysDataSP setter.
				/// </summary>
				private static string _SysDataSP = "spVesselRegisterAttachmentTypeAll";
				/// <summary>
				/// DebuggerBrowsable Never hides each backing field from debugger windows, so only
				/// the matching property is shown.
				/// </summary>
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int _EntryID;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VesselRegisterAttachmentTypeName;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private bool _IsRequired;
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
    	
					public string _ModelName
					{ 
					    get { return "VesselRegisterAttachmentType"; }
					}

					public string _TableName
					{
					    get { return "tbVesselRegisterAttachmentType"; }
					}

					/// <summary>
					/// The query returns every row of the table, including rows whose IsDeleted is
					/// true.
					/// </summary>
					public string _SelectSQL
					{
					    get { return "select * from tbVesselRegisterAttachmentType"; }
					}

				    public override string ToString()
				    {
				        // Escapes newlines, turns each comma inside a value into
				        // quote-comma-quote, and drops every ampersand. The pairs then run
				        // together after the leading question mark.
				        return this.ToStringUrlParameters().Replace("\n", "\\n").Replace(",", "\",\"").Replace("&", "");
				    }

				    public string ToStringJson(bool withParents = true)
				    {
				        // Order matters here. Commas in values are rewritten before the ampersand
				        // steps, so the commas those steps add are not rewritten again. Equals
				        // signs go last and become colon-quote. For example, the segment
				        // &&IsDeleted=False& becomes ,","IsDeleted:"False," because no ampersand
				        // in it is followed by a space.
				        return this.ToStringUrlParameters(withParents).Replace("\n", "\\n")
				                .Replace(",", "\",\"")
				                .Replace("& ", "\",")
				                .Replace("&", ",\"")
				                .Replace("=", ":\"");
				    }

		    /// <summary>
		    /// Every segment both starts and ends with an ampersand, so neighbouring pairs are
		    /// joined by a double ampersand. EntryID is written only when at least 1, the name only
		    /// when non-empty, and nullable columns only when set; the three non-nullable columns
		    /// are always written. With EntryID 5 and name Crew, the result is
		    /// ?EntryID=5&amp;&amp;VesselRegisterAttachmentTypeName=Crew&amp;&amp;IsRequired=False&amp;&amp;IsDeleted=False&amp;&amp;SysRowVersion=0&amp;.
		    /// Dates use DateTime's culture-dependent ToString.
		    /// </summary>
		    public string ToStringUrlParameters(bool withParents = false)
		    {
			    return
			       "?" + (this.EntryID >=1 ? "EntryID=" + this.EntryID.ToString() + "&": "") 
							+ (string.IsNullOrEmpty(this.VesselRegisterAttachmentTypeName) ? "" : "&VesselRegisterAttachmentTypeName=" + this.VesselRegisterAttachmentTypeName + "&")
							+ "&IsRequired=" + this.IsRequired.ToString() + "&"
							+ (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "&")
							+ (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "&")
							+ (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "&")
							+ (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "&")
							+ "&IsDeleted=" + this.IsDeleted.ToString() + "&"
							+ "&SysRowVersion=" + this.SysRowVersion.ToString() + "&"
				            ;
                }

                public string ToStringUrl()
                {
                    // Removes the question mark, any amp; text and every ampersand. The example
                    // above becomes
                    // EntryID=5VesselRegisterAttachmentTypeName=CrewIsRequired=False..., with
                    // nothing between the pairs.
                    return
                        ToStringUrlParameters().Replace("?", "").Replace("amp;", "")
				            .Replace("&", "");

                }  
				/// <summary>
				/// Runs the synchronous SelectWhere on a thread-pool task. sqlFilter is passed on
				/// unchanged and nothing from this instance is added, so any restriction to this
				/// type must be in the filter. When ModelSettingLoggingEnabled(true) returns true,
				/// the query runs bare; otherwise it goes through ModelLogStopwatch.Start.
				/// </summary>
				public virtual async Task<ICollection<VesselRegisterAttachment>> VesselRegisterAttachmentAttachmentTypes(string sqlFilter = "")
				{
				    if (Utils.ModelSettingLoggingEnabled(true))
				    {
				        return await Task.Run(() => new VesselRegisterAttachment().SelectWhere(sqlFilter, ""));
				    }
				    else
				    {
				        return await new ModelLogStopwatch<Task<ICollection<VesselRegisterAttachment>>>()
				            .Start(Task.Run(() => new VesselRegisterAttachment().SelectWhere(sqlFilter, "")));
				    }
				}  
				
			    /// <summary>
			    /// Callers can set the procedure name, but only this class can read it. Set it
			    /// before building strings, because each builder reads it at call time.
			    /// </summary>
			    public static string SysDataSP
			    {
			        private get
			        {
			            return _SysDataSP;
			        }
			        set
			        {
			            _SysDataSP = value;
			        }
			    }



		public static string ALL(
					string search = "",
					int pageNo = 1,
					int pageSize = 25
				)
		 {
			return 
			    "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ ", @Search_Text=N" + ErpWeb.Services.MyCode.Utils.valNull(search)
				+ ", @Paging_PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @Paging_PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		 }
		
		/// <summary>
		/// Same prefix as ALL but with no paging parameters. RowLast, RowPrevious and RowNext
		/// differ only in which single navigation parameter carries id; the procedure picks the
		/// row.
		/// </summary>
		public static string RowFirst(
					int id,
					string search = ""
				)
		 {
			return 
				    "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
				    + ", @Search_Text=N" + ErpWeb.Services.MyCode.Utils.valNull(search)
				    + ", @Search_FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
				;
		 }

		public static string RowLast(
					int id,
					string search = ""
				)
		 {
			return 
				    "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
				    + ", @Search_Text=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Search_LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		 }

		public static string RowPrevious(
					int id,
					string search = ""
				)
		 {
			return 
				    "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
				    + ", @Search_Text=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Search_PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		 }

		public static string RowNext(
					int id,
					string search = ""
				)
		 {
			return 
				    "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
				    + ", @Search_Text=N" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @Search_NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		 }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	/// <summary>
    	/// Non-nullable, so ToStringUrlParameters always writes it, as False on a freshly
    	/// constructed object.
    	/// </summary>
    	public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	// Names of the users who created and last updated the row (set before a save; not columns).
    	public string CreatedByName { get; set; }
    	public string UpdatedByName { get; set; }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    	public string VesselRegisterAttachmentTypeName { get { return _VesselRegisterAttachmentTypeName; } set { _VesselRegisterAttachmentTypeName = value; } }
    }
}
