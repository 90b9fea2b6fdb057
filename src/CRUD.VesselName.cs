/*
 * Creates, updates, deletes and looks up VesselName rows through instance methods. Two static
 * helpers support them: VesselName(int) and GetVerifiedEntry. Values are formatted with string
 * extension calls (valNull, ToDateString), and query text runs through the V extension or Utils.I,
 * Utils.K and Utils.M. Update and Delete first pass through GetVerifiedEntry, which checks
 * existence, row version and ownership. Create names VesselFK, VesselFullName and DateStarted as
 * the match fields. Every condition string passed to I, K and M has its single quotes removed
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region VesselName
    public partial class CRUD
    {
        /// <summary>
        /// Example: EntryID 15 builds " and EntryID=15", and Substring(5) trims it to "EntryID=15".
        /// The row from GetVerifiedEntry is not used; the call matters only because it throws on a
        /// stale or forbidden delete.
        /// </summary>
        public async Task<int> Delete(VesselName item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            string q = "";
            string cols = "";
            VesselName db = await GetVerifiedEntry(item);
            cols = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(cols))
                cols = "null";

            q = q + " and EntryID=" + cols;

            return await Utils.M("VesselName", q.Substring(5).Replace("'", ""));
        }

        /// <summary>
        /// Exactly one row must exist for the EntryID, and its SysRowVersion must equal the
        /// caller's, otherwise the method throws. When a different user is editing, any row from
        /// Config_Search with ConfigKey 'AdminUser' returns at once. Otherwise UserData_Search
        /// looks up the creator using the session user and the quoted session ID, with page 1 and
        /// size 1. If the creator is active and not deleted, dbo.CanEditOthersRecords decides. An
        /// empty result or a "0" throws.
        /// </summary>
        private static async Task<VesselName> GetVerifiedEntry(VesselName item)
        {
            List<VesselName> list = await VesselName(item.EntryID);
            if (list == null || list.Count != 1)
                throw new Exception("The record does not exist or is duplicated, please refresh your data!");

            VesselName db = list[0];
            if (!(db.SysRowVersion == item.SysRowVersion))
                throw new Exception("The record has been changed by another user, please refresh your data!");

            if (item.UpdatedBy.HasValue && db.CreatedBy.HasValue && db.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("Config_Search @UserFK = " + item.UpdatedBy.Value.ToString() + ",@ConfigKey = 'AdminUser'");
                if (config != null && config.Count > 0)
                    return db;

                List<UserData> users = await DTO.UserData("UserData_Search @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ",@EntryID = " + db.CreatedBy.Value.ToString() +
                    ",@pageNumber = " + 1.ToString() +
                    ",@pageSize = " + 1.ToString());

                // A creator that is missing, inactive or deleted skips the CanEditOthersRecords
                // call, so the edit is allowed.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select dbo.CanEditOthersRecords(" + item.UpdatedBy.Value.ToString() + ", " + db.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to modify a record created by another user!");
                }
            }

            return db;
        }

        /// <summary>
        /// Static so that GetVerifiedEntry can call it. The EntryID is formatted with
        /// InvariantCulture.
        /// </summary>
        public static async Task<List<VesselName>> VesselName(int modelEntryID)
        {
            string q = "select * from VesselName where EntryID = " + modelEntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader sdr = await q.V();
            return DTO.VesselName(sdr);
        }

        /// <summary>
        /// Each region formats one field and appends it to vals, cols and upd. Only VesselFK,
        /// VesselFullName and DateStarted are also added to q, so those three form the match
        /// condition passed to Utils.I. UpdatedBy and UpdatedOn are always sent as null and
        /// IsDeleted as 0, so a new row never carries update details from the caller.
        /// </summary>
        public async Task<List<VesselName>> CreateAsync(VesselName item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string cols = "";
            string q = "";
            string val = "";
            string vals = "";
            string upd = "";

            #region VesselFK
            val = item.VesselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            q = q + " and VesselFK=" + val;
            vals = vals + ", " + val;
            cols += ", VesselFK";
            upd = upd + ", VesselFK=" + val;
            #endregion

            #region VesselFullName
            val = item.VesselFullName.valNull();
            q = q + " and VesselFullName=" + val;
            vals = vals + ", " + val;
            cols += ", VesselFullName";
            upd = upd + ", VesselFullName=" + val;
            #endregion

            #region DateStarted
            val = item.DateStarted.ToDateString().valNull();
            q = q + " and DateStarted=" + val;
            vals = vals + ", " + val;
            cols += ", DateStarted";
            upd = upd + ", DateStarted=" + val;
            #endregion

            #region DateStopped
            val = item.DateStopped.ToDateString().valNull();
            vals = vals + ", " + val;
            cols += ", DateStopped";
            upd = upd + ", DateStopped=" + val;
            #endregion

            #region VesselNameAppnFK
            val = item.VesselNameAppnFK.ToString().valNull(true);
            vals = vals + ", " + val;
            cols += ", VesselNameAppnFK";
            upd = upd + ", VesselNameAppnFK=" + val;
            #endregion

            #region CreatedBy
            val = item.CreatedBy.ToString().valNull(true);
            vals = vals + ", " + val;
            cols += ", CreatedBy";
            upd = upd + ", CreatedBy=" + val;
            #endregion

            #region CreatedOn
            val = item.CreatedOn.ToDateString().valNull();
            vals = vals + ", " + val;
            cols += ", CreatedOn";
            upd = upd + ", CreatedOn=" + val;
            #endregion

            #region UpdatedBy
            val = "null";
            vals = vals + ", " + val;
            cols += ", UpdatedBy";
            upd = upd + ", UpdatedBy=" + val;
            #endregion

            #region UpdatedOn
            val = "null";
            vals = vals + ", " + val;
            cols += ", UpdatedOn";
            upd = upd + ", UpdatedOn=" + val;
            #endregion

            #region IsDeleted
            val = "0";
            vals = vals + ", " + val;
            cols += ", IsDeleted";
            upd = upd + ", IsDeleted=" + val;
            #endregion

            // Substring(2) strips the leading ", " from the three lists, and Substring(5) strips
            // the leading " and " from q. Replace removes every single quote from the condition,
            // including any inside the formatted values.
            SqlDataReader sdr = await Utils.I("VesselName", cols.Substring(2), vals.Substring(2), upd.Substring(2), q.Substring(5).Replace("'", ""));
            return DTO.VesselName(sdr);
        }
        /// <summary>
        /// cols holds only the EntryID condition. q collects ", Field=value" pairs for the fields
        /// whose formatted text differs from the verified stored row. CreatedBy and CreatedOn are
        /// never compared, so they cannot be changed here. An unchanged item returns null without
        /// calling Utils.K.
        /// </summary>
        public async Task<List<VesselName>> UpdateAsync(VesselName item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
            string q = "";
            string cols = "";
            string val = "";
            string val1 = "";
            VesselName db = await GetVerifiedEntry(item);

            val = item.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            cols = cols + " and EntryID=" + val;

            #region VesselFK (Int32)
            val = item.VesselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            val1 = db.VesselFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != val1)
                q = q + ", VesselFK=" + val;
            #endregion


            #region VesselFullName (String)
            val = item.VesselFullName.valNull();
            val1 = db.VesselFullName.valNull();
            if (val != val1)
                q = q + ", VesselFullName=" + val;
            #endregion

            #region DateStarted (String)
            val = item.DateStarted.ToDateString().valNull();
            val1 = db.DateStarted.ToDateString().valNull();
            if (val != val1)
                q = q + ", DateStarted=" + val;
            #endregion

            #region DateStopped (String)
            val = item.DateStopped.ToDateString().valNull();
            val1 = db.DateStopped.ToDateString().valNull();
            if (val != val1)
                q = q + ", DateStopped=" + val;
            #endregion

            #region VesselNameAppnFK (Int32)
            val = item.VesselNameAppnFK.ToString().valNull(true);
            val1 = db.VesselNameAppnFK.ToString().valNull(true);
            if (val != val1)
                q = q + ", VesselNameAppnFK=" + val;
            #endregion

            #region UpdatedBy (Int32)
            val = item.UpdatedBy.ToString().valNull(true);
            val1 = db.UpdatedBy.ToString().valNull(true);
            if (val != val1)
                q = q + ", UpdatedBy=" + val;
            #endregion

            #region UpdatedOn (String)
            val = item.UpdatedOn.ToDateString().valNull();
            val1 = db.UpdatedOn.ToDateString().valNull();
            if (val != val1)
                q = q + ", UpdatedOn=" + val;
            #endregion

            #region IsDeleted (Boolean)
            val = item.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            val1 = db.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (val != val1)
                q = q + ", IsDeleted=" + val;
            #endregion


            if (q == "")
                return null;

            SqlDataReader sdr = await Utils.K("VesselName", q.Substring(2), cols.Substring(5).Replace("'", ""));
            return DTO.VesselName(sdr);
        }
        /// <summary>
        /// Each argument may be "null" in any case, which becomes an IS NULL test. Anything else
        /// must parse, or fit in 250 characters. Example: VesselFK "NULL" gives "VesselFK IS NULL",
        /// and "12" gives "VesselFK=12". DateStarted is only checked with TryParse. The caller's
        /// own text is then quoted as given, not reformatted.
        /// </summary>
        public async Task<List<VesselName>> VesselNameID(string VesselFK, string VesselFullName, string DateStarted)
        {
            if (VesselFK.ToLower() != "null" && !int.TryParse(VesselFK, out int vesselFK))
            {
                throw new Exception("Invalid VesselFK, please assign the correct type.");
            }
            if (VesselFullName.ToLower() != "null" && VesselFullName.Length > 250)
            {
                throw new Exception("Invalid VesselFullName, the maximum length is 250 characters.");
            }
            if (DateStarted.ToLower() != "null" && !DateTime.TryParse(DateStarted, out DateTime dateStarted))
            {
                throw new Exception("Invalid DateStarted, please assign the correct type.");
            }

            string q = "select * from VesselName where VesselFK" + (VesselFK.ToLower() == "null" ? " IS NULL" : "=" + VesselFK) +
                " and VesselFullName" + (VesselFullName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(VesselFullName)) +
                " and DateStarted" + (DateStarted.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(DateStarted));

            SqlDataReader sdr = await q.V();
            return DTO.VesselName(sdr);
        }
        public async Task<List<VesselName>> SearchValByID(string VesselFK, int PageNo, int PageSize)
        {
            if (!string.IsNullOrEmpty(VesselFK) && VesselFK.ToLower() != "null" && !int.TryParse(VesselFK, out int vesselFK))
            {
                throw new Exception("Invalid VesselFK, please assign the correct type.");
            }

            string q = "VesselName_Search @VesselFK = " + VesselFK + 
                ",@pageNumber = " + PageNo +
                ",@pageSize = " + PageSize;

            SqlDataReader sdr = await q.V();
            return DTO.VesselName(sdr);
        }
        /// <summary>
        /// Returns the default page, with an empty filter and Utils' default page number and size.
        /// </summary>
        public async Task<List<VesselName>> VorNameActive()
        {
            string q = Models.VesselName.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader sdr = await q.V();
            return DTO.VesselName(sdr);
        }
    }
    #endregion
}
