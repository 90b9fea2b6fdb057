/*
 * Maps one row of dbo.tbTalviniaApplicationProcessingException, an exception raised against an
 * application together with its resolution and audit columns, with validation and display rules
 * for MVC forms. The two parent properties fetch their rows on first read through DTO helper
 * queries keyed by the foreign key value, then keep them in private fields. ToStringUrlParameters
 * builds a "?key=value&" string of the fields, and ToString, ToStringJson and ToStringUrl reshape
 * it by text replacement. The static methods build T-SQL DECLARE batches that carry the
 * stored-procedure name from SysDataSP, the current session's user and session ids, the search
 * text, paging and a row id.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Security.Cryptography;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Table("tbTalviniaApplicationProcessingException", Schema = "dbo")]
	public class TalviniaApplicationProcessingException
	{
		#region property definition
		/// <summary>
		/// Identity key assigned by the database, so a new, unsaved object holds 0;
		/// ToStringUrlParameters leaves out any value below 1.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  int EntryID { get; set; }

		/// <summary>
		/// The ForeignKey names the navigation property below; that property only loads a parent
		/// when this value is above 0.
		/// </summary>
		[Required]
		[Display(Name = "Talvinia Application")]
		[ForeignKey("TalviniaApplicationTalviniaApplicationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  int TalviniaApplicationFK { get; set; }

		[Required]
		[Display(Name = "Exception Type")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  int ExceptionTypeFK { get; set; }

		/// <summary>
		/// Always written by ToStringUrlParameters, through the default DateTime-to-string
		/// conversion, which uses the current culture and not the dd-MMM-yyyy display format.
		/// </summary>
		[Required]
		[Display(Name = "Date Raised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public  DateTime DateRaised { get; set; }

		/// <summary>
		/// Null means the exception is still open; the key is then left out of the URL string.
		/// </summary>
		[Display(Name = "Date Resolved")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public  DateTime? DateResolved { get; set; }

		[Required]
		[Display(Name = "Exception Notes")]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		public  string ExceptionNotes { get; set; }

		[Display(Name = "Resolution Notes")]
		[MaxLength(800)]
		[DataType(DataType.MultilineText)]
		public  string ResolutionNotes { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public  DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public  int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public  DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public  bool IsDeleted { get; set; }

		/// <summary>
		/// Kept as a hidden form field and always written to the URL string, even when 0.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public  long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public  string SysRef { get; set; }
		#endregion

		#region Parents

		/// <summary>
		/// Holds the parent after its first successful lookup; while it is non-null the getter does
		/// not query again.
		/// </summary>
		private TalviniaApplication _TalviniaApplicationTalviniaApplicationFK;
		[ForeignKey("TalviniaApplicationFK")]
		[InverseProperty("TalviniaApplicationProcessingExceptionTalviniaApplicationFKs")]
		public virtual TalviniaApplication TalviniaApplicationTalviniaApplicationFK
		{
			get
			{
				// The query runs only for a positive key and an empty cache; FirstOrDefault yields
				// null when no row matches, so the next read tries the lookup again.
				if (this.TalviniaApplicationFK > 0)
					if (_TalviniaApplicationTalviniaApplicationFK == null)
						_TalviniaApplicationTalviniaApplicationFK = DTO.TalviniaApplication_X("SELECT * FROM tbTalviniaApplication WHERE EntryID=" + this.TalviniaApplicationFK.ToString()).FirstOrDefault();
				// Returns null for a key of 0 or below, even when a record is already cached.
				return(this.TalviniaApplicationFK > 0 ? _TalviniaApplicationTalviniaApplicationFK : null);
			}
		}

		/// <summary>
		/// Same caching rule as the application parent, here keyed by ExceptionTypeFK against
		/// tbExceptionType.
		/// </summary>
		private ExceptionType _ExceptionTypeExceptionTypeFK;
		[ForeignKey("ExceptionTypeFK")]
		[InverseProperty("TalviniaApplicationProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get
			{
				if (this.ExceptionTypeFK > 0)
					if (_ExceptionTypeExceptionTypeFK == null)
						_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK.ToString()).FirstOrDefault();
				return(this.ExceptionTypeFK > 0 ? _ExceptionTypeExceptionTypeFK : null);
			}
		}

		#endregion

		#region table and view variables
		public string _ModelName => "TalviniaApplicationProcessingException";
		public string _TableName => "dbo.tbTalviniaApplicationProcessingException";
		/// <summary>
		/// Reads come from the view vwTalviniaApplicationProcessingException, while _TableName
		/// names the base table.
		/// </summary>
		public string _SelectSQL => "SELECT * FROM dbo.vwTalviniaApplicationProcessingException";
		#endregion

		#region overridden methods

		/// <summary>
		/// Example: EntryID 5 and TalviniaApplicationFK 3 give
		/// "?Models-TalviniaApplicationProcessingException.EntryID=5TalviniaApplicationProcessingException.TalviniaApplicationFK=3…",
		/// because every "&amp;" is removed and the pairs run together.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(withParents: false)
				.Replace("Models.TalviniaApplicationProcessingException", "Models-TalviniaApplicationProcessingException")
				.Replace("?ID=", "?")
				.Replace("&", "");
		}

		/// <summary>
		/// Defaults to withParents true, so parent strings are nested in. "=" becomes "|", so
		/// "…IsDeleted=False&amp;" turns into "…IsDeleted|False&amp;", and
		/// "&amp;TalviniaApplicationProcessingException-" becomes "~".
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace("Models.TalviniaApplicationProcessingException", "Models-TalviniaApplicationProcessingException")
				.Replace("?ID=", "?")
				.Replace("Models.TalviniaApplicationProcessingException", "")
				.Replace("&TalviniaApplicationProcessingException-", "~")
				.Replace("=", "|");
		}

		/// <summary>
		/// Each pair ends with "&amp;". Foreign keys below 1, null nullables and empty strings are
		/// skipped, while DateRaised, IsDeleted and SysRowVersion always appear. With withParents,
		/// the parent's own "?…" string follows a "Models.TalviniaApplicationProcessingException"
		/// prefix. The getter's result is dereferenced, so the parent row must exist. Values are
		/// appended as they are.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" +
				((this.EntryID < 1) ? "" : "Models.TalviniaApplicationProcessingException.EntryID=" + this.EntryID.ToString() + "&") + 

				((this.TalviniaApplicationFK < 1) ? "" : 
					((withParents) ? 
						"Models.TalviniaApplicationProcessingException" + this.TalviniaApplicationTalviniaApplicationFK.ToStringUrlParameters(withParents) + "&": 
						"TalviniaApplicationProcessingException.TalviniaApplicationFK=" + this.TalviniaApplicationFK.ToString() + "&")) + 

				((this.ExceptionTypeFK < 1) ? "" : 
					((withParents) ? 
						"Models.TalviniaApplicationProcessingException" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&": 
						"TalviniaApplicationProcessingException.ExceptionTypeFK=" + this.ExceptionTypeFK.ToString() + "&")) + 
			"TalviniaApplicationProcessingException.DateRaised=" + this.DateRaised + "&" +
			((!this.DateResolved.HasValue) ? "": "TalviniaApplicationProcessingException.DateResolved=" + this.DateResolved + "&") + 
			((string.IsNullOrEmpty(this.ExceptionNotes)) ? "" : "TalviniaApplicationProcessingException.ExceptionNotes=" + this.ExceptionNotes + "&") + 
			((string.IsNullOrEmpty(this.ResolutionNotes)) ? "" : "TalviniaApplicationProcessingException.ResolutionNotes=" + this.ResolutionNotes + "&") + 
			((!this.CreatedBy.HasValue) ? "": "TalviniaApplicationProcessingException.CreatedBy=" + this.CreatedBy + "&") + 
			((!this.CreatedOn.HasValue) ? "": "TalviniaApplicationProcessingException.CreatedOn=" + this.CreatedOn + "&") + 
			((!this.UpdatedBy.HasValue) ? "": "TalviniaApplicationProcessingException.UpdatedBy=" + this.UpdatedBy + "&") + 
			((!this.UpdatedOn.HasValue) ? "": "TalviniaApplicationProcessingException.UpdatedOn=" + this.UpdatedOn + "&") + 
			"TalviniaApplicationProcessingException.IsDeleted=" + this.IsDeleted + "&" +
			"TalviniaApplicationProcessingException.SysRowVersion=" + this.SysRowVersion + "&" +
			((string.IsNullOrEmpty(this.SysRef)) ? "" : "TalviniaApplicationProcessingException.SysRef=" + this.SysRef + "&") + 
			"";
		}

		/// <summary>
		/// Removes every "?" and "&amp;", so
		/// "?Models.TalviniaApplicationProcessingException.EntryID=5&amp;…" starts as
		/// "Models.TalviniaApplicationProcessingException.EntryID=5TalviniaApplicationProcessingException…".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(withParents: false)
				.Replace("?", "")
				.Replace("&", "");
		}
		#endregion

		#region SP definition

		/// <summary>
		/// Static, so one value is shared by every instance and request. The getter is private, so
		/// only this class reads it, while any caller may replace it.
		/// </summary>
		private static string _SysDataSP = "dbTalviniaApplicationProcessingException";
		public static string SysDataSP
		{
			private get => _SysDataSP;
			set => _SysDataSP = value;
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"DECLARE @SP nvarchar(max) = '{TalviniaApplicationProcessingException.SysDataSP}' " +
					$"DECLARE @Operation nvarchar(50) = '{Utils.GetSessionValue(Sessions.UserEntryID)}' " +
					$"DECLARE @UserSessionID int = '{Utils.GetSessionValue(Sessions.SessionID)}' " +
					$"DECLARE @StrSearch nvarchar(max) = {Utils.valNull(search)} " +
					$"DECLARE @PageNo int = {pageNo.ToString(CultureInfo.InvariantCulture)} " +
					$"DECLARE @PageSize int = {pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		
		/// <summary>The page of the search with the row of the id (CRUD.TalviniaApplicationProcessingAction-TalviniaApplicationProcessingException.cs).</summary>
		public static string ONE(int id, string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Adds @RowID to the full ALL batch, so the batch carries the search, the paging and
			// the id of the row to find.
			return ALL(search, pageNo, pageSize) + " " +
					$"DECLARE @RowID int = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		public static string RowFirst(int id, string search = "")
		{
			return $"DECLARE @SP nvarchar(max) = '{TalviniaApplicationProcessingException.SysDataSP}' " +
					$"DECLARE @Operation nvarchar(50) = '{Utils.GetSessionValue(Sessions.UserEntryID)}' " +
					$"DECLARE @UserSessionID int = '{Utils.GetSessionValue(Sessions.SessionID)}' " +
					$"DECLARE @StrSearch nvarchar(max) = {Utils.valNull(search)} " +
					$"DECLARE @RowID int = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Declares the same five variables as RowFirst: stored-procedure name, user, session,
		/// search and row id.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return $"DECLARE @SP nvarchar(max) = '{TalviniaApplicationProcessingException.SysDataSP}' " +
					$"DECLARE @Operation nvarchar(50) = '{Utils.GetSessionValue(Sessions.UserEntryID)}' " +
					$"DECLARE @UserSessionID int = '{Utils.GetSessionValue(Sessions.SessionID)}' " +
					$"DECLARE @StrSearch nvarchar(max) = {Utils.valNull(search)} " +
					$"DECLARE @RowID int = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// No paging variables are declared; the batch carries only the row id and the optional
		/// search text.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"DECLARE @SP nvarchar(max) = '{TalviniaApplicationProcessingException.SysDataSP}' " +
					$"DECLARE @Operation nvarchar(50) = '{Utils.GetSessionValue(Sessions.UserEntryID)}' " +
					$"DECLARE @UserSessionID int = '{Utils.GetSessionValue(Sessions.SessionID)}' " +
					$"DECLARE @StrSearch nvarchar(max) = {Utils.valNull(search)} " +
					$"DECLARE @RowID int = {id.ToString(CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// The id is written with the invariant culture, as in the other builders, so a negative id
		/// keeps a plain "-" sign.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"DECLARE @SP nvarchar(max) = '{TalviniaApplicationProcessingException.SysDataSP}' " +
					$"DECLARE @Operation nvarchar(50) = '{Utils.GetSessionValue(Sessions.UserEntryID)}' " +
					$"DECLARE @UserSessionID int = '{Utils.GetSessionValue(Sessions.SessionID)}' " +
					$"DECLARE @StrSearch nvarchar(max) = {Utils.valNull(search)} " +
					$"DECLARE @RowID int = {id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endregion


	}
}
