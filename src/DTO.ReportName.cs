using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only the query itself is awaited. The rows are read synchronously on the continuation,
        /// so a large result still blocks while it is mapped.
        /// </summary>
        public static async Task<List<ReportName>> ReportName(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  ReportName(rdr);

        }
        /// <summary>
        /// Synchronous counterpart of the async loader. It returns the same null-or-list result for
        /// the same query.
        /// </summary>
        public static List<ReportName> ReportName_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reReportName = ReportName(rdr);
            return reReportName;

        }
        /// <summary>
        /// The reader is disposed on every path, including when a column lookup throws partway
        /// through. A null reader is allowed in a using block, so the null check inside it still
        /// runs and nothing is disposed. Callers must tell null (no reader) apart from an empty
        /// list (query ran, no rows).
        /// </summary>
        public static List<ReportName> ReportName(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<ReportName> Collection = new List<ReportName>();
                // The reader is forward-only, so a reader that was already advanced yields only
                // its remaining rows. Once this method returns, the reader is closed and cannot be
                // read again.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must return every column named
                    // here. A missing column throws instead of falling back to the default. Extra
                    // columns and column order do not matter. A NULL in a non-nullable field
                    // becomes the given default, so 0, "" or false cannot be told apart from a
                    // stored value.
                    ReportName s = new ReportName()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                ReportBaseName = Utils.GetDBString(rdr["ReportBaseName"],""),
                                MainSourceTable = Utils.GetDBInt32(rdr["MainSourceTable"],0),
                                SourceSP = Utils.GetDBInt32Null(rdr["SourceSP"]),
IsEidRequired = Utils.GetDBBool(rdr["IsEidRequired"],false),
IsDuplicateAllowed = Utils.GetDBBool(rdr["IsDuplicateAllowed"],false),
IsNotTracked = Utils.GetDBBool(rdr["IsNotTracked"],false),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                // Rows keep the order the query returned them in. No sorting and no duplicate
                // removal happen here.
                return Collection;
            }
        }
        public static async Task<List<RewardPoint>> RewardPoint(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RewardPoint(rdr);

        }
        public static List<RewardPoint> RewardPoint_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRewardPoint = RewardPoint(rdr);
            return reRewardPoint;

        }
        /// <summary>
        /// Same contract as the other reader mappers: a null reader gives null, no rows give an
        /// empty list, and the reader is always disposed.
        /// </summary>
        public static List<RewardPoint> RewardPoint(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RewardPoint> Collection = new List<RewardPoint>();
                while (rdr.Read())
                {
                    // StartAmount falls back to 0 when NULL, while EndAmount and DateEnded stay
                    // nullable. A query that leaves them NULL therefore yields rows with no end
                    // bound.
                    RewardPoint s = new RewardPoint()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                CustomerGroupFK = Utils.GetDBInt32(rdr["CustomerGroupFK"],0),
                                BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"],0),
                                StartAmount = Utils.GetDBDecimal(rdr["StartAmount"], 0),
                                EndAmount = Utils.GetDBDecimalNull(rdr["EndAmount"], 0),
                                PointsDue = Utils.GetDBInt32(rdr["PointsDue"],0),
                                DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                                DateEnded = Utils.GetDBDateTimeNull(rdr["DateEnded"]),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RewardPointEarned>> RewardPointEarned(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RewardPointEarned(rdr);

        }
        #endif
        public static List<RewardPointEarned> RewardPointEarned_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRewardPointEarned = RewardPointEarned(rdr);
            return reRewardPointEarned;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RewardPointEarned> RewardPointEarned(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RewardPointEarned> Collection = new List<RewardPointEarned>();
                while (rdr.Read())
                {
                    // Foreign keys and PointsEarned default to 0 on NULL. A 0 key therefore means
                    // the value was NULL, not a reference to a record with ID 0.
                    RewardPointEarned s = new RewardPointEarned()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                RewardPointFK = Utils.GetDBInt32(rdr["RewardPointFK"],0),
                                TransactionFK = Utils.GetDBInt32(rdr["TransactionFK"],0),
                                EarnedBy = Utils.GetDBInt32(rdr["EarnedBy"],0),
                                PointsEarned = Utils.GetDBInt32(rdr["PointsEarned"],0),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RewardPointExchange>> RewardPointExchange(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RewardPointExchange(rdr);

        }
        #endif
        public static List<RewardPointExchange> RewardPointExchange_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRewardPointExchange = RewardPointExchange(rdr);
            return reRewardPointExchange;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RewardPointExchange> RewardPointExchange(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RewardPointExchange> Collection = new List<RewardPointExchange>();
                while (rdr.Read())
                {
                    // SysRef is not read for this type. The query may leave that column out, and
                    // the property keeps its default.
                    RewardPointExchange s = new RewardPointExchange()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                RewardPoints = Utils.GetDBInt32(rdr["RewardPoints"],0),
                                Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RewardPointRedeemed>> RewardPointRedeemed(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RewardPointRedeemed(rdr);

        }
        #endif
        public static List<RewardPointRedeemed> RewardPointRedeemed_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRewardPointRedeemed = RewardPointRedeemed(rdr);
            return reRewardPointRedeemed;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RewardPointRedeemed> RewardPointRedeemed(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RewardPointRedeemed> Collection = new List<RewardPointRedeemed>();
                while (rdr.Read())
                {
                    // RewardPointEarnedFK links each redemption to one earned-points row. A NULL
                    // there maps to 0 rather than null.
                    RewardPointRedeemed s = new RewardPointRedeemed()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                RewardPointEarnedFK = Utils.GetDBInt32(rdr["RewardPointEarnedFK"],0),
                                IceCheckFK = Utils.GetDBInt32(rdr["IceCheckFK"],0),
                                PointsRedeemed = Utils.GetDBInt32(rdr["PointsRedeemed"],0),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        public static async Task<List<MobileAppRating>> MobileAppRating(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  MobileAppRating(rdr);

        }
        public static List<MobileAppRating> MobileAppRating_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reMobileAppRating = MobileAppRating(rdr);
            return reMobileAppRating;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<MobileAppRating> MobileAppRating(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<MobileAppRating> Collection = new List<MobileAppRating>();
                while (rdr.Read())
                {
                    // A NULL Rating maps to 0, so 0 cannot be told apart from a missing rating.
                    // Comments becomes "" when NULL.
                    MobileAppRating s = new MobileAppRating()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                MobileAppFK = Utils.GetDBInt32(rdr["MobileAppFK"],0),
                                RatedBy = Utils.GetDBInt32(rdr["RatedBy"],0),
                                Rating = Utils.GetDBInt32(rdr["Rating"],0),
                                Comments = Utils.GetDBString(rdr["Comments"],""),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RequestProvider>> RequestProvider(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RequestProvider(rdr);

        }
        #endif
        public static List<RequestProvider> RequestProvider_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRequestProvider = RequestProvider(rdr);
            return reRequestProvider;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RequestProvider> RequestProvider(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RequestProvider> Collection = new List<RequestProvider>();
                while (rdr.Read())
                {
                    RequestProvider s = new RequestProvider()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                RequestTemplateFK = Utils.GetDBInt32(rdr["RequestTemplateFK"],0),
                                ProviderFK = Utils.GetDBInt32(rdr["ProviderFK"],0),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RequestTemplate>> RequestTemplate(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RequestTemplate(rdr);

        }
        #endif
        public static List<RequestTemplate> RequestTemplate_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRequestTemplate = RequestTemplate(rdr);
            return reRequestTemplate;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RequestTemplate> RequestTemplate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RequestTemplate> Collection = new List<RequestTemplate>();
                while (rdr.Read())
                {
                    // ParentFK stays nullable, so a template without a parent keeps null instead
                    // of 0.
                    RequestTemplate s = new RequestTemplate()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                Request = Utils.GetDBString(rdr["Request"],""),
                                LicensedActivityTypeFK = Utils.GetDBInt32(rdr["LicensedActivityTypeFK"],0),
                                ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<RequestTemplateProvider>> RequestTemplateProvider(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  RequestTemplateProvider(rdr);

        }
        #endif
        public static List<RequestTemplateProvider> RequestTemplateProvider_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reRequestTemplateProvider = RequestTemplateProvider(rdr);
            return reRequestTemplateProvider;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<RequestTemplateProvider> RequestTemplateProvider(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<RequestTemplateProvider> Collection = new List<RequestTemplateProvider>();
                while (rdr.Read())
                {
                    // SentToProvider is read without a nullable fallback, unlike
                    // AcceptedByProvider and RequestCompleted. Those two stay null until the
                    // provider acts.
                    RequestTemplateProvider s = new RequestTemplateProvider()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                RequestedBy = Utils.GetDBInt32(rdr["RequestedBy"],0),
                                RequestTemplateFK = Utils.GetDBInt32(rdr["RequestTemplateFK"],0),
                                ProviderFK = Utils.GetDBInt32(rdr["ProviderFK"],0),
                                SentToProvider = Utils.GetDBDateTime(rdr["SentToProvider"]),
                                AcceptedByProvider = Utils.GetDBDateTimeNull(rdr["AcceptedByProvider"]),
                                RequestCompleted = Utils.GetDBDateTimeNull(rdr["RequestCompleted"]),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        public static async Task<List<ReportNameUser>> ReportNameUser(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  ReportNameUser(rdr);

        }
        public static List<ReportNameUser> ReportNameUser_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reReportNameUser = ReportNameUser(rdr);
            return reReportNameUser;

        }
        /// <summary>
        /// Same null, empty and disposal rules as the other reader mappers.
        /// </summary>
        public static List<ReportNameUser> ReportNameUser(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<ReportNameUser> Collection = new List<ReportNameUser>();
                while (rdr.Read())
                {
                    // Eid and DepartmentFK stay nullable. DepartmentFK and ReportFullPath are read
                    // after the shared audit columns, and the query must include both.
                    ReportNameUser s = new ReportNameUser()
                                {
                                EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                                ReportNameFK = Utils.GetDBInt32(rdr["ReportNameFK"],0),
                                Eid = Utils.GetDBInt32Null(rdr["Eid"]),
                                CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                                CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                                UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                                UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),

                                IsDeleted = Utils.GetDBBool(rdr["IsDeleted"],false),
                                SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0),
                                SysRef = Utils.GetDBString(rdr["SysRef"],""),
                                DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                                ReportFullPath = Utils.GetDBString(rdr["ReportFullPath"],"")
                    };
                    Collection.Add(s);
                }
                
                return Collection;
            }
        }
        /// <summary>
        /// Async loader: awaits the query and hands the reader to the reader overload, which takes
        /// ownership and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.RewardPointEarned-OnlineJob.cs
        public static async Task<List<AgentBanking>> AgentBanking(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return  AgentBanking(rdr);

        }
        #endif
        /// <summary>
        /// Synchronous loader: the reader overload takes ownership of the reader and disposes it.
        /// </summary>
        public static List<AgentBanking> AgentBanking_X(string sql)
        {
            SqlDataReader rdr = Utils.W(sql);
            var reAgentBanking = AgentBanking(rdr);
            return reAgentBanking;

        }
    }
}
