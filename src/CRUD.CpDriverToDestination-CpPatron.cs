/*
 * Reads CpDriverToDestination rows and creates, edits and deletes CpPatron rows for the partial
 * CRUD class. Each read overload builds one SQL string, awaits Utils.V with it and passes the
 * SqlDataReader to DTO.CpDriverToDestination. Each CpPatron writer first awaits
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. It then builds column, value,
 * assignment and condition strings piece by piece and passes them to Utils.I, Utils.K or Utils.M.
 * Edit and delete call CRPatron before building anything, so a missing row, a changed
 * SysRowVersion or a refused cross-user edit throws before any write string is sent.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GET CpDriverToDestination Methods

        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination()
        {
            SqlDataReader reader = await Utils.V(Models.CpDriverToDestination.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CpDriverToDestination(reader);
        }

        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination(int id)
        {
            // The id is formatted with the invariant culture, so the sign and digits in the query
            // text never depend on the current thread culture.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1838116) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CpDriverToDestination(reader);
        }

        /// <summary>
        /// Each of the three strings must either equal one fixed token, compared after ToLower, or
        /// parse, the ids as int and the date as DateTime. Otherwise an Exception with a message
        /// for that argument is thrown. The parsed results serve only as a check: the original
        /// strings go into the query text unchanged, so the date reaches the query in whatever
        /// format the caller used.
        /// </summary>
        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination(string driverId, string destinationId, string date)
        {
            int parsedId;
            DateTime parsedDate;

            // A null driverId, destinationId or date throws NullReferenceException from ToLower
            // before its own check message can be produced.
            if (driverId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(driverId, out parsedId))
                throw new Exception(global::A.OTWB.B(1837705));

            if (destinationId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(destinationId, out parsedId))
                throw new Exception(global::A.OTWB.B(1577362));

            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out parsedDate))
                throw new Exception(global::A.OTWB.B(1837808));

            // Fixed fragments are joined with the three strings exactly as given, in the order
            // driver, destination, date.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1838246) + driverId + global::A.OTWB.B(1577094) + destinationId + global::A.OTWB.B(1837401) + date);
            return DTO.CpDriverToDestination(reader);
        }

        /// <summary>
        /// Does the same as the parameterless overload, but uses the caller's filter and paging in
        /// place of the Utils defaults.
        /// </summary>
        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination(string filter, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(Models.CpDriverToDestination.ALL(filter, page, pageSize));
            return DTO.CpDriverToDestination(reader);
        }

        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination(string filter, string column, int value, int page, int pageSize)
        {
            // The column name is concatenated into the query text, so it must pass IsColumnName
            // first; otherwise an ArgumentException naming the column parameter is thrown.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            // A comparison of that column with the integer is appended after the ALL text, with
            // the value formatted in the invariant culture.
            SqlDataReader reader = await Utils.V(Models.CpDriverToDestination.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CpDriverToDestination(reader);
        }

        public static async Task<List<CpDriverToDestination>> GetCpDriverToDestination(string filter, int page, int pageSize, string condition)
        {
            // The condition is appended verbatim after the ALL text, so IsFilterCondition is its
            // only gate; a rejected condition throws "Invalid filter".
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.CpDriverToDestination.ALL(filter, page, pageSize) + condition);
            return DTO.CpDriverToDestination(reader);
        }

        #endregion

        #region POST CpPatron Methods

        /// <summary>
        /// Each field appends to four parallel strings in the same order: column names, values,
        /// assignments and a condition. Because of that order, the Nth column always matches the
        /// Nth value and the Nth assignment. Only ChatUserFK is added to the condition, so the
        /// condition that Utils.I receives tests that column alone.
        /// </summary>
        public static async Task<List<CpPatron>> PostCpPatron(CpPatron item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            // ChatUserFK is the only field written to all four strings; every later field skips
            // the condition.
            value = Utils.valNull(item.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1508168) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1508205);
            assignments = assignments + global::A.OTWB.B(1508230) + value;

            value = Utils.valNull(item.HomeAddress.ToString(CultureInfo.InvariantCulture), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1838404);
            assignments = assignments + global::A.OTWB.B(1838431) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            // CreatedOn is converted by Utils.ToDateString before valNull, and valNull is called
            // without the second argument that the other fields pass.
            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            // The last three columns take fixed tokens instead of values from item, so whatever
            // item holds for them is not used on creation.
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

            // Each Substring call cuts a fixed number of leading characters to drop the separator
            // brought by the first appended piece. If a string were shorter than that, Substring
            // would throw ArgumentOutOfRangeException. One fixed token in the condition is also
            // replaced before the call.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1838464), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CpPatron(reader);
        }

        /// <summary>
        /// CRPatron loads the stored row and applies the version and permission rules. Each
        /// editable field is then formatted the same way for the incoming and the stored record,
        /// and only pairs that differ are appended, so unchanged columns are never written.
        /// Example: if only HomeAddress differs, assignments holds one pair. The condition holds
        /// only EntryID.
        /// </summary>
        public static async Task<List<CpPatron>> PutCpPatron(CpPatron item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string assignments = "";
            string where = "";
            string newValue = "";
            string oldValue = "";

            CpPatron existing = await CRPatron(item);

            newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + newValue;

            newValue = Utils.valNull(item.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1508230) + newValue;

            newValue = Utils.valNull(item.HomeAddress.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.HomeAddress.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1838431) + newValue;

            newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + newValue;

            newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + newValue;

            newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + newValue;

            // When no field differs, Utils.K is not called and the method returns null rather than
            // an empty list, so callers must handle null.
            if (assignments == "")
                return null;

            SqlDataReader reader = await Utils.K(global::A.OTWB.B(1838464), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CpPatron(reader);
        }

        /// <summary>
        /// CRPatron is awaited only for its checks and its result is not kept. A missing row, a
        /// stale SysRowVersion or a refused edit throws before Utils.M runs. The int from Utils.M
        /// is returned as is.
        /// </summary>
        public static async Task<int> DeleteCpPatron(CpPatron item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string where = "";
            string value = "";

            await CRPatron(item);

            value = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
                value = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + value;

            return await Utils.M(global::A.OTWB.B(1838464), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        #endregion
    }
}
