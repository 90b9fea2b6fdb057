/*
 * Carriage-mode records are edited, deleted and read through partial CRUD members, and every read
 * turns a SqlDataReader from a Utils helper into a list through DTO.CarriageMode. Modify and
 * Delete run BusinessLogic.ValidateBeforePost first and then CheckRowVersion. CheckRowVersion
 * reloads the stored row by EntryID, rejects a stale SysRowVersion, and may run a creator check
 * when the editor differs from the creator. Modify sends only the fields whose text differs from
 * the stored row, so an edit with no differences never reaches the database.
 */
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when nothing changed, otherwise the rows that Utils.K hands back. CreatedBy
        /// and CreatedOn are never compared, so this method cannot change them.
        /// </summary>
        public static async Task<List<CarriageMode>> Modify(CarriageMode data)
        {
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Edit);
            string tbl = "";
            string rows = "";
            string newValue = "";
            string oldValue = "";
            // Must run before the comparisons, because the row it returns supplies every old
            // value. It throws if the row is missing or its version differs.
            CarriageMode o = await CheckRowVersion(data);
            // The EntryID goes into rows whether or not anything changed, because it is the key
            // the update is aimed at.
            newValue = valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
            rows = rows + OTWB.B(1492638) + newValue;
            newValue = valNull(data.CarriageModeName);
            oldValue = valNull(o.CarriageModeName);
            // Old and new values are compared as the text that valNull produces. A field whose
            // text equals the stored text is left out of tbl entirely.
            if (newValue != oldValue)
            {
                tbl = tbl + OTWB.B(2580452) + newValue;
            }
            newValue = valNull(data.UpdatedBy.ToString(), true);
            oldValue = valNull(o.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                tbl = tbl + OTWB.B(1492412) + newValue;
            }
            newValue = valNull(Utils.ToDateString(data.UpdatedOn));
            oldValue = valNull(Utils.ToDateString(o.UpdatedOn));
            if (newValue != oldValue)
            {
                tbl = tbl + OTWB.B(1492464) + newValue;
            }
            newValue = valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                tbl = tbl + OTWB.B(1492516) + newValue;
            }
            // An empty tbl means no field differs, and the method returns null rather than an
            // empty list, so callers must handle null.
            if (tbl == "")
            {
                return null;
            }
            // Substring(2) and Substring(5) drop the leading characters contributed by the first
            // piece appended to each string before it is passed on.
            SqlDataReader readerLog = await Utils.K(OTWB.B(2580495), tbl.Substring(2), rows.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CarriageMode(readerLog);
        }

        /// <summary>
        /// CheckRowVersion's result is discarded here; the call is kept only so that its exceptions
        /// stop a delete of a stale or forbidden row. The count from Utils.M is returned as is.
        /// </summary>
        public static async Task<int> Delete(CarriageMode data)
        {
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Delete);
            string rows = "";
            string value = "";
            await CheckRowVersion(data);
            value = data.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value))
            {
                value = OTWB.B(1525);
            }
            rows = rows + OTWB.B(1492638) + value;
            int res = await Utils.M(OTWB.B(2580495), rows.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return res;
        }

        /// <summary>
        /// Requires exactly one stored row with a matching SysRowVersion. The creator check that
        /// follows is skipped when UpdatedBy or CreatedBy is missing, or when both are the same
        /// user.
        /// </summary>
        private static async Task<CarriageMode> CheckRowVersion(CarriageMode data)
        {
            List<CarriageMode> list = await CarriageMode(data.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(OTWB.B(1492669));
            }
            CarriageMode current = list[0];
            if (current.SysRowVersion != data.SysRowVersion)
            {
                throw new Exception(OTWB.B(1492740));
            }
            if (data.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != data.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + data.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row returned for the updating user ends the check and allows the
                // change.
                if (config != null && config.Count > 0)
                {
                    return current;
                }
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The final lookup runs only when the first user row is active and not deleted.
                // Otherwise control falls through and the current row is returned without
                // throwing.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(OTWB.B(1492892) + data.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // Throws when the lookup returns no table, no rows, or a first cell equal to
                    // OTWB.B(1534).
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Takes the first page at the default size, with an empty sort.
        /// </summary>
        public static async Task<List<CarriageMode>> CarriageMode()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CarriageMode.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CarriageMode(reader);
        }

        /// <summary>
        /// CheckRowVersion uses this lookup and insists that it returns exactly one row.
        /// </summary>
        public static async Task<List<CarriageMode>> CarriageMode(int @params)
        {
            SqlDataReader reader = await Utils.V(OTWB.B(2580532) + @params.ToString(CultureInfo.InvariantCulture));
            return DTO.CarriageMode(reader);
        }

        public static async Task<List<CarriageMode>> GetByName(string name)
        {
            // For example, a 151-character name throws while a 150-character one passes. The only
            // long name accepted is one whose lowercase form equals OTWB.B(1525).
            if (name.ToLower() != OTWB.B(1525) && name.Length > 150)
            {
                throw new Exception(OTWB.B(2580597));
            }
            SqlDataReader reader = await Utils.V(OTWB.B(2580724) + SingleQuotesExceptNull(name));
            return DTO.CarriageMode(reader);
        }

        public static async Task<List<CarriageMode>> SortData(string sort, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CarriageMode.ALL(sort, page, pageSize));
            return DTO.CarriageMode(reader);
        }

        public static async Task<List<CarriageMode>> FilterData(string sort, string field, int value, int page, int pageSize)
        {
            // The column name is concatenated into the query, so it must pass IsColumnName first.
            // The int value is formatted with the invariant culture.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CarriageMode.ALL(sort, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture));
            return DTO.CarriageMode(reader);
        }

        public static async Task<List<CarriageMode>> SortDataC(string sort, int page, int pageSize, string filter)
        {
            // The filter text is appended verbatim after the paged query, which is why it must
            // pass IsFilterCondition.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CarriageMode.ALL(sort, page, pageSize) + filter);
            return DTO.CarriageMode(reader);
        }
    }
}
