/*
 * Creates and updates SocialPreference rows and reads NoncorporateSocialPreference rows. SQL text
 * is built from fixed fragments, passed to Utils helpers, and the returned readers are mapped by
 * DTO. Insert and update both start with BusinessLogic.ValidateBeforePost. The update then loads
 * the current row through UpdateAsync, writes only the columns whose formatted value differs, and
 * returns null when none do. ValidateUpdate applies the row-count, row-version and cross-user
 * checks and returns the stored row. The read overloads take a key, check numeric filter keys, or
 * guard appended SQL with IsColumnName or IsFilterCondition.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.SqlClient;
using System.Data;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<SocialPreference>> InsertSocialPreference(SocialPreference record)
        {
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            // condition, values, columns and sets grow in step for each field. Only
            // SocialPreferenceTypeFK and Notes go into condition, which is later cut with
            // Substring(5); the other three are cut with Substring(2).
            string columns = "";
            string condition = "";
            string value = "";
            string values = "";
            string sets = "";
            // Numeric and nullable values are formatted with the invariant culture and passed to
            // valNull with true; text and dates are passed without it.
            value = ErpWeb.Services.MyCode.Utils.valNull(record.SocialPreferenceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(2171192) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(2171253);
            sets += OTWB.B(2171302) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(record.Notes);
            condition += OTWB.B(2171357) + value;
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1493949);
            sets += OTWB.B(1493964) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(record.CreatedBy.ToString(), true);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492285);
            sets += OTWB.B(1492308) + value;
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.CreatedOn));
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492337);
            sets += OTWB.B(1492360) + value;
            // The last three columns take fixed strings, not record values, and use the same sets
            // fragments that the update writes for UpdatedBy, UpdatedOn and IsDeleted.
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492389);
            sets += OTWB.B(1492412) + value;
            value = OTWB.B(1525);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492441);
            sets += OTWB.B(1492464) + value;
            value = OTWB.B(1534);
            values += OTWB.B(2226) + value;
            columns += OTWB.B(1492493);
            sets += OTWB.B(1492516) + value;
            // The condition gets the same fixed Replace pair that every write in these files
            // applies before its helper call; DTO maps the reader that Utils.I returns.
            return DTO.SocialPreference(await ErpWeb.Services.MyCode.Utils.I(OTWB.B(2171384), columns.Substring(2), values.Substring(2), sets.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SocialPreference>> UpdateSocialPreference(SocialPreference record)
        {
            // Validation uses CrudAction.Edit, and UpdateAsync then loads the stored row that
            // serves as the baseline for every comparison below.
            await BusinessLogic.ValidateBeforePost(record, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string sets = "";
            string condition = "";
            string newValue = "";
            string oldValue = "";
            SocialPreference current = await UpdateAsync(record);
            // The key condition is always built from EntryID, even when no column turns out to
            // change.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.SocialPreferenceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.SocialPreferenceTypeFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides go through the same valNull formatting before comparison, so values that
            // format alike count as unchanged. For example, unchanged Notes add nothing, while new
            // Notes append B(1493964) plus the new text.
            if (newValue != oldValue) sets += OTWB.B(2171302) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.Notes);
            if (newValue != oldValue) sets += OTWB.B(1493964) + newValue;
            // CreatedBy and CreatedOn are never compared here, so this update never rewrites them.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
            if (newValue != oldValue) sets += OTWB.B(1492412) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(record.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(current.UpdatedOn));
            if (newValue != oldValue) sets += OTWB.B(1492464) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) sets += OTWB.B(1492516) + newValue;
            // Returns null, not an empty list, when nothing differs, and Utils.K is then never
            // called; callers must treat null as no write.
            if (sets == "") return null;
            // sets loses its first two characters and condition its first five; both go to Utils.K
            // with the same table text the insert uses.
            return DTO.SocialPreference(await ErpWeb.Services.MyCode.Utils.K(OTWB.B(2171384), sets.Substring(2), condition.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
        }

        public static async System.Threading.Tasks.Task<NoncorporateSocialPreference> ValidateUpdate(NoncorporateSocialPreference record)
        {
            // Exactly one row must come back for the key; a null list, zero rows or several rows
            // all throw.
            List<NoncorporateSocialPreference> rows = await NoncorporateSocialPreference(record.EntryID);
            NoncorporateSocialPreference current = null;
            if (rows == null || rows.Count != 1) throw new Exception(OTWB.B(1492669));
            current = rows[0];
            // Row versions must match, so a stale copy fails before any permission check.
            if (current.SysRowVersion != record.SysRowVersion) throw new Exception(OTWB.B(1492740));
            // The permission checks apply only when UpdatedBy and CreatedBy are both present and
            // differ.
            if (record.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy.Value != record.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config(OTWB.B(14533) + record.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any Config row for the updater ends the checks at once and returns the stored
                // row.
                if (config != null && config.Count > 0) return current;
                List<UserData> users = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + current.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                // The query below runs only when the creator's user record comes back active and
                // not deleted; otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + record.UpdatedBy.Value.ToString() + OTWB.B(2226) + current.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    // An empty table, or a first cell equal to the string from B(1534), throws;
                    // any other first cell falls through to the return.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == OTWB.B(1534))
                    {
                        throw new Exception(OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreferences()
        {
            // Passes an empty where clause with the Utils default page number and size.
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateSocialPreference.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreference(int entryID)
        {
            // entryID is formatted with the invariant culture before it is appended to the fixed
            // prefix.
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2170645) + entryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreferencesFiltered(string firstKey, string secondKey, string thirdKey)
        {
            int parsed = 0;
            // Each key must match the string from B(1525) in any letter case, or parse as an int;
            // each key has its own error. For example, "12" passes and "12a" throws. The parsed
            // number is discarded and the original text goes into the SQL, and a null key throws
            // at ToLower.
            if (firstKey.ToLower() != OTWB.B(1525) && !int.TryParse(firstKey, out parsed)) throw new Exception(OTWB.B(1617408));
            if (secondKey.ToLower() != OTWB.B(1525) && !int.TryParse(secondKey, out parsed)) throw new Exception(OTWB.B(2170789));
            if (thirdKey.ToLower() != OTWB.B(1525) && !int.TryParse(thirdKey, out parsed)) throw new Exception(OTWB.B(2170886));
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(OTWB.B(2170973) + firstKey + OTWB.B(2170378) + secondKey + OTWB.B(2171131) + thirdKey + OTWB.B(1508159)));
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreferences(string filter, int page, int pageSize)
        {
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateSocialPreference.ALL(filter, page, pageSize)));
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreferencesByField(string filter, string field, int fieldValue, int page, int pageSize)
        {
            // field is placed between fixed fragments in the SQL text, so IsColumnName must accept
            // it first; fieldValue is formatted invariantly.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateSocialPreference.ALL(filter, page, pageSize) + OTWB.B(1493668) + field + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<NoncorporateSocialPreference>> NoncorporateSocialPreferences(string filter, int page, int pageSize, string suffix)
        {
            // suffix follows ALL's output directly, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.NoncorporateSocialPreference(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.NoncorporateSocialPreference.ALL(filter, page, pageSize) + suffix));
        }
    }
}
