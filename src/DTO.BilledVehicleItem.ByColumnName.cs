/*
 * Converts SQL query rows into BilledVehicleItem objects, the widest mapping among these partial
 * DTO files. Callers pass a SQL string either to the async overload, which awaits V(sql), or to
 * the _X overload, which uses W(sql) directly. Either way, the reader overload reads the rows in
 * order, copies each named column into a new object and adds it to the list. The reader is
 * disposed once mapping ends, including when a column lookup throws partway through.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //================================================== BilledVehicleItem
        public static async Task<List<BilledVehicleItem>> BilledVehicleItem(string sql)
        {
            // The awaited value is bound with a using declaration and then passed on, so the list
            // is fully built before the reader goes out of scope.
            using var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return BilledVehicleItem(rdr);
        }

        /// <summary>
        /// This is the synchronous counterpart: same mapping, with W(sql) supplying the reader
        /// instead of an awaited V.
        /// </summary>
        public static List<BilledVehicleItem> BilledVehicleItem_X(string sql)
        {
            return BilledVehicleItem(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// The using block runs before the null check, which C# allows because using accepts null.
        /// Null input therefore returns null without any disposal.
        /// </summary>
        public static List<BilledVehicleItem> BilledVehicleItem(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var s = new List<BilledVehicleItem>();
                // Each Read call moves to the next row of the first result set. The loop ends when
                // rows run out, so an empty result yields an empty list.
                while (rdr.Read())
                {
                    // Every property is looked up by column name, so the SELECT must supply all of
                    // them, including VehicleModelFK at the end. The Read order of columns doesn't
                    // matter. The decimal columns use GetDBDecimalNull with a second argument of
                    // 0, unlike the integer Null helpers, which take none. IsMonth01 through
                    // IsMonth12 are twelve independent flags read with a false fallback, and
                    // nothing here checks them against IsMonthly or IsYearly.
                    var d = new BilledVehicleItem()
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
                        BilledVehicleClassFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BilledVehicleClassFK"], 0),
                        BillGroupFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BillGroupFK"], 0),
                        BillItemFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        FixedAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["FixedAmount"], 0),
                        MinAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["MinAmount"], 0),
                        MaxAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["MaxAmount"], 0),
                        CurrencyFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        MeterRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["MeterRate"], 0),
                        ValuationRate = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["ValuationRate"], 0),
                        ParentPercent = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["ParentPercent"], 0),
                        PricePerUnit = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["PricePerUnit"], 0),
                        UnitsOfMeasureFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        IsDeduction = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeduction"], false),
                        IsOnceAtStart = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsOnceAtStart"], false),
                        IsOnceAtEnd = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsOnceAtEnd"], false),
                        IsMonthly = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonthly"], false),
                        IsYearly = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsYearly"], false),
                        IsMonth01 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth01"], false),
                        IsMonth02 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth02"], false),
                        IsMonth03 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth03"], false),
                        IsMonth04 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth04"], false),
                        IsMonth05 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth05"], false),
                        IsMonth06 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth06"], false),
                        IsMonth07 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth07"], false),
                        IsMonth08 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth08"], false),
                        IsMonth09 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth09"], false),
                        IsMonth10 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth10"], false),
                        IsMonth11 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth11"], false),
                        IsMonth12 = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMonth12"], false),
                        IsBySchedule = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsBySchedule"], false),
                        MinViolationCount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["MinViolationCount"]),
                        MaxViolationCount = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["MaxViolationCount"]),
                        PostingChartFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        VehicleModelFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["VehicleModelFK"]),
                    };
                    // Objects are appended as they are built, so the list keeps the query's row
                    // order.
                    s.Add(d);
                }
                // The list is returned from inside the using block. The reader is disposed on the
                // way out, so nothing in the list refers back to it.
                return s;
            }
        }
    }
}
