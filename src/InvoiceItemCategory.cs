/*
 * Maps one row of tbInvoiceItemCategory, a category tree where ParentFK points at another row of
 * the same table, and renders that row as text in several shapes. ToStringUrlParameters builds a
 * query-string form, and ToString, ToStringJson and ToStringUrl reshape it by plain string
 * replacement. The parent and posting-chart properties fetch their rows through DTO on first read
 * and keep them, while the child-collection methods query on every call. The static methods build
 * Exec calls on the stored procedure named in SysDataSP, which is shared by all instances and must
 * be set before they run.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;

    [System.ComponentModel.DataAnnotations.Schema.Table("tbInvoiceItemCategory", Schema = "dbo")]
    public class InvoiceItemCategory
    {
        public InvoiceItemCategory() { }        // Constructor, on creating the object

        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Category Name")]
        public string CategoryName { get; set; }

        /// <summary>
        /// Holds the key of the parent category in this same table; null marks a top-level
        /// category, and the InvoiceItemCategoryParentFK property loads the row it names.
        /// </summary>
        [ForeignKey("InvoiceItemCategoryParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }

        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// The format shows day, abbreviated month name and four-digit year, and is applied in edit
        /// views too.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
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

        [System.Web.Mvc.HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = "Posting Chart")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK { get; set; }

        public string _ModelName { get { return "InvoiceItemCategory"; } }              // Post method name inside Controller
        public string _TableName { get { return "tbInvoiceItemCategory"; } }            // Table name for the query

        /// <summary>
        /// Returns the key select with no WHERE clause, so it covers every row, deleted ones
        /// included.
        /// </summary>
        public string _SelectSQL                // Only for checkboxes
        {
            get
            {
                return "Select EntryID From tbInvoiceItemCategory ";
            }
        }



        public override string ToString()
        {
            // Example: EntryID 5, CategoryName "Tools", the rest empty, gives
            // "{EntryID:5&CategoryName=Tools&Notes=&...&SysRef=&_=_"; the doubled ampersands
            // collapse and the leading "?" is dropped, and no closing brace is added.
            return ToStringUrlParameters(false).Replace("&EntryID=", "{EntryID:").Replace("&&", "&").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Same trace as ToString, then every "&" becomes ",", "=" becomes ":" and a newline
            // follows each comma, giving "{EntryID:5,", "CategoryName:Tools,", and so on. The
            // replacement is textual, so an &, = or comma inside a value is rewritten as well.
            return ToStringUrlParameters(withParents)
                .Replace("&EntryID=", "{EntryID:").Replace("&&", "&")
                .Replace("&", ",").Replace("=", ":").Replace(",", "," + System.Environment.NewLine)    // convert from a URL string to a JSON string
            ;
        }
        public string ToStringUrlParameters(bool withParents = false)    // used by the RESTFul API
        {
            // Each field is written as "&Name=value&", so neighbours meet as "&&". An empty field
            // still appears with no value, EntryID below 1 shows no value, and ParentFK and
            // PostingChartFK are left out entirely when null. With withParents the foreign-key
            // value is replaced by the related row's own parameter string, nested once for each
            // ancestor up the parent chain.
            return $@"?" +
                   $"&EntryID=" + ((EntryID >= 1) ? $"{EntryID}&" : $"") +
                   $"&CategoryName=" + ((string.IsNullOrEmpty(CategoryName)) ? $"&" : $"{CategoryName}&") +
                   ((!ParentFK.HasValue) ? $"" : (withParents) ? $"&ParentFK={InvoiceItemCategoryParentFK.ToStringUrlParameters(withParents)}&" : $"&ParentFK={ParentFK}&") +
                   $"&Notes=" + ((string.IsNullOrEmpty(Notes)) ? $"&" : $"{Notes}&") +
                   $"&CreatedBy=" + ((!CreatedBy.HasValue) ? $"&" : $"{CreatedBy}&") +
                   $"&CreatedOn=" + ((!CreatedOn.HasValue) ? $"&" : $"{CreatedOn}&") +
                   $"&UpdatedBy=" + ((!UpdatedBy.HasValue) ? $"&" : $"{UpdatedBy}&") +
                   $"&UpdatedOn=" + ((!UpdatedOn.HasValue) ? $"&" : $"{UpdatedOn}&") +
                   $"&IsDeleted=" + $"{IsDeleted}&" +
                   $"&SysRowVersion=" + $"{SysRowVersion}&" +
                   $"&SysRef=" + ((string.IsNullOrEmpty(SysRef)) ? $"&" : $"{SysRef}&") +
                   ((!PostingChartFK.HasValue) ? $"" : (withParents) ? $"&PostingChartFK={PostingChartPostingChartFK.ToStringUrlParameters(withParents)}&" : $"&PostingChartFK={PostingChartFK}&") +
                   $"&_=_"
                ;
        }
        public string ToStringUrl()  // used by the RESTFul API to print a path to get the primary key only
        {
            // Drops the "?", the "&_=_" terminator and every remaining "&", so EntryID 5 with
            // CategoryName "Tools" starts "EntryID=5CategoryName=Tools".
            return ToStringUrlParameters(false).Replace("?", "").Replace("&_=_", "").Replace("&", "");
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<DiagnosisTreatment>> DiagnosisTreatmentDrugCategoryFKs(string sqlFilter = "")
        {
            // The filter text is appended straight after the condition, so it must continue it,
            // such as starting with AND or ORDER BY.
            return DTO.DiagnosisTreatment_X($@"
                SELECT * FROM tbDiagnosisTreatment WHERE tbDiagnosisTreatment.DrugCategoryFK = {EntryID}
                {sqlFilter}
            ");   // Lazy load
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<InvoiceItem>> InvoiceItemInvoiceItemCategoryFKs(string sqlFilter = "")
        {
            return DTO.InvoiceItem_X($@"
                SELECT * FROM tbInvoiceItem WHERE tbInvoiceItem.InvoiceItemCategoryFK = {EntryID}
                {sqlFilter}
            ");   // Lazy load
        }

        [DebuggerStepThrough]
        public virtual async Task<ICollection<InvoiceItemCategory>> InvoiceItemCategoryParentFKs(string sqlFilter = "")
        {
            // Returns the direct children of this category, the rows whose ParentFK equals this
            // EntryID, one level deep only.
            return DTO.InvoiceItemCategory_X($@"
                SELECT * FROM tbInvoiceItemCategory WHERE tbInvoiceItemCategory.ParentFK = {EntryID}
                {sqlFilter}
            ");   // Lazy load
        }

        [ForeignKey("ParentFK")]
        [InverseProperty("InvoiceItemCategoryParentFKs")]
        public virtual InvoiceItemCategory InvoiceItemCategoryParentFK
        {
            // The loaded parent is kept in the backing field, so changing ParentFK afterwards
            // still returns the old row. A lookup that finds nothing leaves the field null, and
            // the query runs again on the next read.
            get { return (ParentFK == null) ? null : _InvoiceItemCategoryParentFK ?? (_InvoiceItemCategoryParentFK = DTO.InvoiceItemCategory_X($@"SELECT * FROM tbInvoiceItemCategory WHERE EntryID = {ParentFK}" ).FirstOrDefault()); }
        }
        private InvoiceItemCategory _InvoiceItemCategoryParentFK;

        [ForeignKey("PostingChartFK")]
        [InverseProperty("InvoiceItemCategoryPostingChartFKs")]
        public virtual PostingChart PostingChartPostingChartFK
        {
            // Same caching as the parent property, keyed on PostingChartFK.
            get { return (PostingChartFK == null) ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X($@"SELECT * FROM tbPostingChart WHERE EntryID = {PostingChartFK}" ).FirstOrDefault()); }
        }
        private PostingChart _PostingChartPostingChartFK;

        /// <summary>
        /// Static, so one procedure name is shared by every instance. The private getter means only
        /// this class reads it.
        /// </summary>
        public static string SysDataSP { private get; set; } = ""; // assign in master model constructor in DAO file

        // Standard paramters - used by application code to query SQL Server
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) // All rows
        {
            // Arguments in order are the session's user id and session id, both quoted and
            // defaulting to "-1", then the search text from Utils.valNull, then page number and
            // page size. The invariant culture keeps the numbers free of culture-specific
            // formatting.
            return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', 
                {Utils.valNull(search)},
                {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, 
                {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")  // First row
        {
            // Uses the same argument slots as ALL, but the page-number slot carries the fixed code
            // -1 and the page-size slot carries the row id.
            return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', 
                {Utils.valNull(search)},
                -1, 
                {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")   // Last row
        {
            // As RowFirst, with code -2 in the page-number slot.
            return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', 
                {Utils.valNull(search)},
                -2, 
                {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")    // Previous row
        {
            // As RowFirst, with code -3.
            return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', 
                {Utils.valNull(search)},
                -3, 
                {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")   // Next row
        {
            // As RowFirst, with code -4.
            return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}', 
                {Utils.valNull(search)},
                -4, 
                {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}
