/*
 * Provides a sorted read of BilledVehicleItemSchedule, plus create, update, delete and read
 * operations for DesktopIdle rows. Create, Update and Delete all call
 * BusinessLogic.ValidateBeforePost first. Update and Delete then call GetForChange, which loads
 * rows with DesktopIdle(item.EntryID) and throws on a missing or duplicate row, a SysRowVersion
 * mismatch or a failed permission check. All SQL fragments come from global::A.OTWB.B lookups
 * joined with the formatted field values. The finished lists go to Utils.I, Utils.K or Utils.M,
 * and returned readers are mapped with DTO.DesktopIdle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BilledVehicleItemSchedule>> BilledVehicleItemSchedule(string filter, int page, int pageSize, string order)
        {
            // order is appended to the paged query only after IsOrderByClause accepts it. A
            // rejected value throws ArgumentException naming the order parameter, before any query
            // runs.
            if (!IsOrderByClause(order))
                throw new ArgumentException("Invalid sort order.", nameof(order));
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BilledVehicleItemSchedule.ALL(filter, page, pageSize) + order);
            return DTO.BilledVehicleItemSchedule(reader);
        }

        /// <summary>
        /// Every field adds a value, a column and an assignment. Only UserDataDesktopFK and
        /// IdleTimeStarted also add to where, so those two form the match condition passed to
        /// Utils.I.
        /// </summary>
        public static async Task<List<DesktopIdle>> New(DesktopIdle item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            // Numbers are formatted invariantly and passed to valNull with true. Dates go through
            // ToDateString before valNull.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.UserDataDesktopFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1777227) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1777278);
            assignments = assignments + global::A.OTWB.B(1777317) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.IdleTimeStarted));
            where = where + global::A.OTWB.B(1777362) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1777409);
            assignments = assignments + global::A.OTWB.B(1777444) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.IdleTimeStopped));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1777485);
            assignments = assignments + global::A.OTWB.B(1777520) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493949);
            assignments = assignments + global::A.OTWB.B(1493964) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed values, B(1525) twice and then B(1534), instead of
            // data from item.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            // UserDataDesktopFK always supplies the first entry of every list, so the fixed cuts
            // of 2 and 5 characters always remove that entry's leading separator. The match
            // condition gets one Replace before Utils.I receives it.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1777561), columns.Substring(2), values.Substring(2),
                assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.DesktopIdle(reader);
        }

        /// <summary>
        /// Compares each editable field of item with the stored row from GetForChange and adds an
        /// assignment only where the two valNull strings differ. For example, if only Notes
        /// differs, changes holds one assignment and Utils.K updates that column alone.
        /// </summary>
        public static async Task<List<DesktopIdle>> Update(DesktopIdle item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string changes = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // Runs before any comparison, so a stale or unauthorized change throws before SQL is
            // sent, and the old values come from the checked row.
            DesktopIdle existing = await GetForChange(item);

            // EntryID is the only match term, so the update targets the row GetForChange checked.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UserDataDesktopFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UserDataDesktopFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1777317) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.IdleTimeStarted));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.IdleTimeStarted));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1777444) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.IdleTimeStopped));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.IdleTimeStopped));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1777520) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.Notes);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1493964) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492412) + newValue;

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492464) + newValue;

            // IsDeleted is compared and written like any other field, so a soft delete is also
            // done through Update.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = changes + global::A.OTWB.B(1492516) + newValue;

            // Callers get null rather than an empty list when nothing differs, and no database
            // call is made.
            if (changes == "")
                return null;

            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1777561), changes.Substring(2),
                where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.DesktopIdle(reader);
        }

        public static async Task<int> Delete(DesktopIdle item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "";
            string value = "";

            // The result is discarded. The call runs only so that its checks can throw and stop
            // the delete.
            await GetForChange(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            where = where + global::A.OTWB.B(1492638) + value;

            // Returns the int produced by Utils.M for the command matched on EntryID alone.
            return await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1777561),
                where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored row after the checks, or throws. Permission checks apply only when
        /// UpdatedBy and CreatedBy are both set and differ, so editing one's own row skips them.
        /// </summary>
        private static async Task<DesktopIdle> GetForChange(DesktopIdle item)
        {
            List<DesktopIdle> found = await DesktopIdle(item.EntryID);
            // Zero rows and duplicate rows are refused alike.
            if (found == null || found.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            DesktopIdle existing = found[0];
            // A different SysRowVersion means the row changed since the caller read it.
            if (existing.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the updater grants the change at once and skips the user
                // lookup.
                if (config != null && config.Count > 0)
                    return existing;

                // GetSessionValue receives B(1525) as its fallback for each session value that is
                // missing.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // If the creator record is missing, inactive or deleted, no further check runs and
                // the row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString()
                        + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // The change fails on a null table, on no rows, or on a first cell whose text
                    // equals B(1534).
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return existing;
        }

        public static async Task<List<DesktopIdle>> DesktopIdle()
        {
            // Uses an empty filter with Utils' default page number and page size.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.DesktopIdle.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.DesktopIdle(reader);
        }

        public static async Task<List<DesktopIdle>> DesktopIdle(int id)
        {
            // The id is formatted invariantly and appended directly to the B(1777596) query text.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1777596) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.DesktopIdle(reader);
        }
    }
}
