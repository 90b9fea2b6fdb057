/*
 * Builds InsuranceCompany objects from query rows. The async overload awaits MyCode.Utils.W on a
 * thread-pool thread, and the _X overload calls it directly. Both pass the resulting SqlDataReader
 * to the reader overload, which maps eleven columns per row and disposes the reader.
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
        public static async Task<List<InsuranceCompany>> InsuranceCompany(string sql)
        {
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = InsuranceCompany(rdr);
            
            return res;
        }
        public static List<InsuranceCompany> InsuranceCompany_X(string sql)
        {
            return InsuranceCompany(MyCode.Utils.W(sql));
        }
        public static List<InsuranceCompany> InsuranceCompany(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null and is not disposed, since using ignores null
                // references.
                if (rdr == null) return null;

                var res = new List<InsuranceCompany>();

                while (rdr.Read())
                {
                    var obj = new InsuranceCompany();
                    {
                        // Each name must match a column in the result set: the SqlDataReader
                        // string indexer throws IndexOutOfRangeException for an unknown name,
                        // which ends the loop and disposes the reader.
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.InsuranceCompanyName = MyCode.Utils.GetDBString(rdr["InsuranceCompanyName"],"");
obj.DepartmentFK = MyCode.Utils.GetDBInt32(rdr["DepartmentFK"],0);
obj.Description = MyCode.Utils.GetDBString(rdr["Description"],"");
obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
obj.SysRef = MyCode.Utils.GetDBString(rdr["SysRef"],"");
                    };
                   
                    // One object per row, appended in read order.
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
