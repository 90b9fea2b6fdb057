/*
 * Holds the filter values of a detention-request search form and turns them into one T-SQL exec
 * statement for the search stored procedure. Each numeric filter comes as a _1/_2 start/end pair
 * checked by validation attributes, and Search appends only the filters that were filled in, after
 * the user and session arguments.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data.Common;



namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;



    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field cannot change which procedure the
    /// statement executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class DetentionRequest_Search
    {
        public DetentionRequest_Search()
        {
        }

        /// <summary>
        /// The getter is private, so only Search reads this procedure name; callers may set another
        /// name before calling Search.
        /// </summary>
        public string SysDataSP { private get; set; } = "cms.DetentionRequest_SysData_SP";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// GenericCompare rejects an end value lower than EntryID_1, so a range such as 10 to 5
        /// fails validation.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CaseSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseSuspectFK_1 { get; set; }
        [Display(Name = "CaseSuspectFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseSuspectFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CaseSuspectFK_2 { get; set; }
        [Display(Name = "RequestedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RequestedDuration_1 { get; set; }
        [Display(Name = "RequestedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RequestedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RequestedDuration_2 { get; set; }
        /// <summary>
        /// Both DetentionReason values are capped at 2000 characters and are passed to the
        /// procedure as separate parameters.
        /// </summary>
        [MaxLength(2000)]
        [Display(Name = "DetentionReason")]
        public string DetentionReason_1 { get; set; }

        [MaxLength(2000)]
        [Display(Name = "DetentionReason")]
        public string DetentionReason_2 { get; set; }

        /// <summary>
        /// Builds the statement that executes the search stored procedure
        /// </summary>
        /// <returns>SQL statement</returns>
        public string Search()
        {
            // The user and session arguments always come first, and each filter is appended only
            // when it has a value. For text, each single quote is doubled inside an N'...' Unicode
            // literal: a DetentionReason_1 of it's becomes , @DetentionReason_1=N'it''s'.
            return $"exec {SysDataSP} @UserEntryID='{Utils.GetSessionValue(Sessions.UserEntryID)}', @SessionID='{Utils.GetSessionValue(Sessions.SessionID)}'" +
            $"{(!EntryID_1.HasValue ? "" : $", @EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}")}" +
            $"{(!EntryID_2.HasValue ? "" : $", @EntryID_2={Utils.valNull(EntryID_2.ToString(), true)}")}" +
            $"{(!CaseSuspectFK_1.HasValue ? "" : $", @CaseSuspectFK_1={Utils.valNull(CaseSuspectFK_1.ToString(), true)}")}" +
            $"{(!CaseSuspectFK_2.HasValue ? "" : $", @CaseSuspectFK_2={Utils.valNull(CaseSuspectFK_2.ToString(), true)}")}" +
            $"{(!RequestedDuration_1.HasValue ? "" : $", @RequestedDuration_1={Utils.valNull(RequestedDuration_1.ToString(), true)}")}" +
            $"{(!RequestedDuration_2.HasValue ? "" : $", @RequestedDuration_2={Utils.valNull(RequestedDuration_2.ToString(), true)}")}" +
            $"{(string.IsNullOrEmpty(DetentionReason_1) ? "" : $", @DetentionReason_1=N'{DetentionReason_1.Replace("'", "''")}'")}" +
            $"{(string.IsNullOrEmpty(DetentionReason_2) ? "" : $", @DetentionReason_2=N'{DetentionReason_2.Replace("'", "''")}'")}" +
            "";
        }
    }
}
