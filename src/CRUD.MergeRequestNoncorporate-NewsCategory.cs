/*
 * Reads MergeRequestNoncorporate rows in several filtered and paged forms, and builds, changes or
 * removes NewsCategory records. Each Load method passes text to Utils.V and converts the reader
 * with DTO.MergeRequestNoncorporate. The NewsCategory methods first await
 * BusinessLogic.ValidateBeforePost with the matching CRUD action. Edit and Delete then await
 * UpdatedOrNot, so an exception from either stops the method before Utils.K or Utils.M is called.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using A;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<MergeRequestNoncorporate>> Load0()
        {
            // Uses an empty condition with the default page number and page size.
            return DTO.MergeRequestNoncorporate(await Utils.V(MergeRequestNoncorporate.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<MergeRequestNoncorporate>> Load1(int id)
        {
            // The id is formatted with the invariant culture and appended to a fixed B prefix.
            return DTO.MergeRequestNoncorporate(await Utils.V(OTWB.B(2408628) + id.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MergeRequestNoncorporate>> Load2(string value1, string value2)
        {
            // Each value must equal the B(1525) text or parse as an int, and each has its own B
            // error message. parsed serves only the TryParse calls. A null value throws from
            // ToLower before either check.
            if (value1.ToLower() != OTWB.B(1525) && !int.TryParse(value1, out int parsed))
                throw new Exception(OTWB.B(2407555));
            if (value2.ToLower() != OTWB.B(1525) && !int.TryParse(value2, out parsed))
                throw new Exception(OTWB.B(2407636));
            // The two checked values are placed on either side of a B fragment after a fixed
            // prefix.
            return DTO.MergeRequestNoncorporate(await Utils.V(OTWB.B(2408764) + value1 + OTWB.B(2407205) + value2));
        }

        public static async Task<List<MergeRequestNoncorporate>> Load3(string columnName, int startRowIndex, int maximumRows)
        {
            return DTO.MergeRequestNoncorporate(await Utils.V(MergeRequestNoncorporate.ALL(columnName, startRowIndex, maximumRows)));
        }

        public static async Task<List<MergeRequestNoncorporate>> Load4(string columnName, string filterText, int filterNumber, int startRowIndex, int maximumRows)
        {
            // filterText must pass IsFilterCondition. It and filterNumber then go between the same
            // two B fragments that the MenuRole column overload uses.
            if (!IsFilterCondition(filterText)) throw new Exception("Invalid filter");
            return DTO.MergeRequestNoncorporate(await Utils.V(MergeRequestNoncorporate.ALL(columnName, startRowIndex, maximumRows) + OTWB.B(1493668) + filterText + OTWB.B(1493675) + filterNumber.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MergeRequestNoncorporate>> Load5(string columnName, int startRowIndex, int maximumRows, string andCriteria) // ColumnName, StartRowIndex, MaximumRows, AndCriteria
        {
            if (!IsFilterCondition(andCriteria)) throw new Exception("Invalid filter");
            // andCriteria is appended to the ALL text only after IsFilterCondition accepts it.
            return DTO.MergeRequestNoncorporate(await Utils.V(MergeRequestNoncorporate.ALL(columnName, startRowIndex, maximumRows) + andCriteria));
        }

        public static async Task<List<NewsCategory>> Create(NewsCategory item)
        {
            // Validation comes first, and the strings below are built only if it returns without
            // throwing.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string assignments = "";
            // Each field appends in the same order to columns, values and assignments, so
            // positions line up. Only the name also enters condition, which makes it the sole
            // match key. The last three fields use fixed B values.
            value = Utils.valNull(item.NewsCategoryName);
            condition = condition + OTWB.B(2408906) + value;
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(2408955);
            assignments = assignments + OTWB.B(2408992) + value;
            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            assignments = assignments + OTWB.B(1492308) + value;
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            assignments = assignments + OTWB.B(1492360) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            assignments = assignments + OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            assignments = assignments + OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values = values + OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            assignments = assignments + OTWB.B(1492516) + value;
            // Substring(2) and Substring(5) strip the prefix that each fragment list starts with.
            // Replace is applied to the condition alone.
            return DTO.NewsCategory(await Utils.I(OTWB.B(2409035), columns.Substring(2), values.Substring(2), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<List<NewsCategory>> Edit(NewsCategory item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string assignments = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            // original is the copy each field is compared with, and an exception from UpdatedOrNot
            // ends the edit before anything is passed on.
            NewsCategory original = await UpdatedOrNot(item);
            string key = Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            condition = condition + OTWB.B(1492638) + key;
            newValue = Utils.valNull(item.NewsCategoryName);
            oldValue = Utils.valNull(original.NewsCategoryName);
            // Only fields whose valNull text differs add an assignment. When only UpdatedOn
            // changes, assignments holds that single fragment.
            if (newValue != oldValue)
                assignments = assignments + OTWB.B(2408992) + newValue;
            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                assignments = assignments + OTWB.B(1492412) + newValue;
            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (newValue != oldValue)
                assignments = assignments + OTWB.B(1492464) + newValue;
            newValue = Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                assignments = assignments + OTWB.B(1492516) + newValue;
            // With no difference, null is returned and Utils.K is not called, so callers must
            // allow for null.
            if (assignments == "")
                return null;
            return DTO.NewsCategory(await Utils.K(OTWB.B(2409035), assignments.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async Task<int> Delete(NewsCategory item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string condition = "";
            string key = "";
            // Awaited so that any exception it raises stops the call to Utils.M.
            await UpdatedOrNot(item);
            key = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key))
                key = OTWB.B(1525);
            condition = condition + OTWB.B(1492638) + key;
            return await Utils.M(OTWB.B(2409035), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
    }
}
