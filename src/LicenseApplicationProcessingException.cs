/*
 * Maps one row of the licence application processing exception table to an entity with validation
 * and display attributes, and loads its licence application and exception type parents on first
 * read. It also renders its field values as query-string, flat or JSON-like text, and builds the
 * exec strings that page through rows or step between them. Every query builder uses one shared
 * procedure name, which callers may replace through SysDataSP before building queries.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbLicenseApplicationProcessingException", Schema = "dbo")]
    public class LicenseApplicationProcessingException
    {
        public LicenseApplicationProcessingException()
        {
        }

        #region Properties

        /// <summary>
        /// Static, so one name serves every instance; a value set through SysDataSP changes every
        /// query built afterwards.
        /// </summary>
        private static string sysDataSP = "ws_sys_GetDataLicenseApplicationProcessingException";

        /// <summary>
        /// Set by the database on insert, so a new unsaved row holds 0, and ToStringUrlParameters
        /// leaves out EntryID for any value below 1.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]   // auto identity column
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Values below 1 mean no parent: the navigation getter returns null without querying, and
        /// the text renderers skip the key.
        /// </summary>
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("LicenseApplicationLicenseApplicationFK")]
        [Display(Name = "License Application")]
        public Int32 LicenseApplicationFK { get; set; }
        [ForeignKey("LicenseApplicationFK")]
        [InverseProperty("LicenseApplicationProcessingExceptionLicenseApplicationFKs")]
        public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
        {
            get
            {
                // For key 7 this runs "SELECT * FROM tbLicenseApplication WHERE EntryID = 7" and
                // keeps the first row in the private field, so later reads skip the query. If no
                // row matches, the field stays null and every read queries again. A key changed
                // after a successful load still returns the cached parent.
                return LicenseApplicationFK >= 1 ? licenseApplicationLicenseApplicationFK ?? (licenseApplicationLicenseApplicationFK = DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID = " + LicenseApplicationFK.ToString()).FirstOrDefault()) : null;
            }
        }
        /// <summary>
        /// Cache filled only by the getter above and never cleared.
        /// </summary>
        private LicenseApplication licenseApplicationLicenseApplicationFK;
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Exception Type")]
        public Int32 ExceptionTypeFK { get; set; }
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("LicenseApplicationProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            get
            {
                // Same load-once pattern as the licence application parent: no query for keys
                // below 1, and a repeat query on each read while no matching row has been found.
                return ExceptionTypeFK >= 1 ? exceptionTypeExceptionTypeFK ?? (exceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault()) : null;
            }
        }
        private ExceptionType exceptionTypeExceptionTypeFK;
        /// <summary>
        /// Not nullable, so the text renderers always write it, using the current culture's
        /// DateTime.ToString format.
        /// </summary>
        [Required]
        [DataType(DataType.Date)]   //for dates
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Raised")]
        public DateTime DateRaised { get; set; }
        /// <summary>
        /// Nullable; the text renderers leave it out when it has no value.
        /// </summary>
        [DataType(DataType.Date)]   //for dates
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Resolved")]
        public DateTime? DateResolved { get; set; }
        [Required]
        [DataType(DataType.MultilineText)]   //for TEXT multiline
        [Display(Name = "Exception Notes")]
        [MaxLength(800)]   // for [StringLength]
        public string ExceptionNotes { get; set; }
        [DataType(DataType.MultilineText)]   //for TEXT multiline
        [Display(Name = "Resolution Notes")]
        [MaxLength(800)]   // for [StringLength]
        public string ResolutionNotes { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy { get; set; }
        [DataType(DataType.Date)]   //for dates
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy { get; set; }
        [DataType(DataType.Date)]   //for dates
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]  //boolean / Yes-No
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get; set; }
        /// <summary>
        /// Always written by the text renderers, including 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion { get; set; }
        [MaxLength(150)]   // for [StringLength]   
        [Display(Name = "Sys Ref")]
        public String SysRef { get; set; }
        #endregion

        public string _ModelName { get { return "LicenseApplicationProcessingException"; } }          //for logging
        public string _TableName { get { return "tbLicenseApplicationProcessingException"; } }        //for logging
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbLicenseApplicationProcessingException "; } }

        #region Methods


        /// <summary>
        /// Public setter but private getter: outside code can change the procedure name, and only
        /// this class reads it.
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

        #region ToStringUrlParameters
        public override string ToString()
        {
            // Strips every ampersand, so pairs run together. For EntryID 5 and
            // LicenseApplicationFK 7, "?&EntryID=5&LicenseApplicationFK=7" becomes
            // "?EntryID=5LicenseApplicationFK=7". Ampersands inside note text are removed as well.
            return ToStringUrlParameters(false).Replace("&amp;", "&").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults to including parents. Each parent block ends in "<div></div>", which the
            // two replacements turn into {""}. Every "=", including any inside notes, becomes a
            // quote, a colon and another quote. Ampersands between fields remain.
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("<div>", "{\"").Replace("</div>", "\"}").Replace("=", "\":\"");
        }


        public string ToStringUrlParameters(bool withParents = false)
        {
            // Starts with "?" and appends "&name=value" per field, skipping keys below 1 and null
            // or empty optional values. With withParents, each foreign key is replaced by the
            // parent's quoted navigation name and its own rendering, which reads the navigation
            // property and so may run a query. Values are inserted as they stand.
            return $"?" +
                   $"{(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")}" +
                   $"{(LicenseApplicationFK < 1 ? "" : withParents ? "\"LicenseApplicationLicenseApplicationFK\":\"" + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + "<div></div>" : "&LicenseApplicationFK=" + LicenseApplicationFK.ToString() + "")}" +
                   $"{(ExceptionTypeFK < 1 ? "" : withParents ? "\"ExceptionTypeExceptionTypeFK\":\"" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "<div></div>" : "&ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "")}" +
                   $"&DateRaised={DateRaised.ToString()}" +
                   $"{(DateResolved.HasValue ? "&DateResolved=" + DateResolved.ToString() + "" : "")}" +
                   $"{(string.IsNullOrEmpty(ExceptionNotes) ? "" : "&ExceptionNotes=" + ExceptionNotes + "")}" +
                   $"{(string.IsNullOrEmpty(ResolutionNotes) ? "" : "&ResolutionNotes=" + ResolutionNotes + "")}" +
                   $"{(CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + "" : "")}" +
                   $"{(CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + "" : "")}" +
                   $"{(UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + "" : "")}" +
                   $"{(UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + "" : "")}" +
                   $"&IsDeleted={IsDeleted.ToString()}" +
                   $"&SysRowVersion={SysRowVersion.ToString()}" +
                   $"{(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")}"
            ;
        }

        /// <summary>
        /// Drops every "?" and "&amp;", including any inside values, so
        /// "?&amp;EntryID=5&amp;IsDeleted=False" becomes "EntryID=5IsDeleted=False".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endregion
        #endregion

        #region static DataSets
        //e.g. specific queries, SPs and Views

        private static string SqlLiteralText(string value)
        {
            // Doubles single quotes so the text can sit inside the quoted literal that the
            // builders wrap around it, and null becomes empty: O'Brien becomes O''Brien.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Argument order is user id, session id, quoted search, page number and page size. For
        /// search "x" and page 2 the tail is "'x',2,25". Invariant culture keeps the numbers as
        /// plain digits. The session id goes through Utils.SingleQuotesExceptNull and the user id
        /// is inserted raw.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " +     //uses security queries
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Uses the same first three arguments as ALL, but the fourth is a quoted mode word and the
        /// fifth is the row id. This method sends 'ThisRow'; the other row methods differ only in
        /// that word.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +     //uses security queries
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "'ThisRow'," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends 'LastRow' with the given id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +     //uses security queries
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "'LastRow'," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends 'PreviousRow' with the given id as the reference row.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +     //uses security queries
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "'PreviousRow'," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Sends 'NextRow' with the given id as the reference row.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " +     //uses security queries
                Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                "'" + SqlLiteralText(search) + "'," +
                "'NextRow'," +
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion

    }





}
