/*
 * Overloads that read ProbateLiabilitiesDistribution rows. Each builds a SQL text, runs it through
 * V to get a SqlDataReader, and maps the reader to a list with DTO.ProbateLiabilitiesDistribution.
 * The paged overloads start from the query text returned by ProbateLiabilitiesDistribution.ALL and
 * may append an order by clause or a caller-supplied filter. The other overloads build their own
 * select.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //List or Select one

        /// <summary>
        /// Select the first page
        /// </summary>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution()
        {
            // An empty search value with the default page number and size gives the first page.
            SqlDataReader Dr = await ErpWeb.Services.Models.ProbateLiabilitiesDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }

        /// <summary>
        /// Select many by pageNumber, pageSize
        /// </summary>
        /// <param name="searchValue"> searchValue</param>
        /// <param name="pageNumber">pageNumber</param>
        /// <param name="pageSize">pageSize</param>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string searchValue, int pageNumber, int pageSize)
        {
            SqlDataReader Dr = await ErpWeb.Services.Models.ProbateLiabilitiesDistribution.ALL(searchValue, pageNumber, pageSize).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }

        /// <summary>
        /// Select one
        /// </summary>
        /// <param name="EntryID">EntryID</param>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(int EntryID)
        {

            // Invariant culture keeps the id in plain digits. For example, 42 produces "select *
            // from [ProbateLiabilitiesDistribution] where EntryID =42". Callers get a list and
            // must check its count, as Edit requires exactly one row.
            SqlDataReader Dr = await ("select * from [ProbateLiabilitiesDistribution] where EntryID =" + EntryID.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }

        /// <summary>
        /// Select many by two keys, each a number or null
        /// </summary>
        /// <param name="firstKey">firstKey</param>
        /// <param name="secondKey">secondKey</param>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string firstKey, string secondKey)
        {
            int value;
            // Each key must either equal the fixed token returned by OTWB.B(1525), compared in
            // lower case, or parse as an int. Otherwise the method throws. For example, "12"
            // passes and "abc" throws. The parsed value is discarded. A null key throws from
            // ToLower before this check.
            if (firstKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstKey, out value)) throw new Exception(global::A.OTWB.B(2400429));
            if (secondKey.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondKey, out value)) throw new Exception(global::A.OTWB.B(2388797));
            // The validated keys are inserted verbatim between the two fixed fragments.
            SqlDataReader Dr = await (global::A.OTWB.B(2400530) + firstKey + global::A.OTWB.B(2388292) + secondKey).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }

        /// <summary>
        /// Select many by pageNumber, pageSize, SortField and SortType
        /// </summary>
        /// <param name="searchValue">searchValue</param>
        /// <param name="SortField">SortField</param>
        /// <param name="sortType">sortType</param>
        /// <param name="pageNumber">pageNumber</param>
        /// <param name="pageSize">pageSize</param>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string searchValue, string SortField, int sortType, int pageNumber, int pageSize)
        {
            // The sort field is placed straight into the SQL, so it must pass IsColumnName first.
            // Otherwise an ArgumentException names the parameter.
            if (!IsColumnName(SortField)) throw new ArgumentException("Invalid sort field.", nameof(SortField));
            // The clause is appended after the text returned by ALL, with sortType written as an
            // integer. For example, SortField "EntryID" and sortType 1 append " order by EntryID
            // 1".
            SqlDataReader Dr = await ((ErpWeb.Services.Models.ProbateLiabilitiesDistribution.ALL(searchValue, pageNumber, pageSize)) + " order by " + SortField + " " + sortType.ToString(CultureInfo.InvariantCulture)).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }

        /// <summary>
        /// Select many by pageNumber, pageSize, where
        /// </summary>
        /// <param name="searchValue"> searchValue</param>
        /// <param name="pageNumber">pageNumber</param>
        /// <param name="pageSize">pageSize</param> 
        /// <param name="where">where</param>
        public async static Task<List<ProbateLiabilitiesDistribution>> ProbateLiabilitiesDistribution(string searchValue, int pageNumber, int pageSize, string where)
        {

            // The where text is appended exactly as given, so it must carry its own leading space
            // and keywords.
            SqlDataReader Dr = await ((ErpWeb.Services.Models.ProbateLiabilitiesDistribution.ALL(searchValue, pageNumber, pageSize)) + where).V();
            return DTO.ProbateLiabilitiesDistribution(Dr);
        }
    }
}
