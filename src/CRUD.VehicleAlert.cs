/*
 * Reads, updates and deletes rows in tblVehicleAlert, mapping each returned reader with
 * DTO.VehicleAlert. Updates and deletes first run BusinessLogic.ValidateBeforePost and then
 * CheckVehicleAlert, and only when both pass is a write built. CheckVehicleAlert reloads the
 * stored row, rejects a stale SysRowVersion and, when the updater did not create the row, runs
 * user, session and company checks. An update sends through Utils.K only the columns whose SQL
 * text changed. A delete sends an EntryID key through Utils.M, which returns a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region VehicleAlert
        public static async Task<List<VehicleAlert>> VehicleAlert()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAlert.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); return DTO.VehicleAlert(reader);
        }
        /// <summary>
        /// CheckVehicleAlert uses this lookup; the result holds every row with that EntryID, and
        /// invariant culture keeps the id free of culture-specific formatting.
        /// </summary>
        public static async Task<List<VehicleAlert>> VehicleAlert(int entryID)
        {
            SqlDataReader reader = await Utils.V("SELECT tblVehicleAlert.* FROM tblVehicleAlert WHERE tblVehicleAlert.EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)); return DTO.VehicleAlert(reader);
        }
        /// <summary>
        /// Each argument is either the text "null" in any case, which becomes IS NULL, or a value
        /// that must parse. The two keys must be integers and DateCleared a DateTime in the current
        /// culture. For example, "12", "NULL", "null" gives VehicleFK = 12 AND AlertTypeFK IS NULL
        /// AND DateCleared IS NULL.
        /// </summary>
        public static async Task<List<VehicleAlert>> VehicleAlertByAdvanceFiltering(string txtVehicleFK, string txtAlertTypeFK, string txtDateCleared)
        {
            int intVehicleFK; int intAlertTypeFK; DateTime dtDateCleared;

            if (txtVehicleFK.ToLower() != "null" && !Int32.TryParse(txtVehicleFK, out intVehicleFK)) { throw new Exception("Invalid VehicleFK."); }
            if (txtAlertTypeFK.ToLower() != "null" && !Int32.TryParse(txtAlertTypeFK, out intAlertTypeFK)) { throw new Exception("Invalid AlertTypeFK."); }
            if (txtDateCleared.ToLower() != "null" && !DateTime.TryParse(txtDateCleared, out dtDateCleared)) { throw new Exception("Invalid DateCleared."); }

            // The parsed values are not used: the original text goes into the query, and
            // DateCleared is wrapped by SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V("SELECT tblVehicleAlert.* FROM tblVehicleAlert WHERE tblVehicleAlert.VehicleFK" + (txtVehicleFK.ToLower() == "null" ? " IS NULL" : " = " + txtVehicleFK) + " AND tblVehicleAlert.AlertTypeFK" + (txtAlertTypeFK.ToLower() == "null" ? " IS NULL" : " = " + txtAlertTypeFK) + " AND tblVehicleAlert.DateCleared" + (txtDateCleared.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(txtDateCleared))); return DTO.VehicleAlert(reader);
        }
        public static async Task<List<VehicleAlert>> VehicleAlert(string condition, int page, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAlert.ALL(condition, page, pageSize)); return DTO.VehicleAlert(reader);
        }
        public static async Task<List<VehicleAlert>> VehicleAlert(string condition, string orderBy, int sortOrder, int page, int pageSize)
        {
            // orderBy and the numeric sortOrder follow ALL's output, each after one space.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAlert.ALL(condition, page, pageSize) + " " + orderBy + " " + sortOrder.ToString(CultureInfo.InvariantCulture)); return DTO.VehicleAlert(reader);
        }
        public static async Task<List<VehicleAlert>> VehicleAlert(string condition, int page, int pageSize, string orderBy)
        {
            // Text rejected by IsFilterCondition throws before any query; accepted text is
            // appended unchanged.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.VehicleAlert.ALL(condition, page, pageSize) + orderBy); return DTO.VehicleAlert(reader);
        }
        #endregion
        #region CRUD
        /// <summary>
        /// Returns null, not an empty list, when no compared column changed, so callers must handle
        /// null. Eight columns are compared; CreatedBy and CreatedOn are never in the SET list, so
        /// an update cannot change them.
        /// </summary>
        public static async Task<List<VehicleAlert>> UpdateVehicleAlert(VehicleAlert vehicle_alert)
        {
            await BusinessLogic.ValidateBeforePost(vehicle_alert, Utils.CrudAction.Edit);
            string UpdatedValues = ""; string UpdatedDetails = ""; string newValue = ""; string oldValue = "";
            // Throws for a missing, stale or refused row before any SQL is built; the stored row
            // it returns supplies the old values.
            VehicleAlert old = await CheckVehicleAlert(vehicle_alert);
            newValue = Utils.valNull(vehicle_alert.EntryID.ToString(CultureInfo.InvariantCulture), true); UpdatedDetails = UpdatedDetails + " AND EntryID = " + newValue;

            // Values are compared as SQL text, so a column enters the SET list only when its text
            // differs.
            newValue = Utils.valNull(vehicle_alert.VehicleFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(old.VehicleFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", VehicleFK = " + newValue;
            newValue = Utils.valNull(vehicle_alert.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(old.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", AlertTypeFK = " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(vehicle_alert.DateRaised)); oldValue = Utils.valNull(Utils.ToDateString(old.DateRaised));
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", DateRaised = " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(vehicle_alert.DateCleared)); oldValue = Utils.valNull(Utils.ToDateString(old.DateCleared));
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", DateCleared = " + newValue;
            newValue = Utils.valNull(vehicle_alert.AlertDetails); oldValue = Utils.valNull(old.AlertDetails);
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", AlertDetails = " + newValue;
            newValue = Utils.valNull(vehicle_alert.UpdatedBy.ToString(), true); oldValue = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", UpdatedBy = " + newValue;
            newValue = Utils.valNull(Utils.ToDateString(vehicle_alert.UpdatedOn)); oldValue = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", UpdatedOn = " + newValue;
            newValue = Utils.valNull(vehicle_alert.IsDeleted.ToString(CultureInfo.InvariantCulture), true); oldValue = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) UpdatedValues = UpdatedValues + ", IsDeleted = " + newValue;

            if (UpdatedValues == "") { return null; }
            // Substring(2) drops the leading ", " from the SET list, and Substring(5) turns " AND
            // EntryID = ..." into "EntryID = ...".
            SqlDataReader reader = await Utils.K("tblVehicleAlert", UpdatedValues.Substring(2), UpdatedDetails.Substring(5).Replace(" , ", " "));
            return DTO.VehicleAlert(reader);
        }
        /// <summary>
        /// Deletes by EntryID after validation with the Delete action and a passing
        /// CheckVehicleAlert, whose returned row is not used; the result is the count from Utils.M.
        /// </summary>
        public static async Task<int> VehicleAlert(VehicleAlert vehicle_alert)
        {
            await BusinessLogic.ValidateBeforePost(vehicle_alert, Utils.CrudAction.Delete);
            string UpdatedValues = ""; string UpdatedDetails = ""; Int32 UpdatedCount = 0;
            VehicleAlert old = await CheckVehicleAlert(vehicle_alert); UpdatedDetails = vehicle_alert.EntryID.ToString(CultureInfo.InvariantCulture); if (String.IsNullOrEmpty(UpdatedDetails)) { UpdatedDetails = "null"; } UpdatedValues = UpdatedValues + " AND EntryID = " + UpdatedDetails;

            UpdatedCount = await Utils.M("tblVehicleAlert", UpdatedValues.Substring(5).Replace(" , ", " "));
            return UpdatedCount;
        }
        /// <summary>
        /// Returns the stored row, not the argument, or throws. Exactly one row must be found, and
        /// its SysRowVersion must equal the caller's. The ownership checks run only when UpdatedBy
        /// and CreatedBy both have values and differ.
        /// </summary>
        public static async Task<VehicleAlert> CheckVehicleAlert(VehicleAlert vehicle_alert)
        {
            List<VehicleAlert> vehicle_alerts;
            vehicle_alerts = await VehicleAlert(vehicle_alert.EntryID);
            if (!(vehicle_alerts != null && vehicle_alerts.Count == 1)) throw new Exception("Vehicle Alert does not exists anymore... " +
                "Please refresh the page to load the latest data.");
            var db_vehicle_alert = vehicle_alerts[0];

            if (!(db_vehicle_alert.SysRowVersion == vehicle_alert.SysRowVersion)) throw new Exception("This data is not the latest... " +
                "Please refresh the page to load the latest data.");

            if (vehicle_alert.UpdatedBy.HasValue && db_vehicle_alert.CreatedBy.HasValue && db_vehicle_alert.CreatedBy.Value != vehicle_alert.UpdatedBy.Value)
            {
                // If this query returns any row for the updating user, the remaining checks are
                // skipped and the change is allowed.
                List<Config> configs = await DTO.Config("select IsSuperuser from tbluser where EntryID = " + vehicle_alert.UpdatedBy.Value.ToString() + "");
                if (configs == null || configs.Count == 0)
                {
                    // Looks up the creator as an active, not deleted user joined to the session
                    // row that matches the current session's user entry and session id values.
                    List<UserData> user_Datas = await DTO.UserData("select users.First_Name + ' ' + users.Last_Name [UserName], users.EntryID [UserFK] , users.Email, users.IsSuperuser [SecurityRoleName], users.IsActive, " +
                        "users.IsDeleted "
                    + "from tblUser users "

                    + "INNER JOIN tblSession sessions ON users.EntryID = sessions.UserFK and sessions.EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' " +
                                           "and sessions.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' "

                    + "where " +
                            "users.EntryID = " + db_vehicle_alert.CreatedBy.Value.ToString() + " AND users.IsActive = " + 1.ToString() + " AND users.IsDeleted = " + 0.ToString());

                    // When the creator lookup gives no usable row, the company check is skipped
                    // and the change proceeds.
                    if (user_Datas != null && user_Datas.Count > 0 && (user_Datas[0].IsActive && !user_Datas[0].IsDeleted))
                    {
                        // Counts the updater's company memberships that share a company with the
                        // creator. For example, an updater in companies 1 and 2 and a creator in
                        // company 2 give 1, which allows the change.
                        DataTable dt = await Utils.GetDTAsync("select count(EntryID) from tblUserCompany WHERE UserFK = " +
                            vehicle_alert.UpdatedBy.Value.ToString() + " AND CompanyFK IN (SELECT CompanyFK FROM tblUserCompany" +
                            " WHERE UserFK = " + db_vehicle_alert.CreatedBy.Value.ToString() + ")", false, "", "");

                        // A null table, no rows or a count of "0" throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("You do not have access to modify this record, as you belong to a different setup."); } else { dt = null; }
                    }
                    user_Datas = null;
                }
                else { configs = null; }
            }
            return db_vehicle_alert;
        }
        #endregion
    }
}
