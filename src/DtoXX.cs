/*
 * Turns SQL result rows into lists of typed row objects, with one mapping group per entity type in
 * the partial static DTO class. For most types, an async method awaits ds.V on the SQL text and a
 * synchronous _X method calls util.W. Both hand the resulting SqlDataReader to a same-named
 * overload that takes ownership of the reader, walks every row and fills one object per row. ds
 * and util are aliases for the same Utils class, so both paths share its helpers. Each column is
 * looked up by indexing the reader with B applied to a numeric key, and the audit and row-version
 * fields use the same keys in every type.
 */
using ErpWeb.Services.MyCode;
using System;
using static A.OTWB;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ds = ErpWeb.Services.MyCode.Utils;
using util = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	#region CMemberRecord
	public static partial class DTO
	{
        #region WsBankAccountStmtTrans
        /// <summary>
        /// This type is mapped only from a reader that the caller supplies; no string-based
        /// wrappers sit beside it. The method reads forward through the reader once, so it cannot
        /// be re-run on the same reader, and the reader is unusable after the call.
        /// </summary>
        public static List<WsBankAccountStmtTrans> WsBankAccountStmtTrans(SqlDataReader rdr)
        {
            // The using block disposes the reader when the method leaves, whether it returns
            // normally or a getter throws partway through. A null reader is legal in a using
            // statement and is simply not disposed.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers must check for null
                // separately from the zero-rows case.
                if (rdr == null) return null;
                // An empty result set reaches this line with a non-null reader, so it yields an
                // empty list rather than null.
                List<WsBankAccountStmtTrans> list = new List<WsBankAccountStmtTrans>();
                // Each call to Read moves to the next row until the set is exhausted. Only the
                // first result set is mapped; any further sets the query returns are left unread.
                while (rdr.Read())
                {
                    var dto = new WsBankAccountStmtTrans();
                    // Every column this loop indexes must be present in the result. A
                    // SqlDataReader indexer throws for an unknown column name, so a query that
                    // omits one fails on the first row. Extra columns are ignored.
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    dto.WsBankAccountStmtFK = util.GetDBInt32(rdr[B(112996)], 0); //WsBankAccountStmtFK
                    dto.TransDate = util.GetDBDateTime(rdr[B(31095)]); //TransDate
                    dto.ValueDate = util.GetDBDateTime(rdr[B(36182)]); //ValueDate
                    // The four money fields go through the Null variant of the decimal getter but
                    // still pass 0.00M as a second argument, unlike the Int32Null and DateTimeNull
                    // calls below, which take no second argument.
                    dto.Debit = util.GetDBDecimalNull(rdr[B(89999)], 0.00M); //Debit
                    dto.Credit = util.GetDBDecimalNull(rdr[B(90010)], 0.00M); //Credit
                    dto.DrBalance = util.GetDBDecimalNull(rdr[B(90197)], 0.00M); //DrBalance
                    dto.CrBalance = util.GetDBDecimalNull(rdr[B(90216)], 0.00M); //CrBalance
                    dto.Remarks = util.GetDBString(rdr[B(80425)], String.Empty); //Remarks
                    dto.Reference = util.GetDBString(rdr[B(80406)], String.Empty); //Reference
                    dto.TransPartyBankSortcode = util.GetDBString(rdr[B(90023)], String.Empty); //TransPartyBankSortcode
                    dto.TransPartyBankAccountNumber = util.GetDBString(rdr[B(90068)], String.Empty); //TransPartyBankAccountNumber
                    dto.TransPartyEmailCsv = util.GetDBString(rdr[B(90123)], String.Empty); //TransPartyEmailCsv
                    dto.TransPartyPhoneCsv = util.GetDBString(rdr[B(90160)], String.Empty); //TransPartyPhoneCsv
                    dto.BankUniqueID = util.GetDBString(rdr[B(61551)], String.Empty); //BankUniqueID
                    // The foreign-key columns from here on use GetDBInt32Null, while EntryID and
                    // WsBankAccountStmtFK above use GetDBInt32 with 0. Keep the two getter styles
                    // distinct when adding columns, so optional keys stay nullable.
                    dto.TransPartyBankAccountFK = util.GetDBInt32Null(rdr[B(61576)]); //TransPartyBankAccountFK
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    // IsDeleted is only copied onto the object; no rows are filtered here, so
                    // soft-deleted rows appear in the list unless the query excludes them.
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    // SysRowVersion is read as a 64-bit value with GetDBInt64, so its column must
                    // fit in Int64.
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    dto.PayerFK = util.GetDBInt32Null(rdr[B(71509)]); //PayerFK
                    dto.PayeeFK = util.GetDBInt32Null(rdr[B(71494)]); //PayeeFK
                    dto.PostingChartFK = util.GetDBInt32Null(rdr[B(36866)]); //PostingChartFK
                    dto.IcePaymentFK = util.GetDBInt32Null(rdr[B(34663)]); //IcePaymentFK
                    dto.IceCheckFK = util.GetDBInt32Null(rdr[B(36895)]); //IceCheckFK
                    dto.ErpBalance = util.GetDBDecimalNull(rdr[B(113035)], 0.00M); //ErpBalance
                    dto.Notes = util.GetDBString(rdr[B(29674)], String.Empty); //Notes
                    dto.JobFK = util.GetDBInt32Null(rdr[B(36661)]); //JobFK
                    dto.TaxableTransactionFK = util.GetDBInt32Null(rdr[B(38437)]); //TaxableTransactionFK
                    list.Add(dto);
                }
                // The list keeps the reader's row order, so any ordering must come from the SQL
                // itself.
                return list;
            }
        }
        #endregion

        #region WsBankApi
        /// <summary>
        /// Awaits ds.V on the SQL text and passes the reader it yields to the SqlDataReader
        /// overload, which disposes it. Calling WsBankApi with a null literal is ambiguous between
        /// this string overload and the reader overload, so a cast is needed.
        /// </summary>
        public static async Task<List<WsBankApi>> WsBankApi(string sql)
        {
            // If V yields null, the reader overload returns null, so this Task can complete with a
            // null list.
            return WsBankApi(await ds.V(sql));
        }

        /// <summary>
        /// Blocking counterpart of the async method: it uses util.W instead of awaiting ds.V and
        /// shares the same row mapping.
        /// </summary>
        public static List<WsBankApi> WsBankApi_X(string sql)
        {
            return WsBankApi(util.W(sql));
        }

        /// <summary>
        /// Maps each row into a WsBankApi object with the same ownership and null rules as the
        /// other reader overloads in this class.
        /// </summary>
        public static List<WsBankApi> WsBankApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                if (rdr == null) return null;
                List<WsBankApi> list = new List<WsBankApi>();
                while (rdr.Read())
                {
                    var dto = new WsBankApi();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    dto.FunctionName = util.GetDBString(rdr[B(77460)], String.Empty); //FunctionName
                    dto.HttpEndPoint = util.GetDBString(rdr[B(77510)], String.Empty); //HttpEndPoint
                    dto.HttpMethod = util.GetDBString(rdr[B(77535)], String.Empty); //HttpMethod
                    dto.XmlRoot = util.GetDBString(rdr[B(78963)], String.Empty); //XmlRoot
                    dto.XmlRootUser = util.GetDBString(rdr[B(80206)], String.Empty); //XmlRootUser
                    dto.XmlRootTrans = util.GetDBString(rdr[B(80229)], String.Empty); //XmlRootTrans
                    dto.XmlRootHdr = util.GetDBString(rdr[B(78978)], String.Empty); //XmlRootHdr
                    dto.XmlRootIn = util.GetDBString(rdr[B(78999)], String.Empty); //XmlRootIn
                    dto.XmlRootOut = util.GetDBString(rdr[B(79018)], String.Empty); //XmlRootOut
                    dto.Notes = util.GetDBString(rdr[B(29674)], String.Empty); //Notes
                    dto.HttpResponseEndPoint = util.GetDBString(rdr[B(77556)], String.Empty); //HttpResponseEndPoint
                    // BankFK is read with GetDBInt32 and a default of 0, unlike the nullable audit
                    // keys that follow.
                    dto.BankFK = util.GetDBInt32(rdr[B(30572)], 0); //BankFK
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaApp
        /// <summary>
        /// Async entry point: awaits ds.V and maps the reader through the overload below.
        /// </summary>
        public static async Task<List<GarvaliaApp>> GarvaliaApp(string sql)
        {
            return GarvaliaApp(await ds.V(sql));
        }

        public static List<GarvaliaApp> GarvaliaApp_X(string sql)
        {
            return GarvaliaApp(util.W(sql));
        }

        /// <summary>
        /// Maps app rows. Only EntryID, AppName, AppId and the audit fields are read; no SysRef
        /// column is indexed, so the query need not return one.
        /// </summary>
        public static List<GarvaliaApp> GarvaliaApp(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaApp> list = new List<GarvaliaApp>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaApp();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    // AppName and AppId are both read as strings with String.Empty as the second
                    // argument.
                    dto.AppName = util.GetDBString(rdr[B(113056)], String.Empty); //AppName
                    dto.AppId = util.GetDBString(rdr[B(95420)], String.Empty); //AppId
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaAppLock
        /// <summary>
        /// Async entry point for lock rows, following the same V-then-map path as the other types.
        /// </summary>
        public static async Task<List<GarvaliaAppLock>> GarvaliaAppLock(string sql)
        {
            return GarvaliaAppLock(await ds.V(sql));
        }

        public static List<GarvaliaAppLock> GarvaliaAppLock_X(string sql)
        {
            return GarvaliaAppLock(util.W(sql));
        }

        /// <summary>
        /// Maps lock rows that reference both a device and an app by key.
        /// </summary>
        public static List<GarvaliaAppLock> GarvaliaAppLock(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaAppLock> list = new List<GarvaliaAppLock>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaAppLock();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    // Both GarvaliaDeviceFK and GarvaliaAppFK use GetDBInt32 with 0, so these
                    // fields are non-nullable integers on the object. GarvaliaDeviceFK is read
                    // with the same key used in GarvaliaPhone and GarvaliaVehicle.
                    dto.GarvaliaDeviceFK = util.GetDBInt32(rdr[B(113071)], 0); //GarvaliaDeviceFK
                    dto.GarvaliaAppFK = util.GetDBInt32(rdr[B(113094)], 0); //GarvaliaAppFK
                    // DateStopped is read as a nullable DateTime with the same key as in
                    // GarvaliaVehicle.
                    dto.DateStopped = util.GetDBDateTimeNull(rdr[B(29751)]); //DateStopped
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaDevice
        /// <summary>
        /// Async entry point for device rows.
        /// </summary>
        public static async Task<List<GarvaliaDevice>> GarvaliaDevice(string sql)
        {
            return GarvaliaDevice(await ds.V(sql));
        }

        public static List<GarvaliaDevice> GarvaliaDevice_X(string sql)
        {
            return GarvaliaDevice(util.W(sql));
        }

        /// <summary>
        /// Maps device rows. Like GarvaliaApp, it reads no SysRef column.
        /// </summary>
        public static List<GarvaliaDevice> GarvaliaDevice(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaDevice> list = new List<GarvaliaDevice>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaDevice();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    // DeviceID, EmailAddress, IpAddress and DeviceFcmToken are read as strings
                    // with String.Empty as the second argument. IpAddress uses the same key as in
                    // GarvaliaTracking.
                    dto.DeviceID = util.GetDBString(rdr[B(33869)], String.Empty); //DeviceID
                    dto.EmailAddress = util.GetDBString(rdr[B(30928)], String.Empty); //EmailAddress
                    dto.IpAddress = util.GetDBString(rdr[B(14317)], String.Empty); //IpAddress
                    dto.DeviceFcmToken = util.GetDBString(rdr[B(33886)], String.Empty); //DeviceFcmToken
                    // Phone is read with GetDBDecimal, so the property is a decimal, not a string.
                    dto.Phone = util.GetDBDecimal(rdr[B(33858)], 0.00M); //Phone
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaPhone
        /// <summary>
        /// Async entry point for phone rows.
        /// </summary>
        public static async Task<List<GarvaliaPhone>> GarvaliaPhone(string sql)
        {
            return GarvaliaPhone(await ds.V(sql));
        }

        public static List<GarvaliaPhone> GarvaliaPhone_X(string sql)
        {
            return GarvaliaPhone(util.W(sql));
        }

        /// <summary>
        /// Maps phone rows, each tied to a device through GarvaliaDeviceFK.
        /// </summary>
        public static List<GarvaliaPhone> GarvaliaPhone(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaPhone> list = new List<GarvaliaPhone>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaPhone();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    dto.GarvaliaDeviceFK = util.GetDBInt32(rdr[B(113071)], 0); //GarvaliaDeviceFK
                    // Phone is decimal here too and defaults to 0 when NULL, matching GarvaliaDevice so
                    // the two can be compared by value.
                    dto.Phone = util.GetDBDecimal(rdr[B(33858)], 0.00M); //Phone
                    // CustomerFK is read with GetDBInt32Null, so the property is a nullable
                    // integer.
                    dto.CustomerFK = util.GetDBInt32Null(rdr[B(30976)]); //CustomerFK
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaQuery
        /// <summary>
        /// Async entry point for query rows.
        /// </summary>
        public static async Task<List<GarvaliaQuery>> GarvaliaQuery(string sql)
        {
            return GarvaliaQuery(await ds.V(sql));
        }

        public static List<GarvaliaQuery> GarvaliaQuery_X(string sql)
        {
            return GarvaliaQuery(util.W(sql));
        }

        /// <summary>
        /// Maps query rows with their who, for-whom, time and coordinates.
        /// </summary>
        public static List<GarvaliaQuery> GarvaliaQuery(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaQuery> list = new List<GarvaliaQuery>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaQuery();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    // QueriedBy and QueryFor are read as non-nullable integers with 0 as the
                    // second argument, unlike the nullable CreatedBy and UpdatedBy.
                    dto.QueriedBy = util.GetDBInt32(rdr[B(113111)], 0); //QueriedBy
                    dto.QueryFor = util.GetDBInt32(rdr[B(113130)], 0); //QueryFor
                    // QueryTime uses GetDBDateTime with no second argument, unlike the nullable
                    // DateTime getter used for CreatedOn and UpdatedOn.
                    dto.QueryTime = util.GetDBDateTime(rdr[B(113147)]); //QueryTime
                    dto.Lat = util.GetDBDecimal(rdr[B(31016)], 0.00M); //Lat
                    dto.Lng = util.GetDBDecimal(rdr[B(31023)], 0.00M); //Lng
                    dto.GoogleStreetName = util.GetDBString(rdr[B(34430)], String.Empty); //GoogleStreetName
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaTracking
        /// <summary>
        /// Async entry point for tracking rows.
        /// </summary>
        public static async Task<List<GarvaliaTracking>> GarvaliaTracking(string sql)
        {
            return GarvaliaTracking(await ds.V(sql));
        }

        public static List<GarvaliaTracking> GarvaliaTracking_X(string sql)
        {
            return GarvaliaTracking(util.W(sql));
        }

        /// <summary>
        /// Maps tracking rows. It reads a time, coordinates, an IP address and several foreign keys
        /// from each row.
        /// </summary>
        public static List<GarvaliaTracking> GarvaliaTracking(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaTracking> list = new List<GarvaliaTracking>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaTracking();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    // TrackTime is read with the non-nullable DateTime getter, like QueryTime in
                    // GarvaliaQuery.
                    dto.TrackTime = util.GetDBDateTime(rdr[B(113166)]); //TrackTime
                    // A missing Lat or Lng reads as 0, as in GarvaliaQuery.
                    dto.Lat = util.GetDBDecimal(rdr[B(31016)], 0.00M); //Lat
                    dto.Lng = util.GetDBDecimal(rdr[B(31023)], 0.00M); //Lng
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.IpAddress = util.GetDBString(rdr[B(14317)], String.Empty); //IpAddress
                    dto.GsnFK = util.GetDBInt32Null(rdr[B(113185)]); //GsnFK
                    // CourierCustomerFK uses GetDBInt32 with 0, while GsnFK above and
                    // PickupRequestScheduleFK below are nullable. It uses the same key as in
                    // Customerq.
                    dto.CourierCustomerFK = util.GetDBInt32(rdr[B(33959)], 0); //CourierCustomerFK
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    // PickupRequestScheduleFK is the last column read per row. After it, the
                    // object is added to the list before the next Read.
                    dto.PickupRequestScheduleFK = util.GetDBInt32Null(rdr[B(34297)]); //PickupRequestScheduleFK
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region GarvaliaVehicle
        /// <summary>
        /// Async entry point for vehicle rows.
        /// </summary>
        public static async Task<List<GarvaliaVehicle>> GarvaliaVehicle(string sql)
        {
            return GarvaliaVehicle(await ds.V(sql));
        }

        /// <summary>
        /// Blocking counterpart that maps the reader from util.W through the same overload.
        /// </summary>
        public static List<GarvaliaVehicle> GarvaliaVehicle_X(string sql)
        {
            return GarvaliaVehicle(util.W(sql));
        }

        /// <summary>
        /// Maps vehicle rows tied to a device. IssuedBy is nullable while GarvaliaDeviceFK is required
        /// and becomes 0 when NULL.
        /// </summary>
        public static List<GarvaliaVehicle> GarvaliaVehicle(SqlDataReader rdr)
        {
            // The reader is disposed on exit from this block, including the early null return.
            using (rdr)
            {
                if (rdr == null) return null;
                List<GarvaliaVehicle> list = new List<GarvaliaVehicle>();
                while (rdr.Read())
                {
                    var dto = new GarvaliaVehicle();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    dto.PlateNumberFull = util.GetDBString(rdr[B(64962)], String.Empty); //PlateNumberFull
                    // IssuedBy is read with GetDBInt32Null, so the property is a nullable integer.
                    dto.IssuedBy = util.GetDBInt32Null(rdr[B(60259)]); //IssuedBy
                    dto.GarvaliaDeviceFK = util.GetDBInt32(rdr[B(113071)], 0); //GarvaliaDeviceFK
                    dto.DateStopped = util.GetDBDateTimeNull(rdr[B(29751)]); //DateStopped
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                return list;
            }
        }
        #endregion

        #region Customerq
        /// <summary>
        /// Async entry point for Customerq rows, mapped by the reader overload below.
        /// </summary>
        public static async Task<List<Customerq>> Customerq(string sql)
        {
            return Customerq(await ds.V(sql));
        }

        public static List<Customerq> Customerq_X(string sql)
        {
            return Customerq(util.W(sql));
        }

        /// <summary>
        /// Maps Customerq rows, which carry request and confirmation keys, a priority flag, payment
        /// reference and timing fields.
        /// </summary>
        public static List<Customerq> Customerq(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Customerq> list = new List<Customerq>();
                while (rdr.Read())
                {
                    var dto = new Customerq();
                    dto.EntryID = util.GetDBInt32(rdr[B(29234)], 0); //EntryID
                    dto.CourierCustomerFK = util.GetDBInt32(rdr[B(33959)], 0); //CourierCustomerFK
                    // DateRequestedFK is read with GetDBInt32 and 0, while DateConfirmedFK two
                    // lines down uses GetDBInt32Null, so only the confirmation key is nullable on
                    // the object.
                    dto.DateRequestedFK = util.GetDBInt32(rdr[B(113196)], 0); //DateRequestedFK
                    // IsPriority is read with GetDBBool and false, the same getter used for
                    // IsDeleted.
                    dto.IsPriority = util.GetDBBool(rdr[B(113227)], false); //IsPriority
                    dto.DateConfirmedFK = util.GetDBInt32Null(rdr[B(113248)]); //DateConfirmedFK
                    dto.PaymentRef = util.GetDBString(rdr[B(38371)], String.Empty); //PaymentRef
                    // EstimatedStartTime, ActualStartTime and ActualEndTime all use the nullable
                    // DateTime getter. No order between them is checked here.
                    dto.EstimatedStartTime = util.GetDBDateTimeNull(rdr[B(113279)]); //EstimatedStartTime
                    dto.ActualStartTime = util.GetDBDateTimeNull(rdr[B(113316)]); //ActualStartTime
                    dto.ActualEndTime = util.GetDBDateTimeNull(rdr[B(113347)]); //ActualEndTime
                    dto.Notes = util.GetDBString(rdr[B(29674)], String.Empty); //Notes
                    dto.CreatedBy = util.GetDBInt32Null(rdr[B(29451)]); //CreatedBy
                    dto.CreatedOn = util.GetDBDateTimeNull(rdr[B(29470)]); //CreatedOn
                    dto.UpdatedBy = util.GetDBInt32Null(rdr[B(29489)]); //UpdatedBy
                    dto.UpdatedOn = util.GetDBDateTimeNull(rdr[B(29508)]); //UpdatedOn
                    dto.IsDeleted = util.GetDBBool(rdr[B(29527)], false); //IsDeleted
                    dto.SysRowVersion = util.GetDBInt64(rdr[B(29546)], 0); //SysRowVersion
                    dto.SysRef = util.GetDBString(rdr[B(29573)], String.Empty); //SysRef
                    list.Add(dto);
                }
                // Returns the filled list in reader order; the using block then disposes the
                // reader.
                return list;
            }
        }
        #endregion
    }
    #endregion
}
