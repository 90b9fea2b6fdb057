/*
 * Supplies what CRUD.PayEntitlement-PayGrade.cs joins into SQL: table names read from fresh model
 * instances, a delete check routed to the update check, and one property per SQL fragment or
 * message. The leads of these fragments and their order of use there decide which characters the
 * callers' Substring calls cut.
 */
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The tables of PayEntitlement and PayGrade (as their _TableName), which CRUD.PayEntitlement-PayGrade.cs writes its rows to.</summary>
        internal static string PayEntitlementTable => new PayEntitlement()._TableName;
        /// <summary>
        /// Being expression-bodied, each read creates a new PayGrade only to read its _TableName,
        /// so the name is fetched again on every call.
        /// </summary>
        internal static string PayGradeTable => new PayGrade()._TableName;

        /// <summary>
        /// The checks of the row as stored before it is deleted (CRUD.PayEntitlement-PayGrade.cs): the same as before an update, so it hands
        /// on to PayEntitlementVerifyUpdate.
        /// </summary>
        internal static Task<PayEntitlement> PayEntitlementVerifyDelete(PayEntitlement row)
        {
            // Returning the task directly means any exception from PayEntitlementVerifyUpdate
            // reaches the delete when it awaits, just as on the update path.
            return PayEntitlementVerifyUpdate(row);
        }

        /// <summary>
        /// The SQL pieces (assignments, parameters, checks, conditions, queries, separators) and messages of CRUD.PayEntitlement-PayGrade.cs.
        /// Hidden strings of the program: declared only so that their callers compile; they are not in this repository,
        /// so each throws when read.
        /// </summary>
        internal static string AuditAssignment1 { get { throw global::A.OTWB.Hidden(); } }
        internal static string AuditAssignment2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string AuditAssignment3 { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// The three audit parameter names pair with AuditAssignment1 to 3 in PayGradeInsert, which
        /// fills them with DefaultText, DefaultText and FlagText in that order.
        /// </summary>
        internal static string AuditParameter1 { get { throw global::A.OTWB.Hidden(); } }
        internal static string AuditParameter2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string AuditParameter3 { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// ConditionPrefixOld is replaced by ConditionPrefixNew in the delete condition and in the
        /// insert's check condition after their leads are cut.
        /// </summary>
        internal static string ConditionPrefixNew { get { throw global::A.OTWB.Hidden(); } }
        internal static string ConditionPrefixOld { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// ConfigQueryStart and ConfigQueryEnd wrap the updater's id in the Config lookup. Any row
        /// that lookup returns lets an update by someone other than the creator through.
        /// </summary>
        internal static string ConfigQueryEnd { get { throw global::A.OTWB.Hidden(); } }
        internal static string ConfigQueryStart { get { throw global::A.OTWB.Hidden(); } }
        internal static string CreatedByAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string CreatedByParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string CreatedOnAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string CreatedOnParameter { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// DefaultText has several roles. It is the search value exempt from the 50-character
        /// limit, and since it is compared with the lower-cased search, it only matches if it
        /// contains no capitals. It is also the fallback for missing session values and the delete
        /// id, and the first two audit values on insert.
        /// </summary>
        internal static string DefaultText { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// DeleteCondition is followed directly by the id, and its first five characters are cut
        /// off before use.
        /// </summary>
        internal static string DeleteCondition { get { throw global::A.OTWB.Hidden(); } }
        internal static string DepartmentFKAssignment { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// The Check pieces build the condition passed to Utils.I. The first one appended,
        /// GradeNameCheck, loses its first five characters.
        /// </summary>
        internal static string DepartmentFKCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string DepartmentFKParameter { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// FlagText is the permission result that refuses an update, and the third audit value
        /// written on insert.
        /// </summary>
        internal static string FlagText { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeLevelAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeLevelCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeLevelParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeNameAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeNameCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeNameParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeStepAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeStepCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string GradeStepParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string IsTaxFreeAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string IsTaxFreeParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string NextHigherGradeAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string NextHigherGradeParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string NextHigherStepWithinGradeAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string NextHigherStepWithinGradeParameter { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// OrderByStart goes before the caller's Order, and OrderBySeparator goes between Order and
        /// the Sort number.
        /// </summary>
        internal static string OrderBySeparator { get { throw global::A.OTWB.Hidden(); } }
        internal static string OrderByStart { get { throw global::A.OTWB.Hidden(); } }
        internal static string PayGroupFKAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string PayGroupFKParameter { get { throw global::A.OTWB.Hidden(); } }
        internal static string PaySalaryScaleFKAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string PaySalaryScaleFKCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string PaySalaryScaleFKParameter { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// PermissionQueryStart and PermissionQueryEnd surround the updater id, Separator and the
        /// creator id. Only the first cell of the first returned row is read.
        /// </summary>
        internal static string PermissionQueryEnd { get { throw global::A.OTWB.Hidden(); } }
        internal static string PermissionQueryStart { get { throw global::A.OTWB.Hidden(); } }
        internal static string RankFKAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string RankFKParameter { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// RecordNotFoundMessage is thrown when the lookup by EntryID does not return exactly one
        /// row. RowVersionChangedMessage is thrown when SysRowVersion differs, and
        /// SearchTooLongMessage for searches over 50 characters.
        /// </summary>
        internal static string RecordNotFoundMessage { get { throw global::A.OTWB.Hidden(); } }
        internal static string RowVersionChangedMessage { get { throw global::A.OTWB.Hidden(); } }
        internal static string SearchTooLongMessage { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>The read of a PayEntitlement by EntryID (CRUD.PayEntitlement-PayGrade.cs; named apart from the method CRUD.SelectByEntryID of CRUD.SqlChangeDeleteDetails.cs).</summary>
        internal static string PayEntitlementSelectByEntryID { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// SelectBySearch is followed by the search text after SingleQuotesExceptNull.
        /// </summary>
        internal static string SelectBySearch { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Separator joins the two ids in the permission query and leads every entry of the insert
        /// values list. That list loses its first two characters, so Separator needs exactly two
        /// for the first value to stay whole.
        /// </summary>
        internal static string Separator { get { throw global::A.OTWB.Hidden(); } }
        internal static string UpdateNotAllowedMessage { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// UserQueryPart1 to 5 interleave the session user id, the session id, the creator id and
        /// two literal 1s into the UserData lookup.
        /// </summary>
        internal static string UserQueryPart1 { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserQueryPart2 { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserQueryPart3 { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserQueryPart4 { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserQueryPart5 { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserdataFKAssignment { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserdataFKCheck { get { throw global::A.OTWB.Hidden(); } }
        internal static string UserdataFKParameter { get { throw global::A.OTWB.Hidden(); } }
    }
}
