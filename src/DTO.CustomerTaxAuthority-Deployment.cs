/*
 * Turns SQL Server result sets into lists of entity objects for customer tax authority, death,
 * department and deployment records, as part of the shared DTO partial class. For each entity, a
 * reader overload walks a SqlDataReader row by row and copies named columns into a new object
 * through Utils conversion helpers, then disposes the reader. A null reader yields null, not an
 * empty list. Most entities also get a string-taking async overload, which runs Utils.W on the
 * thread pool and passes its result to the reader overload, and an _X overload that does the same
 * synchronously. No state is kept between calls.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Summary description for DTO Classes
    /// </summary>
    public static partial class DTO
    {
        #region DTO CustomerTaxAuthority
        
        /// <summary>
        /// Maps every row of a reader that has already been executed to a CustomerTaxAuthority.
        /// This entity has only this reader overload in the class, so a caller holding just a SQL
        /// string must produce the reader itself before calling here.
        /// </summary>
        public static List<CustomerTaxAuthority> CustomerTaxAuthority (SqlDataReader rdr)
        {
            
            // The using block disposes the reader when the method exits, whether it returns or a
            // column read throws, so the caller must not use the reader afterwards. C# accepts a
            // null resource in using, which is why the null test can sit inside the block.
            using (rdr)
            {
                // A null reader gives back null rather than an empty list, so callers must treat
                // "no reader" (null) and "no rows" (Count 0) as separate cases.
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    // Rows are copied into this list eagerly because the reader is disposed before
                    // the caller ever sees the result; nothing here is deferred or lazy.
                    List<CustomerTaxAuthority> Customertaxauthorities = new List<CustomerTaxAuthority>();
                    // Each Read advances one row and returns false after the last one. A result
                    // with zero rows skips the loop and returns an empty list, while three rows
                    // give a list with Count 3, in the order the reader produced them.
                    while (rdr.Read())
                    {
                        // Columns are looked up by name, so the query must return every column
                        // named here or the indexer throws IndexOutOfRangeException. Extra columns
                        // are ignored and column order does not matter. The non-Null helpers
                        // receive a second argument (0, "" or false), while the Null variants
                        // receive only the raw column value.
                        CustomerTaxAuthority customertaxauthority = new CustomerTaxAuthority
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                            TaxAuthorityFK = Utils.GetDBInt32Null(rdr["TaxAuthorityFK"]),
                            TaxTypeFK = Utils.GetDBInt32Null(rdr["TaxTypeFK"]),
                            DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]),
                            DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                            TaxID = Utils.GetDBString(rdr["TaxID"], ""),
                            TaxID2 = Utils.GetDBString(rdr["TaxID2"], ""),
                            TaxID3 = Utils.GetDBString(rdr["TaxID3"], ""),
                            TaxID4 = Utils.GetDBString(rdr["TaxID4"], ""),
                            TaxID5 = Utils.GetDBString(rdr["TaxID5"], ""),
                            Notes = Utils.GetDBString(rdr["Notes"], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // IsDeleted is copied, not filtered on, so rows marked deleted still end
                        // up in the list unless the query itself leaves them out.
                        Customertaxauthorities.Add(customertaxauthority);
                    }
                    // Returning from inside the using block still runs Dispose on the reader
                    // before control reaches the caller.
                    return Customertaxauthorities;
                }
            }
        }

        #endregion DTO CustomerTaxAuthority
      
        #region DTO Deaths


        
        /// <summary>
        /// This async entry point shares its name with the reader overload, so the argument's type
        /// picks the path. An untyped null literal matches both string and SqlDataReader and fails
        /// to compile as ambiguous, so it needs a cast.
        /// </summary>
        public async static Task<List<Deaths>> Deaths (string sql)
        {
            // Task.Run moves the Utils.W call onto a thread pool thread so the caller's thread is
            // not held during it. The sql string is passed unchanged, any exception from Utils.W
            // surfaces at the await, and the row mapping runs on the continuation after the await.
            return Deaths(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// This synchronous twin of the async overload follows the same path, but Utils.W and the
        /// row mapping both run on the calling thread and block it until the list is built.
        /// </summary>
        public static List<Deaths> Deaths_X (string sql)
        {
            // The result of Utils.W goes straight into the reader overload, which disposes it, so
            // this method never has to close anything itself.
            return Deaths(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Builds one Deaths per row, in reader order, and returns null when handed a null reader.
        /// </summary>
        public static List<Deaths> Deaths (SqlDataReader rdr)
        {
            
            // Both wrappers hand the reader over and never see it again, so this using block is
            // what closes the reader on those paths as well.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    // The list starts empty and stays empty if the query returns no rows.
                    List<Deaths> Deathss = new List<Deaths>();
                    while (rdr.Read())
                    {
                        // DateOfDeath goes through GetDBDateTime with no second argument, unlike
                        // the audit dates, which use the Null variant. Hospital, Deceased,
                        // CauseOfDeathFK, PrimaryDoctor and Applicant are read as Int32 with 0 as
                        // the second argument, while PlaceOfBurial and BillDetailsFK use the Null
                        // variant.
                        Deaths deaths = new Deaths
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            Hospital = Utils.GetDBInt32(rdr["Hospital"], 0),
                            Deceased = Utils.GetDBInt32(rdr["Deceased"], 0),
                            DateOfDeath = Utils.GetDBDateTime(rdr["DateOfDeath"]),
                            CauseOfDeathFK = Utils.GetDBInt32(rdr["CauseOfDeathFK"], 0),
                            PrimaryDoctor = Utils.GetDBInt32(rdr["PrimaryDoctor"], 0),
                            PlaceOfBurial = Utils.GetDBInt32Null(rdr["PlaceOfBurial"]),
                            Notes = Utils.GetDBString(rdr["Notes"], ""),
                            BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                            Applicant = Utils.GetDBInt32(rdr["Applicant"], 0),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // Rows are appended in the order the reader yields them, so any ordering
                        // comes from the query.
                        Deathss.Add(deaths);
                    }
                    // Returning here runs the reader's Dispose before control reaches the caller.
                    return Deathss;
                }
            }
        }

        #endregion DTO Deaths
        
        #region DTO DeathsAttachment


        
        /// <summary>
        /// This async path for attachments offloads Utils.W with Task.Run and then maps the reader
        /// once the await resumes.
        /// </summary>
        public async static Task<List<DeathsAttachment>> DeathsAttachment (string sql)
        {
            // An exception thrown inside Utils.W comes out of this await; no null or empty list is
            // substituted for it.
            return DeathsAttachment(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// This blocking variant runs the query and the mapping on the calling thread.
        /// </summary>
        public static List<DeathsAttachment> DeathsAttachment_X (string sql)
        {
            return DeathsAttachment(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps each attachment row and returns null for a null reader.
        /// </summary>
        public static List<DeathsAttachment> DeathsAttachment (SqlDataReader rdr)
        {
            
            // Disposal here covers the reader created by either wrapper.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    // A query that returns no rows leaves this list empty.
                    List<DeathsAttachment> DeathsAttachments = new List<DeathsAttachment>();
                    while (rdr.Read())
                    {
                        // Only the listed columns are read, so no file content is loaded into
                        // these objects. DeathsFK is read as Int32 with 0 as the second argument,
                        // FileSize and AttachmentType use the Null variant, and Filename and
                        // MimeType pass "".
                        DeathsAttachment deathsattachment = new DeathsAttachment
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            DeathsFK = Utils.GetDBInt32(rdr["DeathsFK"], 0),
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
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // Each row becomes its own object, so duplicate rows in the result become
                        // separate list entries.
                        DeathsAttachments.Add(deathsattachment);
                    }
                    return DeathsAttachments;
                }
            }
        }

        #endregion DTO DeathsAttachment
        
        #region DTO DeathsAttachmentType


        
        /// <summary>
        /// This async overload for attachment types has the same shape as the others: Utils.W runs
        /// on the thread pool and the reader overload does the mapping.
        /// </summary>
        public async static Task<List<DeathsAttachmentType>> DeathsAttachmentType (string sql)
        {
            return DeathsAttachmentType(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// The synchronous variant blocks the caller until the reader has been fully read and
        /// disposed.
        /// </summary>
        public static List<DeathsAttachmentType> DeathsAttachmentType_X (string sql)
        {
            return DeathsAttachmentType(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps attachment type rows and returns null for a null reader.
        /// </summary>
        public static List<DeathsAttachmentType> DeathsAttachmentType (SqlDataReader rdr)
        {
            
            // The reader is disposed when this block exits, including when a column read throws.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<DeathsAttachmentType> DeathsAttachmentTypes = new List<DeathsAttachmentType>();
                    while (rdr.Read())
                    {
                        // The name column is read from BirthsAttachmentTypeName, so the query must
                        // expose a column with exactly that name. No SysRef column is read here,
                        // so the query does not need to return one.
                        DeathsAttachmentType deathsattachmenttype = new DeathsAttachmentType
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            BirthsAttachmentTypeName = Utils.GetDBString(rdr["BirthsAttachmentTypeName"], ""),
                            IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),


                        };
                        // Rows are kept in reader order.
                        DeathsAttachmentTypes.Add(deathsattachmenttype);
                    }
                    return DeathsAttachmentTypes;
                }
            }
        }

        #endregion DTO DeathsAttachmentType
        
        #region DTO Department


        
        /// <summary>
        /// The async department loader hands its sql string unchanged to Utils.W inside Task.Run.
        /// </summary>
        public async static Task<List<Department>> Department (string sql)
        {
            return Department(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// This blocking counterpart uses the same Utils.W call and mapping on the calling thread.
        /// </summary>
        public static List<Department> Department_X (string sql)
        {
            return Department(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps department rows and returns null for a null reader.
        /// </summary>
        public static List<Department> Department (SqlDataReader rdr)
        {
            
            // Disposing here means the reader cannot be reused after the list is returned.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<Department> Departments = new List<Department>();
                    while (rdr.Read())
                    {
                        // ParentFK, AddressLocationFK, CorporateFK and JobFK use the Null variant.
                        // EmailHod, EmailDhod and EmailAll are copied as single strings with "" as
                        // the second argument and are not split. JobFK is read after SysRef, which
                        // is harmless because lookup is by name.
                        Department department = new Department
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                            DepartmentName = Utils.GetDBString(rdr["DepartmentName"], ""),
                            IsInternal = Utils.GetDBBool(rdr["IsInternal"], false),
                            AgencyCode = Utils.GetDBString(rdr["AgencyCode"], ""),
                            AltCode = Utils.GetDBString(rdr["AltCode"], ""),
                            Abbreviation = Utils.GetDBString(rdr["Abbreviation"], ""),
                            EmailHod = Utils.GetDBString(rdr["EmailHod"], ""),
                            EmailDhod = Utils.GetDBString(rdr["EmailDhod"], ""),
                            EmailAll = Utils.GetDBString(rdr["EmailAll"], ""),
                            AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                            CorporateFK = Utils.GetDBInt32Null(rdr["CorporateFK"]),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                            JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),


                        };
                        // Each department row is added as its own object. Any parent/child
                        // structure stays in ParentFK values and is not built into a tree here.
                        Departments.Add(department);
                    }
                    return Departments;
                }
            }
        }

        #endregion DTO Department
        
        #region DTO DepartmentAppraisalCriteria


        
        /// <summary>
        /// This async loader for appraisal criteria offloads Utils.W to the thread pool and maps
        /// the reader after the await.
        /// </summary>
        public async static Task<List<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteria (string sql)
        {
            return DepartmentAppraisalCriteria(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// The synchronous variant runs the whole read on the caller's thread.
        /// </summary>
        public static List<DepartmentAppraisalCriteria> DepartmentAppraisalCriteria_X (string sql)
        {
            return DepartmentAppraisalCriteria(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps criteria rows and returns null for a null reader.
        /// </summary>
        public static List<DepartmentAppraisalCriteria> DepartmentAppraisalCriteria (SqlDataReader rdr)
        {
            
            // The using block closes the reader even if a column is missing and the indexer
            // throws.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<DepartmentAppraisalCriteria> DepartmentAppraisalCriterias = new List<DepartmentAppraisalCriteria>();
                    while (rdr.Read())
                    {
                        // MaxScore and ExpectedPerformance are read as Int32 with 0 as the second
                        // argument, and no comparison between them happens here. EffectiveDate and
                        // LapsedDate use the Null variant and are not checked against each other
                        // either.
                        DepartmentAppraisalCriteria departmentappraisalcriteria = new DepartmentAppraisalCriteria
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            AppraisalCriteriaFK = Utils.GetDBInt32(rdr["AppraisalCriteriaFK"], 0),
                            DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                            RankFK = Utils.GetDBInt32Null(rdr["RankFK"]),
                            EffectiveDate = Utils.GetDBDateTimeNull(rdr["EffectiveDate"]),
                            LapsedDate = Utils.GetDBDateTimeNull(rdr["LapsedDate"]),
                            MaxScore = Utils.GetDBInt32(rdr["MaxScore"], 0),
                            ExpectedPerformance = Utils.GetDBInt32(rdr["ExpectedPerformance"], 0),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // Rows are appended in reader order with no filtering on dates or
                        // IsDeleted.
                        DepartmentAppraisalCriterias.Add(departmentappraisalcriteria);
                    }
                    return DepartmentAppraisalCriterias;
                }
            }
        }

        #endregion DTO DepartmentAppraisalCriteria
        
        #region DTO DepartmentKpi


        
        /// <summary>
        /// This async KPI loader follows the same path: Task.Run around Utils.W, then the reader
        /// overload.
        /// </summary>
        public async static Task<List<DepartmentKpi>> DepartmentKpi (string sql)
        {
            return DepartmentKpi(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// The blocking variant is for callers that cannot await.
        /// </summary>
        public static List<DepartmentKpi> DepartmentKpi_X (string sql)
        {
            return DepartmentKpi(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps KPI rows and returns null for a null reader.
        /// </summary>
        public static List<DepartmentKpi> DepartmentKpi (SqlDataReader rdr)
        {
            
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<DepartmentKpi> DepartmentKpis = new List<DepartmentKpi>();
                    while (rdr.Read())
                    {
                        // DepartmentFK, KeyPerformanceIndicatorFK, TargetQuantity and
                        // AssessmentFrequencyFK are read as Int32 with 0 as the second argument.
                        // TargetDate uses the Null variant, and no check ties it to the assessment
                        // frequency here.
                        DepartmentKpi departmentkpi = new DepartmentKpi
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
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


                        };
                        // A zero-row result leaves this list empty, and it is returned as an empty
                        // list rather than null.
                        DepartmentKpis.Add(departmentkpi);
                    }
                    return DepartmentKpis;
                }
            }
        }

        #endregion DTO DepartmentKpi
        
        #region DTO DepartmentMapping


        
        /// <summary>
        /// The async mapping loader passes its sql string to Utils.W unchanged on a thread pool
        /// thread.
        /// </summary>
        public async static Task<List<DepartmentMapping>> DepartmentMapping (string sql)
        {
            return DepartmentMapping(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// The synchronous variant blocks until the mapping list is complete.
        /// </summary>
        public static List<DepartmentMapping> DepartmentMapping_X (string sql)
        {
            return DepartmentMapping(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps department-mapping rows and returns null for a null reader.
        /// </summary>
        public static List<DepartmentMapping> DepartmentMapping (SqlDataReader rdr)
        {
            
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<DepartmentMapping> DepartmentMappings = new List<DepartmentMapping>();
                    while (rdr.Read())
                    {
                        // Both DepartmentStandardNameFK and DepartmentFK are read as Int32 with 0
                        // as the second argument. Repeated pairs are not merged; each row becomes
                        // a separate entry.
                        DepartmentMapping departmentmapping = new DepartmentMapping
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            DepartmentStandardNameFK = Utils.GetDBInt32(rdr["DepartmentStandardNameFK"], 0),
                            DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // The order of entries follows the reader.
                        DepartmentMappings.Add(departmentmapping);
                    }
                    return DepartmentMappings;
                }
            }
        }

        #endregion DTO DepartmentMapping
        
        #region DTO DepartmentStandardName


        
        /// <summary>
        /// The async standard-name loader offloads Utils.W with Task.Run and then maps the reader.
        /// </summary>
        public async static Task<List<DepartmentStandardName>> DepartmentStandardName (string sql)
        {
            return DepartmentStandardName(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// This synchronous variant runs on the calling thread.
        /// </summary>
        public static List<DepartmentStandardName> DepartmentStandardName_X (string sql)
        {
            return DepartmentStandardName(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps standard-name rows and returns null for a null reader.
        /// </summary>
        public static List<DepartmentStandardName> DepartmentStandardName (SqlDataReader rdr)
        {
            
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<DepartmentStandardName> DepartmentStandardNames = new List<DepartmentStandardName>();
                    while (rdr.Read())
                    {
                        // Like DeathsAttachmentType, this entity reads no SysRef column, so the
                        // query may leave it out.
                        DepartmentStandardName departmentstandardname = new DepartmentStandardName
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            StandardName = Utils.GetDBString(rdr["StandardName"], ""),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),


                        };
                        DepartmentStandardNames.Add(departmentstandardname);
                    }
                    return DepartmentStandardNames;
                }
            }
        }

        #endregion DTO DepartmentStandardName
        
        #region DTO Deployment


        
        /// <summary>
        /// The async deployment loader hands sql to Utils.W on the thread pool and maps the reader
        /// after the await.
        /// </summary>
        public async static Task<List<Deployment>> Deployment (string sql)
        {
            return Deployment(await Task.Run(() => Utils.W(sql)));
        }
        
        
        /// <summary>
        /// The blocking variant runs the query and the mapping on the calling thread.
        /// </summary>
        public static List<Deployment> Deployment_X (string sql)
        {
            return Deployment(Utils.W(sql));
        }
        
        
        /// <summary>
        /// Maps deployment rows and returns null for a null reader.
        /// </summary>
        public static List<Deployment> Deployment (SqlDataReader rdr)
        {

            // The reader from either wrapper is disposed when this block exits.
            using (rdr)
            {
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    List<Deployment> Deployments = new List<Deployment>();
                    while (rdr.Read())
                    {
                        // DateResumed goes through GetDBDateTime with no second argument, while
                        // DateLeft uses the Null variant. The five reporting flags and
                        // IsMainDeployment are copied independently with false as the second
                        // argument, and nothing here limits how many rows per employee have
                        // IsMainDeployment set.
                        Deployment deployment = new Deployment
                        {
                            EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                            EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                            SupervisorFK = Utils.GetDBInt32Null(rdr["SupervisorFK"]),
                            DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"], 0),
                            DateResumed = Utils.GetDBDateTime(rdr["DateResumed"]),
                            RankFK = Utils.GetDBInt32Null(rdr["RankFK"]),
                            DateLeft = Utils.GetDBDateTimeNull(rdr["DateLeft"]),
                            SeniorityPosition = Utils.GetDBInt32Null(rdr["SeniorityPosition"]),
                            ActivityReportEmails = Utils.GetDBString(rdr["ActivityReportEmails"], ""),
                            IsMainDeployment = Utils.GetDBBool(rdr["IsMainDeployment"], false),
                            IsDailyReporting = Utils.GetDBBool(rdr["IsDailyReporting"], false),
                            IsWeeklyReporting = Utils.GetDBBool(rdr["IsWeeklyReporting"], false),
                            IsMonthlyReporting = Utils.GetDBBool(rdr["IsMonthlyReporting"], false),
                            IsQuarterlyReporting = Utils.GetDBBool(rdr["IsQuarterlyReporting"], false),
                            IsAnnualReporting = Utils.GetDBBool(rdr["IsAnnualReporting"], false),
                            AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                            CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                            CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                            UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                            UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                            IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                            SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                            SysRef = Utils.GetDBString(rdr["SysRef"], ""),


                        };
                        // Rows for the same employee are not grouped or merged; each becomes its
                        // own entry in reader order.
                        Deployments.Add(deployment);
                    }
                    // Returning here still disposes the reader before the caller receives the
                    // completed list.
                    return Deployments;
                }
            }
        }

        #endregion DTO Deployment
    }
}
