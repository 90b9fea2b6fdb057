/*
 * Maps HealthInsuranceSubscription rows from a SqlDataReader into a list. The sql-text overloads
 * fetch the reader through MyCode.Utils.W and pass it on. The reader overload reads fifteen named
 * columns per row, adds one object per row and disposes the reader at the end.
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
        public static async Task<List<HealthInsuranceSubscription>> HealthInsuranceSubscription(string sql)
        {
            // If W throws inside Task.Run, the exception is rethrown at this await and no list is
            // returned.
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = HealthInsuranceSubscription(rdr);
            
            return res;
        }
        public static List<HealthInsuranceSubscription> HealthInsuranceSubscription_X(string sql)
        {
            // The reader is passed straight into the mapping overload, which takes over disposing
            // it.
            return HealthInsuranceSubscription(MyCode.Utils.W(sql));
        }
        public static List<HealthInsuranceSubscription> HealthInsuranceSubscription(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var res = new List<HealthInsuranceSubscription>();

                while (rdr.Read())
                {
                    var obj = new HealthInsuranceSubscription();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.HealthInsurancePlanFK = MyCode.Utils.GetDBInt32(rdr["HealthInsurancePlanFK"],0);
obj.BeneficiaryFK = MyCode.Utils.GetDBInt32(rdr["BeneficiaryFK"],0);
obj.PayingCustomerFK = MyCode.Utils.GetDBInt32(rdr["PayingCustomerFK"],0);
// Both coverage dates use GetDBDateTime with no second argument, and BillDetailsFK alone among the
// FK columns uses the nullable Int32 getter.
obj.CoverageStartDate = MyCode.Utils.GetDBDateTime(rdr["CoverageStartDate"]);
obj.CoverageExpiryDate = MyCode.Utils.GetDBDateTime(rdr["CoverageExpiryDate"]);
obj.InsuranceRef = MyCode.Utils.GetDBString(rdr["InsuranceRef"],"");
obj.BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr["BillDetailsFK"]);
obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
obj.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"],"");
                    };
                   
                    // For example, two rows give a two-item list whose first item came from the
                    // first row.
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
