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
        public static async Task<List<ExchangeRate>> ExchangeRate(string sql)
        {
            // Async entry point. The mapping below is shared with the synchronous variant.
            var rdr = await Utils.V(sql);
            return ExchangeRate(rdr);
        }
        #endif
        /// <summary>
        /// Blocking counterpart. The _X suffix avoids a clash with the async overload's signature.
        /// </summary>
        public static List<ExchangeRate> ExchangeRate_X(string sql)
        {
            var rdr = Utils.W(sql);
            return ExchangeRate(rdr);
        }
        /// <summary>
        /// Disposes the reader in every path. It returns null only for a null reader.
        /// </summary>
        public static List<ExchangeRate> ExchangeRate(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<ExchangeRate>();
                    while (rdr.Read())
                    {
                        // ExchangeRate uses GetDBDateTime without a fallback, unlike the audit
                        // dates. EquivalentPerUSD is non-nullable with fallback 0, while
                        // OpenMarketPerUSD is nullable. All twelve columns must be present in the
                        // query.
                        var IP = new ExchangeRate {
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.ExchangeRate.EntryID)], 0),
                            CurrencyFK = Utils.GetDBInt32(rdr[nameof(Models.ExchangeRate.CurrencyFK)], 0),
                            EquivalentPerUSD = Utils.GetDBDecimal(rdr[nameof(Models.ExchangeRate.EquivalentPerUSD)], 0),
                            ExchangeDate = Utils.GetDBDateTime(rdr[nameof(Models.ExchangeRate.ExchangeDate)]),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExchangeRate.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExchangeRate.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.ExchangeRate.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.ExchangeRate.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.ExchangeRate.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.ExchangeRate.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.ExchangeRate.SysRef)],""),
                            OpenMarketPerUSD = Utils.GetDBDecimalNull(rdr[nameof(Models.ExchangeRate.OpenMarketPerUSD)], 0),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Reached only when no reader was passed in.
            return null;
        }


       
    }
}
