/*
 * Reads IssueType rows and deletes them, and inserts ItemCategory rows. Each read overload builds
 * a query string, runs it through Utils.V and maps the resulting SqlDataReader with DTO.IssueType.
 * Insert builds four parallel strings (column list, value list, update assignments and a match
 * condition) and hands them to Utils.I. Delete first runs BusinessLogic.ValidateBeforePost and
 * then ValidateUpdate, which re-reads the row by EntryID and checks the row version and cross-user
 * permission. Only after both checks pass does Delete call Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<IssueType>> IssueType()
        {
            // Fetches every row on the default page, with an empty search string and the paging
            // defaults from Utils.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IssueType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.IssueType(reader);
        }
        public static async Task<List<IssueType>> IssueType(int EntryID)
        {
            // The EntryID is appended as text, and invariant culture keeps the digits and minus
            // sign the same whatever the thread culture is.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2713509) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.IssueType(reader);
        }

        public static async Task<List<IssueType>> IssueType(string EntryCode)
        {
            // A null EntryCode throws a NullReferenceException at ToLower before any query runs.
            // The 150-character limit is skipped only when the lowered code equals the value
            // compared here.
            if (EntryCode.ToLower() != global::A.OTWB.B(1525) && EntryCode.Length > 150)
                throw new Exception(global::A.OTWB.B(2713568));

            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(2713689) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(EntryCode));
            return DTO.IssueType(reader);
        }

        public static async Task<List<IssueType>> IssueType(string EntryCode, int Count, int PageNo)
        {
            // ALL takes the page number before the page size, so PageNo and Count go in the
            // reverse of this method's parameter order.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IssueType.ALL(EntryCode, PageNo, Count));
            return DTO.IssueType(reader);
        }

        public static async Task<List<IssueType>> IssueType(string EntryCode, string CreatedBy, int EntryID, int Count, int PageNo)
        {
            // CreatedBy is concatenated straight into the query text, so it must pass
            // IsFilterCondition. If it fails, the call throws before Utils.V is reached.
            if (!IsFilterCondition(CreatedBy)) throw new Exception("Invalid filter");
            // The query is the ALL output, then a fragment, then CreatedBy, then a second
            // fragment, then the invariant-culture EntryID, in that fixed order.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IssueType.ALL(EntryCode, PageNo, Count) + global::A.OTWB.B(1493668) + CreatedBy + global::A.OTWB.B(1493675) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.IssueType(reader);
        }

        public static async Task<List<IssueType>> IssueType(string EntryCode, int Count, int PageNo, string InternalID)
        {
            // InternalID is appended directly after the ALL output, so it is gated the same way as
            // CreatedBy above.
            if (!IsFilterCondition(InternalID)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IssueType.ALL(EntryCode, PageNo, Count) + InternalID);
            return DTO.IssueType(reader);
        }

        public static async Task<List<ItemCategory>> Insert(ItemCategory item)
        {
            // Validation runs before any string is built; if it throws, no insert is attempted.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // The name value is used in all four strings. It is the only field that also goes into
            // the match condition held in where.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.ItemCategoryName);
            where = where + global::A.OTWB.B(2713806) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(2713855);
            updates = updates + global::A.OTWB.B(2713892) + value;

            // CreatedBy is nullable, and Nullable.ToString gives an empty string when it has no
            // value; valNull receives that text.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            // This column and the next two take constant values rather than fields of item, so
            // anything the caller set in those positions is ignored on insert.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns = columns + global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) strip the separator left at the front of each string
            // by its first append. The same pattern appears in plain text in PortLocation insert,
            // where it is ", " and " and ". The Replace on the condition runs after the trim.
            System.Data.SqlClient.SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(2713935), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ItemCategory(reader);
        }

        public static async Task<IssueType> ValidateUpdate(IssueType item)
        {
            // The stored row is re-read through the IssueType(int) overload, and exactly one match
            // is required; zero or several rows throw.
            var found = await IssueType(item.EntryID);
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var existing = found[0];
            // A differing SysRowVersion means the stored row has changed since the caller read it,
            // so the call throws instead of acting on stale data.
            if (!(existing.SysRowVersion == item.SysRowVersion)) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when an updater is given, the row has a creator, and the
            // two are different users.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // The user and permission lookups run only when the config query for the updater
                // returns nothing. When it returns rows, the stored row is returned with no
                // further check.
                if (config == null || config.Count == 0 )
                {
                    var users = await DTO.UserData(global::A.OTWB.B(393123) +
                                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString()+ global::A.OTWB.B(16477) + 1.ToString());
                    // If the creator's user record is missing, inactive or deleted, no permission
                    // query runs and the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        System.Data.DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892)
                                + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString()+global::A.OTWB.B(1492969), false);
                        // The call throws when there is no permission row, or when the first cell
                        // of the first row equals the compared value.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            // The stored copy is returned, not the caller's item.
            return existing;
        }

        public static async Task<int> Delete(IssueType item)
        {
            // Validation runs before ValidateUpdate, so a rejected item never triggers the
            // database reads.
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string where = "";
            string value = "";

            // The returned row is discarded; this call matters only for the exceptions it can
            // throw on a missing row, version mismatch or denied permission.
            await ValidateUpdate(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + value;

            // The leading five characters of the condition are stripped, and the int result from
            // Utils.M is returned unchanged.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(2713478), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
