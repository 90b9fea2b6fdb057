/*
 * Deletes subscription services, checks a posted service against its stored row, reads services
 * through several query overloads and inserts service-feature links.
 * GetSubscriptionServiceForUpdate is the shared gate. DELETE here and SubscriptionService_PUT call
 * it, so a missing row, a changed SysRowVersion or a failed rights chain throws before any write.
 * The read overloads build query text from StoreProcedures, AppConstants and the ALL helpers and
 * map it through DTO.SubscriptionService. The feature insert grows column, value, name=value and
 * condition fragments in step.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<int> DELETE(SubscriptionService postData)
        {
            // The Delete validation runs first. GetSubscriptionServiceForUpdate then throws before
            // the delete text is built if the row is missing, changed or not editable by this
            // user.
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Delete);
            var sql = "";
            var id = "";
            SubscriptionService sObj = await GetSubscriptionServiceForUpdate(postData);
            id = postData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id))
                id = AppConstants.NULL;
            sql += @"delete from" + AppTables.SubscriptionService + @"where EntryID=" + id;
            return await Utils.M(Procedures.usp_CRUD, sql.Substring(5).Replace(@"='null'", @" IS NULL "));
        }
        /// <summary>
        /// Returns the stored row when every check passes. It throws AppError.DataNull unless
        /// exactly one row matches EntryID, and AppError.RecordModified when SysRowVersion differs.
        /// </summary>
        private async static Task<SubscriptionService> GetSubscriptionServiceForUpdate(SubscriptionService postData)
        {
            List<SubscriptionService> listObj = await SubscriptionService(postData.EntryID);
            if (listObj == null || listObj.Count != 1)
                throw new Exception(AppError.DataNull);
            SubscriptionService oldObj = listObj[0];
            if (oldObj.SysRowVersion != postData.SysRowVersion)
                throw new Exception(AppError.RecordModified);
            // The rights chain runs only when both ids are present and the editor is not the
            // creator. A Config row whose ConfigType is CRUD_ followed by the editor id (for
            // example CRUD_7) returns early and allows the change.
            if (postData.UpdatedBy != null && oldObj.CreatedBy != null && oldObj.CreatedBy.Value != postData.UpdatedBy.Value)
            {
                List<Config> CfgNC = await DTO.Config("select * from Config where ConfigType in ('CRUD_" + postData.UpdatedBy.Value.ToString() + "')");
                if (CfgNC != null && CfgNC.Count > 0)
                    return oldObj;
                // The session user id and session id fall back to AppConstants.NULL and have
                // single quotes doubled before being placed inside quoted literals in the filter.
                List<UserData> lstUserdata = await DTO.UserData($@"where UserName='{Utils.GetSessionValue(Sessions.UserEntryID, AppConstants.NULL)?.Replace("'", "''")}' and SessionID='{Utils.GetSessionValue(Sessions.SessionID, AppConstants.NULL)?.Replace("'", "''")}' and UserEntryID in ({oldObj.CreatedBy.Value.ToString()}) and IsActive={(int)Utils.BooleanIntegers.True} and IsDeleted={(int)Utils.BooleanIntegers.True}");
                // If no active, non-deleted user row comes back, the stored row is returned
                // without the hierarchy query.
                if (lstUserdata != null && lstUserdata.Count > 0 && lstUserdata[0].IsActive && !lstUserdata[0].IsDeleted)
                {
                    // Looks for an active UserHierarchy link with the editor as UserEntryID and
                    // the creator as ReportingManagerEntryID. No row, or a first cell equal to
                    // AppConstants.Zero, throws AppError.AuthenticationFailed.
                    DataTable dtUH = await Utils.GetDTAsync($"select 1 from UserHierarchy where UserEntryID={postData.UpdatedBy.Value.ToString()} and ReportingManagerEntryID={oldObj.CreatedBy.Value.ToString()} and IsActive=1 and IsDeleted=0", false, "", "");
                    if (dtUH == null || dtUH.Rows.Count == 0 || dtUH.Rows[0][0].ToString() == AppConstants.Zero)
                        throw new Exception(AppError.AuthenticationFailed);
                    dtUH = null;
                }
            }
            return oldObj;
        }
        public async static Task<List<SubscriptionService>> SubscriptionService(string filterCondition, int page, int pageSize, string orderBy)
        {
            // orderBy is appended after the paged query only once IsFilterCondition accepts it.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            return DTO.SubscriptionService(await Utils.V(ErpWeb.Services.Models.SubscriptionService.ALL(filterCondition, page, pageSize) + orderBy));
        }
        public async static Task<List<SubscriptionService>> SubscriptionService(int EntryId)
        {
            // The id is appended after StoreProcedures.spSubscriptionService.
            // GetSubscriptionServiceForUpdate counts on exactly one row per id.
            return DTO.SubscriptionService(await Utils.V(StoreProcedures.spSubscriptionService + EntryId.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<SubscriptionService>> SubscriptionService(string filterByNumericColumn, string filterByTextColumn)
        {
            // Both filters are compared to AppConstants.NULL after lowercasing. A numeric filter
            // must otherwise parse as an int, and a text filter must be at most 150 characters, or
            // the matching AppError is thrown.
            if (filterByNumericColumn.ToLower() != AppConstants.NULL && !int.TryParse(filterByNumericColumn, out _))
                throw new Exception(AppError.InsufficientFilters);
            if (filterByTextColumn.ToLower() != AppConstants.NULL && filterByTextColumn.Length > 150)
                throw new Exception(AppError.TextLimitExceed);
            // The text filter goes through SingleQuotesExceptNull and is prefixed with N after a
            // comma following the numeric value.
            return DTO.SubscriptionService(await Utils.V(@"exec " + StoreProcedures.sp_CRUD + filterByNumericColumn + ",N" + filterByTextColumn.SingleQuotesExceptNull()));
        }
        public async static Task<List<SubscriptionService>> SubscriptionService(string filterCondition, int page, int pageSize)
        {
            return DTO.SubscriptionService(await Utils.V(ErpWeb.Services.Models.SubscriptionService.ALL(filterCondition, page, pageSize)));
        }
        public async static Task<List<SubscriptionService>> SubscriptionService(string filterCondition, string orderByColumn, int sortOrderEnum, int page, int pageSize)
        {
            // The column and the sort number are appended after the paged query, each preceded by
            // a space; for example, "Name" and 1 add " Name 1".
            return DTO.SubscriptionService(await Utils.V(ErpWeb.Services.Models.SubscriptionService.ALL(filterCondition, page, pageSize) + " " + orderByColumn + " " + sortOrderEnum.ToString(CultureInfo.InvariantCulture)));
        }
        public async static Task<List<SubscriptionService>> SubscriptionService()
        {
            return DTO.SubscriptionService(await Utils.V(ErpWeb.Services.Models.SubscriptionService.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public async static Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(SubscriptionServiceFeatures postData)
        {
            // Validation with the Create action happens before any fragment is built.
            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Create);
            // col is the column list, actVal the value list, val the name=value list and sql the
            // AND conditions. Only the two keys and the min and max values enter sql; Notes and
            // the audit columns are written but not matched on.
            string col = "", val = "", actVal = "", name = "", sql = "";
            name = Utils.valNull(postData.SubscriptionServiceFK.ToString(CultureInfo.InvariantCulture), true);
            col += ", " + AppConstants.SubscriptionServiceFK;
            actVal += ", " + name;
            val += ", " + AppConstants.SubscriptionServiceFK + AppConstants.Equals + name;
            sql += " AND " + AppConstants.SubscriptionServiceFK + AppConstants.Equals + name;
            name = Utils.valNull(postData.SubscriptionFeaturesFK.ToString(CultureInfo.InvariantCulture), true);
            col += ", " + AppConstants.SubscriptionFeaturesFK;
            actVal += ", " + name;
            val += ", " + AppConstants.SubscriptionFeaturesFK + AppConstants.Equals + name;
            sql += " AND " + AppConstants.SubscriptionFeaturesFK + AppConstants.Equals + name;
            name = Utils.valNull(postData.ConfigMinValue);
            col += ", " + AppConstants.ConfigMinValue;
            actVal += ", " + name;
            val += ", " + AppConstants.ConfigMinValue + AppConstants.Equals + name;
            sql += " AND " + AppConstants.ConfigMinValue + AppConstants.Equals + name;
            name = Utils.valNull(postData.ConfigMaxValue);
            col += ", " + AppConstants.ConfigMaxValue;
            actVal += ", " + name;
            val += ", " + AppConstants.ConfigMaxValue + AppConstants.Equals + name;
            sql += " AND " + AppConstants.ConfigMaxValue + AppConstants.Equals + name;
            name = Utils.valNull(postData.Notes);
            col += ", " + AppConstants.Notes;
            actVal += ", " + name;
            val += ", " + AppConstants.Notes + AppConstants.Equals + name;
            name = Utils.valNull(postData.CreatedBy.ToString(),true);
            col += ", " + AppConstants.CreatedBy;
            actVal += ", " + name;
            val += ", " + AppConstants.CreatedBy + AppConstants.Equals + name;
            name = Utils.valNull(Utils.ToDateString(postData.CreatedOn));
            col += ", " + AppConstants.CreatedOn;
            actVal += ", " + name;
            val += ", " + AppConstants.CreatedOn + AppConstants.Equals + name;
            // UpdatedBy, UpdatedOn and IsDeleted always start as AppConstants.NULL,
            // AppConstants.NULL and AppConstants.Zero.
            name = AppConstants.NULL;
            col += ", " + AppConstants.UpdatedBy;
            actVal += ", " + name;
            val += ", " + AppConstants.UpdatedBy + AppConstants.Equals + name;
            name = AppConstants.NULL;
            col += ", " + AppConstants.UpdatedOn;
            actVal += ", " + name;
            val += ", " + AppConstants.UpdatedOn + AppConstants.Equals + name;
            name = AppConstants.Zero;
            col += ", " + AppConstants.IsDeleted;
            actVal += ", " + name;
            val += ", " + AppConstants.IsDeleted + AppConstants.Equals + name;
            // Substring(2) drops each leading ", ", Substring(5) drops the first " AND ", and
            // ='null' in the conditions becomes IS NULL before the fragments go to Utils.I with
            // Procedures.usp_CRUD.
            return DTO.SubscriptionServiceFeatures(await Utils.I(Procedures.usp_CRUD, col.Substring(2), actVal.Substring(2), val.Substring(2), sql.Substring(5).Replace(@"='null'", @" IS NULL ")));
        }
    }
}
