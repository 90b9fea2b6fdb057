/*
 * Turns SQL query results into typed lists, with one group of static methods per record type in
 * the partial DTO class. For each type, a string overload runs the query and hands the result to
 * an overload that walks the rows and builds one object per row. The query runs either awaited
 * through Utils.V or blocking through Utils.W in the _X variant. The reader overloads take
 * ownership of the reader and dispose it when mapping ends or throws, so callers get a detached
 * list and must not use the reader afterwards. A null reader yields null, while a query that
 * returns no rows yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only the query call is awaited. The row loop that follows uses the synchronous Read, so
        /// a large result set is still walked in one pass on the continuation thread.
        /// </summary>
        static public async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(string sql)
        {
            // The awaited result goes straight to the reader overload below, which disposes it, so
            // this method needs no using block of its own.
            return PropertyOwnershipChangeProcessingException(await Utils.V(sql));
        }
        /// <summary>
        /// Works like the method above with the same mapping, but the query runs through Utils.W
        /// and the calling thread waits for it to finish.
        /// </summary>
        static public List<PropertyOwnershipChangeProcessingException> PropertyOwnershipChangeProcessingException_X(string sql)
        {
            return PropertyOwnershipChangeProcessingException(Utils.W(sql));
        }
        /// <summary>
        /// Columns are read by name, so the query must return every column named in the
        /// initializer. SqlDataReader's indexer throws IndexOutOfRangeException for a missing name,
        /// while extra columns in the result are ignored.
        /// </summary>
        static public List<PropertyOwnershipChangeProcessingException> PropertyOwnershipChangeProcessingException(SqlDataReader rdr)
        {
            // A using statement on a null reference is legal and simply skips disposal, which is
            // why the null check can sit inside the block.
            using (rdr)
            {
                // Null, rather than an empty list, signals that no reader was produced, so callers
                // must check for null before iterating.
                if (rdr == null)
                    return null;

                // The list is created only after the null check, so an empty query result returns
                // this empty list rather than null.
                var lst = new List<PropertyOwnershipChangeProcessingException>();
                // Only the first result set is consumed. Any further result sets from a batch
                // query are left unread and are dropped when the reader is disposed.
                while (rdr.Read())
                {
                    // Getters given a second argument receive 0, an empty string or false there,
                    // while the ...Null getters and GetDBDateTime take only the raw value. If a
                    // column's nullability changes, the matching call here has to be switched to
                    // the other form.
                    var H = new PropertyOwnershipChangeProcessingException
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    PropertyOwnershipChangeFK = Utils.GetDBInt32(rdr["PropertyOwnershipChangeFK"], 0),
                                    ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                                    DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                                    DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                                    ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
                                    ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
                                };
                    // List order follows the row order of the query, so any sorting has to be done
                    // in the SQL.
                    lst.Add(H);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller receives the list.
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern as the first group, applied to PayrollManager rows.
        /// </summary>
        static public async Task<List<PayrollManager>> PayrollManager(string sql)
        {
            return PayrollManager(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking variant for PayrollManager, for callers that cannot await.
        /// </summary>
        static public List<PayrollManager> PayrollManager_X(string sql)
        {
            return PayrollManager(Utils.W(sql));
        }
        /// <summary>
        /// Keeps the same contract as the sibling reader overloads, but it is written with
        /// try/finally instead of a using block.
        /// </summary>
        static public List<PayrollManager> PayrollManager(SqlDataReader rdr)
        {
            // The finally block runs on the early null return, after normal completion, and when a
            // column read throws, so the reader is released in all three cases.
            try
            {
                // Returning null here still passes through finally, where the null-conditional
                // call turns Dispose into a no-op.
                if (rdr == null)
                    return null;

                var lst = new List<PayrollManager>();
                while (rdr.Read())
                {
                    var H = new PayrollManager
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0),
                                    DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
                                    StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                                    EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
                                };
                    lst.Add(H);
                }
                return lst;
                
            }
            finally
            {
                // The ?. guard avoids a NullReferenceException when no reader was supplied, which
                // matches how the using blocks elsewhere in the class behave.
                rdr?.Dispose();
            }
        }
        /// <summary>
        /// The same async fetch-then-map pattern for ClientServiceManager rows.
        /// </summary>
        static public async Task<List<ClientServiceManager>> ClientServiceManager(string sql)
        {
            return ClientServiceManager(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart that goes through Utils.W.
        /// </summary>
        static public List<ClientServiceManager> ClientServiceManager_X(string sql)
        {
            return ClientServiceManager(Utils.W(sql));
        }
        /// <summary>
        /// The reader is consumed and disposed here, so a caller cannot read further rows from it
        /// afterwards.
        /// </summary>
        static public List<ClientServiceManager> ClientServiceManager(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<ClientServiceManager>();
                while (rdr.Read())
                {
                    // ManagerFK, ClientFK and ServiceMenuFK all pass 0 as the second argument.
                    // StartDate and EndDate use different getters, so both must stay in step with
                    // their column definitions.
                    var H = new ClientServiceManager
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ManagerFK = Utils.GetDBInt32(rdr["ManagerFK"], 0),
                        ClientFK = Utils.GetDBInt32(rdr["ClientFK"], 0),
                        ServiceMenuFK = Utils.GetDBInt32(rdr["ServiceMenuFK"], 0),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same pattern for ServiceMenu rows.
        /// </summary>
        static public async Task<List<ServiceMenu>> ServiceMenu(string sql)
        {
            return ServiceMenu(await Utils.V(sql));
        }
        static public List<ServiceMenu> ServiceMenu_X(string sql)
        {
            return ServiceMenu(Utils.W(sql));
        }
        /// <summary>
        /// The initializer below reads no SysRef, so queries for this type need not select that
        /// column, unlike most other groups in the class.
        /// </summary>
        static public List<ServiceMenu> ServiceMenu(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<ServiceMenu>();
                while (rdr.Read())
                {
                    // Besides the audit columns, only EntryID and ServiceMenuName are mapped here.
                    // Any other column the query returns is ignored.
                    var H = new ServiceMenu
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ServiceMenuName = Utils.GetDBString(rdr["ServiceMenuName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern for SmsLog rows.
        /// </summary>
        static public async Task<List<SmsLog>> SmsLog(string sql)
        {
            return SmsLog(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart for SmsLog.
        /// </summary>
        static public List<SmsLog> SmsLog_X(string sql)
        {
            return SmsLog(Utils.W(sql));
        }
        /// <summary>
        /// Like ServiceMenu, this mapping reads no SysRef, so a query without that column still
        /// maps cleanly.
        /// </summary>
        static public List<SmsLog> SmsLog(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<SmsLog>();
                while (rdr.Read())
                {
                    // DestinationNumber is read through the decimal getter with 0 as the second
                    // argument. ResponseCode goes through GetDBInt16Null rather than a 32-bit
                    // getter, so changing either column's type means changing the matching call
                    // too.
                    var H = new SmsLog
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    DestinationNumber = Utils.GetDBDecimal(rdr["DestinationNumber"], 0),
                                    MsgCount = Utils.GetDBInt32Null(rdr["MsgCount"]),
                                    SourceAdress = Utils.GetDBString(rdr["SourceAdress"], ""),
                                    MsgContent = Utils.GetDBString(rdr["MsgContent"], ""),
                                    SvcAccount = Utils.GetDBString(rdr["SvcAccount"], ""),
                                    ResponseCode = Utils.GetDBInt16Null(rdr["ResponseCode"]),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                                };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern for WsElvedorTransactionRequery rows.
        /// </summary>
        static public async Task<List<WsElvedorTransactionRequery>> WsElvedorTransactionRequery(string sql)
        {
            return WsElvedorTransactionRequery(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart that runs through Utils.W.
        /// </summary>
        static public List<WsElvedorTransactionRequery> WsElvedorTransactionRequery_X(string sql)
        {
            return WsElvedorTransactionRequery(Utils.W(sql));
        }
        /// <summary>
        /// This maps requery rows. Each row points to an upload transaction through
        /// WsElvedorUploadFileTokenTrans FK, which becomes 0 when null.
        /// </summary>
        static public List<WsElvedorTransactionRequery> WsElvedorTransactionRequery(SqlDataReader rdr)
        {
            // Disposal follows the same using pattern as the other reader overloads, including the
            // null case.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<WsElvedorTransactionRequery>();
                while (rdr.Read())
                {
                    // Customer_id, Responsecode and Responsedesc are all read as strings, so any
                    // numeric handling of the response code has to happen in the caller.
                    var H = new WsElvedorTransactionRequery
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    WsElvedorUploadFileTokenTransFK = Utils.GetDBInt32(rdr["WsElvedorUploadFileTokenTransFK"], 0),
                                    TransRef = Utils.GetDBString(rdr["TransRef"], ""),
                                    Customer_id = Utils.GetDBString(rdr["Customer_id"], ""),
                                    Username = Utils.GetDBString(rdr["Username"], ""),
                                    Password = Utils.GetDBString(rdr["Password"], ""),
                                    Hash = Utils.GetDBString(rdr["Hash"], ""),
                                    Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                                    Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
                                };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern for WsElvedorUploadFileToken rows.
        /// </summary>
        static public async Task<List<WsElvedorUploadFileToken>> WsElvedorUploadFileToken(string sql)
        {
            return WsElvedorUploadFileToken(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart for upload tokens.
        /// </summary>
        static public List<WsElvedorUploadFileToken> WsElvedorUploadFileToken_X(string sql)
        {
            return WsElvedorUploadFileToken(Utils.W(sql));
        }
        /// <summary>
        /// This is the widest mapping in the class, so queries for this type must select every
        /// column named below.
        /// </summary>
        static public List<WsElvedorUploadFileToken> WsElvedorUploadFileToken(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<WsElvedorUploadFileToken>();
                while (rdr.Read())
                {
                    // WsElvedorApiFK and SenderFK pass 0 as the second argument. IcePaymentFK,
                    // CustomerMandateFK and IppFundingAccountFK use the Null getter, and
                    // DateConfirmed is read the same way.
                    var H = new WsElvedorUploadFileToken
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                                    BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                                    Accesscode = Utils.GetDBString(rdr["Accesscode"], ""),
                                    Username = Utils.GetDBString(rdr["Username"], ""),
                                    Password = Utils.GetDBString(rdr["Password"], ""),
                                    Token = Utils.GetDBString(rdr["Token"], ""),
                                    Hash = Utils.GetDBString(rdr["Hash"], ""),
                                    Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                                    Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                                    SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                                    IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                                    DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                                    CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"]),
                                    IppFundingAccountFK = Utils.GetDBInt32Null(rdr["IppFundingAccountFK"])
                                };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern for WsElvedorUploadFileTokenTrans rows.
        /// </summary>
        static public async Task<List<WsElvedorUploadFileTokenTrans>> WsElvedorUploadFileTokenTrans(string sql)
        {
            return WsElvedorUploadFileTokenTrans(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart for the transaction lines.
        /// </summary>
        static public List<WsElvedorUploadFileTokenTrans> WsElvedorUploadFileTokenTrans_X(string sql)
        {
            return WsElvedorUploadFileTokenTrans(Utils.W(sql));
        }
        /// <summary>
        /// This maps the transaction lines of an upload token. Each row belongs to one token
        /// through WsElvedorUploadFileTokenFK.
        /// </summary>
        static public List<WsElvedorUploadFileTokenTrans> WsElvedorUploadFileTokenTrans(SqlDataReader rdr)
        {
            // The reader is disposed when the block exits, so the returned list is the only way to
            // get at these lines afterwards.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<WsElvedorUploadFileTokenTrans>();
                while (rdr.Read())
                {
                    // Amount uses the decimal getter with 0 as the second argument, while
                    // Paymentdate goes through GetDBDateTime with no second argument.
                    // WsElvedorUploadFileTokenFK and VendorFK both pass 0.
                    var H = new WsElvedorUploadFileTokenTrans
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    WsElvedorUploadFileTokenFK = Utils.GetDBInt32(rdr["WsElvedorUploadFileTokenFK"], 0),
                                    Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                                    Paymentdate = Utils.GetDBDateTime(rdr["Paymentdate"]),
                                    Reference = Utils.GetDBString(rdr["Reference"], ""),
                                    Remarks = Utils.GetDBString(rdr["Remarks"], ""),
                                    Vendorcode = Utils.GetDBString(rdr["Vendorcode"], ""),
                                    Vendorname = Utils.GetDBString(rdr["Vendorname"], ""),
                                    Vendoracctnumber = Utils.GetDBString(rdr["Vendoracctnumber"], ""),
                                    Vendorbankcode = Utils.GetDBString(rdr["Vendorbankcode"], ""),
                                    Hash = Utils.GetDBString(rdr["Hash"], ""),
                                    VendorFK = Utils.GetDBInt32(rdr["VendorFK"], 0),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], "")
                                };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// The same async pattern for WsElvedorValidateToken rows.
        /// </summary>
        static public async Task<List<WsElvedorValidateToken>> WsElvedorValidateToken(string sql)
        {
            return WsElvedorValidateToken(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart for validate-token rows.
        /// </summary>
        static public List<WsElvedorValidateToken> WsElvedorValidateToken_X(string sql)
        {
            return WsElvedorValidateToken(Utils.W(sql));
        }
        /// <summary>
        /// The columns overlap heavily with the upload token mapping, but IppFundingAccountFK is
        /// not read here, so a query for this type may leave it out.
        /// </summary>
        static public List<WsElvedorValidateToken> WsElvedorValidateToken(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var lst = new List<WsElvedorValidateToken>();
                while (rdr.Read())
                {
                    // RequestDate is read through GetDBDateTime with no second argument. Message
                    // and HashResponse are extra string columns that the upload token mapping does
                    // not have.
                    var H = new WsElvedorValidateToken
                                {
                                    EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                    WsElvedorApiFK = Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0),
                                    BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                                    Accesscode = Utils.GetDBString(rdr["Accesscode"], ""),
                                    Username = Utils.GetDBString(rdr["Username"], ""),
                                    RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                                    Hash = Utils.GetDBString(rdr["Hash"], ""),
                                    Responsecode = Utils.GetDBString(rdr["Responsecode"], ""),
                                    Responsedesc = Utils.GetDBString(rdr["Responsedesc"], ""),
                                    Message = Utils.GetDBString(rdr["Message"], ""),
                                    HashResponse = Utils.GetDBString(rdr["HashResponse"], ""),
                                    SenderFK = Utils.GetDBInt32(rdr["SenderFK"], 0),
                                    CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                    CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                    UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                    UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                                    IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                                    SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                                    SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                                    IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                                    DateConfirmed = Utils.GetDBDateTimeNull(rdr["DateConfirmed"]),
                                    CustomerMandateFK = Utils.GetDBInt32Null(rdr["CustomerMandateFK"])
                                };
                    lst.Add(H);
                }
                return lst;
            }
        }
        /// <summary>
        /// Follows the same pattern: the query result is awaited and passed directly to the
        /// DataChangeRequest overload that maps it, and that list becomes the task's result.
        /// </summary>
        static public async Task<List<DataChangeRequest>> DataChangeRequest(string sql)
        {
            return DataChangeRequest(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart that runs the query through Utils.W and returns the mapped list
        /// directly.
        /// </summary>
        static public List<DataChangeRequest> DataChangeRequest_X(string sql)
        {
            return DataChangeRequest(Utils.W(sql));
        }
    }
}
