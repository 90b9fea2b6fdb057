/*
 * Maps one exception record raised while processing an employee termination to a database table,
 * with validation and display attributes for MVC forms. Its two parent records load lazily through
 * DTO queries on first read and are cached in private fields. The three string methods all build
 * on ToStringUrlParameters and only rewrite its separators. The static builders return T-SQL
 * command text for one shared stored procedure, stamped with the current session's user and
 * session id; they do not execute it.
 */
using System.Linq;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeTerminatedProcessingException", Schema = "dbo")]
    public class EmployeeTerminatedProcessingException
    {
        /// <summary>
        /// Per-instance caches for the parent getters; only those getters assign them, so once
        /// filled they keep the old parent even if the foreign key changes later.
        /// </summary>
        private EmployeeTerminated _EmployeeTerminatedEmployeeTerminatedFK;
        private ExceptionType _ExceptionTypeExceptionTypeFK;

        public EmployeeTerminatedProcessingException() { }

        /// <summary>
        /// Identity value set by the database; any value below 1, such as 0 on a new object, is
        /// left out of the serialized strings.
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
         public int EntryID { get; set; }
        
        /// <summary>
        /// The ForeignKey attribute names the navigation property
        /// EmployeeTerminatedEmployeeTerminatedFK, which pairs this id with that lazily loaded
        /// parent.
        /// </summary>
        [Display(Name = "Employee Terminated")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("EmployeeTerminatedEmployeeTerminatedFK")]
        public int EmployeeTerminatedFK {get; set; }
        
        [Display(Name = "Exception Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ExceptionTypeFK {get; set; }
        
        /// <summary>
        /// Non-nullable, so it is always serialized, even when unset as DateTime.MinValue.
        /// </summary>
        [Display(Name = "Date Raised")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateRaised {get; set; }
        
        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved {get; set; }
        
        [Display(Name = "Exception Notes")]
        [MaxLength(800)]
        [Required]
        [DataType(DataType.MultilineText)]
        public string ExceptionNotes {get; set; }
        
        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        public string ResolutionNotes {get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy {get; set; }
        
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy {get; set; }
        
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn {get; set; }
        
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        
        public long SysRowVersion {get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get; set; }
        
        public string _ModelName
        {
        get
            {
        return "EmployeeTerminatedProcessingException";
            }
        }
        
        public string _TableName
        {
        get
            {
        return "tb_EmployeeTerminatedProcessingException";
            }
        }
        
        public string _SelectSQL
        {
        get
            {
        return "SELECT * FROM vw_EmployeeTerminatedProcessingException";
            }
        }

        

        /// <summary>
        /// Drops the leading "?" and turns every "&amp;" into a newline; the trailing "&amp;&amp;"
        /// therefore ends the text with two newlines. Parent records are not expanded because
        /// withParents keeps its false default.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "\n").Replace("&", "");
        }

        /// <summary>
        /// Parents are expanded by default. The text gets four rewrites: "=" becomes ":", single
        /// quotes become double quotes, "/" becomes "\/" and "&amp;" becomes a newline, so
        /// "SysRef=a/b" comes out as "SysRef:a\/b".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\n").Replace("\'", "\"").Replace("=", ":").Replace("/", "\\/"); ;
        }

        

        /// <summary>
        /// Starts with "?" and appends "name=value&amp;" for each set field, skipping ids below 1,
        /// null nullables and null or empty strings. DateRaised, IsDeleted and SysRowVersion always
        /// appear, and a final "&amp;" makes the text end in "&amp;&amp;". Values are neither
        /// escaped nor encoded, and dates use the current culture. With withParents, the parent's
        /// own parameter string, starting with its "?", takes the place of the foreign key id, e.g.
        /// "?EntryID=5&amp;?EntryID=9&amp;...".
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "?"
                + (EntryID < 1 ? "" : $"EntryID={EntryID}&")

                + (EmployeeTerminatedFK < 1 ? "" : withParents ? EmployeeTerminatedEmployeeTerminatedFK.ToStringUrlParameters(withParents) + "&" : $"EmployeeTerminatedFK={EmployeeTerminatedFK}&")

                + (ExceptionTypeFK < 1 ? "" : withParents ? ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : $"ExceptionTypeFK={ExceptionTypeFK}&")

                + $"DateRaised={DateRaised}&"

                + (!DateResolved.HasValue ? "" : $"DateResolved={DateResolved}&")

                + (string.IsNullOrEmpty(ExceptionNotes)  ? "" : $"ExceptionNotes={ExceptionNotes}&")

                + (string.IsNullOrEmpty(ResolutionNotes)  ? "" : $"ResolutionNotes={ResolutionNotes}&")

                + (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&")

                + (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&")

                + (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&")

                + (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&")

                + $"IsDeleted={IsDeleted}&"

                + $"SysRowVersion={SysRowVersion}&"

                + (string.IsNullOrEmpty(SysRef)  ? "" : $"SysRef={SysRef}&")

                + "&";
        }
        /// <summary>
        /// Removes "?" and every "&amp;", so pairs run together, e.g.
        /// "EntryID=5DateRaised=...IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("&","");
        }

        
        [ForeignKey("EmployeeTerminatedFK")]
        [InverseProperty("EmployeeTerminatedProcessingExceptionEmployeeTerminatedFKs")]
        public virtual EmployeeTerminated EmployeeTerminatedEmployeeTerminatedFK
        {
            get
            {
                // Runs no query for ids below 1. Otherwise it reuses the cache or queries by id
                // and keeps the first row. When no row matches, the cache stays null and the query
                // runs again on every read.
                return EmployeeTerminatedFK < 1 ? null : _EmployeeTerminatedEmployeeTerminatedFK ?? (_EmployeeTerminatedEmployeeTerminatedFK = DTO.EmployeeTerminated_X("SELECT * FROM tbEmployeeTerminated WHERE EntryID=" + EmployeeTerminatedFK.ToString()).FirstOrDefault());
            }
        }
        
        [InverseProperty("EmployeeTerminatedProcessingExceptionExceptionTypeFKs")]
        [ForeignKey("ExceptionTypeFK")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same lazy lookup as the terminated-employee parent, against tbExceptionType and
                // its own cache field.
                return ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + ExceptionTypeFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Static, so the prefix is shared by every caller. Setting SysDataSP changes the text
        /// built by all the builders below from then on.
        /// </summary>
        private static string sysDataSP = "EXEC SS_Sys_Data ";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        /// <summary>
        /// Null becomes empty and each single quote is doubled so the value stays inside its quoted
        /// literal: O'Brien becomes O''Brien.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Formats with the invariant culture and doubles single quotes; a null session value gives
        /// an empty string.
        /// </summary>
        private static string SqlSessionText(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''");
        }
        /// <summary>
        /// Arguments go in this order: model name, user id, session id, search, page number, page
        /// size. ALL("x", 2) gives "EXEC SS_Sys_Data
        /// 'EmployeeTerminatedProcessingException','&lt;user&gt;', '&lt;session&gt;', 'x', 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP}'EmployeeTerminatedProcessingException','{SqlSessionText(Utils.GetSessionValue(Sessions.UserEntryID))}', '{SqlSessionText(Utils.GetSessionValue(Sessions.SessionID))}', '{SqlText(search)}', {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Row builders put a fixed code where ALL puts the page number and the record id where ALL
        /// puts the page size; this one passes -1.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP}'EmployeeTerminatedProcessingException','{SqlSessionText(Utils.GetSessionValue(Sessions.UserEntryID))}', '{SqlSessionText(Utils.GetSessionValue(Sessions.SessionID))}', '{SqlText(search)}', -1, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Passes 1 in the code position, then the id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP}'EmployeeTerminatedProcessingException','{SqlSessionText(Utils.GetSessionValue(Sessions.UserEntryID))}', '{SqlSessionText(Utils.GetSessionValue(Sessions.SessionID))}', '{SqlText(search)}', 1, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Passes -2 in the code position, then the id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP}'EmployeeTerminatedProcessingException','{SqlSessionText(Utils.GetSessionValue(Sessions.UserEntryID))}', '{SqlSessionText(Utils.GetSessionValue(Sessions.SessionID))}', '{SqlText(search)}', -2, {id.ToString(CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Passes 2 in the code position, then the id; the search text is quoted the same way in
        /// all four row builders.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP}'EmployeeTerminatedProcessingException','{SqlSessionText(Utils.GetSessionValue(Sessions.UserEntryID))}', '{SqlSessionText(Utils.GetSessionValue(Sessions.SessionID))}', '{SqlText(search)}', 2, {id.ToString(CultureInfo.InvariantCulture)}";
        }

    }

}
