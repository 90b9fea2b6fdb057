/*
 * Reads UserDeviceNotice and CmsClient rows and creates, edits and deletes CmsClient records by
 * building SQL text for the Utils helpers V, I, K and M. CmsClientEdit and CmsClientDelete first
 * call GetEditableDbValue, which loads the stored record, enforces the SysRowVersion match and
 * checks whether the updater may change another user's record. Edit compares each field with the
 * stored value and sends only the differences. Each write trims a leading ", " or " AND " with
 * Substring before the call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        public async static Task<List<UserDeviceNotice>> UserDeviceNotice(string par, string UserFK, int DeviceFK, int pageNumber, int pageSize)
        {
            // A null UserFK becomes the SQL NULL literal. Any other value becomes an N'' string
            // with single quotes doubled; for example a'b becomes N'a''b'.
            string userFKLiteral = UserFK == null ? "NULL" : "N'" + UserFK.Replace("'", "''") + "'";
            // DeviceFK is formatted with the invariant culture and appended after the UserFK test.
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.UserDeviceNotice.ALL(par, pageNumber, pageSize) + " AND UserFK = " + userFKLiteral + " AND DeviceFK = " + DeviceFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.UserDeviceNotice(rdr);
        }
        public async static Task<List<UserDeviceNotice>> UserDeviceNotice(string par, int pageNumber, int pageSize, string filter)
        {
            // filter is appended directly after the ALL query once IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.UserDeviceNotice.ALL(par, pageNumber, pageSize) + filter);
            return DTO.UserDeviceNotice(rdr);
        }
        public async static Task<List<CmsClient>> CmsClient()
        {
            SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CmsClient.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CmsClient(rdr);
        }
        public async static Task<List<CmsClient>> CmsClient(int par)
        {
            SqlDataReader rdr = await Utils.V("SELECT * FROM CmsClient WHERE EntryID = " + par.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.CmsClient(rdr);
        }
        public async static Task<List<CmsClient>> CmsClientAdmin(string par = "")
        {
            // The using block disposes the reader once DTO.CmsClient has returned, unlike the
            // other readers in this file.
            using (SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CmsClient.ALL(par, ErpWeb.Services.MyCode.Utils.PageNumberDefault, ErpWeb.Services.MyCode.Utils.PageSizeDefault)))
                return DTO.CmsClient(rdr);
        }
        /// <summary>
        /// Collects the column list, the value list, a display list and a condition in ins built
        /// only from ClientName. All are passed to Utils.I.
        /// </summary>
        public async static Task<List<CmsClient>> CmsClientCreate(CmsClient mdl)
        {
            await BusinessLogic.ValidateBeforePost(mdl, MyCode.Utils.CrudAction.Create);
            string cols = "", ins = "", val = "", vals = "", valsDisplay = "";

            val = Utils.valNull(mdl.ClientName);
            ins += " AND ClientName = " + val;
            cols += ", ClientName";
            valsDisplay += ", ClientName = " + val;
            vals += ", " + val;

            val = Utils.valNull(mdl.CustomerFK.ToString(), true);
            cols += ", CustomerFK";
            valsDisplay += ", CustomerFK = " + val;
            vals += ", " + val;

            val = Utils.valNull(mdl.CreatedBy.ToString(), true);
            cols += ", CreatedBy";
            valsDisplay += ", CreatedBy = " + val;
            vals += ", " + val;

            val = Utils.valNull(Utils.ToDateString(mdl.CreatedOn));
            cols += ", CreatedOn";
            valsDisplay += ", CreatedOn = " + val;
            vals += ", " + val;

            // UpdatedBy and UpdatedOn are always NULL and IsDeleted always 0 on create.
            val = "NULL";
            cols += ", UpdatedBy";
            valsDisplay += ", UpdatedBy = " + val;
            vals += ", " + val;

            val = "NULL";
            cols += ", UpdatedOn";
            valsDisplay += ", UpdatedOn = " + val;
            vals += ", " + val;

            val = "0";
            cols += ", IsDeleted";
            valsDisplay += ", IsDeleted = " + val;
            vals += ", " + val;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ", so
            // ins becomes "ClientName = …".
            SqlDataReader rdr = await Utils.I("CmsClient", cols.Substring(2), vals.Substring(2), valsDisplay.Substring(2), ins.Substring(5).Replace("WHERE row", "WHERE FileID"));
            return DTO.CmsClient(rdr);
        }
        /// <summary>
        /// Returns null without any SQL when no tracked field changed. Otherwise it sends only the
        /// changed "col = value" pairs, keyed on EntryID.
        /// </summary>
        public async static Task<List<CmsClient>> CmsClientEdit(CmsClient mdl)
        {
            await BusinessLogic.ValidateBeforePost(mdl, MyCode.Utils.CrudAction.Edit);
            string display = "", whr = "", val = "", oldVal = "";
            // Throws before any comparison if the record is missing, stale or not editable by this
            // user.
            CmsClient dbVal = await GetEditableDbValue(mdl);

            val = Utils.valNull(mdl.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            whr += " AND EntryID = " + val;

            val = Utils.valNull(mdl.ClientName);
            oldVal = Utils.valNull(dbVal.ClientName);
            if (val != oldVal) display += ", ClientName = " + val;

            val = Utils.valNull(mdl.CustomerFK.ToString(), true);
            oldVal = Utils.valNull(dbVal.CustomerFK.ToString(), true);
            if (val != oldVal) display += ", CustomerFK = " + val;

            val = Utils.valNull(mdl.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(dbVal.UpdatedBy.ToString(), true);
            if (val != oldVal) display += ", UpdatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(mdl.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(dbVal.UpdatedOn));
            if (val != oldVal) display += ", UpdatedOn = " + val;

            val = Utils.valNull(mdl.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(dbVal.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (val != oldVal) display += ", IsDeleted = " + val;

            // The empty check also keeps Substring(2) from running on an empty string.
            if (display == "") return null;
            SqlDataReader rdr = await Utils.K("CmsClient", display.Substring(2), whr.Substring(5).Replace("WHERE row", "WHERE FileID"));
            return DTO.CmsClient(rdr);
        }
        /// <summary>
        /// GetEditableDbValue is called only for its checks. The delete is keyed on EntryID alone.
        /// </summary>
        public async static Task<int> CmsClientDelete(CmsClient mdl)
        {
            await BusinessLogic.ValidateBeforePost(mdl, MyCode.Utils.CrudAction.Delete);
            string whr = "", par = "";
            CmsClient dbVal = await GetEditableDbValue(mdl);
            par = mdl.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(par)) par = "NULL";
            whr += " AND EntryID = " + par;
            return await Utils.M("CmsClient", whr.Substring(5).Replace("WHERE row", "WHERE FileID"));
        }
        /// <summary>
        /// Returns the stored CmsClient once the row is found exactly once and its SysRowVersion
        /// matches. When another user edits the record, further checks apply.
        /// </summary>
        private async static Task<CmsClient> GetEditableDbValue(CmsClient mdl)
        {
            List<CmsClient> lst = await CmsClient(mdl.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception("The record could not be found.");
            CmsClient dbVal = lst[0];
            if (dbVal.SysRowVersion != mdl.SysRowVersion) throw new Exception("The record has been changed by another user.");
            if (mdl.UpdatedBy.HasValue && dbVal.CreatedBy.HasValue && dbVal.CreatedBy.Value != mdl.UpdatedBy.Value)
            {
                // Any Config row returned for the updater's id followed by "DataEditRestricted"
                // returns the stored record with no further checks.
                List<Config> config = await DTO.Config("" + mdl.UpdatedBy.Value.ToString() + "DataEditRestricted");
                if (config != null && config.Count > 0) return dbVal;
                List<UserData> users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ", @EntryID=" + dbVal.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() + ", @PageSize=" + 1.ToString());
                // The supervisor check runs only when the creator is found, active and not
                // deleted. Otherwise the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dtSupervisorRole = await Utils.GetDTAsync("SELECT ISNULL(COUNT(*),0) FROM dbo.fnSupervisors(" + mdl.UpdatedBy.Value.ToString() + ", " + dbVal.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null or empty result, or a count of "0" from dbo.fnSupervisors, means the
                    // updater is not a supervisor of the creator and the change is refused.
                    if (dtSupervisorRole == null || dtSupervisorRole.Rows.Count == 0 || dtSupervisorRole.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not authrised to modify others data!");
                    }
                    dtSupervisorRole = null;
                }
            }
            return dbVal;
        }
    }
    #endregion
}
