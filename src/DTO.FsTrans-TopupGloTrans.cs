/*
 * Turns SQL query results into typed lists for a set of entities: fleet transactions and vehicles,
 * bank payment beneficiaries, fuel types, testimonials and the TopupGlo tables. Each entity gets
 * the same trio of methods sharing one name. An async method takes SQL text and runs it through
 * DataProvider.Provider.LoadModelsAsync. A synchronous _X method takes SQL text, passes it to
 * Utils.W, and maps the result itself. A reader overload does the mapping: it walks an open
 * SqlDataReader and builds one model per row. Both query methods end in that reader overload, so
 * column mapping for an entity lives in one place.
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
        /// Runs sql as plain text (CommandType.Text), so the string must be a complete statement
        /// rather than a procedure name. It passes null for siteID, host and connectionString. The
        /// lambda hands the provider's reader to the SqlDataReader overload below, which builds the
        /// rows.
        /// </summary>
        public static async Task<List<FsTrans>> FsTrans(string sql)
        {
            // The awaited provider call decides when the reader is opened and passed to
            // createModel. The list returned here is whatever that mapping produced, including
            // null if the provider passes a null reader.
            return await DataProvider.Provider.LoadModelsAsync<List<FsTrans>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => FsTrans(s));
        }
        /// <summary>
        /// Blocking counterpart of the async loader. It returns a List directly instead of a Task.
        /// Its mapping path is the same reader overload.
        /// </summary>
        public static List<FsTrans> FsTrans_X(string sql)
        {
            // Overload resolution selects FsTrans(SqlDataReader) here because the string overload
            // returns a Task and would not match the List return type.
            return FsTrans(Utils.W(sql));
        }
        /// <summary>
        /// Maps every remaining row of rdr to an FsTrans in reader order. It returns null for a
        /// null reader and an empty list when the query yields no rows. The reader is always
        /// disposed before returning, so callers must not use it afterwards.
        /// </summary>
        public static List<FsTrans> FsTrans(SqlDataReader rdr)
        {
            // A using block over a null reference is legal in C# and skips the Dispose call, so
            // the null check inside is still reached safely.
            using (rdr)
            {
                // Null means "no reader", which is kept distinct from an empty result; callers
                // must check for null before iterating.
                if (rdr == null) return null;

                // Rows are appended in the order the reader delivers them. Any ORDER BY in the
                // caller's sql therefore carries through to the list.
                List<FsTrans> T = new List<FsTrans>();
                // Read advances one row at a time and returns false after the last one. A reader
                // already at its end gives an empty list, not null.
                while (rdr.Read())
                {
                    // Every column named here must be present in the result set. SqlDataReader's
                    // string indexer throws IndexOutOfRangeException for an unknown column name,
                    // so the sql must select all sixteen columns. Non-nullable fields use helpers
                    // given a second argument (0, "" or false). The audit fields CreatedBy through
                    // UpdatedOn use Null-suffixed helpers and keep their nullable types. Lat and
                    // Lng use GetDBDecimalNull with a second argument of 0.
                    FsTrans s = new FsTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        TransAmount = Utils.GetDBDecimal(rdr["TransAmount"], 0),
                        FsVehicleFk = Utils.GetDBInt32(rdr["FsVehicleFk"], 0),
                        FsCardFK = Utils.GetDBInt32(rdr["FsCardFK"], 0),
                        FsPosFK = Utils.GetDBInt32(rdr["FsPosFK"], 0),
                        Lat = Utils.GetDBDecimalNull(rdr["Lat"], 0),
                        Lng = Utils.GetDBDecimalNull(rdr["Lng"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // A new model is created for every row, so list entries never share an
                    // instance.
                    T.Add(s);
                }
                // Returning from inside the using block still disposes the reader before control
                // leaves the method.
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Same pattern as the FsTrans loader. The provider's reader goes to
        /// FsVehicle(SqlDataReader) for row mapping.
        /// </summary>
        public static async Task<List<FsVehicle>> FsVehicle(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<FsVehicle>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => FsVehicle(s));
        }
        /// <summary>
        /// Synchronous FsVehicle query; the return type forces the reader overload to be chosen.
        /// </summary>
        public static List<FsVehicle> FsVehicle_X(string sql)
        {
            return FsVehicle(Utils.W(sql));
        }
        /// <summary>
        /// Same contract as the other reader overloads: null reader gives null, no rows give an
        /// empty list, and the reader is disposed in every case. Here that is done with try/finally
        /// instead of using.
        /// </summary>
        public static List<FsVehicle> FsVehicle(SqlDataReader rdr)
        {
            // The finally block runs on normal return, on the null return and when a column lookup
            // throws. Because of that, the reader is released even when mapping fails partway.
            try
            {
                // This early return still passes through finally, where the null guard prevents a
                // NullReferenceException.
                if (rdr == null) return null;

                List<FsVehicle> ret = new List<FsVehicle>();
                while (rdr.Read())
                {
                    // The sql must supply all thirteen columns read here. VehicleModelFK is the
                    // only non-audit field read with a Null-suffixed helper, so it keeps its
                    // nullable type. FsOwnerFK, TankCapacity and PassengerCapacity use GetDBInt32
                    // with 0.
                    FsVehicle s = new FsVehicle
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlateNumber = Utils.GetDBString(rdr["PlateNumber"], ""),
                        FsOwnerFK = Utils.GetDBInt32(rdr["FsOwnerFK"], 0),
                            
                        TankCapacity = Utils.GetDBInt32(rdr["TankCapacity"], 0),
                        PassengerCapacity = Utils.GetDBInt32(rdr["PassengerCapacity"], 0),
                        VehicleModelFK = Utils.GetDBInt32Null(rdr["VehicleModelFK"]),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    ret.Add(s);
                }
                // The list is complete before finally disposes the reader. None of the models keep
                // a reference to rdr, so they stay usable afterwards.
                return ret;
            }
            finally
            {
                // The explicit null check does what a using statement does implicitly. Without it,
                // a null rdr would throw inside finally and hide the normal null return.
                if (rdr != null) rdr.Dispose();
            }
        }
        
        
        
        
        /// <summary>
        /// Loads BankPaymentBeneficiaries rows by passing the raw sql text to the provider. The
        /// reader overload below does the mapping.
        /// </summary>
        public static async Task<List<BankPaymentBeneficiaries>> BankPaymentBeneficiaries(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<BankPaymentBeneficiaries>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => BankPaymentBeneficiaries(s));
        }
        /// <summary>
        /// Synchronous BankPaymentBeneficiaries query; it maps through the same reader overload as
        /// the async path.
        /// </summary>
        public static List<BankPaymentBeneficiaries> BankPaymentBeneficiaries_X(string sql)
        {
            return BankPaymentBeneficiaries(Utils.W(sql));
        }
        /// <summary>
        /// Builds one BankPaymentBeneficiaries per row. It returns null only for a null reader and
        /// disposes the reader on exit.
        /// </summary>
        public static List<BankPaymentBeneficiaries> BankPaymentBeneficiaries(SqlDataReader rdr)
        {
            using (rdr)
            {
                // The null check sits inside using, so the reader is disposed, or skipped when
                // null, on this path too.
                if (rdr == null) return null;

                List<BankPaymentBeneficiaries> T = new List<BankPaymentBeneficiaries>();
                while (rdr.Read())
                {
                    // The sql must select the twelve columns named here. BankPaymentFK and
                    // Beneficiary are read as Int32 with 0, Amount as decimal with 0, and Notes as
                    // a string with "".
                    BankPaymentBeneficiaries s = new BankPaymentBeneficiaries
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        BankPaymentFK = Utils.GetDBInt32(rdr["BankPaymentFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    T.Add(s);
                }
                return T;
            }
        }        
        
        
        
        /// <summary>
        /// Loads FuelType rows through the provider from plain-text sql.
        /// </summary>
        public static async Task<List<FuelType>> FuelType(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<FuelType>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => FuelType(s));
        }
        /// <summary>
        /// Synchronous FuelType query mapped by the same reader overload.
        /// </summary>
        public static List<FuelType> FuelType_X(string sql)
        {
            return FuelType(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a FuelType, with the same null, empty and disposal rules as the
        /// overloads above.
        /// </summary>
        public static List<FuelType> FuelType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelType> T = new List<FuelType>();
                while (rdr.Read())
                {
                    // This entity reads eight columns and does not read SysRef, so a query for it
                    // need not select that column. Unlike the FsTrans, FsVehicle,
                    // BankPaymentBeneficiaries and TopupGloPrincipal mappings, SysRef is left at
                    // whatever value the FuelType type itself gives it.
                    FuelType s = new FuelType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelTypeName = Utils.GetDBString(rdr["FuelTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        
        /// <summary>
        /// Loads Testimonial rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<Testimonial>> Testimonial(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<Testimonial>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => Testimonial(s));
        }
        /// <summary>
        /// Synchronous Testimonial query using the same reader mapping.
        /// </summary>
        public static List<Testimonial> Testimonial_X(string sql)
        {
            return Testimonial(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a Testimonial. A null reader returns null, and the reader is disposed
        /// in every case.
        /// </summary>
        public static List<Testimonial> Testimonial(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<Testimonial> T = new List<Testimonial>();
                while (rdr.Read())
                {
                    // Seven string columns are read here, each given "" as the second argument,
                    // alongside EntryID and the audit fields. SysRef is not read, so the sql only
                    // needs these fourteen columns.
                    Testimonial s = new Testimonial
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FullName = Utils.GetDBString(rdr["FullName"], ""),
                        CompanyName= Utils.GetDBString(rdr["CompanyName"], ""),
                        CorporateTitle= Utils.GetDBString(rdr["CorporateTitle"], ""),
                        CommentsHeader = Utils.GetDBString(rdr["CommentsHeader"], ""),
                        CommentsBody = Utils.GetDBString(rdr["CommentsBody"], ""),
                        EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
                        ipAddress = Utils.GetDBString(rdr["ipAddress"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),

                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Loads TopupGloChannel rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<TopupGloChannel>> TopupGloChannel(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloChannel>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloChannel(s));
        }
        /// <summary>
        /// Synchronous TopupGloChannel query through the shared reader mapping.
        /// </summary>
        public static List<TopupGloChannel> TopupGloChannel_X(string sql)
        {
            return TopupGloChannel(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a TopupGloChannel, with the usual null-reader, empty-result and
        /// disposal behaviour.
        /// </summary>
        public static List<TopupGloChannel> TopupGloChannel(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<TopupGloChannel> T = new List<TopupGloChannel>();
                while (rdr.Read())
                {
                    // Reads EntryID, Channel and the audit columns. SysRef is not read for this
                    // entity.
                    TopupGloChannel s = new TopupGloChannel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        Channel = Utils.GetDBString(rdr["Channel"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Loads TopupGloClient rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<TopupGloClient>> TopupGloClient(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloClient>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloClient(s));
        }
        /// <summary>
        /// Synchronous TopupGloClient query through the shared reader mapping.
        /// </summary>
        public static List<TopupGloClient> TopupGloClient_X(string sql)
        {
            return TopupGloClient(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a TopupGloClient and disposes the reader when done or on a thrown
        /// column lookup.
        /// </summary>
        public static List<TopupGloClient> TopupGloClient(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<TopupGloClient> T = new List<TopupGloClient>();
                while (rdr.Read())
                {
                    // ClientRequestTimeout is read with GetDBInt32Null and no second argument, so
                    // it keeps a nullable type like the audit fields. ClientId and ClientReference
                    // are strings given "". SysRef is not read.
                    TopupGloClient s = new TopupGloClient
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        ClientId = Utils.GetDBString(rdr["ClientId"], ""),
                        ClientReference = Utils.GetDBString(rdr["ClientReference"], ""),
                        ClientRequestTimeout = Utils.GetDBInt32Null(rdr["ClientRequestTimeout"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        /// <summary>
        /// Loads TopupGloPrincipal rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<TopupGloPrincipal>> TopupGloPrincipal(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloPrincipal>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloPrincipal(s));
        }
        /// <summary>
        /// Synchronous TopupGloPrincipal query through the shared reader mapping.
        /// </summary>
        public static List<TopupGloPrincipal> TopupGloPrincipal_X(string sql)
        {
            return TopupGloPrincipal(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a TopupGloPrincipal, returning null for a null reader and an empty list
        /// for no rows.
        /// </summary>
        public static List<TopupGloPrincipal> TopupGloPrincipal(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<TopupGloPrincipal> T = new List<TopupGloPrincipal>();
                while (rdr.Read())
                {
                    // The sql must select all fourteen columns, including SysRef and the column
                    // spelled PrinciplaUserId. The indexer matches names exactly as written, so a
                    // result set with a differently spelled column throws. CustomerFK is an Int32
                    // read with 0; the five identifier fields are strings read with "".
                    TopupGloPrincipal s = new TopupGloPrincipal
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        PrincipalId = Utils.GetDBString(rdr["PrincipalId"], ""),
                        PrincipalType = Utils.GetDBString(rdr["PrincipalType"], ""),
                        PrinciplaUserId = Utils.GetDBString(rdr["PrinciplaUserId"], ""),
                        AccountType = Utils.GetDBString(rdr["AccountType"], ""),
                        TopupAccountId = Utils.GetDBString(rdr["TopupAccountId"], ""),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Loads TopupGloRequest rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<TopupGloRequest>> TopupGloRequest(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloRequest>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloRequest(s));
        }
        /// <summary>
        /// Synchronous TopupGloRequest query through the shared reader mapping.
        /// </summary>
        public static List<TopupGloRequest> TopupGloRequest_X(string sql)
        {
            return TopupGloRequest(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a TopupGloRequest with the same null, empty and disposal rules.
        /// </summary>
        public static List<TopupGloRequest> TopupGloRequest(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<TopupGloRequest> T = new List<TopupGloRequest>();
                while (rdr.Read())
                {
                    // Reads only EntryID, RequestType and the audit columns; SysRef is not read.
                    TopupGloRequest s = new TopupGloRequest
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        RequestType = Utils.GetDBString(rdr["RequestType"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Loads TopupGloSettings rows from plain-text sql via the provider.
        /// </summary>
        public static async Task<List<TopupGloSettings>> TopupGloSettings(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloSettings>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloSettings(s));
        }
        /// <summary>
        /// Synchronous TopupGloSettings query through the shared reader mapping.
        /// </summary>
        public static List<TopupGloSettings> TopupGloSettings_X(string sql)
        {
            return TopupGloSettings(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a TopupGloSettings. It returns the rows as a list in reader order and
        /// does not key them by SettingsKey.
        /// </summary>
        public static List<TopupGloSettings> TopupGloSettings(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                
                List<TopupGloSettings> T = new List<TopupGloSettings>();
                while (rdr.Read())
                {
                    // SettingsKey and SettingsValue are both read as strings with "". Duplicate
                    // keys in the result set therefore yield separate list entries rather than
                    // overwriting each other.
                    TopupGloSettings s = new TopupGloSettings
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),

                        SettingsKey = Utils.GetDBString(rdr["SettingsKey"], ""),
                        SettingsValue = Utils.GetDBString(rdr["SettingsValue"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    T.Add(s);
                }
                return T;
            }
        }
        
        
        
        /// <summary>
        /// Loads TopupGloTrans rows from plain-text sql with the same provider call and argument
        /// values as the other entities. The lambda passes the reader to TopupGloTrans(s) for
        /// mapping.
        /// </summary>
        public static async Task<List<TopupGloTrans>> TopupGloTrans(string sql)
        {
            return await DataProvider.Provider.LoadModelsAsync<List<TopupGloTrans>>(
            siteID: (string)null,
            host: (object)null,
            sql: sql,
            connectionString: null,
            cmdType: System.Data.CommandType.Text,
            createModel: (s) => TopupGloTrans(s));
        }
        /// <summary>
        /// Synchronous TopupGloTrans query. It returns a List rather than a Task, so the call on
        /// the next line binds to an overload that returns List&lt;TopupGloTrans&gt;.
        /// </summary>
        public static List<TopupGloTrans> TopupGloTrans_X(string sql)
        {
            return TopupGloTrans(Utils.W(sql));
        }                

    }
}
