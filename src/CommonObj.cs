/*
 * Defines a search model and a table entity whose methods build SQL text for a caller to run,
 * rather than running it. The search class holds paired _1 and _2 bounds for several columns,
 * checked by regex and GenericCompare attributes. Search() turns only the bounds that are set into
 * named arguments on an exec call to the procedure named in SysDataSP. The entity maps a table
 * through attributes, renders itself as JSON-like text, and loads its two referenced records
 * through DTO queries when first read. Its static builders make paged, first, last, previous and
 * next calls to the same procedure, each starting with the same three session-based arguments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means request data can never set the procedure name; only
    /// code using the setter can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class IndustryClassificationManagement_Search
    {
        /// <summary>
        /// Default procedure name that Search uses unless the SysDataSP setter replaces it on this
        /// instance.
        /// </summary>
        private string _sysDataSP = "dbo.spPlatformAppData";

        /// <summary>
        /// Lower bound of the EntryID range. The regex is checked against the value's text, so a
        /// negative number fails because of its minus sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Lower bound of the IndustryClassificationFK range, with the same digits-only rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IndustryClassificationFK")]
        public int? IndustryClassificationFK_1 { get; set; }

        /// <summary>
        /// Lower bound of the DepartmentFK range, with the same digits-only rule.
        /// </summary>
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }

        /// <summary>
        /// Lower bound of the DateStarted range. It is shown as day, abbreviated month name and
        /// four-digit year, in edit fields as well as in display.
        /// </summary>
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateStarted")]
        public Nullable<System.DateTime> DateStarted_1 { get; set; }

        /// <summary>
        /// Lower bound of the DateStopped range, with the same date format.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStopped_1 { get; set; }

        /// <summary>
        /// Upper bound paired with EntryID_1. GenericCompare requires it to be greater than or
        /// equal to that bound, so EntryID_1 = 10 with EntryID_2 = 5 gives the error message.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Upper bound paired with IndustryClassificationFK_1 under the same greater-or-equal rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IndustryClassificationFK")]
        [GenericCompare(CompareToPropertyName = "IndustryClassificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IndustryClassificationFK_2 { get; set; }

        /// <summary>
        /// Upper bound paired with DepartmentFK_1 under the same greater-or-equal rule.
        /// </summary>
        [Display(Name = "DepartmentFK")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_2 { get; set; }

        /// <summary>
        /// Upper bound paired with DateStarted_1, compared as a date under the same rule.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateStarted_2 { get; set; }

        /// <summary>
        /// Upper bound paired with DateStopped_1, compared as a date under the same rule.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStopped")]
        public Nullable<System.DateTime> DateStopped_2 { get; set; }


        #region SP Parameters
        /// <summary>
        /// The getter is private, so only this class reads the name, while callers can still point
        /// Search at another procedure through the public setter.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endregion

        /// <summary>
        /// Parameterless constructor, which the MVC default model binder needs to create the
        /// instance before filling its properties.
        /// </summary>
        public IndustryClassificationManagement_Search()
        {

        }


        /// <summary>
        /// Builds a string to call a stored proc.
        /// </summary>
        public string Search()
        {
            // Every call starts with these three fixed arguments: @Param1 is the literal AppData,
            // @Param2 the user entry ID session value and @Param3 the session ID value. Both
            // session reads pass "0" as the fallback argument.
            string result = "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'";

            // Each bound is appended only when it has a value, so unset bounds are left out and
            // the procedure sees its own defaults. If only EntryID_1 = 3 is set, just ",
            // @EntryID_1 = " plus valNull's result for "3" is added.
            result += !EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true);
            result += !EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true);
            result += !IndustryClassificationFK_1.HasValue ? "" : ", @IndustryClassificationFK_1 = " + Utils.valNull(IndustryClassificationFK_1.ToString(), true);
            result += !IndustryClassificationFK_2.HasValue ? "" : ", @IndustryClassificationFK_2 = " + Utils.valNull(IndustryClassificationFK_2.ToString(), true);
            result += !DepartmentFK_1.HasValue ? "" : ", @DepartmentFK_1 = " + Utils.valNull(DepartmentFK_1.ToString(), true);
            result += !DepartmentFK_2.HasValue ? "" : ", @DepartmentFK_2 = " + Utils.valNull(DepartmentFK_2.ToString(), true);
            // Date bounds go through Utils.ToDateString and then valNull without the second
            // argument, unlike the integer bounds, which pass true.
            result += !DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1));
            result += !DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2));
            result += !DateStopped_1.HasValue ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1));
            result += !DateStopped_2.HasValue ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2));

            // The method returns the finished exec text; it does not run it.
            return result;
        }

    }

    /// <summary>
    /// Table that stores all exceptions
    /// </summary>
    [Table("tbInvoiceProcessingException", Schema = "dbo")]
    public class InvoiceProcessingException
    {
        /// <summary>
        /// Unique ID
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Invoice
        /// </summary>
        [Required]
        [Display(Name = "Invoice")]
        [ForeignKey("InvoiceInvoiceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int InvoiceFK { get; set; }

        /// <summary>
        /// Stores where the exception occured i.e. in which part of the process
        /// </summary>
        [Required]
        [Display(Name = "Exception Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        /// <summary>
        /// Date when the exception was raised
        /// </summary>
        [Required]
        [Display(Name = "Date Raised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime DateRaised { get; set; }

        /// <summary>
        /// Date when the exception were resolved
        /// </summary>
        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateResolved { get; set; }

        /// <summary>
        /// Message to the exception
        /// </summary>
        [Required]
        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        public string ExceptionNotes { get; set; }

        /// <summary>
        /// Message to how exception was resloved
        /// </summary>
        [Display(Name = "Resolution Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(800)]
        public string ResolutionNotes { get; set; }

        /// <summary>
        /// Audit and bookkeeping columns follow. They are nullable, so they may be empty on a new
        /// row.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput renders this as a hidden field, so the value goes out with the form and
        /// comes back on post.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        /// <summary>
        /// Fixed full type name of this model.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "ErpWeb.Services.Models.InvoiceProcessingException";
            }
        }

        /// <summary>
        /// Fixed bracketed table name, the same table named in the Table attribute.
        /// </summary>
        public string _TableName
        {
            get
            {
                return "[dbo].[tbInvoiceProcessingException]";
            }
        }

        /// <summary>
        /// Fixed select over the mapped table with no filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                // Lists every mapped scalar column, in the same order as the properties above.
                return @"SELECT [EntryID], [InvoiceFK], [ExceptionTypeFK], [DateRaised], [DateResolved], [ExceptionNotes], [ResolutionNotes], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbInvoiceProcessingException]";
            }
        }

        /// <summary>
        /// Takes the non-nested form, renames the "id" key to "key" and "title" to "value", then
        /// removes every ", " sequence. That includes any inside text values, so a note "a, b"
        /// comes out as "ab".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("\"id\"", "\"key\"").Replace("\"title\"", "\"value\"").Replace(", ", "");
        }

        /// <summary>
        /// By default this embeds the related records through their own ToStringUrlParameters. It
        /// turns &amp;nbsp; into spaces and escapes every double quote as \" so the result can sit
        /// inside a quoted string literal.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"id\"", "\"key\"").Replace("\"title\"", "\"value\"").Replace("&nbsp;", " ").Replace("\"", "\\\"").Replace("{\"", "{\\\"");
        }

        /// <summary>
        /// Builds the object text one field at a time, and every fragment carries its own trailing
        /// ", " so the pieces simply join. EntryID below 1 gives "id":null, and a key below 1
        /// leaves that field out entirely. Numbers, bools and dates are written as quoted strings
        /// using default ToString formatting. For example, EntryID 7 with InvoiceFK 0 starts
        /// {"id":"7", "ExceptionTypeFK":... when that key is set, or {"id":"7", "DateRaised":...
        /// when it is not.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
(EntryID < 1 ? @"""id"":null, " : @"""id"":""" + EntryID + @""", ") +
(InvoiceFK < 1 ? "" : withParents ? @"""InvoiceInvoiceFK"":" + InvoiceInvoiceFK.ToStringUrlParameters(withParents) + ", " : @"""InvoiceFK"":""" + InvoiceFK + @""", ") +
(ExceptionTypeFK < 1 ? "" : withParents ? @"""ExceptionTypeExceptionTypeFK"":" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + ", " : @"""ExceptionTypeFK"":""" + ExceptionTypeFK + @""", ") +
@"""DateRaised"":""" + DateRaised + @""", " +
(!DateResolved.HasValue ? @"""DateResolved"":null, " : @"""DateResolved"":""" + DateResolved + @""", ") +
(string.IsNullOrEmpty(ExceptionNotes) ? @"""ExceptionNotes"":null, " : @"""ExceptionNotes"":""" + HttpUtility.JavaScriptStringEncode(ExceptionNotes) + @""", ") +
(string.IsNullOrEmpty(ResolutionNotes) ? @"""ResolutionNotes"":null, " : @"""ResolutionNotes"":""" + HttpUtility.JavaScriptStringEncode(ResolutionNotes) + @""", ") +
(!CreatedBy.HasValue ? @"""CreatedBy"":null, " : @"""CreatedBy"":""" + CreatedBy + @""", ") +
(!CreatedOn.HasValue ? @"""CreatedOn"":null, " : @"""CreatedOn"":""" + CreatedOn + @""", ") +
(!UpdatedBy.HasValue ? @"""UpdatedBy"":null, " : @"""UpdatedBy"":""" + UpdatedBy + @""", ") +
(!UpdatedOn.HasValue ? @"""UpdatedOn"":null, " : @"""UpdatedOn"":""" + UpdatedOn + @""", ") +
@"""IsDeleted"":""" + IsDeleted + @""", " +
@"""SysRowVersion"":""" + SysRowVersion + @""", " +
(string.IsNullOrEmpty(SysRef) ? @"""SysRef"":null" : @"""SysRef"":""" + SysRef + @""", ") +
"}";
        }

        /// <summary>
        /// Strips the braces and the ", " separators from the non-nested form.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(", ", "");
        }



        #region Get Data Methods Object Relational Mapping (ORM) ForeignKeys and InverseProperties

        /// <summary>
        /// Related invoice, loaded on first read. If InvoiceFK is below 1 it returns null without a
        /// query. Otherwise it reads the top row of dbo.vwInvoice_X for that EntryID and caches it.
        /// A cached record is kept even if InvoiceFK changes later. If no row is found the cache
        /// stays null, so the next read queries again.
        /// </summary>
        [ForeignKey("InvoiceFK")]
        [InverseProperty("InvoiceProcessingExceptionInvoiceFKs")]
        public virtual Invoice InvoiceInvoiceFK
        {
            get
            {
                return InvoiceFK < 1 ? null : _InvoiceInvoiceFK ?? (_InvoiceInvoiceFK = DTO.Invoice_X("select top 1 * from dbo.vwInvoice_X where EntryID = " + InvoiceFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache behind InvoiceInvoiceFK; null means not loaded yet or not found.
        /// </summary>
        private Invoice _InvoiceInvoiceFK;

        /// <summary>
        /// Related exception type, loaded and cached the same way from dbo.vwExceptionType_X using
        /// ExceptionTypeFK.
        /// </summary>
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("InvoiceProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                return ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("select top 1 * from dbo.vwExceptionType_X where EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Cache behind ExceptionTypeExceptionTypeFK, with the same null meaning.
        /// </summary>
        private ExceptionType _ExceptionTypeExceptionTypeFK;

        #endregion

        #region Stored Procedure Methods Select using Proc


        #region SP Parameters
        /// <summary>
        /// Static, so one procedure name is shared by all the static builders below. Setting it
        /// changes the name for every later call in the process, and it is separate from the search
        /// class's own field.
        /// </summary>
        private static string _sysDataSP = "dbo.spPlatformAppData";
        /// <summary>
        /// The getter is private, so only this class reads the name; any code can replace it
        /// through the setter.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #endregion

        /// <summary>
        /// Get all data with paging and searching if @Search <> ''.
        /// </summary>
        /// <param name="search">optional: search term as string</param>
        /// <param name="pageNo">optional: pagination</param>
        /// <param name="pageSize">optional: pagination</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Adds the search text through valNull and the paging numbers in invariant culture, so
            // the digits stay plain whatever the thread culture. With pageNo 2 and the default
            // size, the call ends "@PageNo=2, @PageSize=25".
            return "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets a single or list rows, not pagined or sorted
        /// if ID = 0, all records are returned.
        /// if ID != 0 then opens record with entryid
        /// </summary>
        /// <param name="id">EntryID of row</param>
        /// <param name="search">Returns the first row with search criteria starting from Id.</param>
        /// <returns>first row from ID</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Same leading arguments as ALL, with the id passed as @First; the procedure decides
            // what 0 or any other id selects.
            return "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @First = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets a single or list rows, not pagined or sorted
        /// if ID = 0, all records are returned.
        /// if ID != 0 then opens record with entryid
        /// </summary>
        /// <param name="id">EntryID of row</param>
        /// <param name="search">Returns the last row with search criteria starting from Id.</param>
        public static string RowLast(int id, string search = "")
        {
            // Identical to RowFirst except that the id is passed as @Last.
            return "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @Last = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets a single or list rows, not pagined or sorted
        /// if ID = 0, all records are returned.
        /// if ID != 0 then opens record with entryid
        /// </summary>
        /// <param name="id">EntryID of row</param>
        /// <param name="search">Returns the previous row with search criteria starting from Id.</param>
        public static string RowPrevious(int id, string search = "")
        {
            // Identical to RowFirst except that the id is passed as @Previous, so the procedure
            // can step back from that row.
            return "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @Previous = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets a single or list rows, not pagined or sorted
        /// if ID = 0, all records are returned.
        /// if ID != 0 then opens record with entryid
        /// </summary>
        /// <param name="id">EntryID of row</param>
        /// <param name="search">Returns the next row with search criteria starting from Id.</param>
        public static string RowNext(int id, string search = "")
        {
            // Identical to RowFirst except that the id is passed as @Next, so the procedure can
            // step forward from that row.
            return "exec " + SysDataSP + " @Param1 = 'AppData', @Param2 = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @Param3 = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "', @Search = " + Utils.valNull(search) + ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
