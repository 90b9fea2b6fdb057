/*
 * Fetches a page of visitor feedback matching keywords, appends an optional filter that must first
 * pass IsFilterCondition, and turns the returned rows into a list.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VisitorFeedback>> VisitorFeedback(string Keywords, int PageIndex, int PageSize, string Filter = "")
        {
            // Filter is appended straight onto the query text, so it is checked before any query
            // runs; a rejected filter throws instead.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            // An empty Filter leaves the built query unchanged.
            SqlDataReader drd = await Utils.V(Models.VisitorFeedback.ALL(Keywords, PageIndex, PageSize) + Filter);
            return DTO.VisitorFeedback(drd);
        }
    }
}
