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
                            EntryID = Utils.GetDBInt32(rdr[nameof(Models.FADisposals.EntryID)], 0),
                            TransDate = Utils.GetDBDateTime(rdr[nameof(Models.FADisposals.TransDate)]),
                            TransRef = Utils.GetDBString(rdr[nameof(Models.FADisposals.TransRef)], ""),
                            Amount = Utils.GetDBDecimal(rdr[nameof(Models.FADisposals.Amount)], 0),
                            CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.CurrencyFK)]),
                            EmployeeFK = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.EmployeeFK)]),
                            GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[nameof(Models.FADisposals.GoodsReceivedNotesFK)], 0),
                            BuyerFK = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.BuyerFK)]),
                            DateDisposed = Utils.GetDBDateTime(rdr[nameof(Models.FADisposals.DateDisposed)]),
                            PostingChartProceedFK = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.PostingChartProceedFK)]),
                            PostingChartDepnCostFK = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.PostingChartDepnCostFK)]),
                            Notes = Utils.GetDBString(rdr[nameof(Models.FADisposals.Notes)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.CreatedBy)]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FADisposals.CreatedOn)]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.FADisposals.UpdatedBy)]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.FADisposals.UpdatedOn)]),
                            IsDeleted = Utils.GetDBBool(rdr[nameof(Models.FADisposals.IsDeleted)], false),
                            SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.FADisposals.SysRowVersion)], 0),
                            SysRef = Utils.GetDBString(rdr[nameof(Models.FADisposals.SysRef)],""),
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
