/*
 * Maps SQL result rows to typed record lists for several entities, as part of the static partial
 * DTO class. Most entities have three entry points: an async method taking a SQL string, which
 * awaits Utils.V and maps the awaited result; a synchronous _X method, which does the same through
 * Utils.W; and a SqlDataReader overload that does the actual row-by-row mapping. Both string
 * methods end in that reader overload, so its rules apply to every path: it disposes the reader,
 * returns null for a null reader, and reads each column by name. Each reader overload builds a new
 * list on every call, and no state is shared between calls.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Web.Management;
using ErpWeb.Services.MyCode;
using System.Web.Configuration;
using ErpWeb.Services.ViewModels;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one JobVehicleFuel per row of the reader's current result set, in reader order,
        /// so the list follows the query's ORDER BY. For example, a query returning three rows
        /// gives a list of Count 3, and a query returning no rows gives an empty list rather than
        /// null.
        /// </summary>
        public static List<JobVehicleFuel> JobVehicleFuel(SqlDataReader rdr)
        {
            // The using statement disposes the reader on every exit: the null return, the normal
            // return, and any exception thrown while reading a column. The caller's reader cannot
            // be used after this call. C# allows a null resource in a using statement and simply
            // skips disposal, so the null test inside is reached.
            using (rdr)
            {
                // A null reader yields null, not an empty list, so callers must handle both null
                // (no reader) and Count 0 (no rows).
                if (rdr == null) return null;

                List<JobVehicleFuel> recs = new List<JobVehicleFuel>();

                // Only the first result set is walked. NextResult is never called, so any further
                // result sets the query returns are left unread and are discarded when the reader
                // is disposed.
                while (rdr.Read())
                {
                    // Every column is read by name, and SqlDataReader throws
                    // IndexOutOfRangeException for a name not in the result set. The SQL must
                    // therefore select all of these columns, including CostAllocation and
                    // ItemCount. Fields read with a fallback argument (0, "" or false) take that
                    // fallback, while CurrencyFK and the Created/Updated audit fields use the Null
                    // variants with no fallback.
                    JobVehicleFuel rec = new JobVehicleFuel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        Mileage = Utils.GetDBInt32(rdr["Mileage"], 0),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32(rdr["UnitsOfMeasureFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),

                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["ItemCount"]),
                    };

                    // Each record is added as soon as its row is mapped. If a later row throws,
                    // the records already built are lost, because the exception leaves the method
                    // before the list is returned.
                    recs.Add(rec);
                }
                return recs;
            }
        }

        /// <summary>
        /// The awaited result of Utils.V(sql) goes straight into the reader overload below, so the
        /// reader's disposal and null handling happen there. The sql text is passed through
        /// unchanged.
        /// </summary>
        public static async Task<List<JobVehicleMtce>> JobVehicleMtce(string sql)
        {
            // Execute the command
            return JobVehicleMtce( await Utils.V(sql));
        }
        /// <summary>
        /// The synchronous counterpart of the async method: it calls Utils.W instead of awaiting
        /// Utils.V and returns the list directly rather than a Task. Mapping and the null and empty
        /// cases are the same.
        /// </summary>
        public static List<JobVehicleMtce> JobVehicleMtce_X(string sql)
        {
            return JobVehicleMtce(Utils.W(sql));
        }
        /// <summary>
        /// Maps maintenance rows the same way as the fuel mapper. In place of Quantity and
        /// UnitsOfMeasureFK, it reads MaintenanceTypeFK and ServiceProviderFK, and the query must
        /// supply both.
        /// </summary>
        public static List<JobVehicleMtce> JobVehicleMtce(SqlDataReader rdr)
        {
            // The reader is disposed on every exit of the block, including a throw from a missing
            // column, so callers must not read from it afterwards.
            using (rdr)
            {
                // Null input returns null before any column access.
                if (rdr == null) return null;

                List<JobVehicleMtce> recs = new List<JobVehicleMtce>();

                // Rows are consumed in reader order. A reader with no rows skips the loop and
                // returns an empty list.
                while (rdr.Read())
                {
                    // CostAllocation and ItemCount are read by name like every other column, so a
                    // query that omits them throws on the first row instead of leaving them unset.
                    JobVehicleMtce rec = new JobVehicleMtce
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        Mileage = Utils.GetDBInt32(rdr["Mileage"], 0),
                        MaintenanceTypeFK = Utils.GetDBInt32(rdr["MaintenanceTypeFK"], 0),
                        ServiceProviderFK = Utils.GetDBInt32(rdr["ServiceProviderFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),             
                        
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["ItemCount"]),
                    };

                    // The list grows one record per row, so its Count equals the number of rows
                    // read from the first result set.
                    recs.Add(rec);
                }
                // The returned list is new on each call and is not cached.
                return recs;
            }
        }

        /// <summary>
        /// Awaits Utils.V(sql) and hands the result to the PowerGenerator reader overload for
        /// mapping and disposal.
        /// </summary>
        public static async Task<List<PowerGenerator>> PowerGenerator(string sql)
        {
            // Execute the command
            return PowerGenerator(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous path through Utils.W. It returns the mapped list, or null when the reader
        /// overload gets null.
        /// </summary>
        public static List<PowerGenerator> PowerGenerator_X(string sql)
        {
            return PowerGenerator(Utils.W(sql));
        }
        /// <summary>
        /// Maps generator rows. GoodsReceivedNotesFK uses the Null variant, while KvaRating and
        /// FuelTypeFK are read with a 0 fallback argument.
        /// </summary>
        public static List<PowerGenerator> PowerGenerator(SqlDataReader rdr)
        {
            // Disposal happens here for both the async and the _X path, since both end in this
            // overload.
            using (rdr)
            {
                // Null input gives null, so callers of PowerGenerator and PowerGenerator_X may get
                // null as well as an empty list.
                if (rdr == null) return null;

                List<PowerGenerator> recs = new List<PowerGenerator>();

                // Reads rows until Read returns false. With two rows, the list ends with Count 2,
                // in row order.
                while (rdr.Read())
                {
                    // The column set here is smaller than the job mappers': there is no Amount or
                    // TransDate, so a query shared with those mappers would not fit unless it also
                    // selects GeneratorName, KvaRating and FuelTypeFK.
                    PowerGenerator rec = new PowerGenerator
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GeneratorName = Utils.GetDBString(rdr["GeneratorName"], ""),
                        KvaRating = Utils.GetDBInt32(rdr["KvaRating"], 0),
                        FuelTypeFK = Utils.GetDBInt32(rdr["FuelTypeFK"], 0),
                        GoodsReceivedNotesFK = Utils.GetDBInt32Null(rdr["GoodsReceivedNotesFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    // Appends in reader order.
                    recs.Add(rec);
                }
                // The new list is returned while the reader is still inside the using block, and
                // the reader is disposed right after.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for supplies types. The sql goes to Utils.V unchanged.
        /// </summary>
        public static async Task<List<SuppliesType>> SuppliesType(string sql)
        {
            // Execute the command
            return SuppliesType(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<SuppliesType> SuppliesType_X(string sql)
        {
            return SuppliesType(Utils.W(sql));
        }
        /// <summary>
        /// Maps lookup rows of a supplies type: an id, a name and the audit columns.
        /// </summary>
        public static List<SuppliesType> SuppliesType(SqlDataReader rdr)
        {
            // The reader is disposed on every exit.
            using (rdr)
            {
                // Null reader returns null.
                if (rdr == null) return null;

                List<SuppliesType> recs = new List<SuppliesType>();

                // Walks only the current result set.
                while (rdr.Read())
                {
                    // No SysRef column is read here, so a query without SysRef still maps; any
                    // other column left out throws IndexOutOfRangeException.
                    SuppliesType rec = new SuppliesType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SuppliesTypeName = Utils.GetDBString(rdr["SuppliesTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    // One record per row.
                    recs.Add(rec);
                }
                // Returns a new list, which is empty when there were no rows.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for transport modes, ending in the reader overload below.
        /// </summary>
        public static async Task<List<TransportMode>> TransportMode(string sql)
        {
            // Execute the command
            return TransportMode(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<TransportMode> TransportMode_X(string sql)
        {
            return TransportMode(Utils.W(sql));
        }
        /// <summary>
        /// Maps transport mode rows. The columns match the supplies type mapper except for
        /// TransportModeName.
        /// </summary>
        public static List<TransportMode> TransportMode(SqlDataReader rdr)
        {
            // The using statement disposes the reader, even when a column read throws.
            using (rdr)
            {
                // Null reader yields null.
                if (rdr == null) return null;

                List<TransportMode> recs = new List<TransportMode>();

                // An empty reader leaves the loop at once and yields an empty list.
                while (rdr.Read())
                {
                    // As with supplies types, SysRef is not read, so it need not be selected.
                    TransportMode rec = new TransportMode
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TransportModeName = Utils.GetDBString(rdr["TransportModeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    // Records keep the reader's row order.
                    recs.Add(rec);
                }
                // Returns the filled list.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for account balance rows.
        /// </summary>
        public static async Task<List<WsHeritageAccountBalance>> WsHeritageAccountBalance(string sql)
        {
            // Execute the command
            return WsHeritageAccountBalance(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<WsHeritageAccountBalance> WsHeritageAccountBalance_X(string sql)
        {
            return WsHeritageAccountBalance(Utils.W(sql));
        }
        /// <summary>
        /// Maps balance rows. RequestDate uses the non-null date variant and ResponseDate the Null
        /// variant. All four balance columns (DrAvailBal, CrAvailBal, DrBookBal, CrBookBal) go
        /// through GetDBDecimalNull with 0 as the second argument.
        /// </summary>
        public static List<WsHeritageAccountBalance> WsHeritageAccountBalance(SqlDataReader rdr)
        {
            // The reader is disposed on every exit.
            using (rdr)
            {
                // Null reader returns null.
                if (rdr == null) return null;

                List<WsHeritageAccountBalance> recs = new List<WsHeritageAccountBalance>();

                // Only the first result set is mapped.
                while (rdr.Read())
                {
                    // Twenty-three columns are read by name, including DrBookBal and CrBookBal, so
                    // the query must select every one or the first row throws.
                    WsHeritageAccountBalance rec = new WsHeritageAccountBalance
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsHeritageAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsHeritageAuthorizationTokenFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                        ResponseDate = Utils.GetDBDateTimeNull(rdr["ResponseDate"]),
                        Ccy = Utils.GetDBString(rdr["Ccy"], ""),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        BankSortcode = Utils.GetDBString(rdr["BankSortcode"], ""),
                        DrAvailBal = Utils.GetDBDecimalNull(rdr["DrAvailBal"], 0),
                        CrAvailBal = Utils.GetDBDecimalNull(rdr["CrAvailBal"], 0),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ResponseMsg = Utils.GetDBString(rdr["ResponseMsg"], ""),
                        ResponseDesc = Utils.GetDBString(rdr["ResponseDesc"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),

                        DrBookBal = Utils.GetDBDecimalNull(rdr["DrBookBal"], 0),
                        CrBookBal = Utils.GetDBDecimalNull(rdr["CrBookBal"], 0),
                    };

                    // Adds the mapped balance record.
                    recs.Add(rec);
                }
                // Returns one record per balance row.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for statement header rows.
        /// </summary>
        public static async Task<List<WsHeritageAccountStmt>> WsHeritageAccountStmt(string sql)
        {
            // Execute the command
            return WsHeritageAccountStmt(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<WsHeritageAccountStmt> WsHeritageAccountStmt_X(string sql)
        {
            return WsHeritageAccountStmt(Utils.W(sql));
        }
        /// <summary>
        /// Maps statement headers. StartDate, EndDate and RequestDate all use the non-null date
        /// variant, unlike the Null variant used for CreatedOn and UpdatedOn.
        /// </summary>
        public static List<WsHeritageAccountStmt> WsHeritageAccountStmt(SqlDataReader rdr)
        {
            // The reader is disposed when the block exits.
            using (rdr)
            {
                // Null reader returns null.
                if (rdr == null) return null;

                List<WsHeritageAccountStmt> recs = new List<WsHeritageAccountStmt>();

                // Rows are read in order until the result set is exhausted.
                while (rdr.Read())
                {
                    // This header carries no balance or transaction amounts; those are read by the
                    // statement transaction mapper, which links back through
                    // WsHeritageAccountStmtFK.
                    WsHeritageAccountStmt rec = new WsHeritageAccountStmt
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsHeritageAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsHeritageAuthorizationTokenFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ResponseMsg = Utils.GetDBString(rdr["ResponseMsg"], ""),
                        ResponseDesc = Utils.GetDBString(rdr["ResponseDesc"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    // One header record per row.
                    recs.Add(rec);
                }
                // Returns the headers in reader order.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for statement transaction rows.
        /// </summary>
        public static async Task<List<WsHeritageAccountStmtTrans>> WsHeritageAccountStmtTrans(string sql)
        {
            // Execute the command
            return WsHeritageAccountStmtTrans(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<WsHeritageAccountStmtTrans> WsHeritageAccountStmtTrans_X(string sql)
        {
            return WsHeritageAccountStmtTrans(Utils.W(sql));
        }
        /// <summary>
        /// Maps statement transaction lines. Each row's WsHeritageAccountStmtFK is read as an int
        /// with a 0 fallback argument, and Debit, Credit, DrTranBalance and CrTranBalance use
        /// GetDBDecimalNull.
        /// </summary>
        public static List<WsHeritageAccountStmtTrans> WsHeritageAccountStmtTrans(SqlDataReader rdr)
        {
            // The reader is disposed on every exit.
            using (rdr)
            {
                // Null reader returns null.
                if (rdr == null) return null;

                List<WsHeritageAccountStmtTrans> recs = new List<WsHeritageAccountStmtTrans>();

                // Walks the first result set only.
                while (rdr.Read())
                {
                    // TransPartyEmailCsv and TransPartyPhoneCsv are stored as single strings
                    // exactly as read, and no splitting happens here. TransPartyBankAccountFK uses
                    // the Null variant.
                    WsHeritageAccountStmtTrans rec = new WsHeritageAccountStmtTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsHeritageAccountStmtFK = Utils.GetDBInt32(rdr["WsHeritageAccountStmtFK"], 0),
                        TransactionId = Utils.GetDBString(rdr["TransactionId"], ""),
                        Debit = Utils.GetDBDecimalNull(rdr["Debit"], 0),
                        Credit = Utils.GetDBDecimalNull(rdr["Credit"], 0),
                        TranParticular = Utils.GetDBString(rdr["TranParticular"], ""),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTime(rdr["ValueDate"]),
                        DrTranBalance = Utils.GetDBDecimalNull(rdr["DrTranBalance"], 0),
                        TransPartyBankSortcode = Utils.GetDBString(rdr["TransPartyBankSortcode"], ""),
                        TransPartyBankAccountNumber = Utils.GetDBString(rdr["TransPartyBankAccountNumber"], ""),
                        TransPartyEmailCsv = Utils.GetDBString(rdr["TransPartyEmailCsv"], ""),
                        TransPartyPhoneCsv = Utils.GetDBString(rdr["TransPartyPhoneCsv"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BankUniqueID = Utils.GetDBString(rdr["BankUniqueID"], ""),
                        TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"]),

                        CrTranBalance = Utils.GetDBDecimalNull(rdr["CrTranBalance"], 0),
                    };

                    // Adds the mapped transaction.
                    recs.Add(rec);
                }
                // Returns the transactions in reader order.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for the API definition rows.
        /// </summary>
        public static async Task<List<WsHeritageApi>> WsHeritageApi(string sql)
        {
            // Execute the command
            return WsHeritageApi(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous entry point through Utils.W.
        /// </summary>
        public static List<WsHeritageApi> WsHeritageApi_X(string sql)
        {
            return WsHeritageApi(Utils.W(sql));
        }
        /// <summary>
        /// Maps API definition rows: the function name, the HTTP endpoint and method, the response
        /// endpoint, and the XML root names, all read as strings with "" as the fallback argument.
        /// </summary>
        public static List<WsHeritageApi> WsHeritageApi(SqlDataReader rdr)
        {
            // The reader is disposed when the block exits.
            using (rdr)
            {
                // Null reader returns null.
                if (rdr == null) return null;

                List<WsHeritageApi> recs = new List<WsHeritageApi>();

                // Each row becomes one definition, in reader order.
                while (rdr.Read())
                {
                    // No SysRef column is read here.
                    WsHeritageApi rec = new WsHeritageApi
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
                        XmlRootHdr = Utils.GetDBString(rdr["XmlRootHdr"], ""),
                        XmlRootIn = Utils.GetDBString(rdr["XmlRootIn"], ""),
                        XmlRootOut = Utils.GetDBString(rdr["XmlRootOut"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    // Adds the mapped definition.
                    recs.Add(rec);
                }
                // Returns all definitions read.
                return recs;
            }
        }

        /// <summary>
        /// Async entry point for authorization token rows. It awaits Utils.V and passes the result
        /// to the WsHeritageAuthorizationToken overload of the same name, which does the mapping.
        /// </summary>
        public static async Task<List<WsHeritageAuthorizationToken>> WsHeritageAuthorizationToken(string sql)
        {
            // Execute the command
            return WsHeritageAuthorizationToken(await Utils.V(sql));


        }
        /// <summary>
        /// Synchronous entry point for authorization tokens through Utils.W. Its result comes
        /// straight from the overload that takes the returned reader.
        /// </summary>
        public static List<WsHeritageAuthorizationToken> WsHeritageAuthorizationToken_X(string sql)
        {
            return WsHeritageAuthorizationToken(Utils.W(sql));
        }
    }
}
