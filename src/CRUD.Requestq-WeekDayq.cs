/*
 * Reads, edits and deletes Requestq rows and edits WeekDayq rows; reads are composed from the
 * Models query builders and turned into lists by DTO. Requestq edits and deletes both go through
 * RequestqCheck, which reloads the row with a parameterised query, enforces the SysRowVersion
 * match and applies the creator/updater account checks. Both update methods compare each field of
 * the incoming object with the stored one and send only the differences, returning null when there
 * are none. WeekDayqUpdate skips those checks and rereads the row after its call, returning that
 * fresh read.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fixed first page of 25 rows with an empty search.
        /// </summary>
        public static async Task<List<Requestq>> RequestqList()                                                                        => DTO.Requestq(await V(Models.Requestq.ALL("", 1, 25                )));
        public static async Task<List<Requestq>> RequestqByKey(int entryID)                                                            => DTO.Requestq(await V(Models.Requestq.GetByKey(entryID             )));
        public static async Task<List<Requestq>> RequestqFind(string key, string fromDate, string toDate)
        {
            // key, fromDate and toDate must each be the text "null" in any letter case or parse,
            // as an int or as a DateTime in the current culture; otherwise the matching exception
            // is thrown before any query.
            if (key.ToLower() != "null" && !int.TryParse(key, out int number)) throw new Exception("Invalid key value!");
            if (fromDate.ToLower() != "null" && !DateTime.TryParse(fromDate, out DateTime date)) throw new Exception("Invalid start date!");
            if (toDate.ToLower() != "null" && !DateTime.TryParse(toDate, out date)) throw new Exception("Invalid end date!");
            // The key is passed to ALL as its search text, with page 0 and page size 1.
            return DTO.Requestq(await V(Models.Requestq.ALL(key, 0, 1).W(fromDate, toDate).W(null)));
        }
        public static async Task<List<Requestq>> RequestqPage(string searchText, int pageNumber, int pageSize)                         => DTO.Requestq(await V(Models.Requestq.ALL(searchText, pageNumber, pageSize)));
        public static async Task<List<Requestq>> RequestqPageFiltered(string searchText, string filterColumn, int filterValue, int pageNumber, int pageSize) => DTO.Requestq(await V(Models.Requestq.ALL(searchText, pageNumber, pageSize).F(filterColumn, filterValue)));
        /// <summary>
        /// The throw expression sits inside the argument, so an invalid condition throws while the
        /// SQL is still being built and no query is run.
        /// </summary>
        public static async Task<List<Requestq>> RequestqPageWhere(string searchText, int pageNumber, int pageSize, string condition)   => DTO.Requestq(await V(Models.Requestq.ALL(searchText, pageNumber, pageSize) + (IsFilterCondition(condition) ? condition : throw new Exception("Invalid filter"))));
        public static async Task<List<Requestq>> RequestqUpdate(Requestq requestq)
        {
            // Validation happens first; RequestqCheck then supplies the stored row and throws on a
            // missing record, a version mismatch or a disabled account.
            await BusinessLogic.ValidateBeforePost(requestq, Utils.CrudAction.Edit);
            string changes = "", keys = "", newValue = "", oldValue = "";
            var original = await RequestqCheck(requestq);
            newValue = valNull(requestq.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // keys and changes are built from NL-prefixed entries; before the call their leading
            // characters are trimmed with Substring(5) and Substring(2), and each carriage return
            // in keys is replaced by a NUL followed by a line feed.
            keys += NL + "     [EntryID]:" + newValue;
            newValue = valNull(requestq.WeekDayqFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(original.WeekDayqFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as valNull text and only differing values are appended, so an
            // unchanged WeekDayqFK adds nothing.
            if (newValue != oldValue) changes += NL + "[WeekDayqFK]:" + newValue;
            newValue = valNull(requestq.StartTime.ToDateString());
            oldValue = valNull(original.StartTime.ToDateString());
            if (newValue != oldValue) changes += NL + "[StartTime]:" + newValue;
            newValue = valNull(requestq.EndTime.ToDateString());
            oldValue = valNull(original.EndTime.ToDateString());
            if (newValue != oldValue) changes += NL + "[EndTime]:" + newValue;
            newValue = valNull(requestq.UpdatedBy.ToString(), true);
            oldValue = valNull(original.UpdatedBy.ToString(), true);
            if (newValue != oldValue) changes += NL + "[UpdatedBy]:" + newValue;
            newValue = valNull(requestq.UpdatedOn.ToDateString());
            oldValue = valNull(original.UpdatedOn.ToDateString());
            if (newValue != oldValue) changes += NL + "[UpdatedOn]:" + newValue;
            newValue = valNull(requestq.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) changes += NL + "[IsDeleted]:" + newValue;
            // If nothing changed, null is returned and no further call is made.
            if (changes == "") return null;
            return DTO.Requestq(await K("ErpWeb", changes.Substring(2), keys.Substring(5).Replace("\r", "\0\n")));
        }
        public static async Task<Requestq> RequestqCheck(Requestq requestq)
        {
            // Loads through Requestq(int), and exactly one row must come back.
            var found = await Requestq(requestq.EntryID);
            if (found == null || found.Count != 1) throw new Exception("Original record not found!");
            var original = found[0];
            // A differing SysRowVersion means the stored row changed after the caller read it.
            if (original.SysRowVersion != requestq.SysRowVersion) throw new Exception("Mismatched [Requestq.SysRowVersion]");
            // The account checks run only when the updater and the creator are both set and
            // differ.
            if (requestq.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != requestq.UpdatedBy.Value)
            {
                // A Config row whose EntryID is the updater and whose UserEntryID is null lets the
                // check pass without the user lookups.
                var config = await DTO.Config("SELECT [ConfigName], [ConfigValue] FROM Config WHERE EntryID = " + requestq.UpdatedBy.Value.ToString() + " AND UserEntryID IS NULL");
                if (config == null || config.Count == 0)
                {
                    // The creator is looked up against the session's user id and quoted session
                    // id, both defaulting to the text "null".
                    var users = await DTO.UserData("SELECT LogedOnUserEntryID, [UserLogin], [UserName], IsActive, IsDeleted FROM vw_UserDetail WHERE LogedOnUserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null")) + " AND UserEntryID = " + original.CreatedBy.Value.ToString() + " AND OptionID = " + 1.ToString() + " AND APIKeyValueID = " + 1.ToString());
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // For an active, undeleted creator, the updater needs an AspNetUser Config
                        // value for website '*' or for the creator's MasterUser name; no table, no
                        // row, or a value of "-" throws.
                        var table = await GetDTAsync("SELECT [ConfigValue] FROM Config WHERE ConfigName = 'AspNetUser' and UserEntryID = " + requestq.UpdatedBy.Value.ToString() + " and (WebsiteName = '*' or WebsiteName = (SELECT UserName FROM MasterUser WHERE EntryID = " + original.CreatedBy.Value.ToString() + "))", false, "", "");
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "-") throw new Exception("Record not saved because account is disabled!");
                    }
                }
            }
            return original;
        }
        public async static Task<List<WeekDayq>> WeekDayqUpdate(WeekDayq weekDayq)
        {
            await BusinessLogic.ValidateBeforePost(weekDayq, Utils.CrudAction.Edit);
            string changes = "", keys = "", oldValue, newValue;
            // No version or ownership check is made here, and indexing [0] throws if the lookup
            // returns no rows.
            var original = (await WeekDayq(weekDayq.EntryID))[0];
            newValue = valNull(weekDayq.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keys += NL + "     [EntryID]:" + newValue;
            // The stored value is rendered first here, but the comparison and the appended text
            // work the same way as in RequestqUpdate.
            oldValue = valNull(original.WeekNumberqFK.ToString(), true);
            newValue = valNull(weekDayq.WeekNumberqFK.ToString(), true);
            if (oldValue != newValue) changes += NL + "[WeekNumberqFK]:" + newValue;
            oldValue = valNull(original.DayID.ToString(), true);
            newValue = valNull(weekDayq.DayID.ToString(), true);
            if (oldValue != newValue) changes += NL + "[DayID]:" + newValue;
            oldValue = valNull(original.SessionsPerDay.ToString(), true);
            newValue = valNull(weekDayq.SessionsPerDay.ToString(), true);
            if (oldValue != newValue) changes += NL + "[SessionsPerDay]:" + newValue;
            oldValue = valNull(original.DayName.ToString(), true);
            newValue = valNull(weekDayq.DayName.ToString(), true);
            if (oldValue != newValue) changes += NL + "[DayName]:" + newValue;
            oldValue = valNull(original.UpdatedBy.ToString(), true);
            newValue = valNull(weekDayq.UpdatedBy.ToString(), true);
            if (oldValue != newValue) changes += NL + "[UpdatedBy]:" + newValue;
            oldValue = valNull(original.UpdatedOn.ToDateString());
            newValue = valNull(weekDayq.UpdatedOn.ToDateString());
            if (oldValue != newValue) changes += NL + "[UpdatedOn]:" + newValue;
            oldValue = valNull(original.IsDeleted.ToString(), true);
            newValue = valNull(weekDayq.IsDeleted.ToString(), true);
            if (oldValue != newValue) changes += NL + "[IsDeleted]:" + newValue;
            if (changes == "") return null;
            // UpdatedBy and UpdatedOn are set only after the change list is complete, so these
            // values change the caller's object but are not part of the text sent below.
            weekDayq.UpdatedBy = ErpWeb.Services.MyCode.Utils.Context.UserEntryID;
            weekDayq.UpdatedOn = DateTime.Now;
            changes = changes.Substring(2);
            // The key text is trimmed by 7 characters here, rather than the 5 used for Requestq.
            keys = keys.Substring(7).Replace("\r", "\0\n");
            // The result of this call is discarded, and the returned list comes from a fresh read.
            await K("ErpWeb", changes, keys);
            // Rereads the row by key, with the ByParentFK clause for its WeekNumberqFK appended.
            return DTO.WeekDayq(await V(Models.WeekDayq.GetByKey(weekDayq.EntryID) + Models.WeekDayq.ByParentFK(weekDayq.WeekNumberqFK)));
        }
        public static async Task<int> RequestqDelete(Requestq requestq)
        {
            await BusinessLogic.ValidateBeforePost(requestq, Utils.CrudAction.Delete);
            string keys = "", value = "";
            // Called only for its checks; the stored row it returns is not used.
            await RequestqCheck(requestq);
            value = requestq.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(value)) value = "null";
            keys += NL + "     [EntryID]:" + value;
            // The int from the final call is returned to the caller.
            return await M("ErpWeb", keys.Substring(5).Replace("\r", "\0\n"));
        }

        public static async Task<List<Requestq>> Requestq(int EntryID)
        {
            // EntryID is passed as the @EntryID SqlParameter rather than being concatenated into
            // the SQL text.
            return DTO.Requestq(await Utils.V("SELECT * FROM [dbo].[tbRequestq] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
