/*
 * Deletes and reads WsSynenexBalance rows. DELETE runs BusinessLogic.ValidateBeforePost and then
 * Authorize, which reloads the row by EntryID and throws unless it exists once with the same
 * SysRowVersion and, for a different updater, an access rule permits it; only then does the key
 * condition go to Utils.M. The read overloads build SELECT text from WsSynenexBalance.ALL or a
 * direct query, check extra column or filter text with IsColumnName or IsFilterCondition, and in
 * one case call the FinacleTransactions_Queing procedure; each read maps its reader through
 * DTO.WsSynenexBalance.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// sWhere is built as " AND EntryID=42", Substring(5) drops the leading " AND " to give
        /// "EntryID=42", and the Replace would turn further " AND " joins into commas; with one
        /// condition it changes nothing.
        /// </summary>
        public static async Task<int> DELETE(WsSynenexBalance data)
        {
            await BusinessLogic.ValidateBeforePost(data, MyCode.Utils.CrudAction.Delete);
            string sWhere = "";
            string sEntryID = "";
            // Authorize's result is discarded; it is awaited for its exceptions, so the delete
            // text is sent only when the row is found, current and permitted.
            await Authorize(data);
            sEntryID = data.EntryID.ToString(CultureInfo.InvariantCulture);
            sWhere = sWhere + " AND EntryID=" + sEntryID;
            return await ErpWeb.Services.MyCode.Utils.M("[dbo].[WsSynenexBalance]",
                sWhere.Substring(5).Replace(" AND ", ", "));
        }

        /// <summary>
        /// Lets the call through when the updater is the creator or either id is missing. For a
        /// different updater, a non-empty Config lookup permits it at once; otherwise, if the
        /// session user's UserData row for the creator is active and not deleted, the Settings
        /// value for the updater must exist and not be "1", or it throws. When no such UserData row
        /// is found, the record is returned without the Settings check.
        /// </summary>
        private static async Task<WsSynenexBalance> Authorize(WsSynenexBalance data)
        {
            List<WsSynenexBalance> GetFromDB = await WsSynenexBalance(data.EntryID);
            if (GetFromDB == null || GetFromDB.Count != 1) throw new Exception("Could not retrieve record to delete");
            WsSynenexBalance DBData = GetFromDB[0];
            // The client's SysRowVersion must equal the stored one, so a row changed since the
            // client read it cannot be deleted.
            if (!(DBData.SysRowVersion == data.SysRowVersion))
                throw new Exception("Deleted unsuccessful, refresh page and select the row you intend to delete.");
            if (data.UpdatedBy.HasValue && DBData.CreatedBy.HasValue && DBData.CreatedBy.Value != data.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("AllowApproval" + data.UpdatedBy.Value.ToString() + "=1");
                if (config != null && config.Count > 0)
                {
                    return DBData;
                }

                // Session values default to empty text when absent; the lookup matches the session
                // user, a LicenseKey starting with the session id, the creator as ReferencedID,
                // and Terminated and TerminalID both 1.
                List<UserData> userData = await DTO.UserData(@" WHERE VWD.DetailID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                    " AND VWP.LicenseKey LIKE N'" + Utils.GetSessionValue(Sessions.SessionID, "") +
                    "%' AND VWD.ReferencedID=" + DBData.CreatedBy.Value.ToString() + " AND VWP.Terminated=" + 1 + " AND VWP.TerminalID=" + 1);
                if (userData != null && userData.Count > 0 &&
                    userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // The Settings query skips rows last updated by 2 or by the creator; a missing
                    // row is treated the same as a value of "1".
                    var data_ = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        @"SELECT Value FROM [dbo].[Settings] WITH(NOLOCK) WHERE SettingID=" + data.UpdatedBy.Value.ToString()
                            + " AND (UpdatedBy NOT IN(2, " + DBData.CreatedBy.Value.ToString() + "))", false, "", "");
                    if (data_ == null || data_.Rows.Count == 0 || data_.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("You are not authorized to delete and entry created by a different user.");
                    }
                    data_ = null;
                }

                config = null;
                userData = null;
            }

            return DBData;
        }

        /// <summary>
        /// Returns the first page for an empty search, using the default page number and size.
        /// </summary>
        public static async Task<List<WsSynenexBalance>> WsSynenexBalance()
        {
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexBalance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsSynenexBalance(GetDrFromDB);
        }

        public static async Task<List<WsSynenexBalance>> WsSynenexBalance(int EntryID)
        {
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(
                "SELECT * FROM [dbo].[WsSynenexBalance] WITH(NOLOCK) WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexBalance(GetDrFromDB);
        }

        /// <summary>
        /// Empty text stands for SQL NULL in each argument; otherwise Option must be an integer,
        /// Reference at most 50 characters and TransactionDate a DateTime.TryParse date, or it
        /// throws before the procedure is called. With Option "3" and no date the call is "EXEC
        /// FinacleTransactions_Queing 2, 3, &lt;Reference through SingleQuotesExceptNull&gt;,
        /// NULL".
        /// </summary>
        public static async Task<List<WsSynenexBalance>> WsSynenexBalance(string Option, string Reference, string TransactionDate)
        {
            int ConvertedOption;
            if (Option.ToLower() != "" && !int.TryParse(Option, out ConvertedOption))
                throw new Exception("Option is not a valid number.");
            if (Reference.ToLower() != "" && Reference.Length > 50)
                throw new Exception("Reference should have a maximum length of 50.");
            DateTime ConvertedDate;
            if (TransactionDate.ToLower() != "" && !DateTime.TryParse(TransactionDate, out ConvertedDate))
                throw new Exception("TransactionDate is not a valid date.");
            // The date is parsed again with DateTime.Parse, which accepts the same
            // culture-dependent text that TryParse approved above, and is then formatted by
            // Utils.ToDateString.
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(
                    "EXEC FinacleTransactions_Queing 2, " + (Option == "" ? "NULL" : Option) + ", "
                    + "" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Reference)
                    + ", " + (TransactionDate == "" ? "NULL" : ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTime.Parse(TransactionDate)))));
            return
               DTO.WsSynenexBalance(GetDrFromDB);
        }

        public static async Task<List<WsSynenexBalance>> WsSynenexBalance(string Search, int PageNumber, int PageSize)
        {
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.WsSynenexBalance.ALL(Search, PageNumber, PageSize));
            return DTO.WsSynenexBalance(GetDrFromDB);
        }

        /// <summary>
        /// Column must pass IsColumnName, otherwise ArgumentException; then " AND Column=Value"
        /// follows the ALL text, e.g. Status and 2 give " AND Status=2".
        /// </summary>
        public static async Task<List<WsSynenexBalance>> WsSynenexBalance(string Search, string Column, int Value, int PageNumber, int PageSize)
        {
            if (!IsColumnName(Column)) throw new ArgumentException("Invalid column name.", nameof(Column));
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.WsSynenexBalance.ALL(Search, PageNumber, PageSize)
                + " AND " + Column + "=" + Value.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexBalance(GetDrFromDB);
        }

        /// <summary>
        /// Filter is appended verbatim after the ALL text, and only once IsFilterCondition accepts
        /// it.
        /// </summary>
        public static async Task<List<WsSynenexBalance>> WsSynenexBalance(string Search, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader GetDrFromDB = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.WsSynenexBalance.ALL(Search, PageNumber, PageSize) + Filter);
            return DTO.WsSynenexBalance(GetDrFromDB);
        }
    }
}
