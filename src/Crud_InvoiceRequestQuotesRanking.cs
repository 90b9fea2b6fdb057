using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using ErpWeb.Services.MyCode;
using System.Data;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Select Single Item
        /// <summary>
        /// Method <c>InvoiceRequestQuotesRanking</c> selects one InvoiceRequestQuotesRanking.
        /// </summary>
        /// <returns>List with InvoiceRequestQuotesRanking</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking(int id)
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils
                .V(ErpWeb.Services.Models.InvoiceRequestQuotesRanking.ALL("", 1, int.MaxValue) + " WHERE EntryID=" + id.ToString(CultureInfo.InvariantCulture));

            return DTO.InvoiceRequestQuotesRanking(sdr);
        }
        #endregion

        #region Select First Page
        /// <summary>
        /// Method <c>InvoiceRequestQuotesRanking</c> selects the first 25 InvoiceRequestQuotesRankings.
        /// </summary>
        /// <returns>List with InvoiceRequestQuotesRankings</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking()
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.InvoiceRequestQuotesRanking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.InvoiceRequestQuotesRanking(sdr);
        }
        #endregion

        #region Select All Paginations by Where
        /// <summary>
        /// Method <c>InvoiceRequestQuotesRanking</c> selects all InvoiceRequestQuotesRanking by where
        /// and paginations.
        /// </summary>
        /// <param name="from">From Row Number</param>
        /// <param name="to">Until Row Number</param>
        /// <param name="where">Condition for selecting InvoiceRequestQuotesRankings</param>
        /// <returns>List with InvoiceRequestQuotesRankings by where and paginations</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking(string where = "",
            int from = 1, int to = int.MaxValue)
        {
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils
                .V(ErpWeb.Services.Models.InvoiceRequestQuotesRanking.ALL(where, from, to));
            return DTO.InvoiceRequestQuotesRanking(sdr);
        }
        #endregion

        #region Select By Keys
        /// <summary>
        /// Method <c>InvoiceRequestQuotesRankingByKeys</c> selects InvoiceRequestQuotesRankings
        /// by two numeric keys, each of which may also be null.
        /// </summary>
        /// <param name="firstKey">First key, a number or null</param>
        /// <param name="secondKey">Second key, a number or null</param>
        /// <returns>List with InvoiceRequestQuotesRankings matching the keys</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRankingByKeys(string firstKey,
            string secondKey)
        {
            int number;
            if (firstKey.ToLower() != "null" && !int.TryParse(firstKey, out number))
            {
                throw new Exception("The first key must be a number or null.");
            }

            if (secondKey.ToLower() != "null" && !int.TryParse(secondKey, out number))
            {
                throw new Exception("The second key must be a number or null.");
            }

            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils.V(
                "SELECT * FROM InvoiceRequestQuotesRanking WHERE InvoiceRequestQuotesFK" + (firstKey.ToLower() == "null" ? " IS NULL" : "=" + firstKey) + " AND RankedBy" + (secondKey.ToLower() == "null" ? " IS NULL" : "=" + secondKey));
            return DTO.InvoiceRequestQuotesRanking(sdr);
        }
        #endregion

        #region Select All Paginations By Where And Order By
        /// <summary>
        /// Method <c>InvoiceRequestQuotesRanking</c> selects all InvoiceRequestQuotesRankings
        /// by Where and Order By with paginations.
        /// </summary>
        /// <param name="where">Condition for selecting InvoiceRequestQuotesRankings</param>
        /// <param name="order">Field for sort rows</param>
        /// <param name="orderValue">Number appended after the sort field</param>
        /// <param name="from">From Row Number</param>
        /// <param name="to">Until Row Number</param>
        /// <returns>List with InvoiceRequestQuotesRankings by where, order by and paginations</returns>
        public static async Task<List<InvoiceRequestQuotesRanking>> InvoiceRequestQuotesRanking(string where,
            string order, int orderValue, int from, int to)
        {
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await ErpWeb.Services.MyCode.Utils
                .V(ErpWeb.Services.Models.InvoiceRequestQuotesRanking.ALL(where, from, to) + " ORDER BY " + order + " " + orderValue.ToString(CultureInfo.InvariantCulture));
            return DTO.InvoiceRequestQuotesRanking(sdr);
        }
        #endregion

        #region Verify Existing
        /// <summary>
        /// Method <c>VerifyExisting</c> checks that a InvoiceRequestQuotesRanking still exists unchanged
        /// and that the updating user may modify it.
        /// </summary>
        /// <param name="invoicerequestquotesranking">InvoiceRequestQuotesRanking</param>
        /// <returns>Stored InvoiceRequestQuotesRanking</returns>
        private static async Task<InvoiceRequestQuotesRanking> VerifyExisting(InvoiceRequestQuotesRanking invoicerequestquotesranking)
        {
            List<InvoiceRequestQuotesRanking> list = await CRUD.InvoiceRequestQuotesRanking(invoicerequestquotesranking.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception("The InvoiceRequestQuotesRanking was not found.");
            }

            InvoiceRequestQuotesRanking existing = list[0];
            if (!(existing.SysRowVersion == invoicerequestquotesranking.SysRowVersion))
            {
                throw new Exception("The InvoiceRequestQuotesRanking was modified by another user.");
            }

            if (invoicerequestquotesranking.UpdatedBy.HasValue && existing.CreatedBy.HasValue
                && existing.CreatedBy.Value != invoicerequestquotesranking.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(" WHERE UserFK=" + invoicerequestquotesranking.UpdatedBy.Value.ToString() + " AND ConfigKey='EditOthers'");
                if (configs != null && configs.Count > 0)
                {
                    return existing;
                }

                List<UserData> users = await DTO.UserData("UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "&EntryID=" + existing.CreatedBy.Value.ToString()
                    + "&From=" + 1.ToString() + "&To=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("SELECT COUNT(*) FROM UserPermissions WHERE UserFK=" + invoicerequestquotesranking.UpdatedBy.Value.ToString()
                        + " AND OwnerFK=" + existing.CreatedBy.Value.ToString() + " AND CanEdit=1", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to modify this InvoiceRequestQuotesRanking.");
                    }
                }
            }

            return existing;
        }
        #endregion
    }
}
