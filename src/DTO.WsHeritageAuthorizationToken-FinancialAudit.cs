#pragma warning disable 1591 // xml doc      
namespace ErpWeb.Services.Models {
    using System;
    using ErpWeb.Services.MyCode;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    public static partial class DTO {
        /// <summary>
        /// Maps every row of the reader into a token record and disposes the reader when done, even
        /// if a column read throws. The caller gives up the reader: it is closed on return and
        /// cannot be read again. A null reader gives null, and a reader with no rows gives an empty
        /// list, so callers must handle both cases. Only the first result set is read, and the
        /// whole set is held in memory before returning.
        /// </summary>
        public static List<WsHeritageAuthorizationToken> WsHeritageAuthorizationToken(SqlDataReader rdr) {
            // A using block accepts a null reference and skips Dispose in that case, so the null
            // check can sit inside it without a NullReferenceException.
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsHeritageAuthorizationToken>();
                // Each rdr["name"] lookup needs that column in the result set, or the indexer
                // throws IndexOutOfRangeException. The query must select every column named below,
                // even ones the caller ignores. Columns that may be NULL fall back to the given
                // default (0, "" or false); the ...Null helpers keep the property nullable.
                while (rdr.Read()) {
                    var a = new WsHeritageAuthorizationToken {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsheritageApiFK = Utils.GetDBInt32(rdr["WsheritageApiFK"], 0),
                        CustomerID = Utils.GetDBString(rdr["CustomerID"], ""),
                        UserName = Utils.GetDBString(rdr["UserName"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        Token = Utils.GetDBString(rdr["Token"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    }; s.Add(a);
                }
                // A reader with no rows reaches this point and returns an empty list, not null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// The reader is awaited, but the row mapping after it runs synchronously on the
        /// continuation. Passing a bare null literal to these overloads is ambiguous between String
        /// and SqlDataReader and does not compile, so cast it.
        /// </summary>
        public static async Task<List<ChatNotes>> ChatNotes(String sql) { return ChatNotes(await Utils.V(sql)); }
        /// <summary>
        /// Synchronous counterpart of the async overload above. Its result follows the same null
        /// and empty rules as the reader overload.
        /// </summary>
        public static List<ChatNotes> ChatNotes_X(String sql) { return ChatNotes(Utils.W(sql)); }
        /// <summary>
        /// Same contract as the token mapper: the reader is disposed here, null gives null, and no
        /// rows gives an empty list. DateNoted has no nullable helper and no default, so the query
        /// must supply it.
        /// </summary>
        public static List<ChatNotes> ChatNotes(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<ChatNotes>();
                while (rdr.Read()) {
                    var a = new ChatNotes {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ChatFK = Utils.GetDBInt32(rdr["ChatFK"], 0),
                        DateNoted = Utils.GetDBDateTime(rdr["DateNoted"]),
                        NotedBy = Utils.GetDBInt32(rdr["NotedBy"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    }; s.Add(a);
                }
                // An empty list means no matching rows.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        public static async Task<List<WsAccessAccountBalance>> WsAccessAccountBalance(String sql) { return WsAccessAccountBalance(await Utils.V(sql)); }
        public static List<WsAccessAccountBalance> WsAccessAccountBalance_X(String sql) { return WsAccessAccountBalance(Utils.W(sql)); }
        /// <summary>
        /// Balance rows read the debit and credit available balances and book balances through the
        /// nullable decimal helper. ResponseDate may be null, but RequestDate is read as a plain
        /// DateTime.
        /// </summary>
        public static List<WsAccessAccountBalance> WsAccessAccountBalance(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsAccessAccountBalance>();
                while (rdr.Read()) {
                    var a = new WsAccessAccountBalance {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsAccessAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsAccessAuthorizationTokenFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        RequestDate = Utils.GetDBDateTime(rdr["RequestDate"]),
                        ResponseDate = Utils.GetDBDateTimeNull(rdr["ResponseDate"]),
                        Ccy = Utils.GetDBString(rdr["Ccy"], ""),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        BankSortcode = Utils.GetDBString(rdr["BankSortcode"], ""),
                        DrAvailBal = Utils.GetDBDecimalNull(rdr["DrAvailBal"], 0.0M),
                        CrAvailBal = Utils.GetDBDecimalNull(rdr["CrAvailBal"], 0.0M),
                        TraceID = Utils.GetDBInt32Null(rdr["TraceID"]),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
                        SessionId = Utils.GetDBInt32Null(rdr["SessionId"]),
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
                        DrBookBal = Utils.GetDBDecimalNull(rdr["DrBookBal"], 0.0M),
                        CrBookBal = Utils.GetDBDecimalNull(rdr["CrBookBal"], 0.0M),
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        public static async Task<List<WsAccessAccountStmt>> WsAccessAccountStmt(String sql) { return WsAccessAccountStmt(await Utils.V(sql)); }
        public static List<WsAccessAccountStmt> WsAccessAccountStmt_X(String sql) { return WsAccessAccountStmt(Utils.W(sql)); }
        /// <summary>
        /// StartDate, EndDate and RequestDate are read as plain DateTime values, so the query must
        /// return them for every row.
        /// </summary>
        public static List<WsAccessAccountStmt> WsAccessAccountStmt(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsAccessAccountStmt>();
                while (rdr.Read()) {
                    var a = new WsAccessAccountStmt {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsAccessAuthorizationTokenFK = Utils.GetDBInt32(rdr["WsAccessAuthorizationTokenFK"], 0),
                        BatchId = Utils.GetDBString(rdr["BatchId"], ""),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        AccountNumber = Utils.GetDBString(rdr["AccountNumber"], ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTime(rdr["EndDate"]),
                        TraceID = Utils.GetDBInt32Null(rdr["TraceID"]),
                        Hash = Utils.GetDBString(rdr["Hash"], ""),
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
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<WsAccessAccountStmtTrans>> WsAccessAccountStmtTrans(String sql) { return WsAccessAccountStmtTrans(await Utils.V(sql)); }
        #endif
        public static List<WsAccessAccountStmtTrans> WsAccessAccountStmtTrans_X(String sql) { return WsAccessAccountStmtTrans(Utils.W(sql)); }
        /// <summary>
        /// TranAmount is read through the non-nullable decimal helper with a default of 0, while
        /// the balance columns stay nullable. PostedDate and ValueDate are read as plain DateTime
        /// values.
        /// </summary>
        public static List<WsAccessAccountStmtTrans> WsAccessAccountStmtTrans(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsAccessAccountStmtTrans>();
                while (rdr.Read()) {
                    var a = new WsAccessAccountStmtTrans {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsAccessAccountStmtFK = Utils.GetDBInt32(rdr["WsAccessAccountStmtFK"], 0),
                        TrnRefNo = Utils.GetDBString(rdr["TrnRefNo"], ""),
                        TranAmount = Utils.GetDBDecimal(rdr["TranAmount"], 0.0M),
                        DrCrInd = Utils.GetDBString(rdr["DrCrInd"], ""),
                        TranNarration = Utils.GetDBString(rdr["TranNarration"], ""),
                        PostedDate = Utils.GetDBDateTime(rdr["PostedDate"]),
                        ValueDate = Utils.GetDBDateTime(rdr["ValueDate"]),
                        DrAvailableBalance = Utils.GetDBDecimalNull(rdr["DrAvailableBalance"], 0.0M),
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
                        DrAcctOpeningBalance = Utils.GetDBDecimalNull(rdr["DrAcctOpeningBalance"], 0.0M),
                        CrAcctOpeningBalance = Utils.GetDBDecimalNull(rdr["CrAcctOpeningBalance"], 0.0M),
                        CrAvailableBalance = Utils.GetDBDecimalNull(rdr["CrAvailableBalance"], 0.0M),
                        DrClosingBalance = Utils.GetDBDecimalNull(rdr["DrClosingBalance"], 0.0M),
                        CrClosingBalance = Utils.GetDBDecimalNull(rdr["CrClosingBalance"], 0.0M),
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<WsAccessApi>> WsAccessApi(String sql) { return WsAccessApi(await Utils.V(sql)); }
        #endif
        public static List<WsAccessApi> WsAccessApi_X(String sql) { return WsAccessApi(Utils.W(sql)); }
        /// <summary>
        /// These rows carry no SysRef column, so the query does not need to select one.
        /// </summary>
        public static List<WsAccessApi> WsAccessApi(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsAccessApi>();
                while (rdr.Read()) {
                    var a = new WsAccessApi {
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
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(String sql) { return WsAccessAuthorizationToken(await Utils.V(sql)); }
        #endif
        public static List<WsAccessAuthorizationToken> WsAccessAuthorizationToken_X(String sql) { return WsAccessAuthorizationToken(Utils.W(sql)); }
        /// <summary>
        /// Same column rules as the other token mapper, with WsAccessApiFK and AppId read in place
        /// of its key and Token columns.
        /// </summary>
        public static List<WsAccessAuthorizationToken> WsAccessAuthorizationToken(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<WsAccessAuthorizationToken>();
                while (rdr.Read()) {
                    var a = new WsAccessAuthorizationToken {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsAccessApiFK = Utils.GetDBInt32(rdr["WsAccessApiFK"], 0),
                        CustomerID = Utils.GetDBString(rdr["CustomerID"], ""),
                        UserName = Utils.GetDBString(rdr["UserName"], ""),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        AppId = Utils.GetDBString(rdr["AppId"], ""),
                        ResponseCode = Utils.GetDBString(rdr["ResponseCode"], ""),
                        ErrorMessage = Utils.GetDBString(rdr["ErrorMessage"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<AdvertCategory>> AdvertCategory(String sql) { return AdvertCategory(await Utils.V(sql)); }
        #endif
        public static List<AdvertCategory> AdvertCategory_X(String sql) { return AdvertCategory(Utils.W(sql)); }
        /// <summary>
        /// Reads only the name, the audit columns and SysRowVersion. The query needs no SysRef
        /// column here.
        /// </summary>
        public static List<AdvertCategory> AdvertCategory(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<AdvertCategory>();
                while (rdr.Read()) {
                    var a = new AdvertCategory {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AdvertCategoryName = Utils.GetDBString(rdr["AdvertCategoryName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader, then maps it with the reader overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<AdvertMedium>> AdvertMedium(String sql) { return AdvertMedium(await Utils.V(sql)); }
        #endif
        public static List<AdvertMedium> AdvertMedium_X(String sql) { return AdvertMedium(Utils.W(sql)); }
        /// <summary>
        /// Reads only the name, the audit columns and SysRowVersion. The query needs no SysRef
        /// column here.
        /// </summary>
        public static List<AdvertMedium> AdvertMedium(SqlDataReader rdr) {
            using (rdr) {  // ensure dispose
                if (rdr == null) return null;
                var s = new List<AdvertMedium>();
                while (rdr.Read()) {
                    var a = new AdvertMedium {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AdvertMediumName = Utils.GetDBString(rdr["AdvertMediumName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    }; s.Add(a);
                }
                // Empty when the query matched nothing; null only when the reader itself was null.
                return s;
            }//using-dispose 
        }

        /// <summary>
        /// Awaits the reader and passes it to the FinancialAudit overload that takes a
        /// SqlDataReader.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<FinancialAudit>> FinancialAudit(String sql) { return FinancialAudit(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// Synchronous counterpart that passes the result of Utils.W to the same reader overload.
        /// </summary>
        public static List<FinancialAudit> FinancialAudit_X(String sql) { return FinancialAudit(Utils.W(sql)); }
    }//end-class
}//end-namespace
