/*
 * Maps one row of dbo.tbAdmissionApplicationProcessingException: an exception raised against an
 * admission application, with its type, dates and notes. The ToString helpers flatten the set
 * fields into key=value text and can nest the parent records. Two getters load those parents on
 * first use through DTO queries keyed on the foreign-key values. The static methods build exec
 * statements for the procedure named in SysDataSP, which every instance shares, for paging and for
 * first, last, previous and next row moves.
 */
using System.Linq;
using ErpWeb.Services.Models;
using System;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [Table("tbAdmissionApplicationProcessingException", Schema = "dbo")]
    public class AdmissionApplicationProcessingException
    {

        public AdmissionApplicationProcessingException()
        {
        }
        /// <summary>
        /// The database assigns this identity key, and the helpers treat a value below 1 as an
        /// unsaved row and leave it out of the URL text.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// The attribute links this key to the navigation property below, and any value below 1
        /// makes that property return null without running a query.
        /// </summary>
        [Display(Name = "Admission Application")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("AdmissionApplicationAdmissionApplicationFK")]
        public int AdmissionApplicationFK { get; set; }

        /// <summary>
        /// This key has no ForeignKey attribute of its own; the link is declared on
        /// ExceptionTypeExceptionTypeFK instead.
        /// </summary>
        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        [Display(Name = "Date Raised")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateRaised { get; set; }

        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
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
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// The value round-trips as a hidden form field and is always written to the URL text, even
        /// when it is 0.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #region Helpers

        public string _ModelName => "AdmissionApplicationProcessingException";
        public string _TableName => "tbAdmissionApplicationProcessingException";
        /// <summary>
        /// The text ends in a space so a clause can be appended directly.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM [dbo].[tbAdmissionApplicationProcessingException] ";

        public override string ToString()
        {
            // The "?" is removed too, so with EntryID 5 the result starts
            // "AdmissionApplicationProcessingExceptionEntryID=5&", and parents are never nested
            // because withParents defaults to false.
            return ToStringUrlParameters().Replace("\\", "/").Replace("//", "/").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Parents are nested by default, then every = becomes : and every & becomes , across
            // the whole text, notes included, so EntryID 5 appears as "EntryID:5,".
            return ToStringUrlParameters(withParents).Replace("\\", "/").Replace("//", "/").Replace("=", ":").Replace("&", ",").Replace("?", "");
        }



        /// <summary>
        /// Ints below 1, null nullables and null or empty strings are skipped, while DateRaised,
        /// IsDeleted and SysRowVersion always appear, with dates in the current culture's format.
        /// Every pair ends in &amp;, leaving one at the end. With withParents true, a set key is
        /// replaced by the parent's own string, which is loaded through its getter and may run a
        /// query. Example: EntryID 5, AdmissionApplicationFK 3, ExceptionTypeFK 0 and no notes give
        /// "...?EntryID=5&amp;AdmissionApplicationFK=3&amp;DateRaised=&lt;date&gt;&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string url = "AdmissionApplicationProcessingException?" +
                (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString()  + "&" ) +
                (this.AdmissionApplicationFK < 1 ? "" :  withParents ? "AdmissionApplicationAdmissionApplicationFK=" + this.AdmissionApplicationAdmissionApplicationFK.ToStringUrlParameters(withParents) + "&" : "AdmissionApplicationFK=" + this.AdmissionApplicationFK.ToString()  + "&" ) +
                (this.ExceptionTypeFK < 1 ? "" :  withParents ? "ExceptionTypeExceptionTypeFK=" + this.ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "&" : "ExceptionTypeFK=" + this.ExceptionTypeFK.ToString()  + "&" ) +
                "DateRaised=" + this.DateRaised.ToString()  + "&" +
                (!this.DateResolved.HasValue ? "" : "DateResolved=" + this.DateResolved.ToString()  + "&") +
                (string.IsNullOrEmpty(this.ExceptionNotes) ? "" : "ExceptionNotes=" + this.ExceptionNotes  + "&") +
                (string.IsNullOrEmpty(this.ResolutionNotes) ? "" : "ResolutionNotes=" + this.ResolutionNotes  + "&") +
                (!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString()  + "&") +
                (!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString()  + "&") +
                (!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString()  + "&") +
                (!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString()  + "&") +
                "IsDeleted=" + this.IsDeleted.ToString()  + "&" +
                "SysRowVersion=" + this.SysRowVersion.ToString()  + "&" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef  + "&") +
                "";
            return url;
        }

        public string ToStringUrl()
        {
            // Only the "?" is dropped, so backslashes and double slashes stay as they are, unlike
            // in ToString.
            return ToStringUrlParameters().Replace("?", "");
        }
        #endregion

        /// <summary>
        /// The getter fills this from the first row of DTO.AdmissionApplication_X and reuses it
        /// later, but a null result is not kept, so a missing row is queried again on every access.
        /// Once filled, it is returned even if AdmissionApplicationFK changes to another value of 1
        /// or more.
        /// </summary>
        private AdmissionApplication _AdmissionApplicationAdmissionApplicationFK;
        [InverseProperty("AdmissionApplicationProcessingExceptionAdmissionApplicationFKs")]
        [ForeignKey("AdmissionApplicationFK")]
        public virtual AdmissionApplication AdmissionApplicationAdmissionApplicationFK { get => this.AdmissionApplicationFK < 1 ? null : _AdmissionApplicationAdmissionApplicationFK = _AdmissionApplicationAdmissionApplicationFK ?? DTO.AdmissionApplication_X("SELECT * FROM tbAdmissionApplication WHERE EntryID=" + this.AdmissionApplicationFK).FirstOrDefault(); }

        /// <summary>
        /// The same lazy pattern applies here, querying tbExceptionType by EntryID.
        /// </summary>
        private ExceptionType _ExceptionTypeExceptionTypeFK;
        [InverseProperty("AdmissionApplicationProcessingExceptionExceptionTypeFKs")]
        [ForeignKey("ExceptionTypeFK")]
        public virtual ExceptionType ExceptionTypeExceptionTypeFK { get => this.ExceptionTypeFK < 1 ? null : _ExceptionTypeExceptionTypeFK = _ExceptionTypeExceptionTypeFK ?? DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID=" + this.ExceptionTypeFK).FirstOrDefault(); }

        /// <summary>
        /// Because it is static, assigning SysDataSP changes every statement built afterwards in
        /// all instances, and the private getter lets only this class read it.
        /// </summary>
        private static string _SysDataSP = "spSelectAdmissionApplicationProcessingException";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The arguments are the session user id, the session id passed through
            // SingleQuotesExceptNull, the search text passed through valNull, -1 in the id slot,
            // then the page number and page size. Numbers use the invariant culture so the
            // statement text does not depend on the server locale.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ",  -1, " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            // Each row method keeps ALL's first three arguments, passes id where ALL passes -1,
            // and ends with -1 where ALL passes the page size; the fifth value is -1 here.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", -1,  -1";
        }
        public static string RowLast(int id, string search = "")
        {
            // Same as RowFirst except that the fifth value is 0.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 0,  -1";
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Same as RowFirst except that the fifth value is 1.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 1,  -1";
        }
        public static string RowNext(int id, string search = "")
        {
            // Same as RowFirst except that the fifth value is 2.
            return "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")) + ", " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", 2,  -1";
        }
    }
}
