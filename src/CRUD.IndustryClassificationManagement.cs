/*
 * Reads IndustryClassificationManagement rows by passing SQL text to Utils.V and mapping the
 * reader through DTO. Overloads cover a fixed first page, one row by EntryID, three validated text
 * parameters, and paged or filtered queries. The Update overload writes nothing. It reloads the
 * row by EntryID, requires exactly one match and an equal SysRowVersion, and, when the editor is
 * not the creator, runs Config, UserData and permission-table checks before returning the stored
 * row. Most SQL fragments and messages are fetched from OTWB.B by number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Its result is the stored row, not costitem, and no change is sent to the database from
        /// here; it works only as a version and permission gate.
        /// </summary>
        public static async Task<IndustryClassificationManagement> Update(IndustryClassificationManagement costitem)
        {
            //Get the original item.
            List<IndustryClassificationManagement> currentCostItemList = await IndustryClassificationManagement(costitem.EntryID);

            //Make sure get back only one.
            if (currentCostItemList == null || currentCostItemList.Count != 1) { throw new Exception(OTWB.B(1492669)); }

            IndustryClassificationManagement currentCostItem = currentCostItemList[0];

            //Check concurrency.
            if (currentCostItem.SysRowVersion != costitem.SysRowVersion) { throw new Exception(OTWB.B(1492740)); }

            // The permission branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ; otherwise the row is returned after the version check alone.
            if ((costitem.UpdatedBy.HasValue && currentCostItem.CreatedBy.HasValue) && (currentCostItem.CreatedBy.Value != costitem.UpdatedBy.Value))
            {
                List<Config> configList = await DTO.Config(OTWB.B(14533) + costitem.UpdatedBy.Value + OTWB.B(14705));
                // An empty Config result sends the request into the per-user checks; a non-empty
                // one skips them and returns the stored row.
                if (configList == null || configList.Count == 0)
                {

                    List<UserData> UserDataList = await DTO.UserData(OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + currentCostItem.CreatedBy.Value + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                    // If no active, non-deleted UserData row comes back, no further check is made
                    // and the stored row is returned.
                    if (UserDataList != null && UserDataList.Count > 0 && UserDataList[0].IsActive && !UserDataList[0].IsDeleted)
                    {
                        DataTable dr = await ErpWeb.Services.MyCode.Utils.GetDTAsync(OTWB.B(1492892) + costitem.UpdatedBy.Value + OTWB.B(2226) + currentCostItem.CreatedBy.Value + OTWB.B(1492969), false, "", "");
                        // Only the first cell of the first row decides; a null or empty table is
                        // treated the same as the rejecting OTWB.B(1534) value.
                        if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        dr = null;
                    }
                    UserDataList = null;
                }
                configList = null;
            }

            return currentCostItem;
        }

        /// <summary>
        /// Uses a fixed page 1 of 25 rows rather than the Utils page defaults used by the other
        /// entities' all-rows reads.
        /// </summary>
        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement()
        {

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IndustryClassificationManagement.ALL(OTWB.B(1525), 1, 25));
            return DTO.IndustryClassificationManagement(dr);
        }

        /// <summary>
        /// Appends the invariant-culture EntryID to the prefix text; Update relies on the result
        /// holding exactly one item.
        /// </summary>
        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(int entryID)
        {

            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1596605) + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.IndustryClassificationManagement(dr);
        }

        /// <summary>
        /// Each argument must either equal the OTWB.B(1525) text, after ToLower, or parse as int,
        /// int and DateTime respectively. Otherwise a specific exception is thrown before any SQL
        /// is built. A null argument fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(string search, string pagesize, string toDate)
        {

            if (search.ToLower() != OTWB.B(1525) && !int.TryParse(search, out int _))
            {
                throw new Exception(OTWB.B(1596757));
            }
            if (pagesize.ToLower() != OTWB.B(1525) && !int.TryParse(pagesize, out int _))
            {
                throw new Exception(OTWB.B(1596866));
            }
            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the server's culture settings.
            if (toDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(toDate, out DateTime _))
            {
                throw new Exception(OTWB.B(1495405));
            }

            // The three checked strings are inserted as-is between the prefix texts, in the order
            // search, pagesize, toDate.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(OTWB.B(1596951) + search + OTWB.B(1596423) + pagesize + OTWB.B(1494544) + toDate);

            return DTO.IndustryClassificationManagement(dr);
        }

        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(string options, int pageno, int pagesize)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IndustryClassificationManagement.ALL(options, pageno, pagesize));
            return DTO.IndustryClassificationManagement(dr);
        }

        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(string options, string search, int filterID, int pageNo, int pageSize)
        {
            // search must pass IsFilterCondition; filterID is then appended as an
            // invariant-culture integer after it.
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IndustryClassificationManagement.ALL(options, pageNo, pageSize) + OTWB.B(1493668) + search + OTWB.B(1493675) + filterID.ToString(CultureInfo.InvariantCulture));
            return DTO.IndustryClassificationManagement(dr);
        }

        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(string options, int pageno, int pagesize, string filter)
        {
            // filter is appended raw after the paged select once IsFilterCondition accepts it.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.IndustryClassificationManagement.ALL(options, pageno, pagesize) + filter);
            return DTO.IndustryClassificationManagement(dr);
        }
    }
}
