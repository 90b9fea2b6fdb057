/*
 * Maps rows of SQL result sets onto lists of entity objects for subscription services and their
 * features, subscribers, collection types, expected funding, NFC collections and collectors,
 * device notices, and CMS clients, files and HTML. Each entity has up to three methods of the same
 * name. An async one takes SQL text and awaits Utils.V for a SqlDataReader, a synchronous _X one
 * passes Utils.W's reader straight on, and a reader-taking one does the row mapping. The
 * reader-taking mappers take ownership of the reader and dispose it, return null when handed none,
 * and otherwise return a list, which is empty if no rows came back. Columns are read by fixed code
 * names, so any query passed in must select every code its mapper reads.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Turns each row of rdr into a SubscriptionService by reading columns by name. If the
        /// result set lacks any of these codes, the SqlDataReader indexer throws
        /// IndexOutOfRangeException partway through, and the half-built list is never returned.
        /// </summary>
        public static List<SubscriptionService> SubscriptionService(SqlDataReader rdr)
        {
            // The using block takes ownership, so the reader is disposed once mapping ends or
            // throws and callers must not read from it afterwards. A null rdr is still allowed
            // here, because using skips Dispose on a null reference.
            using (rdr)
            {
                // Null input gives a null result rather than an empty list, so callers must handle
                // both. An empty list means the reader had zero rows.
                if (rdr == null)
                    return null;

                // A fresh list is built on every call, so repeated calls never share or append to
                // each other's results.
                List<SubscriptionService> s = new List<SubscriptionService>();

                // Read advances one row at a time. A result set of 3 rows runs this body 3 times
                // and yields a list with Count 3, in the order the query returned the rows. Only
                // the current result set is consumed, because NextResult is never called.
                while (rdr.Read())
                {
                    // Columns given a fallback argument (0, "" or false) feed fields such as
                    // EntryID, ServiceName and IsDeleted. The Null-suffixed getters take no
                    // fallback and feed ParentFK and the four audit fields. The audit codes NUOI,
                    // OEHA, JDOY, GWFW, UKSA, ECZP and YTJM are read the same way by every mapper
                    // in this class.
                    SubscriptionService x = new SubscriptionService
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["LOLY"]),
                        ServiceName = Utils.GetDBString(rdr["EFVN"], ""),
                        Notes = Utils.GetDBString(rdr["IOTD"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], ""),

                    };

                    s.Add(x);
                }

                // The list is fully built before the using block disposes the reader, so nothing
                // returned depends on the reader staying open.
                return s;
            }
        }

        /// <summary>
        /// Async entry point that awaits Utils.V(sql) for a reader and hands it to the reader
        /// overload below, which does the mapping and disposal.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SubscriptionServiceFeatures>> SubscriptionServiceFeatures(string sql)
        {
            // This using disposes the reader again after the inner overload has already done so.
            // Repeat Dispose calls are permitted under the IDisposable contract. Only obtaining
            // the reader is awaited, because row reading uses the synchronous Read.
            using (SqlDataReader rdr = await Utils.V(sql))
                return SubscriptionServiceFeatures(rdr);
        }

        /// <summary>
        /// Synchronous counterpart that passes Utils.W(sql) straight in without a local using,
        /// since the reader overload disposes whatever it receives.
        /// </summary>
        public static List<SubscriptionServiceFeatures> SubscriptionServiceFeatures_X(string sql)
        {
            return SubscriptionServiceFeatures(Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the SubscriptionService mapper: null in gives null out, and otherwise
        /// one SubscriptionServiceFeatures is produced per row.
        /// </summary>
        public static List<SubscriptionServiceFeatures> SubscriptionServiceFeatures(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<SubscriptionServiceFeatures> s = new List<SubscriptionServiceFeatures>();

                while (rdr.Read())
                {
                    // Both foreign keys use the non-null getter with fallback 0, unlike ParentFK
                    // above. ConfigMinValue and ConfigMaxValue are kept as text with "" as
                    // fallback, so any numeric range they hold has to be parsed by whoever uses
                    // them.
                    SubscriptionServiceFeatures x = new SubscriptionServiceFeatures
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        SubscriptionServiceFK = Utils.GetDBInt32(rdr["NSBB"], 0),
                        SubscriptionFeaturesFK = Utils.GetDBInt32(rdr["OLTT"], 0),
                        ConfigMinValue = Utils.GetDBString(rdr["ZEUQ"], ""),
                        ConfigMaxValue = Utils.GetDBString(rdr["YPQX"], ""),
                        Notes = Utils.GetDBString(rdr["IOTD"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], ""),

                    };

                    s.Add(x);
                }

                return s;
            }
        }

        /// <summary>
        /// Async form for subscribers. The reader from Utils.V is passed to the overload at the end
        /// of this group, so a null reader yields a null list here as well.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SubscriptionSubscribers>> SubscriptionSubscribers(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return SubscriptionSubscribers(rdr);
        }

        /// <summary>
        /// Synchronous form whose result, including null for a null reader, comes unchanged from
        /// the reader overload.
        /// </summary>
        public static List<SubscriptionSubscribers> SubscriptionSubscribers_X(string sql)
        {
            return SubscriptionSubscribers(Utils.W(sql));
        }

        /// <summary>
        /// Produces one SubscriptionSubscribers per row and disposes rdr when finished, just as the
        /// mappers above do.
        /// </summary>
        public static List<SubscriptionSubscribers> SubscriptionSubscribers(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<SubscriptionSubscribers> s = new List<SubscriptionSubscribers>();

                while (rdr.Read())
                {
                    // CustomerFK and SubscriptionServiceFK get fallback 0. DateStarted uses the
                    // plain date getter with no fallback, while DateStopped goes through the Null
                    // variant, so only the stop date is read as possibly absent.
                    SubscriptionSubscribers x = new SubscriptionSubscribers
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["DXCG"], 0),
                        SubscriptionServiceFK = Utils.GetDBInt32(rdr["NSBB"], 0),
                        SubscriptionLabel = Utils.GetDBString(rdr["QVCX"], ""),
                        DateStarted = Utils.GetDBDateTime(rdr["FRUU"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["HIZI"]),
                        Notes = Utils.GetDBString(rdr["IOTD"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for collection types that delegates to the reader overload once Utils.V
        /// supplies a reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CollectionType>> CollectionType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CollectionType(rdr);
        }

        /// <summary>
        /// Synchronous form whose reader ownership passes to CollectionType(SqlDataReader).
        /// </summary>
        public static List<CollectionType> CollectionType_X(string sql)
        {
            return CollectionType(Utils.W(sql));
        }

        /// <summary>
        /// Maps each row to a CollectionType, returning null for a null reader and an empty list
        /// for zero rows.
        /// </summary>
        public static List<CollectionType> CollectionType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CollectionType> s = new List<CollectionType>();

                while (rdr.Read())
                {
                    // MaxAmount is the only field in this class read through a Null-suffixed
                    // getter that is also passed a fallback (0). CurrencyFK uses the plain Null
                    // getter with none.
                    CollectionType x = new CollectionType
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        CollectionTypeName = Utils.GetDBString(rdr["QNJG"], ""),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["WZTX"]),
                        MaxAmount = Utils.GetDBDecimalNull(rdr["AWQH"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for expected funding that awaits Utils.V and then maps the rows
        /// synchronously.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<ExpectedFunding>> ExpectedFunding(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return ExpectedFunding(rdr);
        }

        /// <summary>
        /// Synchronous form that gives Utils.W's reader to the mapper below.
        /// </summary>
        public static List<ExpectedFunding> ExpectedFunding_X(string sql)
        {
            return ExpectedFunding(Utils.W(sql));
        }

        /// <summary>
        /// Returns one ExpectedFunding per row, with the same null and empty-result rules as every
        /// mapper here.
        /// </summary>
        public static List<ExpectedFunding> ExpectedFunding(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<ExpectedFunding> s = new List<ExpectedFunding>();

                while (rdr.Read())
                {
                    // This mapper reads more columns than most. NfcCardFK and BankFK take fallback
                    // 0, ExpectedAmount takes decimal fallback 0 and ExpectedDate uses the plain
                    // date getter. CustomerBankAccountFK, DateReceived and both bank-transaction
                    // keys use Null getters. The query must also supply AQXQ and VXCS, or the
                    // indexer throws.
                    ExpectedFunding x = new ExpectedFunding
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        NfcCardFK = Utils.GetDBInt32(rdr["WFXC"], 0),
                        ExpectedAmount = Utils.GetDBDecimal(rdr["CVRN"], 0),
                        ExpectedDate = Utils.GetDBDateTime(rdr["DCLS"]),
                        BankFK = Utils.GetDBInt32(rdr["EEUQ"], 0),
                        CustomerBankAccountFK = Utils.GetDBInt32Null(rdr["QGLD"]),
                        CustomerRef = Utils.GetDBString(rdr["HOEK"], ""),
                        DateReceived = Utils.GetDBDateTimeNull(rdr["IEKT"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], ""),
                        BankTransactionFK = Utils.GetDBInt32Null(rdr["AQXQ"]),
                        BankTransactionObjectFK = Utils.GetDBInt32Null(rdr["VXCS"])

                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for NFC collections that delegates once Utils.V yields a reader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NfcCollection>> NfcCollection(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return NfcCollection(rdr);
        }

        /// <summary>
        /// Synchronous form that leaves disposal to NfcCollection(SqlDataReader).
        /// </summary>
        public static List<NfcCollection> NfcCollection_X(string sql)
        {
            return NfcCollection(Utils.W(sql));
        }

        public static List<NfcCollection> NfcCollection(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<NfcCollection> s = new List<NfcCollection>();

                while (rdr.Read())
                {
                    // FixedAmount uses GetDBDecimal with fallback 0 and CollectionStartDate the
                    // plain date getter. CollectionEndDate and UserDeviceFK are read through Null
                    // getters, while NfcCollectorFK gets fallback 0.
                    NfcCollection x = new NfcCollection
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        NfcCollectorFK = Utils.GetDBInt32(rdr["MJFZ"], 0),
                        FixedAmount = Utils.GetDBDecimal(rdr["KVVB"], 0),
                        CollectionStartDate = Utils.GetDBDateTime(rdr["IHZO"]),
                        CollectionEndDate = Utils.GetDBDateTimeNull(rdr["YKCE"]),
                        UserDeviceFK = Utils.GetDBInt32Null(rdr["RUZU"]),
                        Notes = Utils.GetDBString(rdr["IOTD"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for NFC collectors that delegates to the reader overload.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NfcCollector>> NfcCollector(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return NfcCollector(rdr);
        }

        /// <summary>
        /// Synchronous form that passes Utils.W's reader on unchanged.
        /// </summary>
        public static List<NfcCollector> NfcCollector_X(string sql)
        {
            return NfcCollector(Utils.W(sql));
        }

        public static List<NfcCollector> NfcCollector(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<NfcCollector> s = new List<NfcCollector>();

                while (rdr.Read())
                {
                    // DateApproved and ApprovedBy are both read through Null getters, while
                    // NfcCardFK and CollectionTypeFK take fallback 0. WFXC is the same code
                    // ExpectedFunding reads into its NfcCardFK.
                    NfcCollector x = new NfcCollector
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        NfcCardFK = Utils.GetDBInt32(rdr["WFXC"], 0),
                        CollectionTypeFK = Utils.GetDBInt32(rdr["LONE"], 0),
                        DateApproved = Utils.GetDBDateTimeNull(rdr["AFTY"]),
                        ApprovedBy = Utils.GetDBInt32Null(rdr["UTRC"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for device notices that delegates to the reader overload after awaiting
        /// Utils.V.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<UserDeviceNotice>> UserDeviceNotice(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return UserDeviceNotice(rdr);
        }

        /// <summary>
        /// Synchronous form with the same null and empty-list outcomes as the reader overload.
        /// </summary>
        public static List<UserDeviceNotice> UserDeviceNotice_X(string sql)
        {
            return UserDeviceNotice(Utils.W(sql));
        }

        public static List<UserDeviceNotice> UserDeviceNotice(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<UserDeviceNotice> s = new List<UserDeviceNotice>();

                while (rdr.Read())
                {
                    // ScheduledDeliveryDate uses the plain date getter, while ActualDeliveryDate,
                    // ResponseDate and SenderProcessedDate use the Null one. ResponseCount is read
                    // through GetDBInt32Null, and MobileAppFK and SenderDeviceFK get fallback 0.
                    // Both free-text fields fall back to "".
                    UserDeviceNotice x = new UserDeviceNotice
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        UserDeviceTokenFK = Utils.GetDBInt32(rdr["UWFG"], 0),
                        MessageToDevice = Utils.GetDBString(rdr["EXPT"], ""),
                        ScheduledDeliveryDate = Utils.GetDBDateTime(rdr["IEEO"]),
                        ActualDeliveryDate = Utils.GetDBDateTimeNull(rdr["YOVD"]),
                        ResponseDate = Utils.GetDBDateTimeNull(rdr["CZPV"]),
                        ResponseFromDevice = Utils.GetDBString(rdr["VLFF"], ""),
                        ResponseCount = Utils.GetDBInt32Null(rdr["FCRK"]),
                        MobileAppFK = Utils.GetDBInt32(rdr["STDB"], 0),
                        SenderDeviceFK = Utils.GetDBInt32(rdr["KQSJ"], 0),
                        SenderNotes = Utils.GetDBString(rdr["MEKW"], ""),
                        SenderProcessedDate = Utils.GetDBDateTimeNull(rdr["HBOL"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for CMS clients that delegates to the reader overload.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CmsClient>> CmsClient(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CmsClient(rdr);
        }

        /// <summary>
        /// Synchronous form that hands Utils.W's reader to CmsClient(SqlDataReader).
        /// </summary>
        public static List<CmsClient> CmsClient_X(string sql)
        {
            return CmsClient(Utils.W(sql));
        }

        public static List<CmsClient> CmsClient(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CmsClient> s = new List<CmsClient>();

                while (rdr.Read())
                {
                    // CustomerFK is read here through the Null getter, whereas
                    // SubscriptionSubscribers reads the same DXCG code with fallback 0. Code that
                    // relies on both types must allow for that difference.
                    CmsClient x = new CmsClient
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        ClientName = Utils.GetDBString(rdr["ZWLA"], ""),
                        CustomerFK = Utils.GetDBInt32Null(rdr["DXCG"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for CMS files that delegates to the reader overload.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CmsFile>> CmsFile(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CmsFile(rdr);
        }

        /// <summary>
        /// Synchronous form that passes Utils.W's reader straight on.
        /// </summary>
        public static List<CmsFile> CmsFile_X(string sql)
        {
            return CmsFile(Utils.W(sql));
        }

        public static List<CmsFile> CmsFile(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<CmsFile> s = new List<CmsFile>();

                while (rdr.Read())
                {
                    // FileContent is read into a string for every row, so the whole content of
                    // every selected file is held in the returned list at once. Selecting only the
                    // rows needed keeps that list small.
                    CmsFile x = new CmsFile
                    {
                        EntryID = Utils.GetDBInt32(rdr["XHGA"], 0),
                        CmsSiteFK = Utils.GetDBInt32(rdr["HEOC"], 0),
                        Filename = Utils.GetDBString(rdr["PGLI"], ""),
                        PageUrl = Utils.GetDBString(rdr["LLGY"], ""),
                        FileContent = Utils.GetDBString(rdr["DASD"], ""),
                        Notes = Utils.GetDBString(rdr["IOTD"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["NUOI"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["OEHA"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["JDOY"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["GWFW"]),
                        IsDeleted = Utils.GetDBBool(rdr["UKSA"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["ECZP"], 0),
                        SysRef = Utils.GetDBString(rdr["YTJM"], "")
                    };
                    s.Add(x);
                }
                return s;
            }
        }

        /// <summary>
        /// Async form for CMS HTML entries that awaits Utils.V(sql) and passes the reader to the
        /// CmsHtml overload taking a SqlDataReader.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CmsHtml>> CmsHtml(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
                return CmsHtml(rdr);
        }

        /// <summary>
        /// Synchronous form of CmsHtml that gives Utils.W's reader to that same overload and
        /// returns its result unchanged.
        /// </summary>
        public static List<CmsHtml> CmsHtml_X(string sql)
        {
            return CmsHtml(Utils.W(sql));
        }

    }
}
