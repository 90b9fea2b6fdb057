/*
 * Represents one exception raised against a bail request, as a row of a dbo table, with validation
 * and display attributes for MVC forms. ToStringUrlParameters builds a "name=value&" string that
 * ToString, ToStringJson and ToStringUrl each rework by string replacement. The two parent records
 * are fetched by SQL on first read and cached per instance. The static builders return "exec"
 * strings for a stored procedure whose name is held in one static field shared by every caller, so
 * changing SysDataSP redirects all later paging and navigation calls.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// EntryID is an identity key filled by the database, so a new unsaved instance has 0, which
    /// ToStringUrlParameters then leaves out.
    /// </summary>
    [Table("tbBailRequestProcessingException", Schema = "dbo")]
    public class BailRequestProcessingException
    {
        // Keys
        [Display(Name = "Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 

        public int EntryID { get; set; }


        // DB columns

        [Required, ForeignKey("BailRequestBailRequestFK")]
        [Display(Name = "Bail Request")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 

        public int BailRequestFK { get; set; }


        /// <summary>
        /// The link to the ExceptionType row is declared on the ExceptionTypeExceptionTypeFK
        /// property below; this column only holds the key value.
        /// </summary>
        [Required]
        [Display(Name = "Exception Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 

        public int ExceptionTypeFK { get; set; }


        [Required]
        [Display(Name = "Date Raised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime DateRaised { get; set; }


        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? DateResolved { get; set; }


        [Required]
        [Display(Name = "Exception Notes")]

        [MaxLength(800)]

        [DataType(DataType.MultilineText)]
        public string ExceptionNotes { get; set; }


        [Display(Name = "Resolution Notes")]

        [MaxLength(800)]

        [DataType(DataType.MultilineText)]
        public string ResolutionNotes { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 

        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] 

        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]

        public bool IsDeleted { get; set; }


        /// <summary>
        /// HiddenInput keeps the value in a hidden form field so it round-trips through edit forms,
        /// and ToStringUrlParameters always emits it.
        /// </summary>
        [Display(Name = "Sys Row Version")]

        [HiddenInput]
        public Int64 SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]

        [MaxLength(150)]
        public string SysRef { get; set; }




        // Table name
        public string _ModelName { get { return "BailRequestProcessingException"; } }     // this MUST match the Model name
        /// <summary>
        /// Both names are returned as fixed text, so renaming the class or the Table attribute
        /// means editing these strings too.
        /// </summary>
        public string _TableName { get { return "tbBailRequestProcessingException"; } }   // this MUST match the name in Table attribute
        /// <summary>
        /// The trailing space lets callers append a where or order clause directly.
        /// </summary>
        public string _SelectSQL { get { return "select tbBailRequestProcessingException.* from tbBailRequestProcessingException "; } }



        // **********************
        // Sever-side helpers
        // ******************

        public override string ToString()
        {
          // Uses the form without parents, escapes backslashes before quotes so the quote escapes
          // are not doubled, and drops carriage returns.
          return this.ToStringUrlParameters()
              .Replace(@"\", @"\\")
              .Replace(@"""", @"\""")
              .Replace("\r", "");
        }

        // Return ourselves as JSON (with optional Joins  i.e. for search context)
        public string ToStringJson(bool withParents = true)
        {
          // Parents are included by default, and their nested strings go through the same
          // replacements. Quotes are escaped before '&' and '=' are turned into quoted delimiters,
          // so the inserted delimiter quotes stay unescaped. For example,
          // "?EntryID=5&IsDeleted=False&" becomes ?EntryID":"5","IsDeleted":"False"," with the
          // leading '?' kept.
          return ToStringUrlParameters(withParents)
              .Replace(@"\", @"\\")
              .Replace(@"""", @"\""")
              .Replace(@"&", @""",""")
              .Replace("=", @""":""")
              .Replace("\r", "");
        }


        /// <summary>
        /// Each pair ends in '&amp;', so a non-empty result always has a trailing '&amp;'. Keys
        /// below 1 and null or empty values are skipped, while DateRaised, IsDeleted and
        /// SysRowVersion are always written. Dates use DateTime.ToString with the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
          // With withParents set, a foreign key is replaced by the parent's own parameter string,
          // which may query the database through the navigation property. For example, EntryID 0
          // with BailRequestFK 7 and withParents false starts "?BailRequestFK=7&DateRaised=".
          var sRet = "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (BailRequestFK < 1 ? "" : (withParents ? "BailRequestBailRequestFK=" + BailRequestBailRequestFK.ToStringUrlParameters(withParents) + "&" : "BailRequestFK=" + BailRequestFK.ToString() + "&"))
                + (ExceptionTypeFK < 1 ? "" : (withParents ? "ExceptionTypeExceptionTypeFK=" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + ExceptionTypeFK.ToString() + "&"))
                + "DateRaised=" + DateRaised.ToString() + "&"
                + (!DateResolved.HasValue ? "" : "DateResolved=" + DateResolved.ToString() + "&")
                + (string.IsNullOrEmpty(ExceptionNotes) ? "" : "ExceptionNotes=" + ExceptionNotes + "&")
                + (string.IsNullOrEmpty(ResolutionNotes) ? "" : "ResolutionNotes=" + ResolutionNotes + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
          return sRet;
        }

        // Return ourselves as a Url string
        public string ToStringUrl()
        {
          // Removes every '?' and '&', including any inside values, so pairs run together:
          // "?EntryID=5&IsDeleted=False&" gives "EntryID=5IsDeleted=False".
          return ToStringUrlParameters()
              .Replace("?", "")
              .Replace("&", "");
        }


        // Relationships
        [ForeignKey("BailRequestFK")]
        [InverseProperty("BailRequestProcessingExceptionBailRequestFKs")]
        public virtual BailRequest BailRequestBailRequestFK
        {
            // A key below 1 returns null without a query. Otherwise the first read runs the select
            // through DTO.BailRequest_X and caches the first row. If no row comes back, the cache
            // stays null and the next read queries again. A cached parent is not refreshed when
            // BailRequestFK changes later.
            get { return BailRequestFK < 1 ? null : _BailRequestBailRequestFK ?? (_BailRequestBailRequestFK = DTO.BailRequest_X("SELECT * FROM tbBailRequest WHERE tbBailRequest.EntryID = " + BailRequestFK.ToString()).FirstOrDefault()); }
        }

        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("BailRequestProcessingExceptionExceptionTypeFKs")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK
        {
            // Loads the same way as BailRequestBailRequestFK, keyed on ExceptionTypeFK, with its
            // own cache field.
            get { return ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE tbExceptionType.EntryID = " + ExceptionTypeFK.ToString()).FirstOrDefault()); }
        }


        /// <summary>
        /// NotMapped keeps this per-instance cache out of the table mapping.
        /// </summary>
        [NotMapped]
        private BailRequest _BailRequestBailRequestFK { get; set; }

        [NotMapped]
        private ExceptionType _ExceptionTypeExceptionTypeFK { get; set; }




        

        // Set default sp to call for reading data
        private static string _sysDataSP = "Services.BailRequestProcessingException_X";
        /// <summary>
        /// The getter is private, so only the builders below read the name, while any caller can
        /// set it for the whole process.
        /// </summary>
        public static string SysDataSP
        {
            // The value lives in a static field, so it is shared by all instances and requests
            // rather than stored per object.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                     + ", @search = " + Utils.valNull(search)
                     + ", @pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                     + ", @pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                     + ", @search = " + Utils.valNull(search)
                     + ", @first = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                     + ", @search = " + Utils.valNull(search)
                     + ", @last = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                     + ", @search = " + Utils.valNull(search)
                     + ", @previous = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0")
                     + ", @search = " + Utils.valNull(search)
                     + ", @next = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
