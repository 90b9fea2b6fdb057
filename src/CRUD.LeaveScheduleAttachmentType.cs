/*
 * Validates and saves LeaveScheduleAttachmentType rows by building SQL fragments as text and
 * reading the results back through DTO.LeaveScheduleAttachmentType. The create path builds column,
 * value, SET and WHERE lists in step with each other and passes them to Utils.I. The update and
 * delete paths first call GET, which reloads the row by EntryID, rejects a stale SysRowVersion and
 * checks the updater against the creator. Every write therefore needs the SysRowVersion the caller
 * last read. Each write also runs BusinessLogic.ValidateBeforePost first, so an object it rejects
 * never reaches the SQL building.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every field adds ", X" to each list, and Substring(2) later drops the first separator.
        /// For example, ", LeaveScheduleAttachmentTypeName, IsRequired" becomes
        /// "LeaveScheduleAttachmentTypeName, IsRequired". WHERE entries start with "  AND", which
        /// Substring(5) removes, so the clause begins at the first condition.
        /// </summary>
        public async static Task<List<LeaveScheduleAttachmentType>> ValidateAndCreate(LeaveScheduleAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);
            string where = "";
            string Fields = "";
            string Values = "";
            string sets = "";

            string tmp = "";

            tmp = Utils.valNull(data.LeaveScheduleAttachmentTypeName);
            Fields += ", LeaveScheduleAttachmentTypeName";
            Values += ", " + tmp;
            where += "  AND ISNULL(LeaveScheduleAttachmentTypeName,'" + Constants.TAG_NULL + "') = " + tmp;
            sets += ", LeaveScheduleAttachmentTypeName = " + tmp;

            // From here on, fields go into the column, value and SET lists but not the WHERE list,
            // so the name is the only condition passed along.
            tmp = Utils.valNull(data.IsRequired.ToString(), true);
            Fields += ", IsRequired";
            Values += ", " + tmp;
            sets += ", IsRequired = " + tmp;

            tmp = Utils.valNull(data.CreatedBy.ToString(), true);
            Fields += ", CreatedBy";
            Values += ", " + tmp;
            sets += ", CreatedBy = " + tmp;

            tmp = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            Fields += ", CreatedOn";
            Values += ", " + tmp;
            sets += ", CreatedOn = " + tmp;

            // On create, UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as
            // 0, whatever the incoming object holds.
            tmp = "null";
            Fields += ", UpdatedBy";
            Values += ", " + tmp;
            sets += ", UpdatedBy = " + tmp;

            tmp = "null";
            Fields += ", UpdatedOn";
            Values += ", " + tmp;
            sets += ", UpdatedOn = " + tmp;

            tmp = "0";
            Fields += ", IsDeleted";
            Values += ", " + tmp;
            sets += ", IsDeleted = " + tmp;

            // Arguments go in this order: table name, column list, value list, SET list, then
            // WHERE text.
            SqlDataReader dr = await Utils.I("LeaveScheduleAttachmentType",
                Fields.Substring(2), Values.Substring(2), sets.Substring(2), where.Substring(5).Replace(Constants.TAG_NULL, Constants.NULL));
            return DTO.LeaveScheduleAttachmentType(dr);
        }

        /// <summary>
        /// Only the name, IsRequired, UpdatedBy, UpdatedOn and IsDeleted can change here; CreatedBy
        /// and CreatedOn are never compared or written. A SET entry is added only when the valNull
        /// text of the new value differs from that of the stored row.
        /// </summary>
        public async static Task<List<LeaveScheduleAttachmentType>> ValidateAndUpdate(LeaveScheduleAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
            string sets = "", where = "";
            // GET throws when the row is missing, when the SysRowVersion differs or when the
            // ownership test fails, so nothing is written in those cases.
            LeaveScheduleAttachmentType old = await GET(data);

            string tmp1;
            string tmp2;

            where += "  AND EntryID = " + (Utils.valNull(data.EntryID.ToString(), true));

            tmp1 = Utils.valNull(data.LeaveScheduleAttachmentTypeName); tmp2 = Utils.valNull(old.LeaveScheduleAttachmentTypeName); if (tmp1 != tmp2) sets += ", LeaveScheduleAttachmentTypeName = " + tmp1;
            tmp1 = Utils.valNull(data.IsRequired.ToString(), true); tmp2 = Utils.valNull(old.IsRequired.ToString(), true); if (tmp1 != tmp2) sets += ", IsRequired = " + tmp1;
            tmp1 = Utils.valNull(data.UpdatedBy.ToString(), true); tmp2 = Utils.valNull(old.UpdatedBy.ToString(), true); if (tmp1 != tmp2) sets += ", UpdatedBy = " + tmp1;
            tmp1 = Utils.valNull(Utils.ToDateString(data.UpdatedOn)); tmp2 = Utils.valNull(Utils.ToDateString(old.UpdatedOn)); if (tmp1 != tmp2) sets += ", UpdatedOn = " + tmp1;
            tmp1 = Utils.valNull(data.IsDeleted.ToString(), true); tmp2 = Utils.valNull(old.IsDeleted.ToString(), true); if (tmp1 != tmp2) sets += ", IsDeleted = " + tmp1;

            // When no field differs, this returns null without calling Utils.K, so callers must
            // expect null as well as a list.
            if (sets == "")
                return null;

            SqlDataReader dr = await Utils.K("LeaveScheduleAttachmentType", sets.Substring(2),
                where.Substring(5).Replace(Constants.TAG_NULL, Constants.NULL));
            return DTO.LeaveScheduleAttachmentType(dr);
        }

        public async static Task<int> ValidateAndDelete(LeaveScheduleAttachmentType data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
            string Tag1 = "";
            // GET is awaited for its checks: a missing row, stale version or failed ownership test
            // throws before Utils.M runs.
            LeaveScheduleAttachmentType CurrentRecord = await GET(data);

            string tmp1;

            tmp1 = data.EntryID.ToString(); if (string.IsNullOrEmpty(tmp1)) tmp1 = "null";
            Tag1 += "  AND EntryID = " + tmp1;

            // Substring(5) removes the leading "  AND", leaving "EntryID = n".
            return await Utils.M("LeaveScheduleAttachmentType", Tag1.Substring(5).Replace(Constants.TAG_NULL, Constants.NULL));
        }

        /// <summary>
        /// Exactly one non-deleted row must match EntryID. Zero rows, or a soft-deleted row, give
        /// "Record not found.".
        /// </summary>
        public async static Task<LeaveScheduleAttachmentType> GET(LeaveScheduleAttachmentType data)
        {
            List<LeaveScheduleAttachmentType> Items = await LeaveScheduleAttachmentType(data.EntryID);
            if (Items == null || Items.Count != 1)
                throw new Exception("Record not found.");

            LeaveScheduleAttachmentType item = Items[0];
            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so an
            // edit based on an older read fails.
            if (item.SysRowVersion != data.SysRowVersion)
                throw new Exception(Constants.DATA_CONCURRENCY_ERROR);

            // The ownership test runs only when both the updater and the creator are known and
            // differ; an edit by the creator skips it.
            if (data.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != data.UpdatedBy.Value)
            {
                // Any Config row tagged with the updater's id ends the test and returns the row.
                // For example, UpdatedBy 42 looks for Tag 'ConsiderSameRoleAsDifferent-42'.
                List<Config> ConsiderSameRoleAsDifferent = await DTO.Config("SELECT [Value] FROM Config WHERE Tag = 'ConsiderSameRoleAsDifferent-" + data.UpdatedBy.Value.ToString() + "'");
                if (ConsiderSameRoleAsDifferent != null && ConsiderSameRoleAsDifferent.Count > 0)
                    return item;

                // Session values fall back to the text "null" when absent, and the creator's id is
                // passed with the literal arguments 1,1.
                List<UserData> users = await DTO.UserData("EXEC [Data.User.Search] " +
                    Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'," +
                    item.CreatedBy.Value.ToString() + ",1,1");
                if (users != null)
                {
                    if (users.Count > 0)
                    {
                        // The count query runs only for an active, not-deleted creator. If the
                        // search returns no user, or the user is inactive or deleted, the row is
                        // returned unchecked.
                        if (users[0].IsActive && !users[0].IsDeleted)
                        {
                            DataTable dt = await Utils.GetDTAsync("SELECT COUNT(1) FROM Plazoleta_User WHERE EntryID IN (" +
                                data.UpdatedBy.Value.ToString() + ", " + item.CreatedBy.Value.ToString() + ")", false, "", "");
                            // A null table, no rows, or a first cell of "0" throws
                            // Constants.DATA_TAMPERING.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                                throw new Exception(Constants.DATA_TAMPERING);
                        }
                    }
                }
            }

            return item;
        }

        /// <summary>
        /// Returns the default page of Models.LeaveScheduleAttachmentType.ALL with an empty filter.
        /// </summary>
        public async static Task<List<LeaveScheduleAttachmentType>> LeaveScheduleAttachmentType()
        {
            SqlDataReader dr = await Utils.V(Models.LeaveScheduleAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.LeaveScheduleAttachmentType(dr);
        }

        private async static Task<List<LeaveScheduleAttachmentType>> LeaveScheduleAttachmentType(int id)
        {
            // Filtering on IsDeleted = 0 means soft-deleted rows are invisible to GET and
            // therefore cannot be updated or deleted.
            SqlDataReader dr = await Utils.V("SELECT * FROM LeaveScheduleAttachmentType WHERE IsDeleted = 0 AND EntryID = " + id.ToString());
            return DTO.LeaveScheduleAttachmentType(dr);
        }

        public async static Task<List<LeaveScheduleAttachmentType>> LeaveScheduleAttachmentType(string tag)
        {
            // The text "null" in any letter case skips the length check; any other tag longer than
            // 150 characters throws Constants.TAG_NOT_VALID. A null tag throws on ToLower before
            // the query runs.
            if (tag.ToLower() != "null" && tag.Length > 150)
                throw new Exception(Constants.TAG_NOT_VALID);
            SqlDataReader dr = await Utils.V("EXEC LeaveScheduleAttachmentType NULL,1,1," + Utils.SingleQuotesExceptNull(tag));
            return DTO.LeaveScheduleAttachmentType(dr);
        }
    }
}
