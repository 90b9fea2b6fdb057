/*
 * Handles BoreHoleIssue writes and BoreHoleCriteria reads through instance methods, unlike the
 * static CRUD methods elsewhere. GetBoreHoleIssue is the shared guard for Update and Delete. It
 * reads the row with a SqlParameter, requires exactly one match and an equal SysRowVersion, and
 * runs no author check. Create builds four parallel lists and keys the row on BoreHoleFK plus
 * InspectionDate. Update sends only the changed columns and returns null when nothing differs.
 * Delete passes the EntryID text.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of BoreHoleIssue with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async Task<BoreHoleIssue> GetBoreHoleIssue(BoreHoleIssue row)
        {
            // EntryID is passed as the @EntryID parameter rather than spliced into the query text.
            List<BoreHoleIssue> rows = DTO.BoreHoleIssue(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM BoreHoleIssue WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// A filter longer than 150 characters throws "Error 101" unless it is the word null, in
        /// any letter case. The filter is wrapped by SingleQuotesExceptNull and appended after the
        /// table name.
        /// </summary>
        public async Task<List<BoreHoleCriteria>> GetBoreHoleCriteria(string filter)
        {
            if (filter.ToLower() != "null" && filter.Length > 150) throw new Exception("Error 101");
            return DTO.BoreHoleCriteria(await Utils.V("select * from BoreHoleCriteria " + SingleQuotesExceptNull(filter)));
        }

        public async Task<List<BoreHoleCriteria>> GetBoreHoleCriteria(string filter, int PageIndex, int PageSize)
        {
            return DTO.BoreHoleCriteria(await Utils.V(Models.BoreHoleCriteria.ALL(filter, PageIndex, PageSize)));
        }
        /// <summary>
        /// SQL Server's OFFSET ... FETCH needs the ORDER BY placed before it. With offset 40 and
        /// PageSize 20, the query returns the 41st to 60th rows in ascending orderBy order.
        /// PageIndex and PageSize are also passed to ALL.
        /// </summary>
        public async Task<List<BoreHoleCriteria>> GetBoreHoleCriteria(string filter, string orderBy, int offset, int PageIndex, int PageSize)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.BoreHoleCriteria(await Utils.V(Models.BoreHoleCriteria.ALL(filter, PageIndex, PageSize) + " order by " + orderBy + " asc offset " + offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + PageSize.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY"));
        }
        /// <summary>
        /// sWhere goes straight after the ALL text, so it must pass IsFilterCondition first.
        /// </summary>
        public async Task<List<BoreHoleCriteria>> GetBoreHoleCriteria(string filter, int PageIndex, int PageSize, string sWhere)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            return DTO.BoreHoleCriteria(await Utils.V(Models.BoreHoleCriteria.ALL(filter, PageIndex, PageSize) + sWhere));
        }

        /// <summary>
        /// Only BoreHoleFK and InspectionDate go into keys, so those two values form the match
        /// condition passed to Utils.I. Notes and the audit columns are written but not matched.
        /// </summary>
        public async Task<List<BoreHoleIssue>> CreateBoreHoleIssue(BoreHoleIssue item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "", keys = "", value = "", values = "", assignments = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(item.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            keys += " AND BoreHoleFK = " + value;
            values += ", " + value;

            columns += ", BoreHoleFK";
            assignments += ", BoreHoleFK=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.InspectionDate));
            keys += " AND InspectionDate = " + value;
            values += ", " + value;

            columns += ", InspectionDate";
            assignments += ", InspectionDate=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            values += ", " + value;

            columns += ", Notes";
            assignments += ", Notes=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values += ", " + value;

            columns += ", CreatedBy";
            assignments += ", CreatedBy=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values += ", " + value;

            columns += ", CreatedOn";
            assignments += ", CreatedOn=" + value;
            // New rows start with no updater or update time, and IsDeleted is written as the
            // literal False.
            value = "null";
            values += ", " + value;

            columns += ", UpdatedBy";
            assignments += ", UpdatedBy=" + value;
            value = "null";
            values += ", " + value;

            columns += ", UpdatedOn";
            assignments += ", UpdatedOn=" + value;
            value = "False";
            values += ", " + value;

            columns += ", IsDeleted";
            assignments += ", IsDeleted=" + value;
            // Substring(2) removes the leading ", " from the column, value and assignment lists.
            // Substring(5) removes the leading " AND " from keys, and every "@" in keys becomes
            // "_".
            return DTO.BoreHoleIssue(await Utils.I("BoreHoleIssue", columns.Substring(2), values.Substring(2), assignments.Substring(2), keys.Substring(5).Replace("@", "_")));
        }
        /// <summary>
        /// The key argument is the EntryID value text alone. For example, EntryID 15 gives "15"
        /// once Substring(2) strips the ", ".
        /// </summary>
        public async Task<List<BoreHoleIssue>> UpdateBoreHoleIssue(BoreHoleIssue item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string changes = "", keys = "", value = "", oldValue = "";
            // Fetched before any comparison, so a missing or stale row throws before update text
            // is built.
            BoreHoleIssue existing = await GetBoreHoleIssue(item);

            value = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys += ", " + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.BoreHoleFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                changes += ", BoreHoleFK=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.InspectionDate));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.InspectionDate));
            if (value != oldValue)
                changes += ", InspectionDate=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.Notes);
            if (value != oldValue)
                changes += ", Notes=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue)
                changes += ", UpdatedBy=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue)
                changes += ", UpdatedOn=" + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue)
                changes += ", IsDeleted=" + value;
            // No changed column means no statement is sent and null is returned.
            if (changes == "") return null;
            return DTO.BoreHoleIssue(await Utils.K("BoreHoleIssue", changes.Substring(2), keys.Substring(2).Replace("@", "_")));
        }
        /// <summary>
        /// Loads the stored row only so that GetBoreHoleIssue can reject a missing or stale record.
        /// The key passed on is the EntryID text, as in Update.
        /// </summary>
        public async Task<int> DeleteBoreHoleIssue(BoreHoleIssue item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string keys = "", key = "";
            BoreHoleIssue existing = await GetBoreHoleIssue(item);
            key = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key)) key = "null";
            keys += ", " + key;
            return await Utils.M("BoreHoleIssue", keys.Substring(2).Replace("@", "_"));
        }
    }
}
