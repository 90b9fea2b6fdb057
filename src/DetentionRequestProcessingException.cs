/*
 * Holds one exception record raised against a detention request, with its two parent rows loaded
 * lazily by id and text serializers that build every form from a single marker-delimited string.
 * ToStringUrlParameters emits "@(?)" and then each set field wrapped as "@(!)Name=value@(!)".
 * ToString, ToStringJson and ToStringUrl differ only in how they replace those markers. The static
 * methods only build "exec" command text for the shared stored-procedure name in SysDataSP;
 * running it is left to the caller.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Maps the class to dbo.tbDetentionRequestProcessingException; EntryID is the identity key, so
	/// an unsaved instance has EntryID 0.
	/// </summary>
	[Table("tbDetentionRequestProcessingException", Schema = "dbo")]
	public class DetentionRequestProcessingException
	{
		// Columns for tbDetentionRequestProcessingException
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		/// <summary>
		/// This ForeignKey names the navigation property, while the one on that property names this
		/// column, so both sides of the relation are declared.
		/// </summary>
		[ForeignKey("DetentionRequestDetentionRequestFK")]
		[Display(Name = "Detention Request")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int DetentionRequestFK { get; set; }

		[Display(Name = "Exception Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int ExceptionTypeFK { get; set; }

		/// <summary>
		/// Required and always serialized, even when left at DateTime.MinValue.
		/// </summary>
		[Display(Name = "Date Raised")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		[DataType(DataType.Date)]
		public DateTime DateRaised { get; set; }

		/// <summary>
		/// Null means the exception is still open, and the field is left out of the serialized
		/// string.
		/// </summary>
		[Display(Name = "Date Resolved")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? DateResolved { get; set; }

		[Display(Name = "Exception Notes")]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		[Required]
		public string ExceptionNotes { get; set; }

		[Display(Name = "Resolution Notes")]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		public string ResolutionNotes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		/// <summary>
		/// Serialized even when false, unlike the nullable audit fields above.
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required] public bool IsDeleted { get; set; }

		/// <summary>
		/// Always serialized, including 0 on a new row.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		/// <summary>
		/// Fixed names for generic callers; _SelectSQL has no WHERE clause.
		/// </summary>
		public string _ModelName { get { return "DetentionRequestProcessingException"; } }
		public string _TableName { get { return "tbDetentionRequestProcessingException"; } }
		public string _SelectSQL { get { return "SELECT * from tbDetentionRequestProcessingException"; } }

		
		
		/// <summary>
		/// Turns every "@(!)" into "&amp;" and "@(?)" into "?". For EntryID 5 and ExceptionTypeFK 3
		/// with no DetentionRequestFK, the output begins
		/// "?&amp;EntryID=5&amp;&amp;ExceptionTypeFK=3&amp;&amp;DateRaised=", so separators come
		/// out doubled.
		/// </summary>
		public override string ToString()
		{
			return
				ToStringUrlParameters()
				.Replace("@(!)", "&")
				.Replace("@(?)", "?")
				.Replace("@(!)", "");
		}
		
		/// <summary>
		/// Defaults to withParents, which embeds each parent's serialized text in place of its id.
		/// The obj, arr and apo markers are never emitted by this class, so any replacement comes
		/// from parent text or field values.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return
				ToStringUrlParameters(withParents)
				.Replace("@(!)", "&")
				.Replace("@(?)", "?")
				.Replace("@(obj)", "{$$}")
				.Replace("@(arr)", "[$$$]")
				.Replace("@(apo)", "'");
		}
		
		/// <summary>
		/// Leaves out an id or foreign key below 1, empty strings and null nullables. Values go in
		/// raw, unescaped, and dates use the current culture.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return
  "@(?)" +
  (EntryID >= 1 
    ? "@(!)EntryID=" + EntryID.ToString() + "@(!)" 
    : ""
  )   +
  (DetentionRequestFK < 1 ? "" :       
    withParents
    ? "@(!)DetentionRequestDetentionRequestFK=" + DetentionRequestDetentionRequestFK.ToStringUrlParameters(withParents) + "@(!)"      
    : "@(!)DetentionRequestFK=" + DetentionRequestFK.ToString() + "@(!)"      
  )   +
  (ExceptionTypeFK < 1 ? "" :       
    withParents
    ? "@(!)ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "@(!)"      
    : "@(!)ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "@(!)"      
  )   +
  "@(!)DateRaised=" + DateRaised.ToString() + "@(!)" +
  (!DateResolved.HasValue ? "" : "@(!)DateResolved=" + DateResolved.ToString() + "@(!)" )   +
  (string.IsNullOrEmpty(ExceptionNotes)  ? "" :  "@(!)ExceptionNotes=" + ExceptionNotes + "@(!)" )   +
  (string.IsNullOrEmpty(ResolutionNotes)  ? "" :  "@(!)ResolutionNotes=" + ResolutionNotes + "@(!)" )   +
  (!CreatedBy.HasValue ? "" : "@(!)CreatedBy=" + CreatedBy.ToString() + "@(!)" )   +
  (!CreatedOn.HasValue ? "" : "@(!)CreatedOn=" + CreatedOn.ToString() + "@(!)" )   +
  (!UpdatedBy.HasValue ? "" : "@(!)UpdatedBy=" + UpdatedBy.ToString() + "@(!)" )   +
  (!UpdatedOn.HasValue ? "" : "@(!)UpdatedOn=" + UpdatedOn.ToString() + "@(!)" )   +
  "@(!)IsDeleted=" + IsDeleted.ToString() + "@(!)" +
  "@(!)SysRowVersion=" + SysRowVersion.ToString() + "@(!)" +
  (string.IsNullOrEmpty(SysRef)  ? "" :  "@(!)SysRef=" + SysRef + "@(!)" )   +
  "@(!)"
  ;
		}		
		
		/// <summary>
		/// Removes every marker without adding separators, so the fields run together, as in
		/// "EntryID=5ExceptionTypeFK=3".
		/// </summary>
		public string ToStringUrl()
		{
			return
				ToStringUrlParameters().Replace("@(?)", "").Replace("@(!)", "").Replace("@(!)", "");
		}

		/// <summary>
		/// Caches for the parent getters; they are never cleared.
		/// </summary>
		private DetentionRequest _DetentionRequestDetentionRequestFK;
		private ExceptionType _ExceptionTypeExceptionTypeFK;

		//parents
		[ForeignKey("DetentionRequestFK")]
		[InverseProperty("DetentionRequestProcessingExceptionDetentionRequestFKs")]
		public virtual DetentionRequest DetentionRequestDetentionRequestFK
		{
			get
			{
				// Queries only for a positive key and caches the first match. Later gets reuse the
				// cache even if DetentionRequestFK changes. A missing row leaves the cache null,
				// so the query runs again on each get.
				if (this.DetentionRequestFK >= 1)
					return _DetentionRequestDetentionRequestFK ?? (_DetentionRequestDetentionRequestFK = DTO.DetentionRequest_X("SELECT * FROM tbDetentionRequest WHERE EntryID=" + this.DetentionRequestFK.ToString()).FirstOrDefault());
				else
					return null;
			}
		}

		//parents
		[ForeignKey("ExceptionTypeFK")]
		[InverseProperty("DetentionRequestProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get
			{
				// Works like the detention-request getter: positive key only, first row cached, no
				// refresh on key change.
				if (this.ExceptionTypeFK >= 1)
					return _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK.ToString()).FirstOrDefault());
				else
					return null;
			}
		}



		/// <summary>
		/// Static, so setting it changes the procedure for every later command in the process.
		/// </summary>
		private static string _SysDataSP = "dbo.stp_SysData";		
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}


		/// <summary>
		/// Treats null as empty and doubles single quotes so the value stays inside the N'...'
		/// literal; for example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SearchLiteral(string search)
		{
			string value = search ?? "";
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Reads the user id and session id from session state, with "0" as the fallback, and
		/// formats paging numbers in the invariant culture. pageNo and pageSize are passed through
		/// unchecked.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec " + SysDataSP +
  " @Model = 'DetentionRequestProcessingException'" +
  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
  ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
  ",@Param=N'" + SearchLiteral(search) + "'" +
  ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
  ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + SysDataSP +
  " @Model = 'DetentionRequestProcessingException'" +
  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
  ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
  ",@Param=N'" + SearchLiteral(search) + "'" +
  ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP +
  " @Model = 'DetentionRequestProcessingException'" +
  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
  ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
  ",@Param=N'" + SearchLiteral(search) + "'" +
  ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP +
  " @Model = 'DetentionRequestProcessingException'" +
  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
  ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
  ",@Param=N'" + SearchLiteral(search) + "'" +
  ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP +
  " @Model = 'DetentionRequestProcessingException'" +
  ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
  ",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
  ",@Param=N'" + SearchLiteral(search) + "'" +
  ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// These three properties are not written by ToStringUrlParameters, so none of the string
		/// forms include them.
		/// </summary>
		public int EXCCATID { get; set; }
		public string EXCEPTIONNAME { get; set; }
		public int EXCID { get; set; }
	}
}
