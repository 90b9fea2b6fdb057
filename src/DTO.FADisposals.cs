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
        public static async Task<List<FADisposals>> FADisposals(string sql)
        {
            // Async entry point. The rules are the same as the synchronous _X variant.
            var rdr = await Utils.V(sql);
            return FADisposals(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous entry point sharing the reader overload.
        /// </summary>
        public static List<FADisposals> FADisposals_X(string sql)
        {
            var rdr = Utils.W(sql);
            return FADisposals(rdr);
        }
        /// <summary>
        /// Builds FADisposals rows and disposes the reader after the last row or on error. A null
        /// reader yields null, and zero rows yield an empty list.
        /// </summary>
        public static List<FADisposals> FADisposals(SqlDataReader rdr)
        {
            using (rdr)
                if (rdr != null)
                {
                    var L = new List<FADisposals>();
                    while (rdr.Read())
                    {
                        // TransDate and DateDisposed use the non-nullable date helper. Amount and
                        // GoodsReceivedNotesFK are non-nullable with fallback 0, while the buyer,
                        // employee, currency and posting-chart keys stay nullable. All nineteen
                        // named columns must be selected.
                        var IP = new FADisposals {
                            EntryID = Utils.GetDBInt32(rdr[nameof(IP.EntryID)], 0),
                            TransDate = Utils.GetDBDateTime(rdr[nameof(IP.TransDate)]),
                            TransRef = Utils.GetDBString(rdr[nameof(IP.TransRef)], ""),
                            Amount = Utils.GetDBDecimal(rdr[nameof(IP.Amount)], 0),
                            CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(IP.CurrencyFK)]),
                            EmployeeFK = Utils.GetDBInt32Null(rdr[nameof(IP.EmployeeFK)]),
                            GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[nameof(IP.GoodsReceivedNotesFK)], 0),
                            BuyerFK = Utils.GetDBInt32Null(rdr[nameof(IP.BuyerFK)]),
                            DateDisposed = Utils.GetDBDateTime(rdr[nameof(IP.DateDisposed)]),
                            PostingChartProceedFK = Utils.GetDBInt32Null(rdr[nameof(IP.PostingChartProceedFK)]),
                            PostingChartDepnCostFK = Utils.GetDBInt32Null(rdr[nameof(IP.PostingChartDepnCostFK)]),
                            Notes = Utils.GetDBString(rdr[nameof(IP.Notes)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(IP.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(IP.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(IP.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(IP.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(IP.SysRef)],""),
                        };
                        L.Add(IP);
                    }
                    return L;
                }
            // Null means no reader was supplied.
            return null;
        }


       
    }
}
