/*
 * Holds search criteria for alert types, checked by data annotations, and turns them into the text
 * of an EXEC call to a stored procedure. Search puts the session user and session ID first, then
 * the two EntryID bounds and the first name value, as positional arguments.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so the procedure name comes only from its default or from
    /// code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AlertType_Search
    {
        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AlertTypeName")]
		[MaxLength(250)]
        public string AlertTypeName_1 { get; set; }

        /// <summary>
        /// Validation fails when EntryID_2 is below EntryID_1, for example 5 then 3.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AlertTypeName")]
		[MaxLength(250)]
        public string AlertTypeName_2 { get; set; }
        #endregion

        #region Generated Search Function

        public string SysDataSP { private get; set; } = @"spAlertType";
        public string Search()
        {
            // The argument order must match the procedure's parameter order, and valNull gets true
            // for the numeric values and false for the text value.
            return @"EXEC " + SysDataSP +
                " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                ", '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                        /*EntryID_1*/ ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                        /*EntryID_2*/ ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                        /*AlertTypeName_1*/ ", " + Utils.valNull(AlertTypeName_1, false);

        }
		#endregion
    }

}
