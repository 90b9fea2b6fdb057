/*
 * Maps one row of tbClassAssignmentSubmitted and builds text from it: a query-string-style
 * parameter list, a JSON-escaped variant and EXEC statements for a stored procedure. Parent rows
 * are loaded lazily through DTO queries keyed by the foreign key fields and are then cached on the
 * instance. Child results and attachments are fetched through DTO filters keyed by EntryID. The
 * static statement builders read the user entry id and session id from the current session and
 * share one procedure name across all instances.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Web;
using Newtonsoft.Json;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbClassAssignmentSubmitted", Schema = "dbo")]
	public class ClassAssignmentSubmitted
	{

		public ClassAssignmentSubmitted() { }
	
		/// <summary>
		/// Static, so setting SysDataSP changes the procedure for every caller of ALL and the Row*
		/// builders, not just one object.
		/// </summary>
		private static String sysDataSP = "sp1ClassAssignmentSubmitted";

		public static String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
	
		public string _ModelName { get { return "ClassAssignmentSubmitted"; } }
		public string _TableName { get { return "tbClassAssignmentSubmitted"; } }
		public string _SelectSQL { get { return "Select * From [tbClassAssignmentSubmitted]"; } }

		public override string ToString()
		{
			// Uses the parameter list without parent rows, so it never triggers the lazy parent
			// loads.
			return ToStringUrlParameters().Replace("&EntryID=0","?EntryID=0&").Replace("?&","?").Replace("/&","");
		}
	
		public string ToStringJson(bool withParents = true)
		{
			// Backslashes are doubled before tabs and newlines are turned into \t and \n. If the
			// order were reversed, the backslashes just added would be doubled again. By default
			// parents are included, which loads each referenced parent row.
			return ToStringUrlParameters(withParents).Replace("&EntryID=0","?EntryID=0&").Replace("?&","?").Replace("\\","\\\\").Replace("\t","\\t").Replace("\n","\\n");
		}
	
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Every segment ends in "&" and the next one starts with "&", so for example
			// EntryID=7, ClassAssignmentDetailsFK=3 without parents gives
			// "?EntryID=7&&ClassAssignmentDetailsFK=3&&CreatedBy=...". An EntryID below 1 becomes
			// "EntryID=#" with no trailing ampersand. A null audit field is written as "=null"
			// with no trailing ampersand. With withParents, each set foreign key is replaced by
			// that parent's own parameter list, which starts with "?". Building that list runs the
			// parent's lazy query.
			return "?"
				+ (EntryID < 1 ? "EntryID=#" : "EntryID=" + EntryID.ToString() + "&") 
				+ (ClassAssignmentDetailsFK >= 1 ? (! withParents ? "&ClassAssignmentDetailsFK=" + ClassAssignmentDetailsFK.ToString() + "&": "&ClassAssignmentDetailsFK=" + ClassAssignmentDetailsClassAssignmentDetailsFK.ToStringUrlParameters(withParents) + "&") : "") 
				+ (StudentFK < 1 ? "" :  withParents ? "&StudentFK=" + ClassRegistrationStudentFK.ToStringUrlParameters(withParents) + "&" : "&StudentFK=" + StudentFK.ToString() + "&") 
				+ (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "&") 
				+ (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "&") 
				+ (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") 
				+ (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "&"
				+ (String.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "&")
				+ (! QuestionBankOptionFK.HasValue ? "" : ! withParents ? "&QuestionBankOptionFK=" + QuestionBankOptionFK.ToString() + "&": "&QuestionBankOptionFK=" + QuestionBankOptionQuestionBankOptionFK.ToStringUrlParameters(withParents) + "&") 
				+ "&IsPending=" + IsPending
				+ "&";
		}
	
		public String ToStringUrl()
		{
			// Uses the list without parents and strips EntryID text and "?&" through plain string
			// replacement.
			return ToStringUrlParameters().Replace("&EntryID=0&","").Replace("&EntryID=",""). Replace("?&","");
		}

		
		[ForeignKey("ClassAssignmentDetailsFK")]
		[InverseProperty("ClassAssignmentSubmittedClassAssignmentDetailsFKs")]
		public virtual ClassAssignmentDetails ClassAssignmentDetailsClassAssignmentDetailsFK
		{
			get {
				// Queries only when ClassAssignmentDetailsFK is at least 1, and keeps the first
				// row found. If no row matches, the cache stays null and the next access queries
				// again. Changing the key later does not reset the cache, so a parent that was
				// already loaded keeps being returned.
				return (ClassAssignmentDetailsFK >= 1 ? ClassAssignmentDetailsClassAssignmentDetailsFK_Cache ?? (ClassAssignmentDetailsClassAssignmentDetailsFK_Cache = DTO.ClassAssignmentDetails_X("SELECT * FROM tbClassAssignmentDetails WHERE EntryID=" + ClassAssignmentDetailsFK.ToString()).FirstOrDefault()) : null);
			}
		}
		[ForeignKey("StudentFK")]
		[InverseProperty("ClassAssignmentSubmittedStudentFKs")]
		public virtual ClassRegistration ClassRegistrationStudentFK
		{
			get {
				// Same lazy pattern for the registration row referenced by StudentFK, guarded by
				// StudentFK >= 1.
				return (StudentFK >= 1 ? ClassRegistrationStudentFK_Cache ?? (ClassRegistrationStudentFK_Cache = DTO.ClassRegistration_X("SELECT * FROM tbClassRegistration WHERE EntryID=" + StudentFK.ToString()).FirstOrDefault()) : null);
			}
		}
		[ForeignKey("QuestionBankOptionFK")]
		[InverseProperty("ClassAssignmentSubmittedQuestionBankOptionFKs")]
		public virtual QuestionBankOption QuestionBankOptionQuestionBankOptionFK
		{
			get {
				// Here the guard is only that the nullable key has a value; zero or negative keys
				// still run the query.
				return (QuestionBankOptionFK != null ? QuestionBankOptionQuestionBankOptionFK_Cache ?? (QuestionBankOptionQuestionBankOptionFK_Cache = DTO.QuestionBankOption_X("SELECT * FROM tbQuestionBankOption WHERE EntryID=" + QuestionBankOptionFK.ToString()).FirstOrDefault()) : null);
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]		
		[DatabaseGenerated(DatabaseGeneratedOption.None), Key]
		public int EntryID { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), ForeignKey("ClassAssignmentDetailsClassAssignmentDetailsFK")]
		public Int32 ClassAssignmentDetailsFK { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), ForeignKey("ClassRegistrationStudentFK")]
		public Int32 StudentFK { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DateSearchAttribute()]
		public DateTime? CreatedOn { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DefaultValue(0)] 
		public Int32? CreatedBy { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DateSearchAttribute()]
		public DateTime? UpdatedOn { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DefaultValue(0)] 
		public Int32? UpdatedBy { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DefaultValue(false)] 
		public bool IsDeleted { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), Timestamp]
		public Int64 SysRowVersion { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), StringLength(50)] 
		[DefaultValue(0)]
		public string SysRef { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), ForeignKey("QuestionBankOptionQuestionBankOptionFK")]
		public Int32? QuestionBankOptionFK { get; set; } 
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		
		[DatabaseGenerated(DatabaseGeneratedOption.None), DefaultValue(false)] 
		public bool IsPending { get; set; } 

		/// <summary>
		/// Backing stores for the lazy parent properties; each instance has its own, and nothing
		/// here clears them.
		/// </summary>
		private ClassAssignmentDetails ClassAssignmentDetailsClassAssignmentDetailsFK_Cache;
		private ClassRegistration ClassRegistrationStudentFK_Cache;
		private QuestionBankOption QuestionBankOptionQuestionBankOptionFK_Cache;
		
		public virtual async Task<ICollection<ClassAssignmentResult>> ClassAssignmentResultClassAssignmentSubmittedFKs(string sqlFilter = "")
		{
			// The filter always starts with this row's EntryID. An extra sqlFilter is appended
			// after "&", once &quot;, &apos;, &#39; and %20 have been turned back into quotes and
			// spaces. For example, EntryID 12 with "StudentFK=4" gives
			// "ClassAssignmentSubmittedFK=12&StudentFK=4".
			String stringUrlParameters = "ClassAssignmentSubmittedFK=" + EntryID;
			if(!String.IsNullOrEmpty(sqlFilter))
				stringUrlParameters += "&" + sqlFilter.Replace("&quot;","\"").Replace("&apos;","'").Replace("&#39;","'").Replace("%20", " ");
			try {
				// The method contains no await, so the DTO call runs synchronously and any
				// exception it throws is stored in the returned task.
				return DTO.ClassAssignmentResult_X(stringUrlParameters);
			} catch(Exception Ex) { 
				throw Ex; 
			}
		}
		
		public virtual async Task<ICollection<ClassAssignmentSubmittedAttachment>> ClassAssignmentSubmittedAttachmentClassAssignmentSubmittedFKs(string sqlFilter = "")
		{
			// Same filter construction as for results, sent to the attachment query instead.
			String stringUrlParameters = "ClassAssignmentSubmittedFK=" + EntryID;
			if(!String.IsNullOrEmpty(sqlFilter))
				stringUrlParameters += "&" + sqlFilter.Replace("&quot;","\"").Replace("&apos;","'").Replace("&#39;","'").Replace("%20", " ");
			try {
				return DTO.ClassAssignmentSubmittedAttachment_X(stringUrlParameters);
			} catch(Exception Ex) { 
				throw Ex; 
			}
		}
		
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			// The page number and size are formatted with the invariant culture so the numbers
			// carry no culture-specific separators. With the defaults, page 1 holds 25 rows.
			return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	
		public static string RowFirst(int id, string search="")
		{
			// RowFirst, RowLast, RowPrevious and RowNext produce identical text for the same id
			// and search. The statement carries only those two values beyond the session values.
			return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	
		public static string RowLast(int id, string search="")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search="")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search="")
		{
			return "Exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SearchText=" + Utils.valNull(search) + ", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
