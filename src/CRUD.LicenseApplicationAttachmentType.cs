/*
 * Deletes LicenseApplicationAttachmentType rows, and provides VerifyExisting along with the
 * readers that it and the edit path depend on. Delete validates, then awaits VerifyExisting, so a
 * missing row, a stale SysRowVersion or a refused cross-user change throws before Utils.M is
 * called. VerifyExisting requires a single match and equal versions; an editor other than the
 * creator goes through a Config lookup and, failing that, a user and hierarchy check. The readers
 * pass their command text to Utils.V and map the reader with DTO.LicenseApplicationAttachmentType.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        /// <summary>
        /// Returns the int produced by Utils.M for the EntryID condition.
        /// </summary>
        public static async Task<int> Delete(LicenseApplicationAttachmentType model)
        {
            await BusinessLogic.ValidateBeforePost(model, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string where = "";
            string entryId = "";
            // Awaited for its checks, which throw before the delete is sent; the returned row is
            // not kept.
            await VerifyExisting(model);
            entryId = model.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryId))
            {
                entryId = global::A.OTWB.B(1525);
            }
            where = where + global::A.OTWB.B(1492638) + entryId;
            return await Utils.M(global::A.OTWB.B(2731208), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the stored row when the caller may change it, and throws otherwise. Edit uses
        /// the result as the baseline for its column comparison.
        /// </summary>
        private static async Task<LicenseApplicationAttachmentType> VerifyExisting(LicenseApplicationAttachmentType model)
        {
            List<LicenseApplicationAttachmentType> list = await LicenseApplicationAttachmentType(model.EntryID);
            // Zero or several matches both throw, so the EntryID must identify exactly one row.
            if (list == null || list.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            LicenseApplicationAttachmentType existing = list[0];
            if (existing.SysRowVersion != model.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // Skipped when either id is missing or when the editor is the creator.
            if (model.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != model.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any Config row ends the check early and approves the change.
                if (configs != null && configs.Count > 0)
                {
                    return existing;
                }
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // Only an existing, active, non-deleted first user row triggers the hierarchy
                // query; otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // No row, or a first cell equal to the rejecting string, throws and blocks the
                    // change.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return existing;
        }

        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType()
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(Models.LicenseApplicationAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LicenseApplicationAttachmentType(reader);
        }

        /// <summary>
        /// VerifyExisting expects this reader to return one row for a valid entryId; the id is
        /// formatted invariantly.
        /// </summary>
        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(int entryId)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(global::A.OTWB.B(2731285) + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LicenseApplicationAttachmentType(reader);
        }

        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string code)
        {
            // A code longer than 150 characters throws unless its lower-cased form equals the same
            // marker string used elsewhere in this file.
            if (code.ToLower() != global::A.OTWB.B(1525) && code.Length > 150)
            {
                throw new Exception(global::A.OTWB.B(2731390));
            }
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(global::A.OTWB.B(2731558) + Utils.SingleQuotesExceptNull(code));
            return DTO.LicenseApplicationAttachmentType(reader);
        }

        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string search, int pageNumber, int pageSize)
        {
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(Models.LicenseApplicationAttachmentType.ALL(search, pageNumber, pageSize));
            return DTO.LicenseApplicationAttachmentType(reader);
        }

        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string search, string field, int value, int pageNumber, int pageSize)
        {
            // field is placed into the command, so IsColumnName must accept it first; value is
            // formatted invariantly.
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(Models.LicenseApplicationAttachmentType.ALL(search, pageNumber, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.LicenseApplicationAttachmentType(reader);
        }

        public static async Task<List<LicenseApplicationAttachmentType>> LicenseApplicationAttachmentType(string search, int pageNumber, int pageSize, string filter)
        {
            // filter is appended after the ALL text only when IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new System.Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader reader = await Utils.V(Models.LicenseApplicationAttachmentType.ALL(search, pageNumber, pageSize) + filter);
            return DTO.LicenseApplicationAttachmentType(reader);
        }
    }
}
