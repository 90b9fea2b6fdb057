/*
 * Reads TripRating rows by ID, by three keys, by page, by page plus one column match, or by page
 * plus a checked condition. It also creates, edits and deletes TripRatingItem rows. All SQL is
 * assembled as strings and run through the Utils helpers, and DTO maps the returned readers into
 * lists. The TripRatingItem write methods follow the insert, change-detect and delete pattern used
 * for other entities. Edit and delete reload the stored item through
 * CRUD.TripRatingItem(TripRatingItem), which throws on a missing row, a stale row version, or a
 * failed user check.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<TripRating>> TripRating(int id)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2254397) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.TripRating(reader);
        }

        /// <summary>
        /// Each key must either equal the placeholder string once lowercased or parse as an int.
        /// For example, "42" passes and "4x" throws that key's exception. The keys are then
        /// appended as given, not as the parsed numbers. A null key throws NullReferenceException
        /// from ToLower.
        /// </summary>
        public static async Task<List<TripRating>> TripRating(string firstKey, string secondKey, string thirdKey)
        {
            int parsed;
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2254504));
            }
            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2254577));
            }
            if (thirdKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(thirdKey, out parsed))
            {
                throw new Exception(global::A.OTWB.B(2249868));
            }
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2254670) + firstKey + global::A.OTWB.B(2254235) + secondKey + global::A.OTWB.B(2249592) + thirdKey);
            return DTO.TripRating(reader);
        }

        /// <summary>
        /// Delegates the query text to the model's ALL builder with the search text and paging.
        /// </summary>
        public static async Task<List<TripRating>> TripRating(string search, int pageNumber, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TripRating.ALL(search, pageNumber, pageSize));
            return DTO.TripRating(reader);
        }

        public static async Task<List<TripRating>> TripRating(string search, string fieldName, int fieldValue, int pageNumber, int pageSize)
        {
            // fieldName must first pass IsColumnName, then contain only letters, digits,
            // underscores and dots. "Trip.RatingFK" passes, while "Rating FK" throws because of
            // the space.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            foreach (char c in fieldName ?? "")
            {
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
                {
                    throw new ArgumentException("Invalid field name.", nameof(fieldName));
                }
            }
            // fieldValue is an int formatted invariantly, so only the column name is free text
            // here.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TripRating.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + fieldName + global::A.OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TripRating(reader);
        }

        public static async Task<List<TripRating>> TripRating(string search, int pageNumber, int pageSize, string condition)
        {
            // The condition is appended verbatim after the paged query once IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TripRating.ALL(search, pageNumber, pageSize) + condition);
            return DTO.TripRating(reader);
        }

        /// <summary>
        /// The filter holds only TripRatingItemName. CreatedBy and CreatedOn come from the item,
        /// and the last three columns take fixed values, so caller-set update fields are ignored on
        /// create.
        /// </summary>
        public static async Task<List<TripRatingItem>> CreateTripRatingItem(TripRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            value = Utils.valNull(item.TripRatingItemName);
            where = where + global::A.OTWB.B(2254775) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2254828);
            updates = updates + global::A.OTWB.B(2254869) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates = updates + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates = updates + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates = updates + global::A.OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) drop each accumulator's leading separator. All are
            // appended unconditionally above, so none is empty here.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2254916), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TripRatingItem(reader);
        }

        /// <summary>
        /// Only TripRatingItemName, UpdatedBy, UpdatedOn and IsDeleted are compared against the
        /// stored row, and only changed ones are written. Returns null when none differ.
        /// </summary>
        public static async Task<List<TripRatingItem>> EditTripRatingItem(TripRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string updates = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            // The lookup throws before any update if the item is missing, stale, or blocked by the
            // user checks.
            TripRatingItem original = await TripRatingItem(item);

            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(item.TripRatingItemName);
            oldValue = Utils.valNull(original.TripRatingItemName);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2254869) + newValue;

            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;

            // The empty check also keeps updates.Substring(2) from failing on an empty string.
            if (updates == "")
            {
                return null;
            }

            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2254916), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.TripRatingItem(reader);
        }

        /// <summary>
        /// Returns Utils.M's integer for the EntryID filter.
        /// </summary>
        public static async Task<int> DeleteTripRatingItem(TripRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string where = "";
            string key = "";

            // Awaited for its checks, so a missing, stale or disallowed item throws before the
            // delete.
            TripRatingItem original = await TripRatingItem(item);

            key = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(key))
            {
                key = global::A.OTWB.B(1525);
            }
            where = where + global::A.OTWB.B(1492638) + key;

            int result = await Utils.M(global::A.OTWB.B(2254916), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return result;
        }
    }
}
