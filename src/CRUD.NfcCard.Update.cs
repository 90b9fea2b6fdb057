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
        /// <summary>
        /// Update rows in [dbo].[NfcCard] table corresponding to specific id using the model NfcCard as data source.
        /// </summary>
        /// <param name="row">NfcCard</param>
        /// <returns>List<NfcCard> for updated record</returns>
        public static async Task<List<NfcCard>> Update(NfcCard row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Edit);

            string txtChanged = "";
            string txtWhere = "";
            string SourceValue = "";
            string TargetValue = "";

            NfcCard curRow = await GetCurrentRow(row);
            SourceValue = Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true); txtWhere = txtWhere + " and [EntryID] = " + SourceValue;

            TargetValue = Utils.valNull(row.TagId); SourceValue = Utils.valNull(curRow.TagId); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[TagId] = " + TargetValue;
            SourceValue = Utils.valNull(row.CustomerFK.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.CustomerFK.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[CustomerFK] = " + SourceValue;
            TargetValue = Utils.valNull(row.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true); SourceValue = Utils.valNull(curRow.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[Balance] = " + TargetValue;
            SourceValue = Utils.valNull(row.CurrencyFK.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.CurrencyFK.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[CurrencyFK] = " + SourceValue;
            TargetValue = Utils.valNull(row.EncryptedCardPIN); SourceValue = Utils.valNull(curRow.EncryptedCardPIN); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[EncryptedCardPIN] = " + TargetValue;
            TargetValue = Utils.valNull(row.UserDeviceFK.ToString(), true); SourceValue = Utils.valNull(curRow.UserDeviceFK.ToString(), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[UserDeviceFK] = " + TargetValue;
            SourceValue = Utils.valNull(row.IsVendorRestricted.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.IsVendorRestricted.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[IsVendorRestricted] = " + SourceValue;
            SourceValue = Utils.valNull(row.PerTransactionLimit.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.PerTransactionLimit.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[PerTransactionLimit] = " + SourceValue;
            TargetValue = Utils.valNull(row.PerdailyLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true); SourceValue = Utils.valNull(curRow.PerdailyLimit?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[PerdailyLimit] = " + TargetValue;
            SourceValue = Utils.valNull(row.IsSuspended.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.IsSuspended.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[IsSuspended] = " + SourceValue;
            TargetValue = Utils.valNull(row.sysNfcCardName); SourceValue = Utils.valNull(curRow.sysNfcCardName); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[sysNfcCardName] = " + TargetValue;
            TargetValue = Utils.valNull(Utils.ToDateString(row.DateUsageStopped)); SourceValue = Utils.valNull(Utils.ToDateString(curRow.DateUsageStopped)); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[DateUsageStopped] = " + TargetValue;
            TargetValue = Utils.valNull(row.UpdatedBy.ToString(), true); SourceValue = Utils.valNull(curRow.UpdatedBy.ToString(), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[UpdatedBy] = " + TargetValue;
            TargetValue = Utils.valNull(Utils.ToDateString(row.UpdatedOn)); SourceValue = Utils.valNull(Utils.ToDateString(curRow.UpdatedOn)); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[UpdatedOn] = " + TargetValue;
            SourceValue = Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true); TargetValue = Utils.valNull(curRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[IsDeleted] = " + SourceValue;
            TargetValue = Utils.valNull(row.CustomerPhoneFK.ToString(), true); SourceValue = Utils.valNull(curRow.CustomerPhoneFK.ToString(), true); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[CustomerPhoneFK] = " + TargetValue;
            TargetValue = Utils.valNull(row.QrCode); SourceValue = Utils.valNull(curRow.QrCode); if (TargetValue != SourceValue) txtChanged = txtChanged + ",[QrCode] = " + TargetValue;

            if (txtChanged != "")
            {
                SqlDataReader myReader = await Utils.K("[dbo].[NfcCard]", txtChanged.Substring(1), txtWhere.Substring(5).Replace("and", ""));
                return DTO.NfcCard(myReader);
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Delete row/s in [dbo].[NfcCard] table corresponding to specific id.
        /// </summary>
        /// <param name="row">NfcCard</param>
        /// <returns>int - Number of affected rows.</returns>
        public static async Task<int> Delete(NfcCard row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);

            string txtWhere = "";
            string SourceValue = "";

            NfcCard curRow = await GetCurrentRow(row);
            SourceValue = row.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(SourceValue)) { SourceValue = " and 1=1 "; }
            txtWhere = txtWhere + " and [EntryID] = " + SourceValue;

            return await Utils.M("[dbo].[NfcCard]", txtWhere.Substring(5).Replace("and", ""));
        }

        /// <summary>
        /// Read the current row in [dbo].[NfcCard] table for the model NfcCard and check that it may be changed by the updating user.
        /// </summary>
        /// <param name="row">NfcCard</param>
        /// <returns>NfcCard - The current row</returns>
        public static async Task<NfcCard> GetCurrentRow(NfcCard row)
        {
            List<NfcCard> Rows;

            Rows = await CRUD.NfcCard(row.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception("There is no record matching the data being added for update.");

            NfcCard curRow = Rows[0];
            if (curRow.SysRowVersion != row.SysRowVersion) throw new Exception("Please re-read the record and try again as the record has changed by someone else.");

            if (row.UpdatedBy.HasValue && curRow.CreatedBy.HasValue && curRow.CreatedBy.Value != row.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("SELECT * FROM tbConfig WHERE ConfigName = 'ADD_UPDATE_BY_OTHER' and CreatedBy = " + row.UpdatedBy.Value.ToString());
                if (Configs == null || Configs.Count == 0)
                {
                    List<UserData> UserDatas = await DTO.UserData("where UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, " and 1=1 ") + " and SessionID in (select SessionID from dbo.LoginLog where SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, " and 1=1 ") + "' and LogoutTime is null) and CreatedBy in (" + curRow.CreatedBy.Value.ToString() + ") and CompanyFK = " + 1.ToString() + " and IsActive = " + 1.ToString());
                    if (UserDatas != null && UserDatas.Count > 0 && UserDatas[0].IsActive && !UserDatas[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("select IsAllowed from dbo.GroupData where UserEntryID = " + row.UpdatedBy.Value.ToString() + " and CreatedBy = " + curRow.CreatedBy.Value.ToString(), false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "True")
                        {
                            throw new Exception("You can't update this record, as it was added by someone in different hierarchy.");
                        }
                        dt = null;
                    }
                    Configs = null; UserDatas = null;
                }
            }

            return curRow;
        }


        /// <summary>
        /// Get the first page of rows from [dbo].[NfcCard] table as an array of the class NfcCard.
        /// </summary>
        /// <returns>List<NfcCard>.</returns>
        public static async Task<List<NfcCard>> NfcCard()
        {
            SqlDataReader myReader = await Utils.V(Models.NfcCard.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NfcCard(myReader);
        }

        /// <summary>
        /// Get rows from [dbo].[NfcCard] table corresponding to specific search criteria as an array of the class NfcCard.
        /// </summary>
        /// <param name="filterClause">string - The filter criteria that will be used in SELECT .. WHERE clause.</param>
        /// <param name="pgIndx">int - Index of required page. Page size is decided on server. To disable paging this parameter should be set to 0.</param>
        /// <param name="pgSze">int - Number of rows that should be fetched starting from page index. To disable paging this parameter should be set to 0.</param>
        /// <returns>List<NfcCard>.</returns>
        public static async Task<List<NfcCard>> NfcCard(string filterClause, int pgIndx, int pgSze)
        {
            SqlDataReader myReader = await Utils.V(Models.NfcCard.ALL(filterClause, pgIndx, pgSze));
            return DTO.NfcCard(myReader);
        }

        /// <summary>
        /// Search rows in [dbo].[NfcCard] table and return them as an array of the class NfcCard.
        /// </summary>
        /// <param name="searchString">string - Free search text of at most 150 characters.</param>
        /// <param name="customerId">string - Whole number.</param>
        /// <param name="fromDate">string - Date.</param>
        /// <param name="topRows">string - Whole number.</param>
        /// <returns>List<NfcCard>.</returns>
        public static async Task<List<NfcCard>> NfcCard(string searchString, string customerId, string fromDate, string topRows)
        {
            int intValue;
            DateTime dateValue;

            if (searchString.ToLower() != " and 1=1 " && searchString.Length > 150)
            {
                throw new Exception("The search text can't be longer than 150 characters.");
            }
            if (customerId.ToLower() != " and 1=1 " && !int.TryParse(customerId, out intValue))
            {
                throw new Exception("The customer id is not a valid number.");
            }
            if (fromDate.ToLower() != " and 1=1 " && !DateTime.TryParse(fromDate, out dateValue))
            {
                throw new Exception("The date is not valid.");
            }
            if (topRows.ToLower() != " and 1=1 " && !int.TryParse(topRows, out intValue))
            {
                throw new Exception("The number of rows is not a valid number.");
            }

            SqlDataReader myReader = await Utils.V("select * from [dbo].[NfcCardSearch](" + Utils.SingleQuotesExceptNull(searchString) + ", " + customerId + ", '" + fromDate + "', " + topRows + ")");
            return DTO.NfcCard(myReader);
        }

        /// <summary>
        /// Get rows from [dbo].[NfcCard] table corresponding to specific id as an array of the class NfcCard.
        /// </summary>
        /// <param name="EntryID">The Primary Key Value.</param>
        /// <returns>List<NfcCard></returns>
        public static async Task<List<NfcCard>> NfcCard(int EntryID)
        {
            SqlDataReader myReader = await Utils.V("select * from [dbo].[NfcCard] where [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NfcCard(myReader);
        }

    }
}
