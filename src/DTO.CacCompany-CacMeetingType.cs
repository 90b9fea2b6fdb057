using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Data;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region 公司籍
        /// <summary>
        /// 取得公司籍資料
        /// </summary>
        public static async Task<List<CacCompany>> CacCompanyAsync(string str)
        {
            // The string is handed to Utils.V as it stands. This overload returns only the rows,
            // so a caller that also needs the executed text and parameters should use the
            // IDbCommand overload.
            SqlDataReader reader = await Utils.V(str);
            List<CacCompany> models = CacCompany(reader);
            return models;
        }
        /// <summary>
        /// 取得公司籍資料
        /// </summary>
        public static async Task<GetAfter<CacCompany>> CacCompanyAsync(IDbCommand iDbCommand)
        {
            // No exception is caught here. A failure in Utils.V or in the row mapping surfaces
            // through the returned task, and no GetAfter is produced.
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCompany> models = CacCompany(reader);
            // CommandText and the parameter collection go back with the list, so the caller can
            // see which statement and values produced these rows. The list holds one entry per row
            // and is empty when nothing matched.
            return new GetAfter<CacCompany>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司籍資料
        /// </summary>
        #if REPEAT // built in DTO.CacAffiliatesAdded-CacCompanyLien.cs
        public static List<CacCompany> CacCompany(SqlDataReader reader)
        {
            // The reader is read forward to its end. Rows the caller already consumed are not
            // included, and the reader cannot be read again afterwards.
            var models = CacCompanyTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCompany> CacCompanyTask(SqlDataReader reader)
        {
            List<CacCompany> models = new List<CacCompany>();

            // Read returns false once the rows run out, so an empty result gives an empty list,
            // never null. A conversion exception on any row ends the whole call, and the rows
            // mapped before it are lost with the local list.
            while (reader.Read())
            {

                CacCompany model = new CacCompany
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyName = reader["CompanyName"] == DBNull.Value ? default : (string)reader["CompanyName"],
                    CompanyRemark = reader["CompanyRemark"] == DBNull.Value ? default : (string)reader["CompanyRemark"],
                    CompanyChName = reader["CompanyChName"] == DBNull.Value ? default : (string)reader["CompanyChName"],
                    CompanyEnAddress = reader["CompanyEnAddress"] == DBNull.Value ? default : (string)reader["CompanyEnAddress"],
                    CompanyEnName = reader["CompanyEnName"] == DBNull.Value ? default : (string)reader["CompanyEnName"],
                    CompanyPrincipal = reader["CompanyPrincipal"] == DBNull.Value ? default : (string)reader["CompanyPrincipal"],
                    CompanyForm = reader["CompanyForm"] == DBNull.Value ? default : (string)reader["CompanyForm"],
                    CompanyType = reader["CompanyType"] == DBNull.Value ? default : (string)reader["CompanyType"],
                    BusinessName = reader["BusinessName"] == DBNull.Value ? default : (string)reader["BusinessName"],
                    Getdate = reader["Getdate"] == DBNull.Value ? default : Convert.ToDateTime(reader["Getdate"]),
                    InvestorName = reader["InvestorName"] == DBNull.Value ? default : (string)reader["InvestorName"],
                    BusinessId = reader["BusinessId"] == DBNull.Value ? default : (string)reader["BusinessId"],
                    GovernmentRegistrationCode = reader["GovernmentRegistrationCode"] == DBNull.Value ? default : (string)reader["GovernmentRegistrationCode"],
                    Taxid = reader["Taxid"] == DBNull.Value ? default : (string)reader["Taxid"],
                    CompanyEmail = reader["CompanyEmail"] == DBNull.Value ? default : (string)reader["CompanyEmail"],
                    BusinessPlaceName = reader["BusinessPlaceName"] == DBNull.Value ? default : (string)reader["BusinessPlaceName"],
                    ContactPersonName = reader["ContactPersonName"] == DBNull.Value ? default : (string)reader["ContactPersonName"],
                    Telephone = reader["Telephone"] == DBNull.Value ? default : (string)reader["Telephone"],
                    Mobile = reader["Mobile"] == DBNull.Value ? default : (string)reader["Mobile"],
                    Address = reader["Address"] == DBNull.Value ? default : (string)reader["Address"],
                    CigaretteNumber = reader["CigaretteNumber"] == DBNull.Value ? default : (string)reader["CigaretteNumber"],
                    AuthAp = reader["AuthAp"] == DBNull.Value ? default : Convert.ToBoolean(reader["AuthAp"]),
                    AuthPayabl = reader["AuthPayabl"] == DBNull.Value ? default : Convert.ToBoolean(reader["AuthPayabl"]),
                    AuthWb = reader["AuthWb"] == DBNull.Value ? default : Convert.ToBoolean(reader["AuthWb"]),
                    AuthMp = reader["AuthMp"] == DBNull.Value ? default : Convert.ToBoolean(reader["AuthMp"]),
                    FactoryIden = reader["FactoryIden"] == DBNull.Value ? default : Convert.ToBoolean(reader["FactoryIden"]),
                    Gint7 = reader["Gint7"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint7"]),
                    Gint8 = reader["Gint8"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint8"]),
                    Gint9 = reader["Gint9"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint9"]),
                    Gint10 = reader["Gint10"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint10"]),
                    SpecialCompany = reader["SpecialCompany"] == DBNull.Value ? default : Convert.ToBoolean(reader["SpecialCompany"]),
                    Gnvarchar3 = reader["Gnvarchar3"] == DBNull.Value ? default : (string)reader["Gnvarchar3"],
                    Gnvarchar4 = reader["Gnvarchar4"] == DBNull.Value ? default : (string)reader["Gnvarchar4"],
                    Gnvarchar5 = reader["Gnvarchar5"] == DBNull.Value ? default : (string)reader["Gnvarchar5"],
                    Gnvarchar6 = reader["Gnvarchar6"] == DBNull.Value ? default : (string)reader["Gnvarchar6"],
                    Gnvarchar7 = reader["Gnvarchar7"] == DBNull.Value ? default : (string)reader["Gnvarchar7"],
                    Gnvarchar8 = reader["Gnvarchar8"] == DBNull.Value ? default : (string)reader["Gnvarchar8"],
                    Gnvarchar9 = reader["Gnvarchar9"] == DBNull.Value ? default : (string)reader["Gnvarchar9"],
                    Gnvarchar10 = reader["Gnvarchar10"] == DBNull.Value ? default : (string)reader["Gnvarchar10"],
                    Gbool1 = reader["Gbool1"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool1"]),
                    Gbool2 = reader["Gbool2"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool2"]),
                    Gbool3 = reader["Gbool3"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool3"]),
                    Gbool4 = reader["Gbool4"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool4"]),
                    Gbool5 = reader["Gbool5"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool5"]),
                    Gbool6 = reader["Gbool6"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool6"]),
                    Gbool7 = reader["Gbool7"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool7"]),
                    Gbool8 = reader["Gbool8"] == DBNull.Value ? default : Convert.ToBoolean(reader["Gbool8"]),
                    Gamount = reader["Gamount"] == DBNull.Value ? default : Convert.ToDecimal(reader["Gamount"]),
                    GintMe = reader["GintMe"] == DBNull.Value ? default : Convert.ToInt32(reader["GintMe"]),
                    GintUnitprice = reader["GintUnitprice"] == DBNull.Value ? default : Convert.ToDecimal(reader["GintUnitprice"]),
                    CompanyNationality = reader["CompanyNationality"] == DBNull.Value ? default : (string)reader["CompanyNationality"],
                    CompanyAvatarParth = reader["CompanyAvatarParth"] == DBNull.Value ? default : (string)reader["CompanyAvatarParth"],
                    CompanyIntroduction = reader["CompanyIntroduction"] == DBNull.Value ? default : (string)reader["CompanyIntroduction"]


                };




                // Rows are kept in the order the query returns them. Duplicate rows become
                // duplicate entries, because nothing here checks Iden.
                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 公司籍股東

        /// <summary>
        /// 取得公司籍股東資料
        /// </summary>
        public static async Task<List<CacShareholder>> CacShareholderAsync(string str)
        {
            // The string goes to Utils.V unchanged, and exceptions from the query or the mapping
            // surface through the returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacShareholder> models = CacShareholder(reader);
            return models;
        }
        /// <summary>
        /// 取得公司籍股東資料
        /// </summary>
        public static async Task<GetAfter<CacShareholder>> CacShareholderAsync(IDbCommand iDbCommand)
        {
            // The statement text and parameters are returned with the rows so the caller can trace
            // the query. Nothing is caught, so a failure gives no GetAfter.
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacShareholder> models = CacShareholder(reader);
            return new GetAfter<CacShareholder>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司籍股東資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacShareholder> CacShareholder(SqlDataReader reader)
        {
            var models = CacShareholderTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacShareholder> CacShareholderTask(SqlDataReader reader)
        {
            List<CacShareholder> models = new List<CacShareholder>();

            // An empty result gives an empty list. A conversion failure on any row throws and
            // discards the rows already mapped.
            while (reader.Read())
            {

                // As in CacCompanyTask, every column named here must be selected or the first row
                // throws IndexOutOfRangeException, and a NULL gives the type default. ShareQty
                // through ShareQty6, ShareholderIden and Counter go through Convert.ToInt32. A
                // fractional share count is rounded half to even, so 10.5 gives 10 and 11.5 gives
                // 12, and anything above 2,147,483,647 throws OverflowException. Nominal,
                // Contributed, MonetaryStockholders, Price and ShareSum stay decimal and keep
                // their fractions. A NULL CompanyIden or ShareholderIden reads as 0. Text columns
                // such as IdNo and ShareholderGovernmentUnified_No are cast straight to string, so
                // they must come back as character data in this result set.
                CacShareholder model = new CacShareholder
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    ShareholderName = reader["ShareholderName"] == DBNull.Value ? default : (string)reader["ShareholderName"],
                    CapitalTypeId = reader["CapitalTypeId"] == DBNull.Value ? default : (string)reader["CapitalTypeId"],
                    ShareQty = reader["ShareQty"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty"]),
                    ShareQty1 = reader["ShareQty1"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty1"]),
                    ShareQty2 = reader["ShareQty2"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty2"]),
                    ShareQty3 = reader["ShareQty3"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty3"]),
                    ShareQty4 = reader["ShareQty4"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty4"]),
                    ShareQty5 = reader["ShareQty5"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty5"]),
                    ShareQty6 = reader["ShareQty6"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty6"]),
                    Nominal = reader["Nominal"] == DBNull.Value ? default : Convert.ToDecimal(reader["Nominal"]),
                    Contributed = reader["Contributed"] == DBNull.Value ? default : Convert.ToDecimal(reader["Contributed"]),
                    ShareholderIden = reader["ShareholderIden"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareholderIden"]),
                    EntityAddress = reader["EntityAddress"] == DBNull.Value ? default : (string)reader["EntityAddress"],
                    IdNo = reader["IdNo"] == DBNull.Value ? default : (string)reader["IdNo"],
                    ShareholderGovernmentUnified_No = reader["ShareholderGovernmentUnified_No"] == DBNull.Value ? default : (string)reader["ShareholderGovernmentUnified_No"],
                    EntityAddress2 = reader["EntityAddress2"] == DBNull.Value ? default : (string)reader["EntityAddress2"],
                    ShareholderMonetaryStockholders = reader["ShareholderMonetaryStockholders"] == DBNull.Value ? default : (string)reader["ShareholderMonetaryStockholders"],
                    MonetaryStockholders = reader["MonetaryStockholders"] == DBNull.Value ? default : Convert.ToDecimal(reader["MonetaryStockholders"]),
                    Santos = reader["Santos"] == DBNull.Value ? default : (string)reader["Santos"],
                    Santos2 = reader["Santos2"] == DBNull.Value ? default : (string)reader["Santos2"],
                    Price = reader["Price"] == DBNull.Value ? default : Convert.ToDecimal(reader["Price"]),
                    Counter = reader["Counter"] == DBNull.Value ? default : Convert.ToInt32(reader["Counter"]),
                    ShareholderAddress1 = reader["ShareholderAddress1"] == DBNull.Value ? default : (string)reader["ShareholderAddress1"],
                    ShareholderAddress2 = reader["ShareholderAddress2"] == DBNull.Value ? default : (string)reader["ShareholderAddress2"],
                    ShareholderRemark = reader["ShareholderRemark"] == DBNull.Value ? default : (string)reader["ShareholderRemark"],
                    ShareSum = reader["ShareSum"] == DBNull.Value ? default : Convert.ToDecimal(reader["ShareSum"]),
                    ShareholderNationality = reader["ShareholderNationality"] == DBNull.Value ? default : (string)reader["ShareholderNationality"],
                    ShareholderSex = reader["ShareholderSex"] == DBNull.Value ? default : (string)reader["ShareholderSex"],
                    AnalysisCompanyNumber = reader["AnalysisCompanyNumber"] == DBNull.Value ? default : (string)reader["AnalysisCompanyNumber"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 股東異動

        /// <summary>
        /// 取得股東異動資料
        /// </summary>
        public static async Task<List<CacSharesTransfer>> CacSharesTransferAsync(string str)
        {
            // The string goes to Utils.V unchanged, and any exception surfaces through the
            // returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacSharesTransfer> models = CacSharesTransfer(reader);
            return models;
        }
        /// <summary>
        /// 取得股東異動資料
        /// </summary>
        public static async Task<GetAfter<CacSharesTransfer>> CacSharesTransferAsync(IDbCommand iDbCommand)
        {
            // The returned GetAfter pairs the rows with the command's text and parameters. A
            // failure while reading throws instead of returning a partial list.
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacSharesTransfer> models = CacSharesTransfer(reader);
            return new GetAfter<CacSharesTransfer>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得股東異動資料
        /// </summary>
        #if REPEAT // built in DTO.CacShareholdersMeetingAttendance-CacRegistrationAppn.cs
        public static List<CacSharesTransfer> CacSharesTransfer(SqlDataReader reader)
        {
            var models = CacSharesTransferTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacSharesTransfer> CacSharesTransferTask(SqlDataReader reader)
        {
            List<CacSharesTransfer> models = new List<CacSharesTransfer>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // HappenDate, ResolutionAgreeDate and VoteSumDate read as DateTime.MinValue when
                // NULL, so code that compares or sorts by these dates will place unset rows first.
                // ShareTransferor and ShareTransferee stay decimal. TransferorIden,
                // TransfereeIden, ShareholderIden and the two resolution counters are Int32 and
                // read as 0 when NULL. A count with a fraction is rounded half to even by
                // Convert.ToInt32. Every named column must be selected or the indexer throws
                // IndexOutOfRangeException.
                CacSharesTransfer model = new CacSharesTransfer
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    ShareholderName = reader["ShareholderName"] == DBNull.Value ? default : (string)reader["ShareholderName"],
                    TransferorName = reader["TransferorName"] == DBNull.Value ? default : (string)reader["TransferorName"],
                    TransfereeName = reader["TransfereeName"] == DBNull.Value ? default : (string)reader["TransfereeName"],
                    ChangeType = reader["ChangeType"] == DBNull.Value ? default : (string)reader["ChangeType"],
                    HappenDate = reader["HappenDate"] == DBNull.Value ? default : Convert.ToDateTime(reader["HappenDate"]),
                    Resolution = reader["Resolution"] == DBNull.Value ? default : (string)reader["Resolution"],
                    ResolutionAgree = reader["ResolutionAgree"] == DBNull.Value ? default : (string)reader["ResolutionAgree"],
                    ResolutionAgree2 = reader["ResolutionAgree2"] == DBNull.Value ? default : (string)reader["ResolutionAgree2"],
                    ResolutionAgreeCounter = reader["ResolutionAgreeCounter"] == DBNull.Value ? default : Convert.ToInt32(reader["ResolutionAgreeCounter"]),
                    ResolutionNoCounter = reader["ResolutionNoCounter"] == DBNull.Value ? default : Convert.ToInt32(reader["ResolutionNoCounter"]),
                    ResolutionAgreeDate = reader["ResolutionAgreeDate"] == DBNull.Value ? default : Convert.ToDateTime(reader["ResolutionAgreeDate"]),
                    VoteSumDate = reader["VoteSumDate"] == DBNull.Value ? default : Convert.ToDateTime(reader["VoteSumDate"]),
                    ChangeReason = reader["ChangeReason"] == DBNull.Value ? default : (string)reader["ChangeReason"],
                    Remark = reader["Remark"] == DBNull.Value ? default : (string)reader["Remark"],
                    ShareTransferor = reader["ShareTransferor"] == DBNull.Value ? default : Convert.ToDecimal(reader["ShareTransferor"]),
                    ShareTransferee = reader["ShareTransferee"] == DBNull.Value ? default : Convert.ToDecimal(reader["ShareTransferee"]),
                    ShareholderIden = reader["ShareholderIden"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareholderIden"]),
                    TransferorIden = reader["TransferorIden"] == DBNull.Value ? default : Convert.ToInt32(reader["TransferorIden"]),
                    TransfereeIden = reader["TransfereeIden"] == DBNull.Value ? default : Convert.ToInt32(reader["TransfereeIden"]),
                    Gnvarchar10 = reader["Gnvarchar10"] == DBNull.Value ? default : (string)reader["Gnvarchar10"],
                    Price = reader["Price"] == DBNull.Value ? default : Convert.ToDecimal(reader["Price"]),
                    Counter = reader["Counter"] == DBNull.Value ? default : Convert.ToInt32(reader["Counter"])
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 資本額

        /// <summary>
        /// 取得資本額資料
        /// </summary>
        public static async Task<List<CacCapitalAllotment>> CacCapitalAllotmentAsync(string str)
        {
            // The string goes to Utils.V unchanged, and any exception surfaces through the
            // returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacCapitalAllotment> models = CacCapitalAllotment(reader);
            return models;
        }
        /// <summary>
        /// 取得資本額資料
        /// </summary>
        public static async Task<GetAfter<CacCapitalAllotment>> CacCapitalAllotmentAsync(IDbCommand iDbCommand)
        {
            // The rows come back with the command's text and parameters. A failure while reading
            // throws instead of returning a partial list.
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCapitalAllotment> models = CacCapitalAllotment(reader);
            return new GetAfter<CacCapitalAllotment>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得資本額資料
        /// </summary>
        #if REPEAT // built in DTO.CacAffiliatesAdded-CacCompanyLien.cs
        public static List<CacCapitalAllotment> CacCapitalAllotment(SqlDataReader reader)
        {
            var models = CacCapitalAllotmentTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCapitalAllotment> CacCapitalAllotmentTask(SqlDataReader reader)
        {
            List<CacCapitalAllotment> models = new List<CacCapitalAllotment>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // Contributed is cast to string here, so this query must return it as character
                // data. The same name is read as decimal in CacShareholderTask, and a numeric
                // column here throws InvalidCastException. NumberShares is decimal, while ShareQty
                // and SubscriptionSumCounter go through Convert.ToInt32 and round halves to even.
                // A NULL amount reads as 0, so a sum built from these records treats unset amounts
                // as zero.
                CacCapitalAllotment model = new CacCapitalAllotment
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    CapitalTypeId = reader["CapitalTypeId"] == DBNull.Value ? default : (string)reader["CapitalTypeId"],
                    NumberShares = reader["NumberShares"] == DBNull.Value ? default : Convert.ToDecimal(reader["NumberShares"]),
                    ShareValue = reader["ShareValue"] == DBNull.Value ? default : Convert.ToDecimal(reader["ShareValue"]),
                    AssetTotalAmount = reader["AssetTotalAmount"] == DBNull.Value ? default : Convert.ToDecimal(reader["AssetTotalAmount"]),
                    Subscription = reader["Subscription"] == DBNull.Value ? default : Convert.ToDecimal(reader["Subscription"]),
                    SubscriptionSumCounter = reader["SubscriptionSumCounter"] == DBNull.Value ? default : Convert.ToInt32(reader["SubscriptionSumCounter"]),
                    SubscriptionSumAmount = reader["SubscriptionSumAmount"] == DBNull.Value ? default : Convert.ToDecimal(reader["SubscriptionSumAmount"]),
                    SubscriptionSumAmount2 = reader["SubscriptionSumAmount2"] == DBNull.Value ? default : Convert.ToDecimal(reader["SubscriptionSumAmount2"]),
                    Gint1 = reader["Gint1"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint1"]),
                    Contributed = reader["Contributed"] == DBNull.Value ? default : (string)reader["Contributed"],
                    ShareholderIden = reader["ShareholderIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["ShareholderIden"]),
                    ShareQty = reader["ShareQty"] == DBNull.Value ? default : Convert.ToInt32(reader["ShareQty"])
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 資本額變動資料

        /// <summary>
        /// 取得資本額變動資料
        /// </summary>
        public static async Task<List<CacCapitalChange>> CacCapitalChangeAsync(string str)
        {
            // The string goes to Utils.V unchanged, and any exception surfaces through the
            // returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacCapitalChange> models = CacCapitalChange(reader);
            return models;
        }
        /// <summary>
        /// 取得資本額變動資料
        /// </summary>
        public static async Task<GetAfter<CacCapitalChange>> CacCapitalChangeAsync(IDbCommand iDbCommand)
        {
            // The rows come back with the command's text and parameters. A failure while reading
            // throws instead of returning a partial list.
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCapitalChange> models = CacCapitalChange(reader);
            return new GetAfter<CacCapitalChange>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得資本額變動資料
        /// </summary>
        #if REPEAT // built in DTO.CacAffiliatesAdded-CacCompanyLien.cs
        public static List<CacCapitalChange> CacCapitalChange(SqlDataReader reader)
        {
            var models = CacCapitalChangeTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCapitalChange> CacCapitalChangeTask(SqlDataReader reader)
        {
            List<CacCapitalChange> models = new List<CacCapitalChange>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // A NULL ChangeBeforeCapital or ChangeAfterCapital reads as 0. For example, a
                // before value of NULL and an after value of 1000 give a difference of 1000 if the
                // caller subtracts the two. Both stay decimal, so fractions are kept.
                CacCapitalChange model = new CacCapitalChange
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    CompanyName = reader["CompanyName"] == DBNull.Value ? default : (string)reader["CompanyName"],
                    ChangeAfterCapital = reader["ChangeAfterCapital"] == DBNull.Value ? default : Convert.ToDecimal(reader["ChangeAfterCapital"]),
                    ChangeBeforeCapital = reader["ChangeBeforeCapital"] == DBNull.Value ? default : Convert.ToDecimal(reader["ChangeBeforeCapital"]),
                    ChangeFieldName = reader["ChangeFieldName"] == DBNull.Value ? default : (string)reader["ChangeFieldName"],
                    ChangeReason = reader["ChangeReason"] == DBNull.Value ? default : (string)reader["ChangeReason"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 公司印鑑留存

        /// <summary>
        /// 取得公司印鑑留存資料
        /// </summary>
        public static async Task<List<CacCompanyLien>> CacCompanyLienAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacCompanyLien> models = CacCompanyLien(reader);
            return models;
        }
        /// <summary>
        /// 取得公司印鑑留存資料
        /// </summary>
        public static async Task<GetAfter<CacCompanyLien>> CacCompanyLienAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCompanyLien> models = CacCompanyLien(reader);
            return new GetAfter<CacCompanyLien>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司印鑑留存資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacCompanyLien> CacCompanyLien(SqlDataReader reader)
        {
            var models = CacCompanyLienTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCompanyLien> CacCompanyLienTask(SqlDataReader reader)
        {
            List<CacCompanyLien> models = new List<CacCompanyLien>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // HoldersDate is cast to string while HoldersDate2 goes through Convert.ToDecimal,
                // so the query must return the first as character data and the second as a number.
                // Char3 to Char16 must also be character data, or the string cast throws
                // InvalidCastException. A NULL CompanyIden reads as 0.
                CacCompanyLien model = new CacCompanyLien
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    Char3 = reader["Char3"] == DBNull.Value ? default : (string)reader["Char3"],
                    Char4 = reader["Char4"] == DBNull.Value ? default : (string)reader["Char4"],
                    Char5 = reader["Char5"] == DBNull.Value ? default : (string)reader["Char5"],
                    Char6 = reader["Char6"] == DBNull.Value ? default : (string)reader["Char6"],
                    Char7 = reader["Char7"] == DBNull.Value ? default : (string)reader["Char7"],
                    Char8 = reader["Char8"] == DBNull.Value ? default : (string)reader["Char8"],
                    Char9 = reader["Char9"] == DBNull.Value ? default : (string)reader["Char9"],
                    Char10 = reader["Char10"] == DBNull.Value ? default : (string)reader["Char10"],
                    Char11 = reader["Char11"] == DBNull.Value ? default : (string)reader["Char11"],
                    Char12 = reader["Char12"] == DBNull.Value ? default : (string)reader["Char12"],
                    Char13 = reader["Char13"] == DBNull.Value ? default : (string)reader["Char13"],
                    Char14 = reader["Char14"] == DBNull.Value ? default : (string)reader["Char14"],
                    Char15 = reader["Char15"] == DBNull.Value ? default : (string)reader["Char15"],
                    Char16 = reader["Char16"] == DBNull.Value ? default : (string)reader["Char16"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    HoldersDate = reader["HoldersDate"] == DBNull.Value ? default : (string)reader["HoldersDate"],
                    HoldersDate2 = reader["HoldersDate2"] == DBNull.Value ? default : Convert.ToDecimal(reader["HoldersDate2"]),
                    CompanyLienType = reader["CompanyLienType"] == DBNull.Value ? default : (string)reader["CompanyLienType"],
                    CompanyLienName = reader["CompanyLienName"] == DBNull.Value ? default : (string)reader["CompanyLienName"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 公司印鑑留存從屬檔

        /// <summary>
        /// 取得公司印鑑留存從屬檔資料
        /// </summary>
        public static async Task<List<CacCompanyLienAttachment>> CacCompanyLienAttachmentAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacCompanyLienAttachment> models = CacCompanyLienAttachment(reader);
            return models;
        }
        /// <summary>
        /// 取得公司印鑑留存從屬檔資料
        /// </summary>
        public static async Task<GetAfter<CacCompanyLienAttachment>> CacCompanyLienAttachmentAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCompanyLienAttachment> models = CacCompanyLienAttachment(reader);
            return new GetAfter<CacCompanyLienAttachment>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司印鑑留存從屬檔資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacCompanyLienAttachment> CacCompanyLienAttachment(SqlDataReader reader)
        {
            var models = CacCompanyLienAttachmentTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCompanyLienAttachment> CacCompanyLienAttachmentTask(SqlDataReader reader)
        {
            List<CacCompanyLienAttachment> models = new List<CacCompanyLienAttachment>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // CompanyLienIden and CompanyIden read as 0 when NULL. HoldersDate must be text
                // and HoldersDate2 numeric. Char1 to Char14 must come back as character data, or
                // the string cast throws InvalidCastException.
                CacCompanyLienAttachment model = new CacCompanyLienAttachment
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyLienType = reader["CompanyLienType"] == DBNull.Value ? default : (string)reader["CompanyLienType"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    CompanyLienIden = reader["CompanyLienIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyLienIden"]),
                    Remark = reader["Remark"] == DBNull.Value ? default : (string)reader["Remark"],
                    HoldersDate = reader["HoldersDate"] == DBNull.Value ? default : (string)reader["HoldersDate"],
                    HoldersDate2 = reader["HoldersDate2"] == DBNull.Value ? default : Convert.ToDecimal(reader["HoldersDate2"]),
                    Char1 = reader["Char1"] == DBNull.Value ? default : (string)reader["Char1"],
                    Char2 = reader["Char2"] == DBNull.Value ? default : (string)reader["Char2"],
                    Char3 = reader["Char3"] == DBNull.Value ? default : (string)reader["Char3"],
                    Char4 = reader["Char4"] == DBNull.Value ? default : (string)reader["Char4"],
                    Char5 = reader["Char5"] == DBNull.Value ? default : (string)reader["Char5"],
                    Char6 = reader["Char6"] == DBNull.Value ? default : (string)reader["Char6"],
                    Char7 = reader["Char7"] == DBNull.Value ? default : (string)reader["Char7"],
                    Char8 = reader["Char8"] == DBNull.Value ? default : (string)reader["Char8"],
                    Char9 = reader["Char9"] == DBNull.Value ? default : (string)reader["Char9"],
                    Char10 = reader["Char10"] == DBNull.Value ? default : (string)reader["Char10"],
                    Char11 = reader["Char11"] == DBNull.Value ? default : (string)reader["Char11"],
                    Char12 = reader["Char12"] == DBNull.Value ? default : (string)reader["Char12"],
                    Char13 = reader["Char13"] == DBNull.Value ? default : (string)reader["Char13"],
                    Char14 = reader["Char14"] == DBNull.Value ? default : (string)reader["Char14"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 公司印鑑留存從屬檔類型

        /// <summary>
        /// 取得公司印鑑留存從屬檔類型資料
        /// </summary>
        public static async Task<List<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacCompanyLienAttachmentType> models = CacCompanyLienAttachmentType(reader);
            return models;
        }
        /// <summary>
        /// 取得公司印鑑留存從屬檔類型資料
        /// </summary>
        public static async Task<GetAfter<CacCompanyLienAttachmentType>> CacCompanyLienAttachmentTypeAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCompanyLienAttachmentType> models = CacCompanyLienAttachmentType(reader);
            return new GetAfter<CacCompanyLienAttachmentType>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司印鑑留存從屬檔類型資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacCompanyLienAttachmentType> CacCompanyLienAttachmentType(SqlDataReader reader)
        {
            var models = CacCompanyLienAttachmentTypeTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCompanyLienAttachmentType> CacCompanyLienAttachmentTypeTask(SqlDataReader reader)
        {
            List<CacCompanyLienAttachmentType> models = new List<CacCompanyLienAttachmentType>();

            while (reader.Read())
            {

                // Only the shared audit columns plus LienType are read, so a query for this type
                // needs no company columns. Every named column must still be present.
                CacCompanyLienAttachmentType model = new CacCompanyLienAttachmentType
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    LienType = reader["LienType"] == DBNull.Value ? default : (string)reader["LienType"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 公司印鑑留存持有人

        /// <summary>
        /// 取得公司印鑑留存持有人資料
        /// </summary>
        public static async Task<List<CacCompanyLienHolders>> CacCompanyLienHoldersAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacCompanyLienHolders> models = CacCompanyLienHolders(reader);
            return models;
        }
        /// <summary>
        /// 取得公司印鑑留存持有人資料
        /// </summary>
        public static async Task<GetAfter<CacCompanyLienHolders>> CacCompanyLienHoldersAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacCompanyLienHolders> models = CacCompanyLienHolders(reader);
            return new GetAfter<CacCompanyLienHolders>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得公司印鑑留存持有人資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacCompanyLienHolders> CacCompanyLienHolders(SqlDataReader reader)
        {
            var models = CacCompanyLienHoldersTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacCompanyLienHolders> CacCompanyLienHoldersTask(SqlDataReader reader)
        {
            List<CacCompanyLienHolders> models = new List<CacCompanyLienHolders>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // HoldersSwquence, HoldersDate2 and HoldersDate3 are read as decimal, while
                // HoldersDate is read as text. Char10 to Char20 must be character data. A NULL
                // CompanyIden or CompanyLienIden reads as 0, so a 0 here can come from either NULL
                // or a stored 0.
                CacCompanyLienHolders model = new CacCompanyLienHolders
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyLienType = reader["CompanyLienType"] == DBNull.Value ? default : (string)reader["CompanyLienType"],
                    Remark = reader["Remark"] == DBNull.Value ? default : (string)reader["Remark"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    CompanyLienIden = reader["CompanyLienIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyLienIden"]),
                    HoldersSwquence = reader["HoldersSwquence"] == DBNull.Value ? default : Convert.ToDecimal(reader["HoldersSwquence"]),
                    HoldersName = reader["HoldersName"] == DBNull.Value ? default : (string)reader["HoldersName"],
                    PersonalId = reader["PersonalId"] == DBNull.Value ? default : (string)reader["PersonalId"],
                    HoldersManager = reader["HoldersManager"] == DBNull.Value ? default : (string)reader["HoldersManager"],
                    HoldersCharder = reader["HoldersCharder"] == DBNull.Value ? default : (string)reader["HoldersCharder"],
                    HoldersDate = reader["HoldersDate"] == DBNull.Value ? default : (string)reader["HoldersDate"],
                    HoldersDate2 = reader["HoldersDate2"] == DBNull.Value ? default : Convert.ToDecimal(reader["HoldersDate2"]),
                    HoldersDate3 = reader["HoldersDate3"] == DBNull.Value ? default : Convert.ToDecimal(reader["HoldersDate3"]),
                    Char10 = reader["Char10"] == DBNull.Value ? default : (string)reader["Char10"],
                    Char11 = reader["Char11"] == DBNull.Value ? default : (string)reader["Char11"],
                    Char12 = reader["Char12"] == DBNull.Value ? default : (string)reader["Char12"],
                    Char13 = reader["Char13"] == DBNull.Value ? default : (string)reader["Char13"],
                    Char14 = reader["Char14"] == DBNull.Value ? default : (string)reader["Char14"],
                    Char15 = reader["Char15"] == DBNull.Value ? default : (string)reader["Char15"],
                    Char16 = reader["Char16"] == DBNull.Value ? default : (string)reader["Char16"],
                    Char17 = reader["Char17"] == DBNull.Value ? default : (string)reader["Char17"],
                    Char18 = reader["Char18"] == DBNull.Value ? default : (string)reader["Char18"],
                    Char19 = reader["Char19"] == DBNull.Value ? default : (string)reader["Char19"],
                    Char20 = reader["Char20"] == DBNull.Value ? default : (string)reader["Char20"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 股東會

        /// <summary>
        /// 取得股東會資料
        /// </summary>
        public static async Task<List<CacShareholdersMeeting>> CacShareholdersMeetingAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacShareholdersMeeting> models = CacShareholdersMeeting(reader);
            return models;
        }
        /// <summary>
        /// 取得股東會資料
        /// </summary>
        public static async Task<GetAfter<CacShareholdersMeeting>> CacShareholdersMeetingAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacShareholdersMeeting> models = CacShareholdersMeeting(reader);
            return new GetAfter<CacShareholdersMeeting>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得股東會資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacShareholdersMeeting> CacShareholdersMeeting(SqlDataReader reader)
        {
            var models = CacShareholdersMeetingTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacShareholdersMeeting> CacShareholdersMeetingTask(SqlDataReader reader)
        {
            List<CacShareholdersMeeting> models = new List<CacShareholdersMeeting>();

            // An empty result gives an empty list. An exception on any row discards everything
            // mapped so far.
            while (reader.Read())
            {

                // AllCapital goes through Convert.ToInt32, unlike AttenCapitalSum, OfferCapitalSum
                // and AgreeCapitalSum, which stay decimal. A stored total above 2,147,483,647
                // therefore throws OverflowException for the whole call, and a fractional total is
                // rounded half to even. MeetingCount, OfferCount and Gint1 follow the same Int32
                // rule. The attendance counts are decimal. MeetingDate and Gdate1 read as
                // DateTime.MinValue when NULL.
                CacShareholdersMeeting model = new CacShareholdersMeeting
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    MeetingCount = reader["MeetingCount"] == DBNull.Value ? default : Convert.ToInt32(reader["MeetingCount"]),
                    MeetingDate = reader["MeetingDate"] == DBNull.Value ? default : Convert.ToDateTime(reader["MeetingDate"]),
                    MeetingTypeId = reader["MeetingTypeId"] == DBNull.Value ? default : (string)reader["MeetingTypeId"],
                    MeetingSite = reader["MeetingSite"] == DBNull.Value ? default : (string)reader["MeetingSite"],
                    Chairman = reader["Chairman"] == DBNull.Value ? default : (string)reader["Chairman"],
                    Recorder = reader["Recorder"] == DBNull.Value ? default : (string)reader["Recorder"],
                    AttendNumber = reader["AttendNumber"] == DBNull.Value ? default : Convert.ToDecimal(reader["AttendNumber"]),
                    ElectronicAttendNumber = reader["ElectronicAttendNumber"] == DBNull.Value ? default : Convert.ToDecimal(reader["ElectronicAttendNumber"]),
                    AuthorizedAttendNumber = reader["AuthorizedAttendNumber"] == DBNull.Value ? default : Convert.ToDecimal(reader["AuthorizedAttendNumber"]),
                    AttenCapitalSum = reader["AttenCapitalSum"] == DBNull.Value ? default : Convert.ToDecimal(reader["AttenCapitalSum"]),
                    OfferCount = reader["OfferCount"] == DBNull.Value ? default : Convert.ToInt32(reader["OfferCount"]),
                    OfferCapitalSum = reader["OfferCapitalSum"] == DBNull.Value ? default : Convert.ToDecimal(reader["OfferCapitalSum"]),
                    AllCapital = reader["AllCapital"] == DBNull.Value ? 0 : Convert.ToInt32(reader["AllCapital"]),
                    AgreeCapitalSum = reader["AgreeCapitalSum"] == DBNull.Value ? default : Convert.ToDecimal(reader["AgreeCapitalSum"]),
                    Gint1 = reader["Gint1"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Gint1"]),
                    Gdate1 = reader["Gdate1"] == DBNull.Value ? default : Convert.ToDateTime(reader["Gdate1"])
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 股東會出席

        /// <summary>
        /// 取得股東會出席資料
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendanceAsync(string str)
        {
            // The string goes to Utils.V unchanged. Nothing is caught, so a query or mapping
            // failure surfaces through the returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacShareholdersMeetingAttendance> models = CacShareholdersMeetingAttendance(reader);
            return models;
        }

        #endregion




        #region 股東會從屬檔(影音檔)

        /// <summary>
        /// 取得股東會從屬檔(影音檔)資料
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachmentAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacShareholdersMeetingAttachment> models = CacShareholdersMeetingAttachment(reader);
            return models;
        }
        /// <summary>
        /// 取得股東會從屬檔(影音檔)資料
        /// </summary>
        public static async Task<GetAfter<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachmentAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacShareholdersMeetingAttachment> models = CacShareholdersMeetingAttachment(reader);
            return new GetAfter<CacShareholdersMeetingAttachment>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得股東會從屬檔(影音檔)資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachment(SqlDataReader reader)
        {
            var models = CacShareholdersMeetingAttachmentTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacShareholdersMeetingAttachment> CacShareholdersMeetingAttachmentTask(SqlDataReader reader)
        {
            List<CacShareholdersMeetingAttachment> models = new List<CacShareholdersMeetingAttachment>();

            while (reader.Read())
            {

                // ShareholdersMeetingIden and CompanyIden read as 0 when NULL.
                // MeetingAttachmentType, Remark and Char1 to Char14 are cast to string and must be
                // character data in this result set.
                CacShareholdersMeetingAttachment model = new CacShareholdersMeetingAttachment
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    CompanyId = reader["CompanyId"] == DBNull.Value ? default : (string)reader["CompanyId"],
                    MeetingAttachmentType = reader["MeetingAttachmentType"] == DBNull.Value ? default : (string)reader["MeetingAttachmentType"],
                    CompanyIden = reader["CompanyIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["CompanyIden"]),
                    ShareholdersMeetingIden = reader["ShareholdersMeetingIden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["ShareholdersMeetingIden"]),
                    Remark = reader["Remark"] == DBNull.Value ? default : (string)reader["Remark"],
                    Char1 = reader["Char1"] == DBNull.Value ? default : (string)reader["Char1"],
                    Char2 = reader["Char2"] == DBNull.Value ? default : (string)reader["Char2"],
                    Char3 = reader["Char3"] == DBNull.Value ? default : (string)reader["Char3"],
                    Char4 = reader["Char4"] == DBNull.Value ? default : (string)reader["Char4"],
                    Char5 = reader["Char5"] == DBNull.Value ? default : (string)reader["Char5"],
                    Char6 = reader["Char6"] == DBNull.Value ? default : (string)reader["Char6"],
                    Char7 = reader["Char7"] == DBNull.Value ? default : (string)reader["Char7"],
                    Char8 = reader["Char8"] == DBNull.Value ? default : (string)reader["Char8"],
                    Char9 = reader["Char9"] == DBNull.Value ? default : (string)reader["Char9"],
                    Char10 = reader["Char10"] == DBNull.Value ? default : (string)reader["Char10"],
                    Char11 = reader["Char11"] == DBNull.Value ? default : (string)reader["Char11"],
                    Char12 = reader["Char12"] == DBNull.Value ? default : (string)reader["Char12"],
                    Char13 = reader["Char13"] == DBNull.Value ? default : (string)reader["Char13"],
                    Char14 = reader["Char14"] == DBNull.Value ? default : (string)reader["Char14"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 股東會從屬檔類型(影音檔)

        /// <summary>
        /// 取得股東會從屬檔類型(影音檔)資料
        /// </summary>
        public static async Task<List<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentTypeAsync(string str)
        {
            SqlDataReader reader = await Utils.V(str);
            List<CacShareholdersMeetingAttachmentType> models = CacShareholdersMeetingAttachmentType(reader);
            return models;
        }
        /// <summary>
        /// 取得股東會從屬檔類型(影音檔)資料
        /// </summary>
        public static async Task<GetAfter<CacShareholdersMeetingAttachmentType>> CacShareholdersMeetingAttachmentTypeAsync(IDbCommand iDbCommand)
        {
            SqlDataReader reader = await Utils.V(iDbCommand);
            List<CacShareholdersMeetingAttachmentType> models = CacShareholdersMeetingAttachmentType(reader);
            return new GetAfter<CacShareholdersMeetingAttachmentType>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得股東會從屬檔類型(影音檔)資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentType(SqlDataReader reader)
        {
            var models = CacShareholdersMeetingAttachmentTypeTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacShareholdersMeetingAttachmentType> CacShareholdersMeetingAttachmentTypeTask(SqlDataReader reader)
        {
            List<CacShareholdersMeetingAttachmentType> models = new List<CacShareholdersMeetingAttachmentType>();

            while (reader.Read())
            {

                // Only the shared audit columns plus MyName are read. A missing column throws
                // IndexOutOfRangeException.
                CacShareholdersMeetingAttachmentType model = new CacShareholdersMeetingAttachmentType
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    MyName = reader["MyName"] == DBNull.Value ? default : (string)reader["MyName"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion




        #region 董事會出席

        /// <summary>
        /// 取得董事會出席資料
        /// </summary>
        public static async Task<List<CacBodMeetingAttendance>> CacBodMeetingAttendanceAsync(string str)
        {
            // The string goes to Utils.V unchanged. Nothing is caught, so a query or mapping
            // failure surfaces through the returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacBodMeetingAttendance> models = CacBodMeetingAttendance(reader);
            return models;
        }

        #endregion




        #region 董事會從屬檔類型

        /// <summary>
        /// 取得董事會從屬檔類型資料
        /// </summary>
        public static async Task<List<CacBodMeetingAttachmentType>> CacBodMeetingAttachmentTypeAsync(string str)
        {
            // The string goes to Utils.V unchanged. Nothing is caught, so a query or mapping
            // failure surfaces through the returned task.
            SqlDataReader reader = await Utils.V(str);
            List<CacBodMeetingAttachmentType> models = CacBodMeetingAttachmentType(reader);
            return models;
        }

        #endregion




        #region 會議類型

        /// <summary>
        /// 取得會議類型資料
        /// </summary>
        public static async Task<List<CacMeetingType>> CacMeetingTypeAsync(string str)
        {
            // The parentheses around the await change nothing. The call behaves like the other
            // string overloads.
            SqlDataReader reader = (await Utils.V(str));
            List<CacMeetingType> models = CacMeetingType(reader);
            return models;
        }
        /// <summary>
        /// 取得會議類型資料
        /// </summary>
        public static async Task<GetAfter<CacMeetingType>> CacMeetingTypeAsync(IDbCommand iDbCommand)
        {
            // The rows come back with the command's text and parameters. A failure while reading
            // throws instead of returning a partial list.
            SqlDataReader reader = (await Utils.V(iDbCommand));
            List<CacMeetingType> models = CacMeetingType(reader);
            return new GetAfter<CacMeetingType>
            {
                Sql = iDbCommand.CommandText,
                Params = iDbCommand.Parameters,
                List = models
            };
        }
        /// <summary>
        /// 取得會議類型資料
        /// </summary>
        #if REPEAT // built in DTO.CacCompanyLien-CacShareholdersMeetingAttendance.cs
        public static List<CacMeetingType> CacMeetingType(SqlDataReader reader)
        {
            var models = CacMeetingTypeTask(reader);
            return models;
        }
        #endif
        /// <summary>
        /// 賦值
        /// </summary>
        static List<CacMeetingType> CacMeetingTypeTask(SqlDataReader reader)
        {
            List<CacMeetingType> models = new List<CacMeetingType>();

            while (reader.Read())
            {

                // MeetingTypeId, MeetingTypeName and MeetingRemark must be character data. A NULL
                // in any of them gives null.
                CacMeetingType model = new CacMeetingType
                {
                    Iden = reader["Iden"] == DBNull.Value ? 0 : Convert.ToInt32(reader["Iden"]),
                    Gid = reader["Gid"] == DBNull.Value ? default : Guid.Parse((string)reader["Gid"]),
                    CreatorSid = reader["CreatorSid"] == DBNull.Value ? default : Guid.Parse((string)reader["CreatorSid"]),
                    ReviserSid = reader["ReviserSid"] == DBNull.Value ? default : Guid.Parse((string)reader["ReviserSid"]),
                    CreationTime = reader["CreationTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["CreationTime"]),
                    ModifyTime = reader["ModifyTime"] == DBNull.Value ? default : Convert.ToDateTime(reader["ModifyTime"]),
                    Status = reader["Status"] == DBNull.Value ? (byte)0 : Convert.ToByte(reader["Status"]),
                    Serial = reader["Serial"] == DBNull.Value ? default : Convert.ToInt64(reader["Serial"]),
                    MeetingTypeId = reader["MeetingTypeId"] == DBNull.Value ? default : (string)reader["MeetingTypeId"],
                    MeetingTypeName = reader["MeetingTypeName"] == DBNull.Value ? default : (string)reader["MeetingTypeName"],
                    MeetingRemark = reader["MeetingRemark"] == DBNull.Value ? default : (string)reader["MeetingRemark"]
                };




                models.Add(model);
            }
            return models;
        }

        #endregion

    }
}
