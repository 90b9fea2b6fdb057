/*
 * Creates, edits, deletes and reads rows of the GarvaliaDevice table in the CRUD partial class. It
 * builds SQL text pieces, passes them to the MyCode.Utils helpers and maps the returned reader
 * with DTO.GarvaliaDevice. Each write runs BusinessLogic.ValidateBeforePost first. Edit and Delete
 * then call UpdateValidateBeforePost, which reloads the row by EntryID and throws on a missing
 * row, a stale SysRowVersion or a failed ownership check. Edit writes only the columns whose
 * formatted value changed, and the read overloads select by page, by EntryID or by EmailAddress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Create
        public static async Task<List<GarvaliaDevice>> Create(GarvaliaDevice o)
        {
            // Create grows four strings together. columns lists names and queryValues the values
            // in the same order. values holds "name = value" pairs, and updateSql an AND condition
            // holding DeviceID alone.
            string columns = "", updateSql = "", values = "", queryValues = "", valueOrNull = "";
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Create);
            valueOrNull = MyCode.Utils.valNull(o.DeviceID);
            updateSql += " AND DeviceID = " + valueOrNull;
            columns += ",DeviceID";
            queryValues += ", " + valueOrNull;
            values += ",DeviceID = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.EmailAddress);
            columns += ",EmailAddress";
            queryValues += ", " + valueOrNull;
            values += ",EmailAddress = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.IpAddress);
            columns += ",IpAddress";
            queryValues += ", " + valueOrNull;
            values += ",IpAddress = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.DeviceFcmToken);
            columns += ",DeviceFcmToken";
            queryValues += ", " + valueOrNull;
            values += ",DeviceFcmToken = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.Phone.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columns += ",Phone";
            queryValues += ", " + valueOrNull;
            values += ",Phone = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.CreatedBy.ToString(), true);
            columns += ",CreatedBy";
            queryValues += ", " + valueOrNull;
            values += ",CreatedBy = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.CreatedOn));
            columns += ",CreatedOn";
            queryValues += ", " + valueOrNull;
            values += ",CreatedOn = " + valueOrNull;
            // UpdatedBy and UpdatedOn are forced to null and IsDeleted to 0 on create; any value
            // the caller set there is not used.
            valueOrNull = "null";
            columns += ",UpdatedBy";
            queryValues += ", " + valueOrNull;
            values += ",UpdatedBy = " + valueOrNull;
            valueOrNull = "null";
            columns += ",UpdatedOn";
            queryValues += ", " + valueOrNull;
            values += ",UpdatedOn = " + valueOrNull;
            valueOrNull = "0";
            columns += ",IsDeleted";
            queryValues += ", " + valueOrNull;
            values += ",IsDeleted = " + valueOrNull;
            // Substring(1) drops the leading comma from columns and values, and Substring(2) the
            // ", " from queryValues. Substring(5) drops the " AND " from updateSql, so the
            // condition becomes "DeviceID = " followed by the formatted DeviceID, and any " FROM
            // [EntryID]" text in it is removed.
            SqlDataReader dr = await MyCode.Utils.I("GarvaliaDevice", columns.Substring(1), queryValues.Substring(2), values.Substring(1), updateSql.Substring(5).Replace(" FROM [EntryID]", ""));
            return DTO.GarvaliaDevice(dr);
        }
        #endregion Create

        #region Edit
        public static async Task<List<GarvaliaDevice>> Edit(GarvaliaDevice o)
        {
            string updateSql = "", values = "", valueOrNull = "", oldValueOrNull = "";
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Edit);
            // The stored row must be loaded before the comparisons, both to supply the old values
            // and so that its checks throw before anything is written.
            GarvaliaDevice oFromDB = await UpdateValidateBeforePost(o);

            valueOrNull = MyCode.Utils.valNull(o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            updateSql += "\r\nUNION SELECT " + valueOrNull;
            // New and stored values pass through the same formatting, and a column is appended
            // only when the two strings differ.
            valueOrNull = MyCode.Utils.valNull(o.DeviceID);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.DeviceID);
            if (valueOrNull != oldValueOrNull)
                values += ",DeviceID = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.EmailAddress);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.EmailAddress);
            if (valueOrNull != oldValueOrNull)
                values += ",EmailAddress = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.IpAddress);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.IpAddress);
            if (valueOrNull != oldValueOrNull)
                values += ",IpAddress = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.DeviceFcmToken);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.DeviceFcmToken);
            if (valueOrNull != oldValueOrNull)
                values += ",DeviceFcmToken = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.Phone.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.Phone.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valueOrNull != oldValueOrNull)
                values += ",Phone = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.UpdatedBy.ToString(), true);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.UpdatedBy.ToString(), true);
            if (valueOrNull != oldValueOrNull)
                values += ",UpdatedBy = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(MyCode.Utils.ToDateString(o.UpdatedOn));
            oldValueOrNull = MyCode.Utils.valNull(MyCode.Utils.ToDateString(oFromDB.UpdatedOn));
            if (valueOrNull != oldValueOrNull)
                values += ",UpdatedOn = " + valueOrNull;
            valueOrNull = MyCode.Utils.valNull(o.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldValueOrNull = MyCode.Utils.valNull(oFromDB.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (valueOrNull != oldValueOrNull)
                values += ",IsDeleted = " + valueOrNull;
            // With no changed column Edit returns null and sends no statement, so callers must
            // expect null.
            if (string.IsNullOrEmpty(values))
                return null;
            SqlDataReader dr = await MyCode.Utils.K("GarvaliaDevice", values.Substring(1), updateSql.Substring(5).Replace(" FROM [EntryID]", ""));
            return DTO.GarvaliaDevice(dr);
        }
        #endregion Edit

        #region Delete
        public static async Task<int> Delete(GarvaliaDevice o)
        {
            string updateSql = "";
            await BusinessLogic.ValidateBeforePost(o, MyCode.Utils.CrudAction.Delete);
            // Reloading the row here makes a delete throw on a missing row, a stale version or a
            // failed ownership test before anything is removed.
            GarvaliaDevice oFromDB = await UpdateValidateBeforePost(o);
            string s = o.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s)) s = "null";
            updateSql += "\r\nUNION SELECT " + s;
            return await MyCode.Utils.M("GarvaliaDevice", updateSql.Substring(5).Replace(" FROM [EntryID]", ""));
        }
        #endregion Delete

        #region GarvaliaDevice
        /// <summary>
        /// Loads the row with the caller's EntryID and returns it once the concurrency and
        /// ownership checks pass; Edit and Delete both depend on it.
        /// </summary>
        public static async Task<GarvaliaDevice> UpdateValidateBeforePost(GarvaliaDevice o)
        {
            List<GarvaliaDevice> lst = await GarvaliaDevice(o.EntryID);
            // Exactly one row must match; none or several throw.
            if (lst == null || lst.Count != 1) throw new Exception("Invalid Update!");
            GarvaliaDevice ret = lst[0];
            // A different SysRowVersion means the row changed since the caller read it, so the
            // caller must fetch it again.
            if (ret.SysRowVersion != o.SysRowVersion) throw new Exception("Invalid! Re-Fetch Again!");

            // Ownership checks run only when updater and creator are both set and differ, so the
            // creator editing its own row skips them.
            if (o.UpdatedBy.HasValue && ret.CreatedBy.HasValue && ret.CreatedBy.Value != o.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("WHERE ConfigID = " + o.UpdatedBy.Value.ToString() + "");
                // Any Config row whose ConfigID equals the updater id skips the rest. Otherwise a
                // UserData row for the session's UserEntryID and session id is looked up. Only
                // when it is active and not deleted is the reporting view queried, and no row or a
                // first cell of "0" throws.
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    List<UserData> cUD = await DTO.UserData($"WHERE UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")} AND Guid = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}' AND IfNull(IsSessionAlive,1) = {ret.CreatedBy.Value} AND IsActive = 1 AND IsDeleted = 0");
                    if (cUD != null && cUD.Count > 0 && cUD[0].IsActive && !cUD[0].IsDeleted)
                    {
                        DataTable dt = await MyCode.Utils.GetDTAsync("SELECT TOP 1 UserEntryID AS ReportingToUserEntryID FROM Vw_AllRptDataView_a " +
                            " WHERE AssigneeUserEntryID = " + o.UpdatedBy.Value.ToString() + ", " + ret.CreatedBy.Value.ToString(), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("The Assignee of GarvaliaDevice can not update!");
                    }
                }
            }

            return ret;
        }

        public static async Task<List<GarvaliaDevice>> GarvaliaDevice()
        {
            // Reads the first page with the default page number and size and an empty first
            // argument to ALL.
            SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.GarvaliaDevice.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.GarvaliaDevice(dr);
        }

        public static async Task<List<GarvaliaDevice>> GarvaliaDevice(int EntryID)
        {
            // EntryID is written with the invariant culture, so the text is plain digits with an
            // optional minus sign.
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.GarvaliaDevice WHERE EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.GarvaliaDevice(dr);
        }

        public static async Task<List<GarvaliaDevice>> GarvaliaDevice(string EmailAddress)
        {
            // The text "null" in any letter case selects rows with no EmailAddress through IS
            // NULL; any other value over 250 characters throws before querying. A null argument
            // throws on ToLower.
            if (EmailAddress.ToLower() != "null" && EmailAddress.Length > 250) throw new Exception("MaxLength of EmailAddress (250) Exceeds! Fix it!");
            SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM dbo.GarvaliaDevice WHERE EmailAddress" + (EmailAddress.ToLower() == "null" ? " IS NULL" : " = " + MyCode.Utils.SingleQuotesExceptNull(EmailAddress)));
            return DTO.GarvaliaDevice(dr);
        }
        #endregion GarvaliaDevice
    }
}
