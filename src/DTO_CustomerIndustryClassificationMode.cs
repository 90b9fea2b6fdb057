/*
 * Provides an awaitable and a blocking way to turn SQL text into a CustomerIndustryClassification
 * list; each passes what Utils.V or Utils.W returns straight to a same-named overload.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        public static async Task<List<CustomerIndustryClassification>> CustomerIndustryClassification(string sql)
        {
            return CustomerIndustryClassification(await Utils.V(sql));
        }

        public static List<CustomerIndustryClassification> CustomerIndustryClassification_X(string sql)
        {
            return CustomerIndustryClassification(Utils.W(sql));
        }
    }
}
