/*
 * Holds optional lower and upper bounds for EntryID, xSysClientFK and CategoryFK as posted search
 * input and turns the ones that are set into a single string. Search starts with SysDataSP and the
 * current session's user and session values, then adds a fixed piece plus the value for each bound
 * that has a value and skips the rest. GenericCompare requires each upper bound to be at least its
 * lower bound.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using static Common;
    using MyCode;

    /// <summary>
    /// Excluding SysDataSP from binding stops a posted form field from replacing it, so only code
    /// can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class XSysMenuCategory_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        #pragma warning disable IDE1006
        public int? EntryID_1 { get; set; }
        [Display(Name = "xSysClientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        #pragma warning disable IDE1006
        public int? xSysClientFK_1 { get; set; }
        [Display(Name = "CategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        #pragma warning disable IDE1006
        public int? CategoryFK_1 { get; set; }
        /// <summary>
        /// Each _2 bound is checked against its _1 partner. For example, xSysClientFK_1 = 1 with
        /// xSysClientFK_2 = 4 passes, while 4 and 1 fails with the message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "xSysClientFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "xSysClientFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? xSysClientFK_2 { get; set; }
        [Display(Name = "CategoryFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CategoryFK_2 { get; set; }
        /// <summary>
        /// Starts from a different constant than FacilityType_Search. Because the getter is
        /// private, only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(875072);
        /// <summary>
        /// Appends filters in a fixed order (EntryID, xSysClientFK, CategoryFK), lower bound before
        /// upper, each through valNull with true. For example, if only CategoryFK_2 is 7, the
        /// result is the prefix plus one piece followed by the valNull result for "7".
        /// </summary>
        public string Search()
        {
            return $"{(global::A.OTWB.B(5722))}{SysDataSP}{(global::A.OTWB.B(16373))}{Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))}{(global::A.OTWB.B(16392))}{Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))}{(EntryID_1.HasValue ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "")}{(EntryID_2.HasValue ? global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "")}{(xSysClientFK_1.HasValue ? global::A.OTWB.B(828634) + Utils.valNull(xSysClientFK_1.ToString(), true) : "")}{(xSysClientFK_2.HasValue ? global::A.OTWB.B(828675) + Utils.valNull(xSysClientFK_2.ToString(), true) : "")}{(CategoryFK_1.HasValue ? global::A.OTWB.B(416658) + Utils.valNull(CategoryFK_1.ToString(), true) : "")}{(CategoryFK_2.HasValue ? global::A.OTWB.B(416695) + Utils.valNull(CategoryFK_2.ToString(), true) : "")}";
        }
    }
}
