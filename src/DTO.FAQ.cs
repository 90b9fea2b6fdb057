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
        #if REPEAT // built in DTO.EnvironmentalNuisanceComplaintAttachment-FilingType.cs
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
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.FAQ.EntryID)], 0),
                            Question = Utils.GetDBString(rdr[nameof(Models.FAQ.Question)], ""),
                            Answer = Utils.GetDBString(rdr[nameof(Models.FAQ.Answer)], ""),
                            upVoteCount = Utils.GetDBInt32Null(rdr[nameof(Models.FAQ.upVoteCount)]),
                            downVoteCount = Utils.GetDBInt32Null(rdr[nameof(Models.FAQ.downVoteCount)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FAQ.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FAQ.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FAQ.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FAQ.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.FAQ.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.FAQ.SysRowVersion)], 0),
                            CategoryFK = Utils.GetDBInt32Null(rdr[nameof(Models.FAQ.CategoryFK)]),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.FAQ.SysRef)],""),
                            ClientUrl = Utils.GetDBString(rdr[nameof(Models.FAQ.ClientUrl)], ""),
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
