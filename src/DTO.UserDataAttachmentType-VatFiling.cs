/*
 * Turns SQL result rows into typed model lists, with one group of methods per entity that builds a
 * new object for each row by reading its columns through the Utils getter helpers. Most entities
 * have three entry points: an async one that awaits Utils.V for a reader, a synchronous _X one
 * that takes its reader from Utils.W, and a reader overload that does the mapping. Both SQL entry
 * points therefore end in the same column-to-property code. The reader overloads own the reader
 * they receive and dispose it on every exit, so a reader can be passed to only one of them and
 * cannot be read again afterwards. A null reader yields a null list, while a reader with no rows
 * yields an empty list, so callers must handle these two cases separately.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO 
    {
        /// <summary>
        /// Maps each row of rdr to one UserDataAttachmentType, in the order the reader yields them.
        /// Nothing is filtered or deduplicated, so rows with IsDeleted set and repeated EntryID
        /// values all appear in the result.
        /// </summary>
        public static List<ErpWeb.Services.Models.UserDataAttachmentType> UserDataAttachmentType(SqlDataReader rdr) 
        {
            // The using block disposes rdr on every way out, including the early null return and
            // an exception thrown part-way through a row. C# accepts a null reference in a using
            // statement and then skips the Dispose call, which is why the null check can sit
            // inside the block.
            using (rdr)
            {
                // For a List return type, default is null, not an empty list. A caller that loops
                // over the result without a null check throws when no reader was supplied.
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.UserDataAttachmentType> x = new List<ErpWeb.Services.Models.UserDataAttachmentType>();
                // Read moves forward one row per pass and returns false after the last one. With
                // zero rows the body never runs and the method returns an empty, non-null list.
                while (rdr.Read()) 
                {
                    // The reader is indexed with whatever A.OTWB.B returns for each number.
                    // SqlDataReader's indexer throws when a column is absent, so every query
                    // passed in must return all of the columns read here. The same numbers recur
                    // across the mappers for the shared columns, such as the one passed for
                    // EntryID and the CreatedBy through SysRowVersion group. Non-nullable getters
                    // get an explicit second argument (0, false, 0L or A.XMIS.B(8521)), while the
                    // *Null getters are called with the column value alone.
                    var itm = new ErpWeb.Services.Models.UserDataAttachmentType() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,UserDataAttachmentTypeName = Utils.GetDBString(rdr[A.OTWB.B(173332)], A.XMIS.B(8521))
                        ,IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477)], false)
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                    };
                    // Items are appended in reader order, so any ORDER BY in the query carries
                    // straight through to the list.
                    x.Add(itm);
                }
                return x;
            }
        }

        /// <summary>
        /// The SQL text goes to Utils.V, and the awaited reader is handed to the overload below.
        /// Mapping then runs synchronously after the await. An exception from Utils.V or from a
        /// getter reaches the caller through the returned task, and the reader is still disposed by
        /// the overload's using block.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.UserDevice>> UserDevice(string sql) 
        {
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.UserDevice> objectList = DTO.UserDevice(rdr);
            return objectList;
        }

        /// <summary>
        /// Synchronous counterpart that takes its reader from Utils.W instead of awaiting Utils.V.
        /// It calls the same reader overload, so rows are mapped by identical code on both paths
        /// and a column change needs to be made only once.
        /// </summary>
        public static List<ErpWeb.Services.Models.UserDevice> UserDevice_X(string sql) 
        {
            return DTO.UserDevice(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.UserDevice> UserDevice(SqlDataReader rdr) 
        {
            using (rdr)
            {
                // An explicit return null here does the same as the return default used by most of
                // the other mappers, because default for a List is null. UserDevice and VatFiling
                // therefore behave like the rest on a null reader.
                if (rdr == null) return null;
                List<ErpWeb.Services.Models.UserDevice> x = new List<ErpWeb.Services.Models.UserDevice>();
                while (rdr.Read()) 
                {
                    // StartDate uses the non-nullable date getter, which takes no second argument,
                    // while EndDate uses the nullable one. The three decimal columns Lat, Lng and
                    // Balance go through GetDBDecimalNull, which, unlike every other *Null getter
                    // in this file, also receives a second argument, 0M. CustomerFK is read with a
                    // 0 argument, but DefaultNfcCardFK and CustomerPhoneFK use the nullable
                    // getter.
                    var itm = new ErpWeb.Services.Models.UserDevice() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,CustomerFK = Utils.GetDBInt32(rdr[A.OTWB.B(30976)], 0)
                        ,DeviceID = Utils.GetDBString(rdr[A.OTWB.B(33869)], A.XMIS.B(8521))
                        ,StartDate = Utils.GetDBDateTime(rdr[A.OTWB.B(663)])
                        ,EndDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32576)])
                        ,MobileNo = Utils.GetDBString(rdr[A.OTWB.B(173385)], A.XMIS.B(8521))
                        ,GoogleStreetName = Utils.GetDBString(rdr[A.OTWB.B(34430)], A.XMIS.B(8521))
                        ,Lat = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31016)], 0M)
                        ,Lng = Utils.GetDBDecimalNull(rdr[A.OTWB.B(31023)], 0M)
                        ,Balance = Utils.GetDBDecimalNull(rdr[A.OTWB.B(95608)], 0M)
                        ,DefaultNfcCardFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(173402)])
                        ,IsApproved = Utils.GetDBBool(rdr[A.OTWB.B(113550)], false)
                        ,IsSuspended = Utils.GetDBBool(rdr[A.OTWB.B(489)], false)
                        ,IsGovt = Utils.GetDBBool(rdr[A.OTWB.B(173435)], false)
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                        ,OsVersion = Utils.GetDBString(rdr[A.OTWB.B(81670)], A.XMIS.B(8521))
                        ,CustomerPhoneFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(98296)])
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        /// <summary>
        /// Same shape as the other async wrappers: await Utils.V for a reader, then map it with the
        /// UserGroup reader overload.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.UserGroup>> UserGroup(string sql) 
        {
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.UserGroup> objectList = DTO.UserGroup(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.UserGroup> UserGroup_X(string sql) 
        {
            // Utils.W is called inline and its reader goes straight into the mapper, which takes
            // over disposing it.
            return DTO.UserGroup(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.UserGroup> UserGroup(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.UserGroup> x = new List<ErpWeb.Services.Models.UserGroup>();
                while (rdr.Read()) 
                {
                    // ParentFK is read with the nullable getter and no second argument.
                    // VacancyProcessingAction passes the same key number for its own ParentFK, so
                    // both link to a parent column under the same key. GroupName and Email get
                    // A.XMIS.B(8521) as their second argument, like every string column in this
                    // file.
                    var itm = new ErpWeb.Services.Models.UserGroup() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,ParentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(32796)])
                        ,GroupName = Utils.GetDBString(rdr[A.OTWB.B(32498)], A.XMIS.B(8521))
                        ,Email = Utils.GetDBString(rdr[A.OTWB.B(51147)], A.XMIS.B(8521))
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.UserRole>> UserRole(string sql) 
        {
            // The reader returned by Utils.V is mapped by the UserRole reader overload, which
            // disposes it.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.UserRole> objectList = DTO.UserRole(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.UserRole> UserRole_X(string sql) 
        {
            return DTO.UserRole(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.UserRole> UserRole(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.UserRole> x = new List<ErpWeb.Services.Models.UserRole>();
                while (rdr.Read()) 
                {
                    // Both foreign keys here, UserDataFK and ACLRoleFK, go through GetDBInt32 with
                    // 0. UserSession reads ACLRoleFK under the same key number through
                    // GetDBInt32Null instead, so code that copies this value between the two
                    // models has to account for the different getters.
                    var itm = new ErpWeb.Services.Models.UserRole() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,UserDataFK = Utils.GetDBInt32(rdr[A.OTWB.B(38312)], 0)
                        ,ACLRoleFK = Utils.GetDBInt32(rdr[A.OTWB.B(56918)], 0)
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.UserSession>> UserSession(string sql) 
        {
            // Awaits Utils.V and passes its reader to the UserSession reader overload below.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.UserSession> objectList = DTO.UserSession(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.UserSession> UserSession_X(string sql) 
        {
            return DTO.UserSession(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.UserSession> UserSession(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.UserSession> x = new List<ErpWeb.Services.Models.UserSession>();
                while (rdr.Read()) 
                {
                    // Logindate and LastDate use the non-nullable date getter, while PwdCount is
                    // read through the nullable int getter. The four flags IsReadOnly, IsSMS,
                    // IsVoid and IsAdminRole, along with IsEmployeeRole, all take false as their
                    // second argument. UserDataFK uses the same key number as in UserRole and
                    // UserTaxAuthority.
                    var itm = new ErpWeb.Services.Models.UserSession() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,ipAddress = Utils.GetDBString(rdr[A.OTWB.B(29362)], A.XMIS.B(8521))
                        ,UserDataFK = Utils.GetDBInt32(rdr[A.OTWB.B(38312)], 0)
                        ,Logindate = Utils.GetDBDateTime(rdr[A.OTWB.B(173448)])
                        ,PwdCount = Utils.GetDBInt32Null(rdr[A.OTWB.B(173467)])
                        ,LastDate = Utils.GetDBDateTime(rdr[A.OTWB.B(173484)])
                        ,LastAction = Utils.GetDBString(rdr[A.OTWB.B(173501)], A.XMIS.B(8521))
                        ,SessionID = Utils.GetDBString(rdr[A.OTWB.B(9480)], A.XMIS.B(8521))
                        ,IsReadOnly = Utils.GetDBBool(rdr[A.OTWB.B(173522)], false)
                        ,IsSMS = Utils.GetDBBool(rdr[A.OTWB.B(173543)], false)
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                        ,IsVoid = Utils.GetDBBool(rdr[A.OTWB.B(173554)], false)
                        ,IsAdminRole = Utils.GetDBBool(rdr[A.OTWB.B(173567)], false)
                        ,IsEmployeeRole = Utils.GetDBBool(rdr[A.OTWB.B(173590)], false)
                        ,ACLRoleFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(56918)])
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.UserTaxAuthority>> UserTaxAuthority(string sql) 
        {
            // Same two-step path as the other entities: Utils.V supplies the reader, and the
            // UserTaxAuthority overload maps and disposes it.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.UserTaxAuthority> objectList = DTO.UserTaxAuthority(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.UserTaxAuthority> UserTaxAuthority_X(string sql) 
        {
            return DTO.UserTaxAuthority(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.UserTaxAuthority> UserTaxAuthority(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.UserTaxAuthority> x = new List<ErpWeb.Services.Models.UserTaxAuthority>();
                while (rdr.Read()) 
                {
                    // UserDataFK and TaxAuthorityFK are read as required ints with 0. TaxTypeFK,
                    // DateStarted and DateStopped go through nullable getters, so the date range
                    // may be open at either end. TaxID is read as a string, so any formatting in
                    // the column is passed through unchanged.
                    var itm = new ErpWeb.Services.Models.UserTaxAuthority() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,UserDataFK = Utils.GetDBInt32(rdr[A.OTWB.B(38312)], 0)
                        ,TaxAuthorityFK = Utils.GetDBInt32(rdr[A.OTWB.B(38478)], 0)
                        ,TaxTypeFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(45937)])
                        ,DateStarted = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29728)])
                        ,DateStopped = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29751)])
                        ,TaxID = Utils.GetDBString(rdr[A.OTWB.B(147210)], A.XMIS.B(8521))
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.Vacancy>> Vacancy(string sql) 
        {
            // Awaits Utils.V and hands the reader to the Vacancy reader overload.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.Vacancy> objectList = DTO.Vacancy(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.Vacancy> Vacancy_X(string sql) 
        {
            // Synchronous path via Utils.W that reaches the same Vacancy mapper.
            return DTO.Vacancy(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.Vacancy> Vacancy(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.Vacancy> x = new List<ErpWeb.Services.Models.Vacancy>();
                while (rdr.Read()) 
                {
                    // NumberRequired is read through GetDBInt16 and MinAge/MaxAge through
                    // GetDBByteNull, unlike the Int32 getters used for most numeric columns. A
                    // change to the model's types or the column types must keep these getters in
                    // step. Nothing here checks that MinAge is not above MaxAge or that ExpiryDate
                    // falls after RequiredBy. CorporateOfficer is read as a required int with 0.
                    var itm = new ErpWeb.Services.Models.Vacancy() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,CorporateOfficer = Utils.GetDBInt32(rdr[A.OTWB.B(173619)], 0)
                        ,RequiredBy = Utils.GetDBDateTime(rdr[A.OTWB.B(173652)])
                        ,NumberRequired = Utils.GetDBInt16(rdr[A.OTWB.B(173673)], 0)
                        ,TitleOfPosition = Utils.GetDBString(rdr[A.OTWB.B(173702)], A.XMIS.B(8521))
                        ,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], A.XMIS.B(8521))
                        ,PreferredSex = Utils.GetDBString(rdr[A.OTWB.B(173733)], A.XMIS.B(8521))
                        ,MinAge = Utils.GetDBByteNull(rdr[A.OTWB.B(173758)])
                        ,MaxAge = Utils.GetDBByteNull(rdr[A.OTWB.B(173771)])
                        ,IsApprovalComplete = Utils.GetDBBool(rdr[A.OTWB.B(154316)], false)
                        ,ExpiryDate = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(42213)])
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.VacancyProcessing>> VacancyProcessing(string sql) 
        {
            // Utils.V supplies the reader, and the VacancyProcessing overload maps it.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.VacancyProcessing> objectList = DTO.VacancyProcessing(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.VacancyProcessing> VacancyProcessing_X(string sql) 
        {
            return DTO.VacancyProcessing(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.VacancyProcessing> VacancyProcessing(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.VacancyProcessing> x = new List<ErpWeb.Services.Models.VacancyProcessing>();
                while (rdr.Read()) 
                {
                    // DateStarted uses the same key number as UserTaxAuthority.DateStarted, but
                    // here it goes through the non-nullable date getter, while DateCompleted stays
                    // nullable. VacancyFK, VacancyProcessingActionFK and ActionBy are required
                    // ints read with 0. Notes shares its key number with Vacancy.Notes.
                    var itm = new ErpWeb.Services.Models.VacancyProcessing() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,VacancyFK = Utils.GetDBInt32(rdr[A.OTWB.B(42943)], 0)
                        ,VacancyProcessingActionFK = Utils.GetDBInt32(rdr[A.OTWB.B(173784)], 0)
                        ,ActionBy = Utils.GetDBInt32(rdr[A.OTWB.B(34394)], 0)
                        ,DateStarted = Utils.GetDBDateTime(rdr[A.OTWB.B(29728)])
                        ,DateCompleted = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32238)])
                        ,Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)], A.XMIS.B(8521))
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        public static async Task<List<ErpWeb.Services.Models.VacancyProcessingAction>> VacancyProcessingAction(string sql) 
        {
            // Awaits Utils.V and maps the reader with the VacancyProcessingAction overload below.
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.VacancyProcessingAction> objectList = DTO.VacancyProcessingAction(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.VacancyProcessingAction> VacancyProcessingAction_X(string sql) 
        {
            return DTO.VacancyProcessingAction(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.VacancyProcessingAction> VacancyProcessingAction(SqlDataReader rdr) 
        {
            using (rdr)
            {
                if (rdr == null) return default;
                List<ErpWeb.Services.Models.VacancyProcessingAction> x = new List<ErpWeb.Services.Models.VacancyProcessingAction>();
                while (rdr.Read()) 
                {
                    // SortOrder is read as a string, so any ordering on it is textual: under
                    // ordinal comparison "10" sorts before "9". ExpectedDuration and DurationUnit
                    // are separate ints read with 0. Nothing here combines them, so working out a
                    // real duration is left to the caller. IsRequired reuses the key number passed
                    // in UserDataAttachmentType.
                    var itm = new ErpWeb.Services.Models.VacancyProcessingAction() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,ProcessingActionFK = Utils.GetDBInt32(rdr[A.OTWB.B(41535)], 0)
                        ,ParentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(32796)])
                        ,ActionBy = Utils.GetDBInt32(rdr[A.OTWB.B(34394)], 0)
                        ,ActionRequired = Utils.GetDBString(rdr[A.OTWB.B(41572)], A.XMIS.B(8521))
                        ,ExpectedDuration = Utils.GetDBInt32(rdr[A.OTWB.B(41601)], 0)
                        ,DurationUnit = Utils.GetDBInt32(rdr[A.OTWB.B(41634)], 0)
                        ,SortOrder = Utils.GetDBString(rdr[A.OTWB.B(41659)], A.XMIS.B(8521))
                        ,IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477)], false)
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                return x;
            }
        }

        /// <summary>
        /// Async entry point for VAT filings. It awaits Utils.V, then maps the reader with the
        /// overload below.
        /// </summary>
        public static async Task<List<ErpWeb.Services.Models.VatFiling>> VatFiling(string sql) 
        {
            SqlDataReader rdr = await Utils.V(sql);
            List<ErpWeb.Services.Models.VatFiling> objectList = DTO.VatFiling(rdr);
            return objectList;
        }

        public static List<ErpWeb.Services.Models.VatFiling> VatFiling_X(string sql) 
        {
            // Synchronous path: the reader from Utils.W goes directly to the VatFiling mapper,
            // which disposes it.
            return DTO.VatFiling(Utils.W(sql));
        }

        public static List<ErpWeb.Services.Models.VatFiling> VatFiling(SqlDataReader rdr) 
        {
            using (rdr)
            {
                // Returns null for a missing reader, the same result the default-returning mappers
                // give.
                if (rdr == null) return null;
                List<ErpWeb.Services.Models.VatFiling> x = new List<ErpWeb.Services.Models.VatFiling>();
                while (rdr.Read()) 
                {
                    // PeriodCoveredStart, PeriodCoveredEnd and FilingDate use the non-nullable
                    // date getter. Nothing here checks that the period start comes before its end
                    // or before the filing date. VatInFromSales and VatOutFromPurchases are
                    // nullable decimals read with 0M. The two bill-detail keys and CurrencyFK use
                    // the nullable int getter, while CustomerTaxAuthorityFK is required and read
                    // with 0.
                    var itm = new ErpWeb.Services.Models.VatFiling() 
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)], 0)
                        ,CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr[A.OTWB.B(42368)], 0)
                        ,PeriodCoveredStart = Utils.GetDBDateTime(rdr[A.OTWB.B(99349)])
                        ,PeriodCoveredEnd = Utils.GetDBDateTime(rdr[A.OTWB.B(99386)])
                        ,FilingDate = Utils.GetDBDateTime(rdr[A.OTWB.B(91967)])
                        ,CurrencyFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)])
                        ,VatInFromSales = Utils.GetDBDecimalNull(rdr[A.OTWB.B(173835)], 0M)
                        ,VatOutFromPurchases = Utils.GetDBDecimalNull(rdr[A.OTWB.B(173864)], 0M)
                        ,VatBillDetailsFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(173903)])
                        ,SalesTaxBillDetailsFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(173936)])
                        ,CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)])
                        ,CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)])
                        ,UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)])
                        ,UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)])
                        ,IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)], false)
                        ,SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)], 0L)
                        ,SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)], A.XMIS.B(8521))
                    };
                    x.Add(itm);
                }
                // The list is returned only after the loop has read every row. Leaving the using
                // block then disposes the reader, so the caller receives a fully built list with
                // no open reader behind it.
                return x;
            }
        }
    }
}
