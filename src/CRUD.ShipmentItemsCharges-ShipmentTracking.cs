/*
 * Reads ShipmentItemsCharges rows through several query overloads, checks a charges update against
 * the stored row, and inserts a ShipmentTracking row. Every reader overload builds query text,
 * runs it with Utils.V and turns the reader into a list with DTO.ShipmentItemsCharges. The update
 * check loads the stored row by EntryID and compares SysRowVersion. When the updater is not the
 * creator, it runs up to three further lookups before it hands the stored row back.
 * CreateShipmentTracking first passes the item through BusinessLogic.ValidateBeforePost, then
 * grows four parallel strings field by field and hands them to Utils.I in one call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row rather than item, so the result holds the database values for any
        /// old-versus-new comparison the caller makes; every failed check throws instead of
        /// returning null.
        /// </summary>
        public static async Task<ShipmentItemsCharges> ValidateShipmentItemsChargesUpdate(ShipmentItemsCharges item)
        {
            List<ShipmentItemsCharges> existing = await CRUD.ShipmentItemsCharges(item.EntryID);
            // Zero rows and more than one row are both treated as failure, so EntryID must match
            // exactly one stored row.
            if (existing == null || existing.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            ShipmentItemsCharges current = existing[0];
            // A differing SysRowVersion means the row changed after the caller read it, and the
            // update is refused rather than overwriting that change.
            if (current.SysRowVersion != item.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The lookups below run only when UpdatedBy and CreatedBy both have values and differ;
            // a creator editing their own row, or a missing id on either side, goes straight to
            // the final return.
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row for the updater ends the check early, and the stored row is
                // returned with no creator or permission lookup.
                if (config != null && config.Count > 0)
                    return current;

                List<UserData> creator = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + "1" + global::A.OTWB.B(16477) + "1");
                // The permission query runs only when the creator lookup finds an active, not
                // deleted first row; if that lookup returns nothing, the update is allowed.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    DataTable result = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No result table, no rows, or a first cell equal to the fixed text B(1534)
                    // all reject the update.
                    if (result == null || result.Rows.Count == 0 || result.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }
            return current;
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges()
        {
            // Uses an empty filter and the default page number and size from Utils, so it returns
            // one page, not the whole table.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ShipmentItemsCharges.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(int entryId)
        {
            // Invariant culture keeps the id as plain digits whatever the server culture.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2843111) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string firstKey, string secondKey, string thirdKey, string date)
        {
            int number;
            DateTime parsedDate;
            // Each key must parse as an int unless its lowercase form equals the fixed text
            // B(1525), and the date must pass DateTime.TryParse under the same exception; the
            // parsed values are discarded and the original strings are spliced into the query.
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out number))
                throw new Exception(global::A.OTWB.B(1821961));
            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out number))
                throw new Exception(global::A.OTWB.B(2800363));
            if (thirdKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdKey, out number))
                throw new Exception(global::A.OTWB.B(1853001));
            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate))
                throw new Exception(global::A.OTWB.B(2550009));

            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2843238) + firstKey + global::A.OTWB.B(2799995) + secondKey + global::A.OTWB.B(1854488) + thirdKey + global::A.OTWB.B(2843382) + date);
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ShipmentItemsCharges.ALL(filter, page, pageSize));
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string filter, string column, int value, int page, int pageSize)
        {
            // The column text is spliced into the query, so IsColumnName must accept it or an
            // ArgumentException is thrown; the int value is formatted with invariant culture.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ShipmentItemsCharges.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentItemsCharges>> ShipmentItemsCharges(string filter, int page, int pageSize, string suffix)
        {
            // Once IsFilterCondition accepts it, the suffix is appended right after ALL's text
            // with nothing in between.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.ShipmentItemsCharges.ALL(filter, page, pageSize) + suffix);
            return DTO.ShipmentItemsCharges(reader);
        }

        public static async Task<List<ShipmentTracking>> CreateShipmentTracking(ShipmentTracking item)
        {
            // Validation runs before any string is built, so a rejected item causes no database
            // call.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string columns = "";
            string conditions = "";
            string value = "";
            string values = "";
            string assignments = "";

            // Each field adds to values, columns and assignments; only ShipmentFK and
            // AddressLocationFK also add to conditions, so conditions ends with exactly two
            // entries.
            value = Utils.valNull(item.ShipmentFK.ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + global::A.OTWB.B(1823483) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1823520);
            assignments = assignments + global::A.OTWB.B(1823545) + value;

            value = Utils.valNull(item.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            conditions = conditions + global::A.OTWB.B(1562190) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1562241);
            assignments = assignments + global::A.OTWB.B(1562280) + value;

            value = Utils.valNull(Utils.ToDateString(item.DateArrived));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2843421);
            assignments = assignments + global::A.OTWB.B(2843448) + value;

            value = Utils.valNull(Utils.ToDateString(item.DateLeft));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1845770);
            assignments = assignments + global::A.OTWB.B(1845791) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed texts instead of values from item, so whatever
            // item carries for them is not written.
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

            // Substring(2) drops the first two characters of columns, values and assignments, and
            // Substring(5) the first five of conditions, removing what the first appended piece
            // put in front; Replace then rewrites one fixed text inside conditions before the
            // call.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2843481), columns.Substring(2), values.Substring(2), assignments.Substring(2), conditions.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.ShipmentTracking(reader);
        }
    }
}
