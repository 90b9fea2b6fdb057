/*
 * Maps rows of a SqlDataReader to FrequencyPerMonth objects, with two entry points that take sql
 * text. Both wrappers pass the text to MyCode.Utils.W and hand the SqlDataReader it returns to the
 * reader overload, which reads it and disposes it.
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
        public static async Task<List<FrequencyPerMonth>> FrequencyPerMonth(string sql)
        {
            // W runs on a thread-pool thread through Task.Run; the row mapping then runs
            // synchronously after the await, and any exception from W surfaces here.
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = FrequencyPerMonth(rdr);
            
            return res;
        }
        /// <summary>
        /// Blocking twin of the async overload: W and the mapping both run on the caller's thread.
        /// </summary>
        public static List<FrequencyPerMonth> FrequencyPerMonth_X(string sql)
        {
            return FrequencyPerMonth(MyCode.Utils.W(sql));
        }
        public static List<FrequencyPerMonth> FrequencyPerMonth(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var res = new List<FrequencyPerMonth>();

                // Read advances one row per pass and only the first result set is visited, so
                // three rows give a three-item list and zero rows give an empty one.
                while (rdr.Read())
                {
                    var obj = new FrequencyPerMonth();
                    {
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.FrequencyName = MyCode.Utils.GetDBString(rdr["FrequencyName"],"");
obj.MonthsInterval = MyCode.Utils.GetDBInt32(rdr["MonthsInterval"],0);
obj.DayOfMonth = MyCode.Utils.GetDBInt32(rdr["DayOfMonth"],0);
obj.HourOfDay = MyCode.Utils.GetDBInt32(rdr["HourOfDay"],0);
obj.MinuteOfHour = MyCode.Utils.GetDBInt32(rdr["MinuteOfHour"],0);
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
