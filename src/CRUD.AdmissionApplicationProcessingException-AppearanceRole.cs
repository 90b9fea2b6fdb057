/*
 * Deletes, reads and inserts for the partial CRUD class. Delete validates the item first and then
 * calls GetExisting. GetExisting reloads the stored row and throws on a missing row, a row-version
 * mismatch or a refused cross-user edit, so only a record that passes those checks reaches
 * Utils.M. The AdmissionApplicationProcessingException read overloads each build query text and
 * map the reader with the matching DTO method. Insert builds parallel value, column, assignment
 * and key strings from an AppearanceRole and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The order matters: validation, then GetExisting, then Utils.M. An exception from either
        /// check leaves Utils.M uncalled. The int from Utils.M is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(AdmissionApplicationProcessingException item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string old_json = "";
            string entryId = "";
            // GetExisting throws on a missing row, a stale SysRowVersion or a refused cross-user
            // edit, and any of these aborts the delete.
            AdmissionApplicationProcessingException message = await GetExisting(item);
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            // For EntryID 42 the text is an A.OTWB.B prefix followed by 42. The next call trims
            // its first five characters and swaps one A.OTWB.B fragment for another.
            old_json = old_json + global::A.OTWB.B(1492638) + entryId;
            int deleted = await Utils.M(global::A.OTWB.B(1740623), old_json.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return deleted;
        }

        /// <summary>
        /// Shared check before a write. It requires exactly one stored row for item.EntryID and a
        /// matching SysRowVersion. When the editor is not the creator, it also requires either a
        /// Config row for the editor or a permission result other than the A.OTWB.B(1534) text. It
        /// returns the stored row, not item.
        /// </summary>
        public static async Task<AdmissionApplicationProcessingException> GetExisting(AdmissionApplicationProcessingException item)
        {
            List<AdmissionApplicationProcessingException> list = await AdmissionApplicationProcessingException(item.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            AdmissionApplicationProcessingException existing = list[0];
            // Compares the client's SysRowVersion with the stored one. A mismatch throws, for
            // example when another save happened after the client loaded the row.
            if (existing.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // Skipped when either ID is null or when the editor is the creator. In that case
            // existing is returned directly.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> updated = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row for the editor returns at once, bypassing the user and permission
                // queries.
                if (updated != null && updated.Count > 0)
                {
                    return existing;
                }
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + (1).ToString() + global::A.OTWB.B(16477) + (1).ToString());
                // If the session-user query yields no active, undeleted first row, the permission
                // query is skipped and existing is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // The editor's ID comes before the creator's ID in the permission query text.
                    DataTable dataTable = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false);
                    // A null table, no rows, or a first cell matching the A.OTWB.B(1534) text all
                    // throw.
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return existing;
        }

        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException()
        {
            // An empty filter with the default page number and page size from Utils.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(int EntryID)
        {
            // Used by GetExisting, which requires exactly one row back. The ID is formatted with
            // the invariant culture.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1740714) + EntryID.ToString(CultureInfo.InvariantCulture));

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        /// <summary>
        /// Each argument must either equal the A.OTWB.B(1525) text after ToLower or parse: EntryID
        /// and CreatedBy as int, CreatedOn as DateTime. For example, EntryID "12" with CreatedBy
        /// "abc" throws the second message. A null argument throws at ToLower.
        /// </summary>
        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string EntryID, string CreatedBy, string CreatedOn)
        {
            int parsedInt;
            DateTime parsedDate;
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out parsedInt))
            {
                throw new Exception(global::A.OTWB.B(1738274));
            }
            if (CreatedBy.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CreatedBy, out parsedInt))
            {
                throw new Exception(global::A.OTWB.B(1591069));
            }
            // DateTime.TryParse uses the current culture here, so which date formats are accepted
            // depends on the server settings.
            if (CreatedOn.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(CreatedOn, out parsedDate))
            {
                throw new Exception(global::A.OTWB.B(1591160));
            }
            // The caller's strings are appended as given. The parsed values serve only for the
            // check above.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1740880) + EntryID + global::A.OTWB.B(1590279) + CreatedBy + global::A.OTWB.B(1590402) + CreatedOn);

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        /// <summary>
        /// Paged read with a caller-supplied filter. The page number and record count go straight
        /// to ALL.
        /// </summary>
        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string where, int pagenumber, int recordsperpage)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessingException.ALL(where, pagenumber, recordsperpage));

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string where, string CreatedBy, int id, int pagenumber, int recordsperpage)
        {
            // CreatedBy is placed between two A.OTWB.B fragments ahead of id, so it has to pass
            // IsFilterCondition. id is rendered with the invariant culture.
            if (!IsFilterCondition(CreatedBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessingException.ALL(where, pagenumber, recordsperpage) + global::A.OTWB.B(1493668) + CreatedBy + global::A.OTWB.B(1493675) + id.ToString(CultureInfo.InvariantCulture));

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        public static async Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string where, int pagenumber, int recordsperpage, string orderBy)
        {
            // orderBy is appended straight after the paged ALL text and must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.AdmissionApplicationProcessingException.ALL(where, pagenumber, recordsperpage) + orderBy);

            return DTO.AdmissionApplicationProcessingException(reader);
        }

        /// <summary>
        /// Same layout as CreateChecked. insertValues, insertColumns and getValue get one piece per
        /// field, while InsertColumn2 gets only AppearanceRoleName. There are six entries in all:
        /// AppearanceRoleName, CreatedBy, CreatedOn and three fixed A.OTWB.B values.
        /// </summary>
        public static async Task<List<AppearanceRole>> Insert(AppearanceRole item)
        {
            // Validation with CrudAction.Create runs before any text is built, so a failure there
            // means Utils.I is never called.
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string insertColumns = "";
            string InsertColumn2 = "";
            string columnValue = "";
            string insertValues = "";
            string getValue = "";
            columnValue = Utils.valNull(item.AppearanceRoleName);
            InsertColumn2 = InsertColumn2 + global::A.OTWB.B(1741076) + columnValue;
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1741129);
            getValue = getValue + global::A.OTWB.B(1741170) + columnValue;
            columnValue = Utils.valNull(item.CreatedBy.ToString(), true);
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1492285);
            getValue = getValue + global::A.OTWB.B(1492308) + columnValue;
            columnValue = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1492337);
            getValue = getValue + global::A.OTWB.B(1492360) + columnValue;
            // These three entries come from A.OTWB.B, not from item, so a caller cannot set them
            // here. The same three fragments appear in CreateChecked.
            columnValue = global::A.OTWB.B(1525);
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1492389);
            getValue = getValue + global::A.OTWB.B(1492412) + columnValue;
            columnValue = global::A.OTWB.B(1525);
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1492441);
            getValue = getValue + global::A.OTWB.B(1492464) + columnValue;
            columnValue = global::A.OTWB.B(1534);
            insertValues = insertValues + global::A.OTWB.B(2226) + columnValue;
            insertColumns += global::A.OTWB.B(1492493);
            getValue = getValue + global::A.OTWB.B(1492516) + columnValue;
            // Each string is trimmed at the front before the call: two characters, or five for
            // InsertColumn2. The table name is another A.OTWB.B value.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1741217), insertColumns.Substring(2), insertValues.Substring(2), getValue.Substring(2), InsertColumn2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            // The result is whatever DTO.AppearanceRole maps from the reader returned by Utils.I.
            return DTO.AppearanceRole(reader);
        }
    }
}
