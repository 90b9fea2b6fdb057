/*
 * Reads, edits and deletes group-member records, turning each query text built here into a list
 * through DTO.GroupMembers. The read overloads either take the paged text from
 * Models.GroupMembers.ALL and append a caller filter, or join three checked keys with O.B
 * fragments. Edit and delete both run BusinessLogic.ValidateBeforePost first and then
 * GroupMembersConcurrencyCheck. That check reloads the row by EntryID, compares SysRowVersion and,
 * when the editor is not the creator, runs further permission lookups. Edit sends only the columns
 * whose formatted value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using O = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Passes an empty search text with the default page number and size from Utils, so only
        /// the first default-sized page comes back, not every row.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembers()
        {
            return DTO.GroupMembers(await Utils.V(Models.GroupMembers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Each of the three values must either equal the O.B(1525) token, compared in lower case,
        /// or parse as its type; a failure throws before any text is built. The checked strings,
        /// not the parsed values, are joined into the text, so "42" goes in unchanged.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembers(string UserGroupFk, string UserDataFk, string DateChanged)
        {
            if (UserGroupFk.ToLower() != O.B(1525))
                if (!int.TryParse(UserGroupFk, out int UserGroupFk_Test))
                    throw new Exception(O.B(2681283));
            if (UserDataFk.ToLower() != O.B(1525))
                if (!int.TryParse(UserDataFk, out int UserDataFk_Test))
                    throw new Exception(O.B(1560327));
            if (DateChanged.ToLower() != O.B(1525))
                if (!DateTime.TryParse(DateChanged, out DateTime DateChanged_Test))
                    throw new Exception(O.B(2681366));
            return DTO.GroupMembers(await Utils.V(O.B(2681451) + UserGroupFk + O.B(1559877) + UserDataFk + O.B(1845677) + DateChanged));
        }

        /// <summary>
        /// SearchWords is the first argument ALL receives, followed by pageIndex and pageSize
        /// unchanged.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembersQuickSearch(string SearchWords, int pageIndex, int pageSize)
        {
            return DTO.GroupMembers(await Utils.V(Models.GroupMembers.ALL(SearchWords, pageIndex, pageSize)));
        }

        /// <summary>
        /// fieldName must pass IsColumnName before it is spliced between two O.B fragments;
        /// fieldValue is written with the invariant culture, so 1234 becomes "1234" with no group
        /// separator.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembersAdvancedSearch(string strWords, string fieldName, int fieldValue, int pageIndex, int pageSize)
        {
            if (!IsColumnName(fieldName))
                throw new ArgumentException("Invalid field name.", nameof(fieldName));
            return DTO.GroupMembers(await Utils.V(Models.GroupMembers.ALL(strWords, pageIndex, pageSize) + O.B(1493668) + fieldName + O.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// strWhere is appended verbatim after the ALL text once IsFilterCondition accepts it; any
        /// other value throws before Utils.V is reached.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembersCustomSearch(string strWords, int pageIndex, int pageSize, string strWhere)
        {
            if (!IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            return DTO.GroupMembers(await Utils.V(Models.GroupMembers.ALL(strWords, pageIndex, pageSize) + strWhere));
        }

        /// <summary>
        /// Validation runs before the concurrency check, so a model failing ValidateBeforePost
        /// never triggers the reload. sql gathers the key condition and tempSql gathers one
        /// fragment per changed column.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembers(GroupMembers grouMembers)
        {
            await BusinessLogic.ValidateBeforePost(grouMembers, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string tempSql = "", sql = "", temp1 = "", temp2 = "";
            // Throws if the row is gone or its SysRowVersion differs; the returned row is the
            // baseline every column below is compared against.
            var oldGroupMembers = await GroupMembersConcurrencyCheck(grouMembers);
            temp1 = valNull(grouMembers.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql += O.B(1492638) + temp1;
            temp1 = valNull(grouMembers.UserGroupFK.ToString(CultureInfo.InvariantCulture), true);
            temp2 = valNull(oldGroupMembers.UserGroupFK.ToString(CultureInfo.InvariantCulture), true);
            // Columns are compared as formatted strings: UserGroupFK 5 in the model and 5 in the
            // stored row give equal text, so no fragment is added.
            if (temp1 != temp2) tempSql += O.B(1827855) + temp1;
            temp1 = valNull(grouMembers.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            temp2 = valNull(oldGroupMembers.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            if (temp1 != temp2) tempSql += O.B(1559939) + temp1;
            // Both dates pass through ToDateString before valNull, so the two sides are compared
            // in the same text form.
            temp1 = valNull(ToDateString(grouMembers.DateJoined));
            temp2 = valNull(ToDateString(oldGroupMembers.DateJoined));
            if (temp1 != temp2) tempSql += O.B(1845739) + temp1;
            temp1 = valNull(ToDateString(grouMembers.DateLeft));
            temp2 = valNull(ToDateString(oldGroupMembers.DateLeft));
            if (temp1 != temp2) tempSql += O.B(1845791) + temp1;
            temp1 = valNull(grouMembers.Notes);
            temp2 = valNull(oldGroupMembers.Notes);
            if (temp1 != temp2) tempSql += O.B(1493964) + temp1;
            temp1 = valNull(grouMembers.UpdatedBy.ToString(), true);
            temp2 = valNull(oldGroupMembers.UpdatedBy.ToString(), true);
            if (temp1 != temp2) tempSql += O.B(1492412) + temp1;
            temp1 = valNull(ToDateString(grouMembers.UpdatedOn));
            temp2 = valNull(ToDateString(oldGroupMembers.UpdatedOn));
            if (temp1 != temp2) tempSql += O.B(1492464) + temp1;
            temp1 = valNull(grouMembers.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            temp2 = valNull(oldGroupMembers.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp1 != temp2) tempSql += O.B(1492516) + temp1;
            // When no column changed, nothing is sent and null is returned instead of a list, so
            // callers must handle a null result.
            if (tempSql == "") return null;
            // Substring(2) cuts the first two characters of the update text and Substring(5) the
            // first five of the key condition, after which the Replace runs on the condition
            // before Utils.K receives it.
            SqlDataReader respondReader = await Utils.K(O.B(2681135), tempSql.Substring(2), sql.Substring(5).Replace(O.B(1492606), O.B(1492621)));
            return DTO.GroupMembers(respondReader);
        }

        /// <summary>
        /// Reuses the concurrency check, so a stale SysRowVersion or a denied permission throws
        /// before Utils.M is called; the loaded row itself is not used afterwards.
        /// </summary>
        public static async Task<int> GroupMembersDelete(GroupMembers grouMembers)
        {
            await BusinessLogic.ValidateBeforePost(grouMembers, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string tempSql = "", temp1 = "";
            var oldGroupMembers = await GroupMembersConcurrencyCheck(grouMembers);
            temp1 = grouMembers.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(temp1)) temp1 = O.B(1525);
            tempSql += O.B(1492638) + temp1;
            // Uses the same O.B(2681135) table text as the edit path, with the key condition
            // trimmed and replaced in the same way.
            return await Utils.M(O.B(2681135), tempSql.Substring(5).Replace(O.B(1492606), O.B(1492621)));
        }

        /// <summary>
        /// Requires exactly one stored row with the given EntryID and a matching SysRowVersion.
        /// When UpdatedBy and the stored CreatedBy are both set and differ, any Config row for
        /// UpdatedBy lets the change through. Otherwise, if the creator lookup finds an active,
        /// non-deleted user, a further query must return a first cell other than O.B(1534) or the
        /// call throws.
        /// </summary>
        public static async Task<GroupMembers> GroupMembersConcurrencyCheck(GroupMembers grouMembers)
        {
            var currentList = await CRUD.GroupMembers(grouMembers.EntryID);
            if (currentList == null || currentList.Count != 1) throw new Exception(O.B(1492669));
            var current = currentList[0];
            if (current.SysRowVersion != grouMembers.SysRowVersion) throw new Exception(O.B(1492740));
            if (grouMembers.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != grouMembers.UpdatedBy.Value)
            {
                var configs = await DTO.Config(O.B(14533) + grouMembers.UpdatedBy.Value.ToString() + O.B(14705));
                if (configs != null && configs.Count > 0) return current;
                // The lookup text carries the session's user id and session id, each defaulting to
                // O.B(1525) when absent, then the creator's id and two literal 1 values.
                var creators = await DTO.UserData(O.B(393123) + GetSessionValue(Sessions.UserEntryID, O.B(1525)) + O.B(16392) + GetSessionValue(Sessions.SessionID, O.B(1525)) + O.B(393186) + current.CreatedBy.Value.ToString() + O.B(16452) + 1.ToString() + O.B(16477) + 1.ToString());
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable permission = await GetDTAsync(O.B(1492892) + grouMembers.UpdatedBy.Value.ToString() + O.B(2226) + current.CreatedBy.Value.ToString() + O.B(1492969), false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == O.B(1534))
                        throw new Exception(O.B(1492988));
                }
            }
            // Reached when the editor is the creator, either id is missing, the creator lookup
            // found no active user, or the permission query passed.
            return current;
        }

        /// <summary>
        /// Returns a list rather than one row; GroupMembersConcurrencyCheck treats any count other
        /// than one as a missing record.
        /// </summary>
        public static async Task<List<GroupMembers>> GroupMembers(int EntryID)
        {
            return DTO.GroupMembers(await Utils.V(O.B(2681172) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
