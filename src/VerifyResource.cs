/*
 * Defines the record shape for the dbo.tbVerifyResource table, with validation and display
 * attributes, and builds text forms of a record plus EXEC command strings for a stored procedure.
 * The static methods only return command text for a caller to run; each one starts with the
 * procedure name held in SysDataSP, then the session user and session id, then its own arguments.
 * VerifyResource_Search holds range filters and builds an 'S' command from them. The static
 * procedure name is shared by every use of VerifyResource, while each search object keeps its own
 * copy.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

//-----Using Import Custom-----//
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbVerifyResource", Schema = "dbo")]


    public partial class VerifyResource
    {
        public VerifyResource() { }
        
        
        //static string
        static string __SysDataSP = "SPsysDataVerifyResource";
        
        
        /// <summary>
        /// The database assigns this identity value, so a new unsaved record carries 0 until it is
        /// stored.
        /// </summary>
        [Display(Name = ("Id"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [Required]
        [MaxLength(150)]
        [Display(Name = ("Verify Resource Name"))]
        public string VerifyResourceName { get; set; }
        [Display(Name = ("Created By"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = ("Created On"))]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Updated By"))]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [Display(Name = ("Updated On"))]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name = ("Deleted?"))]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Rendered as a hidden input so the value goes out with the form and comes back on post.
        /// </summary>
        [HiddenInput]
        [Display(Name = ("Sys Row Version"))]
        public long SysRowVersion { get; set; }
        //string
        public string _ModelName { get { return ("VerifyResource"); } }
        //string
        public string _TableName { get { return ("tbVerifyResource"); } }
        public string _SelectSQL { get { return ("SPO_VerifyResource"); } }
        
        
        public override string ToString()
        {
            // Trace for EntryID 5 and name "A": "?EntryID=5&VerifyResourceName=A&..." becomes
            // "EntryID=5&#38;VerifyResourceName=A&#38;...". The leading '?' and any '?' inside a
            // value are dropped.
            return ToStringUrlParameters().Replace("= ", "=").Replace("&", "&#38;").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // The order of replacements matters. '&' is encoded first, and the entities added
            // later contain no '?', '=' or '+', so nothing is encoded twice. If '=' were replaced
            // before '&', the '&' inside "&#61;" would be encoded again.
            return ToStringUrlParameters(withParents).Replace("= ", "=").Replace("&", "&#38;").Replace("?", "&#63;").Replace("=", "&#61;").Replace("+", "&#43;");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 is written as an empty value, so a new record gives "EntryID=&".
            // Every pair ends with '&', the last one included. Dates use the current culture's
            // ToString, so their text varies by server culture.
            return "?" +
                "EntryID" + "=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
                "VerifyResourceName" + "=" + (string.IsNullOrEmpty(VerifyResourceName) ? "" : VerifyResourceName) + "&" +
                "CreatedBy" + "=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn" + "=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy" + "=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn" + "=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted" + "=" + IsDeleted.ToString() + "&" +
                "SysRowVersion" + "=" + SysRowVersion.ToString() + "&";
        }
        public string ToStringUrl()
        {
            // Removing every '&' leaves the pairs joined with no separator, for example
            // "EntryID=5VerifyResourceName=A...".
            return this.ToStringUrlParameters().Replace("?", "").Replace("_search=false&", "").Replace("&", "");
        }
        //custom
        public virtual async System.Threading.Tasks.Task<ICollection<VerificationAuthorisation>> VerificationAuthorisationVerifyResourceFKs(string sqlFilter = "")
        {
            return null;
        }
        //custom
        public virtual async System.Threading.Tasks.Task<ICollection<VerificationLog>> VerificationLogVerifyResourceFKs(string sqlFilter = "")
        {
            return null;
        }
        //custom
        public virtual async System.Threading.Tasks.Task<ICollection<VerificationPin>> VerificationPinVerifyResourceFKs(string sqlFilter = "")
        {
            return null;
        }
        //custom
        // Property to allow changing the Db calling the SPsys Data
        public static string SysDataSP
        {
            // The getter is private, so outside code can only assign the name; only this class's
            // own methods read it back.
            private get
            {
                return __SysDataSP;
            }
            set
            {
                __SysDataSP = value;
            }
        }

        //custom
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
           // Page numbers use invariant culture so no culture-specific digits or separators reach
           // the SQL text. Trace for search "x", page 2, size 25: the string ends in the valNull
           // output for "x" followed by ", 2, 25".
           return "EXEC " + SysDataSP + " 'ALL', " +
           Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
           Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
           Utils.valNull(search) + ", " +
           pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + 
           pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// The four Row* methods reuse the 'ALL' mode. In the page-number slot they pass a code: 1
        /// first, 2 last, 3 previous, 4 next. In the page-size slot they pass the reference row id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " +
            Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
            Utils.valNull(search) + ", 1, " +
            id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This is the same layout as RowFirst with code 2, so it asks for the last row relative to
        /// id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " +
            Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
            Utils.valNull(search) + ", 2, " +
            id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Code 3 asks for the row before id under the same search text.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " +
            Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
            Utils.valNull(search) + ", 3, " +
            id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Code 4 asks for the row after id. The procedure picks the row from the code alone, so
        /// the codes must match its order.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " 'ALL', " +
            Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
            Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + 
            Utils.valNull(search) + ", 4, " +
            id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        

    }
    

    /// <summary>
    /// Search condition information for this model object.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerifyResource_Search
    {

        
        
        public VerifyResource_Search() { }

        //string
        string __SysDataSP = "SPsysDataVerifyResource";
        
        //Nullable
        [Display(Name = ("EntryID"))]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        //Nullable
        [MaxLength(150)]
        [Display(Name = ("VerifyResourceName"))]
        public string VerifyResourceName_1 { get; set; }
        
        
        //Nullable
        //dynamic dependencies check
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EntryID"))]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        //Nullable
        [Display(Name = ("VerifyResourceName"))]
        [MaxLength(150)]
        public string VerifyResourceName_2 { get; set; }

        //custom
        // Property to allow changing the Db calling the SPsys Data
        public string SysDataSP
        {
            // The class-level Bind(Exclude = "SysDataSP") stops MVC model binding from filling
            // this property from a posted form, so only code can change this object's procedure
            // name.
            private get
            {
                return __SysDataSP;
            }
            set
            {
                __SysDataSP = value;
            }
        }

        //custom
        public string Search()
        {
            // Uses mode 'S' with this order of arguments: user, session, EntryID_1, EntryID_2,
            // VerifyResourceName_1. An empty EntryID becomes a null string through ?. before it
            // reaches valNull. For example, EntryID_1 = 3 with EntryID_2 empty passes "3" and
            // null, both with true as the second argument.
            return "EXEC " + SysDataSP + " 'S', " +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ", " + 
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                   ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                   ", " + Utils.valNull(VerifyResourceName_1, false);
        }
    }
    
}
