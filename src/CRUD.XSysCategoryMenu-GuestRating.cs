/*
 * Validates search arguments and assembles query text for XSysCategoryMenu lookups, and builds
 * create, update and delete text for GuestRating records. Each method awaits a Utils call with the
 * assembled text. Every method except Delete passes the resulting SqlDataReader to a DTO mapper
 * that returns a list. The GuestRating writers first await BusinessLogic.ValidateBeforePost with
 * the matching CrudAction. They then grow several strings in step, one fragment per column, and
 * trim the leading separators before the call. Update and Delete also await E(item) before
 * building their keys.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;

    public partial class CRUD
    {
        /// <summary>
        /// Any of the five arguments may equal the A.OTWB.B(1525) value in any letter case, which
        /// skips its check. Otherwise both numbers must parse as int and the three texts must be at
        /// most 150 characters; each failure throws an Exception with its own A.OTWB.B message. A
        /// null argument fails earlier, at ToLower, with NullReferenceException. Example:
        /// firstNumber "42" passes, "4x" throws, and a 151-character thirdText throws.
        /// </summary>
        public static async Task<List<XSysCategoryMenu>> SearchXSysCategoryMenu(string firstNumber, string secondNumber, string firstText, string secondText, string thirdText)
        {
            // The parsed value is thrown away; TryParse serves only as a format test, so both
            // number checks share this variable.
            int number;
            if (firstNumber.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstNumber, out number))
            {
                throw new Exception(global::A.OTWB.B(1733939));
            }
            if (secondNumber.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondNumber, out number))
            {
                throw new Exception(global::A.OTWB.B(1731077));
            }
            if (firstText.ToLower() != global::A.OTWB.B(1525) && firstText.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2421083));
            }
            if (secondText.ToLower() != global::A.OTWB.B(1525) && secondText.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2421217));
            }
            if (thirdText.ToLower() != global::A.OTWB.B(1525) && thirdText.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2421342));
            }
            // The five arguments are joined between A.OTWB.B fragments in the order given. The
            // numbers go in as the caller's raw text, which has already been checked to parse, and
            // the texts go through Utils.SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(2421463) + firstNumber
                + global::A.OTWB.B(1731388) + secondNumber
                + global::A.OTWB.B(2421588) + Utils.SingleQuotesExceptNull(firstText)
                + global::A.OTWB.B(2421679) + Utils.SingleQuotesExceptNull(secondText)
                + global::A.OTWB.B(2421764) + Utils.SingleQuotesExceptNull(thirdText)
                + global::A.OTWB.B(1504343));
            return DTO.XSysCategoryMenu(reader);
        }

        /// <summary>
        /// Passes the text and both ints straight to Models.XSysCategoryMenu.ALL and maps the
        /// awaited reader; none of the arguments is checked here.
        /// </summary>
        public static async Task<List<XSysCategoryMenu>> GetXSysCategoryMenu(string text, int first, int second)
        {
            SqlDataReader reader = await Utils.V(Models.XSysCategoryMenu.ALL(text, first, second));
            return DTO.XSysCategoryMenu(reader);
        }

        /// <summary>
        /// Appends a column comparison to the ALL text, with column added exactly as given. value
        /// is formatted with the invariant culture so its digits and minus sign do not depend on
        /// the current culture; for example, -5 becomes "-5".
        /// </summary>
        public static async Task<List<XSysCategoryMenu>> GetXSysCategoryMenu(string text, string column, int value, int first, int second)
        {
            SqlDataReader reader = await Utils.V(Models.XSysCategoryMenu.ALL(text, first, second)
                + global::A.OTWB.B(1493668) + column
                + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysCategoryMenu(reader);
        }

        /// <summary>
        /// The condition is appended verbatim, but only after IsFilterCondition accepts it; a
        /// rejected condition throws "Invalid filter" before ALL is called.
        /// </summary>
        public static async Task<List<XSysCategoryMenu>> GetXSysCategoryMenu(string text, int first, int second, string condition)
        {
            if (!IsFilterCondition(condition)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.XSysCategoryMenu.ALL(text, first, second) + condition);
            return DTO.XSysCategoryMenu(reader);
        }

        /// <summary>
        /// Validation runs first, so a rejected item throws before any text is built. Four strings
        /// grow together: columns, values and assignments get one fragment per column. keys gets
        /// fragments only for GuestStayFK and GuestRatingItemFK, so those two fields form the match
        /// condition handed to Utils.I after the column, value and assignment lists.
        /// </summary>
        public static async Task<List<GuestRating>> Create(GuestRating item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "";
            string keys = "";
            string value = "";
            string values = "";
            string assignments = "";

            // Each block computes its value once and reuses it for every string it feeds, so a
            // field has the same text in the values list, the assignments and the keys.
            value = Utils.valNull(item.GuestStayFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(2421845) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2421884);
            assignments = assignments + global::A.OTWB.B(2421911) + value;

            value = Utils.valNull(item.GuestRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(2421944) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2421995);
            assignments = assignments + global::A.OTWB.B(2422034) + value;

            value = Utils.valNull(item.Rating.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1525645);
            assignments = assignments + global::A.OTWB.B(1525662) + value;

            value = Utils.valNull(item.Notes);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493949);
            assignments = assignments + global::A.OTWB.B(1493964) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed values from A.OTWB.B(1525), A.OTWB.B(1525) and
            // A.OTWB.B(1534), so they do not depend on the item.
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

            // Substring(2) and Substring(5) cut a fixed number of leading characters from each
            // string, which assumes the first fragment appended to it starts with that many
            // separator characters. Putting a different block first, especially in keys where the
            // two prefixes differ, changes what gets cut.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(2422079), columns.Substring(2), values.Substring(2), assignments.Substring(2),
                keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.GuestRating(reader);
        }

        /// <summary>
        /// Builds assignments only for fields whose text differs from the record returned by
        /// E(item), comparing both sides after the same Utils.valNull formatting. Example: if only
        /// Rating changed from 3 to 4, assignments holds the single Rating fragment, and Utils.K
        /// receives that plus the EntryID key. CreatedBy and CreatedOn are not compared, so this
        /// method never writes them.
        /// </summary>
        public static async Task<List<GuestRating>> Update(GuestRating item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string assignments = "";
            string keys = "";
            string newValue = "";
            string oldValue = "";
            // E(item) is awaited before any comparison, and its result is the baseline for every
            // oldValue below.
            GuestRating stored = await E(item);

            // The key is EntryID alone, prefixed with A.OTWB.B(1492638); the later Substring(5)
            // relies on that prefix.
            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(item.GuestStayFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.GuestStayFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(2421911) + newValue;

            newValue = Utils.valNull(item.GuestRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.GuestRatingItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(2422034) + newValue;

            newValue = Utils.valNull(item.Rating.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.Rating.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1525662) + newValue;

            newValue = Utils.valNull(item.Notes);
            oldValue = Utils.valNull(stored.Notes);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1493964) + newValue;

            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(stored.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(stored.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(stored.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + newValue;

            // When nothing differs the method returns null rather than an empty list and Utils.K
            // is not called, so callers must handle a null result.
            if (assignments == "")
            {
                return null;
            }

            SqlDataReader reader = await Utils.K(global::A.OTWB.B(2422079), assignments.Substring(2),
                keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.GuestRating(reader);
        }

        /// <summary>
        /// Validates for Delete and awaits E(item), then builds the EntryID key the same way Update
        /// does and returns the int from Utils.M unchanged.
        /// </summary>
        public static async Task<int> Delete(GuestRating item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string keys = "";
            string value = "";
            GuestRating stored = await E(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            // An empty EntryID text is replaced by the A.OTWB.B(1525) value before it is added to
            // the key.
            if (string.IsNullOrEmpty(value))
            {
                value = global::A.OTWB.B(1525);
            }
            keys = keys + global::A.OTWB.B(1492638) + value;

            return await Utils.M(global::A.OTWB.B(2422079),
                keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
