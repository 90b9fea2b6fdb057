/*
 * Holds search criteria for exception types, an entry ID range and two name values, and builds one
 * command string that runs a stored procedure with a list code, the session's user and session
 * IDs, and a named parameter for each supplied criterion. Attributes check numeric input, name
 * length and range order.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops posted form values from setting the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ExceptionType_Search
    {
        public ExceptionType_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ExceptionTypeName")]
        [MaxLength(250)]
        public string ExceptionTypeName_1 { get; set; }

        /// <summary>
        /// The end ID is compared against EntryID_1, so a start of 5 and an end of 3 fails
        /// validation.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ExceptionTypeName")]
        [MaxLength(250)]
        public string ExceptionTypeName_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this value.
        /// </summary>
        public string SysDataSP { private get; set; } = "dbo.SysData";

        public string Search()
        {
            return $"EXEC {this.SysDataSP} 'GENERAL_EXCEPTIONTYPE_LIST', @WebUserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @WebSessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
                (this.EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                (this.EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") +
                (this.ExceptionTypeName_1 != null ? ", @ExceptionTypeName_1=" + Utils.valNull(this.ExceptionTypeName_1, false) : "") +
                (this.ExceptionTypeName_2 != null ? ", @ExceptionTypeName_2=" + Utils.valNull(this.ExceptionTypeName_2, false) : "");
        }
    }
}
