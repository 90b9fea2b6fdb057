/*
 * Maps one row of the processing-exception table to a class whose attributes drive key generation,
 * validation and display formatting. It renders itself as query-string text, and ToString,
 * ToStringJson and ToStringUrl are derived from that text by character replacement. Two navigation
 * properties load the parent invoice request and exception type through DTO query helpers on first
 * read and cache them in private fields. Static methods build EXEC command text for a configurable
 * stored procedure, passing session values, a search term and either paging or row-navigation
 * arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	//DataTransferObject - Table or View
	[Table("tbInvoiceRequestProcessingException", Schema = "dbo")]
	public class InvoiceRequestProcessingException
	{
		public InvoiceRequestProcessingException() { }
        /// <summary>
        /// The database assigns this identity value, so a new unsaved object holds 0, and
        /// ToStringUrlParameters then writes an empty "EntryID=".
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means there is no parent: the navigation getter returns null without
        /// querying, and the serialized text leaves out the whole InvoiceRequestFK segment.
        /// </summary>
        [ForeignKey("InvoiceRequestInvoiceRequestFK")]
        [Required]
        [Display(Name = "Invoice Request")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int InvoiceRequestFK { get; set; }
        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }
        /// <summary>
        /// Because this is not nullable, it is always serialized, even when it is unset and still
        /// holds DateTime.MinValue.
        /// </summary>
        [Display(Name = "Date Raised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [DataType(DataType.Date)]
        public DateTime DateRaised { get; set; }
        [Display(Name = "Date Resolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved { get; set; }
        [Display(Name = "Exception Notes")]
        [Required]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string ExceptionNotes { get; set; }
        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value travels through edit forms and comes back on
        /// post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        public string _ModelName { get { return "InvoiceRequestProcessingException"; } }
		public string _TableName { get { return "tbInvoiceRequestProcessingException"; } }
		/// <summary>
		/// The trailing space lets a WHERE or ORDER BY clause be appended directly.
		/// </summary>
		public string _SelectSQL { get { return "SELECT dbo.tbInvoiceRequestProcessingException.* FROM dbo.tbInvoiceRequestProcessingException "; } }

		/// <summary>
		/// Uses the form without parents, turns newlines into HTML breaks and strips every ? and
		/// &amp;, so fields run together, for example "EntryID=5DateRaised=..." Any ? or &amp;
		/// inside the notes is removed as well.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters(false)
				.Replace(Environment.NewLine, "<br />")
				.Replace("?", "")
				.Replace("&", "");
		}

		/// <summary>
		/// Braces around nested values become &lt; and &gt;, and double quotes become &amp;quot;,
		/// so the result can sit inside HTML. It defaults to expanding parents, which triggers the
		/// lazy parent loads and their queries.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents)
				.Replace(Environment.NewLine, "<br />")
				.Replace("?", "")
				.Replace("{", "<")
				.Replace("}", ">")
				.Replace("\"", "&quot;");
		}

		/// <summary>
		/// Starts with "?" and appends each field as &amp;name=value, writing null or empty values
		/// as nothing. Foreign keys below 1 are skipped. Otherwise a foreign key is written as
		/// {EntryID=n}, or with withParents as the parent's own recursive string in braces.
		/// Example: EntryID 0 and InvoiceRequestFK 7, without parents, gives
		/// "?EntryID=&amp;InvoiceRequestFK={EntryID=7}&amp;DateRaised=...".
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				+ "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString())
				+ (InvoiceRequestFK < 1 ? "" : (withParents ? "&InvoiceRequestFK={" + InvoiceRequestInvoiceRequestFK.ToStringUrlParameters(withParents) + "}" : "&InvoiceRequestFK={EntryID=" + InvoiceRequestFK + "}"))
				+ (ExceptionTypeFK < 1 ? "" : (withParents ? "&ExceptionTypeFK={" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "}" : "&ExceptionTypeFK={EntryID=" + ExceptionTypeFK + "}"))
				+ "&DateRaised=" + DateRaised.ToString()
				+ "&DateResolved=" + (DateResolved == null ? "" : DateResolved.ToString())
				+ "&ExceptionNotes=" + (string.IsNullOrEmpty(ExceptionNotes) ? "" : ExceptionNotes)
				+ "&ResolutionNotes=" + (string.IsNullOrEmpty(ResolutionNotes) ? "" : ResolutionNotes)
				+ "&CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString())
				+ "&CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString())
				+ "&UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString())
				+ "&UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString())
				+ "&IsDeleted=" + IsDeleted.ToString()
				+ "&SysRowVersion=" + SysRowVersion
				+ "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef)
				+ ""
				;
		}

		/// <summary>
		/// Same as ToString, except that line breaks are kept as they are instead of becoming HTML.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&", "");
		}

        [ForeignKey("InvoiceRequestFK")]
        [InverseProperty("InvoiceRequestProcessingExceptionInvoiceRequestFKs")]
        public virtual InvoiceRequest InvoiceRequestInvoiceRequestFK
        {
            // Runs the query only on the first read with a positive key and caches the row. If no
            // row is found, the cache stays null, so every later read queries again.
            get
            {
                return (InvoiceRequestFK < 1 ? null
                        : (_InvoiceRequestInvoiceRequestFK
                        ?? (_InvoiceRequestInvoiceRequestFK = DTO.InvoiceRequest_X("SELECT * FROM tbInvoiceRequest WHERE EntryID = "
                                + InvoiceRequestFK).FirstOrDefault())));
            }
        }

        private InvoiceRequest _InvoiceRequestInvoiceRequestFK;

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("InvoiceRequestProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            // Same lazy load-and-cache rule as the invoice request parent, keyed by
            // ExceptionTypeFK.
            get
            {
                return (ExceptionTypeFK < 1 ? null
                        : (_ExceptionTypeExceptionTypeFK
                        ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = "
                                + ExceptionTypeFK).FirstOrDefault())));
            }
        }

        private ExceptionType _ExceptionTypeExceptionTypeFK;

        static string SysDataSPField = "spSysData";
		/// <summary>
		/// The setter is public but the getter is private, so callers can point every generated
		/// command at another procedure. The field is static, so the change applies to all
		/// instances at once.
		/// </summary>
		public static string SysDataSP { private get { return SysDataSPField; } set { SysDataSPField = value; } }
		/// <summary>
		/// Page number and size are formatted with the invariant culture, so no culture-specific
		/// digits or separators enter the command. The defaults are page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + ""
				+ " @type = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ", @user = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ", @q = " + MyCode.Utils.valNull(search)
				+ ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + ""
				+ " @type = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ", @user = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ", @q = " + MyCode.Utils.valNull(search)
				+ ", @rowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + ""
				+ " @type = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ", @user = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ", @q = " + MyCode.Utils.valNull(search)
				+ ", @rowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + ""
				+ " @type = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ", @user = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ", @q = " + MyCode.Utils.valNull(search)
				+ ", @rowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return @"EXEC " + SysDataSP + ""
				+ " @type = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ ", @user = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
				+ ", @q = " + MyCode.Utils.valNull(search)
				+ ", @rowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
