using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web;
using System;
using System.Threading.Tasks;
using System.Net.Mail;
using System.Security.Principal;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Meta Datalar

        #region WsElvedorAccountStmtTrans


        /// <summary>
        /// Each region pairs a private mapper, which turns the open reader into a list, with a
        /// public ...List method, which runs the SQL and passes the reader on. The mapper reads the
        /// reader to its end.
        /// </summary>
        #if REPEAT // built in DTO.CustomerPaymentGatewayCredentials-WsElvedorGetAccountInElvedor.cs
        public static List<WsElvedorAccountStmtTrans> WsElvedorAccountStmtTrans(SqlDataReader dr)
        {
            // A new list is always created, so a query with no rows yields an empty list, never
            // null.
            var list = new List<WsElvedorAccountStmtTrans>();
            // There is no NextResult call, so only the current result set is mapped. If the
            // command text is a batch with several selects, the later sets are never read.
            while (dr.Read())
            {
                // A DBNull column becomes 0, "" or false, so callers cannot tell a null from a
                // stored zero, empty text or false. For example, AccountOwnerId NULL and
                // AccountOwnerId 0 both come out as 0.
                list.Add(new WsElvedorAccountStmtTrans()
                {
                    AccountId = dr["AccountId"] != DBNull.Value ? dr["AccountId"].GetDBInt64() : 0,
                    AccountNumber = dr["AccountNumber"] != DBNull.Value ? dr["AccountNumber"].ToString() : "",
                    AccountOwnerId = dr["AccountOwnerId"] != DBNull.Value ? dr["AccountOwnerId"].GetDBInt64() : 0,
                    AccountTransactionBranch = dr["AccountTransactionBranch"] != DBNull.Value ? dr["AccountTransactionBranch"].GetDBInt64() : 0,
                    AccountTransactionCity = dr["AccountTransactionCity"] != DBNull.Value ? dr["AccountTransactionCity"].GetDBInt64() : 0,
                    AccountTransactionExRate = dr["AccountTransactionExRate"] != DBNull.Value ? dr["AccountTransactionExRate"].GetDBInt64() : 0,
                    AccountTransactionResultExRateId = dr["AccountTransactionResultExRateId"] != DBNull.Value ? dr["AccountTransactionResultExRateId"].GetDBInt64() : 0,
                    AccountTransactionExplanation = dr["AccountTransactionExplanation"] != DBNull.Value ? dr["AccountTransactionExplanation"].ToString() : "",
                    AccountTransactionFinalDate = dr["AccountTransactionFinalDate"] != DBNull.Value ? dr["AccountTransactionFinalDate"].GetDBDateTime() : Convert.ToDateTime(null),
                    AccountTransactionFinalId = dr["AccountTransactionFinalId"] != DBNull.Value ? dr["AccountTransactionFinalId"].GetDBInt64() : 0,
                    AccountTransactionFinalTime = dr["AccountTransactionFinalTime"] != DBNull.Value ? dr["AccountTransactionFinalTime"].ToString() : "",
                    AccountTransactionId = dr["AccountTransactionId"] != DBNull.Value ? dr["AccountTransactionId"].GetDBInt64() : 0,
                    AccountTransactionInserDate = dr["AccountTransactionInserDate"] != DBNull.Value ? dr["AccountTransactionInserDate"].GetDBDateTime() : Convert.ToDateTime(null),
                    AccountTransactionInserId = dr["AccountTransactionInserId"] != DBNull.Value ? dr["AccountTransactionInserId"].GetDBInt64() : 0,
                    AccountTransactionInserTime = dr["AccountTransactionInserTime"] != DBNull.Value ? dr["AccountTransactionInserTime"].ToString() : "",
                    AccountTransactionIsExternal = dr["AccountTransactionIsExternal"] != DBNull.Value ? dr["AccountTransactionIsExternal"].GetDBBool() : false,
                    AccountTransactionTypeId = dr["AccountTransactionTypeId"] != DBNull.Value ? dr["AccountTransactionTypeId"].GetDBInt32() : 0,
                    AccountTransactionValueDate = dr["AccountTransactionValueDate"] != DBNull.Value ? dr["AccountTransactionValueDate"].GetDBDateTime() : Convert.ToDateTime(null),
                    AddressText = dr["AddressText"] != DBNull.Value ? dr["AddressText"].ToString() : "",
                    Balance = dr["Balance"] != DBNull.Value ? Convert.ToDouble(dr["Balance"]) : 0,
                    BalanceType = dr["BalanceType"] != DBNull.Value ? dr["BalanceType"].GetDBBool() : false,
                    Channel = dr["Channel"] != DBNull.Value ? dr["Channel"].ToString() : "",
                    CheckNumber = dr["CheckNumber"] != DBNull.Value ? dr["CheckNumber"].ToString() : "",
                    Description = dr["Description"] != DBNull.Value ? dr["Description"].ToString() : "",
                    ExplainText = dr["ExplainText"] != DBNull.Value ? dr["ExplainText"].ToString() : "",
                    IsEftOrHavale = dr["IsEftOrHavale"] != DBNull.Value ? dr["IsEftOrHavale"].GetDBBool() : false,
                    OppAccount = dr["OppAccount"] != DBNull.Value ? dr["OppAccount"].ToString() : "",
                    OppAccountBank = dr["OppAccountBank"] != DBNull.Value ? dr["OppAccountBank"].GetDBInt64() : 0,
                    OppAccountIban = dr["OppAccountIban"] != DBNull.Value ? dr["OppAccountIban"].ToString() : "",
                    OppAccountName = dr["OppAccountName"] != DBNull.Value ? dr["OppAccountName"].ToString() : "",
                    PayrollId = dr["PayrollId"] != DBNull.Value ? dr["PayrollId"].GetDBInt64() : 0,
                    PhoneNumberOthers = dr["PhoneNumberOthers"] != DBNull.Value ? dr["PhoneNumberOthers"].ToString() : "",
                    PhonenumberMobile = dr["PhonenumberMobile"] != DBNull.Value ? dr["PhonenumberMobile"].ToString() : "",
                    ProcessDescription = dr["ProcessDescription"] != DBNull.Value ? dr["ProcessDescription"].ToString() : "",
                    ReferenceNumber = dr["ReferenceNumber"] != DBNull.Value ? dr["ReferenceNumber"].ToString() : "",
                    TransactionMovDescription = dr["TransactionMovDescription"] != DBNull.Value ? dr["TransactionMovDescription"].ToString() : "",
                    TransactionResultExRateSourceCode = dr["TransactionResultExRateSourceCode"] != DBNull.Value ? dr["TransactionResultExRateSourceCode"].ToString() : "",
                    WsBranchId = dr["WsBranchId"] != DBNull.Value ? dr["WsBranchId"].GetDBInt64() : 0,
                    IsPayrolPayment = dr["IsPayrolPayment"] != DBNull.Value ? dr["IsPayrolPayment"].GetDBBool() : false,

                });
            }
            // Rows keep the order the query returned them in. Nothing is sorted, filtered or
            // de-duplicated here, so duplicate rows become separate, equal-looking objects. Any
            // ordering must be done in the SQL.
            return list;
        }
        #endif


        /// <summary>
        /// Returns every row of the first result set as WsElvedorAccountStmtTrans. The column names in
        /// the query must match those read in the mapper exactly, apart from letter case.
        /// </summary>
        public static async Task<List<WsElvedorAccountStmtTrans>> WsElvedorAccountStmtTransList(string sqlCmdText)
        {
            // The text is handed on unchanged and nothing here adds parameters. It must already be
            // complete SQL whose select list carries every column the mapper reads.
            var dr = await Utils.V(sqlCmdText);
            // Any exception raised while mapping leaves this method, and the rows already mapped
            // are lost with the list. The caller gets either every row or an exception, never a
            // partial list.
            List<WsElvedorAccountStmtTrans> returnData = WsElvedorAccountStmtTrans(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorGetAccountInElvedor

        /// <summary>
        /// Maps one row per account. Balances, type codes and branch codes that are null all read
        /// as 0, so a zero balance and a missing balance look alike.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        public static List<WsElvedorGetAccountInElvedor> WsElvedorGetAccountInElvedor(SqlDataReader dr)
        {
            var list = new List<WsElvedorGetAccountInElvedor>();
            while (dr.Read())
            {
                // A null AccountOpenCloseDate or AccountUpdateDate becomes DateTime.MinValue, as
                // in the statement mapper. AccountUpdateTime stays text and is not merged into
                // AccountUpdateDate.
                list.Add(new WsElvedorGetAccountInElvedor()
                {
                    AccountBalance = dr["AccountBalance"] != DBNull.Value ? Convert.ToDouble(dr["AccountBalance"]) : 0,
                    AccountId = dr["AccountId"] != DBNull.Value ? dr["AccountId"].GetDBInt64() : 0,
                    AccountNumber = dr["AccountNumber"] != DBNull.Value ? dr["AccountNumber"].ToString() : "",
                    AccountOpenCloseDate = dr["AccountOpenCloseDate"] != DBNull.Value ? dr["AccountOpenCloseDate"].GetDBDateTime() : Convert.ToDateTime(null),
                    AccountProductType = dr["AccountProductType"] != DBNull.Value ? dr["AccountProductType"].GetDBInt32() : 0,
                    AccountSubType = dr["AccountSubType"] != DBNull.Value ? dr["AccountSubType"].GetDBInt32() : 0,
                    AccountType = dr["AccountType"] != DBNull.Value ? dr["AccountType"].GetDBInt32() : 0,
                    WsBranchId = dr["WsBranchId"] != DBNull.Value ? dr["WsBranchId"].GetDBInt64() : 0,
                    AccountBranchCode = dr["AccountBranchCode"] != DBNull.Value ? dr["AccountBranchCode"].GetDBInt32() : 0,
                    AccountEndOfDayBalance = dr["AccountEndOfDayBalance"] != DBNull.Value ? Convert.ToDouble(dr["AccountEndOfDayBalance"]) : 0,
                    AccountOwnerId = dr["AccountOwnerId"] != DBNull.Value ? dr["AccountOwnerId"].GetDBInt64() : 0,
                    AccountRemotePaymentOptionId = dr["AccountRemotePaymentOptionId"] != DBNull.Value ? dr["AccountRemotePaymentOptionId"].GetDBInt32() : 0,
                    AccountUpdateDate = dr["AccountUpdateDate"] != DBNull.Value ? dr["AccountUpdateDate"].GetDBDateTime() : Convert.ToDateTime(null),
                    AccountUpdateId = dr["AccountUpdateId"] != DBNull.Value ? dr["AccountUpdateId"].GetDBInt32() : 0,
                    AccountUpdateTime = dr["AccountUpdateTime"] != DBNull.Value ? dr["AccountUpdateTime"].ToString() : "",
                    AddressCode = dr["AddressCode"] != DBNull.Value ? dr["AddressCode"].ToString() : "",
                    AddressText = dr["AddressText"] != DBNull.Value ? dr["AddressText"].ToString() : "",
                    Currency = dr["Currency"] != DBNull.Value ? dr["Currency"].ToString() : "",
                    Description = dr["Description"] != DBNull.Value ? dr["Description"].ToString() : "",
                    XmlRefNo = dr["XmlRefNo"] != DBNull.Value ? dr["XmlRefNo"].ToString() : "",

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Returns the accounts of the first result set. An empty result gives an empty list.
        /// </summary>
        public static async Task<List<WsElvedorGetAccountInElvedor>> WsElvedorGetAccountInElvedorList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorGetAccountInElvedor> returnData = WsElvedorGetAccountInElvedor(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorGetAccountInOther

        /// <summary>
        /// Maps account rows that carry bank, branch and city names as text alongside their codes.
        /// BankCode becomes a number while BranchCode stays text, so the two are compared
        /// differently by callers.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<WsElvedorGetAccountInOther> WsElvedorGetAccountInOther(SqlDataReader dr)
        {
            var list = new List<WsElvedorGetAccountInOther>();
            while (dr.Read())
            {
                // TaxId, Iban and AccountNumber are kept as the text the query returns, with ""
                // for null. They are not checked or reformatted here.
                list.Add(new WsElvedorGetAccountInOther()
                {
                    AccountBalance = dr["AccountBalance"] != DBNull.Value ? Convert.ToDouble(dr["AccountBalance"]) : 0,
                    AccountNumber = dr["AccountNumber"] != DBNull.Value ? dr["AccountNumber"].ToString() : "",
                    AddDate = dr["AddDate"] != DBNull.Value ? dr["AddDate"].GetDBDateTime() : Convert.ToDateTime(dr["AddDate"]),
                    AddId = dr["AddId"] != DBNull.Value ? dr["AddId"].GetDBInt64() : 0,
                    AddUserName = dr["AddUserName"] != DBNull.Value ? dr["AddUserName"].ToString() : "",
                    BankCode = dr["BankCode"] != DBNull.Value ? dr["BankCode"].GetDBInt32() : 0,
                    BankName = dr["BankName"] != DBNull.Value ? dr["BankName"].ToString() : "",
                    WsBranchId = dr["WsBranchId"] != DBNull.Value ? dr["WsBranchId"].GetDBInt64() : 0,
                    BranchCode = dr["BranchCode"] != DBNull.Value ? dr["BranchCode"].ToString() : "",
                    BranchName = dr["BranchName"] != DBNull.Value ? dr["BranchName"].ToString() : "",
                    CityName = dr["CityName"] != DBNull.Value ? dr["CityName"].ToString() : "",
                    Currency = dr["Currency"] != DBNull.Value ? dr["Currency"].ToString() : "",
                    Description = dr["Description"] != DBNull.Value ? dr["Description"].ToString() : "",
                    Iban = dr["Iban"] != DBNull.Value ? dr["Iban"].ToString() : "",
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt64() : 0,
                    LastUpdateDate = dr["LastUpdateDate"] != DBNull.Value ? dr["LastUpdateDate"].GetDBDateTime() : Convert.ToDateTime(dr["LastUpdateDate"]),
                    LastUpdateId = dr["LastUpdateId"] != DBNull.Value ? dr["LastUpdateId"].GetDBInt64() : 0,
                    LastUpdateUserName = dr["LastUpdateUserName"] != DBNull.Value ? dr["LastUpdateUserName"].ToString() : "",
                    MemberDescription = dr["MemberDescription"] != DBNull.Value ? dr["MemberDescription"].ToString() : "",
                    PaymentName = dr["PaymentName"] != DBNull.Value ? dr["PaymentName"].ToString() : "",
                    PaymentSurname = dr["PaymentSurname"] != DBNull.Value ? dr["PaymentSurname"].ToString() : "",
                    TaxId = dr["TaxId"] != DBNull.Value ? dr["TaxId"].ToString() : ""

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Returns the accounts of the first result set, mapped through WsElvedorGetAccountInOther.
        /// </summary>
        public static async Task<List<WsElvedorGetAccountInOther>> WsElvedorGetAccountInOtherList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorGetAccountInOther> returnData = WsElvedorGetAccountInOther(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorUploadFileJson

        /// <summary>
        /// Reads the same column set as the JsonTrans, Xml and XmlTrans mappers below. A select
        /// list written for one of the four fits the others as well.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<WsElvedorUploadFileJson> WsElvedorUploadFileJson(SqlDataReader dr)
        {
            var list = new List<WsElvedorUploadFileJson>();
            while (dr.Read())
            {
                // A non-null GUID column is parsed from its text. Text that is not a GUID makes
                // Guid.Parse throw FormatException, which ends the whole read. A null GUID column
                // gives Guid.Empty.
                list.Add(new WsElvedorUploadFileJson()
                {
                    CategoryGuid = dr["CategoryGuid"] != DBNull.Value ? Guid.Parse(dr["CategoryGuid"].ToString()) : Guid.Empty,
                    CompanyGuid = dr["CompanyGuid"] != DBNull.Value ? Guid.Parse(dr["CompanyGuid"].ToString()) : Guid.Empty,
                    CompID = dr["CompID"] != DBNull.Value ? dr["CompID"].GetDBInt64() : 0,
                    DisplayName = dr["DisplayName"] != DBNull.Value ? dr["DisplayName"].ToString() : "",
                    EndDate = dr["EndDate"] != DBNull.Value ? dr["EndDate"].GetDBDateTime() : Convert.ToDateTime(dr["EndDate"]),
                    FileName = dr["FileName"] != DBNull.Value ? dr["FileName"].ToString() : "",
                    FileSize = dr["FileSize"] != DBNull.Value ? dr["FileSize"].GetDBInt32() : 0,
                    FileTypeId = dr["FileTypeId"] != DBNull.Value ? dr["FileTypeId"].GetDBInt32() : 0,
                    FtpPath = dr["FtpPath"] != DBNull.Value ? dr["FtpPath"].ToString() : "",
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt64() : 0,
                    InDatetime = dr["InDatetime"] != DBNull.Value ? dr["InDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["InDatetime"]),
                    OutDatetime = dr["OutDatetime"] != DBNull.Value ? dr["OutDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["OutDatetime"]),
                    ProcessId = dr["ProcessId"] != DBNull.Value ? dr["ProcessId"].GetDBInt64() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusMessage = dr["StatusMessage"] != DBNull.Value ? dr["StatusMessage"].ToString() : "",
                    StorageTypeId = dr["StorageTypeId"] != DBNull.Value ? dr["StorageTypeId"].GetDBInt32() : 0,
                    UpfileTypeGuid = dr["UpfileTypeGuid"] != DBNull.Value ? Guid.Parse(dr["UpfileTypeGuid"].ToString()) : Guid.Empty,
                    Version = dr["Version"] != DBNull.Value ? dr["Version"].GetDBInt32() : 0,
                    VersionDate = dr["VersionDate"] != DBNull.Value ? dr["VersionDate"].GetDBInt32() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsElvedorUploadFileJson. A GUID column with non-GUID text
        /// fails the whole call.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJson>> WsElvedorUploadFileJsonList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorUploadFileJson> returnData = WsElvedorUploadFileJson(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorUploadFileJsonTrans

        /// <summary>
        /// Same columns and the same null defaults as the upload-file mapper above. Only the target
        /// type differs.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<WsElvedorUploadFileJsonTrans> WsElvedorUploadFileJsonTrans(SqlDataReader dr)
        {
            var list = new List<WsElvedorUploadFileJsonTrans>();
            while (dr.Read())
            {
                list.Add(new WsElvedorUploadFileJsonTrans()
                {
                    CategoryGuid = dr["CategoryGuid"] != DBNull.Value ? Guid.Parse(dr["CategoryGuid"].ToString()) : Guid.Empty,
                    CompanyGuid = dr["CompanyGuid"] != DBNull.Value ? Guid.Parse(dr["CompanyGuid"].ToString()) : Guid.Empty,
                    CompId = dr["CompId"] != DBNull.Value ? dr["CompId"].GetDBInt64() : 0,
                    DisplayName = dr["DisplayName"] != DBNull.Value ? dr["DisplayName"].ToString() : "",
                    EndDate = dr["EndDate"] != DBNull.Value ? dr["EndDate"].GetDBDateTime() : Convert.ToDateTime(dr["EndDate"]),
                    FileName = dr["FileName"] != DBNull.Value ? dr["FileName"].ToString() : "",
                    FileSize = dr["FileSize"] != DBNull.Value ? dr["FileSize"].GetDBInt32() : 0,
                    FileTypeId = dr["FileTypeId"] != DBNull.Value ? dr["FileTypeId"].GetDBInt32() : 0,
                    FtpPath = dr["FtpPath"] != DBNull.Value ? dr["FtpPath"].ToString() : "",
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt64() : 0,
                    InDatetime = dr["InDatetime"] != DBNull.Value ? dr["InDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["InDatetime"]),
                    OutDatetime = dr["OutDatetime"] != DBNull.Value ? dr["OutDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["OutDatetime"]),
                    ProcessId = dr["ProcessId"] != DBNull.Value ? dr["ProcessId"].GetDBInt64() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusMessage = dr["StatusMessage"] != DBNull.Value ? dr["StatusMessage"].ToString() : "",
                    StorageTypeId = dr["StorageTypeId"] != DBNull.Value ? dr["StorageTypeId"].GetDBInt32() : 0,
                    UpfileTypeGuid = dr["UpfileTypeGuid"] != DBNull.Value ? Guid.Parse(dr["UpfileTypeGuid"].ToString()) : Guid.Empty,
                    Version = dr["Version"] != DBNull.Value ? dr["Version"].GetDBInt32() : 0,
                    VersionDate = dr["VersionDate"] != DBNull.Value ? dr["VersionDate"].GetDBInt32() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsElvedorUploadFileJsonTrans.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileJsonTrans>> WsElvedorUploadFileJsonTransList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorUploadFileJsonTrans> returnData = WsElvedorUploadFileJsonTrans(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorUploadFileXml

        /// <summary>
        /// Same columns and the same null defaults as the other upload-file mappers.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<WsElvedorUploadFileXml> WsElvedorUploadFileXml(SqlDataReader dr)
        {
            var list = new List<WsElvedorUploadFileXml>();
            while (dr.Read())
            {
                list.Add(new WsElvedorUploadFileXml()
                {
                    CategoryGuid = dr["CategoryGuid"] != DBNull.Value ? Guid.Parse(dr["CategoryGuid"].ToString()) : Guid.Empty,
                    CompanyGuid = dr["CompanyGuid"] != DBNull.Value ? Guid.Parse(dr["CompanyGuid"].ToString()) : Guid.Empty,
                    CompId = dr["CompId"] != DBNull.Value ? dr["CompId"].GetDBInt64() : 0,
                    DisplayName = dr["DisplayName"] != DBNull.Value ? dr["DisplayName"].ToString() : "",
                    EndDate = dr["EndDate"] != DBNull.Value ? dr["EndDate"].GetDBDateTime() : Convert.ToDateTime(dr["EndDate"]),
                    FileName = dr["FileName"] != DBNull.Value ? dr["FileName"].ToString() : "",
                    FileSize = dr["FileSize"] != DBNull.Value ? dr["FileSize"].GetDBInt32() : 0,
                    FileTypeId = dr["FileTypeId"] != DBNull.Value ? dr["FileTypeId"].GetDBInt32() : 0,
                    FtpPath = dr["FtpPath"] != DBNull.Value ? dr["FtpPath"].ToString() : "",
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt64() : 0,
                    InDatetime = dr["InDatetime"] != DBNull.Value ? dr["InDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["InDatetime"]),
                    OutDatetime = dr["OutDatetime"] != DBNull.Value ? dr["OutDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["OutDatetime"]),
                    ProcessId = dr["ProcessId"] != DBNull.Value ? dr["ProcessId"].GetDBInt64() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusMessage = dr["StatusMessage"] != DBNull.Value ? dr["StatusMessage"].ToString() : "",
                    StorageTypeId = dr["StorageTypeId"] != DBNull.Value ? dr["StorageTypeId"].GetDBInt32() : 0,
                    UpfileTypeGuid = dr["UpfileTypeGuid"] != DBNull.Value ? Guid.Parse(dr["UpfileTypeGuid"].ToString()) : Guid.Empty,
                    Version = dr["Version"] != DBNull.Value ? dr["Version"].GetDBInt32() : 0,
                    VersionDate = dr["VersionDate"] != DBNull.Value ? dr["VersionDate"].GetDBInt32() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsElvedorUploadFileXml.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXml>> WsElvedorUploadFileXmlList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorUploadFileXml> returnData = WsElvedorUploadFileXml(dr);
            return returnData;
        }

        #endregion

        #region WsElvedorUploadFileXmlTrans

        /// <summary>
        /// Same columns and the same null defaults as the other upload-file mappers.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<WsElvedorUploadFileXmlTrans> WsElvedorUploadFileXmlTrans(SqlDataReader dr)
        {
            var list = new List<WsElvedorUploadFileXmlTrans>();
            while (dr.Read())
            {
                list.Add(new WsElvedorUploadFileXmlTrans()
                {
                    CategoryGuid = dr["CategoryGuid"] != DBNull.Value ? Guid.Parse(dr["CategoryGuid"].ToString()) : Guid.Empty,
                    CompanyGuid = dr["CompanyGuid"] != DBNull.Value ? Guid.Parse(dr["CompanyGuid"].ToString()) : Guid.Empty,
                    CompId = dr["CompId"] != DBNull.Value ? dr["CompId"].GetDBInt64() : 0,
                    DisplayName = dr["DisplayName"] != DBNull.Value ? dr["DisplayName"].ToString() : "",
                    EndDate = dr["EndDate"] != DBNull.Value ? dr["EndDate"].GetDBDateTime() : Convert.ToDateTime(dr["EndDate"]),
                    FileName = dr["FileName"] != DBNull.Value ? dr["FileName"].ToString() : "",
                    FileSize = dr["FileSize"] != DBNull.Value ? dr["FileSize"].GetDBInt32() : 0,
                    FileTypeId = dr["FileTypeId"] != DBNull.Value ? dr["FileTypeId"].GetDBInt32() : 0,
                    FtpPath = dr["FtpPath"] != DBNull.Value ? dr["FtpPath"].ToString() : "",
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt64() : 0,
                    InDatetime = dr["InDatetime"] != DBNull.Value ? dr["InDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["InDatetime"]),
                    OutDatetime = dr["OutDatetime"] != DBNull.Value ? dr["OutDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["OutDatetime"]),
                    ProcessId = dr["ProcessId"] != DBNull.Value ? dr["ProcessId"].GetDBInt64() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusMessage = dr["StatusMessage"] != DBNull.Value ? dr["StatusMessage"].ToString() : "",
                    StorageTypeId = dr["StorageTypeId"] != DBNull.Value ? dr["StorageTypeId"].GetDBInt32() : 0,
                    UpfileTypeGuid = dr["UpfileTypeGuid"] != DBNull.Value ? Guid.Parse(dr["UpfileTypeGuid"].ToString()) : Guid.Empty,
                    Version = dr["Version"] != DBNull.Value ? dr["Version"].GetDBInt32() : 0,
                    VersionDate = dr["VersionDate"] != DBNull.Value ? dr["VersionDate"].GetDBInt32() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsElvedorUploadFileXmlTrans.
        /// </summary>
        public static async Task<List<WsElvedorUploadFileXmlTrans>> WsElvedorUploadFileXmlTransList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsElvedorUploadFileXmlTrans> returnData = WsElvedorUploadFileXmlTrans(dr);
            return returnData;
        }

        #endregion

        #region CmsValueAttachment

        /// <summary>
        /// Maps attachment rows, four columns each. The URL and title are taken as stored text.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<CmsValueAttachment> CmsValueAttachment(SqlDataReader dr)
        {
            var list = new List<CmsValueAttachment>();
            while (dr.Read())
            {
                // Ordinal defaults to 0 on null. If a caller sorts by it, attachments without an
                // ordinal fall in with those whose ordinal is 0.
                list.Add(new CmsValueAttachment()
                {

                    Ordinal = dr["Ordinal"] != DBNull.Value ? dr["Ordinal"].GetDBInt32() : 0,
                    AttachmentTitle = dr["AttachmentTitle"] != DBNull.Value ? dr["AttachmentTitle"].ToString() : "",
                    AttachmentTypeId = dr["AttachmentTypeId"] != DBNull.Value ? dr["AttachmentTypeId"].GetDBInt32() : 0,
                    AttachmentUrl = dr["AttachmentUrl"] != DBNull.Value ? dr["AttachmentUrl"].ToString() : "",

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and returns the attachment rows in query order.
        /// </summary>
        public static async Task<List<CmsValueAttachment>> CmsValueAttachmentList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<CmsValueAttachment> returnData = CmsValueAttachment(dr);
            return returnData;
        }

        #endregion

        #region CmsValueAttachmentType

        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<CmsValueAttachmentType> CmsValueAttachmentType(SqlDataReader dr)
        {
            var list = new List<CmsValueAttachmentType>();
            while (dr.Read())
            {
                // MaxAttachment defaults to 0 on null. A missing limit and a stored limit of zero
                // cannot be told apart after mapping.
                list.Add(new CmsValueAttachmentType()
                {
                    DataTableKey = dr["DataTableKey"] != DBNull.Value ? dr["DataTableKey"].ToString() : "",
                    DataTableName = dr["DataTableName"] != DBNull.Value ? dr["DataTableName"].ToString() : "",
                    MaxAttachment = dr["MaxAttachment"] != DBNull.Value ? dr["MaxAttachment"].GetDBInt32() : 0,
                    Ordinal = dr["Ordinal"] != DBNull.Value ? dr["Ordinal"].GetDBInt32() : 0,
                    AttachmentTitle = dr["AttachmentTitle"] != DBNull.Value ? dr["AttachmentTitle"].ToString() : "",
                    AttachmentType = dr["AttachmentType"] != DBNull.Value ? dr["AttachmentType"].GetDBInt32() : 0,
                    AttachmentTypeId = dr["AttachmentTypeId"] != DBNull.Value ? dr["AttachmentTypeId"].GetDBInt32() : 0,

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and returns one entry per attachment type row.
        /// </summary>
        public static async Task<List<CmsValueAttachmentType>> CmsValueAttachmentTypeList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<CmsValueAttachmentType> returnData = CmsValueAttachmentType(dr);
            return returnData;
        }

        #endregion

        #region SelectionPurpose

        /// <summary>
        /// Maps selection purpose rows that point to a parent through ParentId. Id and ParentId are
        /// read the same way, so the hierarchy can be rebuilt from this flat list.
        /// </summary>
        #if REPEAT // built in DTO.WsElvedorGetAccountInElvedor-SelectionPurpose.cs
        private static List<SelectionPurpose> SelectionPurpose(SqlDataReader dr)
        {
            var list = new List<SelectionPurpose>();
            while (dr.Read())
            {
                // ParentId and ChildCount default to 0 on null. A row with ParentId NULL and one
                // with ParentId 0 therefore both come out with ParentId 0, which matters to any
                // caller that builds a tree by matching ParentId against Id.
                list.Add(new SelectionPurpose()
                {
                    ChildCount = dr["ChildCount"] != DBNull.Value ? dr["ChildCount"].GetDBInt32() : 0,
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt32() : 0,
                    ParentId = dr["ParentId"] != DBNull.Value ? dr["ParentId"].GetDBInt32() : 0,
                    PurposeCode = dr["PurposeCode"] != DBNull.Value ? dr["PurposeCode"].ToString() : "",
                    PurposeText = dr["PurposeText"] != DBNull.Value ? dr["PurposeText"].ToString() : "",

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and returns the purpose rows flat. Any nesting is left to the caller.
        /// </summary>
        public static async Task<List<SelectionPurpose>> SelectionPurposeList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<SelectionPurpose> returnData = SelectionPurpose(dr);
            return returnData;
        }

        #endregion

        #region SelectionRows

        /// <summary>
        /// Maps selection list rows. MenuText repeats on every row, so rows from one menu share the
        /// same text.
        /// </summary>
        #if REPEAT // built in DTO.SelectionRows-WsSynenexAccountBalanceTrans.cs
        private static List<SelectionRows> SelectionRows(SqlDataReader dr)
        {
            var list = new List<SelectionRows>();
            while (dr.Read())
            {
                // ItemId defaults to 0 on null, so an item without an id collides with a real id
                // of 0 if callers key on it.
                list.Add(new SelectionRows()
                {
                    MenuText = dr["MenuText"] != DBNull.Value ? dr["MenuText"].ToString() : "",
                    ItemCode = dr["ItemCode"] != DBNull.Value ? dr["ItemCode"].ToString() : "",
                    ItemId = dr["ItemId"] != DBNull.Value ? dr["ItemId"].GetDBInt32() : 0,
                    ItemText = dr["ItemText"] != DBNull.Value ? dr["ItemText"].ToString() : "",
                    Ordinal = dr["Ordinal"] != DBNull.Value ? dr["Ordinal"].GetDBInt32() : 0,

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and returns the selection rows in query order.
        /// </summary>
        public static async Task<List<SelectionRows>> SelectionRowsList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<SelectionRows> returnData = SelectionRows(dr);
            return returnData;
        }

        #endregion

        #region PaymentGatewayRole

        /// <summary>
        /// Maps key/value rows for a company. CompValue is kept as raw text under ParamKey and is
        /// not parsed or checked here. A duplicate ParamKey yields two entries, and no rule picks
        /// between them.
        /// </summary>
        #if REPEAT // built in DTO.SelectionRows-WsSynenexAccountBalanceTrans.cs
        private static List<PaymentGatewayRole> PaymentGatewayRole(SqlDataReader dr)
        {
            var list = new List<PaymentGatewayRole>();
            while (dr.Read())
            {
                list.Add(new PaymentGatewayRole()
                {
                    CompId = dr["CompId"] != DBNull.Value ? dr["CompId"].GetDBInt64() : 0,
                    CompValue = dr["CompValue"] != DBNull.Value ? dr["CompValue"].ToString() : "",
                    Id = dr["Id"] != DBNull.Value ? dr["Id"].GetDBInt32() : 0,
                    ParamKey = dr["ParamKey"] != DBNull.Value ? dr["ParamKey"].ToString() : "",

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and returns the key/value rows as read.
        /// </summary>
        public static async Task<List<PaymentGatewayRole>> PaymentGatewayRoleList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<PaymentGatewayRole> returnData = PaymentGatewayRole(dr);
            return returnData;
        }

        #endregion

        #region WsWrittenApi

        /// <summary>
        /// Maps one row per API record. TransactionTime is read as a number separately from
        /// TransactionDate and is not combined with it here.
        /// </summary>
        #if REPEAT // built in DTO.SelectionRows-WsSynenexAccountBalanceTrans.cs
        public static List<WsWrittenApi> WsWrittenApi(SqlDataReader dr)
        {
            var list = new List<WsWrittenApi>();
            while (dr.Read())
            {
                // Status text comes in three columns, StatusDescriptionAp, StatusDescriptionTr and
                // StatusDescriptionUk. All three must be in the select list even when a caller
                // shows only one.
                list.Add(new WsWrittenApi()
                {
                    Category = dr["Category"] != DBNull.Value ? dr["Category"].GetDBInt32() : 0,
                    ReferenceNo = dr["ReferenceNo"] != DBNull.Value ? dr["ReferenceNo"].ToString() : "",
                    InterfaceDataGuid = dr["InterfaceDataGuid"] != DBNull.Value ? Guid.Parse(dr["InterfaceDataGuid"].ToString()) : Guid.Empty,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusDescriptionAp = dr["StatusDescriptionAp"] != DBNull.Value ? dr["StatusDescriptionAp"].ToString() : "",
                    StatusDescriptionTr = dr["StatusDescriptionTr"] != DBNull.Value ? dr["StatusDescriptionTr"].ToString() : "",
                    StatusDescriptionUk = dr["StatusDescriptionUk"] != DBNull.Value ? dr["StatusDescriptionUk"].ToString() : "",
                    ParentReferenceNo = dr["ParentReferenceNo"] != DBNull.Value ? dr["ParentReferenceNo"].ToString() : "",
                    ReferenceInstructionNo = dr["ReferenceInstructionNo"] != DBNull.Value ? dr["ReferenceInstructionNo"].ToString() : "",
                    ReferenceTransactionCode = dr["ReferenceTransactionCode"] != DBNull.Value ? dr["ReferenceTransactionCode"].ToString() : "",
                    TransactionDate = dr["TransactionDate"] != DBNull.Value ? dr["TransactionDate"].GetDBDateTime() : Convert.ToDateTime(dr["TransactionDate"]),
                    TransactionTime = dr["TransactionTime"] != DBNull.Value ? dr["TransactionTime"].GetDBInt32() : 0,
                    TransactionActionId = dr["TransactionActionId"] != DBNull.Value ? dr["TransactionActionId"].GetDBInt32() : 0,
                    ComputerTransactionCode = dr["ComputerTransactionCode"] != DBNull.Value ? dr["ComputerTransactionCode"].ToString() : "",
                    TransactionMadeBy = dr["TransactionMadeBy"] != DBNull.Value ? dr["TransactionMadeBy"].GetDBInt32() : 0,
                    Operator = dr["Operator"] != DBNull.Value ? dr["Operator"].GetDBInt32() : 0,
                    ApprovalSupervisor = dr["ApprovalSupervisor"] != DBNull.Value ? dr["ApprovalSupervisor"].GetDBInt32() : 0,
                    Channel = dr["Channel"] != DBNull.Value ? dr["Channel"].GetDBInt32() : 0,
                    TotalAmount = dr["TotalAmount"] != DBNull.Value ? Convert.ToDouble(dr["TotalAmount"]) : 0,
                    TotalFee = dr["TotalFee"] != DBNull.Value ? Convert.ToDouble(dr["TotalFee"]) : 0,
                    TotalTax = dr["TotalTax"] != DBNull.Value ? Convert.ToDouble(dr["TotalTax"]) : 0,
                    FeeCurrency = dr["FeeCurrency"] != DBNull.Value ? dr["FeeCurrency"].GetDBInt32() : 0,
                    FeeRate = dr["FeeRate"] != DBNull.Value ? Convert.ToDouble(dr["FeeRate"]) : 0,
                    ChargeDescriptionTr = dr["ChargeDescriptionTr"] != DBNull.Value ? dr["ChargeDescriptionTr"].ToString() : "",
                    ChargeDescriptionEn = dr["ChargeDescriptionEn"] != DBNull.Value ? dr["ChargeDescriptionEn"].ToString() : "",
                    ChargeAmount = dr["ChargeAmount"] != DBNull.Value ? Convert.ToDouble(dr["ChargeAmount"]) : 0,
                    ChargeTaxAmount = dr["ChargeTaxAmount"] != DBNull.Value ? Convert.ToDouble(dr["ChargeTaxAmount"]) : 0,
                    TaxRate = dr["TaxRate"] != DBNull.Value ? Convert.ToDouble(dr["TaxRate"]) : 0,
                    TaxAmount = dr["TaxAmount"] != DBNull.Value ? Convert.ToDouble(dr["TaxAmount"]) : 0,
                    IsExternalSend = dr["IsExternalSend"] != DBNull.Value ? dr["IsExternalSend"].GetDBBool() : false,
                    CompId = dr["CompId"] != DBNull.Value ? dr["CompId"].GetDBInt64() : 0,
                    ProcessId = dr["ProcessId"] != DBNull.Value ? dr["ProcessId"].GetDBInt64() : 0,
                    CmsRowId = dr["CmsRowId"] != DBNull.Value ? dr["CmsRowId"].GetDBInt32() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsWrittenApi.
        /// </summary>
        public static async Task<List<WsWrittenApi>> WsWrittenApiList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsWrittenApi> returnData = WsWrittenApi(dr);
            return returnData;
        }

        #endregion

        #region WsWrittenPayment

        /// <summary>
        /// Reads the same column set as the Trans mapper below, so a select list written for one
        /// fits the other. Fields that hold identity numbers and IBANs are kept as text exactly as
        /// the query returns them.
        /// </summary>
        public static List<WsWrittenPayment> WsWrittenPayment(SqlDataReader dr)
        {
            var list = new List<WsWrittenPayment>();
            while (dr.Read())
            {
                // Besides the three language columns, this mapper reads StatusDescription, so the
                // query must supply all four.
                list.Add(new WsWrittenPayment()
                {
                    ApprovalSupervisor = dr["ApprovalSupervisor"] != DBNull.Value ? dr["ApprovalSupervisor"].GetDBInt32() : 0,
                    ApprovalSupervisorImg = dr["ApprovalSupervisorImg"] != DBNull.Value ? dr["ApprovalSupervisorImg"].ToString() : "",
                    BeneficiaryAccount = dr["BeneficiaryAccount"] != DBNull.Value ? dr["BeneficiaryAccount"].ToString() : "",
                    BeneficiaryBankKodu = dr["BeneficiaryBankKodu"] != DBNull.Value ? dr["BeneficiaryBankKodu"].GetDBInt32() : 0,
                    BeneficiaryCity = dr["BeneficiaryCity"] != DBNull.Value ? dr["BeneficiaryCity"].GetDBInt32() : 0,
                    BeneficiaryCountry = dr["BeneficiaryCountry"] != DBNull.Value ? dr["BeneficiaryCountry"].GetDBInt32() : 0,
                    BeneficiaryCurrency = dr["BeneficiaryCurrency"] != DBNull.Value ? dr["BeneficiaryCurrency"].GetDBInt32() : 0,
                    BeneficiaryIban = dr["BeneficiaryIban"] != DBNull.Value ? dr["BeneficiaryIban"].ToString() : "",
                    BeneficiaryName = dr["BeneficiaryName"] != DBNull.Value ? dr["BeneficiaryName"].ToString() : "",
                    BeneficiaryPurposeCode = dr["BeneficiaryPurposeCode"] != DBNull.Value ? dr["BeneficiaryPurposeCode"].ToString() : "",
                    BeneficiaryPurposeText = dr["BeneficiaryPurposeText"] != DBNull.Value ? dr["BeneficiaryPurposeText"].ToString() : "",
                    ChargeAccount = dr["ChargeAccount"] != DBNull.Value ? dr["ChargeAccount"].ToString() : "",
                    ChargeBranch = dr["ChargeBranch"] != DBNull.Value ? dr["ChargeBranch"].GetDBInt64() : 0,
                    ChargeBranchCode = dr["ChargeBranchCode"] != DBNull.Value ? dr["ChargeBranchCode"].ToString() : "",
                    ChargeCity = dr["ChargeCity"] != DBNull.Value ? dr["ChargeCity"].GetDBInt32() : 0,
                    ChargeCountry = dr["ChargeCountry"] != DBNull.Value ? dr["ChargeCountry"].GetDBInt32() : 0,
                    ChargeCustomerNo = dr["ChargeCustomerNo"] != DBNull.Value ? dr["ChargeCustomerNo"].ToString() : "",
                    ChargeIban = dr["ChargeIban"] != DBNull.Value ? dr["ChargeIban"].ToString() : "",
                    ChargeName = dr["ChargeName"] != DBNull.Value ? dr["ChargeName"].ToString() : "",
                    ChargeNano = dr["ChargeNano"] != DBNull.Value ? dr["ChargeNano"].ToString() : "",
                    ChargePurposeCode = dr["ChargePurposeCode"] != DBNull.Value ? dr["ChargePurposeCode"].ToString() : "",
                    ChargePurposeText = dr["ChargePurposeText"] != DBNull.Value ? dr["ChargePurposeText"].ToString() : "",
                    ChargeTcKimlik = dr["ChargeTcKimlik"] != DBNull.Value ? dr["ChargeTcKimlik"].ToString() : "",
                    ChargeVkn = dr["ChargeVkn"] != DBNull.Value ? dr["ChargeVkn"].ToString() : "",
                    DocNumber = dr["DocNumber"] != DBNull.Value ? dr["DocNumber"].ToString() : "",
                    FeeAmount = dr["FeeAmount"] != DBNull.Value ? Convert.ToDouble(dr["FeeAmount"]) : 0,
                    FeeCurrency = dr["FeeCurrency"] != DBNull.Value ? dr["FeeCurrency"].GetDBInt32() : 0,
                    FeeExplanationNo = dr["FeeExplanationNo"] != DBNull.Value ? dr["FeeExplanationNo"].GetDBInt32() : 0,
                    FeeType = dr["FeeType"] != DBNull.Value ? dr["FeeType"].GetDBInt32() : 0,
                    FxRate = dr["FxRate"] != DBNull.Value ? Convert.ToDouble(dr["FxRate"]) : 0,
                    FxType = dr["FxType"] != DBNull.Value ? dr["FxType"].GetDBInt32() : 0,
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    ChargeType = dr["ChargeType"] != DBNull.Value ? dr["ChargeType"].GetDBInt32() : 0,
                    WrittenDatetime = dr["WrittenDatetime"] != DBNull.Value ? dr["WrittenDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["WrittenDatetime"]),
                    Instructions = dr["Instructions"] != DBNull.Value ? dr["Instructions"].ToString() : "",
                    InvoiceNumber = dr["InvoiceNumber"] != DBNull.Value ? dr["InvoiceNumber"].ToString() : "",
                    IsScanned = dr["IsScanned"] != DBNull.Value ? dr["IsScanned"].GetDBBool() : false,
                    LegalCapacity = dr["LegalCapacity"] != DBNull.Value ? dr["LegalCapacity"].GetDBInt32() : 0,
                    PayrollDocNo = dr["PayrollDocNo"] != DBNull.Value ? dr["PayrollDocNo"].GetDBInt64() : 0,
                    PayrollPersonNo = dr["PayrollPersonNo"] != DBNull.Value ? dr["PayrollPersonNo"].GetDBInt64() : 0,
                    ReceiptFlag = dr["ReceiptFlag"] != DBNull.Value ? dr["ReceiptFlag"].GetDBInt32() : 0,
                    ReferenceNo = dr["ReferenceNo"] != DBNull.Value ? dr["ReferenceNo"].ToString() : "",
                    RegulationType = dr["RegulationType"] != DBNull.Value ? dr["RegulationType"].GetDBInt32() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusDescription = dr["StatusDescription"] != DBNull.Value ? dr["StatusDescription"].ToString() : "",
                    StatusDescriptionTr = dr["StatusDescriptionTr"] != DBNull.Value ? dr["StatusDescriptionTr"].ToString() : "",
                    StatusDescriptionAp = dr["StatusDescriptionAp"] != DBNull.Value ? dr["StatusDescriptionAp"].ToString() : "",
                    StatusDescriptionUk = dr["StatusDescriptionUk"] != DBNull.Value ? dr["StatusDescriptionUk"].ToString() : "",
                    StatusValueDate = dr["StatusValueDate"] != DBNull.Value ? dr["StatusValueDate"].GetDBDateTime() : Convert.ToDateTime(dr["StatusValueDate"]),
                    Style = dr["Style"] != DBNull.Value ? dr["Style"].GetDBInt32() : 0,
                    UserIban = dr["UserIban"] != DBNull.Value ? dr["UserIban"].ToString() : "",
                    ValueDate = dr["ValueDate"] != DBNull.Value ? dr["ValueDate"].GetDBDateTime() : Convert.ToDateTime(dr["ValueDate"]),
                    WsBranchId = dr["WsBranchId"] != DBNull.Value ? dr["WsBranchId"].GetDBInt64() : 0,
                    Channel = dr["Channel"] != DBNull.Value ? dr["Channel"].GetDBInt32() : 0,
                    ModuleCode = dr["ModuleCode"] != DBNull.Value ? dr["ModuleCode"].GetDBInt64() : 0

                });
            }
            return list;
        }

        /// <summary>
        /// Runs the SQL and maps the rows to WsWrittenPayment.
        /// </summary>
        public static async Task<List<WsWrittenPayment>> WsWrittenPaymentList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsWrittenPayment> returnData = WsWrittenPayment(dr);
            return returnData;
        }

        #endregion

        #region WsWrittenPaymentTrans

        /// <summary>
        /// A column added to or dropped from the written payment query has to be matched in both
        /// this mapper and the one above if both are fed from the same select.
        /// </summary>
        #if REPEAT // built in DTO.SelectionRows-WsSynenexAccountBalanceTrans.cs
        public static List<WsWrittenPaymentTrans> WsWrittenPaymentTrans(SqlDataReader dr)
        {
            var list = new List<WsWrittenPaymentTrans>();
            while (dr.Read())
            {
                // Same columns as the written payment mapper above, with StatusDescriptionAp read
                // before StatusDescriptionTr. Reading by name makes that order irrelevant.
                list.Add(new WsWrittenPaymentTrans()
                {
                    ApprovalSupervisor = dr["ApprovalSupervisor"] != DBNull.Value ? dr["ApprovalSupervisor"].GetDBInt32() : 0,
                    ApprovalSupervisorImg = dr["ApprovalSupervisorImg"] != DBNull.Value ? dr["ApprovalSupervisorImg"].ToString() : "",
                    BeneficiaryAccount = dr["BeneficiaryAccount"] != DBNull.Value ? dr["BeneficiaryAccount"].ToString() : "",
                    BeneficiaryBankKodu = dr["BeneficiaryBankKodu"] != DBNull.Value ? dr["BeneficiaryBankKodu"].GetDBInt32() : 0,
                    BeneficiaryCity = dr["BeneficiaryCity"] != DBNull.Value ? dr["BeneficiaryCity"].GetDBInt32() : 0,
                    BeneficiaryCountry = dr["BeneficiaryCountry"] != DBNull.Value ? dr["BeneficiaryCountry"].GetDBInt32() : 0,
                    BeneficiaryCurrency = dr["BeneficiaryCurrency"] != DBNull.Value ? dr["BeneficiaryCurrency"].GetDBInt32() : 0,
                    BeneficiaryIban = dr["BeneficiaryIban"] != DBNull.Value ? dr["BeneficiaryIban"].ToString() : "",
                    BeneficiaryName = dr["BeneficiaryName"] != DBNull.Value ? dr["BeneficiaryName"].ToString() : "",
                    BeneficiaryPurposeCode = dr["BeneficiaryPurposeCode"] != DBNull.Value ? dr["BeneficiaryPurposeCode"].ToString() : "",
                    BeneficiaryPurposeText = dr["BeneficiaryPurposeText"] != DBNull.Value ? dr["BeneficiaryPurposeText"].ToString() : "",
                    ChargeAccount = dr["ChargeAccount"] != DBNull.Value ? dr["ChargeAccount"].ToString() : "",
                    ChargeBranch = dr["ChargeBranch"] != DBNull.Value ? dr["ChargeBranch"].GetDBInt64() : 0,
                    ChargeBranchCode = dr["ChargeBranchCode"] != DBNull.Value ? dr["ChargeBranchCode"].ToString() : "",
                    ChargeCity = dr["ChargeCity"] != DBNull.Value ? dr["ChargeCity"].GetDBInt32() : 0,
                    ChargeCountry = dr["ChargeCountry"] != DBNull.Value ? dr["ChargeCountry"].GetDBInt32() : 0,
                    ChargeCustomerNo = dr["ChargeCustomerNo"] != DBNull.Value ? dr["ChargeCustomerNo"].ToString() : "",
                    ChargeIban = dr["ChargeIban"] != DBNull.Value ? dr["ChargeIban"].ToString() : "",
                    ChargeName = dr["ChargeName"] != DBNull.Value ? dr["ChargeName"].ToString() : "",
                    ChargeNano = dr["ChargeNano"] != DBNull.Value ? dr["ChargeNano"].ToString() : "",
                    ChargePurposeCode = dr["ChargePurposeCode"] != DBNull.Value ? dr["ChargePurposeCode"].ToString() : "",
                    ChargePurposeText = dr["ChargePurposeText"] != DBNull.Value ? dr["ChargePurposeText"].ToString() : "",
                    ChargeTcKimlik = dr["ChargeTcKimlik"] != DBNull.Value ? dr["ChargeTcKimlik"].ToString() : "",
                    ChargeVkn = dr["ChargeVkn"] != DBNull.Value ? dr["ChargeVkn"].ToString() : "",
                    DocNumber = dr["DocNumber"] != DBNull.Value ? dr["DocNumber"].ToString() : "",
                    FeeAmount = dr["FeeAmount"] != DBNull.Value ? Convert.ToDouble(dr["FeeAmount"]) : 0,
                    FeeCurrency = dr["FeeCurrency"] != DBNull.Value ? dr["FeeCurrency"].GetDBInt32() : 0,
                    FeeExplanationNo = dr["FeeExplanationNo"] != DBNull.Value ? dr["FeeExplanationNo"].GetDBInt32() : 0,
                    FeeType = dr["FeeType"] != DBNull.Value ? dr["FeeType"].GetDBInt32() : 0,
                    FxRate = dr["FxRate"] != DBNull.Value ? Convert.ToDouble(dr["FxRate"]) : 0,
                    FxType = dr["FxType"] != DBNull.Value ? dr["FxType"].GetDBInt32() : 0,
                    Guid = dr["Guid"] != DBNull.Value ? Guid.Parse(dr["Guid"].ToString()) : Guid.Empty,
                    ChargeType = dr["ChargeType"] != DBNull.Value ? dr["ChargeType"].GetDBInt32() : 0,
                    WrittenDatetime = dr["WrittenDatetime"] != DBNull.Value ? dr["WrittenDatetime"].GetDBDateTime() : Convert.ToDateTime(dr["WrittenDatetime"]),
                    Instructions = dr["Instructions"] != DBNull.Value ? dr["Instructions"].ToString() : "",
                    InvoiceNumber = dr["InvoiceNumber"] != DBNull.Value ? dr["InvoiceNumber"].ToString() : "",
                    IsScanned = dr["IsScanned"] != DBNull.Value ? dr["IsScanned"].GetDBBool() : false,
                    LegalCapacity = dr["LegalCapacity"] != DBNull.Value ? dr["LegalCapacity"].GetDBInt32() : 0,
                    PayrollDocNo = dr["PayrollDocNo"] != DBNull.Value ? dr["PayrollDocNo"].GetDBInt64() : 0,
                    PayrollPersonNo = dr["PayrollPersonNo"] != DBNull.Value ? dr["PayrollPersonNo"].GetDBInt64() : 0,
                    ReceiptFlag = dr["ReceiptFlag"] != DBNull.Value ? dr["ReceiptFlag"].GetDBInt32() : 0,
                    ReferenceNo = dr["ReferenceNo"] != DBNull.Value ? dr["ReferenceNo"].ToString() : "",
                    RegulationType = dr["RegulationType"] != DBNull.Value ? dr["RegulationType"].GetDBInt32() : 0,
                    Status = dr["Status"] != DBNull.Value ? dr["Status"].GetDBInt32() : 0,
                    StatusDescription = dr["StatusDescription"] != DBNull.Value ? dr["StatusDescription"].ToString() : "",
                    StatusDescriptionAp = dr["StatusDescriptionAp"] != DBNull.Value ? dr["StatusDescriptionAp"].ToString() : "",
                    StatusDescriptionTr = dr["StatusDescriptionTr"] != DBNull.Value ? dr["StatusDescriptionTr"].ToString() : "",
                    StatusDescriptionUk = dr["StatusDescriptionUk"] != DBNull.Value ? dr["StatusDescriptionUk"].ToString() : "",
                    StatusValueDate = dr["StatusValueDate"] != DBNull.Value ? dr["StatusValueDate"].GetDBDateTime() : Convert.ToDateTime(dr["StatusValueDate"]),
                    Style = dr["Style"] != DBNull.Value ? dr["Style"].GetDBInt32() : 0,
                    UserIban = dr["UserIban"] != DBNull.Value ? dr["UserIban"].ToString() : "",
                    ValueDate = dr["ValueDate"] != DBNull.Value ? dr["ValueDate"].GetDBDateTime() : Convert.ToDateTime(dr["ValueDate"]),
                    WsBranchId = dr["WsBranchId"] != DBNull.Value ? dr["WsBranchId"].GetDBInt64() : 0,
                    Channel = dr["Channel"] != DBNull.Value ? dr["Channel"].GetDBInt32() : 0,
                    ModuleCode = dr["ModuleCode"] != DBNull.Value ? dr["ModuleCode"].GetDBInt64() : 0

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the rows to WsWrittenPaymentTrans.
        /// </summary>
        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTransList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<WsWrittenPaymentTrans> returnData = WsWrittenPaymentTrans(dr);
            return returnData;
        }

        #endregion

        #region PhoneLogCall

        /// <summary>
        /// Maps call log rows. IsInbound defaults to false on null, so a call with no direction
        /// recorded reads as outbound.
        /// </summary>
        #if REPEAT // built in DTO.SelectionRows-WsSynenexAccountBalanceTrans.cs
        public static List<PhoneLogCall> PhoneLogCall(SqlDataReader dr)
        {
            var list = new List<PhoneLogCall>();
            while (dr.Read())
            {
                // StartDate, StartTime and StartDateTime are three separate columns, and EndDate,
                // EndTime and EndDateTime likewise. Nothing here checks that they agree, and
                // CreateTime stays text beside CreateDate.
                list.Add(new PhoneLogCall()
                {
                    CreateDate = dr["CreateDate"] != DBNull.Value ? dr["CreateDate"].GetDBDateTime() : Convert.ToDateTime(dr["CreateDate"]),
                    EndTime = dr["EndTime"] != DBNull.Value ? dr["EndTime"].GetDBDateTime() : Convert.ToDateTime(dr["EndTime"]),
                    LogId = dr["LogId"] != DBNull.Value ? dr["LogId"].GetDBInt64() : 0,
                    ModuleId = dr["ModuleId"] != DBNull.Value ? dr["ModuleId"].GetDBInt32() : 0,
                    Notes = dr["Notes"] != DBNull.Value ? dr["Notes"].ToString() : "",
                    StartTime = dr["StartTime"] != DBNull.Value ? dr["StartTime"].GetDBDateTime() : Convert.ToDateTime(dr["StartTime"]),
                    StartDate = dr["StartDate"] != DBNull.Value ? dr["StartDate"].GetDBDateTime() : Convert.ToDateTime(dr["StartDate"]),
                    EndDate = dr["EndDate"] != DBNull.Value ? dr["EndDate"].GetDBDateTime() : Convert.ToDateTime(dr["EndDate"]),
                    ContactNameSurname = dr["ContactNameSurname"] != DBNull.Value ? dr["ContactNameSurname"].ToString() : "",
                    ContactId = dr["ContactId"] != DBNull.Value ? dr["ContactId"].GetDBInt64() : 0,
                    ContactPhoneNum = dr["ContactPhoneNum"] != DBNull.Value ? dr["ContactPhoneNum"].ToString() : "",
                    CreateGuid = dr["CreateGuid"] != DBNull.Value ? Guid.Parse(dr["CreateGuid"].ToString()) : Guid.Empty,
                    CreateId = dr["CreateId"] != DBNull.Value ? dr["CreateId"].GetDBInt32() : 0,
                    CreateTime = dr["CreateTime"] != DBNull.Value ? dr["CreateTime"].ToString() : "",
                    IsInbound = dr["IsInbound"] != DBNull.Value ? dr["IsInbound"].GetDBBool() : false,
                    LogSubId = dr["LogSubId"] != DBNull.Value ? dr["LogSubId"].GetDBInt32() : 0,
                    ProcessName = dr["ProcessName"] != DBNull.Value ? dr["ProcessName"].ToString() : "",
                    ProductId = dr["ProductId"] != DBNull.Value ? dr["ProductId"].GetDBInt64() : 0,
                    TransactionCode = dr["TransactionCode"] != DBNull.Value ? dr["TransactionCode"].GetDBInt32() : 0,
                    EndDateTime = dr["EndDateTime"] != DBNull.Value ? dr["EndDateTime"].GetDBDateTime() : Convert.ToDateTime(dr["EndDateTime"]),
                    StartDateTime = dr["StartDateTime"] != DBNull.Value ? dr["StartDateTime"].GetDBDateTime() : Convert.ToDateTime(dr["StartDateTime"])

                });
            }
            return list;
        }
        #endif

        /// <summary>
        /// Runs the SQL and maps the call log rows in query order.
        /// </summary>
        public static async Task<List<PhoneLogCall>> PhoneLogCallList(string sqlCmdText)
        {
            var dr = await Utils.V(sqlCmdText);
            List<PhoneLogCall> returnData = PhoneLogCall(dr);
            return returnData;
        }

        #endregion

        #endregion

    }

}
