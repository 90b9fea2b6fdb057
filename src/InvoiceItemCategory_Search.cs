/*
 * Holds the search form fields for invoice item categories and turns them into a single SQL
 * command text. Each of the five columns has a _1 and a _2 field. Search emits an Exec of the
 * procedure named in SysDataSP, passing the session user and session IDs, then appends an AND
 * clause for each field that has a value. SysDataSP must be set before Search is called, because
 * it starts empty and model binding cannot set it.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// MVC model binding skips SysDataSP, so request values never set it; only code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InvoiceItemCategory_Search
	{
        public InvoiceItemCategory_Search() { }       // Constructor, on creating the object

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
		[Display(Name = "CategoryName")]
        [MaxLength(250)]
        public string CategoryName_1 { get; set; }
		[Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
		[Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }
		[Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

		/// <summary>
		/// Each _2 field carries a GenericCompare rule against its _1 partner using
		/// GreaterThanOrEqual. For example, EntryID_1 = 5 with EntryID_2 = 3 is meant to fail with
		/// the end-value message.
		/// </summary>
		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
		
        [Display(Name = "CategoryName")]
        [MaxLength(250)]
        public string CategoryName_2 { get; set; }
		
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }
		
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }
		
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PostingChartFK_2 { get; set; }

        /// <summary>
        /// The private getter means only Search reads this value. Left at "", the command text
        /// starts with "Exec " and no procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = ""; // assign in master model constructor in DAO file
		
		public string Search()
		{
			// A nullable int adds a clause only when HasValue is true, and a string only when it
			// is non-null, so an empty string still adds a like '%' … '%' clause. _1 ints produce
			// "=" and _2 ints produce "<=". Example: with EntryID_1 = 5 and all else null, the
			// result is Exec, the procedure name, and the quoted user and session values, then a
			// new line with AND EntryID = the valNull output for "5".
			return $@"Exec " + SysDataSP + $@" '{Utils.GetSessionValue(Sessions.UserEntryID, "-1")}', 
                '{Utils.GetSessionValue(Sessions.SessionID, "-1")}'" + ((EntryID_1.HasValue) ? $@"
						AND EntryID = {Utils.valNull(EntryID_1.ToString(), true)}" : "") + 					
					((EntryID_2.HasValue) ? $@"
						AND EntryID <= {Utils.valNull(EntryID_2.ToString(), true)}" : "") + 
					((CategoryName_1 != null) ? $@"
						AND CategoryName like '%' + {Utils.valNull(CategoryName_1)} + '%'" : "") + 
					((ParentFK_1.HasValue) ? $@"
						AND ParentFK = {Utils.valNull(ParentFK_1.ToString(), true)}" : "") + 					
					((ParentFK_2.HasValue) ? $@"
						AND ParentFK <= {Utils.valNull(ParentFK_2.ToString(), true)}" : "") + 
					((Notes_1 != null) ? $@"
						AND Notes like '%' + {Utils.valNull(Notes_1)} + '%'" : "") + 
					((PostingChartFK_1.HasValue) ? $@"
						AND PostingChartFK = {Utils.valNull(PostingChartFK_1.ToString(), true)}" : "") + 					
					((PostingChartFK_2.HasValue) ? $@"
						AND PostingChartFK <= {Utils.valNull(PostingChartFK_2.ToString(), true)}" : "") 
				;
		}
	}
}
