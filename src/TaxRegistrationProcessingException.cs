/*
 * Maps a tax-registration processing exception, which has raised and resolved dates, notes and
 * audit columns, onto a SQL Server table, with data annotations for MVC display and validation.
 * ToStringUrlParameters serialises every field into a delimited string, and ToString, ToStringJson
 * and ToStringUrl each rewrite its markers. Two navigation properties load each parent row on
 * demand by foreign key through DTO query helpers and cache it. Static builders produce EXEC text
 * for one shared stored procedure, named by the static SysDataSP, for paging and row navigation;
 * changing SysDataSP affects every later call.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The table name also appears as literals in _TableName and _SelectSQL, so a rename has to
    /// change all three places.
    /// </summary>
    [Table("tbTaxRegistrationProcessingException", Schema = "dbo")]
    public class TaxRegistrationProcessingException 
    {
        /// <summary>
        /// A new instance has EntryID 0 and both foreign keys at 0, so the navigation getters
        /// return null and the serialiser leaves the parent entries out.
        /// </summary>
        public TaxRegistrationProcessingException()
        {
        }


        /// <summary>
        /// The database assigns the identity, so an unsaved record still has 0 here and
        /// ToStringUrlParameters writes it as an empty EntryID value.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key] 
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the navigation property; any value below 1 is treated as
        /// having no parent, both by that getter and by the serialiser.
        /// </summary>
        [Display(Name = "Customer Tax Authority")]
        [ForeignKey("CustomerTaxAuthorityCustomerTaxAuthorityFK")] 
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerTaxAuthorityFK { get; set; }

        /// <summary>
        /// The relationship for this key is declared on ExceptionTypeExceptionTypeFK rather than
        /// here.
        /// </summary>
        [Display(Name = "Exception Type")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int ExceptionTypeFK { get; set; }

        /// <summary>
        /// Not nullable, so it is always serialised, using the current culture's default DateTime
        /// format.
        /// </summary>
        [Display(Name = "Date Raised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        [Required]
        public DateTime DateRaised { get; set; }

        /// <summary>
        /// Null serialises as an empty DateResolved value.
        /// </summary>
        [Display(Name = "Date Resolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] 
        public DateTime? DateResolved { get; set; }

        [Display(Name = "Exception Notes")]
        [DataType(DataType.MultilineText)] 
        [Required]
        [MaxLength(800)]
        public string ExceptionNotes { get; set; }

        [Display(Name = "Resolution Notes")]
        [DataType(DataType.MultilineText)] 
        [MaxLength(800)]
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

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HiddenInput sends the value back with edit forms without showing it, and
        /// ToStringUrlParameters also writes it out.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        //Model
        public string _ModelName
        {
            get
            {
                return "TaxRegistrationProcessingException";
            }
        }

        //Database
        public string _TableName
        {
            get
            {
                return "tbTaxRegistrationProcessingException";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM [tbTaxRegistrationProcessingException] WITH (updlock) /**where**/";
            }
        }

        /// <summary>
        /// Turns the leading "?" into "!" and every "=" into "@" and drops every "&amp;", so a "?"
        /// or "=" inside the note text is rewritten too; for example "?%26EntryID@5%26" becomes
        /// "!%26EntryID@5%26".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "!").Replace("=", "@").Replace("&", "");
        }

        /// <summary>
        /// withParents defaults to true here, so parent rows are serialised inline and may be
        /// loaded from the database first. The "?" replacement runs before the "%3F" one, so a
        /// literal "?" becomes "!" while "%3F" becomes "%27"; "!%26EntryID@5%26" ends up as
        /// "!%27SysAmp%27EntryID@5%27SysAmp%27".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "!").Replace("=", "@").Replace("&", "").Replace("%26", "%27SysAmp%27").Replace("%3F", "%27").Replace("%3D", "%27SysEqual%27");
        }

        //Query String (GET)
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field is written as "%26Name@value%26", so neighbouring fields meet as
            // "%26%26", and one extra "%26" ends the string. Null or empty values give "Name@"
            // with nothing after it. A foreign key below 1 is left out entirely. With withParents
            // set, the key is replaced by the parent's own serialised string, which starts with
            // its own "?".
            return "?" + ((EntryID >= 1) ? ("%26EntryID@" + EntryID.ToString() + "%26") : "%26EntryID@%26") + ((CustomerTaxAuthorityFK < 1) ? "" : (withParents ? ("%26CustomerTaxAuthorityCustomerTaxAuthorityFK@" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "%26") : ("%26CustomerTaxAuthorityFK@" + CustomerTaxAuthorityFK.ToString() + "%26"))) + ((ExceptionTypeFK < 1) ? "" : (withParents ? ("%26ExceptionTypeExceptionTypeFK@" + ExceptionTypeExceptionTypeFK.ToStringUrlParameters(withParents) + "%26") : ("%26ExceptionTypeFK@" + ExceptionTypeFK.ToString() + "%26"))) + "%26DateRaised@" + DateRaised.ToString() + "%26" + ((!DateResolved.HasValue) ? "%26DateResolved@%26" : ("%26DateResolved@" + DateResolved.ToString() + "%26")) + ((string.IsNullOrEmpty(ExceptionNotes)) ? "%26ExceptionNotes@%26" : ("%26ExceptionNotes@" + ExceptionNotes + "%26")) + ((string.IsNullOrEmpty(ResolutionNotes)) ? "%26ResolutionNotes@%26" : ("%26ResolutionNotes@" + ResolutionNotes + "%26")) + ((!CreatedBy.HasValue) ? "%26CreatedBy@%26" : ("%26CreatedBy@" + CreatedBy.ToString() + "%26")) + ((!CreatedOn.HasValue) ? "%26CreatedOn@%26" : ("%26CreatedOn@" + CreatedOn.ToString() + "%26")) + ((!UpdatedBy.HasValue) ? "%26UpdatedBy@%26" : ("%26UpdatedBy@" + UpdatedBy.ToString() + "%26")) + ((!UpdatedOn.HasValue) ? "%26UpdatedOn@%26" : ("%26UpdatedOn@" + UpdatedOn.ToString() + "%26")) + "%26IsDeleted@" + IsDeleted.ToString() + "%26" + "%26SysRowVersion@" + SysRowVersion.ToString() + "%26" + ((string.IsNullOrEmpty(SysRef)) ? "%26SysRef@%26" : ("%26SysRef@" + SysRef + "%26")) + "%26";
        }

        //Query String (GET)
        public string ToStringUrl()
        {
            // Stripping "?", "%26" and "&" runs the entries together with only "@" inside them,
            // e.g. "EntryID@5CustomerTaxAuthorityFK@3".
            return ToStringUrlParameters().Replace("?", "").Replace("%26", "").Replace("&", "");
        }

        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxRegistrationProcessingExceptionCustomerTaxAuthorityFKs")]
        public  virtual CustomerTaxAuthority  CustomerTaxAuthorityCustomerTaxAuthorityFK 
        {
            get
            {
                // When the key is at least 1, the cached parent is returned; otherwise the parent
                // is queried once and cached. A missing row gives null from FirstOrDefault, and
                // null is not cached, so the query runs again on every access. Changing the key
                // later does not clear a parent that is already cached.
                return (CustomerTaxAuthorityFK >= 1) ? _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + this.CustomerTaxAuthorityFK.ToString()).FirstOrDefault()) : (CustomerTaxAuthority)null;
            }
        }
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
        
        [ForeignKey("ExceptionTypeFK")]
        [InverseProperty("TaxRegistrationProcessingExceptionExceptionTypeFKs")]
        public  virtual ExceptionType  ExceptionTypeExceptionTypeFK 
        {
            get
            {
                // Uses the same on-demand load and cache as the customer tax authority parent,
                // keyed by ExceptionTypeFK.
                return (ExceptionTypeFK >= 1) ? _ExceptionTypeExceptionTypeFK ?? (_ExceptionTypeExceptionTypeFK = DTO.ExceptionType_X("SELECT * FROM tbExceptionType WHERE EntryID = " + this.ExceptionTypeFK.ToString()).FirstOrDefault()) : (ExceptionType)null;
            }
        }
        private ExceptionType _ExceptionTypeExceptionTypeFK;
        //SysData Stored Procedure Name   
        private static string _SysDataSP = "dbo.msp_HulaSysData";
        /// <summary>
        /// The static setter is public and the getter private, so outside code can redirect every
        /// builder below to another procedure but cannot read the current name.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { 
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"10000") + ",@SessionToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"10000") + "',@ModelName='TaxRegistrationProcessingException',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowFirst(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"10000") +",@SessionToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"10000") + "',@ModelName='TaxRegistrationProcessingException',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) +",@RowFirst=1,@SearchRow="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowLast(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "10000") +",@SessionToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"10000") + "',@ModelName='TaxRegistrationProcessingException',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) +",@RowLast=1,@SearchRow="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowPrevious(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"10000") +",@SessionToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"10000") + "',@ModelName='TaxRegistrationProcessingException',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) +",@RowPrevious=1,@SearchRow="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        public static string RowNext(int id, string search = "")
        { 
            return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"10000") + ",@SessionToken='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"10000") + "',@ModelName='TaxRegistrationProcessingException',@Search="+ ErpWeb.Services.MyCode.Utils.valNull(search) +",@RowNext=1,@SearchRow="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture); 
        }

        
    }
}
