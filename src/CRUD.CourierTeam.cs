/*
 * Reads courier teams and creates, updates and deletes courier team member rows. It assembles
 * query text from strings returned by global::A.OTWB.B and from the record's values. Each read
 * method builds one string, passes it to MyCode.Utils.V and converts the result with
 * DTO.CourierTeam. Each member write starts with BusinessLogic.ValidateBeforePost for its action.
 * Update and delete then call CheckBeforeUpdate, which throws when the stored row is missing, has
 * a different SysRowVersion or fails the permission check. Writes go to Utils.I, Utils.K and
 * Utils.M, each with the table name from B(2446738).
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with MyCode.Utils' default page number and page size.
        /// </summary>
        public static async Task<List<CourierTeam>> GetCourierTeams()
        {
            return DTO.CourierTeam(await MyCode.Utils.V(Models.CourierTeam.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<CourierTeam>> GetCourierTeam(int id)
        {
            // The id is appended to a fixed prefix in invariant-culture form, so its text does not
            // depend on the current culture.
            return DTO.CourierTeam(await MyCode.Utils.V(global::A.OTWB.B(2446216) + ((id)).ToString(global::System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CourierTeam>> GetCourierTeam(string value)
        {
            // A value longer than 550 characters throws, unless its lower-cased form equals the
            // string from B(1525). A null value throws NullReferenceException from ToLower.
            if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 550) throw new Exception(global::A.OTWB.B(2446325));
            // The value passes through SingleQuotesExceptNull before it is appended to the fixed
            // prefix.
            return DTO.CourierTeam(await MyCode.Utils.V(global::A.OTWB.B(2446436) + MyCode.Utils.SingleQuotesExceptNull(value)));
        }

        public static async Task<List<CourierTeam>> GetCourierTeams(string filter, int page, int pageSize)
        {
            // filter, page and pageSize are handed to CourierTeam.ALL without checks.
            return DTO.CourierTeam(await MyCode.Utils.V(Models.CourierTeam.ALL(filter, page, pageSize)));
        }

        public static async Task<List<CourierTeam>> GetCourierTeams(string filter, string column, int value, int page, int pageSize)
        {
            // column becomes part of the query text, so any name IsColumnName rejects stops with
            // an ArgumentException that names the parameter.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            // The appended condition is B(1493668), the column name, B(1493675) and the
            // invariant-formatted value, in that order.
            return DTO.CourierTeam(await MyCode.Utils.V(Models.CourierTeam.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + column + global::A.OTWB.B(1493675) + value.ToString(global::System.Globalization.CultureInfo.InvariantCulture)));
        }

        public static async Task<List<CourierTeam>> GetCourierTeams(string filter, int page, int pageSize, string suffix)
        {
            // suffix is appended verbatim after the ALL query and is refused unless
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.CourierTeam(await MyCode.Utils.V(Models.CourierTeam.ALL(filter, page, pageSize) + suffix));
        }

        public static async Task<List<CourierTeamMembers>> CreateCourierTeamMembers(CourierTeamMembers item)
        {
            // Create validation runs before any text is assembled, so a rejected item never
            // reaches the insert.
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
            // Four strings grow together, one entry per column. columns lists the names, values
            // the matching values and updates name-value assignments. where is built only from
            // CourierTeamFK, CourierCustomerFK and ChatUserFK.
            string columns = "";
            string where = "";
            string values = "";
            string updates = "";
            // The same formatted value string feeds all accumulators for a column, so where,
            // values and updates cannot disagree about it.
            string value = MyCode.Utils.valNull(item.CourierTeamFK.ToString(global::System.Globalization.CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(2446547) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1535366);
            updates = updates + global::A.OTWB.B(1535397) + value;
            value = MyCode.Utils.valNull(((item.CourierCustomerFK).ToString()), true);
            where = where + global::A.OTWB.B(1524344) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1524395);
            updates = updates + global::A.OTWB.B(1524434) + value;
            value = MyCode.Utils.valNull(((item.ChatUserFK).ToString()), true);
            where = where + global::A.OTWB.B(1508168) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1508205);
            updates = updates + global::A.OTWB.B(1508230) + value;
            // From CreatedBy onward nothing is added to where, so the condition matches on the
            // three foreign keys alone.
            value = MyCode.Utils.valNull(((item.CreatedBy).ToString()), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates = updates + global::A.OTWB.B(1492308) + value;
            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString((item.CreatedOn)));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates = updates + global::A.OTWB.B(1492360) + value;
            // Here and in the next two columns, value is a fixed string from B(1525) or B(1534)
            // rather than anything taken from item.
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
            // SendEarlyNotice and SendLateNotice are formatted with the invariant culture before
            // valNull, just as the integer foreign keys are.
            value = MyCode.Utils.valNull(((item.SendEarlyNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2446590);
            updates = updates + global::A.OTWB.B(2446625) + value;
            value = MyCode.Utils.valNull(((item.SendLateNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2446666);
            updates = updates + global::A.OTWB.B(2446699) + value;
            // Substring(2) trims the first two characters of columns, values and updates, and
            // Substring(5) trims the first five of where. Every B(1492606) in where is then
            // replaced with B(1492621) before MyCode.Utils.I is called.
            return DTO.CourierTeamMembers(await MyCode.Utils.I(global::A.OTWB.B(2446738), columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<List<CourierTeamMembers>> UpdateCourierTeamMembers(CourierTeamMembers item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
            string updates = "";
            string where = "";
            // CheckBeforeUpdate throws before any change is built if the row cannot be found, its
            // SysRowVersion differs from item's, or the permission check fails. Otherwise it
            // returns the stored row that each field is compared against.
            CourierTeamMembers existing = await CheckBeforeUpdate(item);
            // EntryID supplies the row condition and is never compared or written.
            string newValue = MyCode.Utils.valNull(((item.EntryID).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            where = where + global::A.OTWB.B(1492638) + newValue;
            newValue = MyCode.Utils.valNull(((item.CourierTeamFK).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            string oldValue = MyCode.Utils.valNull(((existing.CourierTeamFK).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            // Each column is appended only when its new formatted value differs from the stored
            // one. If only SendLateNotice changed, updates holds just B(2446699) plus the new
            // value. CreatedBy and CreatedOn are never compared, so an update leaves them as
            // stored.
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1535397) + newValue;
            newValue = MyCode.Utils.valNull(((item.CourierCustomerFK).ToString()), true);
            oldValue = MyCode.Utils.valNull(((existing.CourierCustomerFK).ToString()), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1524434) + newValue;
            newValue = MyCode.Utils.valNull(((item.ChatUserFK).ToString()), true);
            oldValue = MyCode.Utils.valNull(((existing.ChatUserFK).ToString()), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1508230) + newValue;
            newValue = MyCode.Utils.valNull(((item.UpdatedBy).ToString()), true);
            oldValue = MyCode.Utils.valNull(((existing.UpdatedBy).ToString()), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492412) + newValue;
            newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString((item.UpdatedOn)));
            oldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString((existing.UpdatedOn)));
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492464) + newValue;
            newValue = MyCode.Utils.valNull(((item.IsDeleted).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            oldValue = MyCode.Utils.valNull(((existing.IsDeleted).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(1492516) + newValue;
            newValue = MyCode.Utils.valNull(((item.SendEarlyNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            oldValue = MyCode.Utils.valNull(((existing.SendEarlyNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2446625) + newValue;
            newValue = MyCode.Utils.valNull(((item.SendLateNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            oldValue = MyCode.Utils.valNull(((existing.SendLateNotice).ToString(global::System.Globalization.CultureInfo.InvariantCulture)), true);
            if (newValue != oldValue) updates = updates + global::A.OTWB.B(2446699) + newValue;
            // With no differences the method sends nothing and returns null.
            if (updates == "") return default(List<CourierTeamMembers>);
            // The same trims and replacement as in CreateCourierTeamMembers are applied before
            // MyCode.Utils.K receives the table name, the changes and the condition.
            return DTO.CourierTeamMembers(await MyCode.Utils.K(global::A.OTWB.B(2446738), updates.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        public static async Task<int> DeleteCourierTeamMembers(CourierTeamMembers item)
        {
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
            string where = "";
            string key = "";
            // Called for its checks, which throw before deletion when the row is missing, its
            // SysRowVersion differs or the permission check fails.
            CourierTeamMembers existing = await CheckBeforeUpdate(item);
            key = ((item.EntryID).ToString(global::System.Globalization.CultureInfo.InvariantCulture));
            if (string.IsNullOrEmpty(key)) key = global::A.OTWB.B(1525);
            where = where + global::A.OTWB.B(1492638) + key;
            // The int from MyCode.Utils.M is returned unchanged.
            return await MyCode.Utils.M(global::A.OTWB.B(2446738), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
    }
}
