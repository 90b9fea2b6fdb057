/*
 * Deletes and reads SparepartTransRatingItem records and inserts SparepartAttachment records
 * through the shared partial CRUD class. Delete runs BusinessLogic validation, then VerifyRecord
 * reloads the stored row by EntryID, compares row versions and may run a chain of permission
 * lookups before Utils.M receives the table text and an EntryID condition. Each read overload
 * builds one query text for Utils.V and maps the reader through DTO.SparepartTransRatingItem.
 * Create fills four strings (columns, values, updates, condition) in lockstep, one fragment per
 * field, then trims their leading separators and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #region CRUD
  
    public partial class CRUD
    {
        /// <summary>
        /// Returns the int from Utils.M. Validation runs first, so a rejected item throws before
        /// any database lookup.
        /// </summary>
        public static async Task<int> Delete(SparepartTransRatingItem item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            // VerifyRecord is awaited so that a missing row, a row-version mismatch or a failed
            // permission check throws before the delete condition is built.
            string condition = "", entryId = ""; SparepartTransRatingItem existing; SparepartTransRatingItem checkedItem = await VerifyRecord(item);
            existing = checkedItem;
            checkedItem = null;
            entryId = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
                entryId = global::A.OTWB.B(1525);
            // The condition starts with a fixed fragment followed by the entry id text, for
            // example the fragment plus "42" for EntryID 42.
            condition += global::A.OTWB.B(1492638) + entryId;
            // Substring(5) drops the first five characters of the condition, and Replace swaps one
            // fixed fragment for another, before the table text and condition go to Utils.M.
            // Substring throws if the condition has fewer than five characters.
            int result = await Utils.M(global::A.OTWB.B(2268270), condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))); return result;
        }

        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match. It then requires an
        /// equal SysRowVersion. When the updater is not the creator, it runs the config, user and
        /// group checks. The stored row is returned, not the caller's item.
        /// </summary>
        public static async Task<SparepartTransRatingItem> VerifyRecord(SparepartTransRatingItem item)
        {
            List<SparepartTransRatingItem> matches;
            SparepartTransRatingItem stored;
            List<SparepartTransRatingItem> found = await SparepartTransRatingItem(item.EntryID);
            matches = found;
            found = null;
            // Count != 1 rejects both a missing row and duplicate rows for the same EntryID.
            if (matches == null || matches.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            stored = matches[0];
            // A differing SysRowVersion means the stored row changed after the caller read it, so
            // the operation is refused.
            if (stored.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The permission chain runs only when both UpdatedBy and CreatedBy have values and
            // differ. A null on either side, or the same user, skips every check below.
            if (
                item.UpdatedBy != null &&
                stored.CreatedBy != null &&
                stored.CreatedBy != item.UpdatedBy
                )
            {
                List<Config> configs = await DTO.Config(
                                            global::A.OTWB.B(14533)
                                            + (item.UpdatedBy.Value.ToString())
                                            + global::A.OTWB.B(14705));
                // Any config row returned for the updater skips the user and group checks, and the
                // stored row is returned unchanged.
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> owners;
                    DataTable permissions;
                    // The user lookup combines the session user id and session id, with a fixed
                    // fallback string when either is absent, the stored creator id and two literal
                    // 1 values.
                    List<UserData> users = await DTO.UserData(
                                        global::A.OTWB.B(393123) +
                                        Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                                        global::A.OTWB.B(16392) +
                                        Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                                        global::A.OTWB.B(393186) +
                                        (stored.CreatedBy.Value.ToString()) +
                                        global::A.OTWB.B(16452) +
                                        (1.ToString()) +
                                        global::A.OTWB.B(16477) +
                                        (1.ToString()));
                    owners = users;
                    users = null;
                    // The group query runs only when the first user row is active and not deleted.
                    // An empty or inactive result throws nothing here, and the stored row is still
                    // returned.
                    if (owners != null && owners.Count > 0 && owners[0].IsActive == true && owners[0].IsDeleted == false)
                    {
                        DataTable table = await Utils.GetDTAsync(
                        global::A.OTWB.B(1492892)
                            + item.UpdatedBy.Value.ToString()
                            + global::A.OTWB.B(2226) + stored.CreatedBy.Value.ToString()
                            + global::A.OTWB.B(1492969),
                        false, "", "");
                        permissions = table;
                        table = null;
                        // Throws when the group query returns no table, no rows, or a first cell
                        // whose text equals a fixed string.
                        if (permissions == null || permissions.Rows.Count == 0 || (permissions.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        permissions = null;
                    }
                    owners = null;
                }
                configs = null;
            }
            return stored;
        }

        #region Read

        /// <summary>
        /// Reads one page with an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem()
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.SparepartTransRatingItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.SparepartTransRatingItem(reader);
        }

        /// <summary>
        /// Lookup by entry id; VerifyRecord relies on it returning the single row for that id.
        /// </summary>
        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(int entryId)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(
                                                                        global::A.OTWB.B(2268331)
                                                                        + entryId.ToString(CultureInfo.InvariantCulture)
                                                                    );
            return DTO.SparepartTransRatingItem(reader);
        }
        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(string value)
        {
            // A value longer than 250 characters is rejected unless it equals a fixed string,
            // compared in lower case. Calling ToLower on a null value throws before this check.
            if (value.ToLower() != global::A.OTWB.B(1525) && value.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(2268467));
            }
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(
                                                                     global::A.OTWB.B(2268619)
                                                                    + Utils.SingleQuotesExceptNull(value)
                                                    );
            return DTO.SparepartTransRatingItem(reader);
        }

        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(string filter, int pageNumber, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.SparepartTransRatingItem.ALL(filter, pageNumber, pageSize));
            return DTO.SparepartTransRatingItem(reader);
        }

        /// <summary>
        /// Appends two fixed fragments around the given field name and the invariant-formatted
        /// integer to the ALL query text, for example field "SparepartFK" with 7.
        /// </summary>
        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(string filter, string field, int fieldValue, int pageNumber, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(
                                        ErpWeb.Services.Models.SparepartTransRatingItem.ALL(filter, pageNumber, pageSize)
                                            + global::A.OTWB.B(1493668)
                                            + field
                                            + global::A.OTWB.B(1493675)
                                            + fieldValue.ToString(CultureInfo.InvariantCulture)
                                    );
            return DTO.SparepartTransRatingItem(reader);
        }

        public static async Task<List<SparepartTransRatingItem>> SparepartTransRatingItem(string filter, int pageNumber, int pageSize, string suffix)
        {
            // The suffix must pass IsFilterCondition, otherwise "Invalid filter" is thrown before
            // any query is sent.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.SparepartTransRatingItem.ALL(filter, pageNumber, pageSize) + suffix);
            return DTO.SparepartTransRatingItem(reader);
        }

        #endregion
        #region Create
        /// <summary>
        /// Validates the attachment for Create, then builds the insert pieces and returns the rows
        /// read back through DTO.SparepartAttachment.
        /// </summary>
        public static async Task<List<SparepartAttachment>> Create(SparepartAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);

            // Every field adds to values, columns and updates, but only SparepartFK and Filename
            // are added to condition.
            string columns = "", condition = "", value = "", values = "", updates = "";


            // valNull gets true for the key, size, type and creator fields, and no flag for the
            // text fields and the date string.
            value = Utils.valNull(attachment.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            condition += global::A.OTWB.B(2264122) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2264161);
            updates += global::A.OTWB.B(2264188) + value;


            value = Utils.valNull(attachment.Filename);
            condition += global::A.OTWB.B(1510186) + value;
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510219);
            updates += global::A.OTWB.B(1510240) + value;


            value = Utils.valNull((attachment.FileSize).ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510267);
            updates += global::A.OTWB.B(1510288) + value;


            value = Utils.valNull(attachment.MimeType);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510315);
            updates += global::A.OTWB.B(1510336) + value;


            value = Utils.valNull(attachment.Notes);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1493949);
            updates += global::A.OTWB.B(1493964) + value;


            value = Utils.valNull(attachment.AttachmentType.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1510363);
            updates += global::A.OTWB.B(1510396) + value;


            value = Utils.valNull(attachment.CreatedBy.ToString(), true);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            updates += global::A.OTWB.B(1492308) + value;


            value = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            updates += global::A.OTWB.B(1492360) + value;


            // The last three columns take fixed strings instead of item properties, so whatever
            // the caller set for them is not written.
            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            updates += global::A.OTWB.B(1492412) + value;


            value = global::A.OTWB.B(1525);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            updates += global::A.OTWB.B(1492464) + value;


            value = global::A.OTWB.B(1534);
            values += global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            updates += global::A.OTWB.B(1492516) + value;


            // Substring(2) strips the leading separator of the columns, values and updates lists,
            // and Substring(5) strips it from the condition, the same way Delete trims its
            // condition.
            System.Data.SqlClient.SqlDataReader reader = await Utils.I(
                                                                        global::A.OTWB.B(2268797),
                                                                        columns.Substring(2),
                                                                        values.Substring(2),
                                                                        updates.Substring(2),
                                                                        condition.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.SparepartAttachment(reader);
        }
        #endregion

    }
    #endregion
}
