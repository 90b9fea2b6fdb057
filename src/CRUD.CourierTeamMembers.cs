/*
 * Guards and reads courier team member rows. CheckBeforeUpdate loads the stored row by EntryID and
 * throws unless exactly one row comes back with the caller's SysRowVersion. When the updater
 * differs from the creator, it also consults configuration, the creator's user record and a
 * permission query before letting the change through. The read overloads build query text, run it
 * through Utils.V and convert the result with DTO.CourierTeamMembers.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row so that callers can compare fields against it, or throws when the
        /// change must not proceed.
        /// </summary>
        public static async Task<CourierTeamMembers> CheckBeforeUpdate(CourierTeamMembers item)
        {
            var list = await CourierTeamMembers(item.EntryID);
            // No match and several matches both count as failure, so callers never compare against
            // an ambiguous row.
            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            var existing = list[0];
            // A SysRowVersion that differs from the caller's copy is refused with an exception.
            if (!(existing.SysRowVersion == item.SysRowVersion))
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // The extra checks apply only when UpdatedBy and the stored CreatedBy are both set and
            // differ. A creator changing their own row, or a missing UpdatedBy, skips straight to
            // returning existing.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row found for the updater allows the change without the user and
                // permission lookups.
                if (config != null && config.Count > 0)
                {
                    return existing;
                }
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The permission query runs only when the creator's user record is found, active
                // and not deleted; otherwise the change is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table or a first cell equal to B(1534) all count as a
                    // refusal.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return existing;
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers()
        {
            return DTO.CourierTeamMembers(await Utils.V(ErpWeb.Services.Models.CourierTeamMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(int entryId)
        {
            // entryId is appended in invariant form, and CheckBeforeUpdate relies on this overload
            // to fetch the stored row.
            return DTO.CourierTeamMembers(await Utils.V(global::A.OTWB.B(2446787) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(string first, string second, string third)
        {
            int number;
            // Each of the three arguments must equal the B(1525) string after ToLower or parse as
            // an int: "15" passes and "15x" throws. The first failing argument decides which
            // message is thrown.
            if (first.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(first, out number))
            {
                throw new Exception(global::A.OTWB.B(2446910));
            }
            if (second.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(second, out number))
            {
                throw new Exception(global::A.OTWB.B(1539586));
            }
            if (third.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(third, out number))
            {
                throw new Exception(global::A.OTWB.B(1846392));
            }
            // The validated strings are placed between fixed fragments in first, second, third
            // order.
            return DTO.CourierTeamMembers(await Utils.V(global::A.OTWB.B(2446997) + first + global::A.OTWB.B(1540903) + second + global::A.OTWB.B(1846697) + third + global::A.OTWB.B(1508159)));
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(string filter, int pageNumber, int pageSize)
        {
            return DTO.CourierTeamMembers(await Utils.V(ErpWeb.Services.Models.CourierTeamMembers.ALL(filter, pageNumber, pageSize)));
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(string filter, string field, int value, int pageNumber, int pageSize)
        {
            // field becomes part of the query text, so anything IsColumnName rejects stops with an
            // ArgumentException.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.CourierTeamMembers(await Utils.V(ErpWeb.Services.Models.CourierTeamMembers.ALL(filter, pageNumber, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CourierTeamMembers>> CourierTeamMembers(string filter, int pageNumber, int pageSize, string sqlSuffix)
        {
            // sqlSuffix is appended verbatim and must pass IsFilterCondition, or an exception is
            // thrown.
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            return DTO.CourierTeamMembers(await Utils.V(ErpWeb.Services.Models.CourierTeamMembers.ALL(filter, pageNumber, pageSize) + sqlSuffix));
        }
    }
}
