/*
 * Turns SQL Server query results into lists of entity objects, with one group of methods per
 * entity. For most entities there are three entry points. An async method passes SQL text to
 * Utils.V, awaits a SqlDataReader and maps it. A synchronous _X method passes the SQL text to
 * Utils.W and sends the result on. A reader overload does the mapping. Each mapper reads columns
 * by name, converts every value through a Utils.GetDB* helper, adds one new object per row in
 * reader order, and disposes the reader through a using block. A null reader gives null, while a
 * reader with no rows gives an empty list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Maps every row of an already open reader to a ParkingLocationAttachmentType and returns
        /// the rows as a list. The method takes ownership of the reader and disposes it when it
        /// returns or throws, so the caller must not read from it afterwards.
        /// </summary>
        public static List<ParkingLocationAttachmentType> ParkingLocationAttachmentType(SqlDataReader rdr)
        {
            // A using statement accepts a null reference without throwing, which is why the null
            // test can sit inside the block instead of before it.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must check for
                // null to tell "no reader" apart from "no rows".
                if (rdr == null) return null;
                // The list is created only after the null test, so an empty result set still
                // returns this list with Count 0.
                List<ParkingLocationAttachmentType> output = new List<ParkingLocationAttachmentType>();
                // Read moves forward one row per pass and returns false after the last row. With
                // zero rows the body never runs and the empty list is returned.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must select each column named
                    // here, including the audit columns and SysRowVersion. SqlDataReader throws
                    // IndexOutOfRangeException for a name missing from the result set, and the
                    // caller then gets the exception instead of a partial list. The plain helpers
                    // get an explicit second argument (0, "" or false). The Null-suffixed ones
                    // take only the value.
                    ParkingLocationAttachmentType model = new ParkingLocationAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParkingLocationAttachmentTypeName = Utils.GetDBString(rdr["ParkingLocationAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    // Rows are added in the order the reader returns them, so list order follows
                    // the query's ORDER BY. For example, three rows give Count 3, with index 0
                    // holding the first row.
                    output.Add(model);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller receives the list.
                return output;
            }
        }

        /// <summary>
        /// Async entry point for AcademicPeriod. The SQL text goes to Utils.V, and the awaited
        /// result is the reader that this method owns and disposes.
        /// </summary>
        public static async Task<List<AcademicPeriod>> AcademicPeriod(string sql)
        {
            // The reader is declared in the using header, so it is disposed after the loop even if
            // a conversion throws partway through the rows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Same contract as the reader overloads: a null result from Utils.V reaches the
                // caller as null, not as an empty list.
                if (rdr == null) return null;
                List<AcademicPeriod> output = new List<AcademicPeriod>();
                // Only obtaining the reader is awaited. Rows are then pulled with the synchronous
                // Read, one per pass.
                while (rdr.Read())
                {
                    // StartDate and EndDate go through the same Null-suffixed date helper as
                    // CreatedOn and UpdatedOn, with no second argument, while
                    // RegistrationPeriodName gets "" as its fallback argument.
                    AcademicPeriod model = new AcademicPeriod
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RegistrationPeriodName = Utils.GetDBString(rdr["RegistrationPeriodName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"])
                    };
                    // One AcademicPeriod per row. Two rows with the same EntryID still produce two
                    // separate objects, because nothing here removes duplicates.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous counterpart of the async AcademicPeriod. It passes the SQL text to Utils.W
        /// and leaves all mapping to the reader overload, so the column list and the null and empty
        /// rules are the ones defined there.
        /// </summary>
        public static List<AcademicPeriod> AcademicPeriod_X(string sql)
        {
            // Whatever Utils.W returns is handed straight on, and the receiving overload disposes
            // it inside its own using block, so nothing here closes it.
            return AcademicPeriod(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for AcademicPeriod. Its field mapping matches the async version above
        /// line for line, so a column added to one must be added to the other, or the two paths
        /// will return differently filled objects.
        /// </summary>
        public static List<AcademicPeriod> AcademicPeriod(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null before the list is created.
                if (rdr == null) return null;
                List<AcademicPeriod> output = new List<AcademicPeriod>();
                while (rdr.Read())
                {
                    // Same ten columns as the async path, each read by name. A missing StartDate
                    // or EndDate column throws even though those properties use the Null-suffixed
                    // helper, because the indexer fails before the helper is called.
                    AcademicPeriod model = new AcademicPeriod
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        RegistrationPeriodName = Utils.GetDBString(rdr["RegistrationPeriodName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        StartDate = Utils.GetDBDateTimeNull(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"])
                    };
                    output.Add(model);
                }
                // The list is returned with the reader already scheduled for disposal by the
                // enclosing using block.
                return output;
            }
        }

        /// <summary>
        /// Async entry point for AdmissionStopReason. It awaits the reader from Utils.V and maps
        /// each row to one object.
        /// </summary>
        public static async Task<List<AdmissionStopReason>> AdmissionStopReason(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null from Utils.V propagates as null. An empty result gives a list with Count 0.
                if (rdr == null) return null;
                List<AdmissionStopReason> output = new List<AdmissionStopReason>();
                while (rdr.Read())
                {
                    // ReasonName is passed "" as its fallback argument. The four audit fields use
                    // the Null-suffixed helpers with no fallback, and IsDeleted is passed false.
                    AdmissionStopReason model = new AdmissionStopReason
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ReasonName = Utils.GetDBString(rdr["ReasonName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    // Objects are added in reader order, one per row.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for AdmissionStopReason. The result of Utils.W is mapped and disposed
        /// by the reader overload below.
        /// </summary>
        public static List<AdmissionStopReason> AdmissionStopReason_X(string sql)
        {
            return AdmissionStopReason(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for AdmissionStopReason. It takes ownership of the reader and closes it
        /// when done, so a caller that reuses the reader afterwards will find it disposed.
        /// </summary>
        public static List<AdmissionStopReason> AdmissionStopReason(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<AdmissionStopReason> output = new List<AdmissionStopReason>();
                while (rdr.Read())
                {
                    // Mapping is the same as the async AdmissionStopReason, so both must change
                    // together when a column is added.
                    AdmissionStopReason model = new AdmissionStopReason
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ReasonName = Utils.GetDBString(rdr["ReasonName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for Amenity, following the same await, null check and row loop as the
        /// other async mappers.
        /// </summary>
        public static async Task<List<Amenity>> Amenity(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<Amenity> output = new List<Amenity>();
                while (rdr.Read())
                {
                    // InvoiceItemFK uses the Null-suffixed integer helper with no fallback, while
                    // SysRef is passed "". The query therefore has to return both the
                    // InvoiceItemFK and SysRef columns.
                    Amenity model = new Amenity
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AmenityName = Utils.GetDBString(rdr["AmenityName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        InvoiceItemFK = Utils.GetDBInt32Null(rdr["InvoiceItemFK"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Each row becomes one Amenity, in reader order.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for Amenity. The mapping and disposal of the Utils.W result happen in
        /// the reader overload.
        /// </summary>
        public static List<Amenity> Amenity_X(string sql)
        {
            return Amenity(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for Amenity. The reader is disposed at the end of the using block,
        /// including when it arrives already holding no rows.
        /// </summary>
        public static List<Amenity> Amenity(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Amenity> output = new List<Amenity>();
                while (rdr.Read())
                {
                    // Same ten columns as the async Amenity mapping, read by name, so column order
                    // in the SELECT does not matter, but every name must be present.
                    Amenity model = new Amenity
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AmenityName = Utils.GetDBString(rdr["AmenityName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        InvoiceItemFK = Utils.GetDBInt32Null(rdr["InvoiceItemFK"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for CaseFilingFee. It awaits the reader from Utils.V and builds one
        /// fee object per row.
        /// </summary>
        public static async Task<List<CaseFilingFee>> CaseFilingFee(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CaseFilingFee> output = new List<CaseFilingFee>();
                while (rdr.Read())
                {
                    // MinMonetaryClaim and MaxMonetaryClaim go through GetDBDecimalNull, which,
                    // unlike the other Null-suffixed helpers in this class, is still passed 0 as a
                    // second argument. FilingFee uses GetDBDecimal with 0, and DateStarted uses
                    // GetDBDateTime with no second argument, while DateStopped uses the nullable
                    // variant.
                    CaseFilingFee model = new CaseFilingFee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CaseFilingTypeFK = Utils.GetDBInt32(rdr["CaseFilingTypeFK"], 0),
                        MinMonetaryClaim = Utils.GetDBDecimalNull(rdr["MinMonetaryClaim"], 0),
                        MaxMonetaryClaim = Utils.GetDBDecimalNull(rdr["MaxMonetaryClaim"], 0),
                        FilingFee = Utils.GetDBDecimal(rdr["FilingFee"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Fee rows are appended in reader order, so any range ordering must come from
                    // the query's ORDER BY.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for CaseFilingFee, delegating to the reader overload with the result of
        /// Utils.W.
        /// </summary>
        public static List<CaseFilingFee> CaseFilingFee_X(string sql)
        {
            return CaseFilingFee(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for CaseFilingFee. It owns and disposes the reader, and returns null
        /// only when the reader itself is null.
        /// </summary>
        public static List<CaseFilingFee> CaseFilingFee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CaseFilingFee> output = new List<CaseFilingFee>();
                while (rdr.Read())
                {
                    // Identical to the async CaseFilingFee mapping, including the decimal helpers
                    // with 0 and the date helper with no fallback for DateStarted. Keep the two in
                    // step.
                    CaseFilingFee model = new CaseFilingFee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CaseFilingTypeFK = Utils.GetDBInt32(rdr["CaseFilingTypeFK"], 0),
                        MinMonetaryClaim = Utils.GetDBDecimalNull(rdr["MinMonetaryClaim"], 0),
                        MaxMonetaryClaim = Utils.GetDBDecimalNull(rdr["MaxMonetaryClaim"], 0),
                        FilingFee = Utils.GetDBDecimal(rdr["FilingFee"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for ClassRegistration. It awaits the reader and maps one registration
        /// per row.
        /// </summary>
        public static async Task<List<ClassRegistration>> ClassRegistration(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<ClassRegistration> output = new List<ClassRegistration>();
                while (rdr.Read())
                {
                    // StudentFK, SchoolClassFK and AcademicPeriodFK use GetDBInt32 with 0 as the
                    // second argument. BillingServiceItemFK uses the Null-suffixed helper without
                    // one, so it is the only foreign key here read through the nullable path.
                    ClassRegistration model = new ClassRegistration
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StudentFK = Utils.GetDBInt32(rdr["StudentFK"], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr["SchoolClassFK"], 0),
                        AcademicPeriodFK = Utils.GetDBInt32(rdr["AcademicPeriodFK"], 0),
                        BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One ClassRegistration is added per row, and nothing is filtered here, so
                    // rows with IsDeleted true are included if the query returns them.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for ClassRegistration via Utils.W and the reader overload.
        /// </summary>
        public static List<ClassRegistration> ClassRegistration_X(string sql)
        {
            return ClassRegistration(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for ClassRegistration. It disposes the reader it is given and returns an
        /// empty list when no rows are read.
        /// </summary>
        public static List<ClassRegistration> ClassRegistration(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ClassRegistration> output = new List<ClassRegistration>();
                while (rdr.Read())
                {
                    // Same twelve columns as the async ClassRegistration, each read by name.
                    ClassRegistration model = new ClassRegistration
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StudentFK = Utils.GetDBInt32(rdr["StudentFK"], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr["SchoolClassFK"], 0),
                        AcademicPeriodFK = Utils.GetDBInt32(rdr["AcademicPeriodFK"], 0),
                        BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for ClassTeacher. It awaits the reader from Utils.V and converts each
        /// row.
        /// </summary>
        public static async Task<List<ClassTeacher>> ClassTeacher(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<ClassTeacher> output = new List<ClassTeacher>();
                while (rdr.Read())
                {
                    // DateStarted is read with the non-nullable date helper and DateStopped with
                    // the nullable one. IsPrincipal is passed false as its fallback argument, so
                    // the result set must include the IsPrincipal column along with SysRef.
                    ClassTeacher model = new ClassTeacher
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr["SchoolClassFK"], 0),
                        TeacherFK = Utils.GetDBInt32(rdr["TeacherFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsPrincipal = Utils.GetDBBool(rdr["IsPrincipal"], false)
                    };
                    // Teachers are added one per row in reader order.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for ClassTeacher. The result of Utils.W is mapped and disposed by the
        /// reader overload.
        /// </summary>
        public static List<ClassTeacher> ClassTeacher_X(string sql)
        {
            return ClassTeacher(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for ClassTeacher. It takes ownership of the reader and closes it when
        /// the list is built or a conversion throws.
        /// </summary>
        public static List<ClassTeacher> ClassTeacher(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ClassTeacher> output = new List<ClassTeacher>();
                while (rdr.Read())
                {
                    // Same thirteen columns as the async ClassTeacher, ending with IsPrincipal.
                    ClassTeacher model = new ClassTeacher
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolClassFK = Utils.GetDBInt32(rdr["SchoolClassFK"], 0),
                        TeacherFK = Utils.GetDBInt32(rdr["TeacherFK"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsPrincipal = Utils.GetDBBool(rdr["IsPrincipal"], false)
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for CoursePrerequisite. It awaits the reader and maps one prerequisite
        /// link per row.
        /// </summary>
        public static async Task<List<CoursePrerequisite>> CoursePrerequisite(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CoursePrerequisite> output = new List<CoursePrerequisite>();
                while (rdr.Read())
                {
                    // CourseFK and PrerequisiteFK use GetDBInt32 with 0, and MaxElapsedMonths uses
                    // the Null-suffixed helper with no fallback, so MaxElapsedMonths is handled
                    // like the audit fields.
                    CoursePrerequisite model = new CoursePrerequisite
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourseFK = Utils.GetDBInt32(rdr["CourseFK"], 0),
                        PrerequisiteFK = Utils.GetDBInt32(rdr["PrerequisiteFK"], 0),
                        MaxElapsedMonths = Utils.GetDBInt32Null(rdr["MaxElapsedMonths"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Each row adds one link. A course with two prerequisites appears in two
                    // objects that share the same CourseFK.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for CoursePrerequisite via Utils.W and the reader overload.
        /// </summary>
        public static List<CoursePrerequisite> CoursePrerequisite_X(string sql)
        {
            return CoursePrerequisite(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for CoursePrerequisite. It disposes the reader and returns null only for
        /// a null reader.
        /// </summary>
        public static List<CoursePrerequisite> CoursePrerequisite(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CoursePrerequisite> output = new List<CoursePrerequisite>();
                while (rdr.Read())
                {
                    // Mirrors the async CoursePrerequisite mapping, with the same eleven named
                    // columns.
                    CoursePrerequisite model = new CoursePrerequisite
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourseFK = Utils.GetDBInt32(rdr["CourseFK"], 0),
                        PrerequisiteFK = Utils.GetDBInt32(rdr["PrerequisiteFK"], 0),
                        MaxElapsedMonths = Utils.GetDBInt32Null(rdr["MaxElapsedMonths"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for CourseResults. It awaits the reader and maps one result per row.
        /// </summary>
        public static async Task<List<CourseResults>> CourseResults(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CourseResults> output = new List<CourseResults>();
                while (rdr.Read())
                {
                    // ExamDate is read with GetDBDateTime and no second argument. MarkScored uses
                    // GetDBInt32 with 0 as its fallback argument, next to
                    // SchoolCourseRegistrationFK, which uses the same helper.
                    CourseResults model = new CourseResults
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolCourseRegistrationFK = Utils.GetDBInt32(rdr["SchoolCourseRegistrationFK"], 0),
                        ExamDate = Utils.GetDBDateTime(rdr["ExamDate"]),
                        MarkScored = Utils.GetDBInt32(rdr["MarkScored"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Results are appended in reader order, one per row.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for CourseResults, handing the result of Utils.W to the reader
        /// overload.
        /// </summary>
        public static List<CourseResults> CourseResults_X(string sql)
        {
            return CourseResults(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for CourseResults. It owns the reader for the length of the call and
        /// disposes it on exit.
        /// </summary>
        public static List<CourseResults> CourseResults(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CourseResults> output = new List<CourseResults>();
                while (rdr.Read())
                {
                    // Same eleven columns as the async CourseResults mapping.
                    CourseResults model = new CourseResults
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolCourseRegistrationFK = Utils.GetDBInt32(rdr["SchoolCourseRegistrationFK"], 0),
                        ExamDate = Utils.GetDBDateTime(rdr["ExamDate"]),
                        MarkScored = Utils.GetDBInt32(rdr["MarkScored"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for CourseTimetable. It awaits the reader and maps one timetable slot
        /// per row.
        /// </summary>
        public static async Task<List<CourseTimetable>> CourseTimetable(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CourseTimetable> output = new List<CourseTimetable>();
                while (rdr.Read())
                {
                    // StartTime and EndTime are both read with GetDBDateTime and no fallback
                    // argument, so each slot's times arrive as date-time values. DaysOfWeekFK and
                    // CourseTeacherFK use GetDBInt32 with 0, while SchoolTimetableFK uses the
                    // Null-suffixed helper.
                    CourseTimetable model = new CourseTimetable
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr["SchoolCourseFK"], 0),
                        CourseTeacherFK = Utils.GetDBInt32(rdr["CourseTeacherFK"], 0),
                        SchoolTimetableFK = Utils.GetDBInt32Null(rdr["SchoolTimetableFK"]),
                        DaysOfWeekFK = Utils.GetDBInt32(rdr["DaysOfWeekFK"], 0),
                        StartTime = Utils.GetDBDateTime(rdr["StartTime"]),
                        EndTime = Utils.GetDBDateTime(rdr["EndTime"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // One slot is added per row in reader order.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for CourseTimetable via Utils.W and the reader overload.
        /// </summary>
        public static List<CourseTimetable> CourseTimetable_X(string sql)
        {
            return CourseTimetable(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for CourseTimetable. It disposes the reader and yields an empty list for
        /// an empty result set.
        /// </summary>
        public static List<CourseTimetable> CourseTimetable(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CourseTimetable> output = new List<CourseTimetable>();
                while (rdr.Read())
                {
                    // Same fourteen columns as the async CourseTimetable mapping, each read by
                    // name.
                    CourseTimetable model = new CourseTimetable
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolCourseFK = Utils.GetDBInt32(rdr["SchoolCourseFK"], 0),
                        CourseTeacherFK = Utils.GetDBInt32(rdr["CourseTeacherFK"], 0),
                        SchoolTimetableFK = Utils.GetDBInt32Null(rdr["SchoolTimetableFK"]),
                        DaysOfWeekFK = Utils.GetDBInt32(rdr["DaysOfWeekFK"], 0),
                        StartTime = Utils.GetDBDateTime(rdr["StartTime"]),
                        EndTime = Utils.GetDBDateTime(rdr["EndTime"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for CourseVenueAvailability. It awaits the reader and maps one
        /// unavailability record per row.
        /// </summary>
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailability(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<CourseVenueAvailability> output = new List<CourseVenueAvailability>();
                while (rdr.Read())
                {
                    // UnavailableFrom uses the non-nullable date helper and UnavailableTo the
                    // nullable one, so only the start of each unavailable span goes through
                    // GetDBDateTime.
                    CourseVenueAvailability model = new CourseVenueAvailability
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourseVenueFK = Utils.GetDBInt32(rdr["CourseVenueFK"], 0),
                        UnavailableFrom = Utils.GetDBDateTime(rdr["UnavailableFrom"]),
                        UnavailableTo = Utils.GetDBDateTimeNull(rdr["UnavailableTo"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    // Records are added in reader order, one per row.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for CourseVenueAvailability. The result of Utils.W is mapped and
        /// disposed by the reader overload.
        /// </summary>
        public static List<CourseVenueAvailability> CourseVenueAvailability_X(string sql)
        {
            return CourseVenueAvailability(Utils.W(sql));
        } 


        /// <summary>
        /// Reader overload for CourseVenueAvailability. It takes ownership of the reader and
        /// returns null only when that reader is null.
        /// </summary>
        public static List<CourseVenueAvailability> CourseVenueAvailability(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CourseVenueAvailability> output = new List<CourseVenueAvailability>();
                while (rdr.Read())
                {
                    // Same eleven columns as the async CourseVenueAvailability mapping.
                    CourseVenueAvailability model = new CourseVenueAvailability
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourseVenueFK = Utils.GetDBInt32(rdr["CourseVenueFK"], 0),
                        UnavailableFrom = Utils.GetDBDateTime(rdr["UnavailableFrom"]),
                        UnavailableTo = Utils.GetDBDateTimeNull(rdr["UnavailableTo"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    output.Add(model);
                }
                return output;
            }
        }

        /// <summary>
        /// Async entry point for DegreeAward. It awaits the reader from Utils.V and builds one
        /// object per row.
        /// </summary>
        public static async Task<List<DegreeAward>> DegreeAward(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;
                List<DegreeAward> output = new List<DegreeAward>();
                while (rdr.Read())
                {
                    // Only EntryID is mapped, so a query that selects just EntryID is enough, and
                    // any other columns in the result are ignored. Every other property keeps
                    // whatever value the DegreeAward type gives it on construction.
                    DegreeAward model = new DegreeAward
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                    };
                    // Each row adds one DegreeAward. For example, five rows give five objects that
                    // differ only in EntryID.
                    output.Add(model);
                }
                return output;
            }
        }
        /// <summary>
        /// Synchronous path for DegreeAward. It passes the SQL text to Utils.W and returns the
        /// mapped list from the overload that receives the result.
        /// </summary>
        public static List<DegreeAward> DegreeAward_X(string sql)
        {
            return DegreeAward(Utils.W(sql));
        } 


    }
}
