/*
 * Reads road type rows and writes tbDealerPlateNumberBilling rows by building SQL text from
 * strings. The RoadType readers either put the search text into an IN list or add a checked column
 * condition or filter to the query from RoadType.ALL, and DTO.RoadType turns each result into the
 * returned list. The billing create, edit and delete methods each start with
 * BusinessLogic.ValidateBeforePost. Edit and delete then await VerifyDealerPlateNumberBilling
 * before they assemble column lists, SET fragments and WHERE conditions for Utils.I, Utils.K and
 * Utils.M.
 */
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Executes a basic predefined search query
        /// </summary>
        /// <param name="searchText">The text you want to search for</param>
        /// <returns></returns>
        public static async Task<List<RoadType>> RoadTypeSelect(string searchText, int skip, int max)
        {
            // The 150-character limit does not apply when the text is "null" in any case. A null
            // searchText throws NullReferenceException on ToLower before the length is checked.
            if (searchText.ToLower() != "null" && searchText.Length > 150)
            {
                throw new Exception("Search string too long");
            }
            // The search text is the whole contents of IN(...), so the match is on
            // RoadTypeMasterFK alone.
            return DTO.RoadType(
               await Utils.V("SELECT * FROM roadTypeMaster " 
                                    + "WHERE RoadTypeMasterFK IN(" + Utils.SingleQuotesExceptNull(searchText) + ")"
                )
            );
        }

        /// <summary>
        /// With the defaults, RoadType.ALL receives an empty type, 20 and 0, in the order type,
        /// max, skip.
        /// </summary>
        public static async Task<List<RoadType>> SelectAllRoadType(string type = "", int max = 20, int skip = 0)
        {
            return DTO.RoadType(
                 await Utils.V(Models.RoadType.ALL(type, max, skip))
            );
        }

        /// <summary>
        /// IsColumnName is checked before any query runs because fieldName is appended without
        /// quotes. With fieldName RoadTypeMasterFK and fieldValue 3 the query gains " AND
        /// RoadTypeMasterFK = 3", and the number is formatted with the invariant culture.
        /// </summary>
        public static async Task<List<RoadType>> RoadTypeSelect(string searchText, string fieldName, int fieldValue, int skip, int max) =>
          !IsColumnName(fieldName) ? throw new ArgumentException("Invalid column name.", nameof(fieldName)) :
          DTO.RoadType(
          await Utils.V(Models.RoadType.ALL(searchText, skip, max)
                               + " AND " + fieldName
                               + " = " + fieldValue.ToString(CultureInfo.InvariantCulture))
        );

        /// <summary>
        /// The condition is appended to the ALL text exactly as given, with no separator added, so
        /// any spacing or joining word has to be part of condition. An invalid filter throws after
        /// ALL is built but before Utils.V is called.
        /// </summary>
        public static async Task<List<RoadType>> RoadTypeSelect(string searchText, int skip, int max, string condition) =>
          DTO.RoadType(
          await Utils.V(Models.RoadType.ALL(searchText, skip, max) + (IsFilterCondition(condition) ? condition : throw new Exception("Invalid filter")))
        );

        /// <summary>
        /// Executes a basic INSERT query for the record defined
        /// </summary>
        /// <param name="data">The record that needs to be added</param>
        /// <returns></returns>
        public static async Task<List<DealerPlateNumberBilling>> DealerPlateNumberBillingCreate(DealerPlateNumberBilling data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Create);

            // Four parallel strings are built for each column: the column list, the value list,
            // Name=value pairs and an AND-joined condition. Every entry starts with a separator
            // that is cut off when the strings are passed on.
            string columns = "";
            string values = "";
            string valuesWithColName = "";
            string valuesWithColNameWithajex = "";
            string val = "";

            val = Utils.valNull(data.DealerPlateNumberDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            columns += ", DealerPlateNumberDetailsFK";
            values += ", " + val;
            valuesWithColName += ", DealerPlateNumberDetailsFK=" + val;
            // Only DealerPlateNumberDetailsFK and IssuedDate are added to the AND-joined
            // condition. The later columns are left out of it.
            valuesWithColNameWithajex += " AND DealerPlateNumberDetailsFK=" + val;
            val = Utils.valNull(Utils.ToDateString(data.IssuedDate));
            columns += ", IssuedDate";
            values += ", " + val;
            valuesWithColName += ", IssuedDate=" + val;
            valuesWithColNameWithajex += " AND IssuedDate=" + val;
            val = Utils.valNull(Utils.ToDateString(data.ExpiryDate));
            columns += ", ExpiryDate";
            values += ", " + val;
            valuesWithColName += ", ExpiryDate=" + val;
            val = Utils.valNull(data.BillDetailsFK.ToString(), true);
            columns += ", BillDetailsFK";
            values += ", " + val;
            valuesWithColName += ", BillDetailsFK=" + val;
            val = Utils.valNull(data.CreatedBy.ToString(), true);
            columns += ", CreatedBy";
            values += ", " + val;
            valuesWithColName += ", CreatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(data.CreatedOn));
            columns += ", CreatedOn";
            values += ", " + val;
            valuesWithColName += ", CreatedOn=" + val;
            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever the record holds.
            val = "null";
            columns += ", UpdatedBy";
            values += ", " + val;
            valuesWithColName += ", UpdatedBy=" + val;
            val = "null";
            columns += ", UpdatedOn";
            values += ", " + val;
            valuesWithColName += ", UpdatedOn=" + val;
            val = "0";
            columns += ", IsDeleted";
            values += ", " + val;
            valuesWithColName += ", IsDeleted=" + val;

            // Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ".
            // For example, " AND DealerPlateNumberDetailsFK=4 AND IssuedDate=null" becomes
            // "DealerPlateNumberDetailsFK=4 AND IssuedDate IS NULL" after the Replace, because "=
            // NULL" is never true in SQL.
            return DTO.DealerPlateNumberBilling(
                await Utils.I(
                    "tbDealerPlateNumberBilling",
                    columns.Substring(2),
                    values.Substring(2),
                    valuesWithColName.Substring(2),
                    valuesWithColNameWithajex.Substring(5).Replace("=null", " IS NULL")
                )
            );
        }

        /// <summary>
        /// Executes a basic UPDATE query for the changed fields of the record defined
        /// </summary>
        /// <param name="data">The record that needs to be updated</param>
        /// <returns></returns>
        public static async Task<List<DealerPlateNumberBilling>> DealerPlateNumberBillingEdit(DealerPlateNumberBilling data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);

            string valuesWithColName = "";
            string valuesWithColNameWithajex = "";
            string val = "";
            string oldVal = "";
            DealerPlateNumberBilling oldData = null;

            // The row returned here is the baseline that each field below is compared against.
            DealerPlateNumberBilling _data = await VerifyDealerPlateNumberBilling(data);
            oldData = _data; _data = null;
            // EntryID goes only into the WHERE condition and never into the SET list.
            val = Utils.valNull(data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            valuesWithColNameWithajex += " AND EntryID=" + val;

            val = Utils.valNull(data.DealerPlateNumberDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldData.DealerPlateNumberDetailsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // A field joins the SET list only when its rendered text differs from the stored one.
            // For example, DealerPlateNumberDetailsFK going from 7 to 9 adds ",
            // DealerPlateNumberDetailsFK=9".
            if (val != oldVal) valuesWithColName += ", DealerPlateNumberDetailsFK=" + val;
            val = Utils.valNull(Utils.ToDateString(data.IssuedDate));
            oldVal = Utils.valNull(Utils.ToDateString(oldData.IssuedDate));
            if (val != oldVal) valuesWithColName += ", IssuedDate=" + val;
            val = Utils.valNull(Utils.ToDateString(data.ExpiryDate));
            oldVal = Utils.valNull(Utils.ToDateString(oldData.ExpiryDate));
            if (val != oldVal) valuesWithColName += ", ExpiryDate=" + val;
            val = Utils.valNull(data.BillDetailsFK.ToString(), true);
            oldVal = Utils.valNull(oldData.BillDetailsFK.ToString(), true);
            if (val != oldVal) valuesWithColName += ", BillDetailsFK=" + val;
            val = Utils.valNull(data.UpdatedBy.ToString(), true);
            oldVal = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (val != oldVal) valuesWithColName += ", UpdatedBy=" + val;
            val = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
            oldVal = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (val != oldVal) valuesWithColName += ", UpdatedOn=" + val;
            val = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != oldVal) valuesWithColName += ", IsDeleted=" + val;

            // When no field differs, the method returns null rather than an empty list and does
            // not call Utils.K, so callers must handle null.
            if (valuesWithColName == "") return null;

            // With EntryID 5, the condition " AND EntryID=5" becomes "EntryID=5" after
            // Substring(5).
            return DTO.DealerPlateNumberBilling(
                await Utils.K(
                    "tbDealerPlateNumberBilling",
                    valuesWithColName.Substring(2),
                    valuesWithColNameWithajex.Substring(5).Replace("=null", " IS NULL")
                )
            );
        }

        /// <summary>
        /// Executes a basic DELETE query for the record defined
        /// </summary>
        /// <param name="data">The record that needs to be deleted</param>
        /// <returns></returns>
        public static async Task<int> DealerPlateNumberBillingDelete(DealerPlateNumberBilling data)
        {
            await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);

            string valuesWithColName = "";
            string val = "";
            // VerifyDealerPlateNumberBilling is awaited before the delete. Only data.EntryID
            // shapes the condition.
            DealerPlateNumberBilling oldData = await VerifyDealerPlateNumberBilling(data);

            val = data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = "null";
            valuesWithColName += " AND EntryID=" + val;
            // The condition holds only EntryID, for example "EntryID=5", and the int from Utils.M
            // is returned unchanged.
            return await Utils.M(
                "tbDealerPlateNumberBilling",
                valuesWithColName.Substring(5).Replace("=null", " IS NULL")
            );
        }
    }
}
