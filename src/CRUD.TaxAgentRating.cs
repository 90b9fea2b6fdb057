/*
 * Edits, deletes, checks and reads TaxAgentRating records, taking most SQL fragments and messages
 * from OTWB.B calls instead of inline text. PutTaxAgentRating and DeleteTaxAgentRating validate
 * first and then call CheckTaxAgentRating. That check throws unless exactly one stored row matches
 * the EntryID and SysRowVersion and the ownership rules allow the caller. The edit uses the
 * returned row as the old values. The readers pass their query text to V and map the reader
 * through DTO.TaxAgentRating.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<TaxAgentRating>> PutTaxAgentRating(TaxAgentRating item) ////definition for put(güncelle)
        {
            string changes, where, current, previous;
            TaxAgentRating old; TaxAgentRating loaded;
            // Validation with the Edit action comes before the lookup, so a rejected item is never
            // read back.
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            changes = "";
            where = "";
            current = "";
            previous = "";
            //GET OLD VALUES
            loaded = await CheckTaxAgentRating(item);
            old = loaded; loaded = null;
            // The where text starts with the OTWB.B(1492638) fragment followed by the formatted
            // EntryID; the later Substring(5) trims its first five characters.
            current = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1492638) + current;
            current = valNull(item.TaxAuditTeamAgentFK.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(old.TaxAuditTeamAgentFK.ToString(CultureInfo.InvariantCulture), true);
            // A field adds an OTWB.B fragment and its new value only when the item's valNull text
            // differs from the stored row's, so an unchanged field adds nothing.
            if (current != previous) changes = changes + OTWB.B(2866544) + current;
            current = valNull(item.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(old.RatedBy.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) changes = changes + OTWB.B(1714543) + current;
            current = valNull(item.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(old.CriteriaFK.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) changes = changes + OTWB.B(2206184) + current;
            current = valNull(item.Score.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(old.Score.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) changes = changes + OTWB.B(2862792) + current;
            current = valNull(item.Notes);
            previous = valNull(old.Notes);
            if (current != previous) changes = changes + OTWB.B(1493964) + current;
            current = valNull(item.UpdatedBy.ToString(), true);
            previous = valNull(old.UpdatedBy.ToString(), true);
            if (current != previous) changes = changes + OTWB.B(1492412) + current;
            current = valNull(Utils.ToDateString(item.UpdatedOn));
            previous = valNull(Utils.ToDateString(old.UpdatedOn));
            if (current != previous) changes = changes + OTWB.B(1492464) + current;
            current = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            previous = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (current != previous) changes = changes + OTWB.B(1492516) + current;
            // When no field changed, the method returns null instead of a list, as
            // TaxAgentCriteriaEditAsync does, and callers must handle null.
            if (changes != "")
            {
                // changes loses its first two characters and where its first five, and both go to
                // K with the OTWB.B(2866593) text.
                SqlDataReader reader = await K(OTWB.B(2866593), changes.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
                return DTO.TaxAgentRating(reader);
            }
            else { return null; }
        }
        public async static Task<int> DeleteTaxAgentRating(TaxAgentRating item) ////definition for delete(silmek)
        {
            string where = "", id = "";
            int result;
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);
            where = "";
            //GET OLD VALUES
            await CheckTaxAgentRating(item);
            id = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) { id = OTWB.B(1525); }
            where = where + OTWB.B(1492638) + id;
            // The int from M is returned to the caller unchanged.
            result = await M(OTWB.B(2866593), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return result;
        }
        public async static Task<TaxAgentRating> CheckTaxAgentRating(TaxAgentRating item)
        {


            List<TaxAgentRating> found; TaxAgentRating current;
            // Goes through TaxAgentRating(int) below; zero rows and several rows both throw.
            found = await CRUD.TaxAgentRating(item.EntryID);
            if (found == null || found.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            current = found[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the request is refused.
            if (current.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && (current.CreatedBy.Value != item.UpdatedBy.Value))//if current user is not creator, do not allow to change
            {
                //if current user is in Management role then allow to see it too
                List<Config> managers = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value + OTWB.B(14705));
                // Any returned Config row for the updating user ends the check with the change
                // allowed.
                if (managers != null && managers.Count > 0)
                {
                    //it's management already, go on; do nothing
                }
                else
                {
                    // The creator's data is requested with the session's UserEntryID and
                    // SessionID, each falling back to the OTWB.B(1525) text, plus the creator's id
                    // and two values of 1.
                    List<UserData> creators = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                    // A creator who is not returned, or is inactive or deleted, skips the last
                    // query, and the record is returned.
                    if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                    {
                        // The last query receives the updater and creator ids. A missing row, or a
                        // first cell equal to the OTWB.B(1534) text, refuses the change.
                        DataTable retrieval = await GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value + OTWB.B(2226) + current.CreatedBy.Value + OTWB.B(1492969), false, "", "");
                        if (retrieval == null || retrieval.Rows.Count == 0 || retrieval.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                    }
                }
            }
            return current;
        }
        public async static Task<List<TaxAgentRating>> TaxAgentRating() ////page 1, filter as "", show 25 rows per page
        {
            SqlDataReader reader = await V(global::ErpWeb.Services.Models.TaxAgentRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAgentRating(reader);
        }
        public async static Task<List<TaxAgentRating>> TaxAgentRating(string firstKey, string secondKey, string thirdKey)
        {
            int parsed;
            // Each key must equal the OTWB.B(1525) text after lowercasing or parse as an int, so
            // only those forms reach the query. A null key throws on ToLower.
            if (firstKey.ToLower() != OTWB.B(1525))
            { ////++ don't use blank in url params
                if (!int.TryParse(firstKey, out parsed))
                {
                    throw new Exception(OTWB.B(2866749));
                }
            }
            if (secondKey.ToLower() != OTWB.B(1525))
            {
                if (!int.TryParse(secondKey, out parsed))
                {
                    throw new Exception(OTWB.B(2249868));
                }
            }
            if (thirdKey.ToLower() != OTWB.B(1525))
            {
                if (!int.TryParse(thirdKey, out parsed))
                {
                    throw new Exception(OTWB.B(2206600));
                }
            }
            // The three checked keys are spliced between OTWB.B fragments in the order first,
            // second, third.
            SqlDataReader reader = await V(OTWB.B(2866848) + firstKey + OTWB.B(2249592) + secondKey + OTWB.B(2206122) + thirdKey);
            return DTO.TaxAgentRating(reader);
        }
        public async static Task<List<TaxAgentRating>> TaxAgentRating(int entryID) ////definition for grab, [entryID]:{1}
        {
            // entryID is formatted with the invariant culture before it is appended.
            SqlDataReader reader = await V(OTWB.B(2866634) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAgentRating(reader);
        }
        public async static Task<List<TaxAgentRating>> TaxAgentRating(string filter, int page, int rows)
        {
            SqlDataReader reader = await V(global::ErpWeb.Services.Models.TaxAgentRating.ALL(filter, page, rows));
            return DTO.TaxAgentRating(reader);
        }
        public async static Task<List<TaxAgentRating>> TaxAgentRating(string filter, string field, int value, int page, int rows)
        {
            // field goes into the query as text, so it is used only when IsColumnName accepts it.
            // value is appended in invariant digits, so 5 gives "5".
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await V(global::ErpWeb.Services.Models.TaxAgentRating.ALL(filter, page, rows) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAgentRating(reader);
        }
    }
}
