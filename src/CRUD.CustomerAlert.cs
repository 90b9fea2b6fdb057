/*
 * Edits, deletes and reads CustomerAlert rows through static members of the partial CRUD class,
 * using plain literal SQL fragments. Edit and Delete validate through
 * BusinessLogic.ValidateBeforePost, then call GetOldData. GetOldData reloads the row by EntryID,
 * rejects it if SysRowVersion differs, and may run user-permission lookups. Edit compares
 * formatted model values with the reloaded row and sends only the changed columns to Utils.K. The
 * read helpers build query text for Utils.V and map results with DTO.CustomerAlert.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds ", Column=value" fragments for changed fields and an " and EntryID=" condition.
        /// For example, if valNull returns 42 for EntryID 42, the condition becomes EntryID=42
        /// after Substring(5) removes " and ".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerAlert>> Edit(CustomerAlert CustomerAlert)
        {
            await BusinessLogic.ValidateBeforePost(CustomerAlert, MyCode.Utils.CrudAction.Edit);

            string sqlCommand = "";
            string tableChanges = "";
            string tableChangesV = "";
            string tableChangesVOld = "";
            CustomerAlert _lstOldData = await GetOldData(CustomerAlert);
            CustomerAlert _crudOldData = _lstOldData;
            _lstOldData = null;

            tableChangesV = MyCode.Utils.valNull(CustomerAlert.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlCommand = sqlCommand + " and EntryID=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(CustomerAlert.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            tableChangesVOld = MyCode.Utils.valNull(_crudOldData.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            // Substring(2) later removes the leading ", ". If only AlertDetails changed, Utils.K
            // receives "AlertDetails=" followed by its valNull text.
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", CustomerFK=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(CustomerAlert.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            tableChangesVOld = MyCode.Utils.valNull(_crudOldData.AlertTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", AlertTypeFK=" + tableChangesV;
            // Dates are compared as their ToDateString text after valNull, not as DateTime values.
            tableChangesV = MyCode.Utils.valNull(MyCode.Utils.ToDateString(CustomerAlert.DateRaised));
            tableChangesVOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_crudOldData.DateRaised));
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", DateRaised=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(MyCode.Utils.ToDateString(CustomerAlert.DateCleared));
            tableChangesVOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_crudOldData.DateCleared));
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", DateCleared=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(CustomerAlert.AlertDetails);
            tableChangesVOld = MyCode.Utils.valNull(_crudOldData.AlertDetails);
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", AlertDetails=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(CustomerAlert.UpdatedBy.ToString(), true);
            tableChangesVOld = MyCode.Utils.valNull(_crudOldData.UpdatedBy.ToString(), true);
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", UpdatedBy=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(MyCode.Utils.ToDateString(CustomerAlert.UpdatedOn));
            tableChangesVOld = MyCode.Utils.valNull(MyCode.Utils.ToDateString(_crudOldData.UpdatedOn));
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", UpdatedOn=" + tableChangesV;
            tableChangesV = MyCode.Utils.valNull(CustomerAlert.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tableChangesVOld = MyCode.Utils.valNull(_crudOldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tableChangesV != tableChangesVOld) tableChanges = tableChanges + ", IsDeleted=" + tableChangesV;
            // Returns null, not an empty list, when no field changed, so no command is sent.
            if (tableChanges == "") return null;
            // The Replace turns any " ?? " in the condition into " = " before it reaches Utils.K.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.K("CustomerAlert", tableChanges.Substring(2), sqlCommand.Substring(5).Replace(" ?? ", " = "));
            return DTO.CustomerAlert(dr);
        }

        /// <summary>
        /// Deletes the alert matched by EntryID and returns Utils.M's row count. GetOldData runs
        /// first, so a row-version mismatch or permission failure throws before anything is
        /// deleted.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(CustomerAlert CustomerAlert)
        {
            await BusinessLogic.ValidateBeforePost(CustomerAlert, MyCode.Utils.CrudAction.Delete);

            string sqlWhere = ""; string strVal = "";
            CustomerAlert _lstOldData = await GetOldData(CustomerAlert);
            CustomerAlert _crudOldData = _lstOldData;
            _lstOldData = null;

            strVal = CustomerAlert.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strVal)) strVal = "null";
            sqlWhere = sqlWhere + " and EntryID=" + strVal;
            return await MyCode.Utils.M("CustomerAlert", sqlWhere.Substring(5).Replace(" ?? ", " = "));
        }

        /// <summary>
        /// Requires exactly one stored row for the EntryID, so zero or several rows throw. It then
        /// requires the caller's SysRowVersion to match the stored one, which rejects edits made
        /// against a row someone else has since changed.
        /// </summary>
        private static async System.Threading.Tasks.Task<CustomerAlert> GetOldData(CustomerAlert CustomerAlert)
        {
            List<CustomerAlert> _lstOldData = await CRUD.CustomerAlertX(CustomerAlert.EntryID);
            if (_lstOldData == null || _lstOldData.Count != 1) throw new Exception("There was an error reading your entry. Please correct then try again.");
            CustomerAlert _crudOldData = _lstOldData[0]; _lstOldData = null;

            if (_crudOldData.SysRowVersion != CustomerAlert.SysRowVersion) throw new Exception("This record was edited by another user after you opened it. Please Refresh this page.");
            // Permission lookups run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. Otherwise the stored row is returned directly.
            if (CustomerAlert.UpdatedBy != null && _crudOldData.CreatedBy != null && (_crudOldData.CreatedBy.Value != CustomerAlert.UpdatedBy.Value))
            {

                // Looks for a UserAdministratorsEmail config for the updating user. Only when none
                // exists does the admin-record lookup below run.
                List<Config> _lstEmailConfig = await DTO.Config("SystemConfig where UserID=" + CustomerAlert.UpdatedBy.Value.ToString() + " and Config = 'UserAdministratorsEmail'");
                if (_lstEmailConfig == null || _lstEmailConfig.Count == 0)
                {
                    // Session user and session IDs come from GetSessionValue with "null" as its
                    // second argument, and the row must be active, undeleted and have AdminAdd and
                    // Incidents equal to 1.
                    List<UserData> _lstUserAdmin = await DTO.UserData("Users where UserID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and IncidentNo=" + _crudOldData.CreatedBy.Value.ToString() + " and Inactive=0 and Deleted=0 and AdminAdd=" + 1.ToString() + " and Incidents = " + 1.ToString());
                    // If no matching, active and undeleted admin record is found, the check below
                    // is skipped and the stored row is returned.
                    if (_lstUserAdmin != null && _lstUserAdmin.Count > 0 && _lstUserAdmin[0].IsActive && !_lstUserAdmin[0].IsDeleted)
                    {
                        System.Data.DataTable _dtUserData = await MyCode.Utils.GetDTAsync("Users where Inactive=0 and UserID=" + CustomerAlert.UpdatedBy.Value.ToString() + " and (UserID = " + _crudOldData.CreatedBy.Value.ToString() + " or AdminAdd=1 and Incidents = 1)", false, "", "");
                        // Throws when no user row matches or when the first column of the first
                        // row reads "Admin".
                        if (_dtUserData == null || _dtUserData.Rows.Count == 0 || _dtUserData.Rows[0][0].ToString() == "Admin") throw new Exception("Invalid User Permissions, NOT ALLOWED TO DELETE OTHER USERS ENTRIES. Please check and try again.");
                        _dtUserData = null;
                    }
                    _lstUserAdmin = null;
                }
                _lstEmailConfig = null;
            }
            return _crudOldData;
        }

        /// <summary>
        /// Uses an empty first argument with the default page number and page size.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertALL()
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CustomerAlert.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CustomerAlert(dr);
        }

        /// <summary>
        /// Returns every CustomerAlert row whose EntryID equals the given value, formatted
        /// invariantly.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertX(int EntryID)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM CustomerAlert WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerAlert(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertQ(string IDs, string dateFrom, string dateTo)
        {
            int intOut;
            // IDs and dateFrom must each be "null" (any case) or an int, and dateTo must be "null"
            // or parse as a DateTime. IDs fills CustomerFK, dateFrom fills AlertTypeFK, and dateTo
            // fills DateRaised.
            if (IDs.ToLower() != "null" && !(int.TryParse(IDs, out intOut))) throw new Exception("FK Error Invalid MemberFK Search ID used, please correct and try again.");
            if (dateFrom.ToLower() != "null" && !(int.TryParse(dateFrom, out intOut))) throw new Exception("FK Error Invalid DrawTypeFK Search ID used, please correct and try again.");
            DateTime datOut; if (dateTo.ToLower() != "null" && !(System.DateTime.TryParse(dateTo, out datOut))) throw new Exception("Invalid Reference No used, please correct and try again.");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(" CustomerFK=" + IDs + " and AlertTypeFK=" + dateFrom + " and DateRaised=" + MyCode.Utils.SingleQuotesExceptNull(dateTo));
            return DTO.CustomerAlert(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertS(string IDs, int page, int take)
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CustomerAlert.ALL(IDs, page, take));
            return DTO.CustomerAlert(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertT(string IDs, string TDate, int TTime, int page, int take)
        {
            // Appends a quoted DateRaised and an invariantly formatted TimeRaised to the paged
            // query.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CustomerAlert.ALL(IDs, page, take) + " and DateRaised=" + MyCode.Utils.SingleQuotesExceptNull(TDate) + " and TimeRaised=" + TTime.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerAlert(dr);
        }

        public static async System.Threading.Tasks.Task<List<CustomerAlert>> CustomerAlertU(string IDs, int CustomerFK, int AlertTypeFK, string HasBeenCleared)
        {
            // HasBeenCleared must pass IsFilterCondition, since it is appended to the query text
            // unchanged.
            if (!IsFilterCondition(HasBeenCleared)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CustomerAlert.ALL(IDs, CustomerFK, AlertTypeFK) + HasBeenCleared);
            return DTO.CustomerAlert(dr);
        }
    }
}
