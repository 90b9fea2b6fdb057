/*
 * Turns every row of a SqlDataReader into a FrequencyPerMinute object and returns them as a list
 * in row order, disposing the reader when done. Each column is read by name through a MyCode.Utils
 * getter, so the result set must contain all ten columns named below.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region List Methods
        public static List<FrequencyPerMinute> FrequencyPerMinute(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader skips the loop and returns null rather than an empty list, and
                // using on a null reference disposes nothing.
                if (rdr == null) return null;

                var res = new List<FrequencyPerMinute>();

                while (rdr.Read())
                {
                    var obj = new FrequencyPerMinute();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.FrequencyName = MyCode.Utils.GetDBString(rdr["FrequencyName"],"");
obj.MinutesInterval = MyCode.Utils.GetDBInt32(rdr["MinutesInterval"],0);
obj.SecondOfMinute = MyCode.Utils.GetDBInt32(rdr["SecondOfMinute"],0);
obj.CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]);
obj.CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
obj.UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]);
obj.UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
obj.IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"],false);
obj.SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"],0);
                    };
                   
                    res.Add(obj);
                }

                return res;
            }
        }
        #endregion



    }
}
