/*
 * Maps one row of the loan request exception table to an object, with validation and display
 * attributes on each column, and turns that row into quote-delimited key/value text in several
 * shapes that all derive from ToStringUrlParameters. Two navigation properties fetch the parent
 * loan request and exception type on first read and keep them for the object's lifetime. Static
 * methods build command strings for one shared stored procedure, adding the current session's user
 * and session ids to each, for paging and for moving between rows.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffLoanRequestProcessingException", Schema = "dbo")]
    public class StaffLoanRequestProcessingException
    {
        public StaffLoanRequestProcessingException()
        {
        }

        #region Database Column Mapping

        /// <summary>
        /// The database fills this identity value on insert, so a new object holds 0; every
        /// serializer below leaves the key out while it is below 1.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property that loads the parent request,
        /// which ties this key to that property.
        /// </summary>
        [Display(Name = "Staff Loan Request")]
        [Required]
        [ForeignKey("StaffLoanRequestStaffLoanRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int StaffLoanRequestFK { get; set; }

        [Required]
        [Display(Name = "Exception Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        [Display(Name = "Date Raised")]
        public DateTime DateRaised { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Date Resolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved { get; set; }

        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        [Display(Name = "Exception Notes")]
        public string ExceptionNotes { get; set; }

        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput keeps this value in a hidden field on edit forms, so it posts back with the
        /// form without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

		#endregion

        #region Table/Model Info

		/// <summary>
		/// These three read-only properties are computed on each read, so they have no backing
		/// columns.
		/// </summary>
		public string _ModelName { get { return "StaffLoanRequestProcessingException"; }}

		public string _TableName { get { return "tbStaffLoanRequestProcessingException"; }}

		public string _SelectSQL { get { return @"
				SELECT tbStaffLoanRequestProcessingException.*
				FROM tbStaffLoanRequestProcessingException"; }}

		public override string ToString()
		{
			// Removes the opening brace, turns semicolons into ampersands and drops all double
			// quotes, so an EntryID of 5 yields text that starts ",EntryID:5" and still ends with
			// the closing brace of the type tag.
			return ToStringUrlParameters(false).Replace("{", "").Replace(";", "&").Replace(@"""", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// Unlike ToString, keeps the quotes and strips the DateTime, Int and Bool tag segments
			// in case nested parent text holds them; the String tag of this record stays.
			return ToStringUrlParameters(withParents).Replace("{", "").Replace(";", "&")
				.Replace(@",""t""=>""DateTime""}", "")
				.Replace(@",""t""=>""Int""}", "").Replace(@",""t""=>""Bool""}", "");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field adds its own leading comma after the opening brace, so the text always
			// starts "{," and always ends with the String type tag; a null or empty field writes
			// "" rather than dropping the key.
			return "{" +
				(EntryID < 1 ? "" : @",""EntryID"":""" + EntryID.ToString() + @"""") +
				(StaffLoanRequestFK < 1 ? "" : withParents ? @",""StaffLoanRequestFK"":" + StaffLoanRequestStaffLoanRequestFK.ToStringUrlParameters(withParents) + "}" : @",""StaffLoanRequestFK"":""" + StaffLoanRequestFK.ToString() + @"""") +
				(ExceptionTypeFK >= 1 ? !withParents ? @",""ExceptionTypeFK"":""" + ExceptionTypeFK.ToString() + @"""" : @",""ExceptionTypeFK"":" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "}" : "") +
				@",""DateRaised"":""" + DateRaised.ToString() + @"""" +
				(!DateResolved.HasValue ? @",""DateResolved"":""""" : @",""DateResolved"":""" + DateResolved.ToString() + @"""") +
				(string.IsNullOrEmpty(ExceptionNotes) ? @",""ExceptionNotes"":""""" : @",""ExceptionNotes"":""" + System.Web.HttpUtility.JavaScriptStringEncode(ExceptionNotes) + @"""") +
				(string.IsNullOrEmpty(ResolutionNotes) ? @",""ResolutionNotes"":""""" : @",""ResolutionNotes"":""" + System.Web.HttpUtility.JavaScriptStringEncode(ResolutionNotes) + @"""") +
				(!CreatedBy.HasValue ? @",""CreatedBy"":""""" : @",""CreatedBy"":""" + CreatedBy.ToString() + @"""") +
				(!CreatedOn.HasValue ? @",""CreatedOn"":""""" : @",""CreatedOn"":""" + CreatedOn.ToString() + @"""") +
				(!UpdatedBy.HasValue ? @",""UpdatedBy"":""""" : @",""UpdatedBy"":""" + UpdatedBy.ToString() + @"""") +
				(!UpdatedOn.HasValue ? @",""UpdatedOn"":""""" : @",""UpdatedOn"":""" + UpdatedOn.ToString() + @"""") +
				@",""IsDeleted"":""" + IsDeleted.ToString() + @"""" +
				@",""SysRowVersion"":""" + SysRowVersion.ToString() + @"""" +
				(string.IsNullOrEmpty(SysRef) ? @",""SysRef"":""""" : @",""SysRef"":""" + SysRef + @"""") +
				",\"t\"=>\"String\"}";
		}
		public string ToStringUrl()
		{
			// Drops the type tag and all quotes, so EntryID 5 and StaffLoanRequestFK 12 give text
			// starting ",EntryID:5,StaffLoanRequestFK:12"; the parent text is never nested here
			// because withParents is false.
			return ToStringUrlParameters(false).Replace("{", "").Replace(",\"t\"=>\"String\"}", "").Replace(@"""", "");
		}
		#endregion

		#region Table Joins

		[ForeignKey("StaffLoanRequestFK")]
		[InverseProperty("StaffLoanRequestProcessingExceptionStaffLoanRequestFKs")]
		public virtual StaffLoanRequest StaffLoanRequestStaffLoanRequestFK
		{
			get
			{
				// An unset key (0 on a new object) gives null without a query.
				if (StaffLoanRequestFK < 1) return null;
				// The first match is cached in the field below; when no row matches,
				// FirstOrDefault gives null, so the next read runs the query again.
				if (_StaffLoanRequestStaffLoanRequestFK == null)
				{
					_StaffLoanRequestStaffLoanRequestFK = DTO.StaffLoanRequest_X("SELECT * FROM tbStaffLoanRequest WHERE EntryID = " + StaffLoanRequestFK.ToString()).FirstOrDefault();
				}
				return _StaffLoanRequestStaffLoanRequestFK;
			}
		}
		private StaffLoanRequest _StaffLoanRequestStaffLoanRequestFK;

		[ForeignKey("ExceptionTypeFK")]
		[InverseProperty("StaffLoanRequestProcessingExceptionExceptionTypeFKs")]
		public virtual ExceptionType ExceptionTypeExceptionTypeFK
		{
			get
			{
				// Same load-once pattern as the loan request property: a key below 1 gives null,
				// and a lookup that finds nothing is tried again on the next read.
				if (ExceptionTypeFK < 1) return null;
				if (_ExceptionTypeExceptionTypeFK == null)
				{
					_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault();
				}
				return _ExceptionTypeExceptionTypeFK;
			}
		}
		private ExceptionType _ExceptionTypeExceptionTypeFK;



        #endregion

        #region Methods
        #region Common routines for finding and retrieving records
        /// <summary>
        /// This static name is shared by every call in the process, and its getter is private, so
        /// code outside the class can set the procedure name but not read it back.
        /// </summary>
        public static string SysDataSP { private get; set; } = @"sys.sp_GetStaffLoanRequestProcessingException_X";

		/// <summary>
		///  EP All StaffLoanRequestProcessingException records
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// The leading "<" and the named parameters form the command text; the user and session
			// ids come from the current session, and InvariantCulture keeps page numbers as plain
			// digits, so pageNo 3 with pageSize 25 ends in "@in_UpToPageNumber= 3, @in_PageSize=
			// 25".
			return "<" + SysDataSP + " @in_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @in_SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @in_Search= " + Utils.valNull(search) +
				", @in_UpToPageNumber= " + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @in_PageSize= " + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		///  EP StaffLoanRequestProcessingException records - first record
		/// </summary>
		public static string RowFirst(int id, string search = "")
        {
			// The four row methods differ only in their final parameter, which passes id as the
			// anchor row for the first, last, previous or next lookup.
			return "<" + SysDataSP + " @in_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @in_SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @in_Search= " + Utils.valNull(search) +
				", @in_FirstRowID= " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		///  EP StaffLoanRequestProcessingException records - last record
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Passes id as @in_LastRowID; the user, session and search parameters are built the
			// same way as in ALL.
			return "<" + SysDataSP + " @in_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @in_SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @in_Search= " + Utils.valNull(search) +
				", @in_LastRowID= " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		///  EP StaffLoanRequestProcessingException records - previous record to id
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Passes id as @in_PreviousToID, with the same session and search parameters as the
			// other row methods.
			return "<" + SysDataSP + " @in_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @in_SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @in_Search= " + Utils.valNull(search) +
				", @in_PreviousToID= " + id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		///  EP StaffLoanRequestProcessingException records - next record to id
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Passes id as @in_NextToID; the search text goes through Utils.valNull, like the
			// other builders.
			return "<" + SysDataSP + " @in_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @in_SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @in_Search= " + Utils.valNull(search) +
				", @in_NextToID= " + id.ToString(CultureInfo.InvariantCulture);
		}
        #endregion
        #endregion
    }
}
