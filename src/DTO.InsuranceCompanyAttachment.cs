/*
 * Offers async and blocking ways to get InsuranceCompanyAttachment objects from sql text: both
 * call MyCode.Utils.W and pass its SqlDataReader to InsuranceCompanyAttachment(rdr), and the async
 * one runs W through Task.Run.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region List Methods
        public static async Task<List<InsuranceCompanyAttachment>> InsuranceCompanyAttachment(string sql)
        {
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = InsuranceCompanyAttachment(rdr);
            
            return res;
        }
        public static List<InsuranceCompanyAttachment> InsuranceCompanyAttachment_X(string sql)
        {
            return InsuranceCompanyAttachment(MyCode.Utils.W(sql));
        }
        #endregion



    }
}
