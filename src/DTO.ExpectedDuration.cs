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
        public static async Task<List<ExpectedDuration>> ExpectedDuration(string sql)
        {
            // Async wrapper. Mapping, null handling and disposal live in the reader overload.
            var rdr = await Utils.V(sql);
            return ExpectedDuration(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous wrapper with the same result rules as the async one.
        /// </summary>
        public static List<ExpectedDuration> ExpectedDuration_X(string sql)
        {
            var rdr = Utils.W(sql);
            return ExpectedDuration(rdr);
        }
        /// <summary>
        /// Produces one ExpectedDuration per row. An empty result gives an empty list, and a null
        /// reader gives null.
        /// </summary>
        public static List<ExpectedDuration> ExpectedDuration(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<ExpectedDuration>();
                    while (rdr.Read())
                    {
                        // The five duration parts are each independently nullable and are read as
                        // separate columns. This method combines none of them. There is no SysRef
                        // here, unlike several sibling DTOs, so the query need not select it.
                        var IP = new ExpectedDuration {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.ExpectedDuration.EntryID)], 0),
                            ExpectedDurationName = Utils.GetDBString(rdr[nameof(Models.ExpectedDuration.ExpectedDurationName)], ""),
                            ExpectedMinutes = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.ExpectedMinutes)]),
                            ExpectedHours = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.ExpectedHours)]),
                            ExpectedDays = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.ExpectedDays)]),
                            ExpectedWeeks = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.ExpectedWeeks)]),
                            ExpectedMonths = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.ExpectedMonths)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExpectedDuration.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExpectedDuration.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExpectedDuration.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.ExpectedDuration.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.ExpectedDuration.SysRowVersion)], 0),
                        };
                        // The list keeps the query's row order.
                        L.Add(IP);
                    }
                    return L;
                }
            // Null distinguishes a missing reader from zero rows.
            return null;
        }


       
    }
}
