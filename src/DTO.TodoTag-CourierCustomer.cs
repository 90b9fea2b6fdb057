using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static List<TodoTag> TodoTag(SqlDataReader rdr)
        {
            // A using block on a null reference is legal in C# and simply skips Dispose, so the
            // null check can sit inside the block.
            using (rdr)
            {
                // A null reader gives null, not an empty list. A query that matched no rows gives
                // an empty list, so callers must handle both.
                if (rdr == null) return null;
                List<TodoTag> result = new List<TodoTag>();
                // Columns are looked up by name on each row. If the query leaves out any column
                // named below, the indexer throws IndexOutOfRangeException on the first row, even
                // for fields that end up nullable.
                while (rdr.Read())
                {
                    TodoTag x = new TodoTag()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        TodoFK = Utils.GetDBInt32(rdr[OTWB.B(32265)], 0),
                        TagFK = Utils.GetDBInt32(rdr[OTWB.B(32685)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }


        /// <summary>
        /// Only opening the reader is asynchronous. The row loop in the reader overload calls the
        /// blocking Read, so a large result still holds a thread while it is mapped.
        /// </summary>
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<TopupGloProduct>> TopupGloProduct(string sql)
        {
            // ConfigureAwait(false) resumes off the ASP.NET request context. This keeps callers
            // that block on the task from deadlocking, but HttpContext is not available after the
            // await.
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                // The reader overload disposes the reader itself when it returns. The surrounding
                // using then disposes the same reader a second time.
                return TopupGloProduct(rdr);
            }
        }
        #endif
        /// <summary>
        /// Synchronous variant. The reader from Utils.W is handed straight to the mapper, which
        /// takes ownership and disposes it.
        /// </summary>
        public static List<TopupGloProduct> TopupGloProduct_X(string sql)
        {
            return TopupGloProduct(Utils.W(sql));
        }


        public static List<TopupGloProduct> TopupGloProduct(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TopupGloProduct> result = new List<TopupGloProduct>();
                // Each row becomes a new TopupGloProduct, and rows keep the order the query
                // returned them in. No de-duplication is done, so repeated rows give repeated
                // entries.
                while (rdr.Read())
                {
                    TopupGloProduct x = new TopupGloProduct()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        ProductId = Utils.GetDBString(rdr[OTWB.B(32696)], ""),
                        ProductType = Utils.GetDBString(rdr[OTWB.B(32715)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        TopupGloRequestFK = Utils.GetDBInt32Null(rdr[OTWB.B(32738)]),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], ""),
                        FixedAmount = Utils.GetDBDecimalNull(rdr[OTWB.B(32773)], (decimal)0),
                        ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
                        NewValidity = Utils.GetDBInt32Null(rdr[OTWB.B(32813)]),
                        NewDataPlan = Utils.GetDBString(rdr[OTWB.B(32836)], ""),

                        OldValidity = Utils.GetDBInt32Null(rdr[OTWB.B(32859)]),
                        OldDataPlan = Utils.GetDBString(rdr[OTWB.B(32882)], ""),
                        GloPlanID = Utils.GetDBInt32Null(rdr[OTWB.B(32905)]),
                        ServiceProvider = Utils.GetDBString(rdr[OTWB.B(32924)], ""),
                        Vendor = Utils.GetDBString(rdr[OTWB.B(32955)], ""),
                        UserCommissionPercent = Utils.GetDBDecimalNull(rdr[OTWB.B(32968)], (decimal)0),
                        DateConfirmed = Utils.GetDBDateTimeNull(rdr[OTWB.B(32105)])
                    };
                    result.Add(x);
                }
                return result;
            }
        }


        /// <summary>
        /// Async loader for TopUpGloResponse. The reader is opened asynchronously and then mapped
        /// synchronously off the request context.
        /// </summary>
        public static async Task<List<TopUpGloResponse>> TopUpGloResponse(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return TopUpGloResponse(rdr);
            }
        }
        public static List<TopUpGloResponse> TopUpGloResponse_X(string sql)
        {
            return TopUpGloResponse(Utils.W(sql));
        }


        /// <summary>
        /// The query must return every column read below, including the status column that fills
        /// the lower-case status property.
        /// </summary>
        public static List<TopUpGloResponse> TopUpGloResponse(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TopUpGloResponse> result = new List<TopUpGloResponse>();
                while (rdr.Read())
                {
                    TopUpGloResponse x = new TopUpGloResponse()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        TopupGloTransFK = Utils.GetDBInt32(rdr[OTWB.B(33011)], 0),
                        ErsReference = Utils.GetDBString(rdr[OTWB.B(33042)], ""),
                        ResultCode = Utils.GetDBString(rdr[OTWB.B(33067)], ""),
                        ResultDescription = Utils.GetDBString(rdr[OTWB.B(33088)], ""),
                        RequestedTopupAmount = Utils.GetDBDecimalNull(rdr[OTWB.B(33123)], (decimal)0),
                        SenderAccountBalance = Utils.GetDBDecimalNull(rdr[OTWB.B(33164)], (decimal)0),
                        status = Utils.GetDBString(rdr[OTWB.B(11507)], ""),
                        Msisdn = Utils.GetDBString(rdr[OTWB.B(33205)], ""),
                        PurchaseCount = Utils.GetDBInt32Null(rdr[OTWB.B(32053)]),
                        ProductDetailsSerialKey = Utils.GetDBString(rdr[OTWB.B(33218)], ""),
                        ProductDetailsExpiryDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(33265)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }


        /// <summary>
        /// Async loader for NewsLetterUnsubscribe, following the same ownership rules as the other
        /// loaders.
        /// </summary>
        public static async Task<List<NewsLetterUnsubscribe>> NewsLetterUnsubscribe(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return NewsLetterUnsubscribe(rdr);
            }
        }
        public static List<NewsLetterUnsubscribe> NewsLetterUnsubscribe_X(string sql)
        {
            return NewsLetterUnsubscribe(Utils.W(sql));
        }


        /// <summary>
        /// Each row maps one CustomerEmailFK to one NewsLetterFK. Nothing here stops the same pair
        /// appearing more than once.
        /// </summary>
        public static List<NewsLetterUnsubscribe> NewsLetterUnsubscribe(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<NewsLetterUnsubscribe> result = new List<NewsLetterUnsubscribe>();
                while (rdr.Read())
                {
                    NewsLetterUnsubscribe x = new NewsLetterUnsubscribe()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        CustomerEmailFK = Utils.GetDBInt32(rdr[OTWB.B(33314)], 0),
                        NewsLetterFK = Utils.GetDBInt32(rdr[OTWB.B(33345)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }


        /// <summary>
        /// Async loader for TopUpGloTransDetails.
        /// </summary>
        public static async Task<List<TopUpGloTransDetails>> TopUpGloTransDetails(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return TopUpGloTransDetails(rdr);
            }
        }
        public static List<TopUpGloTransDetails> TopUpGloTransDetails_X(string sql)
        {
            return TopUpGloTransDetails(Utils.W(sql));
        }


        /// <summary>
        /// This mapper reads response columns (ErsReference, ResultCode, Msisdn and others)
        /// alongside the transaction keys. The query must therefore supply them, typically through
        /// a join or a view; otherwise the name lookup throws.
        /// </summary>
        public static List<TopUpGloTransDetails> TopUpGloTransDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TopUpGloTransDetails> result = new List<TopUpGloTransDetails>();
                while (rdr.Read())
                {
                    TopUpGloTransDetails x = new TopUpGloTransDetails()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        TopUpGloTransFK = Utils.GetDBInt32(rdr[OTWB.B(33370)], 0),
                        TopupGloProductFK = Utils.GetDBInt32(rdr[OTWB.B(33401)], 0),
                        TopupGloPrincipalFK = Utils.GetDBInt32(rdr[OTWB.B(33436)], 0),
                        Response = Utils.GetDBString(rdr[OTWB.B(33475)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], ""),
                        TopUpGloClientFK = Utils.GetDBInt32Null(rdr[OTWB.B(33492)]),
                        Amount = Utils.GetDBDecimalNull(rdr[OTWB.B(14227)], (decimal)0),
                        ErsReference = Utils.GetDBString(rdr[OTWB.B(33042)], ""),
                        ResultCode = Utils.GetDBString(rdr[OTWB.B(33067)], ""),
                        ResultDescription = Utils.GetDBString(rdr[OTWB.B(33088)], ""),
                        SenderAccountBalance = Utils.GetDBDecimalNull(rdr[OTWB.B(33164)], (decimal)0),
                        status = Utils.GetDBString(rdr[OTWB.B(11507)], ""),
                        Msisdn = Utils.GetDBString(rdr[OTWB.B(33205)], ""),
                        ProductDetailsSerialKey = Utils.GetDBString(rdr[OTWB.B(33218)], ""),
                        ProductDetailsExpiryDate = Utils.GetDBDateTimeNull(rdr[OTWB.B(33265)])
                    };
                    result.Add(x);
                }
                return result;
            }
        }



        /// <summary>
        /// Async loader for BillItemBudget.
        /// </summary>
        public static async Task<List<BillItemBudget>> BillItemBudget(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return BillItemBudget(rdr);
            }
        }
        public static List<BillItemBudget> BillItemBudget_X(string sql)
        {
            return BillItemBudget(Utils.W(sql));
        }


        /// <summary>
        /// BudgetYear is read as a 16-bit value and BudgetMonth as a nullable byte. The source
        /// columns must fit those ranges or the conversion fails.
        /// </summary>
        public static List<BillItemBudget> BillItemBudget(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillItemBudget> result = new List<BillItemBudget>();
                while (rdr.Read())
                {
                    BillItemBudget x = new BillItemBudget()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        BillItemFK = Utils.GetDBInt32(rdr[OTWB.B(33525)], 0),
                        BudgetYear = Utils.GetDBInt16(rdr[OTWB.B(33546)], 0),
                        BudgetMonth = Utils.GetDBByteNull(rdr[OTWB.B(33567)]),
                        BudgetAmount = Utils.GetDBDecimal(rdr[OTWB.B(33590)], 0),
                        ActualAmount = Utils.GetDBDecimalNull(rdr[OTWB.B(33615)], (decimal)0),
                        VarianceNotes = Utils.GetDBString(rdr[OTWB.B(33640)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }



        /// <summary>
        /// Async loader for EmployeePaypoint.
        /// </summary>
        public static async Task<List<EmployeePaypoint>> EmployeePaypoint(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return EmployeePaypoint(rdr);
            }
        }
        public static List<EmployeePaypoint> EmployeePaypoint_X(string sql)
        {
            return EmployeePaypoint(Utils.W(sql));
        }


        /// <summary>
        /// Each row links one employee key to one paypoint key, and the list keeps the row order.
        /// </summary>
        public static List<EmployeePaypoint> EmployeePaypoint(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<EmployeePaypoint> result = new List<EmployeePaypoint>();
                while (rdr.Read())
                {
                    EmployeePaypoint x = new EmployeePaypoint()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[OTWB.B(33667)], 0),
                        PaypointFK = Utils.GetDBInt32(rdr[OTWB.B(33688)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }




        /// <summary>
        /// Async loader for Paypoint.
        /// </summary>
        public static async Task<List<Paypoint>> Paypoint(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return Paypoint(rdr);
            }
        }
        public static List<Paypoint> Paypoint_X(string sql)
        {
            return Paypoint(Utils.W(sql));
        }


        /// <summary>
        /// Unlike the other mappers, Paypoint reads no SysRef column, so a Paypoint query does not
        /// need to select one.
        /// </summary>
        public static List<Paypoint> Paypoint(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Paypoint> result = new List<Paypoint>();
                while (rdr.Read())
                {
                    Paypoint x = new Paypoint()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        PaypointName = Utils.GetDBString(rdr[OTWB.B(33709)], ""),
                        Location = Utils.GetDBString(rdr[OTWB.B(33734)], ""),
                        Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0)
                    };
                    result.Add(x);
                }
                return result;
            }
        }



        /// <summary>
        /// Async loader for CourierAddress.
        /// </summary>
        public static async Task<List<CourierAddress>> CourierAddress(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return CourierAddress(rdr);
            }
        }
        public static List<CourierAddress> CourierAddress_X(string sql)
        {
            return CourierAddress(Utils.W(sql));
        }


        /// <summary>
        /// Lat and Lng are read as decimals, so the query must return numeric columns for them, not
        /// text.
        /// </summary>
        public static List<CourierAddress> CourierAddress(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CourierAddress> result = new List<CourierAddress>();
                while (rdr.Read())
                {
                    CourierAddress x = new CourierAddress()
                    {
                        EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
                        CourierStreetFK = Utils.GetDBInt32(rdr[OTWB.B(33751)], 0),
                        FlatApt = Utils.GetDBString(rdr[OTWB.B(33782)], ""),
                        NearbyLandmark = Utils.GetDBString(rdr[OTWB.B(33797)], ""),
                        Lat = Utils.GetDBDecimalNull(rdr[OTWB.B(31016)], (decimal)0),
                        Lng = Utils.GetDBDecimalNull(rdr[OTWB.B(31023)], (decimal)0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
                        SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
                    };
                    result.Add(x);
                }
                return result;
            }
        }




        /// <summary>
        /// Async loader for CourierCustomer. The reader overload it calls takes ownership of the
        /// reader, as with the other loaders.
        /// </summary>
        public static async Task<List<CourierCustomer>> CourierCustomer(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false))
            {
                return CourierCustomer(rdr);
            }
        }
        /// <summary>
        /// Synchronous variant for CourierCustomer. The reader from Utils.W passes straight to the
        /// mapper, which disposes it.
        /// </summary>
        public static List<CourierCustomer> CourierCustomer_X(string sql)
        {
            return CourierCustomer(Utils.W(sql));
        }


    }
}
