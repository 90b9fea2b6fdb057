/*
 * Reads tax authorities and writes tax categories for the shared CRUD class, turning each
 * SqlDataReader into model lists through DTO. Reads pass query text to Utils.V. That text comes
 * either from TaxAuthority.ALL with paging or from fixed fragments, and any caller text spliced
 * into it is checked first. GetForEdit loads one authority and applies row-version and ownership
 * checks before an edit. Create and Edit both run BusinessLogic.ValidateBeforePost first, then
 * build column, value and update lists field by field for Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored authority only after three gates. Exactly one row must exist for
        /// item.EntryID, and its SysRowVersion must equal the caller's. When UpdatedBy and the
        /// stored CreatedBy are both set and differ, the acting user needs a Config match or must
        /// pass the table check below. Example: CreatedBy 3 and UpdatedBy 3 skip the ownership
        /// block, while CreatedBy 3 and UpdatedBy 7 enter it.
        /// </summary>
        public static async Task<TaxAuthority> GetForEdit(TaxAuthority item)
        {
            List<TaxAuthority> found = await TaxAuthority(item.EntryID);
            TaxAuthority existing;

            // Zero rows and duplicates both fail here, so found[0] below is always the single
            // match.
            if (found == null || found.Count != 1) throw new Exception(OTWB.B(1492669));
            existing = found[0];
            // A row changed since the caller read it carries a different version, and the edit is
            // refused.
            if (existing.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Any Config row returned for the acting user ends the checks early and allows the
                // edit.
                List<Config> config = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (config != null && config.Count > 0)
                    return existing;

                // Looks up the creator, also filtered by the current session's user and session
                // values. When no row comes back, or the user is inactive or deleted, the table
                // check is skipped and the edit is allowed.
                List<UserData> u = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // A null table, no rows, or a first cell equal to the OTWB.B(1534) value all
                    // count as a refusal.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534))
                        throw new Exception(OTWB.B(1492988));
                }
            }
            return existing;
        }

        /// <summary>
        /// Loads the first page at the default page size with an empty filter.
        /// </summary>
        public static async Task<List<TaxAuthority>> TaxAuthority()
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuthority.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TaxAuthority(reader);
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(int filter)
        {
            // filter is an EntryID; invariant culture keeps the number free of locale separators.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2876284) + filter.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuthority(reader);
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(string text, string first, string second, string third)
        {
            int parsed;

            // Any argument may be the OTWB.B(1525) sentinel, compared case-insensitively, to skip
            // its check. Otherwise text must be at most 250 characters and the other three must
            // parse as Int32. Example: first "12" passes and first "1.5" throws.
            if (text.ToLower() != OTWB.B(1525) && text.Length > 250)
                throw new Exception(OTWB.B(2876349));
            if (first.ToLower() != OTWB.B(1525) && !int.TryParse(first, out parsed))
                throw new Exception(OTWB.B(1847274));
            if (second.ToLower() != OTWB.B(1525) && !int.TryParse(second, out parsed))
                throw new Exception(OTWB.B(2473410));
            if (third.ToLower() != OTWB.B(1525) && !int.TryParse(third, out parsed))
                throw new Exception(OTWB.B(2876476));

            // first, second and third go in unquoted, so they rely on the integer checks above;
            // only text goes through SingleQuotesExceptNull.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2876573) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(text) + OTWB.B(1846778) + first + OTWB.B(2876703) + second + OTWB.B(2876784) + third + OTWB.B(1508159));
            return DTO.TaxAuthority(reader);
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(string filter, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuthority.ALL(filter, pageNumber, pageSize));
            return DTO.TaxAuthority(reader);
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(string filter, string sortExpression, int rowCount, int pageNumber, int pageSize)
        {
            // An empty or null sortExpression skips the check. Otherwise it must be a
            // comma-separated list of names made of word characters, dots and square brackets,
            // each optionally followed by asc or desc, with an optional leading order by. "Name
            // desc, [Code]" passes, and "Name;x" throws because ';' is outside the allowed set.
            if (!string.IsNullOrEmpty(sortExpression) && !Regex.IsMatch(sortExpression, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
                throw new ArgumentException("Invalid sort expression.", "sortExpression");

            // The sort text and rowCount are appended after the paged query, between two fixed
            // fragments.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuthority.ALL(filter, pageNumber, pageSize) + OTWB.B(1493668) + sortExpression + OTWB.B(1493675) + rowCount.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxAuthority(reader);
        }
        public static async Task<List<TaxAuthority>> TaxAuthority(string filter, int pageNumber, int pageSize, string suffix)
        {
            // The suffix is appended raw, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.TaxAuthority.ALL(filter, pageNumber, pageSize) + suffix);
            return DTO.TaxAuthority(reader);
        }

        /// <summary>
        /// Builds four strings in step: columns, values, updates, and a where text made only from
        /// TaxCategoryName and ParentFK. All four go to Utils.I.
        /// </summary>
        public static async Task<List<TaxCategory>> Create(TaxCategory item)
        {
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";
            SqlDataReader reader;

            // Validation runs before any SQL text is built, so a rejected item never reaches
            // Utils.I.
            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            value = ErpWeb.Services.MyCode.Utils.valNull(item.TaxCategoryName);
            where = where + OTWB.B(2876871) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(2876918);
            updates = updates + OTWB.B(2876953) + value;
            // Numeric and key fields call valNull with true; text and date fields use the
            // one-argument form.
            value = ErpWeb.Services.MyCode.Utils.valNull(item.ParentFK.ToString(), true);
            where = where + OTWB.B(1515402) + value;
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1515435);
            updates = updates + OTWB.B(1515456) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492285);
            updates = updates + OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492337);
            updates = updates + OTWB.B(1492360) + value;
            // The last three fields take fixed values rather than item's. They reuse the update
            // fragments that Edit pairs with UpdatedBy, UpdatedOn and IsDeleted.
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492389);
            updates = updates + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492441);
            updates = updates + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns = columns + OTWB.B(1492493);
            updates = updates + OTWB.B(1492516) + value;

            // Substring(2) cuts two leading characters from each list and Substring(5) cuts five
            // from the where text. The first fragment appended to each must therefore start with a
            // prefix of that length. The Replace runs over the where text only.
            reader = await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2876994), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.TaxCategory(reader);

        }
        /// <summary>
        /// Updates only the fields whose formatted new value differs from the stored one, and
        /// returns null when nothing differs. CreatedBy and CreatedOn are never compared, so an
        /// edit leaves them as stored.
        /// </summary>
        public static async Task<List<TaxCategory>> Edit(TaxCategory item)
        {
            string updates;
            string where;
            string value;
            string oldValue;
            SqlDataReader reader;
            TaxCategory existing;

            await ErpWeb.Services.Models.BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            updates = "";
            where = "";
            value = "";
            oldValue = "";
            // CRUD.Post supplies the stored record that every oldValue below is read from.
            existing = await CRUD.Post(item);
            value = ErpWeb.Services.MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + OTWB.B(1492638) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.TaxCategoryName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.TaxCategoryName);
            // Values are compared after valNull formatting, so two inputs that format the same
            // count as unchanged.
            if (value != oldValue) updates = updates + OTWB.B(2876953) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.ParentFK.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.ParentFK.ToString(), true);
            if (value != oldValue) updates = updates + OTWB.B(1515456) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != oldValue) updates = updates + OTWB.B(1492412) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (value != oldValue) updates = updates + OTWB.B(1492464) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) updates = updates + OTWB.B(1492516) + value;

            // Returns null rather than an empty list, so callers must check for it. Example: if
            // only TaxCategoryName changed, updates holds a single fragment and K changes that
            // column alone.
            if (updates == "")
                return null;

            // The where text holds only the EntryID condition built above.
            reader = await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2876994), updates.Substring(2), where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.TaxCategory(reader);

        }
    }
}
