/*
 * Produces a list of HealthInsurancePlan objects from a SqlDataReader, one per row. The async and
 * _X overloads take sql text, get the reader from MyCode.Utils.W and delegate to the reader
 * overload, which also disposes it.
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
        public static async Task<List<HealthInsurancePlan>> HealthInsurancePlan(string sql)
        {
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = HealthInsurancePlan(rdr);
            
            return res;
        }
        public static List<HealthInsurancePlan> HealthInsurancePlan_X(string sql)
        {
            // Synchronous path with no Task.Run, so the caller blocks until W returns and all rows
            // are mapped.
            return HealthInsurancePlan(MyCode.Utils.W(sql));
        }
        public static List<HealthInsurancePlan> HealthInsurancePlan(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var res = new List<HealthInsurancePlan>();

                while (rdr.Read())
                {
                    var obj = new HealthInsurancePlan();
                    {
                        // Ten columns are read by name; InsuranceCompany is read as an Int32 with
                        // the same getter as the FK column.
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.InsuranceCompany = MyCode.Utils.GetDBInt32(rdr["InsuranceCompany"],0);
obj.HealthInsuranceTypeFK = MyCode.Utils.GetDBInt32(rdr["HealthInsuranceTypeFK"],0);
obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
obj.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"],"");
                    };
                   
                    // Objects are appended in reader order, so any ORDER BY in the query carries
                    // through to the list.
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
