/*
 * Builds SQL fragments for TransTypeCredit rows by string concatenation, hands them to the shared
 * Utils helpers, and maps the returned rows back through DTO.TransTypeCredit. Add and Edit both
 * run BusinessLogic.ValidateBeforePost first, so a validation failure stops them before any SQL
 * text is built. Each fragment is appended with a leading ", " separator, which Substring trims
 * once the list is complete.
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
        /// <summary>
        /// Builds four parallel lists from one item: column names, values, column=value pairs, and
        /// key conditions. The key list holds only AccountChartFK. UpdatedBy and UpdatedOn are
        /// always written as null and IsDeleted as 0, whatever the item carries.
        /// </summary>
        public static async Task<List<TransTypeCredit>> Add(TransTypeCredit item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);

            string columns = "", keys = "";
            string value = "", values = "", pairs = "";

            // Each field is rendered once into value and reused, so the same text lands in every
            // list that includes that field.
            value = valNull(item.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + value;
            columns += ", TransTypeFK";
            pairs = pairs + ", TransTypeFK=" + value;
            value = valNull(item.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + ", AccountChartFK = " + value;
            values = values + ", " + value;
            columns += ", AccountChartFK";
            pairs = pairs + ", AccountChartFK=" + value;
            value = valNull(item.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", CreatedBy";
            pairs = pairs + ", CreatedBy=" + value;
            value = valNull(ToDateString(item.CreatedOn));
            values = values + ", " + value;
            columns += ", CreatedOn";
            pairs = pairs + ", CreatedOn=" + value;
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedBy";
            pairs = pairs + ", UpdatedBy=" + value;
            value = "null";
            values = values + ", " + value;
            columns += ", UpdatedOn";
            pairs = pairs + ", UpdatedOn=" + value;
            value = "0";
            values = values + ", " + value;
            columns += ", IsDeleted";
            pairs = pairs + ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " from each list. keys always holds the
            // AccountChartFK condition, so it is never empty when trimmed. For example, columns
            // ends up as "TransTypeFK, AccountChartFK, CreatedBy, ..." in the order the fields
            // were appended.
            return DTO.TransTypeCredit(await ErpWeb.Services.MyCode.Utils.I("TransTypeCredit", columns.Substring(2), values.Substring(2), pairs.Substring(2), keys.Substring(2).Replace("EntryID", "Entry")));
        }

        /// <summary>
        /// Compares each editable field of item against the record returned by Save and sends only
        /// the fields whose rendered text differs. CreatedBy and CreatedOn are never compared, so
        /// an edit cannot change them.
        /// </summary>
        public static async Task<List<TransTypeCredit>> Edit(TransTypeCredit item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            string changes = "", where = "", value = "", oldValue = "";

            var current = await Save(item);

            // The row is addressed by EntryID. The ", AND " prefix is six characters long, which
            // is what Substring(6) removes at the end.
            value = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + ", AND EntryID=" + value;

            value = valNull(item.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.TransTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as rendered strings, so two inputs that render to the same text
            // count as unchanged.
            if (value != oldValue) changes += ", TransTypeFK=" + value;
            value = valNull(item.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.AccountChartFK.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes += ", AccountChartFK=" + value;
            value = valNull(item.UpdatedBy.ToString(), true);
            oldValue = valNull(current.UpdatedBy.ToString(), true);
            if (value != oldValue) changes += ", UpdatedBy=" + value;
            value = valNull(ToDateString(item.UpdatedOn));
            oldValue = valNull(ToDateString(current.UpdatedOn));
            if (value != oldValue) changes += ", UpdatedOn=" + value;
            value = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) changes += ", IsDeleted=" + value;

            // When no field differs, no statement is issued and the caller receives null rather
            // than an empty list.
            if (changes == "")
            {
                return null;
            }

            // Example: if only AccountChartFK moves from 5 to 7, changes is ", AccountChartFK="
            // followed by valNull's text for 7, and Substring(2) leaves that single assignment.
            return DTO.TransTypeCredit(await ErpWeb.Services.MyCode.Utils.K("TransTypeCredit", changes.Substring(2), where.Substring(6)));
        }


    }
}
