/*
 * Reads HealthInsurancePremium records into objects. Sql text goes to MyCode.Utils.W, either on a
 * thread-pool thread in the async overload or inline in the _X form. The resulting SqlDataReader
 * is mapped row by row by the reader overload, which closes it when the loop ends.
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
        public static async Task<List<HealthInsurancePremium>> HealthInsurancePremium(string sql)
        {
            // Only W is offloaded; the mapping after the await runs on whichever context resumes
            // the method.
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = HealthInsurancePremium(rdr);
            
            return res;
        }
        public static List<HealthInsurancePremium> HealthInsurancePremium_X(string sql)
        {
            return HealthInsurancePremium(MyCode.Utils.W(sql));
        }
        public static List<HealthInsurancePremium> HealthInsurancePremium(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null here, while a reader with no rows yields an empty
                // list.
                if (rdr == null) return null;

                var res = new List<HealthInsurancePremium>();

                while (rdr.Read())
                {
                    var obj = new HealthInsurancePremium();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.HealthInsurancePlanFK = MyCode.Utils.GetDBInt32(rdr["HealthInsurancePlanFK"],0);
// PremiumAmount uses GetDBDecimal with 0 as the second argument, and PremiumAnnualFrequencyFK uses
// the nullable Int32 getter with none.
obj.PremiumAmount = MyCode.Utils.GetDBDecimal(rdr["PremiumAmount"],0);
obj.PremiumAnnualFrequencyFK = MyCode.Utils.GetDBInt32Null(rdr["PremiumAnnualFrequencyFK"]);
obj.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
obj.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                        obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
obj.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"],"");
                    };
                   
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
