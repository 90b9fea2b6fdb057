/*
 * Holds search criteria for property valuation codes and builds, from them, a text command that
 * calls a stored procedure. The command carries the current user's session values plus whichever
 * filters are set.
 */
namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using A;
    using ErpWeb.Services;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services.Models;

    /// <summary>
    /// Excluding SysDataSP from binding means request data cannot set the procedure name, so it
    /// keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PropertyValuationCode_Search
    {

        /// <summary>
        /// This property is where you can change the name of the stored procedure that Search calls
        /// </summary>
        public string SysDataSP { private get; set; } = OTWB.B(1472296);

        public string Search()
        {
            // Each optional filter is appended only when set, otherwise the same fallback text
            // used for missing session values is added. The ids go through Utils.valNull with
            // true, the name with false.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : OTWB.B(1525)) + (!EntryID_2.HasValue ? OTWB.B(1525) : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + (!(PropertyValuationCodeName_1 == null) ? OTWB.B(1472351) + Utils.valNull(PropertyValuationCodeName_1, false) : OTWB.B(1525));
        }

        #region prop
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Caps the name filter at 250 characters during validation, before Search uses it.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "PropertyValuationCodeName")]
        public string PropertyValuationCodeName_1 { get; set; }
        /// <summary>
        /// The start and end ids form a range. For example, a start of 5 and an end of 3 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "PropertyValuationCodeName")]
        public string PropertyValuationCodeName_2 { get; set; }
        #endregion

    }
}
