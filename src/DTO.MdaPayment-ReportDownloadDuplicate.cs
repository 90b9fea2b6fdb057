/*
 * Turns rows from SQL result sets into lists of model objects for payments, validations, external
 * request and API records, business rules and their overrides, report downloads and their
 * duplicates. Most types get three entry points: an async method that awaits Utils.V on a SQL
 * string, a synchronous _X method that passes Utils.W's result to the reader overload, and the
 * reader overload itself. Each mapper takes over the reader it works on and disposes it before
 * returning. Each returns null when the reader is null, an empty list when there are no rows, and
 * otherwise one object per row in reader order.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{

        
        /// <summary>
        /// Maps each row of rdr to a MdaPayment. The reader is taken over, not borrowed: it is
        /// disposed when the loop ends or a column read throws, so a caller must not use it after
        /// this call.
        /// </summary>
        public static List<MdaPayment> MdaPayment(SqlDataReader rdr)
        {
            // The list is created before the null check, but a null reader returns null and not
            // this empty list, so a caller can tell no reader (null) from no rows (Count == 0).
            var l = new List<MdaPayment>();
            // A using statement on a null reference is legal in C#: the body runs and Dispose is
            // skipped, which is why the null check can sit inside the block.
            using (rdr)
            {
                if (rdr == null) { return null; }
                // Read advances one row per pass and returns false after the last one, so a result
                // of three rows gives a list of three items in the order the query returned them.
                while (rdr.Read())
                {
                    // The SqlDataReader indexer finds each column by name and throws
                    // IndexOutOfRangeException if the query did not select it, so the SQL must
                    // return every column named below. A throw loses the rows already read, and
                    // the using block still disposes the reader. The order of the initializer
                    // lines does not matter, since no column is read by position.
                    var X = new MdaPayment
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						MdaFK = Utils.GetDBInt32(rdr["MdaFK"], 0),
						MdaCustomerFK = Utils.GetDBInt32(rdr["MdaCustomerFK"], 0),
						DatePaid = Utils.GetDBDateTime(rdr["DatePaid"]),
						AmountPaid = Utils.GetDBDecimal(rdr["AmountPaid"], 0),
						ReceiptNo = Utils.GetDBString(rdr["ReceiptNo"], ""),
						IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
						DuplicateCount = Utils.GetDBInt32Null(rdr["DuplicateCount"]),
						AgencyCode = Utils.GetDBString(rdr["AgencyCode"], ""),
						RevCode = Utils.GetDBString(rdr["RevCode"], ""),
						Header = Utils.GetDBString(rdr["Header"], ""),
						FileNo = Utils.GetDBString(rdr["FileNo"], ""),
						MdaOfficerFK = Utils.GetDBInt32Null(rdr["MdaOfficerFK"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    // Each row becomes a new object, so two identical rows in the result give two
                    // separate entries; nothing here removes duplicates.
                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Runs sql through the awaited Utils.V and maps the reader it yields to MdaValidation
        /// objects. ConfigureAwait(false) lets the rest of the method continue without returning to
        /// the caller's synchronization context, which the mapping below does not need.
        /// </summary>
        public static async Task<List<MdaValidation>> MdaValidation(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<MdaValidation>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                // After the await, rows are fetched with the synchronous Read, so the row loop
                // blocks the thread the method resumed on until every row is read.
                while (rdr.Read())
                {
                    // This field list matches the one in the reader overload below. A column added
                    // to one must be added to the other, or the async and synchronous paths will
                    // fill objects differently.
                    var X = new MdaValidation
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						MdaPaymentFK = Utils.GetDBInt32(rdr["MdaPaymentFK"], 0),
						ActualAmount = Utils.GetDBDecimal(rdr["ActualAmount"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// Synchronous path: Utils.W's result goes straight into the reader overload. Because this
        /// method returns a List and not a Task, the call resolves to MdaValidation(SqlDataReader)
        /// and not to the async string overload of the same name.
        /// </summary>
        public static List<MdaValidation> MdaValidation_X(string sql)
        {
            return DTO.MdaValidation(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping as the async version, for a reader the caller already holds. The reader is
        /// disposed here, so the caller cannot read further result sets from it afterwards.
        /// </summary>
        public static List<MdaValidation> MdaValidation(SqlDataReader rdr)
        {
            var l = new List<MdaValidation>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new MdaValidation
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						MdaPaymentFK = Utils.GetDBInt32(rdr["MdaPaymentFK"], 0),
						ActualAmount = Utils.GetDBDecimal(rdr["ActualAmount"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Fetches WsRegencyRequest rows through Utils.V. UserName, EncryptedPassword, AccessToken
        /// and the error fields pass through GetDBString like any other text column; this method
        /// does no decryption or token check of its own.
        /// </summary>
        public static async Task<List<WsRegencyRequest>> WsRegencyRequest(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<WsRegencyRequest>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // ExpiresIn is read as text, while Issued and Expires are read as nullable
                    // dates. Code that needs a lifetime as a number must parse ExpiresIn itself or
                    // work from the two dates.
                    var X = new WsRegencyRequest
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRegencyAPIFK = Utils.GetDBInt32(rdr["WsRegencyAPIFK"], 0),
						UserName = Utils.GetDBString(rdr["UserName"], ""),
						EncryptedPassword = Utils.GetDBString(rdr["EncryptedPassword"], ""),
						GrantType = Utils.GetDBString(rdr["GrantType"], ""),
						AccessToken = Utils.GetDBString(rdr["AccessToken"], ""),
						TokenType = Utils.GetDBString(rdr["TokenType"], ""),
						ExpiresIn = Utils.GetDBString(rdr["ExpiresIn"], ""),
						Issued = Utils.GetDBDateTimeNull(rdr["Issued"]),
						Expires = Utils.GetDBDateTimeNull(rdr["Expires"]),
						Error = Utils.GetDBString(rdr["Error"], ""),
						ErrorDescription = Utils.GetDBString(rdr["ErrorDescription"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        public static List<WsRegencyRequest> WsRegencyRequest_X(string sql)
        {
            // The List return type selects the reader overload below for Utils.W's result, so this
            // call is synchronous from start to finish.
            return DTO.WsRegencyRequest(Utils.W(sql));
        }

        /// <summary>
        /// Reader overload with the same nineteen columns as the async method. A missing column
        /// throws on the first row, before any object is added.
        /// </summary>
        public static List<WsRegencyRequest> WsRegencyRequest(SqlDataReader rdr)
        {
            var l = new List<WsRegencyRequest>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new WsRegencyRequest
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRegencyAPIFK = Utils.GetDBInt32(rdr["WsRegencyAPIFK"], 0),
						UserName = Utils.GetDBString(rdr["UserName"], ""),
						EncryptedPassword = Utils.GetDBString(rdr["EncryptedPassword"], ""),
						GrantType = Utils.GetDBString(rdr["GrantType"], ""),
						AccessToken = Utils.GetDBString(rdr["AccessToken"], ""),
						TokenType = Utils.GetDBString(rdr["TokenType"], ""),
						ExpiresIn = Utils.GetDBString(rdr["ExpiresIn"], ""),
						Issued = Utils.GetDBDateTimeNull(rdr["Issued"]),
						Expires = Utils.GetDBDateTimeNull(rdr["Expires"]),
						Error = Utils.GetDBString(rdr["Error"], ""),
						ErrorDescription = Utils.GetDBString(rdr["ErrorDescription"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Maps the widest row in this file, 43 columns, from the result of Utils.V. Every one of
        /// them must be in the result set, or the indexer throws on the first row and the disposed
        /// reader yields no partial list.
        /// </summary>
        public static async Task<List<WsRegencyRequestTrans>> WsRegencyRequestTrans(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<WsRegencyRequestTrans>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // EngineCapacity and VehicleYear are read with the Int16 nullable helper,
                    // unlike the Int32 keys above, and DOB and PolicyStartDate with the nullable
                    // date helper. The person, vehicle and policy details are all read as strings
                    // with an empty-string argument.
                    var X = new WsRegencyRequestTrans
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRegencyRequestFK = Utils.GetDBInt32(rdr["WsRegencyRequestFK"], 0),
						CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
						VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
						Status = Utils.GetDBString(rdr["Status"], ""),
						StatusCode = Utils.GetDBString(rdr["StatusCode"], ""),
						Message = Utils.GetDBString(rdr["Message"], ""),
						FirstName = Utils.GetDBString(rdr["FirstName"], ""),
						LastName = Utils.GetDBString(rdr["LastName"], ""),
						Mobile = Utils.GetDBString(rdr["Mobile"], ""),
						StreetAddress = Utils.GetDBString(rdr["StreetAddress"], ""),
						Lga = Utils.GetDBString(rdr["Lga"], ""),
						AddressState = Utils.GetDBString(rdr["AddressState"], ""),
						Occupation = Utils.GetDBString(rdr["Occupation"], ""),
						VehicleRegNo = Utils.GetDBString(rdr["VehicleRegNo"], ""),
						ChassisNo = Utils.GetDBString(rdr["ChassisNo"], ""),
						EngineNo = Utils.GetDBString(rdr["EngineNo"], ""),
						MeansOfId = Utils.GetDBString(rdr["MeansOfId"], ""),
						MeansOfIdNo = Utils.GetDBString(rdr["MeansOfIdNo"], ""),
						Utility = Utils.GetDBString(rdr["Utility"], ""),
						VehicleManufacturer = Utils.GetDBString(rdr["VehicleManufacturer"], ""),
						VehicleModel = Utils.GetDBString(rdr["VehicleModel"], ""),
						VehicleBodyType = Utils.GetDBString(rdr["VehicleBodyType"], ""),
						Email = Utils.GetDBString(rdr["Email"], ""),
						DOB = Utils.GetDBDateTimeNull(rdr["DOB"]),
						Gender = Utils.GetDBString(rdr["Gender"], ""),
						EngineCapacity = Utils.GetDBInt16Null(rdr["EngineCapacity"]),
						VehicleYear = Utils.GetDBInt16Null(rdr["VehicleYear"]),
						VehicleUsage = Utils.GetDBString(rdr["VehicleUsage"], ""),
						VehicleColour = Utils.GetDBString(rdr["VehicleColour"], ""),
						InsuredName = Utils.GetDBString(rdr["InsuredName"], ""),
						AccountType = Utils.GetDBString(rdr["AccountType"], ""),
						CompanyName = Utils.GetDBString(rdr["CompanyName"], ""),
						PolicyType = Utils.GetDBString(rdr["PolicyType"], ""),
						PolicyStartDate = Utils.GetDBDateTimeNull(rdr["PolicyStartDate"]),
						PolicyCover = Utils.GetDBString(rdr["PolicyCover"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// Synchronous counterpart: Utils.W's result is handed to the reader overload, which the
        /// List return type selects over the async string overload.
        /// </summary>
        public static List<WsRegencyRequestTrans> WsRegencyRequestTrans_X(string sql)
        {
            return DTO.WsRegencyRequestTrans(Utils.W(sql));
        }

        /// <summary>
        /// Reader version of the 43-column mapping. Keep it in step with the async method above,
        /// field for field.
        /// </summary>
        public static List<WsRegencyRequestTrans> WsRegencyRequestTrans(SqlDataReader rdr)
        {
            var l = new List<WsRegencyRequestTrans>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new WsRegencyRequestTrans
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						WsRegencyRequestFK = Utils.GetDBInt32(rdr["WsRegencyRequestFK"], 0),
						CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
						VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
						Status = Utils.GetDBString(rdr["Status"], ""),
						StatusCode = Utils.GetDBString(rdr["StatusCode"], ""),
						Message = Utils.GetDBString(rdr["Message"], ""),
						FirstName = Utils.GetDBString(rdr["FirstName"], ""),
						LastName = Utils.GetDBString(rdr["LastName"], ""),
						Mobile = Utils.GetDBString(rdr["Mobile"], ""),
						StreetAddress = Utils.GetDBString(rdr["StreetAddress"], ""),
						Lga = Utils.GetDBString(rdr["Lga"], ""),
						AddressState = Utils.GetDBString(rdr["AddressState"], ""),
						Occupation = Utils.GetDBString(rdr["Occupation"], ""),
						VehicleRegNo = Utils.GetDBString(rdr["VehicleRegNo"], ""),
						ChassisNo = Utils.GetDBString(rdr["ChassisNo"], ""),
						EngineNo = Utils.GetDBString(rdr["EngineNo"], ""),
						MeansOfId = Utils.GetDBString(rdr["MeansOfId"], ""),
						MeansOfIdNo = Utils.GetDBString(rdr["MeansOfIdNo"], ""),
						Utility = Utils.GetDBString(rdr["Utility"], ""),
						VehicleManufacturer = Utils.GetDBString(rdr["VehicleManufacturer"], ""),
						VehicleModel = Utils.GetDBString(rdr["VehicleModel"], ""),
						VehicleBodyType = Utils.GetDBString(rdr["VehicleBodyType"], ""),
						Email = Utils.GetDBString(rdr["Email"], ""),
						DOB = Utils.GetDBDateTimeNull(rdr["DOB"]),
						Gender = Utils.GetDBString(rdr["Gender"], ""),
						EngineCapacity = Utils.GetDBInt16Null(rdr["EngineCapacity"]),
						VehicleYear = Utils.GetDBInt16Null(rdr["VehicleYear"]),
						VehicleUsage = Utils.GetDBString(rdr["VehicleUsage"], ""),
						VehicleColour = Utils.GetDBString(rdr["VehicleColour"], ""),
						InsuredName = Utils.GetDBString(rdr["InsuredName"], ""),
						AccountType = Utils.GetDBString(rdr["AccountType"], ""),
						CompanyName = Utils.GetDBString(rdr["CompanyName"], ""),
						PolicyType = Utils.GetDBString(rdr["PolicyType"], ""),
						PolicyStartDate = Utils.GetDBDateTimeNull(rdr["PolicyStartDate"]),
						PolicyCover = Utils.GetDBString(rdr["PolicyCover"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Loads WsRegencyAPI rows, which carry endpoint, HTTP method and XML root text as strings.
        /// This mapper reads no SysRef column, so its query need not return one. Adding SysRef to
        /// the initializer would make that column required.
        /// </summary>
        public static async Task<List<WsRegencyAPI>> WsRegencyAPI (string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<WsRegencyAPI>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // HttpEndPoint and HttpResponseEndPoint are separate columns, and both are
                    // read as plain strings with an empty-string argument.
                    var X = new WsRegencyAPI
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
						HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
						HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
						XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
						XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], ""),
						XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// Passes Utils.W's result to the reader overload; the List return type rules out the async
        /// string overload.
        /// </summary>
        public static List<WsRegencyAPI> WsRegencyAPI_X(string sql)
        {
            return DTO.WsRegencyAPI(Utils.W(sql));
        }

        /// <summary>
        /// Same fifteen-column mapping as the async method, without SysRef, applied to a reader the
        /// caller supplies and this method disposes.
        /// </summary>
        public static List<WsRegencyAPI> WsRegencyAPI(SqlDataReader rdr)
        {
            var l = new List<WsRegencyAPI>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new WsRegencyAPI
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						FunctionName = Utils.GetDBString(rdr["FunctionName"], ""),
						HttpEndPoint = Utils.GetDBString(rdr["HttpEndPoint"], ""),
						HttpMethod = Utils.GetDBString(rdr["HttpMethod"], ""),
						XmlRoot = Utils.GetDBString(rdr["XmlRoot"], ""),
						XmlRootUser = Utils.GetDBString(rdr["XmlRootUser"], ""),
						XmlRootTrans = Utils.GetDBString(rdr["XmlRootTrans"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						HttpResponseEndPoint = Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Loads BusinessRule rows through Utils.V. ACLRoleFK is read with the nullable Int32
        /// helper, while EntryID passes a 0 argument. It comes after SysRowVersion in the list,
        /// which is harmless because columns are found by name.
        /// </summary>
        public static async Task<List<BusinessRule>> BusinessRule (string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<BusinessRule>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new BusinessRule
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						Rulename = Utils.GetDBString(rdr["Rulename"], ""),
						WhyNeeded = Utils.GetDBString(rdr["WhyNeeded"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						ACLRoleFK = Utils.GetDBInt32Null(rdr["ACLRoleFK"]),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// The List return type selects the reader overload for Utils.W's result.
        /// </summary>
        public static List<BusinessRule> BusinessRule_X(string sql)
        {
            return DTO.BusinessRule(Utils.W(sql));
        }

        /// <summary>
        /// Reader version of the BusinessRule mapping. The caller's reader is disposed here,
        /// including when a missing column makes the indexer throw.
        /// </summary>
        public static List<BusinessRule> BusinessRule(SqlDataReader rdr)
        {
            var l = new List<BusinessRule>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new BusinessRule
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						Rulename = Utils.GetDBString(rdr["Rulename"], ""),
						WhyNeeded = Utils.GetDBString(rdr["WhyNeeded"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						ACLRoleFK = Utils.GetDBInt32Null(rdr["ACLRoleFK"]),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Loads BusinessRuleOverride rows through Utils.V. ReviewedBy and ApprovedBy are read with
        /// the nullable helper, while RequestedBy passes a 0 argument to the non-nullable one. Code
        /// that tests for a missing reviewer or approver should therefore check for null, not 0.
        /// </summary>
        public static async Task<List<BusinessRuleOverride>> BusinessRuleOverride (string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<BusinessRuleOverride>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // ExpiryDate is read with the non-nullable date helper, unlike the audit dates
                    // below, and ClientName is the last column the query must supply.
                    var X = new BusinessRuleOverride
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						BusinessRuleFK = Utils.GetDBInt32(rdr["BusinessRuleFK"], 0),
						ReasonForOverride = Utils.GetDBString(rdr["ReasonForOverride"], ""),
						ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
						RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
						ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
						ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						ClientName = Utils.GetDBString(rdr["ClientName"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// Synchronous path into the reader overload below, chosen because this method returns a
        /// List.
        /// </summary>
        public static List<BusinessRuleOverride> BusinessRuleOverride_X(string sql)
        {
            return DTO.BusinessRuleOverride(Utils.W(sql));
        }

        /// <summary>
        /// Same fifteen columns as the async method. A column added to one of these two
        /// initializers must be added to the other.
        /// </summary>
        public static List<BusinessRuleOverride> BusinessRuleOverride(SqlDataReader rdr)
        {
            var l = new List<BusinessRuleOverride>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new BusinessRuleOverride
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						BusinessRuleFK = Utils.GetDBInt32(rdr["BusinessRuleFK"], 0),
						ReasonForOverride = Utils.GetDBString(rdr["ReasonForOverride"], ""),
						ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
						RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
						ReviewedBy = Utils.GetDBInt32Null(rdr["ReviewedBy"]),
						ApprovedBy = Utils.GetDBInt32Null(rdr["ApprovedBy"]),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						ClientName = Utils.GetDBString(rdr["ClientName"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }
        
        /// <summary>
        /// Loads ReportDownload rows through Utils.V. The reader is disposed by the using block
        /// after the last row, or when a column read throws.
        /// </summary>
        public static async Task<List<ReportDownload>> ReportDownload (string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<ReportDownload>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // DuplicateCount is read here with the non-nullable Int32 helper and a 0
                    // argument, while MdaPayment.DuplicateCount uses the nullable one.
                    // ReportFullPath is read as a string like SysRef.
                    var X = new ReportDownload
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ReportNameUserFK = Utils.GetDBInt32(rdr["ReportNameUserFK"], 0),
						RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
						DuplicateCount = Utils.GetDBInt32(rdr["DuplicateCount"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						ReportFullPath = Utils.GetDBString(rdr["ReportFullPath"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// Synchronous path: Utils.W's result goes to the reader overload, which the List return
        /// type selects.
        /// </summary>
        public static List<ReportDownload> ReportDownload_X(string sql)
        {
            return DTO.ReportDownload(Utils.W(sql));
        }

        /// <summary>
        /// Uses try/finally in place of using, with the same effect: the reader is disposed whether
        /// the loop finishes, a column read throws, or the method returns early.
        /// </summary>
        public static List<ReportDownload> ReportDownload(SqlDataReader rdr)
        {
            var l = new List<ReportDownload>();
            try
            {
                // The early null return still runs the finally block, which is why that block
                // checks rdr for null before calling Dispose.
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new ReportDownload
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ReportNameUserFK = Utils.GetDBInt32(rdr["ReportNameUserFK"], 0),
						RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"], 0),
						DuplicateCount = Utils.GetDBInt32(rdr["DuplicateCount"], 0),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						ReportFullPath = Utils.GetDBString(rdr["ReportFullPath"], ""),
                    };

                    l.Add(X);
                }
                // The return sits inside the try, so the finally disposes the reader after the
                // list is complete and before control reaches the caller.
                return l;

             }
            finally
            {
                // Without this null check, the early return for a null reader would throw
                // NullReferenceException from inside the finally.
                if (rdr != null) { rdr.Dispose(); }
            }
        }
        
        /// <summary>
        /// Loads ReportDownloadDuplicate rows through Utils.V. Each row links to a report download
        /// through ReportDownloadFK and carries its own DuplicateCount.
        /// </summary>
        public static async Task<List<ReportDownloadDuplicate>> ReportDownloadDuplicate(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql).ConfigureAwait(false);
            var l = new List<ReportDownloadDuplicate>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    // DuplicateRequestedBy and DuplicateAuthorisedBy are read with the
                    // non-nullable Int32 helper and a 0 argument. Notes is read with an
                    // empty-string argument.
                    var X = new ReportDownloadDuplicate
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ReportDownloadFK = Utils.GetDBInt32(rdr["ReportDownloadFK"], 0),
						DuplicateCount = Utils.GetDBInt32(rdr["DuplicateCount"], 0),
						DuplicateRequestedBy = Utils.GetDBInt32(rdr["DuplicateRequestedBy"], 0),
						DuplicateAuthorisedBy = Utils.GetDBInt32(rdr["DuplicateAuthorisedBy"], 0),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            return l;
        }

        /// <summary>
        /// The List return type selects the reader overload below for Utils.W's result, so this
        /// path never awaits.
        /// </summary>
        public static List<ReportDownloadDuplicate> ReportDownloadDuplicate_X(string sql)
        {
            return DTO.ReportDownloadDuplicate(Utils.W(sql));
        }

        /// <summary>
        /// Reader version of the duplicate mapping, with the same thirteen columns as the async
        /// method. It takes over and disposes the reader it is given.
        /// </summary>
        public static List<ReportDownloadDuplicate> ReportDownloadDuplicate(SqlDataReader rdr)
        {
            var l = new List<ReportDownloadDuplicate>();
            using (rdr)
            {
                if (rdr == null) { return null; }
                while (rdr.Read())
                {
                    var X = new ReportDownloadDuplicate
                    {
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ReportDownloadFK = Utils.GetDBInt32(rdr["ReportDownloadFK"], 0),
						DuplicateCount = Utils.GetDBInt32(rdr["DuplicateCount"], 0),
						DuplicateRequestedBy = Utils.GetDBInt32(rdr["DuplicateRequestedBy"], 0),
						DuplicateAuthorisedBy = Utils.GetDBInt32(rdr["DuplicateAuthorisedBy"], 0),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    l.Add(X);
                }
            }
            // By this point the using block has disposed the reader, so the returned objects are
            // fully populated and no longer depend on it.
            return l;
        }
	}
}
