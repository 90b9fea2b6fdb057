/*
 * Loads HealthInsuranceBenefit rows into a list of objects. The sql-taking overloads obtain a
 * SqlDataReader from MyCode.Utils.W, asynchronously through Task.Run or synchronously in the _X
 * form. They pass it to the reader overload, which maps fifteen columns per row and disposes the
 * reader.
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
        public static async Task<List<HealthInsuranceBenefit>> HealthInsuranceBenefit(string sql)
        {
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = HealthInsuranceBenefit(rdr);
            
            return res;
        }
        public static List<HealthInsuranceBenefit> HealthInsuranceBenefit_X(string sql)
        {
            return HealthInsuranceBenefit(MyCode.Utils.W(sql));
        }
        public static List<HealthInsuranceBenefit> HealthInsuranceBenefit(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null in gives null out, while an empty result set gives an empty list, so
                // callers need both checks.
                if (rdr == null) return null;

                var res = new List<HealthInsuranceBenefit>();

                while (rdr.Read())
                {
                    // The braces after the constructor form a plain block, not an object
                    // initializer, so each property is set in a separate statement in the order
                    // written.
                    var obj = new HealthInsuranceBenefit();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.HealthInsurancePlanFK = MyCode.Utils.GetDBInt32(rdr["HealthInsurancePlanFK"],0);
obj.BillItemFK = MyCode.Utils.GetDBInt32(rdr["BillItemFK"],0);
obj.BenefitAmount = MyCode.Utils.GetDBDecimal(rdr["BenefitAmount"],0);
obj.BenefitAnnualFrequencyFK = MyCode.Utils.GetDBInt32Null(rdr["BenefitAnnualFrequencyFK"]);
// DateStarted is read with GetDBDateTime and no second argument, while DateStopped and the audit
// dates go through GetDBDateTimeNull.
obj.DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]);
obj.DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]);
obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
obj.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"],"");
obj.IsUnlimited = MyCode.Utils.GetDBBool(rdr["IsUnlimited"],false);
                    };
                   
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
