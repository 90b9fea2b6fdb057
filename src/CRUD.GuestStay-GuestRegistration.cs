/*
 * Builds and runs database requests for guest stays and guest registrations as part of the shared
 * CRUD class. GuestStay(item) validates the item, then walks its fields in a fixed order. For each
 * field it extends a value list, a column list and an assignment list, and for the first three
 * fields a uniqueness filter as well. It hands these four strings to Utils.I and maps the returned
 * reader with DTO.GuestStay. The GuestRegistration overloads build query text for Utils.V and map
 * each result with DTO.GuestRegistration. GuestRegistration(item) reloads the stored row by
 * EntryID, checks its row version and, when the updater differs from the creator, runs further
 * lookups before returning the stored copy.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<GuestStay>> GuestStay(GuestStay item)
        {
            // Validation runs before any string is built, so if it throws, no request reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            // Only GuestRegistrationFK, HotelRoomFK and Checkin feed uniqueFilter, so those three
            // together identify an existing stay; every field feeds values, columns and
            // assignments.
            string columns = "", uniqueFilter = "", value = "", assignments = "", values = "";
            // Numeric and boolean fields call valNull with true as the second argument; the dates
            // and Notes call it without.
            value = valNull(item.GuestRegistrationFK.ToString(CultureInfo.InvariantCulture), true);
            uniqueFilter += global::A.OTWB.B(1711059) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1711114);
            assignments += global::A.OTWB.B(1711157) + value;
            value = valNull(item.HotelRoomFK.ToString(CultureInfo.InvariantCulture), true);
            uniqueFilter += global::A.OTWB.B(1708911) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1708950);
            assignments += global::A.OTWB.B(1708977) + value;
            // Checkin is formatted by Utils.ToDateString before valNull, as are Checkout and
            // CreatedOn below.
            value = valNull(Utils.ToDateString(item.Checkin));
            uniqueFilter += global::A.OTWB.B(1711206) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1711237);
            assignments += global::A.OTWB.B(1711256) + value;
            // From here on, fields stay out of uniqueFilter, so a different rate, checkout or note
            // does not make the stay count as a distinct one.
            value = valNull(item.RoomRate.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1708795);
            assignments += global::A.OTWB.B(1708816) + value;
            value = valNull(Utils.ToDateString(item.Checkout));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1711281);
            assignments += global::A.OTWB.B(1711302) + value;
            value = valNull(item.IsExtendedCheckout.ToString(CultureInfo.InvariantCulture), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1711329);
            assignments += global::A.OTWB.B(1711370) + value;
            value = valNull(item.BillingServiceItemFK.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1679306);
            assignments += global::A.OTWB.B(1679351) + value;
            value = valNull(item.BillTo.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1709891);
            assignments += global::A.OTWB.B(1709908) + value;
            value = valNull(item.Notes);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493949);
            assignments += global::A.OTWB.B(1493964) + value;
            value = valNull(item.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments += global::A.OTWB.B(1492308) + value;
            value = valNull(Utils.ToDateString(item.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments += global::A.OTWB.B(1492360) + value;
            // The last three columns take fixed literals instead of item values, so whatever the
            // item holds for them is not read on create.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments += global::A.OTWB.B(1492412) + value;
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments += global::A.OTWB.B(1492464) + value;
            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments += global::A.OTWB.B(1492516) + value;
            // Each accumulator starts with a leading prefix from its first field, which Substring
            // cuts (2 characters, 5 for uniqueFilter) before the strings go to Utils.I with the
            // table name. One token in the filter is also replaced before it is sent.
            return DTO.GuestStay(await Utils.I(global::A.OTWB.B(1711417), columns.Substring(2), values.Substring(2), assignments.Substring(2), uniqueFilter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Private default listing: a fixed filter, page 1, 25 rows per page.
        /// </summary>
        static async Task<List<GuestRegistration>> GuestRegistration()
        { return DTO.GuestRegistration(await Utils.V(ErpWeb.Services.Models.GuestRegistration.ALL(global::A.OTWB.B(16392), 1, 25))); }
        /// <summary>
        /// EntryID is appended in invariant-culture form, so the number is formatted the same under
        /// any thread culture.
        /// </summary>
        public static async Task<List<GuestRegistration>> GuestRegistration(int entryID)
        { return DTO.GuestRegistration(await Utils.V(global::A.OTWB.B(1710642) + entryID.ToString(CultureInfo.InvariantCulture))); }
        public static async Task<List<GuestRegistration>> GuestRegistration(string firstKey, string secondKey)
        {
            int parsed;
            // Each key must either equal a fixed literal (compared in lower case) or parse as an
            // int, or the method throws before querying. For example, "12" passes and "12a"
            // throws. The parsed number is discarded and the original text is what gets sent.
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(1710763));
            }
            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(1710852));
            }
            // Both keys are joined into the query in the order given.
            return DTO.GuestRegistration(await Utils.V(global::A.OTWB.B(1710923) + firstKey + global::A.OTWB.B(1710440) + secondKey));
        }
        public static async Task<List<GuestRegistration>> GuestRegistration(string filter, int page, int pageSize)
        { return DTO.GuestRegistration(await Utils.V(ErpWeb.Services.Models.GuestRegistration.ALL(filter, page, pageSize))); }
        /// <summary>
        /// The column name must pass IsColumnName before it is spliced in; the int value is
        /// appended in invariant-culture form.
        /// </summary>
        public static async Task<List<GuestRegistration>> GuestRegistration(string filter, string column, int value, int page, int pageSize)
        { if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column)); return DTO.GuestRegistration(await Utils.V(ErpWeb.Services.Models.GuestRegistration.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// The throw expression fires while the argument is being built, so an invalid clause never
        /// reaches Utils.V.
        /// </summary>
        public static async Task<List<GuestRegistration>> GuestRegistration(string filter, int page, int pageSize, string clause)
        { return DTO.GuestRegistration(await Utils.V(ErpWeb.Services.Models.GuestRegistration.ALL(filter, page, pageSize) + (IsFilterCondition(clause) ? clause : throw new Exception("Invalid filter")))); }
        /// <summary>
        /// Returns the stored row rather than the incoming item. The checks below act as a gate
        /// before a change.
        /// </summary>
        public static async Task<GuestRegistration> GuestRegistration(GuestRegistration item)
        {
            List<GuestRegistration> found = await GuestRegistration(item.EntryID);
            GuestRegistration current = null;
            // Zero matches, or more than one, for the EntryID both throw.
            if (found == null || found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            current = found[0];
            // A SysRowVersion mismatch means the row changed after the item was read, so this
            // throws instead of letting a stale copy through.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both UpdatedBy and CreatedBy have values and they
            // differ. The same user, or a missing value, goes straight to the return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                List<UserData> users = null;
                // Any config row found for the updater skips the user lookup and authorisation
                // entirely.
                if (configs == null || configs.Count == 0)
                {
                    // Session user id and session id are read with a fallback literal and spliced
                    // into the lookup, together with the creator id and two fixed 1 values.
                    users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // If no active, non-deleted user comes back, no authorisation query runs and
                    // the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the result is null or empty, or when its first cell equals a
                        // fixed literal. Any other first value lets the update proceed.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        table = null;
                    }
                }
                configs = null;
                users = null;
            }
            return current;
        }
    }
}
