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
        public static async Task<List<FareType>> FareType(string sql)
        {
            // Async wrapper over the reader overload.
            var rdr = await Utils.V(sql);
            return FareType(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous wrapper. The _X suffix separates it from the async signature.
        /// </summary>
        public static List<FareType> FareType_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FareType(rdr);
        }
        /// <summary>
        /// Maps FareType rows and disposes the reader afterwards. A null reader yields null.
        /// </summary>
        public static List<FareType> FareType(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<FareType>();
                    while (rdr.Read())
                    {
                        // Only eight columns are read, with no SysRef. A query that selects extra
                        // columns still works, but one missing any of these throws.
                        var IP = new FareType {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.FareType.EntryID)], 0),
                            FareTypeName = Utils.GetDBString(rdr[nameof(Models.FareType.FareTypeName)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FareType.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FareType.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FareType.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FareType.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.FareType.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.FareType.SysRowVersion)], 0),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Null signals a missing reader rather than an empty result.
            return null;
        }


       
    }
}
