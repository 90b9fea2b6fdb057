/*
 * Builds a list of FrequencyPerWeek objects from query results, either from sql text via
 * MyCode.Utils.W or directly from a SqlDataReader. The two text-taking overloads differ only in
 * where W runs. Both end in the reader overload, which reads every row, maps it column by column
 * and disposes the reader.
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
        public static async Task<List<FrequencyPerWeek>> FrequencyPerWeek(string sql)
        {
            SqlDataReader rdr = await Task.Run(()=> MyCode.Utils.W(sql));
            var res = FrequencyPerWeek(rdr);
            
            return res;
        }
        public static List<FrequencyPerWeek> FrequencyPerWeek_X(string sql)
        {
            return FrequencyPerWeek(MyCode.Utils.W(sql));
        }
        public static List<FrequencyPerWeek> FrequencyPerWeek(SqlDataReader rdr)
        {
            // Leaving this block disposes and closes the reader, even when an exception is thrown
            // mid-loop, so callers must not read from it after this returns.
            using (rdr)
            {
                if (rdr == null) return null;

                var res = new List<FrequencyPerWeek>();

                while (rdr.Read())
                {
                    var obj = new FrequencyPerWeek();
                    {
                        // Columns are looked up with the string indexer, which throws
                        // IndexOutOfRangeException if the result set lacks any of these thirteen
                        // names.
                        obj.EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"],0);
obj.FrequencyName = MyCode.Utils.GetDBString(rdr["FrequencyName"],"");
obj.WeeksInterval = MyCode.Utils.GetDBInt32(rdr["WeeksInterval"],0);
obj.DayOfWeek = MyCode.Utils.GetDBInt32(rdr["DayOfWeek"],0);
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
