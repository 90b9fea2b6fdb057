/*
 * Updates, deletes and reads ParkingAttendant rows. Update and Delete validate, then call
 * GetCurrent, which reloads the stored row, checks the row count and row version, and runs
 * creator-permission checks when the updater is not the creator. Update compares each field with
 * the stored value and sends only the changed ones to Utils.K, keyed by EntryID. The SQL pieces
 * are taken from A.OTWB.B calls with numeric arguments and joined with the caller's formatted
 * values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null without writing when no field differs from the stored row.
        /// </summary>
        public static async Task<List<ParkingAttendant>> Update(ParkingAttendant attendant)
        {
            await BusinessLogic.ValidateBeforePost(attendant, Utils.CrudAction.Edit);
            string changes = "",
                keys = "",
                newValue = "",
                oldValue = "";
            ParkingAttendant current = await CRUD.GetCurrent(attendant);
            // keys is built from EntryID only and locates the row to change.
            newValue = Utils.valNull(attendant.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys = string.Concat(keys, A.OTWB.B(1492638) + newValue);
            newValue = Utils.valNull(attendant.AttendantFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.AttendantFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way, so equal values give equal text and only real
            // changes reach the update list.
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1695552) + newValue);
            newValue = Utils.valNull(attendant.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.ParkingLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1577842) + newValue);
            newValue = Utils.valNull(Utils.ToDateString(attendant.TimeResumed));
            oldValue = Utils.valNull(Utils.ToDateString(current.TimeResumed));
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1695651) + newValue);
            newValue = Utils.valNull(Utils.ToDateString(attendant.TimeClosed));
            oldValue = Utils.valNull(Utils.ToDateString(current.TimeClosed));
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1695709) + newValue);
            newValue = Utils.valNull(attendant.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1492412) + newValue);
            newValue = Utils.valNull(Utils.ToDateString(attendant.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1492464) + newValue);
            newValue = Utils.valNull(attendant.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes = string.Concat(changes, A.OTWB.B(1492516) + newValue);
            if (changes == "") return null;
            // Substring(2) and Substring(5) drop the leading separator of each fragment before the
            // pieces go to Utils.K with the table text.
            SqlDataReader reader = await Utils.K(A.OTWB.B(1695740), changes.Substring(2), keys.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return DTO.ParkingAttendant(reader);
        }
        /// <summary>
        /// GetCurrent runs first, so a missing, stale or forbidden row throws before Utils.M. The
        /// method returns the count that Utils.M reports.
        /// </summary>
        public static async Task<int> Delete(ParkingAttendant attendant)
        {
            await BusinessLogic.ValidateBeforePost(attendant, Utils.CrudAction.Delete);
            string keys = "",
                id = "";
            ParkingAttendant current = await CRUD.GetCurrent(attendant);
            id = attendant.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = A.OTWB.B(1525);
            keys = string.Concat(keys, A.OTWB.B(1492638) + id);
            int affected = await Utils.M(A.OTWB.B(1695740), keys.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
            return affected;
        }
        /// <summary>
        /// Returns the stored row after requiring exactly one match for EntryID and an equal
        /// SysRowVersion; failures throw with A.OTWB.B texts.
        /// </summary>
        public static async Task<ParkingAttendant> GetCurrent(ParkingAttendant attendant)
        {
            List<ParkingAttendant> rows = await CRUD.ParkingAttendant(attendant.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception(A.OTWB.B(1492669));
            ParkingAttendant current = rows[0];
            if (current.SysRowVersion != attendant.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
            // The permission path runs only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (attendant.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != attendant.UpdatedBy.Value)
            {
                // Any Config row returned for the updater ends the checks with the stored row.
                List<Config> configs = await DTO.Config(A.OTWB.B(14533) + attendant.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return current;
                // Missing session values fall back to the text of A.OTWB.B(1525).
                List<UserData> users = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                // Only an active, undeleted first user row leads on to the table check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table =
                        await Utils.GetDTAsync(A.OTWB.B(1492892) + attendant.UpdatedBy.Value.ToString() +
                                               A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + A.OTWB.B(1492969),
                            false, "", "");
                    // A null table, no rows, or a first cell equal to A.OTWB.B(1534) blocks the
                    // edit.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == A.OTWB.B(1534))
                    {
                        throw new Exception(A.OTWB.B(1492988));
                    }

                    table = null;
                }

                configs = null;
                users = null;
            }

            return current;
        }
        public static async Task<List<ParkingAttendant>> ParkingAttendant() { return DTO.ParkingAttendant(await Utils.V(ErpWeb.Services.Models.ParkingAttendant.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        public static async Task<List<ParkingAttendant>> ParkingAttendant(int entryId) { return DTO.ParkingAttendant(await Utils.V(A.OTWB.B(1695785) + entryId.ToString(CultureInfo.InvariantCulture))); }
        /// <summary>
        /// Each key either equals the A.OTWB.B(1525) text in any case or must parse, as Int32 for
        /// the first two and DateTime for the third. A parse failure throws before any query. The
        /// parsed results are discarded and the raw text is concatenated.
        /// </summary>
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string firstKey, string secondKey, string dateValue)
        {
            Int32 parsedNumber;
            DateTime parsedDate;
            if (firstKey.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(firstKey, out parsedNumber)) throw new Exception(A.OTWB.B(1695904));
            if (secondKey.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(secondKey, out parsedNumber)) throw new Exception(A.OTWB.B(1579639));
            // DateTime.TryParse reads dateValue with the current culture's format.
            if (dateValue.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(dateValue, out parsedDate)) throw new Exception(A.OTWB.B(1695987));
            SqlDataReader reader = await Utils.V(A.OTWB.B(1696082) +
                                            firstKey + A.OTWB.B(1577752) + secondKey + A.OTWB.B(1695585) + dateValue);
            return DTO.ParkingAttendant(reader);
        }
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string filter, int pageNumber, int pageSize) { return DTO.ParkingAttendant(await Utils.V(ErpWeb.Services.Models.ParkingAttendant.ALL(filter, pageNumber, pageSize))); }
        /// <summary>
        /// The throw expression sits inside the ternary, so an invalid extraClause throws while the
        /// argument is built, before Utils.V runs.
        /// </summary>
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string filter, int pageNumber, int pageSize, string extraClause) { return DTO.ParkingAttendant(await Utils.V(ErpWeb.Services.Models.ParkingAttendant.ALL(filter, pageNumber, pageSize) + (IsFilterCondition(extraClause) ? extraClause : throw new Exception("Invalid filter")))); }
        public static async Task<List<ParkingAttendant>> ParkingAttendant(string filter, string field, int value, int pageNumber, int pageSize)
        {
            // field must pass IsColumnName before it is concatenated with the value.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.ParkingAttendant(
                await Utils.V(ErpWeb.Services.Models.ParkingAttendant.ALL(filter, pageNumber, pageSize)
                              + A.OTWB.B(1493668) + field + A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
