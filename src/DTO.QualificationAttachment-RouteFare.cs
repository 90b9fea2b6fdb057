/*
 * Turns SQL query results into typed lists of qualification, rank, relation, revenue and route
 * records, as part of the static partial DTO class. Most record types get three entry points: an
 * async method that takes SQL text and awaits Utils.V, a synchronous _X method that uses what
 * Utils.W returns instead, and a SqlDataReader overload that does the actual mapping. Each mapping
 * overload disposes the reader it receives and returns null for a null reader. Otherwise it reads
 * every row into a new object, so a query that returns no rows yields an empty list. Columns are
 * looked up by name, so each query must select every column its mapper reads.
 */
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// CONVERTING A SqlDataReader to List<QualificationAttachment>
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>

        public static List<QualificationAttachment> QualificationAttachment(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader. It is disposed when the method
            // returns, even when a column lookup throws, so callers must not read from it
            // afterwards. A null reader is allowed here because using skips Dispose when the value
            // is null.
            using (rdr)
            {
                // The null check sits inside the using, so a null reader gives back null rather
                // than an empty list, and callers must handle both cases.
                if (rdr == null) return null;
                var collection = new List<QualificationAttachment>();
                // Read advances one row per pass. When the result set has no rows the loop never
                // runs, and the empty list created above is returned.
                while (rdr.Read())
                {
                    // Each indexer lookup throws IndexOutOfRangeException if the query did not
                    // select that column, so the SELECT must include all fourteen columns named
                    // here. The GetDB...Null helpers take no fallback argument, while the other
                    // helpers receive 0, an empty string or false as their second argument.
                    var item = new QualificationAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationFK = Utils.GetDBInt32(rdr["QualificationFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Rows are added in the order the reader returns them, so any ORDER BY in the
                    // query carries through to the list.
                    collection.Add(item);
                }
                return collection;
            }
        }


        //~~~~~~~~ QualificationAttachmentType ~~~~~~~~

        public static async Task<List<QualificationAttachmentType>> QualificationAttachmentType(string sql)
        {
            // Awaits Utils.V for the SQL text and hands the result to the reader overload below,
            // which disposes it. If Utils.V yields null, the caller gets a null list rather than
            // an empty one.
            return QualificationAttachmentType(await Utils.V(sql));
        }
        public static List<QualificationAttachmentType> QualificationAttachmentType_X(string sql)
        {
            // Uses the same mapping as the async method above, but takes the reader from Utils.W
            // and blocks instead of returning a task.
            return QualificationAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Follows the same contract as the attachment mapper: it disposes the reader, returns null
        /// for a null reader and returns an empty list when there are no rows.
        /// </summary>
        public static List<QualificationAttachmentType> QualificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<QualificationAttachmentType>();
                while (rdr.Read())
                {
                    // SysRowVersion is read through the Int64 helper while the audit user IDs use
                    // Int32, and this type reads no SysRef column, so its query needs only the
                    // nine columns listed.
                    var item = new QualificationAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationAttachmentTypeName = Utils.GetDBString(rdr["QualificationAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }


        //~~~~~~~~ QualificationType ~~~~~~~~

        public static async Task<List<QualificationType>> QualificationType(string sql)
        {
            // Awaits Utils.V and passes its result to the reader overload, which disposes it once
            // every row has been read.
            return QualificationType(await Utils.V(sql));
        }
        public static List<QualificationType> QualificationType_X(string sql)
        {
            // Does the same as the async method above, with the reader coming from Utils.W.
            return QualificationType(Utils.W(sql));
        }

        public static List<QualificationType> QualificationType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<QualificationType>();
                while (rdr.Read())
                {
                    // The six bool columns, IsPrimary through IsPostGraduate, are each read
                    // separately with false as fallback. The mapper places no rule on how many of
                    // them may be true for one row, so any combination passes through unchanged.
                    var item = new QualificationType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationTypeName = Utils.GetDBString(rdr["QualificationTypeName"], ""),
                        CompanyEquivalent = Utils.GetDBString(rdr["CompanyEquivalent"], ""),
                        IsPrimary = Utils.GetDBBool(rdr["IsPrimary"], false),
                        IsSecondary = Utils.GetDBBool(rdr["IsSecondary"], false),
                        IsTertiary = Utils.GetDBBool(rdr["IsTertiary"], false),
                        IsProfessional = Utils.GetDBBool(rdr["IsProfessional"], false),
                        IsVocational = Utils.GetDBBool(rdr["IsVocational"], false),
                        IsPostGraduate = Utils.GetDBBool(rdr["IsPostGraduate"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    // Each row becomes its own object and nothing is merged, so a query that
                    // returns duplicate rows produces duplicate entries.
                    collection.Add(item);
                }
                return collection;
            }
        }


        /// <summary>
        /// CONVERTING A SqlDataReader to List<QualificationVerification>
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>

        public static async Task<List<QualificationVerification>> QualificationVerification(string sql)
        {
            // Awaits Utils.V and maps the result with the reader overload below. The reader is
            // disposed inside that overload, not here.
            return QualificationVerification(await Utils.V(sql));
        }
        public static List<QualificationVerification> QualificationVerification_X(string sql)
        {
            // Does the same as the async method above, but synchronously, with the reader from
            // Utils.W.
            return QualificationVerification(Utils.W(sql));
        }

        public static List<QualificationVerification> QualificationVerification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<QualificationVerification>();
                while (rdr.Read())
                {
                    // VerifiedOn goes through GetDBDateTime with no fallback argument, while
                    // CreatedOn and UpdatedOn use the Null helper. The verification date and the
                    // audit dates are therefore filled by different helpers. The query must also
                    // supply VerifiedByFK and IsVerifiedOk along with the shared audit columns.
                    var item = new QualificationVerification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationFK = Utils.GetDBInt32(rdr["QualificationFK"], 0),
                        VerifiedByFK = Utils.GetDBInt32(rdr["VerifiedByFK"], 0),
                        VerifiedOn = Utils.GetDBDateTime(rdr["VerifiedOn"]),
                        IsVerifiedOk = Utils.GetDBBool(rdr["IsVerifiedOk"], false),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }


        //~~~~~~~~ QualificationVerificationAttachment ~~~~~~~~

        public static async Task<List<QualificationVerificationAttachment>> QualificationVerificationAttachment(string sql)
        {
            // Awaits Utils.V and lets the reader overload below map and dispose the result.
            return QualificationVerificationAttachment(await Utils.V(sql));
        }
        public static List<QualificationVerificationAttachment> QualificationVerificationAttachment_X(string sql)
        {
            // Does the same as the async method above, but synchronously, using Utils.W for the
            // reader.
            return QualificationVerificationAttachment(Utils.W(sql));
        }

        public static List<QualificationVerificationAttachment> QualificationVerificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<QualificationVerificationAttachment>();
                while (rdr.Read())
                {
                    // Reads the same columns as the qualification attachment mapper, except that
                    // the parent key is QualificationVerificationFK rather than QualificationFK. A
                    // query written for one table will not satisfy the other mapper.
                    var item = new QualificationVerificationAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationVerificationFK = Utils.GetDBInt32(rdr["QualificationVerificationFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }


        //~~~~~~~~ QualificationVerificationAttachmentType ~~~~~~~~

        public static async Task<List<QualificationVerificationAttachmentType>> QualificationVerificationAttachmentType(string sql)
        {
            // Awaits Utils.V and passes the result to the reader overload, which owns and disposes
            // it.
            return QualificationVerificationAttachmentType(await Utils.V(sql));
        }
        public static List<QualificationVerificationAttachmentType> QualificationVerificationAttachmentType_X(string sql)
        {
            // Does the same as the async method above, but synchronously, using Utils.W for the
            // reader.
            return QualificationVerificationAttachmentType(Utils.W(sql));
        }

        public static List<QualificationVerificationAttachmentType> QualificationVerificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<QualificationVerificationAttachmentType>();
                while (rdr.Read())
                {
                    // Mirrors the QualificationAttachmentType mapper but reads its own name
                    // column. Like that mapper, it reads IsRequired with false as fallback and
                    // reads no SysRef.
                    var item = new QualificationVerificationAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        QualificationVerificationAttachmentTypeName = Utils.GetDBString(rdr["QualificationVerificationAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }


        /// <summary>
        /// CONVERTING A SqlDataReader to List<Rank>
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>

        public static async Task<List<Rank>> Rank(string sql)
        {
            // Awaits Utils.V and maps the result with the reader overload below.
            return Rank(await Utils.V(sql));
        }
        public static List<Rank> Rank_X(string sql)
        {
            // Does the same as the async method above, but synchronously, with the reader from
            // Utils.W.
            return Rank(Utils.W(sql));
        }
        
        public static List<Rank> Rank(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<Rank>();
                while (rdr.Read())
                {
                    // CadreFK and Seniority come from the Int32Null helper with no fallback,
                    // unlike EntryID, which passes 0. Abbrev and SysRef get an empty-string
                    // fallback. All fourteen columns must appear in the query.
                    var item = new Rank
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RankName = Utils.GetDBString(rdr["RankName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),

                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        CadreFK = Utils.GetDBInt32Null(rdr["CadreFK"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),

                        Abbrev = Utils.GetDBString(rdr["Abbrev"], ""),
                        Seniority = Utils.GetDBInt32Null(rdr["Seniority"]),
                    };
                    // Rows keep the reader's order. If the list needs to follow Seniority, the
                    // query itself must sort by it, because nothing here reorders the rows.
                    collection.Add(item);
                }
                return collection;
            }
        }
        

        /// <summary>
        /// Follows the same async, _X and reader pattern as the other types. Utils.V supplies the
        /// reader here, and the overload below disposes it.
        /// </summary>
        public static async Task<List<RelationType>> RelationType(string sql)
        {
            return RelationType(await Utils.V(sql));
        }        
        public static List<RelationType> RelationType_X(string sql)
        {
            // Does the same as the async method above, but synchronously, with Utils.W supplying
            // the reader.
            return RelationType(Utils.W(sql));
        }
        
        public static List<RelationType> RelationType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<RelationType>();
                while (rdr.Read())
                {
                    // Maps only the Relationship text plus the shared audit and version columns,
                    // eight columns in all, and reads no SysRef.
                    var item = new RelationType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Relationship = Utils.GetDBString(rdr["Relationship"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }

        // ~~~~~~~~~~~~~~ Revenue ~~~~~~~~~~~~~~

        public static async Task<List<Revenue>> Revenue(string sql)
        {
            // Awaits Utils.V and hands the result to the reader overload, which returns null if it
            // receives null.
            return Revenue(await Utils.V(sql));
        }
        public static List<Revenue> Revenue_X(string sql)
        {
            // Does the same as the async method above, but synchronously, with Utils.W supplying
            // the reader.
            return Revenue(Utils.W(sql));
        }
        
        public static List<Revenue> Revenue(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<Revenue>();
                while (rdr.Read())
                {
                    // AgencyCode and AccountChartFK use the Int32 helper with 0 as fallback, while
                    // RevenueCode and AltCode are read as strings with an empty-string fallback.
                    // Reading AgencyCode as a number means the column must hold a value that
                    // helper can convert.
                    var item = new Revenue
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RevenueName = Utils.GetDBString(rdr["RevenueName"], ""),
                        AgencyCode = Utils.GetDBInt32(rdr["AgencyCode"], 0),
                        RevenueCode = Utils.GetDBString(rdr["RevenueCode"], ""),
                        AltCode = Utils.GetDBString(rdr["AltCode"], ""),
                        AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    collection.Add(item);
                }
                return collection;
            }
        }


        /// <summary>
        /// CONVERTING A SqlDataReader to List<Route>
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>

        public static async Task<List<Route>> Route(string sql)
        {
            // Awaits Utils.V and maps the result with the reader overload below.
            return Route(await Utils.V(sql));
        }
        public static List<Route> Route_X(string sql)
        {
            // Does the same as the async method above, but synchronously, with the reader from
            // Utils.W.
            return Route(Utils.W(sql));
        }        
        public static List<Route> Route(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var collection = new List<Route>();
                while (rdr.Read())
                {
                    // The four coordinates are read with GetDBDecimal and 0 as the fallback
                    // argument, while StartLocation and EndLocation use the Int32Null helper with
                    // no fallback. The location keys and the lat/lng values are therefore filled
                    // by different helpers. All fifteen columns must be present in the query.
                    var item = new Route
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RouteName = Utils.GetDBString(rdr["RouteName"], ""),
                        StartLocation = Utils.GetDBInt32Null(rdr["StartLocation"]),
                        EndLocation = Utils.GetDBInt32Null(rdr["EndLocation"]),
                        StartLat = Utils.GetDBDecimal(rdr["StartLat"], 0),
                        StartLng = Utils.GetDBDecimal(rdr["StartLng"], 0),
                        EndLat = Utils.GetDBDecimal(rdr["EndLat"], 0),
                        EndLng = Utils.GetDBDecimal(rdr["EndLng"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Routes are appended in reader order, one object per row, with no lookup of
                    // the referenced locations.
                    collection.Add(item);
                }
                return collection;
            }
        }


        /// <summary>
        /// Returns a list of RouteFare
        /// </summary>
        /// <param name="rdr"></param>
        /// <returns></returns>

        public static async Task<List<RouteFare>> RouteFare(string sql)
        {
            // Awaits Utils.V and passes the result to another RouteFare overload that takes it as
            // its only argument.
            return RouteFare(await Utils.V(sql));
        }
        public static List<RouteFare> RouteFare_X(string sql)
        {
            // Does the same as the async method above, but synchronously, passing Utils.W's result
            // to that same RouteFare overload.
            return RouteFare(Utils.W(sql));
        }
    }
}
