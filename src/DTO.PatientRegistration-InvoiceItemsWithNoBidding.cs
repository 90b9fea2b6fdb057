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
        /// Synchronous counterpart of the async loaders. It passes the reader from W straight to
        /// the mapper, which takes over disposing it.
        /// </summary>
        public static List<PatientRegistration> PatientRegistration_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return PatientRegistration(s);
        }

        /// <summary>
        /// Maps every row of the reader to a PatientRegistration. It returns null when the reader
        /// is null and an empty list when the query yields no rows, so callers must tell those two
        /// cases apart. The reader is disposed on every path, including when a column lookup
        /// throws.
        /// </summary>
        public static List<PatientRegistration> PatientRegistration(SqlDataReader rdr)
        {
            // The using block comes before the null check on purpose. C# skips Dispose for a null
            // resource, so a null reader exits cleanly through the early return and is never
            // dereferenced.
            using (rdr)
            {
                if (rdr == null) return null;
                List<PatientRegistration> z = new List<PatientRegistration>();

                // Rows are read synchronously, even when the async wrappers obtained the reader.
                // Each iteration builds one record, so the list keeps the row order of the query.
                while (rdr.Read())
                {
                    // Columns are looked up by name. If the SQL passed in does not select a column
                    // named here, the indexer throws IndexOutOfRangeException, so every query
                    // feeding this mapper must return all of these columns. Non-nullable fields
                    // fall back to 0, false or "" when the database value is null. The ...Null
                    // helpers keep null, for example CreatedBy stays null rather than becoming 0.
                    var o = new PatientRegistration
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PatientFK = MyCode.Utils.GetDBInt32(rdr["PatientFK"], 0),
                        AddressLocationFK = MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        MedicalHospitalFK = MyCode.Utils.GetDBInt32(rdr["MedicalHospitalFK"], 0),
                        DateRegistered = MyCode.Utils.GetDBDateTime(rdr["DateRegistered"]),
                        BillingServiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Awaits only the query. Row mapping then runs synchronously in the reader overload, so
        /// large result sets still block the continuation while they are read.
        /// </summary>
        public static async Task<List<PatientTreatment>> PatientTreatment(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return PatientTreatment(s);
        }

        public static List<PatientTreatment> PatientTreatment_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return PatientTreatment(s);
        }

        /// <summary>
        /// Same contract as the other mappers: a null reader gives null, no rows give an empty
        /// list, and the reader is always disposed. DrugFK, Quantity and UnitsOfMeasureFK stay
        /// nullable, while PatientFK, DiagnosisTreatmentFK and AdministeredBy read as 0 when null.
        /// </summary>
        public static List<PatientTreatment> PatientTreatment(SqlDataReader rdr)
        {
            // The using block covers the null check as well. Disposing a null resource is skipped
            // by the language, so the early return is safe.
            using (rdr)
            {
                if (rdr == null) return null;
                List<PatientTreatment> z = new List<PatientTreatment>();

                while (rdr.Read())
                {
                    var o = new PatientTreatment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PatientFK = MyCode.Utils.GetDBInt32(rdr["PatientFK"], 0),
                        DiagnosisTreatmentFK = MyCode.Utils.GetDBInt32(rdr["DiagnosisTreatmentFK"], 0),
                        AdministeredBy = MyCode.Utils.GetDBInt32(rdr["AdministeredBy"], 0),
                        DrugFK = MyCode.Utils.GetDBInt32Null(rdr["DrugFK"]),
                        Quantity = MyCode.Utils.GetDBInt32Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        DosageInstruction = MyCode.Utils.GetDBString(rdr["DosageInstruction"], ""),
                        Frequency = MyCode.Utils.GetDBString(rdr["Frequency"], ""),
                        Duration = MyCode.Utils.GetDBString(rdr["Duration"], ""),
                        BillingServiceItemFK = MyCode.Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// The async loader and the _X loader differ only in how the reader is obtained. Both
        /// return the same null-or-list result from the reader overload.
        /// </summary>
        public static async Task<List<RacialGroup>> RacialGroup(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return RacialGroup(s);
        }

        public static List<RacialGroup> RacialGroup_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return RacialGroup(s);
        }

        /// <summary>
        /// Lookup rows carry only a name plus audit columns. The query must still select
        /// SysRowVersion and IsDeleted, because they are read by name.
        /// </summary>
        public static List<RacialGroup> RacialGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<RacialGroup> z = new List<RacialGroup>();

                while (rdr.Read())
                {
                    var o = new RacialGroup
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RacialGroupName = MyCode.Utils.GetDBString(rdr["RacialGroupName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Awaits WAsync, then maps synchronously. A null reader from WAsync gives a null result.
        /// </summary>
        public static async Task<List<RevenueAccount>> RevenueAccount(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return RevenueAccount(s);
        }

        public static List<RevenueAccount> RevenueAccount_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return RevenueAccount(s);
        }

        /// <summary>
        /// DateStarted goes through the non-nullable date helper, while DateStopped stays nullable,
        /// so a null DateStopped is kept as null rather than replaced.
        /// </summary>
        public static List<RevenueAccount> RevenueAccount(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<RevenueAccount> z = new List<RevenueAccount>();

                while (rdr.Read())
                {
                    var o = new RevenueAccount
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RevenueFK = MyCode.Utils.GetDBInt32(rdr["RevenueFK"], 0),
                        BankAccountFK = MyCode.Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it with the synchronous overload.
        /// </summary>
        public static async Task<List<RulingType>> RulingType(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return RulingType(s);
        }

        public static List<RulingType> RulingType_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return RulingType(s);
        }

        /// <summary>
        /// Same shape as the other lookup mappers: null reader gives null, no rows give an empty
        /// list, and the reader is disposed after reading.
        /// </summary>
        public static List<RulingType> RulingType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<RulingType> z = new List<RulingType>();

                while (rdr.Read())
                {
                    var o = new RulingType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        RulingTypeName = MyCode.Utils.GetDBString(rdr["RulingTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        public static async Task<List<StaffActivityType>> StaffActivityType(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return StaffActivityType(s);
        }

        public static List<StaffActivityType> StaffActivityType_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return StaffActivityType(s);
        }

        /// <summary>
        /// Maps lookup rows by name. A missing column throws, and null flags read as false.
        /// </summary>
        public static List<StaffActivityType> StaffActivityType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<StaffActivityType> z = new List<StaffActivityType>();

                while (rdr.Read())
                {
                    var o = new StaffActivityType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffActivityTypeName = MyCode.Utils.GetDBString(rdr["StaffActivityTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        #if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
        public static async Task<List<StaffReportByCustomer>> StaffReportByCustomer(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return StaffReportByCustomer(s);
        }
        #endif

        public static List<StaffReportByCustomer> StaffReportByCustomer_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return StaffReportByCustomer(s);
        }

        /// <summary>
        /// AmountInvolved defaults to 0 when null, so a zero amount cannot be told apart from a
        /// missing one after mapping. The three foreign keys also read as 0 when null.
        /// </summary>
        public static List<StaffReportByCustomer> StaffReportByCustomer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<StaffReportByCustomer> z = new List<StaffReportByCustomer>();

                while (rdr.Read())
                {
                    var o = new StaffReportByCustomer
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffActivityReportFK = MyCode.Utils.GetDBInt32(rdr["StaffActivityReportFK"], 0),
                        CustomerFK = MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        AmountInvolved = MyCode.Utils.GetDBDecimal(rdr["AmountInvolved"], 0),
                        ActivityDate = MyCode.Utils.GetDBDateTime(rdr["ActivityDate"]),
                        StaffActivityTypeFK = MyCode.Utils.GetDBInt32(rdr["StaffActivityTypeFK"], 0),
                        ActivityDetails = MyCode.Utils.GetDBString(rdr["ActivityDetails"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        #if REPEAT // built in DTO.TreatmentProgram-AcademicPeriod.cs
        public static async Task<List<TreatmentProgram>> TreatmentProgram(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return TreatmentProgram(s);
        }
        #endif

        public static List<TreatmentProgram> TreatmentProgram_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return TreatmentProgram(s);
        }

        /// <summary>
        /// Only TreatmentStarted uses the non-nullable date helper. TreatmentStopped,
        /// TreatmentStopReasonFK and the three NextOfKin keys stay nullable, so a program with no
        /// stop date keeps TreatmentStopped as null.
        /// </summary>
        public static List<TreatmentProgram> TreatmentProgram(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TreatmentProgram> z = new List<TreatmentProgram>();

                while (rdr.Read())
                {
                    var o = new TreatmentProgram
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PatientFK = MyCode.Utils.GetDBInt32(rdr["PatientFK"], 0),
                        IsAdmitted = MyCode.Utils.GetDBBool(rdr["IsAdmitted"], false),
                        TreatmentStarted = MyCode.Utils.GetDBDateTime(rdr["TreatmentStarted"]),
                        TreatmentStopped = MyCode.Utils.GetDBDateTimeNull(rdr["TreatmentStopped"]),
                        TreatmentStopReasonFK = MyCode.Utils.GetDBInt32Null(rdr["TreatmentStopReasonFK"]),
                        HealthInsuranceFK = MyCode.Utils.GetDBInt32Null(rdr["HealthInsuranceFK"]),
                        RetainershipFK = MyCode.Utils.GetDBInt32Null(rdr["RetainershipFK"]),
                        NextOfKin01 = MyCode.Utils.GetDBInt32Null(rdr["NextOfKin01"]),
                        NextOfKin02 = MyCode.Utils.GetDBInt32Null(rdr["NextOfKin02"]),
                        NextOfKin03 = MyCode.Utils.GetDBInt32Null(rdr["NextOfKin03"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        public static async Task<List<TreatmentStopReason>> TreatmentStopReason(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return TreatmentStopReason(s);
        }

        public static List<TreatmentStopReason> TreatmentStopReason_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return TreatmentStopReason(s);
        }

        /// <summary>
        /// Lookup mapper. ReasonName becomes "" when the column is null.
        /// </summary>
        public static List<TreatmentStopReason> TreatmentStopReason(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TreatmentStopReason> z = new List<TreatmentStopReason>();

                while (rdr.Read())
                {
                    var o = new TreatmentStopReason
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ReasonName = MyCode.Utils.GetDBString(rdr["ReasonName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        public static async Task<List<AccountChartBankAccount>> AccountChartBankAccount(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return AccountChartBankAccount(s);
        }

        public static List<AccountChartBankAccount> AccountChartBankAccount_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return AccountChartBankAccount(s);
        }

        /// <summary>
        /// BankFK and CustomerBankAccountFK read as 0 when null. DateStopped stays nullable, like
        /// the revenue account mapping.
        /// </summary>
        public static List<AccountChartBankAccount> AccountChartBankAccount(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<AccountChartBankAccount> z = new List<AccountChartBankAccount>();

                while (rdr.Read())
                {
                    var o = new AccountChartBankAccount
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AccountChartFK = MyCode.Utils.GetDBInt32(rdr["AccountChartFK"], 0),
                        BankFK = MyCode.Utils.GetDBInt32(rdr["BankFK"], 0),
                        CustomerBankAccountFK = MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Same pattern: await the reader, then map it synchronously.
        /// </summary>
        public static async Task<List<InvoiceBatch>> InvoiceBatch(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return InvoiceBatch(s);
        }

        public static List<InvoiceBatch> InvoiceBatch_X(string sql)
        {
            var s = ErpWeb.Services.MyCode.Utils.W(sql);

            return InvoiceBatch(s);
        }

        /// <summary>
        /// IsClosed defaults to false when null, and ClosedDate stays nullable. The two are read
        /// independently, so the mapper does not enforce that one matches the other.
        /// </summary>
        public static List<InvoiceBatch> InvoiceBatch(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<InvoiceBatch> z = new List<InvoiceBatch>();

                while (rdr.Read())
                {
                    var o = new InvoiceBatch
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BatchRef = MyCode.Utils.GetDBString(rdr["BatchRef"], ""),
                        IsClosed = MyCode.Utils.GetDBBool(rdr["IsClosed"], false),
                        ClosedDate = MyCode.Utils.GetDBDateTimeNull(rdr["ClosedDate"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    z.Add(o);
                }

                return z;
            }
        }

        /// <summary>
        /// Awaits the query and then hands the reader to the reader overload of the same name,
        /// which maps the rows synchronously.
        /// </summary>
        public static async Task<List<InvoiceItemsWithNoBidding>> InvoiceItemsWithNoBidding(string sql)
        {
            var s = await MyCode.Utils.V(sql);

            return InvoiceItemsWithNoBidding(s);
        }
    }
}
