/*
 * Reads StaffIssueAssignment rows, and creates, edits and deletes StaffIssueFeedback rows, by
 * building SQL text and passing it to the Utils helpers V, I, K and M. DTO then turns the returned
 * readers into typed lists. The read methods add validated keys, a checked column name or a
 * checked filter clause to a base query from StaffIssueAssignment.ALL or a fixed string. Each
 * write first awaits BusinessLogic.ValidateBeforePost for its CrudAction. Edit and delete then
 * reload the stored row through CRUD.StaffIssueFeedback(item), whose version and access checks can
 * throw before any write is sent. Each fragment list is built with a leading separator that
 * Substring cuts off just before the helper call.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The id is formatted with the invariant culture, so the text sent does not depend on the
        /// thread's culture settings.
        /// </summary>
        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentById(int id)
        {
            return DTO.StaffIssueAssignment(await Utils.V(OTWB.B(1942958) + id.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each key must equal the fixed string from OTWB.B(1525), ignoring case, or parse as an
        /// int; otherwise that key gets its own exception. The key is spliced in as given, not as
        /// the parsed number, so "007" passes and is sent as "007". A null key throws from ToLower
        /// before any check.
        /// </summary>
        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentByKeys(string firstKey, string secondKey, string thirdKey)
        {
            int parsed;
            if (firstKey.ToLower() != OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
            {
                throw new Exception(OTWB.B(1943085));
            }
            if (secondKey.ToLower() != OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
            {
                throw new Exception(OTWB.B(1943184));
            }
            if (thirdKey.ToLower() != OTWB.B(1525) && !int.TryParse(thirdKey, out parsed))
            {
                throw new Exception(OTWB.B(1943277));
            }
            // The three keys are joined between fixed query fragments in first, second, third
            // order, so swapping arguments changes which part of the query each one fills.
            return DTO.StaffIssueAssignment(await Utils.V(OTWB.B(1943376) + firstKey + OTWB.B(1942659) + secondKey + OTWB.B(1943528) + thirdKey + OTWB.B(1508159)));
        }

        /// <summary>
        /// The text and the two ints go straight to StaffIssueAssignment.ALL, which decides their
        /// meaning; no check is made here.
        /// </summary>
        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentAll(string text, int first, int second)
        {
            return DTO.StaffIssueAssignment(await Utils.V(StaffIssueAssignment.ALL(text, first, second)));
        }

        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentAllByField(string text, string fieldName, int fieldValue, int first, int second)
        {
            // fieldName is spliced into the query text, so IsColumnName has to accept it first;
            // fieldValue is an int and is formatted with the invariant culture.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.StaffIssueAssignment(await Utils.V(StaffIssueAssignment.ALL(text, first, second) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<StaffIssueAssignment>> StaffIssueAssignmentAllWithClause(string text, int first, int second, string clause)
        {
            // The clause is appended right after the ALL output, so IsFilterCondition must accept
            // it first; a rejected clause throws a plain Exception, not an ArgumentException.
            if (!IsFilterCondition(clause)) throw new Exception("Invalid filter");
            return DTO.StaffIssueAssignment(await Utils.V(StaffIssueAssignment.ALL(text, first, second) + clause));
        }

        /// <summary>
        /// Builds four parallel strings: columns, values, pairs (column with value) and condition.
        /// Only StaffIssueProgressFK is added to condition, so the match text passed to Utils.I
        /// comes from that column alone.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedbackCreate(StaffIssueFeedback item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string pairs = "";
            // valNull gets the true flag for numeric and id fields and no flag for text and date
            // fields; the same pattern holds in every builder below.
            value = Utils.valNull(item.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1943609) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1943666);
            pairs = pairs + OTWB.B(1943711) + value;
            value = Utils.valNull(item.ActionRating.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1943762);
            pairs = pairs + OTWB.B(1943791) + value;
            value = Utils.valNull(item.ActionComment);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1943826);
            pairs = pairs + OTWB.B(1943857) + value;
            value = Utils.valNull(item.FeedbackBy.ToString(CultureInfo.InvariantCulture), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1943894);
            pairs = pairs + OTWB.B(1943919) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            pairs = pairs + OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            pairs = pairs + OTWB.B(1492360) + value;
            // The last three columns get fixed values, two from OTWB.B(1525) and one from
            // OTWB.B(1534), whatever the item holds for them.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            pairs = pairs + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            pairs = pairs + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            pairs = pairs + OTWB.B(1492516) + value;
            // Substring(2) drops the two leading characters that the first separator added to
            // columns, values and pairs. Substring(5) drops the first five characters of
            // condition's leading joiner. The Replace then swaps one fixed string for another
            // inside the match text only.
            return DTO.StaffIssueFeedback(await Utils.I(OTWB.B(1943950), columns.Substring(2), values.Substring(2), pairs.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// CRUD.StaffIssueFeedback(item) reloads the stored row and throws if it is missing, not
        /// unique, has a different SysRowVersion, or fails the access check. Each field is
        /// formatted the same way for both rows and added only if the strings differ. EntryID goes
        /// only into the condition. CreatedBy and CreatedOn are never compared, so an edit cannot
        /// change them.
        /// </summary>
        public static async Task<List<StaffIssueFeedback>> StaffIssueFeedbackEdit(StaffIssueFeedback item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string updates = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            StaffIssueFeedback oldItem = await CRUD.StaffIssueFeedback(item);
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1492638) + newValue;
            newValue = Utils.valNull(item.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + OTWB.B(1943711) + newValue;
            newValue = Utils.valNull(item.ActionRating.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.ActionRating.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + OTWB.B(1943791) + newValue;
            newValue = Utils.valNull(item.ActionComment);
            oldValue = Utils.valNull(oldItem.ActionComment);
            if (newValue != oldValue) updates = updates + OTWB.B(1943857) + newValue;
            newValue = Utils.valNull(item.FeedbackBy.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.FeedbackBy.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + OTWB.B(1943919) + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(oldItem.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(oldItem.UpdatedOn));
            if (newValue != oldValue) updates = updates + OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(oldItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + OTWB.B(1492516) + newValue;
            // Returns null, not an empty list, when nothing differs. For example, if only
            // ActionRating changes from 3 to 4, updates holds that single pair.
            if (updates == "") return null;
            return DTO.StaffIssueFeedback(await Utils.K(OTWB.B(1943950), updates.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        /// <summary>
        /// CRUD.StaffIssueFeedback(item) is awaited only for its checks. A stale SysRowVersion or
        /// denied access throws before Utils.M runs.
        /// </summary>
        public static async Task<int> StaffIssueFeedbackDelete(StaffIssueFeedback item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string condition = "";
            string entryId = "";
            await CRUD.StaffIssueFeedback(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text falls back to the fixed string from OTWB.B(1525) so the
            // condition always has a right-hand value.
            if (string.IsNullOrEmpty(entryId)) entryId = OTWB.B(1525);
            condition = condition + OTWB.B(1492638) + entryId;
            return await Utils.M(OTWB.B(1943950), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
    }
}
