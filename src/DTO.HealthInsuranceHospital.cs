/*
 * Converts query results into HealthInsuranceHospital objects, one per row, keeping row order.
 * Callers pass either sql text, which goes to MyCode.Utils.W, or a SqlDataReader they already
 * have. On every path the reader overload does the mapping and disposes the reader.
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
        public static async Task<List<HealthInsuranceHospital>> HealthInsuranceHospital(string sql)
        {
            // Awaiting Task.Run keeps the caller's thread free while W runs; the list is built
            // only after the await completes.
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = HealthInsuranceHospital(rdr);
            
            return res;
        }
        public static List<HealthInsuranceHospital> HealthInsuranceHospital_X(string sql)
        {
            return HealthInsuranceHospital(MyCode.Utils.W(sql));
        }
        public static List<HealthInsuranceHospital> HealthInsuranceHospital(SqlDataReader rdr)
        {
            using (rdr)
            {
                // The null check can sit inside using because using accepts a null reference and
                // then skips Dispose.
                if (rdr == null) return null;

                var res = new List<HealthInsuranceHospital>();

                while (rdr.Read())
                {
                    var obj = new HealthInsuranceHospital();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.HealthInsurancePlanFK = MyCode.Utils.GetDBInt32(rdr["HealthInsurancePlanFK"],0);
obj.ParticipatingHospitalFK = MyCode.Utils.GetDBInt32(rdr["ParticipatingHospitalFK"],0);
// StartDate goes through GetDBDateTime and StopDate through GetDBDateTimeNull; the two FK columns
// above are read as Int32 with 0 as the second argument.
obj.StartDate = MyCode.Utils.GetDBDateTime(rdr["StartDate"]);
obj.StopDate = MyCode.Utils.GetDBDateTimeNull(rdr["StopDate"]);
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
