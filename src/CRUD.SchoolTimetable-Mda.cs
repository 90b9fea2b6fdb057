/*
 * Reads school timetable rows and inserts or updates Mda rows by building query text and passing
 * it to Utils helpers, whose readers the DTO methods turn into typed lists. Every read overload
 * builds one query string, runs it with Utils.V and maps the reader with DTO.SchoolTimetable; some
 * overloads first check their arguments with IsColumnName, IsFilterCondition or int and DateTime
 * parsing. GetExistingSchoolTimetable reloads a row by EntryID and rejects a stale SysRowVersion.
 * When the updater is not the creator, it also runs config, user and rights lookups before
 * returning the row. CreateMda and UpdateMda both begin with BusinessLogic.ValidateBeforePost.
 * CreateMda passes column, value, pair and filter strings to Utils.I, while UpdateMda sends only
 * the changed fields to Utils.K.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored copy of item, found through the SchoolTimetable(int) overload. It
        /// throws when that lookup gives null or any count other than exactly one, or when
        /// SysRowVersion differs from the caller's, so an edit based on an outdated copy stops
        /// here.
        /// </summary>
        public async static System.Threading.Tasks.Task<SchoolTimetable> GetExistingSchoolTimetable(SchoolTimetable item)
        {
            List<SchoolTimetable> existing;
            SchoolTimetable current;
            List<Config> config;
            List<UserData> users;

            var query = CRUD.SchoolTimetable(item.EntryID);

            existing = await query;
            if (existing == null || existing.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            current = existing[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both UpdatedBy and CreatedBy have values and they
            // differ; a self-edit, or a missing id on either side, returns current straight away.
            if ((item.UpdatedBy != null && current.CreatedBy != null) && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                config = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty Config result for the updater returns current at once, so the user
                // and rights queries below are skipped.
                if (config != null && config.Count > 0) return current;

                // The user lookup combines the session's user id and session id with the creator's
                // id; each session value falls back to the same B(1525) string when absent.
                users = await DTO.UserData(
                    global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The rights query runs only when the first user row is active and not deleted;
                // any other result falls through and current is returned without a rights check.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var rights = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() +
                       global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // The edit is refused when the rights table is null or empty, or when its
                    // first cell's text equals the B(1534) string.
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetables()
        {
            // Uses the B(1525) filter with page 1 and page size 25, so the parameterless call
            // returns at most the first 25 rows that ALL yields.
            return DTO.SchoolTimetable(await Utils.V(ErpWeb.Services.Models.SchoolTimetable.ALL(global::A.OTWB.B(1525), 1, 25)));
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetable(int entryId)
        {
            // The id is formatted with the invariant culture so its digits do not depend on the
            // thread's culture.
            return DTO.SchoolTimetable(await Utils.V(global::A.OTWB.B(2306823) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument may equal the B(1525) string, compared in lower case, to skip its check;
        /// otherwise entryId must parse as an int and date as a DateTime, or an exception is
        /// thrown. The original strings, not the parsed values, are put into the query.
        /// </summary>
        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetables(string entryId, string date)
        {
            int parsedId;
            DateTime parsedDate;
            // A null entryId or date throws NullReferenceException from ToLower before any query
            // runs.
            if (entryId.ToLower() != global::A.OTWB.B(1525))
            {
                if (!int.TryParse(entryId, out parsedId))
                {
                    throw new Exception(global::A.OTWB.B(1703948));
                }
            }
            if (date.ToLower() != global::A.OTWB.B(1525))
            {
                if (!DateTime.TryParse(date, out parsedDate))
                {
                    throw new Exception(global::A.OTWB.B(1513186));
                }
            }
            return DTO.SchoolTimetable(await Utils.V(global::A.OTWB.B(2306940) + entryId + global::A.OTWB.B(1512789) + date));
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetables(string filter, int page, int pageSize)
        {
            return DTO.SchoolTimetable(await Utils.V(ErpWeb.Services.Models.SchoolTimetable.ALL(filter, page, pageSize)));
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetables(string filter, string field, int value, int page, int pageSize)
        {
            // field must pass IsColumnName before it is joined into the query, and value is
            // formatted with the invariant culture.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.SchoolTimetable(await Utils.V(ErpWeb.Services.Models.SchoolTimetable.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetables(string filter, int page, int pageSize, string condition)
        {
            // condition must pass IsFilterCondition and is then appended directly after the ALL
            // text.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.SchoolTimetable(await Utils.V(ErpWeb.Services.Models.SchoolTimetable.ALL(filter, page, pageSize) + condition));
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<Mda>> CreateMda(Mda item)
        {
            // Validation runs before any string is built, so a rejected item never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);

            var columns = global::A.OTWB.B(1525);
            var filter = global::A.OTWB.B(1525); var value = global::A.OTWB.B(1525);
            var values = global::A.OTWB.B(1525); var pairs = global::A.OTWB.B(1525);

            // Each field step adds the same value to values, the column name to columns and a
            // name-value piece to pairs. Only MdaName also goes into filter, so it alone forms the
            // match text given to Utils.I.
            value = MyCode.Utils.valNull(item.MdaName);
            filter = filter + global::A.OTWB.B(2248083) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2248114);
            pairs = pairs + global::A.OTWB.B(2248133) + value;

            value = MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            pairs = pairs + global::A.OTWB.B(1492308) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            pairs = pairs + global::A.OTWB.B(1492360) + value;

            // The last three fields take fixed strings instead of properties of item, so whatever
            // the caller set in those properties is not inserted.
            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            pairs = pairs + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            pairs = pairs + global::A.OTWB.B(1492464) + value;

            value = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            pairs = pairs + global::A.OTWB.B(1492516) + value;

            // Substring(2) and Substring(5) drop that many leading characters from each
            // accumulated string before it is passed, and filter also has its B(1492606) text
            // replaced by B(1492621). The reader Utils.I returns is mapped by DTO.Mda.
            var reader = await MyCode.Utils.I(global::A.OTWB.B(2307070), columns.Substring(2), values.Substring(2), pairs.Substring(2), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Mda(reader);
        }

        public async static System.Threading.Tasks.Task<System.Collections.Generic.List<Mda>> UpdateMda(Mda item)
        {
            // Validation for Edit runs before the stored row is loaded through CRUD.UPD, and that
            // row supplies every previous value compared below.
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            var changes = global::A.OTWB.B(1525);
            var filter = global::A.OTWB.B(1525);
            string value = global::A.OTWB.B(1525), previousValue = global::A.OTWB.B(1525);

            var existing = await CRUD.UPD(item);

            value = MyCode.Utils.valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // EntryID is the only part of filter, so the update is keyed on it alone.
            filter = filter + global::A.OTWB.B(1492638) + value;

            value = MyCode.Utils.valNull(item.MdaName);
            previousValue = MyCode.Utils.valNull(existing.MdaName);
            // Both sides go through valNull in the same way, so a field is added to changes only
            // when the formatted texts differ.
            if (value != previousValue) changes = changes + global::A.OTWB.B(2248133) + value;

            value = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            previousValue = MyCode.Utils.valNull(existing.UpdatedBy.ToString(), true);
            if (value != previousValue) changes = changes + global::A.OTWB.B(1492412) + value;

            value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(item.UpdatedOn));
            previousValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(existing.UpdatedOn));
            if (value != previousValue) changes = changes + global::A.OTWB.B(1492464) + value;

            value = MyCode.Utils.valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            previousValue = MyCode.Utils.valNull(existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (value != previousValue) changes = changes + global::A.OTWB.B(1492516) + value;

            // When no field differs, null is returned and no write is issued; callers get null
            // rather than an empty list.
            if (changes == global::A.OTWB.B(1525)) return null;

            // Only the changed pieces, without their leading two characters, are sent to Utils.K,
            // together with the EntryID filter built the same way as in CreateMda.
            var reader = await MyCode.Utils.K(global::A.OTWB.B(2307070), changes.Substring(2), filter.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.Mda(reader);
        }
    }
}
