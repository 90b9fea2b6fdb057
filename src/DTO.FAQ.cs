using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Contains methods for Creating data transfer objects.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// DTO
        /// </summary>
        #if REPEAT // built in DTO.301.cs
        public static async Task<List<FAQ>> FAQ(string sql)
        {
            // Async wrapper. The mapping is done by the reader overload.
            var rdr = await Utils.V(sql);
            return FAQ(rdr);
        }
        #endif
        /// <summary>
        /// Blocking variant with identical mapping.
        /// </summary>
        public static List<FAQ> FAQ_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FAQ(rdr);
        }
        /// <summary>
        /// Maps FAQ rows and disposes the reader on exit. Null input gives null, and zero rows give
        /// an empty list.
        /// </summary>
        public static List<FAQ> FAQ(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<FAQ>();
                    while (rdr.Read())
                    {
                        // The vote counts and CategoryFK are nullable, so an absent value stays
                        // null rather than becoming 0. The lower-case property names must match
                        // the column names exactly as written, because nameof supplies them.
                        var IP = new FAQ {
                            EntryID = Utils.GetDBInt32(rdr[nameof(IP.EntryID)], 0),
                            Question = Utils.GetDBString(rdr[nameof(IP.Question)], ""),
                            Answer = Utils.GetDBString(rdr[nameof(IP.Answer)], ""),
                            upVoteCount = Utils.GetDBInt32Null(rdr[nameof(IP.upVoteCount)]),
                            downVoteCount = Utils.GetDBInt32Null(rdr[nameof(IP.downVoteCount)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(IP.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(IP.SysRowVersion)], 0),
                            CategoryFK = Utils.GetDBInt32Null(rdr[nameof(IP.CategoryFK)]),
                            SysRef = Utils.GetDBString(rdr[nameof(IP.SysRef)],""),
                            ClientUrl = Utils.GetDBString(rdr[nameof(IP.ClientUrl)], ""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Returned only for a null reader.
            return null;
        }


       
    }
}
