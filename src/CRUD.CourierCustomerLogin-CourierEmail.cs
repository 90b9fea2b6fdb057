using ErpWeb.Services.MyCode;
using A;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validates with the Delete action, then awaits Update so a missing or stale login throws
        /// before the EntryID condition is built. It returns the int from M.
        /// </summary>
        public static async Task<int> Delete(CourierCustomerLogin uc)
        {
            await BusinessLogic.ValidateBeforePost(uc, CrudAction.Delete);
            string strWhere = "", configx = "";
            CourierCustomerLogin ocl = await Update(uc);
            configx = uc.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(configx)) configx = OTWB.B(1525);
            strWhere += OTWB.B(1492638) + configx;
            return await M(OTWB.B(1526226), strWhere.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Returns the single stored login once the row exists, SysRowVersion matches, and any
        /// cross-user permission check passes.
        /// </summary>
        public static async Task<CourierCustomerLogin> Update(CourierCustomerLogin uc)
        {
            List<CourierCustomerLogin> lmAll = await CourierCustomerLogin(uc.EntryID);
            if (lmAll == null || lmAll.Count != 1) throw new Exception(OTWB.B(1492669));
            CourierCustomerLogin ocl = lmAll[0];
            if (ocl.SysRowVersion != uc.SysRowVersion) throw new Exception(OTWB.B(1492740));
            if (uc.UpdatedBy.HasValue && ocl.CreatedBy.HasValue && ocl.CreatedBy.Value != uc.UpdatedBy.Value)
            {
                List<Config> lmConfigs = await DTO.Config(OTWB.B(14533) + uc.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // A non-empty config result skips the nested checks and the method falls through
                // to return ocl, the same outcome as the early return in CheckConcurrency.
                if (lmConfigs == null || lmConfigs.Count == 0)
                {
                    List<UserData> lmUd = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + ocl.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (lmUd != null && lmUd.Count > 0 && lmUd[0].IsActive && !lmUd[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync(OTWB.B(1492892) + uc.UpdatedBy.Value.ToString() + OTWB.B(2226) + ocl.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // Throws when the permission query gives no table, no rows, or a first
                        // cell equal to the OTWB.B(1534) text.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                        dt = null;
                    }
                }
            }
            return ocl;
        }

        /// <summary>
        /// Uses empty filter text with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<CourierCustomerLogin>> Gets()
        {
            SqlDataReader sdr = await V(ErpWeb.Services.Models.CourierCustomerLogin.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourierCustomerLogin(sdr);
        }

        public static async Task<List<CourierCustomerLogin>> Gets(int id)
        {
            // id is written with the invariant culture after the OTWB.B(1526279) prefix.
            SqlDataReader sdr = await V(OTWB.B(1526279) + id.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerLogin(sdr);
        }

        public static async Task<List<CourierCustomerLogin>> GetsForAddEdit(string entryid)
        {
            // entryid must parse as an int or, lowercased, equal the OTWB.B(1525) text. It is then
            // appended as is.
            if (entryid.ToLower() != OTWB.B(1525) && !int.TryParse(entryid, out int entryIDx)) throw new Exception(OTWB.B(1524944));
            SqlDataReader sdr = await V(OTWB.B(1526406) + entryid);
            return DTO.CourierCustomerLogin(sdr);
        }

        public static async Task<List<CourierCustomerLogin>> GetsPagedFilteredSorted(string filter, int pages, int records)
        {
            SqlDataReader sdr = await V(ErpWeb.Services.Models.CourierCustomerLogin.ALL(filter, pages, records));
            return DTO.CourierCustomerLogin(sdr);
        }


        public static async Task<List<CourierCustomerLogin>> GetsForUserFiltered(string filter, string userID, int limit, int pages, int records)
        {
            if (!IsFilterCondition(userID)) throw new Exception("Invalid filter");
            // userID must pass IsFilterCondition. The same OTWB.B(1493668) and OTWB.B(1493675)
            // texts surround the column and order in the attachment-type sort overload, so userID
            // and limit fill those two slots here.
            SqlDataReader sdr = await V(ErpWeb.Services.Models.CourierCustomerLogin.ALL(filter, pages, records) + OTWB.B(1493668) + userID + OTWB.B(1493675) + limit.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerLogin(sdr);
        }

        public static async Task<List<CourierCustomerLogin>> GetsPagedFilteredSorted(string filter, int pages, int records, string sort)
        {
            // sort must pass IsFilterCondition and is appended directly after the ALL text.
            if (!IsFilterCondition(sort)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await V(ErpWeb.Services.Models.CourierCustomerLogin.ALL(filter, pages, records) + sort);
            return DTO.CourierCustomerLogin(sdr);
        }

    }

    public partial class CRUD
    {

        /// <summary>
        /// Builds the lookup condition from EmailAddress alone, along with the column list, values
        /// and assignments in step, for a new courier email.
        /// </summary>
        public static async Task<List<CourierEmail>> Save(CourierEmail uc)
        {
            await BusinessLogic.ValidateBeforePost(uc, CrudAction.Create);

            string lockInfo, lockValues, lockValuesx, lockUpdates;
            lockInfo = lockValues = lockValuesx = lockUpdates = "";


            var lock_EmailAddress = ErpWeb.Services.MyCode.Utils.valNull(uc.EmailAddress);
            lockInfo += OTWB.B(1498018) + lock_EmailAddress;
            lockValues += OTWB.B(2226) + lock_EmailAddress;lockValuesx += OTWB.B(1498059);
            lockUpdates += OTWB.B(1498088) + lock_EmailAddress;
            var lock_CustomerFK = ErpWeb.Services.MyCode.Utils.valNull(uc.CustomerFK.ToString(), true);
            lockValues += OTWB.B(2226) + lock_CustomerFK;lockValuesx += OTWB.B(1498183);
            lockUpdates += OTWB.B(1498208) + lock_CustomerFK;
            var lock_CreatedBy = ErpWeb.Services.MyCode.Utils.valNull(uc.CreatedBy.ToString(), true);
            lockValues += OTWB.B(2226) + lock_CreatedBy;lockValuesx += OTWB.B(1492285);
            lockUpdates += OTWB.B(1492308) + lock_CreatedBy;
            var lock_CreatedOn = ErpWeb.Services.MyCode.Utils.valNull(uc.CreatedOn.ToDateString());
            lockValues += OTWB.B(2226) + lock_CreatedOn;lockValuesx += OTWB.B(1492337);
            lockUpdates += OTWB.B(1492360) + lock_CreatedOn;
            // The last three entries use fixed OTWB.B texts rather than properties of uc, so the
            // item's values for those columns are not sent.
            var lock_UpdatedBy = OTWB.B(1525);
            lockValues += OTWB.B(2226) + lock_UpdatedBy;lockValuesx += OTWB.B(1492389);
            lockUpdates += OTWB.B(1492412) + lock_UpdatedBy;
            var lock_UpdatedOn = OTWB.B(1525);
            lockValues += OTWB.B(2226) + lock_UpdatedOn;lockValuesx += OTWB.B(1492441);
            lockUpdates += OTWB.B(1492464) + lock_UpdatedOn;
            var lock_SysRowVersion = OTWB.B(1534);
            lockValues += OTWB.B(2226) + lock_SysRowVersion;lockValuesx += OTWB.B(1492493);
            lockUpdates += OTWB.B(1492516) + lock_SysRowVersion;

            // The column, value and assignment lists lose two leading characters and the condition
            // loses five before the Replace and the call to I.
            SqlDataReader sdr = await I(OTWB.B(1526554), lockValuesx.Substring(2), lockValues.Substring(2), lockUpdates.Substring(2), lockInfo.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.CourierEmail(sdr);
        }

        public static async Task<List<CourierCustomerLogin>> CourierCustomerLogin(int EntryID)
        {
            // The only read here that passes EntryID as a SqlParameter instead of concatenating
            // it. Update(CourierCustomerLogin) uses it to load the stored row.
            return DTO.CourierCustomerLogin(await Utils.V("SELECT * FROM [dbo].[tbCourierCustomerLogin] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
