/*
 * Holds the search criteria for a form over noncorporate groups and turns them into one T-SQL exec
 * statement for a stored procedure. Numeric fields come in start/end pairs with the suffixes _1
 * and _2, and text fields are limited by MaxLength. After model binding and validation fill the
 * properties, Search reads them along with the current session values. It appends one named
 * parameter for each non-null criterion it handles. Warning 162, unreachable code, is turned off
 * for the file.
 */
#pragma warning disable 162

using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so request data cannot replace the procedure name, which
    /// keeps its initializer unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class NoncorporateGroup_Search
    {
        public NoncorporateGroup_Search()
        {
        }

        /// <summary>
        /// The RegularExpression test runs on the value's string form, so a negative number such as
        /// -3 fails it while 0 or 42 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range, which GenericCompare is set to reject when it is less
        /// than EntryID_1: 3 to 7 passes and 7 to 3 fails.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }

        /// <summary>
        /// Text criteria are capped by MaxLength only, and no format is checked.
        /// </summary>
        [Display(Name = "NoncorporateGroupName")]
        [MaxLength(250)]
        public string NoncorporateGroupName_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "NoncorporateGroupName")]
        public string NoncorporateGroupName_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        public int? DepartmentFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DepartmentFK")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { get; set; }

        [Display(Name = "MemberSql")]
        [MaxLength(2000)]
        public string MemberSql_1 { get; set; }
        [MaxLength(2000)]
        [Display(Name = "MemberSql")]
        public string MemberSql_2 { get; set; }

        [MaxLength(150)]
        [Display(Name = "Email")]
        public string Email_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Email")]
        public string Email_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BelongsTo")]
        public int? BelongsTo_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BelongsTo")]
        [GenericCompare(CompareToPropertyName = "BelongsTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BelongsTo_2 { get; set; }

        /// <summary>
        /// Name of the stored procedure that Search puts in its command. The private getter lets
        /// outside code set it but not read it back.
        /// </summary>
        public string SysDataSP { private get; set; } = "spb_NoncorporateGroups_t4";

        /// <summary>
        /// Builds and returns the command text without running it.
        /// </summary>
        public string Search()
        {
            // The session user ID falls back to "0" when absent, and the session ID passes through
            // SingleQuotesExceptNull before it is joined. A null criterion adds nothing, so with
            // only EntryID_1 = 5 set the text ends with ",  @EntryID_1=" followed by
            // Utils.valNull("5", true). Numeric values pass true to valNull and text values pass
            // false.
            return "exec " + SysDataSP +
            " @SessionUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            ",  @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +

            ((EntryID_1 == null) ? "" : ",  @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            ((EntryID_2 == null) ? "" : ",  @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +

            ((ParentFK_1 == null) ? "" : ",  @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)) +
            ((ParentFK_2 == null) ? "" : ",  @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)) +

            ((NoncorporateGroupName_1 == null) ? "" : ",  @NoncorporateGroupName_1=" + Utils.valNull(NoncorporateGroupName_1, false)) +
            ((Notes_1 == null) ? "" : ",  @Notes_1=" + Utils.valNull(Notes_1, false)) +

            ((DepartmentFK_1 == null) ? "" : ",  @DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true)) +
            ((DepartmentFK_2 == null) ? "" : ",  @DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true)) +

            ((Email_1 == null) ? "" : ",  @Email_1=" + Utils.valNull(Email_1, false)) +

            ((BelongsTo_1 == null) ? "" : ",  @BelongsTo_1=" + Utils.valNull(BelongsTo_1.ToString(), true)) +
            ((BelongsTo_2 == null) ? "" : ",  @BelongsTo_2=" + Utils.valNull(BelongsTo_2.ToString(), true));
        }
    }
}
