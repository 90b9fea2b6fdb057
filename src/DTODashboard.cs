using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Data Transformation Objects (DTO) - Converts DataReader data into respective Objects
    /// </summary>
    public static partial class DTO
    {

        #region XSysClient

        /// <summary>
        /// DataTransformationObject: extract list of XSysClient from DataReader
        /// </summary> 
		public static List<XSysClient> XSysClient(SqlDataReader rdr)
        {
            // The reader is disposed when this method returns, even when a caller passes it in.
            // The returned list is fully materialized, so it stays usable after the reader is
            // closed. A null reader is allowed here: a using block on null skips disposal.
            using (rdr)
            {
				// A null reader gives null, not an empty list. Callers that need a list must tell
				// "no reader" apart from "no rows".
				if (rdr == null) return null;

                // With zero rows the result is an empty list, not null.
                List<XSysClient> rt = new List<XSysClient>();
                // Rows are read forward once, and list order follows the query's ORDER BY. Every
                // column named below must be in the result set. SqlDataReader's string indexer
                // throws IndexOutOfRangeException for a missing column, so trimming the SELECT
                // breaks this mapping.
                while (rdr.Read())
                {
                    // Helpers without "Null" take an explicit fallback value ("" or 0 or false).
                    // Helpers with "Null" take none and assign to nullable members. Changing a
                    // member between these two forms changes what callers see for an empty column.
                    var item = new XSysClient
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						SubDomain = Utils.GetDBString(rdr["SubDomain"], ""),
						ElvalorUrl = Utils.GetDBString(rdr["ElvalorUrl"], ""),
						AltUrl = Utils.GetDBString(rdr["AltUrl"], ""),
						ClientName = Utils.GetDBString(rdr["ClientName"], ""),
						AddressLocation = Utils.GetDBString(rdr["AddressLocation"], ""),
						AddressCountry = Utils.GetDBString(rdr["AddressCountry"], ""),
						ClientContacts = Utils.GetDBString(rdr["ClientContacts"], ""),
						AccountOfficers = Utils.GetDBString(rdr["AccountOfficers"], ""),
						DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
						IsSuspended = Utils.GetDBBool(rdr["IsSuspended"], false),
						DbName = Utils.GetDBString(rdr["DbName"], ""),
						DbSizeGB = Utils.GetDBInt32Null(rdr["DbSizeGB"]),
						ActiveUsers = Utils.GetDBInt32Null(rdr["ActiveUsers"]),
						MaxUsers = Utils.GetDBInt32Null(rdr["MaxUsers"]),
						CommonDB = Utils.GetDBString(rdr["CommonDB"], ""),

                        MenuCategoryListAdmin = Utils.GetDBString(rdr["MenuCategoryListAdmin"], ""),
                        MenuCategoryListEmployee = Utils.GetDBString(rdr["MenuCategoryListEmployee"], ""),
                        MenuCategoryListCustomer = Utils.GetDBString(rdr["MenuCategoryListCustomer"], ""),
                        MenuCategoryListUser = Utils.GetDBString(rdr["MenuCategoryListUser"], ""),
                        IsOffLine = Utils.GetDBBool(rdr["IsOffLine"], false),

                        SeoKeywords = Utils.GetDBString(rdr["SeoKeywords"], ""),
                        SeoDescription = Utils.GetDBString(rdr["SeoDescription"], ""),
                        SeoPageTitle = Utils.GetDBString(rdr["SeoPageTitle"], ""),
                        SocialLinks = Utils.GetDBString(rdr["SocialLinks"], ""),
                        favIconUrl = Utils.GetDBString(rdr["favIconUrl"], ""),
                        ContactPhones = Utils.GetDBString(rdr["ContactPhones"], ""),
                        ContactEmails = Utils.GetDBString(rdr["ContactEmails"], ""),
                        PrivacyUrl = Utils.GetDBString(rdr["PrivacyUrl"], ""),
                        TermsOfServiceUrl = Utils.GetDBString(rdr["TermsOfServiceUrl"], ""),
                        MobilePhone = Utils.GetDBString(rdr["MobilePhone"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
					};
                    // Each row becomes exactly one item. Duplicate rows from a join are not
                    // merged.
                    rt.Add(item);
                }
                return rt;
            }
        }

		#endregion

		#region XSysClientMenu

		/// <summary>
		/// Converts SQL string into a list of objects asynchronously
		/// </summary>
		/// <param name="sql">SQL query text.</param>
		/// <returns>List of objects.</returns>
		public static async Task<List<XSysClientMenu>> XSysClientMenu(string sql)
		{
		   // The query runs asynchronously, but row reading in the overload below is synchronous.
		   // The reader is disposed both there and by this using block. Disposing a SqlDataReader
		   // twice follows the IDisposable convention of a repeat call doing nothing.
		   using (SqlDataReader rdr = await Utils.V(sql))
		   {
			   // If the reader is null, this returns null rather than an empty list.
			   return XSysClientMenu(rdr);
		   }
		}

		/// <summary>
		/// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
		/// </summary>
		/// <param name="sql">Text SQL Query to feed the execution process</param>
		/// <returns>Returns result as List of objects</returns>
		public static List<XSysClientMenu> XSysClientMenu_X(string sql)
		{
			// This synchronous variant hands the result of Utils.W(sql) straight to the reader
			// overload. That overload then owns and disposes the reader.
			return XSysClientMenu(Utils.W(sql));
		}

		/// <summary>
		/// DataTransformationObject: extract list of XSysClientMenu from DataReader
		/// </summary> 
		public static List<XSysClientMenu> XSysClientMenu(SqlDataReader rdr)
		{
			// The reader is disposed on return, whether it came from the async wrapper or from a
			// caller.
			using (rdr)
			{
				// A null reader yields null. An empty result set yields an empty list.
				if (rdr == null) return null;

				List<XSysClientMenu> rt = new List<XSysClientMenu>();
				// The query must return every column mapped below, including the joined
				// xSysCategoryMenuFK. Without it the indexer throws on the first row.
				while (rdr.Read())
				{
					// The foreign keys to the object menu, category and role are nullable, so an
					// empty column stays null instead of becoming 0. xSysClientFK falls back to 0
					// instead.
					var item = new XSysClientMenu
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						xSysClientFK = Utils.GetDBInt32(rdr["xSysClientFK"], 0),
						ObjectMenuFK = Utils.GetDBInt32Null(rdr["ObjectMenuFK"]),
						CategoryFK = Utils.GetDBInt32Null(rdr["CategoryFK"]),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						ACLRoleFK = Utils.GetDBInt32Null(rdr["ACLRoleFK"]),

						// JOINED
						xSysCategoryMenuFK = Utils.GetDBInt32Null(rdr["xSysCategoryMenuFK"]),
					};
					// Rows keep query order, and nothing is de-duplicated.
					rt.Add(item);
				}
				return rt;
			}
		}

        #endregion

        #region XSysGateway

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<XSysGateway>> XSysGateway(string sql)
        {
            // Execution is awaited, but rows are then read synchronously by the reader overload.
            // That overload disposes the reader before this using block does.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader results in null.
                return XSysGateway(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<XSysGateway> XSysGateway_X(string sql)
        {
            // This is the synchronous path, and the reader overload takes ownership of what
            // Utils.W returns.
            return XSysGateway(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of XSysGateway from DataReader
        /// </summary> 
        public static List<XSysGateway> XSysGateway(SqlDataReader rdr)
        {
            // The reader is closed here on every path, including when a column lookup throws
            // partway through the rows.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                // Each key/value pair (Key1..Key4, Value1..Value4) is mapped independently. The
                // query must select all of them, Key4 and Value4 included, or the indexer throws.
                List<XSysGateway> rt = new List<XSysGateway>();
                while (rdr.Read())
                {
                    // Every text column falls back to "" when empty, so callers cannot tell an
                    // absent value from an empty string here.
                    var item = new XSysGateway
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        GatewayName = Utils.GetDBString(rdr["GatewayName"], ""),
                        ProductID = Utils.GetDBString(rdr["ProductID"], ""),
                        FullName = Utils.GetDBString(rdr["FullName"], ""),
                        HashKey = Utils.GetDBString(rdr["HashKey"], ""),
                        MacKey = Utils.GetDBString(rdr["MacKey"], ""),
                        SimSerialNumber = Utils.GetDBString(rdr["SimSerialNumber"], ""),
                        HeaderValues = Utils.GetDBString(rdr["HeaderValues"], ""),
                        PostUrlSample = Utils.GetDBString(rdr["PostUrlSample"], ""),
                        GetUrlSample = Utils.GetDBString(rdr["GetUrlSample"], ""),
                        DemoPostUrl = Utils.GetDBString(rdr["DemoPostUrl"], ""),
                        DemoGetUrl = Utils.GetDBString(rdr["DemoGetUrl"], ""),
                        LivePostUrl = Utils.GetDBString(rdr["LivePostUrl"], ""),
                        LiveGetUrl = Utils.GetDBString(rdr["LiveGetUrl"], ""),
                        AltPostUrl = Utils.GetDBString(rdr["AltPostUrl"], ""),
                        AltGetUrl = Utils.GetDBString(rdr["AltGetUrl"], ""),
                        CurrencyList = Utils.GetDBString(rdr["CurrencyList"], ""),
                        Key1 = Utils.GetDBString(rdr["Key1"], ""),
                        Value1 = Utils.GetDBString(rdr["Value1"], ""),
                        Key2 = Utils.GetDBString(rdr["Key2"], ""),
                        Value2 = Utils.GetDBString(rdr["Value2"], ""),
                        Key3 = Utils.GetDBString(rdr["Key3"], ""),
                        Value3 = Utils.GetDBString(rdr["Value3"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						Key4 = Utils.GetDBString(rdr["Key4"], ""),
						Value4 = Utils.GetDBString(rdr["Value4"], ""),
					};
                    // Rows keep query order.
                    rt.Add(item);
                }
                return rt;
            }
        }

        #endregion

        #region XSysClientCategory

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<XSysClientCategory>> XSysClientCategory(string sql)
        {
            // Execution is awaited, and reading is synchronous. A null reader passes through as
            // null.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return XSysClientCategory(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<XSysClientCategory> XSysClientCategory_X(string sql)
        {
            // The synchronous variant; the reader overload disposes the reader it is given.
            return XSysClientCategory(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of XSysClientCategory from DataReader
        /// </summary> 
        public static List<XSysClientCategory> XSysClientCategory(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends or fails.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                List<XSysClientCategory> rt = new List<XSysClientCategory>();
                while (rdr.Read())
                {
                    // ParentFK is nullable, so a top-level category keeps null rather than 0. Code
                    // walking the hierarchy must test for null.
                    var item = new XSysClientCategory
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
						CategoryName = Utils.GetDBString(rdr["CategoryName"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					};
                    // Rows keep query order, so any tree order must come from the query.
                    rt.Add(item);
                }
                return rt;
            }
        }

		#endregion

		#region XSysClientCategoryList

		/// <summary>
		/// Converts SQL string into a list of objects asynchronously
		/// </summary>
		/// <param name="sql">SQL query text.</param>
		/// <returns>List of objects.</returns>
		public static async Task<List<XSysClientCategoryList>> XSysClientCategoryList(string sql)
		{
		   // Execution is awaited, then the rows are read synchronously.
		   using (SqlDataReader rdr = await Utils.V(sql))
		   {
			   return XSysClientCategoryList(rdr);
		   }
		}

		/// <summary>
		/// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
		/// </summary>
		/// <param name="sql">Text SQL Query to feed the execution process</param>
		/// <returns>Returns result as List of objects</returns>
		public static List<XSysClientCategoryList> XSysClientCategoryList_X(string sql)
		{
			// The synchronous variant; ownership of the reader passes to the overload below.
			return XSysClientCategoryList(Utils.W(sql));
		}

		/// <summary>
		/// DataTransformationObject: extract list of XSysClientCategoryList from DataReader
		/// </summary> 
		public static List<XSysClientCategoryList> XSysClientCategoryList(SqlDataReader rdr)
		{
			// The reader is disposed when mapping ends or fails.
			using (rdr)
			{
				// A null reader yields null; no rows yields an empty list.
				if (rdr == null) return null;

				List<XSysClientCategoryList> rt = new List<XSysClientCategoryList>();
				while (rdr.Read())
				{
					// CategoryFK and ClientFK fall back to 0 instead of null. A 0 in either means
					// the column held no usable value, not a real key.
					var item = new XSysClientCategoryList
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						CategoryFK = Utils.GetDBInt32(rdr["CategoryFK"], 0),
						ClientFK = Utils.GetDBInt32(rdr["ClientFK"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					};
					// Each row becomes one item; repeated pairs are kept.
					rt.Add(item);
				}
				return rt;
			}
		}

        #endregion

        #region ObjectsLinks

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<ObjectsLinks>> ObjectsLinks(string sql)
        {
            // Execution is awaited, then the rows are read synchronously.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return ObjectsLinks(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<ObjectsLinks> ObjectsLinks_X(string sql)
        {
            // The synchronous variant; the overload disposes the reader.
            return ObjectsLinks(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of ObjectsLinks from DataReader
        /// </summary> 
        public static List<ObjectsLinks> ObjectsLinks(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends or fails.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                List<ObjectsLinks> rt = new List<ObjectsLinks>();
                while (rdr.Read())
                {
                    // Both link keys fall back to 0. SysRef must be present in the SELECT even
                    // when it is unused.
                    var item = new ObjectsLinks
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DashboardProceduresFK = Utils.GetDBInt32(rdr["DashboardProceduresFK"], 0),
                        ObjectsFK = Utils.GetDBInt32(rdr["ObjectsFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows keep query order.
                    rt.Add(item);
                }
                return rt;
            }
        }

        #endregion

        #region DepartmentKpiActual

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<DepartmentKpiActual>> DepartmentKpiActual(string sql)
        {
            // Execution is awaited, then the rows are read synchronously.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return DepartmentKpiActual(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<DepartmentKpiActual> DepartmentKpiActual_X(string sql)
        {
            // The synchronous variant; the overload disposes the reader.
            return DepartmentKpiActual(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of DepartmentKpiActual from DataReader
        /// </summary> 
        public static List<DepartmentKpiActual> DepartmentKpiActual(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends or fails.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                List<DepartmentKpiActual> rt = new List<DepartmentKpiActual>();
                while (rdr.Read())
                {
                    // ActualQuantity is nullable, so a missing actual stays null rather than
                    // counting as 0. ActualDate uses the helper without a fallback, unlike the
                    // audit dates.
                    var item = new DepartmentKpiActual
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DepartmentKpiFK = Utils.GetDBInt32(rdr["DepartmentKpiFK"], 0),
                        ActualQuantity = Utils.GetDBInt32Null(rdr["ActualQuantity"]),
                        ActualDate = Utils.GetDBDateTime(rdr["ActualDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows keep query order, so any ordering by date must come from the query.
                    rt.Add(item);
                }
                return rt;
            }
        }

        #endregion

        #region EmployeeKpi

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<EmployeeKpi>> EmployeeKpi(string sql)
        {
            // Execution is awaited, then the rows are read synchronously.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return EmployeeKpi(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<EmployeeKpi> EmployeeKpi_X(string sql)
        {
            // The synchronous variant; the overload disposes the reader.
            return EmployeeKpi(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of EmployeeKpi from DataReader
        /// </summary> 
        public static List<EmployeeKpi> EmployeeKpi(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends or fails.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                List<EmployeeKpi> rt = new List<EmployeeKpi>();
                while (rdr.Read())
                {
                    // TargetQuantity falls back to 0, while the actual quantities are nullable. A
                    // 0 target cannot be told apart from an empty column. TargetDate and
                    // DeploymentFK stay null when empty.
                    var item = new EmployeeKpi
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        KeyPerformanceIndicatorFK = Utils.GetDBInt32(rdr["KeyPerformanceIndicatorFK"], 0),
                        TargetQuantity = Utils.GetDBInt32(rdr["TargetQuantity"], 0),
                        TargetDate = Utils.GetDBDateTimeNull(rdr["TargetDate"]),
                        AssessmentFrequencyFK = Utils.GetDBInt32(rdr["AssessmentFrequencyFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DeploymentFK = Utils.GetDBInt32Null(rdr["DeploymentFK"]),
                    };
                    // Rows keep query order.
                    rt.Add(item);
                }
                return rt;
            }
        }

        #endregion

        #region EmployeeKpiActual

        /// <summary>
        /// Converts SQL string into a list of objects asynchronously
        /// </summary>
        /// <param name="sql">SQL query text.</param>
        /// <returns>List of objects.</returns>
        public static async Task<List<EmployeeKpiActual>> EmployeeKpiActual(string sql)
        {
            // Execution is awaited, then the rows are read synchronously.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                return EmployeeKpiActual(rdr);
            }
        }

        /// <summary>
        /// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
        /// </summary>
        /// <param name="sql">Text SQL Query to feed the execution process</param>
        /// <returns>Returns result as List of objects</returns>
        public static List<EmployeeKpiActual> EmployeeKpiActual_X(string sql)
        {
            // The synchronous variant; the overload disposes the reader.
            return EmployeeKpiActual(Utils.W(sql));
        }

        /// <summary>
        /// DataTransformationObject: extract list of EmployeeKpiActual from DataReader
        /// </summary> 
        public static List<EmployeeKpiActual> EmployeeKpiActual(SqlDataReader rdr)
        {
            // The reader is disposed when mapping ends or fails.
            using (rdr)
            {
                // A null reader yields null; no rows yields an empty list.
                if (rdr == null) return null;

                List<EmployeeKpiActual> rt = new List<EmployeeKpiActual>();
                while (rdr.Read())
                {
                    // This mirrors the department actuals: ActualQuantity stays null when empty,
                    // and EmployeeKpiFK falls back to 0.
                    var item = new EmployeeKpiActual
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeKpiFK = Utils.GetDBInt32(rdr["EmployeeKpiFK"], 0),
                        ActualQuantity = Utils.GetDBInt32Null(rdr["ActualQuantity"]),
                        ActualDate = Utils.GetDBDateTime(rdr["ActualDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows keep query order.
                    rt.Add(item);
                }
                return rt;
            }
        }

        #endregion

        #region AdmissionApplication

		/// <summary>
		/// Converts SQL string into a list of objects asynchronously
		/// </summary>
		/// <param name="sql">SQL query text.</param>
		/// <returns>List of objects.</returns>
		#if REPEAT // built in DTO.DataBase.cs
		public static async Task<List<AdmissionApplication>> AdmissionApplication(string sql)
		{
		   // Execution is awaited, and the reader is then handed to the AdmissionApplication
		   // reader overload.
		   using (SqlDataReader rdr = await Utils.V(sql))
		   {
			   return AdmissionApplication(rdr);
		   }
		}
		#endif

		/// <summary>
		/// Overloaded method to provide a synchronous call given a SQL-Query expressed as string
		/// </summary>
		/// <param name="sql">Text SQL Query to feed the execution process</param>
		/// <returns>Returns result as List of objects</returns>
		public static List<AdmissionApplication> AdmissionApplication_X(string sql)
		{
			// The synchronous variant passes the result of Utils.W(sql) to the reader overload.
			return AdmissionApplication(Utils.W(sql));
		}
        #endregion

    }
}
