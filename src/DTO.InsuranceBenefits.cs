/*
 * Turns InsuranceBenefits rows into objects and returns them in a list. Sql text reaches
 * MyCode.Utils.W through the async overload or the blocking _X form. The SqlDataReader that W
 * returns goes to the reader overload, which reads twelve columns per row and disposes the reader.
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
        public static async Task<List<InsuranceBenefits>> InsuranceBenefits(string sql)
        {
            // Task.Run moves the W call off the calling thread, and the reader it returns is then
            // handed to the reader overload.
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = InsuranceBenefits(rdr);
            
            return res;
        }
        public static List<InsuranceBenefits> InsuranceBenefits_X(string sql)
        {
            return InsuranceBenefits(MyCode.Utils.W(sql));
        }
        public static List<InsuranceBenefits> InsuranceBenefits(SqlDataReader rdr)
        {
            using (rdr)
            {
                // With a null reader the method returns null before the loop; with an empty reader
                // the loop never runs and an empty list is returned.
                if (rdr == null) return null;

                var res = new List<InsuranceBenefits>();

                while (rdr.Read())
                {
                    var obj = new InsuranceBenefits();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.BenefitName = MyCode.Utils.GetDBString(rdr["BenefitName"],"");
obj.BenefitFrequencyFK = MyCode.Utils.GetDBInt32Null(rdr["BenefitFrequencyFK"]);
// MaxAmount is read with GetDBDecimalNull and a 0 second argument, the only Null-suffixed getter
// here that takes one.
obj.MaxAmount = MyCode.Utils.GetDBDecimalNull(rdr["MaxAmount"],0);
obj.IsCashable = MyCode.Utils.GetDBBool(rdr["IsCashable"],false);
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
