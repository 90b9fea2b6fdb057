/*
 * Turns SQL result sets into typed lists for the WsRmt GetMerchants, ReqLinkAccount and
 * SinglePaymentReq record shapes (Hdr, In and Out). A string overload awaits Utils.V, and an _X
 * overload calls Utils.W without awaiting. Both pass the result to a same-named overload that
 * takes a SqlDataReader, and that overload does all the column mapping. The reader overload owns
 * the reader and disposes it when it returns or throws, so a caller must not use a reader after
 * passing it in. The In and Out rows carry a ...HdrFK column, but no joining happens here, and
 * each list mirrors one result set row by row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// DTO defines tasks that TRANSFER data to and from the Database
    /// </summary>
    public static partial class DTO
    {
        /// <summary> Get list WsRmtGetMerchantsHdr from supplied SQL statement </summary>
        public static List<WsRmtGetMerchantsHdr> WsRmtGetMerchantsHdr_X(string sql) { 
            // The value from Utils.W goes straight to the reader overload below, so that overload
            // alone decides whether the caller gets null or a list.
            return Models.DTO.WsRmtGetMerchantsHdr(Utils.W(sql));
        }

        /// <summary> Get list WsRmtGetMerchantsHdr from supplied SQL reader </summary>
        public static List<WsRmtGetMerchantsHdr> WsRmtGetMerchantsHdr(SqlDataReader rdr)
        {
            // The using block disposes the reader whether the loop finishes, returns early or
            // throws. A null reader is allowed at this point because a using statement skips
            // Dispose when its resource is null.
            using (rdr)
            {
                // A null reader yields null, but a reader with no rows yields an empty list (Count
                // 0), so callers have to handle both results separately.
                if (rdr == null) return null;
                // A new list is built on each call, so two calls on two readers never share or
                // append to the same list.
                var ls = new List<WsRmtGetMerchantsHdr>();
                // Read advances one row per pass and returns false after the last row. Three rows
                // give three objects in the order the reader returned them.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query may select them in any order.
                    // Every name listed here must be present, though, or the SqlDataReader indexer
                    // throws IndexOutOfRangeException. The int, string, bool and Int64 columns
                    // pass 0, "" or false as the second argument, while the audit columns
                    // CreatedBy, CreatedOn, UpdatedBy and UpdatedOn use the ...Null helpers, which
                    // take no default.
                    WsRmtGetMerchantsHdr o = new WsRmtGetMerchantsHdr()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0)      // 2
                         ,REQUEST_ID = Utils.GetDBString(rdr["REQUEST_ID"], "")      // 3
                         ,REQUEST_TS = Utils.GetDBString(rdr["REQUEST_TS"], "")      // 4
                         ,REQUEST_HASH = Utils.GetDBString(rdr["REQUEST_HASH"], "")      // 5
                         ,SenderName = Utils.GetDBString(rdr["SenderName"], "")      // 6
                         ,SenderId = Utils.GetDBString(rdr["SenderId"], "")      // 7
                         ,SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0)      // 8
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 9
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 10
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 11
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 12
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 13
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 14
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 15
                        };
                    // Each object is added only after all of its columns have been read. If one
                    // column read throws, the exception leaves the method before Add runs, and the
                    // partly filled list is never returned.
                    ls.Add(o);
                }
                // Returning from inside the using block still closes the reader, but only after
                // every object has been fully populated, so nothing in the list depends on the
                // reader later.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtGetMerchantsIn from supplied SQL statement </summary>
        public async static Task<List<WsRmtGetMerchantsIn>> WsRmtGetMerchantsIn(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited result feeds the same-named reader overload, which maps the rows and
            // disposes the reader. This method returns exactly what that overload returns: null
            // for a null reader, or a list that may be empty.
            return Models.DTO.WsRmtGetMerchantsIn(await Utils.V(sql));
        }

        /// <summary> Get list WsRmtGetMerchantsIn from supplied SQL statement </summary>
        public static List<WsRmtGetMerchantsIn> WsRmtGetMerchantsIn_X(string sql) { 
            // This is the non-awaiting counterpart of the async overload above. It maps rows
            // through the same reader overload, so both paths give identical objects for the same
            // result set.
            return Models.DTO.WsRmtGetMerchantsIn(Utils.W(sql));
        }

        /// <summary> Get list WsRmtGetMerchantsIn from supplied SQL reader </summary>
        public static List<WsRmtGetMerchantsIn> WsRmtGetMerchantsIn(SqlDataReader rdr)
        {
            // Disposal is tied to this block, so an exception thrown while mapping a row still
            // closes the reader before it propagates.
            using (rdr)
            {
                // The null check sits inside the using block and costs nothing, since disposing a
                // null resource is skipped.
                if (rdr == null) return null;
                var ls = new List<WsRmtGetMerchantsIn>();
                // An empty result set skips the loop entirely, and the method returns the empty
                // list created just above.
                while (rdr.Read())
                {
                    // WsRmtGetMerchantsHdrFK is read as a plain int with 0 passed as the default.
                    // Nothing in this method checks it against any header row. DatePosted uses the
                    // nullable date helper, like the audit dates.
                    WsRmtGetMerchantsIn o = new WsRmtGetMerchantsIn()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtGetMerchantsHdrFK = Utils.GetDBInt32(rdr["WsRmtGetMerchantsHdrFK"], 0)      // 2
                         ,DatePosted = Utils.GetDBDateTimeNull(rdr["DatePosted"])      // 3
                         ,TransactionId = Utils.GetDBString(rdr["TransactionId"], "")      // 4
                         ,MerchantFK = Utils.GetDBInt32(rdr["MerchantFK"], 0)      // 5
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 6
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 7
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 8
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 9
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 10
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 11
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 12
                        };
                    // Objects are appended in reader order, so any ordering the caller needs must
                    // come from an ORDER BY in the SQL.
                    ls.Add(o);
                }
                // The list is complete before the using block closes the reader.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtGetMerchantsOut from supplied SQL statement </summary>
        public async static Task<List<WsRmtGetMerchantsOut>> WsRmtGetMerchantsOut(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to the WsRmtGetMerchantsOut reader overload, which maps the
            // merchant and response columns.
            return Models.DTO.WsRmtGetMerchantsOut(await Utils.V(sql));
        }
        /// <summary> Get list WsRmtGetMerchantsOut from supplied SQL statement </summary>
        public static List<WsRmtGetMerchantsOut> WsRmtGetMerchantsOut_X(string sql) { 
            // This is the non-awaiting counterpart. Passing a null reader returns null rather than
            // an empty list.
            return Models.DTO.WsRmtGetMerchantsOut(Utils.W(sql));
        }

        /// <summary> Get list WsRmtGetMerchantsOut from supplied SQL reader </summary>
        public static List<WsRmtGetMerchantsOut> WsRmtGetMerchantsOut(SqlDataReader rdr)
        {
            // The reader is closed when this block exits, so callers cannot read further result
            // sets from it after this call.
            using (rdr)
            {
                // A null reader makes this return null, which a caller enumerating the result with
                // foreach would have to guard against.
                if (rdr == null) return null;
                var ls = new List<WsRmtGetMerchantsOut>();
                // Each successful Read produces one WsRmtGetMerchantsOut. For example, five
                // merchant rows give a list whose Count is 5.
                while (rdr.Read())
                {
                    // dateAdded uses GetDBDateTime with no default argument, unlike the ...Null
                    // date helpers, so how a NULL dateAdded is handled rests on that helper alone.
                    // The response columns responseId, responseCode, status and
                    // responseDescription all pass "" as their default.
                    WsRmtGetMerchantsOut o = new WsRmtGetMerchantsOut()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtGetMerchantsHdrFK = Utils.GetDBInt32(rdr["WsRmtGetMerchantsHdrFK"], 0)      // 2
                         ,merchantId = Utils.GetDBString(rdr["merchantId"], "")      // 3
                         ,merchantStatus = Utils.GetDBString(rdr["merchantStatus"], "")      // 4
                         ,merchantName = Utils.GetDBString(rdr["merchantName"], "")      // 5
                         ,merchantCat = Utils.GetDBString(rdr["merchantCat"], "")      // 6
                         ,dateAdded = Utils.GetDBDateTime(rdr["dateAdded"])      // 7
                         ,responseId = Utils.GetDBString(rdr["responseId"], "")      // 8
                         ,responseCode = Utils.GetDBString(rdr["responseCode"], "")      // 9
                         ,status = Utils.GetDBString(rdr["status"], "")      // 10
                         ,responseDescription = Utils.GetDBString(rdr["responseDescription"], "")      // 11
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 12
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 13
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 14
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 15
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 16
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 17
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 18
                        };
                    // The object is appended only after all eighteen columns are read without
                    // error.
                    ls.Add(o);
                }
                // The finished list is returned while the reader is still open, and the using
                // block then closes it.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtReqLinkAccountHdr from supplied SQL statement </summary>
        public async static Task<List<WsRmtReqLinkAccountHdr>> WsRmtReqLinkAccountHdr(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader is mapped by the WsRmtReqLinkAccountHdr reader overload, which
            // also disposes it.
            return Models.DTO.WsRmtReqLinkAccountHdr(await Utils.V(sql));
        }

        /// <summary> Get list WsRmtReqLinkAccountHdr from supplied SQL statement </summary>
        public static List<WsRmtReqLinkAccountHdr> WsRmtReqLinkAccountHdr_X(string sql) { 
            // This is the non-awaiting path to the same mapping, so it gives the same objects as
            // the async overload for a given reader.
            return Models.DTO.WsRmtReqLinkAccountHdr(Utils.W(sql));
        }

        /// <summary> Get list WsRmtReqLinkAccountHdr from supplied SQL reader </summary>
        public static List<WsRmtReqLinkAccountHdr> WsRmtReqLinkAccountHdr(SqlDataReader rdr)
        {
            // The using block guarantees disposal even if a column lookup throws partway through a
            // row.
            using (rdr)
            {
                // Null is returned here, and the empty-list case is left to the loop below.
                if (rdr == null) return null;
                var ls = new List<WsRmtReqLinkAccountHdr>();
                // Rows are read forward only, and each one is visited exactly once.
                while (rdr.Read())
                {
                    // This header adds MERCHANT_ID to the GetMerchants header layout. REQUEST_TS
                    // is read as a string, not a date, so any parsing of it happens outside this
                    // method. SenderFK passes 0 as its default, while the audit fields use the
                    // ...Null helpers.
                    WsRmtReqLinkAccountHdr o = new WsRmtReqLinkAccountHdr()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0)      // 2
                         ,REQUEST_ID = Utils.GetDBString(rdr["REQUEST_ID"], "")      // 3
                         ,MERCHANT_ID = Utils.GetDBString(rdr["MERCHANT_ID"], "")      // 4
                         ,REQUEST_TS = Utils.GetDBString(rdr["REQUEST_TS"], "")      // 5
                         ,REQUEST_HASH = Utils.GetDBString(rdr["REQUEST_HASH"], "")      // 6
                         ,SenderName = Utils.GetDBString(rdr["SenderName"], "")      // 7
                         ,SenderId = Utils.GetDBString(rdr["SenderId"], "")      // 8
                         ,SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0)      // 9
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 10
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 11
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 12
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 13
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 14
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 15
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 16
                        };
                    // A row joins the list only once its object is fully built.
                    ls.Add(o);
                }
                // The list is returned and the reader is then disposed.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtReqLinkAccountIn from supplied SQL statement </summary>
        public async static Task<List<WsRmtReqLinkAccountIn>> WsRmtReqLinkAccountIn(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to the WsRmtReqLinkAccountIn reader overload.
            return Models.DTO.WsRmtReqLinkAccountIn(await Utils.V(sql));
        }

        /// <summary> Get list WsRmtReqLinkAccountIn from supplied SQL statement </summary>
        public static List<WsRmtReqLinkAccountIn> WsRmtReqLinkAccountIn_X(string sql) { 
            // This is the non-awaiting path to the same mapping.
            return Models.DTO.WsRmtReqLinkAccountIn(Utils.W(sql));
        }

        /// <summary> Get list WsRmtReqLinkAccountIn from supplied SQL reader </summary>
        public static List<WsRmtReqLinkAccountIn> WsRmtReqLinkAccountIn(SqlDataReader rdr)
        {
            // The reader is disposed here, so it must not be passed to a second mapping method
            // afterwards.
            using (rdr)
            {
                // A null reader returns null, and zero rows return an empty list.
                if (rdr == null) return null;
                var ls = new List<WsRmtReqLinkAccountIn>();
                // Each Read produces one WsRmtReqLinkAccountIn in reader order.
                while (rdr.Read())
                {
                    // accountNo and bankCode are read as strings with "" as the default.
                    // TransactionId is read last, after SysRef, which works because lookup is by
                    // name and not by position.
                    WsRmtReqLinkAccountIn o = new WsRmtReqLinkAccountIn()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtReqLinkAccountHdrFK = Utils.GetDBInt32(rdr["WsRmtReqLinkAccountHdrFK"], 0)      // 2
                         ,accountNo = Utils.GetDBString(rdr["accountNo"], "")      // 3
                         ,bankCode = Utils.GetDBString(rdr["bankCode"], "")      // 4
                         ,DatePosted = Utils.GetDBDateTimeNull(rdr["DatePosted"])      // 5
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 6
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 7
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 8
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 9
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 10
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 11
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 12
                         ,TransactionId = Utils.GetDBString(rdr["TransactionId"], "")      // 13
                        };
                    // The object is added only after every listed column has been read.
                    ls.Add(o);
                }
                // The returned list is complete, and the reader closes as the using block ends.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtReqLinkAccountOut from supplied SQL statement </summary>
        public async static Task<List<WsRmtReqLinkAccountOut>> WsRmtReqLinkAccountOut(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to the WsRmtReqLinkAccountOut reader overload.
            return Models.DTO.WsRmtReqLinkAccountOut(await Utils.V(sql));
        }
        /// <summary> Get list WsRmtReqLinkAccountOut from supplied SQL statement </summary>
        public static List<WsRmtReqLinkAccountOut> WsRmtReqLinkAccountOut_X(string sql) { 
            // This is the non-awaiting path to the same mapping.
            return Models.DTO.WsRmtReqLinkAccountOut(Utils.W(sql));
        }

        /// <summary> Get list WsRmtReqLinkAccountOut from supplied SQL reader </summary>
        public static List<WsRmtReqLinkAccountOut> WsRmtReqLinkAccountOut(SqlDataReader rdr)
        {
            // Disposal covers both normal completion and an exception thrown while mapping.
            using (rdr)
            {
                // Null reader in, null out. Nothing else in the method runs in that case.
                if (rdr == null) return null;
                var ls = new List<WsRmtReqLinkAccountOut>();
                // Rows are consumed one at a time until Read returns false.
                while (rdr.Read())
                {
                    // param1_description and param2_Description differ in letter case. The
                    // reader's name lookup tries an exact match first and then a case-insensitive
                    // one, so the column is still found if its case in the result set differs. All
                    // response and parameter fields default to "".
                    WsRmtReqLinkAccountOut o = new WsRmtReqLinkAccountOut()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtReqLinkAccountHdrFK = Utils.GetDBInt32(rdr["WsRmtReqLinkAccountHdrFK"], 0)      // 2
                         ,RmtTransRef = Utils.GetDBString(rdr["RmtTransRef"], "")      // 3
                         ,param1 = Utils.GetDBString(rdr["param1"], "")      // 4
                         ,param1_description = Utils.GetDBString(rdr["param1_description"], "")      // 5
                         ,param2 = Utils.GetDBString(rdr["param2"], "")      // 6
                         ,param2_Description = Utils.GetDBString(rdr["param2_Description"], "")      // 7
                         ,responseId = Utils.GetDBString(rdr["responseId"], "")      // 8
                         ,responseCode = Utils.GetDBString(rdr["responseCode"], "")      // 9
                         ,status = Utils.GetDBString(rdr["status"], "")      // 10
                         ,responseDescription = Utils.GetDBString(rdr["responseDescription"], "")      // 11
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 12
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 13
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 14
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 15
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 16
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 17
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 18
                        };
                    // Objects are added in row order.
                    ls.Add(o);
                }
                // The list is returned, and the reader is closed when the using block exits.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtSinglePaymentReqHdr from supplied SQL statement </summary>
        public async static Task<List<WsRmtSinglePaymentReqHdr>> WsRmtSinglePaymentReqHdr(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to the WsRmtSinglePaymentReqHdr reader overload, which
            // disposes it.
            return Models.DTO.WsRmtSinglePaymentReqHdr(await Utils.V(sql));
        }

        /// <summary> Get list WsRmtSinglePaymentReqHdr from supplied SQL statement </summary>
        public static List<WsRmtSinglePaymentReqHdr> WsRmtSinglePaymentReqHdr_X(string sql) { 
            // This is the non-awaiting path to the same mapping.
            return Models.DTO.WsRmtSinglePaymentReqHdr(Utils.W(sql));
        }

        /// <summary> Get list WsRmtSinglePaymentReqHdr from supplied SQL reader </summary>
        public static List<WsRmtSinglePaymentReqHdr> WsRmtSinglePaymentReqHdr(SqlDataReader rdr)
        {
            // The reader is owned and closed by this method from here on.
            using (rdr)
            {
                // A null reader gives null, and an empty result gives an empty list.
                if (rdr == null) return null;
                var ls = new List<WsRmtSinglePaymentReqHdr>();
                // Each row becomes one header object.
                while (rdr.Read())
                {
                    // Besides the fields shared with the ReqLinkAccount header, this reads four
                    // more columns through ...Null helpers: IcePaymentFK, DateConfirmed,
                    // CustomerMandateFK and IppFundingAccountFK. SenderFK and
                    // WsRmtGatewayFunctionsFK pass 0 as their defaults.
                    WsRmtSinglePaymentReqHdr o = new WsRmtSinglePaymentReqHdr()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtGatewayFunctionsFK = Utils.GetDBInt32(rdr["WsRmtGatewayFunctionsFK"], 0)      // 2
                         ,REQUEST_ID = Utils.GetDBString(rdr["REQUEST_ID"], "")      // 3
                         ,MERCHANT_ID = Utils.GetDBString(rdr["MERCHANT_ID"], "")      // 4
                         ,REQUEST_TS = Utils.GetDBString(rdr["REQUEST_TS"], "")      // 5
                         ,REQUEST_HASH = Utils.GetDBString(rdr["REQUEST_HASH"], "")      // 6
                         ,SenderName = Utils.GetDBString(rdr["SenderName"], "")      // 7
                         ,SenderId = Utils.GetDBString(rdr["SenderId"], "")      // 8
                         ,SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0)      // 9
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 10
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 11
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 12
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 13
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 14
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 15
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 16
                         ,IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"])      // 17
                         ,DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"])      // 18
                         ,CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"])      // 19
                         ,IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"])      // 20
                        };
                    // The object is appended only after all twenty columns succeed.
                    ls.Add(o);
                }
                // The list is returned with every row mapped, and the reader then closes.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtSinglePaymentReqIn from supplied SQL statement </summary>
        public async static Task<List<WsRmtSinglePaymentReqIn>> WsRmtSinglePaymentReqIn(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to the WsRmtSinglePaymentReqIn reader overload.
            return Models.DTO.WsRmtSinglePaymentReqIn(await Utils.V(sql));
        }

        /// <summary> Get list WsRmtSinglePaymentReqIn from supplied SQL statement </summary>
        public static List<WsRmtSinglePaymentReqIn> WsRmtSinglePaymentReqIn_X(string sql) { 
            // This is the non-awaiting path to the same mapping.
            return Models.DTO.WsRmtSinglePaymentReqIn(Utils.W(sql));
        }

        /// <summary> Get list WsRmtSinglePaymentReqIn from supplied SQL reader </summary>
        public static List<WsRmtSinglePaymentReqIn> WsRmtSinglePaymentReqIn(SqlDataReader rdr)
        {
            // The using block closes the reader on every exit path.
            using (rdr)
            {
                // A null reader returns null before any column lookup happens.
                if (rdr == null) return null;
                var ls = new List<WsRmtSinglePaymentReqIn>();
                // Each payment row read produces one object.
                while (rdr.Read())
                {
                    // amount is read with GetDBDecimal, passing 0. A decimal holds base-ten values
                    // exactly, so an amount such as 10.10 keeps its digits instead of being
                    // rounded the way a double would be. CustomerBankAccountFK is a non-nullable
                    // int with 0 as its default, while DatePosted stays nullable.
                    WsRmtSinglePaymentReqIn o = new WsRmtSinglePaymentReqIn()
                        {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)      // 1
                         ,WsRmtSinglePaymentReqHdrFK = Utils.GetDBInt32(rdr["WsRmtSinglePaymentReqHdrFK"], 0)      // 2
                         ,debitAccountToken = Utils.GetDBString(rdr["debitAccountToken"], "")      // 3
                         ,toBank = Utils.GetDBString(rdr["toBank"], "")      // 4
                         ,creditAccount = Utils.GetDBString(rdr["creditAccount"], "")      // 5
                         ,narration = Utils.GetDBString(rdr["narration"], "")      // 6
                         ,amount = Utils.GetDBDecimal(rdr["amount"], 0)      // 7
                         ,transRef = Utils.GetDBString(rdr["transRef"], "")      // 8
                         ,DatePosted = Utils.GetDBDateTimeNull(rdr["DatePosted"])      // 9
                         ,TransactionId = Utils.GetDBString(rdr["TransactionId"], "")      // 10
                         ,CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0)      // 11
                         ,CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])      // 12
                         ,CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])      // 13
                         ,UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])      // 14
                         ,UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])      // 15
                         ,IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)      // 16
                         ,SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)      // 17
                         ,SysRef = Utils.GetDBString(rdr["SysRef"], "")      // 18
                        };
                    // The object is added once all eighteen columns have been read.
                    ls.Add(o);
                }
                // The list is returned, and the using block then disposes the reader.
                return ls;
            }
        }

        /// <summary> Async, return list WsRmtSinglePaymentReqOut from supplied SQL statement </summary>
        public async static Task<List<WsRmtSinglePaymentReqOut>> WsRmtSinglePaymentReqOut(string sql)
        {
            System.Threading.CancellationTokenSource _cancelToken = new System.Threading.CancellationTokenSource();
            // The awaited reader goes to a same-named overload taking SqlDataReader, and that
            // overload's result becomes this task's result.
            return Models.DTO.WsRmtSinglePaymentReqOut(await Utils.V(sql));
        }
        /// <summary> Get list WsRmtSinglePaymentReqOut from supplied SQL statement </summary>
        public static List<WsRmtSinglePaymentReqOut> WsRmtSinglePaymentReqOut_X(string sql) { 
            // This is the non-awaiting path to the same reader overload, so its results match the
            // async overload for the same reader.
            return Models.DTO.WsRmtSinglePaymentReqOut(Utils.W(sql));
        }

    }
}
