/*
 * Builds delete, lookup, range, paged-list and insert commands for shop attendants and shop
 * emails. Each command is assembled as text and handed to MyCode.Utils helpers, and the rows that
 * come back are mapped to lists by DTO. Delete first runs ShopAttendantForUpdate. That method
 * reloads the stored row, rejects a stale SysRowVersion and, when the editor is not the creator,
 * runs a permission check. The insert accumulates four parallel strings (match clause, values,
 * column list, set list) field by field and passes them together in one call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation with the Delete action comes first, then ShopAttendantForUpdate, which throws
        /// if the row is missing, changed since it was read, or not deletable by this user. Only
        /// after both does the delete run, keyed on EntryID.
        /// </summary>
        public static async Task<int> ShopAttendantDelete(ShopAttendant item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
            string where = "";
            string key = "";
            ShopAttendant current = await CRUD.ShopAttendantForUpdate(item);
            key = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key))
                key = global::A.OTWB.B(1525);
            where += global::A.OTWB.B(1492638) + key;
            // Substring(5) drops the first five characters of the prefix added to where above, so
            // that prefix must keep its length or the clause will be cut in the wrong place.
            return await MyCode.Utils.M(global::A.OTWB.B(2376942), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Loads the row by EntryID and requires exactly one match and an equal SysRowVersion. No
        /// permission check runs when UpdatedBy or CreatedBy is null or both are equal. Otherwise,
        /// any config row found for the updater returns at once. If none is found, a session-based
        /// user lookup for the creator follows. Only when that user is active and not deleted does
        /// the final query run, and the call fails on no rows or a fixed first cell value.
        /// </summary>
        public static async Task<ShopAttendant> ShopAttendantForUpdate(ShopAttendant item)
        {
            List<ShopAttendant> list = await ShopAttendant(item.EntryID);
            if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            ShopAttendant stored = list[0];
            if (stored.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            if (item.UpdatedBy != null && stored.CreatedBy != null && stored.CreatedBy.Value != item.UpdatedBy.Value)
            {
                var configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                {
                    // A config match for the updater is enough to allow the change, so the user
                    // lookup and count query are skipped.
                    return stored;
                }
                else
                {
                    // Both session values fall back to the same fixed default when absent, so a
                    // missing session still yields a complete query.
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var table = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() +
                            global::A.OTWB.B(2226) + stored.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // An empty table or a first cell equal to the fixed value both count as no
                        // permission.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return stored;
        }

        /// <summary>
        /// Uses the default page number and page size with an empty filter.
        /// </summary>
        public static async Task<List<ShopAttendant>> ShopAttendantList()
        {
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(Models.ShopAttendant.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
            return result;
        }

        public static async Task<List<ShopAttendant>> ShopAttendant(int id)
        {
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(global::A.OTWB.B(2376981) + id.ToString(CultureInfo.InvariantCulture)));
            return result;
        }

        /// <summary>
        /// Each bound is accepted only if, lowercased, it equals a fixed value or parses as an int.
        /// For example, from "10" and to "20" pass, while "abc" throws. A null bound throws from
        /// ToLower before any check. The parsed number is discarded, and the original text is what
        /// goes into the command.
        /// </summary>
        public static async Task<List<ShopAttendant>> ShopAttendantRange(string from, string to)
        {
            int parsed;
            if (from.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(from, out parsed))
                {
                    throw new Exception(global::A.OTWB.B(2377094));
                }
            }
            if (to.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(to, out parsed))
                {
                    throw new Exception(global::A.OTWB.B(2377173));
                }
            }
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(global::A.OTWB.B(2377262) + from + global::A.OTWB.B(2376825) + to));
            return result;
        }

        public static async Task<List<ShopAttendant>> ShopAttendantList(string filter, int page, int pageSize)
        {
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(Models.ShopAttendant.ALL(filter, page, pageSize)));
            return result;
        }

        /// <summary>
        /// The field name is appended as raw text, so it must pass IsColumnName before use. The
        /// value is written with invariant culture.
        /// </summary>
        public static async Task<List<ShopAttendant>> ShopAttendantList(string filter, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(Models.ShopAttendant.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
            return result;
        }

        /// <summary>
        /// extra is appended unchanged after the paged query, so it must pass IsFilterCondition
        /// first.
        /// </summary>
        public static async Task<List<ShopAttendant>> ShopAttendantList(string filter, int page, int pageSize, string extra)
        {
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            List<ShopAttendant> result = DTO.ShopAttendant(await MyCode.Utils.V(Models.ShopAttendant.ALL(filter, page, pageSize) + extra));
            return result;
        }

        /// <summary>
        /// Each field is formatted once through valNull, and that same literal feeds values and
        /// set, so the insert and update parts always carry identical text. ShopLocationFK and
        /// EmailAddress also go into where. The last three columns get fixed values rather than
        /// item data.
        /// </summary>
        public static async Task<List<ShopEmail>> ShopEmailInsert(ShopEmail item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string field = "";
            string values = "";
            string set = "";
            field = MyCode.Utils.valNull(item.ShopLocationFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(2376825) + field;
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(2376870);
            set = set + global::A.OTWB.B(2376903) + field;
            string EmailAddress = item.EmailAddress; field = MyCode.Utils.valNull(EmailAddress);
            where = where + global::A.OTWB.B(1498018) + field;
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1498059);
            set = set + global::A.OTWB.B(1498088) + field;
            string CreatedBy = item.CreatedBy.ToString(); field = MyCode.Utils.valNull(CreatedBy, true);
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1492285);
            set = set + global::A.OTWB.B(1492308) + field;
            string CreatedOn = MyCode.Utils.ToDateString(item.CreatedOn); field = MyCode.Utils.valNull(CreatedOn);
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1492337);
            set = set + global::A.OTWB.B(1492360) + field;
            field = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1492389);
            set = set + global::A.OTWB.B(1492412) + field;
            field = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1492441);
            set = set + global::A.OTWB.B(1492464) + field;
            field = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + field;
            columns += global::A.OTWB.B(1492493);
            set = set + global::A.OTWB.B(1492516) + field;
            // Substring(2) strips the leading separator from columns, values and set; Substring(5)
            // strips the first five characters of the where prefix.
            List<ShopEmail> result = DTO.ShopEmail(await MyCode.Utils.I(global::A.OTWB.B(2377379), columns.Substring(2), values.Substring(2), set.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return result;
        }
    }
}
