/*
 * Maps one verification PIN row to an entity with validation and display annotations, and turns it
 * into brace-delimited key=value strings for requests and display. The two parent properties fetch
 * their Customer or VerifyResource through DTO queries on first read and cache them in private
 * fields, and ToStringUrlParameters with withParents uses them to nest parent text. Static ALL and
 * Row* builders and the VerificationPin_Search class build request strings for a data procedure.
 * Those strings start with the procedure name and carry the session's user and session ids. The
 * search class adds range filters from pairs of optional bounds.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Entity mapped to dbo.tbVerificationPin; note that _TableName returns the view name
    /// vwVerificationPins, not this table.
    /// </summary>
    [Table("tbVerificationPin", Schema = "dbo")]
    public class VerificationPin
    {
        /// <summary>
        /// Caches for the lazily loaded parents; they are filled on first read and never cleared.
        /// </summary>
        private Customer _CustomerCustomerFK;
        private VerifyResource _VerifyResourceVerifyResourceFK;

        public VerificationPin()
        { }

        /// <summary>
        /// The database assigns this identity value, so it is 0 until insert, and the serializers
        /// below skip any value under 1.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        /// <summary>
        /// Paired with the ForeignKey("CustomerFK") attribute on CustomerCustomerFK so both sides
        /// name the same relationship.
        /// </summary>
        [Display(Name = "Customer")]
        [ForeignKey("CustomerCustomerFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get; set; }

        [Display(Name = "Verify Resource")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VerifyResourceFK { get; set; }

        /// <summary>
        /// Held as an int, so a PIN typed with leading zeros such as 0042 is stored as 42, and a
        /// Pin of 0 is left out of serialized output.
        /// </summary>
        [Display(Name = "Pin")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Pin { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes editors show the date as dd-MMM-yyyy too, not only display
        /// views.
        /// </summary>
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
        /// Rendered as a hidden form field and always serialized, even when it is 0.
        /// </summary>
        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName { get { return "VerificationPin"; } }

        public string _TableName { get { return "vwVerificationPins"; } }

        /// <summary>
        /// Returns an empty string, so this model supplies no select statement of its own.
        /// </summary>
        public string _SelectSQL { get { return ""; } }

        /// <summary>
        /// Only braces change, so "{EntryID=5&amp;Pin=1234&amp;...}" becomes
        /// "[EntryID=5&amp;Pin=1234&amp;...]" with the &amp; separators kept.
        /// </summary>
        public override string ToString()
        {
            // Braces become brackets so nested parent text does not read as request delimiters;
            // "&amp;" is removed outright, not turned back into "&".
            return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&amp;", "");
        }
        /// <summary>
        /// With parents included, each nested parent block also turns from {...} into [...], giving
        /// bracketed text inside bracketed text.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, withParents defaults to true here, so this can trigger parent
            // lookups; HTML-encoded angle brackets are restored and "&#39;" becomes "&apos;".
            return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&#39;", "&apos;");
        }

        /// <summary>
        /// Ints under 1, null nullables and an empty SysRef are left out, but IsDeleted and
        /// SysRowVersion are always written. Every pair ends with "&amp;", including the last. With
        /// withParents the FK id is replaced by the parent's own ToStringUrlParameters(true)
        /// output, which reads the lazy properties and so may run database queries.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example: EntryID=5, CustomerFK=3, VerifyResourceFK=0, Pin=1234, nullables null,
            // IsDeleted false, SysRowVersion 7, SysRef empty gives
            // "{EntryID=5&CustomerFK=3&Pin=1234&IsDeleted=False&SysRowVersion=7&}"; dates use the
            // current culture's DateTime.ToString.
            string sReturn = "{"
                + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
+ (this.CustomerFK < 1 ? "" : (withParents == false
    ? "CustomerFK=" + this.CustomerFK.ToString() + "&"
    : "CustomerCustomerFK=" + this.CustomerCustomerFK.ToStringUrlParameters(withParents) + "&"))
+ (this.VerifyResourceFK < 1 ? "" : (withParents == false
    ? "VerifyResourceFK=" + this.VerifyResourceFK.ToString() + "&"
    : "VerifyResourceVerifyResourceFK=" + this.VerifyResourceVerifyResourceFK.ToStringUrlParameters(withParents) + "&"))
+ (this.Pin < 1 ? "" : "Pin=" + this.Pin.ToString() + "&")
+ (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")
+ (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")
+ (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")
+ (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")
+ "IsDeleted=" + this.IsDeleted.ToString() + "&"
+ "SysRowVersion=" + this.SysRowVersion.ToString() + "&"
+ (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")
                + "}";

            return sReturn;
        }
        /// <summary>
        /// Removes braces and every "&amp;", so pairs run together: the example above becomes
        /// "EntryID=5CustomerFK=3Pin=1234IsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Read-only lazy parent; there is no setter, so the parent can only be changed through
        /// CustomerFK.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("VerificationPinCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // An unset key of 0 or less returns null without touching the database.
                if (this.CustomerFK < 1)
                    return null;
                // The cache is only checked for null, so changing CustomerFK after the first read
                // still returns the earlier Customer. If no row matches, the field stays null and
                // the query runs again on every read.
                if (_CustomerCustomerFK == null)
                    _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK.ToString()).FirstOrDefault();
                return _CustomerCustomerFK;
            }
        }

        [ForeignKey("VerifyResourceFK")]
        [InverseProperty("VerificationPinVerifyResourceFKs")]
        public virtual VerifyResource VerifyResourceVerifyResourceFK
        {
            get
            {
                if (this.VerifyResourceFK < 1)
                    return null;
                // Same caching rule as the Customer parent: the first non-null result sticks for
                // the life of this instance.
                if (_VerifyResourceVerifyResourceFK == null)
                    _VerifyResourceVerifyResourceFK = DTO.VerifyResource_X("SELECT * FROM tbVerifyResource WHERE EntryID = " + this.VerifyResourceFK.ToString()).FirstOrDefault();
                return _VerifyResourceVerifyResourceFK;
            }
        }
        // APi
        private static string sysDataSP = "VerificationPin_Ds";
        /// <summary>
        /// Static, so a value set here changes the procedure name for every later ALL and Row* call
        /// in the process; the private getter means outside code can only write it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Example with default settings: "{VerificationPin_Ds
        /// {UsrFK=&lt;user&gt;&amp;SessionFK=&lt;session&gt;|SearchClause=&lt;search&gt;|PageNo=1|PageSize=25".
        /// The &amp; joins the two session values and | separates the rest; InvariantCulture keeps
        /// the numbers free of culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{" + SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                 + "|SearchClause=" + Utils.valNull(search) + "|PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                + "|PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This and the next three builders differ only in the final key (FirstRow, LastRow,
        /// PrevRow, NextRow) that carries id, for record-by-record navigation.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "{" + SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                + "|SearchClause=" + Utils.valNull(search) + "|FirstRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "{" + SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                + "|SearchClause=" + Utils.valNull(search) + "|LastRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "{" + SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                + "|SearchClause=" + Utils.valNull(search) + "|PrevRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "{" + SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
                + "|SearchClause=" + Utils.valNull(search) + "|NextRow=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exclude stops MVC model binding from setting SysDataSP out of request data, so bound
    /// searches keep the default procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VerificationPin_Search
    {
        /// <summary>
        /// Each field ending in _1 is a range start, and its _2 partner is the end, declared with
        /// GreaterThanOrEqual against the start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; }

        [Display(Name = "VerifyResourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyResourceFK_1 { get; set; }

        [Display(Name = "Pin")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Pin_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CustomerFK")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_2 { get; set; }

        [Display(Name = "VerifyResourceFK")]
        [GenericCompare(CompareToPropertyName = "VerifyResourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyResourceFK_2 { get; set; }

        [Display(Name = "Pin")]
        [GenericCompare(CompareToPropertyName = "Pin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Pin_2 { get; set; }

        /// <summary>
        /// Per-instance here, unlike the static name on VerificationPin, so one search object can
        /// be redirected without affecting others.
        /// </summary>
        private string sysDataSP = "VerificationPin_Ds";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Each range adds "|Key=start" when the start is set, then "..end" when the end is set.
        /// For example, EntryID_1=10, EntryID_2=20 and Pin_1=5 append "|entryID=10..20|Pin=5" after
        /// the session part, with the values passed through Utils.valNull.
        /// </summary>
        public string Search()
        {
            return "{" + this.SysDataSP + " {UsrFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
            + (this.EntryID_1 == null ? "" : "|entryID=" + Utils.valNull(this.EntryID_1.ToString(), true)) + (this.EntryID_2 == null ? "" : ".." + Utils.valNull(this.EntryID_2.ToString(), true)) + ""
            + (this.CustomerFK_1 == null ? "" : "|CustomerFK=" + Utils.valNull(this.CustomerFK_1.ToString(), true)) + (this.CustomerFK_2 == null ? "" : ".." + Utils.valNull(this.CustomerFK_2.ToString(), true)) + ""
            + (this.VerifyResourceFK_1 == null ? "" : "|VerifyResourceFK=" + Utils.valNull(this.VerifyResourceFK_1.ToString(), true)) + (this.VerifyResourceFK_2 == null ? "" : ".." + Utils.valNull(this.VerifyResourceFK_2.ToString(), true)) + ""
            + (this.Pin_1 == null ? "" : "|Pin=" + Utils.valNull(this.Pin_1.ToString(), true)) + (this.Pin_2 == null ? "" : ".." + Utils.valNull(this.Pin_2.ToString(), true)) + "";
        }

    }//VerificationPin_Search

}
