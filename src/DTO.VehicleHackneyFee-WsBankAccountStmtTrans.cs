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
        /// Turns every row of the reader into a VehicleHackneyFee, in reader order. This overload
        /// takes ownership of the reader: the using block disposes it whether the loop finishes or
        /// throws, so callers must not read from it afterwards.
        /// </summary>
        public static List<VehicleHackneyFee> VehicleHackneyFee(SqlDataReader rdr)
        {
            // A using on a null reference is legal in C# and simply skips disposal, which is why
            // the null test can sit inside the block.
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                // Callers can tell "no query result" from "no matching rows".
                if (rdr == null) return null;

                List<VehicleHackneyFee> lst = new List<VehicleHackneyFee>();
                while (rdr.Read())
                {

                    VehicleHackneyFee obj = new VehicleHackneyFee();
                    // Non-nullable key and count columns fall back to 0. A row whose key reads as
                    // 0 cannot be told apart from a missing value.
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.VehicleClassFK = Utils.GetDBInt32(rdr[A.OTWB.B(40206)], 0);
                    obj.HackneyFee = Utils.GetDBDecimal(rdr[A.OTWB.B(112689)], 0);
                    // Optional foreign keys stay nullable instead of defaulting to 0, so "not set"
                    // survives the mapping.
                    obj.CurrencyFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)]);
                    obj.FeeFrequencyFK = Utils.GetDBInt32(rdr[A.OTWB.B(39528)], 0);
                    // StartDate and ExpiryDate use the non-nullable date reader, so both columns
                    // are expected to hold a value on every row.
                    obj.StartDate = Utils.GetDBDateTime(rdr[A.OTWB.B(663)]);
                    obj.ExpiryDate = Utils.GetDBDateTime(rdr[A.OTWB.B(42213)]);
                    obj.PostingChartFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    // IsDeleted falls back to false. Rows are not filtered here, so deleted rows
                    // are only left out if the query itself excludes them.
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    // SysRowVersion is read as a 64-bit integer with 0 as the fallback.
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    // The reader-based overloads pass "" as the string fallback. The sql-based
                    // async overloads pass no fallback, so the two paths can give different values
                    // for the same column.
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");

                    lst.Add(obj);
                }

                return lst;
            }

        }

        /// <summary>
        /// Async entry point: runs the query through Utils.AA and maps the result. Only obtaining
        /// the reader is awaited; the row loop below calls the synchronous Read.
        /// </summary>
        public static async Task<List<VehicleImage>> VehicleImage(string sql)
        {
            // The reader is declared in the using statement, so this method owns it and closes it
            // when it returns.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // If no reader comes back, null is returned rather than an empty list.
                if (rdr == null) return null;

                List<VehicleImage> lst = new List<VehicleImage>();
                while (rdr.Read())
                {

                    VehicleImage obj = new VehicleImage();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.CapturedBy = Utils.GetDBInt32(rdr[A.OTWB.B(112710)], 0);
                    obj.DateCaptured = Utils.GetDBDateTime(rdr[A.OTWB.B(112731)]);
                    obj.ProcessedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(90534)]);
                    obj.DateProcessed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(90557)]);
                    // These string reads pass no fallback value, unlike the reader-based overload
                    // below, which passes "". Keep the two overloads in step when a column is
                    // added or changed.
                    obj.Filename = Utils.GetDBString(rdr[A.OTWB.B(32344)]);
                    obj.FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361)]);
                    obj.MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378)]);
                    obj.Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);
                    obj.GoogleStreetName = Utils.GetDBString(rdr[A.OTWB.B(34430)]);
                    // Lat and Lng are read with the nullable decimal helper and are also given 0
                    // as a fallback argument.
                    obj.Lat = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31016)], 0);
                    obj.Lng = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31023)], 0);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous form: runs the sql through Utils.W and hands the reader to the overload
        /// below, which disposes it.
        /// </summary>
        public static List<VehicleImage> VehicleImage_X(string sql)
        {
            return VehicleImage(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for VehicleImage. It disposes the reader it is given, and its
        /// columns must match the async sql-based version above.
        /// </summary>
        public static List<VehicleImage> VehicleImage(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<VehicleImage> lst = new List<VehicleImage>();
                while (rdr.Read())
                {

                    VehicleImage obj = new VehicleImage();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.CapturedBy = Utils.GetDBInt32(rdr[A.OTWB.B(112710)], 0);
                    obj.DateCaptured = Utils.GetDBDateTime(rdr[A.OTWB.B(112731)]);
                    obj.ProcessedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(90534)]);
                    obj.DateProcessed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(90557)]);
                    // Text columns here fall back to "" explicitly.
                    obj.Filename = Utils.GetDBString(rdr[A.OTWB.B(32344)], "");
                    obj.FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361)]);
                    obj.MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378)], "");
                    obj.Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "");
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");
                    obj.GoogleStreetName = Utils.GetDBString(rdr[A.OTWB.B(34430)], "");
                    obj.Lat = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31016)], 0);
                    obj.Lng = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31023)], 0);

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of statement header rows. The pattern matches VehicleImage: await the
        /// reader, map each row synchronously, and return null only when no reader is produced.
        /// </summary>
        public static async Task<List<WsUbaAccountStmt>> WsUbaAccountStmt(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsUbaAccountStmt> lst = new List<WsUbaAccountStmt>();
                while (rdr.Read())
                {

                    WsUbaAccountStmt obj = new WsUbaAccountStmt();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsUbaApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112756)], 0);
                    obj.CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0);
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)]);
                    // StartDate, EndDate and RequestDate are non-nullable here. In
                    // WsBankAccountStmt, StartDate and EndDate are nullable, so the two statement
                    // types do not share date rules.
                    obj.StartDate = Utils.GetDBDateTime(rdr[A.OTWB.B(663)]);
                    obj.EndDate = Utils.GetDBDateTime(rdr[A.OTWB.B(32576)]);
                    obj.ProcessingCode = Utils.GetDBString(rdr[A.OTWB.B(112777)]);
                    obj.CurrencyCode = Utils.GetDBString(rdr[A.OTWB.B(94131)]);
                    obj.CountryCode = Utils.GetDBString(rdr[A.OTWB.B(112806)]);
                    obj.NumTrans = Utils.GetDBInt32Null(rdr[A.OTWB.B(112829)]);
                    obj.RequestDate = Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]);
                    obj.ResponseCode = Utils.GetDBString(rdr[A.OTWB.B(71774)]);
                    obj.DateConfirmed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]);
                    obj.CustomerMandateFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]);
                    obj.IppFundingAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)]);
                    // Debit and credit balances are kept as separate nullable fields rather than
                    // one signed amount.
                    obj.DrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94067)], 0);
                    obj.CrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94156)], 0);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous wrapper: Utils.W supplies the reader, and the overload below owns and
        /// disposes it.
        /// </summary>
        public static List<WsUbaAccountStmt> WsUbaAccountStmt_X(string sql)
        {
            return WsUbaAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for WsUbaAccountStmt. String columns fall back to "" here, but not
        /// in the async version above.
        /// </summary>
        public static List<WsUbaAccountStmt> WsUbaAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsUbaAccountStmt> lst = new List<WsUbaAccountStmt>();
                while (rdr.Read())
                {

                    WsUbaAccountStmt obj = new WsUbaAccountStmt();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsUbaApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112756)], 0);
                    obj.CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.OTWB.B(29685)], 0);
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], "");
                    obj.StartDate = Utils.GetDBDateTime(rdr[A.OTWB.B(663)]);
                    obj.EndDate = Utils.GetDBDateTime(rdr[A.OTWB.B(32576)]);
                    obj.ProcessingCode = Utils.GetDBString(rdr[A.OTWB.B(112777)], "");
                    obj.CurrencyCode = Utils.GetDBString(rdr[A.OTWB.B(94131)], "");
                    obj.CountryCode = Utils.GetDBString(rdr[A.OTWB.B(112806)], "");
                    obj.NumTrans = Utils.GetDBInt32Null(rdr[A.OTWB.B(112829)]);
                    obj.RequestDate = Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]);
                    obj.ResponseCode = Utils.GetDBString(rdr[A.OTWB.B(71774)], "");
                    obj.DateConfirmed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]);
                    obj.CustomerMandateFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]);
                    obj.IppFundingAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)]);
                    obj.DrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94067)], 0);
                    obj.CrAvailableBalance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(94156)], 0);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of statement transaction rows. Each row links to its statement through
        /// WsUbaAccountStmtFK.
        /// </summary>
        public static async Task<List<WsUbaAccountStmtTrans>> WsUbaAccountStmtTrans(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsUbaAccountStmtTrans> lst = new List<WsUbaAccountStmtTrans>();
                while (rdr.Read())
                {

                    WsUbaAccountStmtTrans obj = new WsUbaAccountStmtTrans();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    // This parent key uses the same column key as
                    // WsBankAccountStmtTrans.WsBankAccountStmtFK, so both transaction types expect
                    // the same parent column name.
                    obj.WsUbaAccountStmtFK = Utils.GetDBInt32(rdr[A.OTWB.B(112846)], 0);
                    obj.RefNumber = Utils.GetDBString(rdr[A.OTWB.B(95010)]);
                    obj.DatePosted = Utils.GetDBDateTime(rdr[A.OTWB.B(73297)]);
                    // TranDateTime and ValueDate are nullable here. In WsBankAccountStmtTrans,
                    // ValueDate is read as non-nullable.
                    obj.TranDateTime = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(112883)]);
                    obj.ValueDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]);
                    // DrAmount and CrAmount are separate nullable fields. A row normally carries a
                    // value on one side, and both fields are mapped as read.
                    obj.DrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], 0);
                    obj.CrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], 0);
                    obj.Narration = Utils.GetDBString(rdr[A.OTWB.B(36222)]);
                    obj.TransactionType = Utils.GetDBString(rdr[A.OTWB.B(95029)]);
                    obj.DrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], 0);
                    obj.CrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], 0);
                    // Id is a nullable column from the source row and is separate from the EntryID
                    // key.
                    obj.Id = Utils.GetDBInt32Null(rdr[A.OTWB.B(72488)]);
                    obj.PartTranType = Utils.GetDBString(rdr[A.OTWB.B(112908)]);
                    obj.TranSnum = Utils.GetDBInt32Null(rdr[A.OTWB.B(112933)]);
                    obj.TranSubType = Utils.GetDBString(rdr[A.OTWB.B(112950)]);
                    obj.TransPartyBankSortcode = Utils.GetDBString(rdr[A.OTWB.B(90023)]);
                    obj.TransPartyBankAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(90068)]);
                    obj.TransPartyEmailCsv = Utils.GetDBString(rdr[A.OTWB.B(90123)]);
                    obj.TransPartyPhoneCsv = Utils.GetDBString(rdr[A.OTWB.B(90160)]);
                    obj.BankUniqueID = Utils.GetDBString(rdr[A.OTWB.B(61551)]);
                    obj.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous wrapper that sends the Utils.W reader to the overload below, which owns and
        /// disposes it.
        /// </summary>
        public static List<WsUbaAccountStmtTrans> WsUbaAccountStmtTrans_X(string sql)
        {
            return WsUbaAccountStmtTrans(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for WsUbaAccountStmtTrans. Its column list must match the async
        /// version, and its string fallback is "".
        /// </summary>
        public static List<WsUbaAccountStmtTrans> WsUbaAccountStmtTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsUbaAccountStmtTrans> lst = new List<WsUbaAccountStmtTrans>();
                while (rdr.Read())
                {

                    WsUbaAccountStmtTrans obj = new WsUbaAccountStmtTrans();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsUbaAccountStmtFK = Utils.GetDBInt32(rdr[A.OTWB.B(112846)], 0);
                    obj.RefNumber = Utils.GetDBString(rdr[A.OTWB.B(95010)], "");
                    obj.DatePosted = Utils.GetDBDateTime(rdr[A.OTWB.B(73297)]);
                    obj.TranDateTime = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(112883)]);
                    obj.ValueDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(36182)]);
                    obj.DrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], 0);
                    obj.CrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], 0);
                    obj.Narration = Utils.GetDBString(rdr[A.OTWB.B(36222)], "");
                    obj.TransactionType = Utils.GetDBString(rdr[A.OTWB.B(95029)], "");
                    obj.DrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], 0);
                    obj.CrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], 0);
                    obj.Id = Utils.GetDBInt32Null(rdr[A.OTWB.B(72488)]);
                    obj.PartTranType = Utils.GetDBString(rdr[A.OTWB.B(112908)], "");
                    obj.TranSnum = Utils.GetDBInt32Null(rdr[A.OTWB.B(112933)]);
                    obj.TranSubType = Utils.GetDBString(rdr[A.OTWB.B(112950)], "");
                    obj.TransPartyBankSortcode = Utils.GetDBString(rdr[A.OTWB.B(90023)], "");
                    obj.TransPartyBankAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(90068)], "");
                    obj.TransPartyEmailCsv = Utils.GetDBString(rdr[A.OTWB.B(90123)], "");
                    obj.TransPartyPhoneCsv = Utils.GetDBString(rdr[A.OTWB.B(90160)], "");
                    obj.BankUniqueID = Utils.GetDBString(rdr[A.OTWB.B(61551)], "");
                    obj.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of WsUbaApi configuration rows. Unlike the other record types, no SysRef
        /// column is read, so the query need not return one.
        /// </summary>
        public static async Task<List<WsUbaApi>> WsUbaApi(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsUbaApi> lst = new List<WsUbaApi>();
                while (rdr.Read())
                {

                    WsUbaApi obj = new WsUbaApi();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    // Endpoint, method and XML root names are copied as stored. No check is made
                    // here that they are present or well formed.
                    obj.FunctionName = Utils.GetDBString(rdr[A.OTWB.B(77460)]);
                    obj.HttpEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77510)]);
                    obj.HttpMethod = Utils.GetDBString(rdr[A.OTWB.B(77535)]);
                    obj.XmlRoot = Utils.GetDBString(rdr[A.OTWB.B(78963)]);
                    obj.XmlRootHdr = Utils.GetDBString(rdr[A.OTWB.B(78978)]);
                    obj.XmlRootIn = Utils.GetDBString(rdr[A.OTWB.B(78999)]);
                    obj.XmlRootOut = Utils.GetDBString(rdr[A.OTWB.B(79018)]);
                    obj.Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)]);
                    obj.HttpResponseEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77556)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous wrapper; the reader from Utils.W is disposed by the overload below.
        /// </summary>
        public static List<WsUbaApi> WsUbaApi_X(string sql)
        {
            return WsUbaApi(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for WsUbaApi. Like the async version, it reads no SysRef column.
        /// </summary>
        public static List<WsUbaApi> WsUbaApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsUbaApi> lst = new List<WsUbaApi>();
                while (rdr.Read())
                {

                    WsUbaApi obj = new WsUbaApi();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.FunctionName = Utils.GetDBString(rdr[A.OTWB.B(77460)], "");
                    obj.HttpEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77510)], "");
                    obj.HttpMethod = Utils.GetDBString(rdr[A.OTWB.B(77535)], "");
                    obj.XmlRoot = Utils.GetDBString(rdr[A.OTWB.B(78963)], "");
                    obj.XmlRootHdr = Utils.GetDBString(rdr[A.OTWB.B(78978)], "");
                    obj.XmlRootIn = Utils.GetDBString(rdr[A.OTWB.B(78999)], "");
                    obj.XmlRootOut = Utils.GetDBString(rdr[A.OTWB.B(79018)], "");
                    obj.Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], "");
                    obj.HttpResponseEndPoint = Utils.GetDBString(rdr[A.OTWB.B(77556)], "");
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of balance rows. Ledger and available balances each have their own debit
        /// and credit fields.
        /// </summary>
        public static async Task<List<WsBankAccountBalance>> WsBankAccountBalance(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsBankAccountBalance> lst = new List<WsBankAccountBalance>();
                while (rdr.Read())
                {

                    WsBankAccountBalance obj = new WsBankAccountBalance();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsBankApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112973)], 0);
                    // Credential and hash columns are copied into the record as stored.
                    obj.BatchId = Utils.GetDBString(rdr[A.OTWB.B(80546)]);
                    obj.CustomerId = Utils.GetDBString(rdr[A.OTWB.B(70907)]);
                    obj.Username = Utils.GetDBString(rdr[A.OTWB.B(80292)]);
                    obj.Password = Utils.GetDBString(rdr[A.OTWB.B(31971)]);
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)]);
                    obj.Hash = Utils.GetDBString(rdr[A.OTWB.B(13858)]);
                    obj.Responsecode = Utils.GetDBString(rdr[A.OTWB.B(82697)]);
                    obj.Responsedesc = Utils.GetDBString(rdr[A.OTWB.B(82722)]);
                    // SenderFK is non-nullable and falls back to 0, unlike the nullable foreign
                    // keys.
                    obj.SenderFK = Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0);
                    obj.DrLedgerBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89713)], 0);
                    obj.CrLedgerBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89736)], 0);
                    obj.DrAvailBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89781)], 0);
                    obj.CrAvailBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89802)], 0);
                    obj.Ccy = Utils.GetDBString(rdr[A.OTWB.B(89759)]);
                    // BalDate is non-nullable, so every balance row is expected to carry a date.
                    obj.BalDate = Utils.GetDBDateTime(rdr[A.OTWB.B(89766)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous wrapper; the reader from Utils.W is disposed by the overload below.
        /// </summary>
        public static List<WsBankAccountBalance> WsBankAccountBalance_X(string sql)
        {
            return WsBankAccountBalance(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for WsBankAccountBalance. It uses "" string fallbacks and owns the
        /// reader.
        /// </summary>
        public static List<WsBankAccountBalance> WsBankAccountBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsBankAccountBalance> lst = new List<WsBankAccountBalance>();
                while (rdr.Read())
                {

                    WsBankAccountBalance obj = new WsBankAccountBalance();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsBankApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112973)], 0);
                    obj.BatchId = Utils.GetDBString(rdr[A.OTWB.B(80546)], "");
                    obj.CustomerId = Utils.GetDBString(rdr[A.OTWB.B(70907)], "");
                    obj.Username = Utils.GetDBString(rdr[A.OTWB.B(80292)], "");
                    obj.Password = Utils.GetDBString(rdr[A.OTWB.B(31971)], "");
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], "");
                    obj.Hash = Utils.GetDBString(rdr[A.OTWB.B(13858)], "");
                    obj.Responsecode = Utils.GetDBString(rdr[A.OTWB.B(82697)], "");
                    obj.Responsedesc = Utils.GetDBString(rdr[A.OTWB.B(82722)], "");
                    obj.SenderFK = Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0);
                    obj.DrLedgerBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89713)], 0);
                    obj.CrLedgerBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89736)], 0);
                    obj.DrAvailBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89781)], 0);
                    obj.CrAvailBal = Utils.GetDBDecimalNull(rdr[A.OTWB.B(89802)], 0);
                    obj.Ccy = Utils.GetDBString(rdr[A.OTWB.B(89759)], "");
                    obj.BalDate = Utils.GetDBDateTime(rdr[A.OTWB.B(89766)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of WsBankAccountStmt rows. StartDate and EndDate are nullable here, while
        /// RequestDate is not.
        /// </summary>
        public static async Task<List<WsBankAccountStmt>> WsBankAccountStmt(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsBankAccountStmt> lst = new List<WsBankAccountStmt>();
                while (rdr.Read())
                {

                    WsBankAccountStmt obj = new WsBankAccountStmt();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsBankApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112973)], 0);
                    obj.BatchId = Utils.GetDBString(rdr[A.OTWB.B(80546)]);
                    obj.CustomerId = Utils.GetDBString(rdr[A.OTWB.B(70907)]);
                    obj.Username = Utils.GetDBString(rdr[A.OTWB.B(80292)]);
                    obj.Password = Utils.GetDBString(rdr[A.OTWB.B(31971)]);
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)]);
                    // The same column keys are read as nullable here and as non-nullable in
                    // WsUbaAccountStmt. A null stored in this column maps cleanly only for this
                    // type.
                    obj.StartDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(663)]);
                    obj.EndDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32576)]);
                    obj.Hash = Utils.GetDBString(rdr[A.OTWB.B(13858)]);
                    obj.RequestDate = Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]);
                    obj.Responsecode = Utils.GetDBString(rdr[A.OTWB.B(82697)]);
                    obj.Responsedesc = Utils.GetDBString(rdr[A.OTWB.B(82722)]);
                    obj.SenderFK = Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0);
                    obj.DateConfirmed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]);
                    obj.CustomerMandateFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]);
                    obj.IppFundingAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        /// <summary>
        /// Synchronous wrapper; the reader from Utils.W is disposed by the overload below.
        /// </summary>
        public static List<WsBankAccountStmt> WsBankAccountStmt_X(string sql)
        {
            return WsBankAccountStmt(Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapping for WsBankAccountStmt. Keep its columns in step with the async
        /// version above.
        /// </summary>
        public static List<WsBankAccountStmt> WsBankAccountStmt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<WsBankAccountStmt> lst = new List<WsBankAccountStmt>();
                while (rdr.Read())
                {

                    WsBankAccountStmt obj = new WsBankAccountStmt();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsBankApiFK = Utils.GetDBInt32(rdr[A.OTWB.B(112973)], 0);
                    obj.BatchId = Utils.GetDBString(rdr[A.OTWB.B(80546)], "");
                    obj.CustomerId = Utils.GetDBString(rdr[A.OTWB.B(70907)], "");
                    obj.Username = Utils.GetDBString(rdr[A.OTWB.B(80292)], "");
                    obj.Password = Utils.GetDBString(rdr[A.OTWB.B(31971)], "");
                    obj.AccountNumber = Utils.GetDBString(rdr[A.OTWB.B(70204)], "");
                    obj.StartDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(663)]);
                    obj.EndDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32576)]);
                    obj.Hash = Utils.GetDBString(rdr[A.OTWB.B(13858)], "");
                    obj.RequestDate = Utils.GetDBDateTime(rdr[A.OTWB.B(82951)]);
                    obj.Responsecode = Utils.GetDBString(rdr[A.OTWB.B(82697)], "");
                    obj.Responsedesc = Utils.GetDBString(rdr[A.OTWB.B(82722)], "");
                    obj.SenderFK = Utils.GetDBInt32(rdr[A.OTWB.B(31795)], 0);
                    obj.DateConfirmed = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32105)]);
                    obj.CustomerMandateFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36085)]);
                    obj.IppFundingAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(36961)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], "");

                    lst.Add(obj);
                }

                return lst;
            }

        }
        

        /// <summary>
        /// Async mapping of WsBankAccountStmtTrans rows. ValueDate is read as non-nullable here,
        /// unlike in WsUbaAccountStmtTrans.
        /// </summary>
        #if REPEAT // built in DTO.SparePartCategoryAttachmentType-WsBankAccountStmtTrans.cs
        public static async Task<List<WsBankAccountStmtTrans>> WsBankAccountStmtTrans(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;

                List<WsBankAccountStmtTrans> lst = new List<WsBankAccountStmtTrans>();
                while (rdr.Read())
                {

                    WsBankAccountStmtTrans obj = new WsBankAccountStmtTrans();
                    obj.EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0);
                    obj.WsBankAccountStmtFK = Utils.GetDBInt32(rdr[A.OTWB.B(112846)], 0);
                    obj.RefNumber = Utils.GetDBString(rdr[A.OTWB.B(95010)]);
                    obj.DatePosted = Utils.GetDBDateTime(rdr[A.OTWB.B(73297)]);
                    obj.TranDateTime = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(112883)]);
                    // A non-nullable date read: this type expects ValueDate to be filled on every
                    // row.
                    obj.ValueDate = Utils.GetDBDateTime(rdr[A.OTWB.B(36182)]);
                    obj.DrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95060)], 0);
                    obj.CrAmount = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95077)], 0);
                    obj.Narration = Utils.GetDBString(rdr[A.OTWB.B(36222)]);
                    obj.TransactionType = Utils.GetDBString(rdr[A.OTWB.B(95029)]);
                    obj.DrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95094)], 0);
                    obj.CrBalanceAfterTransaction = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95145)], 0);
                    obj.Id = Utils.GetDBInt32Null(rdr[A.OTWB.B(72488)]);
                    obj.PartTranType = Utils.GetDBString(rdr[A.OTWB.B(112908)]);
                    obj.TranSnum = Utils.GetDBInt32Null(rdr[A.OTWB.B(112933)]);
                    obj.TranSubType = Utils.GetDBString(rdr[A.OTWB.B(112950)]);
                    obj.TransPartyBankSortcode = Utils.GetDBString(rdr[A.OTWB.B(90023)]);
                    obj.TransPartyBankAccountNumber = Utils.GetDBString(rdr[A.OTWB.B(90068)]);
                    obj.TransPartyEmailCsv = Utils.GetDBString(rdr[A.OTWB.B(90123)]);
                    obj.TransPartyPhoneCsv = Utils.GetDBString(rdr[A.OTWB.B(90160)]);
                    obj.BankUniqueID = Utils.GetDBString(rdr[A.OTWB.B(61551)]);
                    obj.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(61576)]);
                    obj.CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);
                    obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);
                    obj.UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);
                    obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);
                    obj.IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false);
                    obj.SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0);
                    obj.SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]);

                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endif
        /// <summary>
        /// Synchronous form: the reader from Utils.W is passed to the reader-based
        /// WsBankAccountStmtTrans overload, which is expected to own and dispose it in the same way
        /// as the other types.
        /// </summary>
        public static List<WsBankAccountStmtTrans> WsBankAccountStmtTrans_X(string sql)
        {
            return WsBankAccountStmtTrans(Utils.W(sql));
        }
    }
}
