using System;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validates the deletion of a RestrictionType record,
        /// including concurrency validation and permission enforcement.
        /// </summary>
        /// <param name="item">The object containing the ID and data of the item to be deleted.</param>
        /// <returns>The stored RestrictionType object.</returns>
        async public static Task<RestrictionType> Delete(RestrictionType item)
        {
            // 1. Initial Record Fetch
            List<RestrictionType> records = await RestrictionType(item.EntryID);

            // Check if the specific record exists.
            if (records == null || records.Count != 1) throw new Exception("WE164");

            // 2. Concurrency Check (Optimistic Locking)
            RestrictionType current = records[0];

            // Verify if the current version of the record has changed since the user last loaded it.
            // 'SysRowVersion' acts as a timestamp/hash. If they don't match, someone else changed the data.
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception("WE171");

            // 3. Security & Permission Validation
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // Fetch the configuration entry of the updating user.
                List<Config> configs = await DTO.Config("Where 1=1 and ec.EntryID='" + item.UpdatedBy.Value + "'");

                if (configs == null || configs.Count == 0)
                {
                    // Fetch the session user's data in relation to the record creator.
                    List<UserData> users = await DTO.UserData("WHERE 1=1 and ec.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + " and ec.Code='" + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + "' AND Case when ETUserMaster.NewNIC like 'CR-%' or ETUserMaster.NewNIC like 'Project_%' or ETUserMaster.NewNIC like 'DEV_GROUP' or ETUserMaster.NewNIC like 'Ops_Mgr' or ETUserMaster.NewNIC like 'CEO' THEN Case when ETUserMaster.OldNIC like 'CR-%' or ETUserMaster.OldNIC like 'Project_%' or ETUserMaster.OldNIC like 'DEV_GROUP' or ETUserMaster.OldNIC like 'Ops_Mgr' or ETUserMaster.OldNIC like 'CEO' THEN ETUserMaster.NewNIC else ETUserMaster.OldNIC end else ETUserMaster.NewNIC end = (SELECT Case when ETUserMaster.NewNIC like 'CR-%' or ETUserMaster.NewNIC like 'Project_%' or ETUserMaster.NewNIC like 'DEV_GROUP' or ETUserMaster.NewNIC like 'Ops_Mgr' or ETUserMaster.NewNIC like 'CEO' THEN Case when ETUserMaster.OldNIC like 'CR-%' or ETUserMaster.OldNIC like 'Project_%' or ETUserMaster.OldNIC like 'DEV_GROUP' or ETUserMaster.OldNIC like 'Ops_Mgr' or ETUserMaster.OldNIC like 'CEO' THEN ETUserMaster.NewNIC else ETUserMaster.OldNIC end else ETUserMaster.NewNIC end FROM ETUserMaster WHERE EntryID='" + current.CreatedBy.Value + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                    // For an active user, check the Hierarchy/Position permissions.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable access = await Utils.GetDTAsync("SELECT dbo.AccessToViewEmployeeDataByHierarchyAndPositionLevel(" + item.UpdatedBy.Value.ToString() + "," + current.CreatedBy.Value.ToString() + ",0) AS EntryID", false, "", "");

                        // If the result is NULL or 0, access is denied.
                        if (access == null || access.Rows.Count == 0 || access.Rows[0][0].ToString() == "0") throw new Exception("WE173");
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Retrieves the first page of RestrictionType records.
        /// </summary>
        async public static Task<List<RestrictionType>> RestrictionType()
        {
            return DTO.RestrictionType(await Utils.V(ErpWeb.Services.Models.RestrictionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Retrieves the RestrictionType records for the given ID.
        /// </summary>
        /// <param name="entryId">The ID of the record.</param>
        async public static Task<List<RestrictionType>> RestrictionType(int entryId)
        {
            return DTO.RestrictionType(await Utils.V(global::A.OTWB.B(2357577) + entryId.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Retrieves the RestrictionType records matching the given text.
        /// </summary>
        async public static Task<List<RestrictionType>> RestrictionType(string text)
        {
            if (text.ToLower() != global::A.OTWB.B(1525) && text.Length > 150) throw new Exception(global::A.OTWB.B(2357648));
            return DTO.RestrictionType(await Utils.V(global::A.OTWB.B(2357782) + Utils.SingleQuotesExceptNull(text)));
        }

        /// <summary>
        /// Retrieves RestrictionType records, allowing full text search and pagination.
        /// </summary>
        async public static Task<List<RestrictionType>> RestrictionType(string search, int page, int pageSize)
        {
            return DTO.RestrictionType(await Utils.V(ErpWeb.Services.Models.RestrictionType.ALL(search, page, pageSize)));
        }

        /// <summary>
        /// Retrieves RestrictionType records, allowing full text search, pagination and filtering by a field value.
        /// </summary>
        async public static Task<List<RestrictionType>> RestrictionType(string search, string field, int value, int page, int pageSize)
        {
            if (!IsColumnName(field)) throw new ArgumentException("Invalid column name.", nameof(field));
            return DTO.RestrictionType(await Utils.V(ErpWeb.Services.Models.RestrictionType.ALL(search, page, pageSize) + global::A.OTWB.B(1493668) + field + global::A.OTWB.B(1493675) + value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Retrieves RestrictionType records, allowing full text search, pagination and an additional condition.
        /// </summary>
        async public static Task<List<RestrictionType>> RestrictionType(string search, int page, int pageSize, string condition)
        {
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            return DTO.RestrictionType(await Utils.V(ErpWeb.Services.Models.RestrictionType.ALL(search, page, pageSize) + condition));
        }

        /// <summary>
        /// Inserts a SocialMedia record after validation.
        /// </summary>
        async public static Task<List<SocialMedia>> Create(SocialMedia item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            string columns = "";
            string where = "";
            string value = "";
            string values = "";
            string assignments = "";

            value = Utils.valNull(item.SocialMediaName);
            where = where + global::A.OTWB.B(2357924) + value;
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2357971);
            assignments = assignments + global::A.OTWB.B(2358006) + value;

            value = Utils.valNull(item.SocialMediaUrl);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(2358047);
            assignments = assignments + global::A.OTWB.B(2358080) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + value;

            value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = "0";
            values = values + global::A.OTWB.B(2226) + value;
            columns += global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + value;

            return DTO.SocialMedia(await Utils.I(global::A.OTWB.B(2358119), columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }

        /// <summary>
        /// Updates the changed fields of a SocialMedia record after validation.
        /// Returns null when nothing has changed.
        /// </summary>
        async public static Task<List<SocialMedia>> Edit(SocialMedia item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            string assignments = "";
            string where = "";
            string value = "";
            string oldValue = "";

            SocialMedia current = await GetSocialMedia(item);

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + global::A.OTWB.B(1492638) + value;

            value = Utils.valNull(item.SocialMediaName);
            oldValue = Utils.valNull(current.SocialMediaName);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(2358006) + value;

            value = Utils.valNull(item.SocialMediaUrl);
            oldValue = Utils.valNull(current.SocialMediaUrl);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(2358080) + value;

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(current.UpdatedBy.ToString(), true);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492412) + value;

            value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(current.UpdatedOn));
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492464) + value;

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != oldValue) assignments = assignments + global::A.OTWB.B(1492516) + value;

            if (assignments == "") return null;

            return DTO.SocialMedia(await Utils.K(global::A.OTWB.B(2358119), assignments.Substring(2), where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }
    }
}
