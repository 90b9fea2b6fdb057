/*
 * Reads, updates and deletes WsBrarerexApi rows, with most query text built from global::A.OTWB.B
 * calls joined to caller values. Reads run through Utils.V and DTO.WsBrarerexApi, and the paged
 * ones start from Models.WsBrarerexApi.ALL. Update and Delete first pass
 * BusinessLogic.ValidateBeforePost. GetForEdit then reloads the stored row and enforces the
 * version and ownership rules. Update sends only changed fields through Utils.K, and Delete sends
 * the key condition through Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsBrarerexApi>> WsBrarerexApi(int EntryID)
        {
            // EntryID is formatted with the invariant culture and appended to the query text.
            return DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1963584) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// FunctionName must be non-null, since ToLower is called on it.
        /// </summary>
        public static async Task<List<WsBrarerexApi>> WsBrarerexApiByFunctionName(string FunctionName)
        {
            List<WsBrarerexApi> result;
            // Names longer than 250 characters throw, unless their lowered form equals the value
            // returned by global::A.OTWB.B(1525).
            if (FunctionName.ToLower() != global::A.OTWB.B(1525) && FunctionName.Length > 250)
            {
                throw new Exception(global::A.OTWB.B(1932544));
            }
            // The name is appended through Utils.SingleQuotesExceptNull.
            result = DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1963643) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(FunctionName)));
            return result;
        }

        public static async Task<List<WsBrarerexApi>> WsBrarerexApi(string q, int PageNumber, int PageSize)
        {
            return DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApi.ALL(q, PageNumber, PageSize)));
        }

        public static async Task<List<WsBrarerexApi>> WsBrarerexApi(string q, string FilterColumn, int FilterValue, int PageNumber, int PageSize)
        {
            // IsColumnName must accept FilterColumn; otherwise an ArgumentException naming that
            // parameter is thrown before any query runs.
            if (!IsColumnName(FilterColumn)) throw new ArgumentException("Invalid column name.", nameof(FilterColumn));
            // FilterValue is formatted with the invariant culture.
            return DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApi.ALL(q, PageNumber, PageSize) + global::A.OTWB.B(1493668) + FilterColumn + global::A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<WsBrarerexApi>> WsBrarerexApi(string q, int PageNumber, int PageSize, string extraWhere)
        {
            // extraWhere is appended verbatim, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(extraWhere)) throw new Exception("Invalid filter");
            return DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApi.ALL(q, PageNumber, PageSize) + extraWhere));
        }

        public static async Task<List<WsBrarerexApi>> WsBrarerexApi()
        {
            // Returns the first page, using the default page number and size from Utils.
            return DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsBrarerexApi.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns the stored row only when exactly one row has this EntryID and its SysRowVersion
        /// matches the incoming one, so edits from a stale copy throw. The further ownership
        /// lookups run only when UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        private static async Task<WsBrarerexApi> GetForEdit(WsBrarerexApi WsBrarerexApi)
        {
            List<WsBrarerexApi> existing;
            WsBrarerexApi objOld;
            existing = await CRUD.WsBrarerexApi(WsBrarerexApi.EntryID);
            if (existing == null || existing.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }

            objOld = existing[0];
            if (objOld.SysRowVersion != WsBrarerexApi.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }

            if (WsBrarerexApi.UpdatedBy.HasValue && objOld.CreatedBy.HasValue && objOld.CreatedBy.Value != WsBrarerexApi.UpdatedBy.Value)
            {
                List<Config> configs;
                List<UserData> users;
                configs = await DTO.Config(global::A.OTWB.B(14533) + WsBrarerexApi.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A Config match for the updater ends the checks here and lets the edit through.
                if (configs == null || configs.Count == 0)
                {
                    // The user lookup combines the session's user id and session id with the
                    // stored creator.
                    users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + objOld.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // If no active, not deleted user row comes back, the permission lookup is
                    // skipped and the stored row is returned.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable permission;
                        permission = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + WsBrarerexApi.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + objOld.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when the permission query returns no table, no rows, or a first
                        // cell equal to global::A.OTWB.B(1534).
                        if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                    }
                }
            }

            return objOld;
        }

        public static async Task<List<WsBrarerexApi>> Update(WsBrarerexApi WsBrarerexApi)
        {
            // Validation with CrudAction.Edit runs before the stored row is loaded.
            await BusinessLogic.ValidateBeforePost(WsBrarerexApi, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);
            string setClause = "";
            string whereClause = "";
            string newValue = "";
            string oldValue = "";
            WsBrarerexApi old = await GetForEdit(WsBrarerexApi);
            // whereClause holds the key condition. Each later field adds a SET fragment only when
            // its valNull form differs from the stored one.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.EntryID.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(1492638) + newValue;
            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.FunctionName);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.FunctionName);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1932091) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.HttpEndPoint);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.HttpEndPoint);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1932219) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.HttpMethod);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.HttpMethod);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1932279) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.XmlRoot);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.XmlRoot);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1952708) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.XmlRootUser);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.XmlRootUser);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1961515) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.XmlRootTrans);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.XmlRootTrans);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1961577) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.Notes);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.Notes);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1493964) + newValue;
            }

            // EntryID, UpdatedBy and IsDeleted go through valNull with the second argument true,
            // while the text fields and UpdatedOn do not.
            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.UpdatedBy.ToString(), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1492412) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(WsBrarerexApi.UpdatedOn));
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(old.UpdatedOn));
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1492464) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1492516) + newValue;
            }

            newValue = ErpWeb.Services.MyCode.Utils.valNull(WsBrarerexApi.HttpResponseEndPoint);
            oldValue = ErpWeb.Services.MyCode.Utils.valNull(old.HttpResponseEndPoint);
            if (newValue != oldValue)
            {
                setClause = setClause + global::A.OTWB.B(1932355) + newValue;
            }

            // When no field has changed, the method returns null without any database call.
            if (setClause == "")
            {
                return null;
            }

            List<WsBrarerexApi> result;
            // Substring(2) and Substring(5) drop fixed-length prefixes from the start of the SET
            // list and the key condition. The Replace pair is then applied to the key condition
            // before Utils.K runs.
            result = DTO.WsBrarerexApi(await ErpWeb.Services.MyCode.Utils.K(global::A.OTWB.B(1963553), setClause.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
            return result;
        }

        public static async Task<int> Delete(WsBrarerexApi WsBrarerexApi)
        {
            await BusinessLogic.ValidateBeforePost(WsBrarerexApi, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string EntryIDControlName = "";
            WsBrarerexApi WsBrarerexApiOld;
            string Values;
            int num;
            // GetForEdit throws on a missing row, a version mismatch or a failed ownership check,
            // so the delete only runs for a current, permitted copy.
            WsBrarerexApiOld = await GetForEdit(WsBrarerexApi);
            Values = WsBrarerexApi.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Values))
            {
                Values = global::A.OTWB.B(1525);
            }

            EntryIDControlName = EntryIDControlName + global::A.OTWB.B(1492638) + Values;
            // Utils.M runs with the key condition, and its integer result is returned.
            num = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1963553), EntryIDControlName.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return num;
        }
    }
}
