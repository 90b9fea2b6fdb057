/*
 * Reads issue categories through several overloads and creates, updates and deletes issue-category
 * assignments, mapping each reader through DTO. SQL text is built by concatenating A.OTWB.B
 * results, chosen by integer key, with caller values. The writes keep one order:
 * BusinessLogic.ValidateBeforePost first; then, for update and delete,
 * IssueCategoryAssignmentCheck; then a single call to I, K or M. Leading separators are cut off
 * with Substring right before that call.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<IssueCategory>> GetIssueCategories(int recordCount)
        {
            // The count is formatted with InvariantCulture and forms the end of the query text.
            return DTO.IssueCategory(await V(global::A.OTWB.B(2487025) + recordCount.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// The length and number checks are skipped for an argument equal, in lower case, to
        /// B(1525). Otherwise a nameSearch over 150 characters or an unparsable recordCountString
        /// throws. A null argument throws at ToLower. nameSearch passes through
        /// SingleQuotesExceptNull, while recordCountString is inserted as given.
        /// </summary>
        public static async Task<List<IssueCategory>> GetIssueCategories(string nameSearch, string recordCountString)
        {
            if (nameSearch.ToLower() != global::A.OTWB.B(1525) && nameSearch.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2487092));
            }
            int result;
            // result is discarded; only whether int.TryParse succeeds matters.
            if (recordCountString.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(recordCountString, out result))
            {
                throw new Exception(global::A.OTWB.B(1516294));
            }
            return DTO.IssueCategory(await V(global::A.OTWB.B(2487222) + SingleQuotesExceptNull(nameSearch) + global::A.OTWB.B(1516751) + recordCountString + global::A.OTWB.B(1508159)));
        }

        public static async Task<List<IssueCategory>> GetIssueCategories(string nameSearch, int pageIndex, int recordsPerPage)
        {
            // The search text and paging values go straight to IssueCategory.ALL.
            return DTO.IssueCategory(await V(Models.IssueCategory.ALL(nameSearch, pageIndex, recordsPerPage)));
        }

        public static async Task<List<IssueCategory>> GetIssueCategories(string nameSearch, string orderByClause, int recordCount, int pageIndex, int recordsPerPage)
        {
            // orderByClause must pass IsFilterCondition. It then sits between two B fragments
            // after the ALL text, followed by recordCount in invariant form.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            string text = Models.IssueCategory.ALL(nameSearch, pageIndex, recordsPerPage) + global::A.OTWB.B(1493668) + orderByClause + global::A.OTWB.B(1493675) + recordCount.ToString(CultureInfo.InvariantCulture);
            return DTO.IssueCategory(await V(text));
        }

        public static async Task<List<IssueCategory>> GetIssueCategories(string nameSearch, int pageIndex, int recordsPerPage, string whereClause)
        {
            // The caller's text follows the ALL text with nothing between them, so it must bring
            // its own leading space or keyword.
            string text = Models.IssueCategory.ALL(nameSearch, pageIndex, recordsPerPage) + whereClause;
            return DTO.IssueCategory(await V(text));
        }

        /// <summary>
        /// Each column block sets oldValue to one literal and appends it to several accumulators.
        /// currValue gets it after B(2226). nameString gets a B fragment, and auditInserts another
        /// B fragment plus the literal. valueString is filled only for IssueCategoryFK,
        /// AssignedPerson, StartDate and StopDate. valueString takes the last argument of I, the
        /// slot InsertIssueCategory fills with its condition list.
        /// </summary>
        public static async Task<List<IssueCategoryAssignment>> CreateIssueCategoryAssignment(IssueCategoryAssignment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Create);
            string nameString = "";
            string valueString = "";
            string oldValue = "";
            string currValue = "";
            string auditInserts = "";
            // InvariantCulture keeps the number's text the same whatever the server culture is.
            string text = dto.IssueCategoryFK.ToString(CultureInfo.InvariantCulture);
            oldValue = valNull(text, true);
            valueString = valueString + global::A.OTWB.B(2487356) + oldValue;
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(2487403);
            auditInserts = auditInserts + global::A.OTWB.B(2487438) + oldValue;
            text = dto.AssignedPerson.ToString(CultureInfo.InvariantCulture);
            oldValue = valNull(text, true);
            valueString = valueString + global::A.OTWB.B(2487479) + oldValue;
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(2487524);
            auditInserts = auditInserts + global::A.OTWB.B(2487557) + oldValue;
            oldValue = valNull(Utils.ToDateString(dto.StartDate));
            valueString = valueString + global::A.OTWB.B(1512789) + oldValue;
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1512824);
            auditInserts = auditInserts + global::A.OTWB.B(1512847) + oldValue;
            oldValue = valNull(Utils.ToDateString(dto.StopDate));
            valueString = valueString + global::A.OTWB.B(2487596) + oldValue;
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1827888);
            auditInserts = auditInserts + global::A.OTWB.B(1827909) + oldValue;
            // From here on nothing is added to valueString, so only the first four columns reach
            // the last argument.
            oldValue = valNull(dto.CreatedBy.ToString(), true);
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1492285);
            auditInserts = auditInserts + global::A.OTWB.B(1492308) + oldValue;
            oldValue = valNull(Utils.ToDateString(dto.CreatedOn));
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1492337);
            auditInserts = auditInserts + global::A.OTWB.B(1492360) + oldValue;
            // These three blocks ignore dto. The first two use B(1525), the value
            // GetIssueCategories treats as its skip marker, and the third uses B(1534).
            oldValue = global::A.OTWB.B(1525);
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1492389);
            auditInserts = auditInserts + global::A.OTWB.B(1492412) + oldValue;
            oldValue = global::A.OTWB.B(1525);
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1492441);
            auditInserts = auditInserts + global::A.OTWB.B(1492464) + oldValue;
            oldValue = global::A.OTWB.B(1534);
            currValue = currValue + global::A.OTWB.B(2226) + oldValue;
            nameString += global::A.OTWB.B(1492493);
            auditInserts = auditInserts + global::A.OTWB.B(1492516) + oldValue;
            // Substring(2) and Substring(5) assume the first B fragment in each accumulator starts
            // with a two- or five-character prefix. If those fragments change length, the first
            // column's text is cut. The table key B(2487629) is shared with update and delete.
            return DTO.IssueCategoryAssignment(await I(global::A.OTWB.B(2487629), nameString.Substring(2), currValue.Substring(2), auditInserts.Substring(2), valueString.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Appends a B fragment and the new literal to nameString only for fields that differ from
        /// the stored row. valueString holds just the EntryID condition. The fragment keys are the
        /// ones Create uses for auditInserts. UpdatedBy, UpdatedOn and IsDeleted pair with the keys
        /// Create fills with fixed values. CreatedBy and CreatedOn are not compared.
        /// </summary>
        public static async Task<List<IssueCategoryAssignment>> UpdateIssueCategoryAssignment(IssueCategoryAssignment dto)
        {
            IssueCategoryAssignment current;
            string nameString;
            string valueString;
            string val;
            string curr;
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Edit);
            nameString = "";
            valueString = "";
            val = "";
            curr = "";
            // Throws on a missing row, a SysRowVersion mismatch or a refused ownership check.
            // Otherwise current is the row as stored now.
            current = await IssueCategoryAssignmentCheck(dto);
            string text = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            val = valNull(text, true);
            // B(1492638) is the same EntryID prefix that delete uses, and Substring(5) later
            // removes five characters of it.
            valueString = valueString + global::A.OTWB.B(1492638) + val;
            text = dto.IssueCategoryFK.ToString(CultureInfo.InvariantCulture);
            val = valNull(text, true);
            text = current.IssueCategoryFK.ToString(CultureInfo.InvariantCulture);
            curr = valNull(text, true);
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(2487438) + val;
            }
            text = dto.AssignedPerson.ToString(CultureInfo.InvariantCulture);
            val = valNull(text, true);
            text = current.AssignedPerson.ToString(CultureInfo.InvariantCulture);
            curr = valNull(text, true);
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(2487557) + val;
            }
            val = valNull(Utils.ToDateString(dto.StartDate));
            curr = valNull(Utils.ToDateString(current.StartDate));
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(1512847) + val;
            }
            val = valNull(Utils.ToDateString(dto.StopDate));
            curr = valNull(Utils.ToDateString(current.StopDate));
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(1827909) + val;
            }
            val = valNull(dto.UpdatedBy.ToString(), true);
            curr = valNull(current.UpdatedBy.ToString(), true);
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(1492412) + val;
            }
            val = valNull(Utils.ToDateString(dto.UpdatedOn));
            curr = valNull(Utils.ToDateString(current.UpdatedOn));
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(1492464) + val;
            }
            text = dto.IsDeleted.ToString(CultureInfo.InvariantCulture);
            val = valNull(text, true);
            text = current.IsDeleted.ToString(CultureInfo.InvariantCulture);
            curr = valNull(text, true);
            if (val != curr)
            {
                nameString = nameString + global::A.OTWB.B(1492516) + val;
            }
            // Null, not an empty list, means nothing changed and no statement was sent.
            if (nameString == "")
            {
                return null;
            }
            return DTO.IssueCategoryAssignment(await K(global::A.OTWB.B(2487629), nameString.Substring(2), valueString.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// The check is re-run only for its exceptions, and its returned row is discarded. The
        /// integer from M is returned as is.
        /// </summary>
        public static async Task<int> DeleteIssueCategoryAssignment(IssueCategoryAssignment dto)
        {
            await BusinessLogic.ValidateBeforePost(dto, Utils.CrudAction.Delete);
            string valueString = "";
            string entryID = "";
            await IssueCategoryAssignmentCheck(dto);
            entryID = dto.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
            {
                entryID = global::A.OTWB.B(1525);
            }
            valueString = valueString + global::A.OTWB.B(1492638) + entryID;
            return await M(global::A.OTWB.B(2487629), valueString.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
