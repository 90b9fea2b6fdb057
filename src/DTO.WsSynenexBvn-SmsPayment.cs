using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region RAW SQL QUERY

        /// <summary>
        /// Builds one WsSynenexBvn per row of an already open reader and takes ownership of it: the
        /// reader is disposed when this method returns, so callers must not read from it
        /// afterwards.
        /// </summary>
        public static List<WsSynenexBvn> WsSynenexBvn(SqlDataReader rdr)
        {
            // A using statement accepts a null reference and simply skips disposal, so the null
            // check inside it still runs and returns null instead of throwing.
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                // Callers have to handle both results.
                if (rdr == null) return null;

                List<WsSynenexBvn> s = new List<WsSynenexBvn>();
                // Only the current result set is read. Any further result sets in the reader are
                // never reached before it is disposed.
                while (rdr.Read())
                {
                    // Every column named below must be present in the query's select list, because
                    // the SqlDataReader string indexer throws IndexOutOfRangeException for an
                    // unknown name. A query that leaves out even an audit column such as SysRef
                    // fails for the whole list.
                    WsSynenexBvn ba = new WsSynenexBvn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsNibssppApiFK = Utils.GetDBInt32(rdr["WsNibssppApiFK"]
                            , 0),
                        ClientId = Utils.GetDBString(rdr["ClientId"]
                            , ""),
                        Bvn = Utils.GetDBString(rdr["Bvn"]
                            , ""),
                        Surname = Utils.GetDBString(rdr["Surname"]
                            , ""),
                        Firstname = Utils.GetDBString(rdr["Firstname"]
                            , ""),
                        Othernames = Utils.GetDBString(rdr["Othernames"]
                            , ""),
                        Phonenumber = Utils.GetDBString(rdr["Phonenumber"]
                            , ""),
                        Birthdate = Utils.GetDBDateTime(rdr["Birthdate"]
                            ),
                        Sex = Utils.GetDBString(rdr["Sex"]
                            , ""),
                        HomeAddress = Utils.GetDBString(rdr["HomeAddress"]
                            , ""),
                        Status = Utils.GetDBString(rdr["Status"]
                            , ""),
                        Reason = Utils.GetDBString(rdr["Reason"]
                            , ""),
                        NoncorporateFK = Utils.GetDBInt32Null(rdr["NoncorporateFK"]
                            ),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                // The list keeps the row order returned by the query; nothing here sorts or
                // removes duplicates.
                return s;
            }
        }

        #endregion


        /// <summary>
        /// Opens the reader asynchronously, but the rows are then read with the synchronous Read
        /// inside the reader overload. The reader is disposed both there and by this using
        /// declaration; calling Dispose twice on a SqlDataReader is harmless.
        /// </summary>
        public static async Task<List<BiometricFaceVerification>> BiometricFaceVerification(string sql)
        {
            // The await must finish before the call below, since the reader overload needs an open
            // reader, or null, and not a task.
            using var rdr = await Utils.V(sql);
            return BiometricFaceVerification(rdr);

        }
        /// <summary>
        /// Synchronous counterpart of the method above. It gets its reader from Utils.W and leaves
        /// disposal to the reader overload, so it has no using block of its own.
        /// </summary>
        public static List<BiometricFaceVerification> BiometricFaceVerification_X(string sql)
        {
            return BiometricFaceVerification(Utils.W(sql));

        }

        /// <summary>
        /// Turns each row into a BiometricFaceVerification and disposes the reader it is given. A
        /// null reader gives null and a reader with no rows gives an empty list.
        /// </summary>
        public static List<BiometricFaceVerification> BiometricFaceVerification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<BiometricFaceVerification> s = new List<BiometricFaceVerification>();
                while (rdr.Read())
                {
                    // Similarity is read with GetDBDecimalNull and given 0M as its second
                    // argument, just like the money columns in the bank types below.
                    // VerificationRoleFK goes through the Int32Null reader, while the other
                    // foreign keys fall back to 0.
                    BiometricFaceVerification ba = new BiometricFaceVerification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        BiometricFaceFK = Utils.GetDBInt32(rdr["BiometricFaceFK"]
                            , 0),
                        VerifiedByFK = Utils.GetDBInt32(rdr["VerifiedByFK"]
                            , 0),
                        VerifiedOn = Utils.GetDBDateTime(rdr["VerifiedOn"]
                            ),
                        VerificationRoleFK = Utils.GetDBInt32Null(rdr["VerificationRoleFK"]
                            ),
                        Similarity = Utils.GetDBDecimalNull(rdr["Similarity"]
                            , 0M),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"]
                            , ""),
                        IsVerifiedOk = Utils.GetDBBool(rdr["IsVerifiedOk"]
                            , false),
                        Notes = Utils.GetDBString(rdr["Notes"]
                            , ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for balance rows. It follows the same pattern as BiometricFaceVerification:
        /// opens the reader, maps it, and the reader ends up disposed.
        /// </summary>
        public static async Task<List<WsSterlingAccountBalance>> WsSterlingAccountBalance(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingAccountBalance(rdr);

        }
        public static List<WsSterlingAccountBalance> WsSterlingAccountBalance_X(string sql)
        {
            return WsSterlingAccountBalance(Utils.W(sql));

        }

        /// <summary>
        /// Maps balance request rows. The debit and credit figures are read as separate columns, as
        /// plain, book and available balances, and each one is passed 0M as its second argument. No
        /// total or net figure is worked out here.
        /// </summary>
        public static List<WsSterlingAccountBalance> WsSterlingAccountBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingAccountBalance> s = new List<WsSterlingAccountBalance>();
                while (rdr.Read())
                {
                    // RequestDate and ResponseDate go through GetDBDateTime with no fallback
                    // argument, while CreatedOn and UpdatedOn use the nullable reader. The query
                    // must supply all of these columns.
                    WsSterlingAccountBalance ba = new WsSterlingAccountBalance
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsSterlingApiFK = Utils.GetDBInt32(rdr["WsSterlingApiFK"]
                            , 0),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]
                            , 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"]
                            , ""),
                        ReferenceID = Utils.GetDBString(rdr["ReferenceID"]
                            , ""),
                        RequestType = Utils.GetDBString(rdr["RequestType"]
                            , ""),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]
                            ),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]
                            , ""),
                        DrBalance = Utils.GetDBDecimalNull(rdr["DrBalance"]
                            , 0M),
                        CrBalance = Utils.GetDBDecimalNull(rdr["CrBalance"]
                            , 0M),
                        Currency = Utils.GetDBString(rdr["Currency"]
                            , ""),
                        DrBookBalance = Utils.GetDBDecimalNull(rdr["DrBookBalance"]
                            , 0M),
                        CrBookBalance = Utils.GetDBDecimalNull(rdr["CrBookBalance"]
                            , 0M),
                        DrAvailableBalance = Utils.GetDBDecimalNull(rdr["DrAvailableBalance"]
                            , 0M),
                        CrAvailableBalance = Utils.GetDBDecimalNull(rdr["CrAvailableBalance"]
                            , 0M),
                        ResponseDate = Utils.GetDBDateTime(rdr["ResponseDate"]
                            ),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for statement request header rows. The transactions for each header are
        /// loaded separately through WsSterlingAccountStmtTrans.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<WsSterlingAccountStmt>> WsSterlingAccountStmt(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingAccountStmt(rdr);
        }
        #endif
        public static List<WsSterlingAccountStmt> WsSterlingAccountStmt_X(string sql)
        {
            return WsSterlingAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Maps statement request rows. StartDate and EndDate are taken as stored, and nothing here
        /// checks that the start comes before the end.
        /// </summary>
        public static List<WsSterlingAccountStmt> WsSterlingAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingAccountStmt> s = new List<WsSterlingAccountStmt>();
                while (rdr.Read())
                {
                    // This column set matches WsSterlingCustomerDetail except for CustomerName and
                    // CustomerEmail. A query written for one of these types will not fit the other
                    // unchanged.
                    WsSterlingAccountStmt ba = new WsSterlingAccountStmt
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsSterlingApiFK = Utils.GetDBInt32(rdr["WsSterlingApiFK"]
                            , 0),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]
                            , 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"]
                            , ""),
                        ReferenceID = Utils.GetDBString(rdr["ReferenceID"]
                            , ""),
                        RequestType = Utils.GetDBString(rdr["RequestType"]
                            , ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]
                            ),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]
                            ),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]
                            ),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]
                            , ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for statement transaction rows. WsSterlingAccountStmtFK on each row links
        /// it to a statement header row.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<WsSterlingAccountStmtTrans>> WsSterlingAccountStmtTrans(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingAccountStmtTrans(rdr);
        }
        #endif
        public static List<WsSterlingAccountStmtTrans> WsSterlingAccountStmtTrans_X(string sql)
        {
            return WsSterlingAccountStmtTrans(Utils.W(sql));
        }

        /// <summary>
        /// Maps transaction rows. Nothing here groups, orders or deduplicates them by BankUniqueID
        /// or RefNumber, so the query decides all of that.
        /// </summary>
        public static List<WsSterlingAccountStmtTrans> WsSterlingAccountStmtTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingAccountStmtTrans> s = new List<WsSterlingAccountStmtTrans>();
                while (rdr.Read())
                {
                    // DC and the Dr/Cr amount pairs are copied exactly as stored, and nothing here
                    // checks that they agree. ValueDate and TransPartyBankAccountFK may come back
                    // without a value, while TransactionDate uses the non-nullable reader.
                    WsSterlingAccountStmtTrans ba = new WsSterlingAccountStmtTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsSterlingAccountStmtFK = Utils.GetDBInt32(rdr["WsSterlingAccountStmtFK"]
                            , 0),
                        RefNumber = Utils.GetDBString(rdr["RefNumber"]
                            , ""),
                        TransactionDate = Utils.GetDBDateTime(rdr["TransactionDate"]
                            ),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]
                            ),
                        DrAmount = Utils.GetDBDecimalNull(rdr["DrAmount"]
                            , 0M),
                        CrAmount = Utils.GetDBDecimalNull(rdr["CrAmount"]
                            , 0M),
                        DC = Utils.GetDBString(rdr["DC"]
                            , ""),
                        Remark = Utils.GetDBString(rdr["Remark"]
                            , ""),
                        DrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr["DrBalanceAfterTransaction"]
                            , 0M),
                        CrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr["CrBalanceAfterTransaction"]
                            , 0M),
                        TransPartyBankSortcode = Utils.GetDBString(rdr["TransPartyBankSortcode"]
                            , ""),
                        TransPartyBankAccountNumber = Utils.GetDBString(rdr["TransPartyBankAccountNumber"]
                            , ""),
                        TransPartyEmailCsv = Utils.GetDBString(rdr["TransPartyEmailCsv"]
                            , ""),
                        TransPartyPhoneCsv = Utils.GetDBString(rdr["TransPartyPhoneCsv"]
                            , ""),
                        BankUniqueID = Utils.GetDBString(rdr["BankUniqueID"]
                            , ""),
                        TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"]
                            ),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for the bank API settings rows.
        /// </summary>
        public static async Task<List<WsSterlingApi>> WsSterlingApi(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingApi(rdr);

        }
        public static List<WsSterlingApi> WsSterlingApi_X(string sql)
        {
            return WsSterlingApi(Utils.W(sql));

        }

        /// <summary>
        /// Maps the API settings rows. This is the only type in this file that reads no SysRef
        /// column, so a query for it does not need to select one.
        /// </summary>
        public static List<WsSterlingApi> WsSterlingApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingApi> s = new List<WsSterlingApi>();
                while (rdr.Read())
                {
                    // The endpoint, method and XML root values are loaded as plain strings, with
                    // "" in place of a database null. Code that uses them has to treat an empty
                    // value itself.
                    WsSterlingApi ba = new WsSterlingApi
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        FunctionName = Utils.GetDBString(rdr["FunctionName"]
                            , ""),
                        HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"]
                            , ""),
                        HttpMethod = Utils.GetDBString(rdr["HttpMethod"]
                            , ""),
                        XmlRoot = Utils.GetDBString(rdr["XmlRoot"]
                            , ""),
                        XmlRootHdr = Utils.GetDBString(rdr["XmlRootHdr"]
                            , ""),
                        XmlRootIn = Utils.GetDBString(rdr["XmlRootIn"]
                            , ""),
                        XmlRootOut = Utils.GetDBString(rdr["XmlRootOut"]
                            , ""),
                        Notes = Utils.GetDBString(rdr["Notes"]
                            , ""),
                        HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"]
                            , ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0)
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for customer detail request rows.
        /// </summary>
        #if REPEAT // built in DTO.BankTransactionBeneficiary-WsSterlingCustomerDetail.cs
        public static async Task<List<WsSterlingCustomerDetail>> WsSterlingCustomerDetail(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingCustomerDetail(rdr);
        }
        #endif
        public static List<WsSterlingCustomerDetail> WsSterlingCustomerDetail_X(string sql)
        {
            return WsSterlingCustomerDetail(Utils.W(sql));
        }

        /// <summary>
        /// Maps customer detail rows. These have the same request columns as the statement type,
        /// plus CustomerName and CustomerEmail.
        /// </summary>
        public static List<WsSterlingCustomerDetail> WsSterlingCustomerDetail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingCustomerDetail> s = new List<WsSterlingCustomerDetail>();
                while (rdr.Read())
                {
                    WsSterlingCustomerDetail ba = new WsSterlingCustomerDetail
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsSterlingApiFK = Utils.GetDBInt32(rdr["WsSterlingApiFK"]
                            , 0),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]
                            , 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"]
                            , ""),
                        ReferenceID = Utils.GetDBString(rdr["ReferenceID"]
                            , ""),
                        RequestType = Utils.GetDBString(rdr["RequestType"]
                            , ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]
                            ),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]
                            ),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]
                            ),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]
                            , ""),
                        CustomerName = Utils.GetDBString(rdr["CustomerName"]
                            , ""),
                        CustomerEmail = Utils.GetDBString(rdr["CustomerEmail"]
                            , ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for requery rows.
        /// </summary>
        #if REPEAT // built in DTO.EmployeeQueryResponse-WsJalraviaApi.cs
        public static async Task<List<WsSterlingRequery>> WsSterlingRequery(string sql)
        {
            using var rdr = await Utils.V(sql);
            return WsSterlingRequery(rdr);
        }
        #endif
        public static List<WsSterlingRequery> WsSterlingRequery_X(string sql)
        {
            return WsSterlingRequery(Utils.W(sql));
        }

        /// <summary>
        /// Maps requery rows. This type has AppID and ResponseText but no AccountNumber or date
        /// range columns, so its query must select exactly those names.
        /// </summary>
        public static List<WsSterlingRequery> WsSterlingRequery(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsSterlingRequery> s = new List<WsSterlingRequery>();
                while (rdr.Read())
                {
                    // ResponseCode and ResponseText are kept as strings, with "" for a database
                    // null, so an empty code here can mean either no response or an empty one.
                    WsSterlingRequery ba = new WsSterlingRequery
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]
                            , 0),
                        WsSterlingApiFK = Utils.GetDBInt32(rdr["WsSterlingApiFK"]
                            , 0),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]
                            , 0),
                        AppID = Utils.GetDBString(rdr["AppID"]
                            , ""),
                        ReferenceID = Utils.GetDBString(rdr["ReferenceID"]
                            , ""),
                        RequestType = Utils.GetDBString(rdr["RequestType"]
                            , ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"]
                            , ""),
                        ResponseText = Utils.GetDBString(rdr["ResponseText"]
                            , ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]
                            ),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]
                            ),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]
                            ),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]
                            ),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]
                            , false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]
                            , 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]
                            , "")
                    };

                    s.Add(ba);
                }
                return s;
            }
        }

        /// <summary>
        /// Async loader for SmsPayment rows. It follows the same open, map and dispose pattern and
        /// hands the reader to the SmsPayment reader overload.
        /// </summary>
        public static async Task<List<SmsPayment>> SmsPayment(string sql)
        {
            using var rdr = await Utils.V(sql);
            return SmsPayment(rdr);

        }
        /// <summary>
        /// Synchronous SmsPayment loader. The reader it gets from Utils.W is disposed by the reader
        /// overload and not here.
        /// </summary>
        public static List<SmsPayment> SmsPayment_X(string sql)
        {
            return SmsPayment(Utils.W(sql));

        }
    }
}
