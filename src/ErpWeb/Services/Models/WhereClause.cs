/*
 * The using brings in System for DateTime. The class is a plain holder of filter values, made of
 * auto-properties with no logic, and a new instance has every property null, SearchLogic included.
 */
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The filter of the TaxFilingProcessingException list (TaxFiling.Crud.cs): ranges (From/To), texts (equal or Like),
    /// flags; with SearchLogic set, the conditions are joined with OR instead of AND.
    /// </summary>
    public class WhereClause
    {
        public string SearchLogic { get; set; }
        public int? EntryIDFrom { get; set; }
        public int? EntryIDTo { get; set; }
        public int? TaxFilingFKFrom { get; set; }
        public int? TaxFilingFKTo { get; set; }
        public int? ExceptionTypeFKFrom { get; set; }
        public int? ExceptionTypeFKTo { get; set; }
        public DateTime? DateRaisedFrom { get; set; }
        public DateTime? DateRaisedTo { get; set; }
        public DateTime? DateResolvedFrom { get; set; }
        public DateTime? DateResolvedTo { get; set; }
        public string ExceptionNotes { get; set; }
        /// <summary>
        /// Each text filter has a plain property and a Like property side by side; the class sets
        /// no rule between them, so both may be set at once.
        /// </summary>
        public string ExceptionNotesLike { get; set; }
        public string ResolutionNotes { get; set; }
        public string ResolutionNotesLike { get; set; }
        /// <summary>
        /// IsDeleted and IsActive are bool?, so each has three states (null, true and false), and a
        /// flag can be left unset instead of being forced to false.
        /// </summary>
        public bool? IsDeleted { get; set; }
        public int? CreatedByFrom { get; set; }
        public int? CreatedByTo { get; set; }
        public DateTime? CreatedOnFrom { get; set; }
        public DateTime? CreatedOnTo { get; set; }
        public int? UpdatedByFrom { get; set; }
        public int? UpdatedByTo { get; set; }
        public DateTime? UpdatedOnFrom { get; set; }
        public DateTime? UpdatedOnTo { get; set; }
        public bool? IsActive { get; set; }
    }
}
