/*
 * Loads, creates, updates and deletes KeyPerformanceIndicator rows, and reads JobOpening rows.
 * Each SqlDataReader returned by the Utils query helpers is turned into a typed list through DTO.
 * Every write first runs BusinessLogic.ValidateBeforePost. Delete and update then call
 * GetKeyPerformanceIndicator, which throws unless the stored row exists exactly once and still
 * carries the caller's SysRowVersion. Create and update assemble column, value, SET and WHERE
 * fragments from StringTable entries and pass them with a table name to Utils.I or Utils.K, whose
 * reader becomes the returned rows.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.ViewModels;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of KeyPerformanceIndicator with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async System.Threading.Tasks.Task<KeyPerformanceIndicator> GetKeyPerformanceIndicator(KeyPerformanceIndicator row)
        {
            // The id goes in as a SqlParameter rather than being appended to the text, and the
            // reader is mapped to a list so the row count can be checked.
            List<KeyPerformanceIndicator> rows = DTO.KeyPerformanceIndicator(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.tbKeyPerformanceIndicator WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows and several rows both fail with the same update-check message, so callers
            // cannot tell them apart.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // A row written since the caller read it has a different SysRowVersion, so the write
            // is refused instead of silently overwriting that change.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        public static async System.Threading.Tasks.Task<List<JobOpening>> JobOpeningById(int entryId)
        {
            // The id is appended as text written in the invariant culture, so its digits do not
            // depend on the server's culture settings.
            SqlDataReader reader = await Utils.V(StringTable.Get(2716777) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.JobOpening(reader);
        }

        public static async System.Threading.Tasks.Task<List<JobOpening>> JobOpeningsByText(string text)
        {
            // Text longer than 100 characters is rejected unless, lowercased, it equals one fixed
            // StringTable entry, which passes whatever its length.
            if (text.ToLower() != StringTable.Get(1525) && text.Length > 100)
                throw new Exception(StringTable.Get(2716884));
            // SingleQuotesExceptNull supplies the quoting of the search text before it is appended
            // to the query prefix.
            SqlDataReader reader = await Utils.V(StringTable.Get(2716993) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text));
            return DTO.JobOpening(reader);
        }

        public static async System.Threading.Tasks.Task<int> DeleteKeyPerformanceIndicator(KeyPerformanceIndicator item)
        {
            {
                // Validation runs before the stored row is read, so a rejected delete never
                // reaches the table.
                await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
                var where = "";
                var value = "";
                // The returned row is discarded; the call is made only for its checks, which throw
                // when the row is gone or its version has moved.
                await CRUD.GetKeyPerformanceIndicator(item);
                value = item.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(value))
                    value = StringTable.Get(1525);
                where += StringTable.Get(1492638) + value;
                // Substring(5) drops the first five characters of the built condition, and Replace
                // swaps one StringTable text for another; Utils.M gets the table name and this
                // condition, and its int result is returned unchanged.
                int affected = (await ErpWeb.Services.MyCode.Utils.M(StringTable.Get(2717211), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621))));
                return affected;
            }

        }

        public static async System.Threading.Tasks.Task<List<JobOpening>> JobOpenings(string scope, int start, int count)
        {
            // JobOpening.ALL builds the paged query for the scope; start and count pass straight
            // through to it.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobOpening.ALL(scope, start, count));
            return DTO.JobOpening(reader);
        }

        public static async System.Threading.Tasks.Task<List<JobOpening>> JobOpeningsWhere(string scope, string column, int value, int start, int count)
        {
            // The column/value condition is appended after the paged query text, with the int
            // value written in the invariant culture.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobOpening.ALL(scope, start, count) + StringTable.Get(1493668) + column + StringTable.Get(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.JobOpening(reader);
        }

        public static async System.Threading.Tasks.Task<List<JobOpening>> JobOpeningsFiltered(string scope, int start, int count, string filter)
        {
            // The filter text is appended as it stands, so it must first pass IsFilterCondition;
            // otherwise this throws before any query runs.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.JobOpening.ALL(scope, start, count) + filter);
            return DTO.JobOpening(reader);
        }

        public static async System.Threading.Tasks.Task<List<KeyPerformanceIndicator>> CreateKeyPerformanceIndicator(KeyPerformanceIndicator item)
        {
            {
                // Each column below adds, in the same order, a StringTable fragment to columns,
                // its value to values and a pair to sets; columns and values must stay aligned
                // position by position.
                await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
                var columns = "";
                var where = "";
                var value = "";
                var values = "";
                var sets = "";
                // The valNull text for IndicatorName is reused for values, sets and the only where
                // condition, so IndicatorName is the single column matched on.
                value = ErpWeb.Services.MyCode.Utils.valNull(item.IndicatorName);
                where = where + StringTable.Get(2717100) + value;
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(2717143);
                sets = sets + StringTable.Get(2717174) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(1492285);
                sets = sets + StringTable.Get(1492308) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(1492337);
                sets = sets + StringTable.Get(1492360) + value;
                // The last three columns take fixed StringTable values rather than anything from
                // item, so the caller cannot set them on create.
                value = StringTable.Get(1525);
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(1492389);
                sets = sets + StringTable.Get(1492412) + value;
                value = StringTable.Get(1525);
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(1492441);
                sets = sets + StringTable.Get(1492464) + value;
                value = StringTable.Get(1534);
                values = values + StringTable.Get(2226) + value;
                columns += StringTable.Get(1492493);
                sets = sets + StringTable.Get(1492516) + value;
                // Substring(2) strips the first two characters of each list and Substring(5) the
                // first five of the condition; Utils.I receives table, columns, values, sets and
                // condition, and its reader is mapped back into rows.
                SqlDataReader reader = (await ErpWeb.Services.MyCode.Utils.I(StringTable.Get(2717211), columns.Substring(2), values.Substring(2), sets.Substring(2), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621))));
                return DTO.KeyPerformanceIndicator(reader);
            }

        }

        public static async System.Threading.Tasks.Task<List<KeyPerformanceIndicator>> UpdateKeyPerformanceIndicator(KeyPerformanceIndicator item)
        {
            {
                await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
                var sets = "";
                var where = "";
                var value = "";
                var oldValue = "";
                // current is the stored row, already checked for existence and version; each field
                // below is compared against it.
                KeyPerformanceIndicator current = (await CRUD.GetKeyPerformanceIndicator(item));
                value = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
                where = where + StringTable.Get(1492638) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(item.IndicatorName);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IndicatorName);
                // A column joins the SET list only when its valNull text differs from the stored
                // one; for example, an unchanged IndicatorName adds nothing, while a changed
                // UpdatedBy adds its pair.
                if (value != oldValue)
                    sets = sets + StringTable.Get(2717174) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
                if (value != oldValue)
                    sets = sets + StringTable.Get(1492412) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
                if (value != oldValue)
                    sets = sets + StringTable.Get(1492464) + value;
                value = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (value != oldValue)
                    sets = sets + StringTable.Get(1492516) + value;
                // If nothing changed, no statement is sent and the caller receives null instead of
                // a list.
                if (sets == "")
                    return null;
                // Utils.K gets the table name, the SET list without its first two characters and
                // the EntryID condition; its reader becomes the returned rows.
                SqlDataReader reader = (await ErpWeb.Services.MyCode.Utils.K(StringTable.Get(2717211), sets.Substring(2), where.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621))));
                return DTO.KeyPerformanceIndicator(reader);
            }

        }

    }

}
