using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static System.Net.WebRequestMethods;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The SQL text is passed through unchanged. Its result set must include every column the
        /// reader overload reads by name, because the SqlDataReader indexer throws
        /// IndexOutOfRangeException when a named column is missing. Extra columns are ignored.
        /// </summary>
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<CustomerPaymentGatewayCredentials>> CustomerPaymentGatewayCredentials(string sql)
        {
          return  CustomerPaymentGatewayCredentials(await MyCode.Utils.V(sql));
        }
        #endif
        /// <summary>
        /// This is the synchronous counterpart of the async method above, with the same column and
        /// ownership rules. It uses a different helper to get the reader and has no exception
        /// handling, so errors reach the caller.
        /// </summary>
        public static List<CustomerPaymentGatewayCredentials> CustomerPaymentGatewayCredentials_X(string sql)
        {
            return CustomerPaymentGatewayCredentials(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// This overload takes ownership of the reader and always disposes it, even when a column
        /// lookup throws partway through. The reader cannot be reused after this call returns.
        /// </summary>
        public static List<CustomerPaymentGatewayCredentials> CustomerPaymentGatewayCredentials(SqlDataReader rdr)
        {
            // The null check sits inside the using block, which is legal because C# skips Dispose
            // when the resource is null. A null reader gives back null, while a query with no rows
            // gives back an empty list, so callers have to tell these two apart.
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<CustomerPaymentGatewayCredentials> models = new List<CustomerPaymentGatewayCredentials>();
                // Read must be called before any column is indexed, because the reader starts
                // before the first row. Rows are added in the order the query returns them, so any
                // ordering has to come from the SQL.
                while (rdr.Read())
                {
                    // Columns fetched with GetDBInt32Null or GetDBDateTimeNull map to nullable
                    // properties. Those fetched with GetDBInt32, GetDBString or GetDBBool take the
                    // explicit fallback given as the second argument. Changing a helper here
                    // changes the property's type contract for every caller.
                    CustomerPaymentGatewayCredentials model = new CustomerPaymentGatewayCredentials
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        PaymentGatewayFK = MyCode.Utils.GetDBInt32(rdr["PaymentGatewayFK"], 0),
                        PaymentGatewayApiFK = MyCode.Utils.GetDBInt32Null(rdr["PaymentGatewayApiFK"])
                        , CustomerId = MyCode.Utils.GetDBString(rdr["CustomerId"], "")
                        , UserName = MyCode.Utils.GetDBString(rdr["UserName"], "")
                        , Password = MyCode.Utils.GetDBString(rdr["Password"], "")
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        ,
                        PaymentGatewayRoleFK = MyCode.Utils.GetDBInt32Null(rdr["PaymentGatewayRoleFK"])
                        ,
                        PasswordNotes = MyCode.Utils.GetDBString(rdr["PasswordNotes"], "")
                    };
                    // Every model is built completely before it is added. If a column lookup
                    // throws partway through a row, the whole method throws and no partial list is
                    // returned.
                    models.Add(model);
                } return models;
            }
        }
            
        
        /// <summary>
        /// Any exception from running the query or mapping the rows is caught here and turned into
        /// null. From this method a caller cannot tell a failed query from a null reader. The _X
        /// variant and the reader overload let exceptions through instead.
        /// </summary>
        public static async Task<List<PaymentGatewayApi>> PaymentGatewayApi(string sql)
        {
            try
            {
                return PaymentGatewayApi(await MyCode.Utils.V(sql)); 
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static List<PaymentGatewayApi> PaymentGatewayApi_X(string sql)
        {
            return PaymentGatewayApi(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// This overload disposes the reader through try/finally instead of using, with the same
        /// effect. The reader is closed whether mapping finishes or throws, and exceptions are
        /// still rethrown to the caller.
        /// </summary>
        public static List<PaymentGatewayApi> PaymentGatewayApi(SqlDataReader rdr)
        {
            try
            {
                // Null in gives null out, and a reader with no rows gives an empty list, the same
                // rules as the other mappers in this class.
                if (rdr == null) return null; List<PaymentGatewayApi> models = new List<PaymentGatewayApi>();
                while (rdr.Read()) 
                {
                    PaymentGatewayApi model = new PaymentGatewayApi
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PaymentGatewayFK = MyCode.Utils.GetDBInt32(rdr["PaymentGatewayFK"], 0)
                        , ApiName = MyCode.Utils.GetDBString(rdr["ApiName"], "")
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    models.Add(model);
                } return models;
            }
            finally
            {
                // The null-conditional call is needed because the early return for a null reader
                // also passes through this finally block.
                rdr?.Dispose();
            }
        }
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<WsElvedorAccountBalance>> WsElvedorAccountBalance(string sql)
        {
            return WsElvedorAccountBalance(await MyCode.Utils.V(sql));
        }
        #endif
        public static List<WsElvedorAccountBalance> WsElvedorAccountBalance_X(string sql)
        {
            return WsElvedorAccountBalance(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The SQL must return AccountNumber, BalDate and the four Dr/Cr balance columns along with
        /// the shared audit columns, or the indexer throws on the first row. The reader is always
        /// disposed on exit.
        /// </summary>
        public static List<WsElvedorAccountBalance> WsElvedorAccountBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountBalance> models = new List<WsElvedorAccountBalance>();
                while (rdr.Read()) 
                {
                    // BalDate is read with the non-nullable date helper, unlike CreatedOn and
                    // UpdatedOn. The four balance columns are read as nullable decimals, so a
                    // missing balance stays null rather than becoming zero.
                    WsElvedorAccountBalance model = new WsElvedorAccountBalance
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0)
                        , BatchId = MyCode.Utils.GetDBString(rdr["BatchId"], "")
                        , CustomerId = MyCode.Utils.GetDBString(rdr["CustomerId"], "")
                        , Username = MyCode.Utils.GetDBString(rdr["Username"], "")
                        , Password = MyCode.Utils.GetDBString(rdr["Password"], "")
                        , AccountNumber = MyCode.Utils.GetDBString(rdr["AccountNumber"], "")
                        , Hash = MyCode.Utils.GetDBString(rdr["Hash"], "")
                        , Responsecode = MyCode.Utils.GetDBString(rdr["Responsecode"], "")
                        , Responsedesc = MyCode.Utils.GetDBString(rdr["Responsedesc"], "")
                        , SenderFK = MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0)
                        , DrLedgerBal = MyCode.Utils.GetDBDecimalNull(rdr["DrLedgerBal"])
                        , CrLedgerBal = MyCode.Utils.GetDBDecimalNull(rdr["CrLedgerBal"])
                        , Ccy = MyCode.Utils.GetDBString(rdr["Ccy"], "")
                        , BalDate = MyCode.Utils.GetDBDateTime(rdr["BalDate"])
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , DrAvailBal = MyCode.Utils.GetDBDecimalNull(rdr["DrAvailBal"])
                        , CrAvailBal = MyCode.Utils.GetDBDecimalNull(rdr["CrAvailBal"])
                    };
                    models.Add(model);
                } return models;
            }
        }
        
       
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<WsElvedorAccountBalanceAll>> WsElvedorAccountBalanceAll(string sql)
        {
            return WsElvedorAccountBalanceAll(await MyCode.Utils.V(sql));
        }
        #endif
        public static List<WsElvedorAccountBalanceAll> WsElvedorAccountBalanceAll_X(string sql)
        {
            return WsElvedorAccountBalanceAll(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// This result set differs from WsElvedorAccountBalance: it has Count, DateConfirmed and
        /// CustomerMandateFK, and no AccountNumber or balance columns. A query written for one of
        /// the two mappers will fail in the other.
        /// </summary>
        public static List<WsElvedorAccountBalanceAll> WsElvedorAccountBalanceAll(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountBalanceAll> models = new List<WsElvedorAccountBalanceAll>();
                while (rdr.Read()) 
                {
                    WsElvedorAccountBalanceAll model = new WsElvedorAccountBalanceAll
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0)
                        , BatchId = MyCode.Utils.GetDBString(rdr["BatchId"], "")
                        , CustomerId = MyCode.Utils.GetDBString(rdr["CustomerId"], "")
                        , Username = MyCode.Utils.GetDBString(rdr["Username"], "")
                        , Password = MyCode.Utils.GetDBString(rdr["Password"], "")
                        , Hash = MyCode.Utils.GetDBString(rdr["Hash"], "")
                        , Count = MyCode.Utils.GetDBInt32Null(rdr["Count"])
                        , Responsecode = MyCode.Utils.GetDBString(rdr["Responsecode"], "")
                        , Responsedesc = MyCode.Utils.GetDBString(rdr["Responsedesc"], "")
                        , SenderFK = MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0)
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"])
                        , CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr["CustomerMandateFK"])
                    };
                    models.Add(model);
                } return models;
            }
        }
        
        
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<WsElvedorAccountBalanceAllTrans>> WsElvedorAccountBalanceAllTrans(string sql)
        {
            return WsElvedorAccountBalanceAllTrans(await MyCode.Utils.V(sql));
        }
        #endif
        public static List<WsElvedorAccountBalanceAllTrans> WsElvedorAccountBalanceAllTrans_X(string sql)
        {
            return WsElvedorAccountBalanceAllTrans(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Each row is linked to its parent through WsElvedorAccountBalanceAllFK. The mapper does not
        /// check that the parent exists, and a null key becomes 0 through the fallback argument.
        /// </summary>
        public static List<WsElvedorAccountBalanceAllTrans> WsElvedorAccountBalanceAllTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountBalanceAllTrans> models = new List<WsElvedorAccountBalanceAllTrans>();
                while (rdr.Read()) 
                {
                    // The Dr/Cr ledger and available balances are all nullable decimals. Any sum
                    // over these rows has to deal with nulls explicitly.
                    WsElvedorAccountBalanceAllTrans model = new WsElvedorAccountBalanceAllTrans
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorAccountBalanceAllFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorAccountBalanceAllFK"], 0)
                        , DrLedgerBal = MyCode.Utils.GetDBDecimalNull(rdr["DrLedgerBal"])
                        , CrLedgerBal = MyCode.Utils.GetDBDecimalNull(rdr["CrLedgerBal"])
                        , Ccy = MyCode.Utils.GetDBString(rdr["Ccy"], "")
                        , AccountNumber = MyCode.Utils.GetDBString(rdr["AccountNumber"], "")
                        , BalDate = MyCode.Utils.GetDBDateTime(rdr["BalDate"])
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , DrAvailBal = MyCode.Utils.GetDBDecimalNull(rdr["DrAvailBal"])
                        , CrAvailBal = MyCode.Utils.GetDBDecimalNull(rdr["CrAvailBal"])
                    };
                    models.Add(model);
                } return models;
            }
        }
        
        
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<WsElvedorAccountBalanceTrans>> WsElvedorAccountBalanceTrans(string sql)
        {
            return WsElvedorAccountBalanceTrans(await MyCode.Utils.V(sql));
        }
        #endif
        public static List<WsElvedorAccountBalanceTrans> WsElvedorAccountBalanceTrans_X(string sql)
        {
            return WsElvedorAccountBalanceTrans(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Unlike the other balance mappers, this row has a single LedgerBal and AvailBal instead
        /// of Dr/Cr pairs. The parent key column is WsElvedorAccountBalanceFK.
        /// </summary>
        public static List<WsElvedorAccountBalanceTrans> WsElvedorAccountBalanceTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountBalanceTrans> models = new List<WsElvedorAccountBalanceTrans>();
                while (rdr.Read()) 
                {
                    WsElvedorAccountBalanceTrans model = new WsElvedorAccountBalanceTrans
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorAccountBalanceFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorAccountBalanceFK"], 0)
                        , LedgerBal = MyCode.Utils.GetDBDecimalNull(rdr["LedgerBal"])
                        , AvailBal = MyCode.Utils.GetDBDecimalNull(rdr["AvailBal"])
                        , Ccy = MyCode.Utils.GetDBString(rdr["Ccy"], "")
                        , AccountNumber = MyCode.Utils.GetDBString(rdr["AccountNumber"], "")
                        , BalDate = MyCode.Utils.GetDBDateTime(rdr["BalDate"])
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    models.Add(model);
                } return models;
            }
        }
        
        
        #if REPEAT // built in DTO.BankGroup-WsElvedorAccountStmt.cs
        public static async Task<List<WsElvedorAccountStmt>> WsElvedorAccountStmt(string sql)
        {
            return WsElvedorAccountStmt(await MyCode.Utils.V(sql));
        }
        #endif
        public static List<WsElvedorAccountStmt> WsElvedorAccountStmt_X(string sql)
        {
            return WsElvedorAccountStmt(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// StartDate and EndDate are nullable here, so a statement request row can come back
        /// without a date range. IppFundingAccountFK is read only by this mapper, so queries shared
        /// with other statement mappers must still select it.
        /// </summary>
        public static List<WsElvedorAccountStmt> WsElvedorAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountStmt> models = new List<WsElvedorAccountStmt>();
                while (rdr.Read()) 
                {
                    WsElvedorAccountStmt model = new WsElvedorAccountStmt
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorApiFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorApiFK"], 0)
                        , BatchId = MyCode.Utils.GetDBString(rdr["BatchId"], "")
                        , CustomerId = MyCode.Utils.GetDBString(rdr["CustomerId"], "")
                        , Username = MyCode.Utils.GetDBString(rdr["Username"], "")
                        , Password = MyCode.Utils.GetDBString(rdr["Password"], "")
                        , AccountNumber = MyCode.Utils.GetDBString(rdr["AccountNumber"], "")
                        , StartDate = MyCode.Utils.GetDBDateTimeNull(rdr["StartDate"])
                        , EndDate = MyCode.Utils.GetDBDateTimeNull(rdr["EndDate"])
                        , Hash = MyCode.Utils.GetDBString(rdr["Hash"], "")
                        , Responsecode = MyCode.Utils.GetDBString(rdr["Responsecode"], "")
                        , Responsedesc = MyCode.Utils.GetDBString(rdr["Responsedesc"], "")
                        , SenderFK = MyCode.Utils.GetDBInt32(rdr["SenderFK"], 0)
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , DateConfirmed = MyCode.Utils.GetDBDateTimeNull(rdr["DateConfirmed"])
                        , CustomerMandateFK = MyCode.Utils.GetDBInt32Null(rdr["CustomerMandateFK"])
                        , IppFundingAccountFK = MyCode.Utils.GetDBInt32Null(rdr["IppFundingAccountFK"])
                    };
                    models.Add(model);
                } 
                return models;
            }
        }
        
        
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTrans(string sql)
        {
            return WsElvedorAccountStmtTrans(await MyCode.Utils.V(sql));
        }
        public static List<WsElvedorAccountStmtTrans> WsElvedorAccountStmtTrans_X(string sql)
        {
            return WsElvedorAccountStmtTrans(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// TransDate and ValueDate use the non-nullable date helper, while Debit, Credit, DrBalance
        /// and CrBalance are nullable decimals. A row can carry a debit, a credit, or neither.
        /// </summary>
        public static List<WsElvedorAccountStmtTrans> WsElvedorAccountStmtTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; List<WsElvedorAccountStmtTrans> models = new List<WsElvedorAccountStmtTrans>();
                while (rdr.Read())
                {
                    // The email and phone columns are kept as the raw strings the column names
                    // mark as CSV. They are never split here, so each consumer must parse them.
                    WsElvedorAccountStmtTrans model = new WsElvedorAccountStmtTrans
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsElvedorAccountStmtFK = MyCode.Utils.GetDBInt32(rdr["WsElvedorAccountStmtFK"], 0)
                        , TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"])
                        , ValueDate = MyCode.Utils.GetDBDateTime(rdr["ValueDate"])
                        , Debit = MyCode.Utils.GetDBDecimalNull(rdr["Debit"])
                        , Credit = MyCode.Utils.GetDBDecimalNull(rdr["Credit"])
                        , Remarks = MyCode.Utils.GetDBString(rdr["Remarks"], "")
                        , Reference = MyCode.Utils.GetDBString(rdr["Reference"], "")
                        , CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"])
                        , CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        , UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        , UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        , IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false)
                        , SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        , SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                        , TransPartyBankSortcode = MyCode.Utils.GetDBString(rdr["TransPartyBankSortcode"], "")
                        , TransPartyBankAccountNumber = MyCode.Utils.GetDBString(rdr["TransPartyBankAccountNumber"], "")
                        , TransPartyEmailCsv = MyCode.Utils.GetDBString(rdr["TransPartyEmailCsv"], "")
                        , TransPartyPhoneCsv = MyCode.Utils.GetDBString(rdr["TransPartyPhoneCsv"], "")
                        , BankUniqueID = MyCode.Utils.GetDBString(rdr["BankUniqueID"], "")
                        , TransPartyBankAccountFK = MyCode.Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"])
                        , DrBalance = MyCode.Utils.GetDBDecimalNull(rdr["DrBalance"])
                        , CrBalance = MyCode.Utils.GetDBDecimalNull(rdr["CrBalance"])
                    };
                    models.Add(model);
                }
                return models;
            }
        }
        
        /// <summary>
        /// This follows the same pattern as the other pairs: it awaits the async reader helper and
        /// hands the reader to the overload of the same name, which owns and disposes it.
        /// </summary>
        public static async Task<List<WsElvedorGetAccountInElvedor>> WsElvedorGetAccountInElvedor(string sql)
        {
            return WsElvedorGetAccountInElvedor(await MyCode.Utils.V(sql));
        }
        /// <summary>
        /// This is the direct-call counterpart, with the same reader hand-off and no exception
        /// handling.
        /// </summary>
        public static List<WsElvedorGetAccountInElvedor> WsElvedorGetAccountInElvedor_X(string sql)
        {
            return WsElvedorGetAccountInElvedor(MyCode.Utils.W(sql));
        }
    }
} 
