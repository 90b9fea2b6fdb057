/*
 * Holds client-category search criteria, checked by data annotations, and turns them into a
 * stored-procedure call string. Search writes an EXEC of the procedure named in SysDataSP, passes
 * two session values as @XTenantFK and @XUserFK, and then adds a named parameter for each
 * criterion that has a value, passing each value through MyCode.Utils.valNull.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Leaving SysDataSP out of model binding means request data cannot change the procedure name,
    /// while code can still set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysClientCategory_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "CategoryName")]
        [MaxLength(150)]
        public string CategoryName_1 { get; set; }

        /// <summary>
        /// GenericCompare checks this upper bound against EntryID_1, so a range of 5 to 3 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "CategoryName")]
        [MaxLength(150)]
        public string CategoryName_2 { get; set; }

        /// <summary>
        /// Only Search reads this value because the getter is private, and it defaults to the
        /// client-category procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "XSysClientCategory";

        public string Search() {
        // Criteria that are not set add nothing, so with only EntryID_1 = 7 the string ends with
        // ", @EntryID_1 = " and then whatever valNull returns for "7".
        return $"EXEC {SysDataSP} @XTenantFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}, @XUserFK = {MyCode.Utils.GetSessionValue(Sessions.SessionID)}{(EntryID_1.HasValue ? $", @EntryID_1 = {MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")}{(!EntryID_2.HasValue ? "" : $", @EntryID_2 = {MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}{(!ParentFK_1.HasValue ? "" : $", @ParentFK_1 = {MyCode.Utils.valNull(ParentFK_1.ToString(), true)}")}{(!ParentFK_2.HasValue ? "" : $", @ParentFK_2 = {MyCode.Utils.valNull(ParentFK_2.ToString(), true)}")}{(CategoryName_1 == null ? "" : $", @CategoryName_1 = {MyCode.Utils.valNull(CategoryName_1, false)}")}";
        }
    }
}
