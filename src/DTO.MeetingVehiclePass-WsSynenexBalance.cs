/*
 * Maps SQL result rows into lists of model objects for several record types: meeting vehicle
 * passes, resource types, bank API settings, balance and statement records, processing charges,
 * job taxes and WsSynenexBalance. Each reader overload drains a SqlDataReader row by row. It
 * builds one object per row from columns looked up by name through StringTable.Get, then disposes
 * the reader. Most types also get an awaitable string overload and a synchronous _X overload,
 * which pass the SQL text to Utils and send the result to the reader overload for that type. The
 * keys for EntryID and the audit columns are the same StringTable entries in every mapper, so
 * changing one affects all of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{

	public static partial class DTO
	{

        #region [ MeetingVehiclePass ]

	    /// <summary>
	    /// Builds one MeetingVehiclePass per row, in the order the reader returns them. Each
	    /// property is read by column name, so column order in the SELECT does not matter, but
	    /// every named column must be present. The SqlDataReader indexer throws
	    /// IndexOutOfRangeException for an unknown name, and that exception escapes after the using
	    /// block has disposed the reader.
	    /// </summary>
	    public static List<MeetingVehiclePass> MeetingVehiclePass(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader and disposes it when the method
            // returns or throws, so callers must not touch it afterwards. C# skips Dispose when
            // the reference is null, which is why the null test can sit inside the block.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, while a reader with no rows
                // yields an empty list. Callers that iterate the result must tell these two cases
                // apart.
                if (rdr == null) return null;
                List<MeetingVehiclePass> lst = new List<MeetingVehiclePass>();
                // Read advances one row per pass and returns false after the last one, so the loop
                // consumes the whole result set. Only the first result set is mapped, since
                // NextResult is never called.
                while (rdr.Read())
                {
                    // Nullable properties such as VehicleDriver, SecurityFK, ArrivalTime and
                    // ExitTime go through the Null-suffixed getters. The other getters take an
                    // explicit fallback argument (0, "" or false). The keys read here for
                    // CreatedBy through SysRef are the same ones used by every other mapper that
                    // reads those properties.
                    MeetingVehiclePass obj = new MeetingVehiclePass
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), MeetingParticipantFK = Utils.GetDBInt32(rdr[StringTable.Get(100789)], 0), VehiclePlateNumber
                            = Utils.GetDBString(rdr[StringTable.Get(100830)], ""),
                        VehicleDriver = Utils.GetDBInt32Null(rdr[StringTable.Get(100867)]), VehicleModel = Utils.GetDBString(rdr[StringTable.Get(100894)], ""), VehicleColour =
                            Utils.GetDBString(rdr[StringTable.Get(100919)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils
                                            .GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn
                            = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]), IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils
                                .GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef =
                            Utils.GetDBString(rdr[StringTable.Get(29573)], ""), ArrivalTime = Utils.GetDBDateTimeNull(rdr[StringTable.Get(100610)]), ExitTime = Utils
                                            .GetDBDateTimeNull(rdr[StringTable.Get(100644)]), SecurityFK =
                            Utils.GetDBInt32Null(rdr[StringTable.Get(100946)]), ParkingLocation = Utils.GetDBString(rdr[StringTable.Get(100967)], ""),
                    };
                    lst.Add(obj);
                }

                // Each call returns a new list. Nothing is cached between calls, so repeated calls
                // re-run the mapping on whatever reader is passed in.
                return lst;
            }
        }


        #endregion

        #region [ ResourceType ]

	    /// <summary>
	    /// Awaits Utils.V on the SQL text and passes the awaited result to the reader overload
	    /// below. That overload maps rows synchronously with Read, so only the Utils.V step is
	    /// awaited. An exception from either step surfaces when the returned task is awaited.
	    /// </summary>
	    public static async Task<List<ResourceType>> ResourceType(string sql)
	    {
		    List<ResourceType>  lst = ResourceType(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Synchronous counterpart of the async overload: the calling thread waits until Utils.W
	    /// returns and every row is mapped. The SQL text is passed on unchanged, so it must already
	    /// select each column the reader overload reads.
	    /// </summary>
	    public static List<ResourceType> ResourceType_X(string sql)
	    {
		     return ResourceType(Utils.W(sql));
	    }

        /// <summary>
        /// ResourceType rows carry only the identity, name and audit columns. No SysRef is read
        /// here, unlike most other mappers in this class.
        /// </summary>
        public static List<ResourceType> ResourceType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ResourceType> lst = new List<ResourceType>();
                while (rdr.Read())
                {
                    // SysRowVersion is read with GetDBInt64, so the model holds it as a 64-bit
                    // value. Its StringTable key is shared with every other mapper here.
                    ResourceType obj = new ResourceType
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), ResourceTypeName = Utils.GetDBString(rdr[StringTable.Get(100998)], ""), CreatedBy
                            = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn =
                            Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ WsFidelityApi ]

	    /// <summary>
	    /// Same pattern as the other async overloads: await Utils.V, then map synchronously through
	    /// the reader overload of the same name.
	    /// </summary>
	    public static async Task<List<WsFidelityApi>> WsFidelityApi(string sql)
	    {
		    List<WsFidelityApi>  lst = WsFidelityApi(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Blocking variant that runs Utils.W and the mapping on the caller's thread.
	    /// </summary>
	    public static List<WsFidelityApi> WsFidelityApi_X(string sql)
	    {
		     return WsFidelityApi(Utils.W(sql));
	    }

        /// <summary>
        /// Each row holds endpoint settings: a function name, an HTTP endpoint and method, a
        /// response endpoint, four XML root names and notes. All are copied as strings, with no
        /// check here that they are non-empty or well formed, so code that builds requests from
        /// them has to do its own checking.
        /// </summary>
        public static List<WsFidelityApi> WsFidelityApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsFidelityApi> lst = new List<WsFidelityApi>();
                while (rdr.Read())
                {
                    // The key used here for Notes is also used by the ProcessingCharge and JobTax
                    // mappers. EntryID uses the key shared by every mapper.
                    WsFidelityApi obj = new WsFidelityApi
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), FunctionName = Utils.GetDBString(rdr[StringTable.Get(77460)], ""), HttpEndPoint =
                            Utils.GetDBString(rdr[StringTable.Get(77510)], ""), HttpMethod = Utils.GetDBString(rdr[StringTable.Get(77535)], ""), XmlRoot
                            = Utils.GetDBString(rdr[StringTable.Get(78963)], ""),
                        XmlRootHdr = Utils.GetDBString(rdr[StringTable.Get(78978)], ""), XmlRootIn = Utils.GetDBString(rdr[StringTable.Get(78999)], ""), XmlRootOut =
                            Utils.GetDBString(rdr[StringTable.Get(79018)], ""),
                        Notes = Utils.GetDBString(rdr[StringTable.Get(29674)], ""), HttpResponseEndPoint = Utils.GetDBString(rdr[StringTable.Get(77556)], ""), CreatedBy
                            = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn =
                            Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ WsFidelityGetBalance ]

	    /// <summary>
	    /// Awaitable entry point for balance rows; the SQL must return every column the reader
	    /// overload reads.
	    /// </summary>
	    public static async Task<List<WsFidelityGetBalance>> WsFidelityGetBalance(string sql)
	    {
		    List<WsFidelityGetBalance>  lst = WsFidelityGetBalance(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Blocking entry point; it differs from the async one only in calling Utils.W instead of
	    /// awaiting Utils.V.
	    /// </summary>
	    public static List<WsFidelityGetBalance> WsFidelityGetBalance_X(string sql)
	    {
		     return WsFidelityGetBalance(Utils.W(sql));
	    }

        /// <summary>
        /// Maps one balance record per row. It reads account identity (number, name, Nuban, sort
        /// code, currency), the ClientId and ClientKey pair, a status code and message, and four
        /// decimal balances: available and book, each with a Dr and a Cr side. The four balances
        /// are read independently; nothing here nets them or checks that they agree.
        /// </summary>
        public static List<WsFidelityGetBalance> WsFidelityGetBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsFidelityGetBalance> lst = new List<WsFidelityGetBalance>();
                while (rdr.Read())
                {
                    // BalanceDate uses GetDBDateTime while DateOfBalance uses GetDBDateTimeNull,
                    // so the two dates have different nullability in the model. WsFidelityApiFK
                    // and CustomerBankAccountFK use the non-nullable int getter with a 0 fallback
                    // argument. WsFidelityApiFK uses the same StringTable key as in the statement
                    // mapper.
                    WsFidelityGetBalance obj = new WsFidelityGetBalance
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), WsFidelityApiFK
                            = Utils.GetDBInt32(rdr[StringTable.Get(101031)], 0), ClientId = Utils.GetDBString(rdr[StringTable.Get(31500)], ""), ClientKey
                            = Utils.GetDBString(rdr[StringTable.Get(101062)], ""),
                        AccountNumber = Utils.GetDBString(rdr[StringTable.Get(70204)], ""), BalanceDate = Utils.GetDBDateTime(rdr[StringTable.Get(95444)]), StatusCode
                            = Utils.GetDBString(rdr[StringTable.Get(82026)], ""),
                        StatusMessage = Utils.GetDBString(rdr[StringTable.Get(95467)], ""), DrAvailableBalance = Utils.GetDBDecimalNull(rdr[StringTable.Get(94067)], 0),
                            AccountName = Utils.GetDBString(rdr[StringTable.Get(70170)], ""),
                        Nuban = Utils.GetDBString(rdr[StringTable.Get(70193)], ""), BankSortCode = Utils.GetDBString(rdr[StringTable.Get(95494)], ""), AccountCurrency
                            = Utils.GetDBString(rdr[StringTable.Get(70231)], ""),
                        DateOfBalance = Utils.GetDBDateTimeNull(rdr[StringTable.Get(95519)]), CustomerBankAccountFK = Utils.GetDBInt32(rdr[StringTable.Get(29685)], 0),
                            CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn =
                            Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef =
                            Utils.GetDBString(rdr[StringTable.Get(29573)], ""), CrAvailableBalance
                            = Utils.GetDBDecimalNull(rdr[StringTable.Get(94156)], 0), DrBookBalance = Utils.GetDBDecimalNull(rdr[StringTable.Get(94915)], 0),
                                CrBookBalance = Utils.GetDBDecimalNull(rdr[StringTable.Get(94942)], 0),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ WsFidelityGetStatement ]

	    /// <summary>
	    /// Async overload for statement rows; control passes through Utils.V and then the reader
	    /// overload below.
	    /// </summary>
	    public static async Task<List<WsFidelityGetStatement>> WsFidelityGetStatement(string sql)
	    {
		    List<WsFidelityGetStatement>  lst = WsFidelityGetStatement(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Synchronous overload; the caller blocks until the list is built.
	    /// </summary>
	    public static List<WsFidelityGetStatement> WsFidelityGetStatement_X(string sql)
	    {
		     return WsFidelityGetStatement(Utils.W(sql));
	    }

        /// <summary>
        /// One row per statement: AppId and AppKey, the account number, the StartDate to EndDate
        /// window, status fields and the bank account link. Individual statement lines are mapped
        /// separately by WsFidelityGetStatementTrans, which reads a WsFidelityGetStatementFK
        /// column; this mapper does not load them.
        /// </summary>
        public static List<WsFidelityGetStatement> WsFidelityGetStatement(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsFidelityGetStatement> lst = new List<WsFidelityGetStatement>();
                while (rdr.Read())
                {
                    // StartDate and EndDate both use the non-nullable date getter. No check is
                    // made that StartDate precedes EndDate; the values are copied as the database
                    // returns them.
                    WsFidelityGetStatement obj = new WsFidelityGetStatement
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), WsFidelityApiFK = Utils.GetDBInt32(rdr[StringTable.Get(101031)], 0), AppId =
                            Utils.GetDBString(rdr[StringTable.Get(95420)], ""),
                        AppKey = Utils.GetDBString(rdr[StringTable.Get(95431)], ""), AccountNumber = Utils.GetDBString(rdr[StringTable.Get(70204)], ""), StartDate =
                            Utils.GetDBDateTime(rdr[StringTable.Get(663)]), EndDate = Utils.GetDBDateTime(rdr[StringTable.Get(32576)]),
                        StatusCode = Utils.GetDBString(rdr[StringTable.Get(82026)], ""), StatusMessage = Utils.GetDBString(rdr[StringTable.Get(95467)], ""),
                            CustomerBankAccountFK = Utils.GetDBInt32(rdr[StringTable.Get(29685)], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils
                                            .GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn
                            = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]), IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils
                                .GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef =
                            Utils.GetDBString(rdr[StringTable.Get(29573)], ""),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ WsFidelityGetStatementTrans ]

	    /// <summary>
	    /// Async overload for statement lines, following the same await-then-map path as the
	    /// others.
	    /// </summary>
	    public static async Task<List<WsFidelityGetStatementTrans>> WsFidelityGetStatementTrans(string sql)
	    {
		    List<WsFidelityGetStatementTrans>  lst = WsFidelityGetStatementTrans(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Blocking overload for statement lines.
	    /// </summary>
	    public static List<WsFidelityGetStatementTrans> WsFidelityGetStatementTrans_X(string sql)
	    {
		     return WsFidelityGetStatementTrans(Utils.W(sql));
	    }

        /// <summary>
        /// Each row is one statement line: Debit and Credit amounts, DrBalance and CrBalance,
        /// narration, record type, transaction and value dates, a bank unique ID, and details of
        /// the other party to the transaction. TransPartyEmailCsv and TransPartyPhoneCsv stay as
        /// single strings; splitting them into separate values is left to the caller.
        /// </summary>
        public static List<WsFidelityGetStatementTrans> WsFidelityGetStatementTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsFidelityGetStatementTrans> lst = new List<WsFidelityGetStatementTrans>();
                while (rdr.Read())
                {
                    // TransactionDate is read as non-nullable and ValueDate as nullable.
                    // TransPartyBankAccountFK is the only nullable foreign key in this type.
                    // WsFidelityGetStatementFK uses the non-nullable getter with a 0 fallback
                    // argument.
                    WsFidelityGetStatementTrans obj = new WsFidelityGetStatementTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), WsFidelityGetStatementFK = Utils.GetDBInt32(rdr[StringTable.Get(101081)], 0), Debit
                            = Utils.GetDBDecimalNull(rdr[StringTable.Get(89999)], 0),
                        Credit = Utils.GetDBDecimalNull(rdr[StringTable.Get(90010)], 0), Narration = Utils.GetDBString(rdr[StringTable.Get(36222)], ""), RecordType
                            = Utils.GetDBString(rdr[StringTable.Get(95587)], ""), TransactionDate = Utils.GetDBDateTime(rdr[StringTable.Get(36151)]),
                            ValueDate = Utils.GetDBDateTimeNull(rdr[StringTable.Get(36182)]), TransPartyBankSortcode = Utils
                                            .GetDBString(rdr[StringTable.Get(90023)], ""), TransPartyBankAccountNumber =
                            Utils.GetDBString(rdr[StringTable.Get(90068)], ""),
                        TransPartyEmailCsv = Utils.GetDBString(rdr[StringTable.Get(90123)], ""), TransPartyPhoneCsv = Utils.GetDBString(rdr[StringTable.Get(90160)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn =
                            Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef =
                            Utils.GetDBString(rdr[StringTable.Get(29573)], ""), BankUniqueID
                            = Utils.GetDBString(rdr[StringTable.Get(61551)], ""), TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[StringTable.Get(61576)]), DrBalance =
                            Utils.GetDBDecimalNull(rdr[StringTable.Get(90197)], 0),
                        CrBalance = Utils.GetDBDecimalNull(rdr[StringTable.Get(90216)], 0),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ ProcessingCharge ]

	    /// <summary>
	    /// Async overload for processing charges.
	    /// </summary>
	    public static async Task<List<ProcessingCharge>> ProcessingCharge(string sql)
	    {
		    List<ProcessingCharge>  lst = ProcessingCharge(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Blocking overload for processing charges.
	    /// </summary>
	    public static List<ProcessingCharge> ProcessingCharge_X(string sql)
	    {
		     return ProcessingCharge(Utils.W(sql));
	    }

        /// <summary>
        /// TotalDebitAmount and ProcessingChargeAmount are read independently with the non-nullable
        /// decimal getter. The mapper does not derive one from the other or check that the charge
        /// fits within the total. BankTransactionFK is nullable, whereas DebitAccountFK and
        /// ProcessingChargeAccountFK are not.
        /// </summary>
        public static List<ProcessingCharge> ProcessingCharge(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ProcessingCharge> lst = new List<ProcessingCharge>();
                while (rdr.Read())
                {
                    ProcessingCharge obj = new ProcessingCharge
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), DebitAccountFK = Utils.GetDBInt32(rdr[StringTable.Get(62829)], 0), TransactionDate
                            = Utils.GetDBDateTime(rdr[StringTable.Get(36151)]),
                        TransactionReference = Utils.GetDBString(rdr[StringTable.Get(101130)], ""), TotalDebitAmount = Utils.GetDBDecimal(rdr[StringTable.Get(101171)], 0),
                            ProcessingChargeAmount = Utils.GetDBDecimal(rdr[StringTable.Get(101204)], 0),
                        ProcessingChargeAccountFK = Utils.GetDBInt32(rdr[StringTable.Get(101249)], 0), Notes = Utils.GetDBString(rdr[StringTable.Get(29674)], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn =
                            Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]),
                        IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef =
                            Utils.GetDBString(rdr[StringTable.Get(29573)], ""), BankTransactionFK
                            = Utils.GetDBInt32Null(rdr[StringTable.Get(41246)]),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ JobTax ]

	    /// <summary>
	    /// Async overload for job tax rows.
	    /// </summary>
	    public static async Task<List<JobTax>> JobTax(string sql)
	    {
		    List<JobTax>  lst = JobTax(await Utils.V(sql));
		    return lst;
	    }

	    /// <summary>
	    /// Blocking overload for job tax rows.
	    /// </summary>
	    public static List<JobTax> JobTax_X(string sql)
	    {
		     return JobTax(Utils.W(sql));
	    }

        public static List<JobTax> JobTax(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobTax> lst = new List<JobTax>();
                while (rdr.Read())
                {
                    // All twenty-one properties are set in one initializer. TaxRate and Amount are
                    // separate reads, so Amount is not recalculated from TaxRate here.
                    // CustomerTaxAuthorityFK, TaxAuthorityFK, CurrencyFK, CostAllocation and
                    // ItemCount are nullable ints, while JobFK and TaxTypeFK are not.
                    JobTax obj = new JobTax
                    {
                        EntryID = Utils.GetDBInt32(rdr[StringTable.Get(29234)], 0), JobFK = Utils.GetDBInt32(rdr[StringTable.Get(36661)], 0), TaxTypeFK = Utils.GetDBInt32(rdr[StringTable.Get(45937)], 0), CustomerTaxAuthorityFK = Utils.GetDBInt32Null(rdr[StringTable.Get(42368)]), TaxAuthorityFK = Utils.GetDBInt32Null(rdr[StringTable.Get(38478)]), CustomerTaxID = Utils.GetDBString(rdr[StringTable.Get(101300)], ""), TaxRate = Utils.GetDBDecimal(rdr[StringTable.Get(61355)], 0), Amount = Utils.GetDBDecimal(rdr[StringTable.Get(14227)], 0), CurrencyFK = Utils.GetDBInt32Null(rdr[StringTable.Get(31846)]), TransDate = Utils.GetDBDateTime(rdr[StringTable.Get(31095)]), Reference = Utils.GetDBString(rdr[StringTable.Get(80406)], ""), Notes = Utils.GetDBString(rdr[StringTable.Get(29674)], ""), CreatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29451)]), CreatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29470)]), UpdatedBy = Utils.GetDBInt32Null(rdr[StringTable.Get(29489)]), UpdatedOn = Utils.GetDBDateTimeNull(rdr[StringTable.Get(29508)]), IsDeleted = Utils.GetDBBool(rdr[StringTable.Get(29527)], false), SysRowVersion = Utils.GetDBInt64(rdr[StringTable.Get(29546)], 0), SysRef = Utils.GetDBString(rdr[StringTable.Get(29573)], ""), CostAllocation = Utils.GetDBInt32Null(rdr[StringTable.Get(97977)]), ItemCount = Utils.GetDBInt32Null(rdr[StringTable.Get(98006)]),
                    };
                    lst.Add(obj);
                }

                return lst;
            }
        }
        #endregion



		#region [ WsSynenexBalance ]

	    /// <summary>
	    /// Like the other string overloads, it awaits Utils.V and sends the result through the
	    /// reader overload for this type. The SQL must therefore return every column that overload
	    /// reads.
	    /// </summary>
	    public static async Task<List<WsSynenexBalance>> WsSynenexBalance(string sql)
	    {
		    List<WsSynenexBalance>  lst = WsSynenexBalance(await Utils.V(sql));
		    return lst;
	    }

	    public static List<WsSynenexBalance> WsSynenexBalance_X(string sql)
	    {
		    // Relies on a reader overload of WsSynenexBalance declared elsewhere in this partial
		    // class.
		    return WsSynenexBalance(Utils.W(sql));
	    }


        #endregion

	}

}
