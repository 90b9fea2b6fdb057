/*
 * Partial CRUD adds overloads that read VesselType rows. Each builds SQL text, runs it through
 * Utils.V, and converts the returned SqlDataReader into a list with DTO.VesselType. The paging
 * overloads start from the text VesselType.ALL builds and append either sorting or a caller
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using OTWB = A.OTWB;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Select"
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType(int entryId)// Select by EntryID
        {
            // The id is formatted with the invariant culture so the appended number carries no
            // culture-specific characters.
            SqlDataReader sdr = await Utils.V(OTWB.B(1917187) + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselType(sdr);
        }
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType(string searchWords)
        {
            // The 250-character limit is skipped only when the lowercased words equal
            // OTWB.B(1525). Any other text longer than 250 throws.
            if (searchWords.ToLower() != OTWB.B(1525) && searchWords.Length > 250)
            {
                throw new System.Exception(OTWB.B(1917294));
            }
            SqlDataReader sdr = await Utils.V(OTWB.B(1917417) + Utils.SingleQuotesExceptNull(searchWords));
            return DTO.VesselType(sdr);
        }
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType(string searchWords, int pageNumber, int rowspPage)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VesselType.ALL(searchWords, pageNumber, rowspPage));
            return DTO.VesselType(sdr);
        }
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType(string searchWords, string sortKey, int sortOrder, int pageNumber, int rowspPage)// Search
        {
            // sortKey goes into the query unquoted, so it may hold only letters, digits,
            // underscore, dot and square brackets. A null or empty key skips this check.
            if (!string.IsNullOrEmpty(sortKey) && !Regex.IsMatch(sortKey, @"^[A-Za-z0-9_.\[\]]+$"))
            {
                throw new System.ArgumentException("Invalid sort key.");
            }
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VesselType.ALL(searchWords, pageNumber, rowspPage) + OTWB.B(1493668) + sortKey + OTWB.B(1493675) + sortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselType(sdr);
        }
        public static async System.Threading.Tasks.Task<List<VesselType>> VesselType(string searchWords, int pageNumber, int rowspPage, string userFilter) // Search
        {
            // userFilter is appended verbatim after the ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(userFilter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.VesselType.ALL(searchWords, pageNumber, rowspPage) + userFilter);
            return DTO.VesselType(sdr);
        }
        #endregion
    }
}
