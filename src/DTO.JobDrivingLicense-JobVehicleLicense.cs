using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using System.Web;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;





namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Do Not Change, Except the return type

        /// <summary>
        /// Builds one JobDrivingLicense per row in reader order and takes ownership of the reader.
        /// The reader is disposed when this method returns, whether it returns normally or throws
        /// partway through a row, so callers must not read from it afterwards.
        /// </summary>
        public static List<JobDrivingLicense> JobDrivingLicense(SqlDataReader rdr)
        {
            // C# allows a using block over a null reference and simply skips Dispose, so the null
            // check can sit inside the block without a null dereference on exit.
            using (rdr)
            {
                // A null reader yields null, not an empty list. Callers can tell "no reader was
                // produced" (null) from "the query matched no rows" (an empty list), and they must
                // check for null before iterating.
                if (rdr == null) return null;
                List<JobDrivingLicense> listTemp = new List<JobDrivingLicense>();
                while (rdr.Read())
                {
                    // Property initialisers run in textual order, and every column lookup reads
                    // the current row. Each d_i_t index names the same column in every loader of
                    // this class, so changing one entry of that table changes the column read by
                    // all of them.
                    JobDrivingLicense obj = new JobDrivingLicense
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        DrivingLicenseFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[16]], 0),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    // Rows are appended as they are read, so the list keeps whatever ordering the
                    // SQL imposed and adds no sorting or de-duplication of its own. Duplicate rows
                    // stay as duplicates.
                    listTemp.Add(obj);
                }
                // Returning inside the using block still disposes the reader before the caller
                // receives the list.
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader. The SQL text is passed through unchanged, and the result is awaited
        /// before any row is mapped. The row mapping itself then runs synchronously on the
        /// continuation.
        /// </summary>
        public static async Task<List<JobEntertainement>> JobEntertainement(string sql)
        {
            // Whatever Utils.V hands back, including null, goes straight to the reader
            // overload, which takes ownership and disposes it.
            return JobEntertainement(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart of the async loader. Its result flows into the same reader
        /// overload, so null handling, disposal and row order are identical to the async path.
        /// </summary>
        public static List<JobEntertainement> JobEntertainement_X(string sql)
        {
            return DTO.JobEntertainement(Utils.W(sql));
        }
        /// <summary>
        /// Same mapping pattern as the other cost loaders. Here the type-specific key is
        /// NoncorporateFK, read from the same d_i_t index that JobTraining uses.
        /// </summary>
        public static List<JobEntertainement> JobEntertainement(SqlDataReader rdr)
        {
            using (rdr)
            {
                // As in every loader here, null in means null out, and an empty result set means
                // an empty list.
                if (rdr == null) return null;
                List<JobEntertainement> listTemp = new List<JobEntertainement>();
                while (rdr.Read())
                {
                    JobEntertainement obj = new JobEntertainement
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[17]], 0),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous legal-fee loader. The reader is obtained first and then mapped by the
        /// overload below.
        /// </summary>
        #if REPEAT // built in Program.cs
        public static async Task<List<JobLegalFees>> JobLegalFees(string sql)
        {
            return JobLegalFees(await Utils.V(sql));
        }
        #endif
        /// <summary>
        /// Synchronous legal-fee loader. It shares the reader overload, so it behaves the same as
        /// the async path apart from how the reader is obtained.
        /// </summary>
        public static List<JobLegalFees> JobLegalFees_X(string sql)
        {
            return DTO.JobLegalFees(Utils.W(sql));
        }
        /// <summary>
        /// Legal-fee rows carry extra columns: lawyer, team size, judicial case, billing rate and
        /// billing frequency. Only the frequency and billing rate are nullable; the other keys come
        /// back as non-nullable values.
        /// </summary>
        public static List<JobLegalFees> JobLegalFees(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null, not an empty list.
                if (rdr == null) return null;
                List<JobLegalFees> listTemp = new List<JobLegalFees>();
                while (rdr.Read())
                {
                    // TeamSize is read through a byte reader, so the stored value has to fit in 0
                    // to 255. BillingRate and TeamSize share their d_i_t indexes with the
                    // software-development loader, so both loaders read the same column names.
                    JobLegalFees obj = new JobLegalFees
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        LawyerFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[23]], 0),
                        TeamSize = Utils.GetDBByte(rdr[Globals.Globals.d_i_t[28]], 0),
                        JudicialCaseFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[27]], 0),
                        BillingRate = Utils.GetDBDecimalNull(rdr[Globals.Globals.d_i_t[13]], 0),
                        BillingFrequencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[31]]),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for software-development fees, built the same way as the legal-fee
        /// loader.
        /// </summary>
        public static async Task<List<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFees(string sql)
        {
            return JobSoftwareDevelopmentFees(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart. It shares the reader overload and therefore its disposal and
        /// null rules.
        /// </summary>
        public static List<JobSoftwareDevelopmentFees> JobSoftwareDevelopmentFees_X(string sql)
        {
            return DTO.JobSoftwareDevelopmentFees(Utils.W(sql));
        }
        /// <summary>
        /// The shape matches legal fees but without the lawyer and judicial-case keys. Developer is
        /// read as a non-nullable integer under the same d_i_t scheme.
        /// </summary>
        public static List<JobSoftwareDevelopmentFees> JobSoftwareDevelopmentFees(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobSoftwareDevelopmentFees> listTemp = new List<JobSoftwareDevelopmentFees>();
                while (rdr.Read())
                {
                    // TeamSize again goes through the byte reader, so values above 255 cannot be
                    // represented in this field.
                    JobSoftwareDevelopmentFees obj = new JobSoftwareDevelopmentFees
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        Developer = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[21]], 0),
                        TeamSize = Utils.GetDBByte(rdr[Globals.Globals.d_i_t[28]], 0),
                        BillingRate = Utils.GetDBDecimalNull(rdr[Globals.Globals.d_i_t[13]], 0),
                        BillingFrequencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[31]]),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for software-license fees.
        /// </summary>
        public static async Task<List<JobSoftwareLicenseFees>> JobSoftwareLicenseFees(string sql)
        {
            return JobSoftwareLicenseFees(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart that feeds the same reader overload.
        /// </summary>
        public static List<JobSoftwareLicenseFees> JobSoftwareLicenseFees_X(string sql)
        {
            return DTO.JobSoftwareLicenseFees(Utils.W(sql));
        }
        /// <summary>
        /// In this loader the type-specific key, SoftwareFK, is read with the nullable reader,
        /// unlike the kind-specific keys in the other loaders. A row may have no software attached,
        /// and callers must handle a null SoftwareFK.
        /// </summary>
        public static List<JobSoftwareLicenseFees> JobSoftwareLicenseFees(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader yields null, not an empty list.
                if (rdr == null) return null;
                List<JobSoftwareLicenseFees> listTemp = new List<JobSoftwareLicenseFees>();
                while (rdr.Read())
                {
                    JobSoftwareLicenseFees obj = new JobSoftwareLicenseFees
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        SoftwareFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[37]]),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for trading licenses and permits.
        /// </summary>
        public static async Task<List<JobTradingLicensePermits>> JobTradingLicensePermits(string sql)
        {
            return JobTradingLicensePermits(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart that shares the reader overload.
        /// </summary>
        public static List<JobTradingLicensePermits> JobTradingLicensePermits_X(string sql)
        {
            return DTO.JobTradingLicensePermits(Utils.W(sql));
        }
        /// <summary>
        /// This loader adds LicenseTypeFK and ExpirationDate to the common cost columns.
        /// </summary>
        public static List<JobTradingLicensePermits> JobTradingLicensePermits(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobTradingLicensePermits> listTemp = new List<JobTradingLicensePermits>();
                while (rdr.Read())
                {
                    // ExpirationDate is read with the non-nullable date reader, the same one
                    // TransDate uses, so the model always holds a DateTime value rather than null.
                    JobTradingLicensePermits obj = new JobTradingLicensePermits
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        LicenseTypeFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[33]], 0),
                        ExpirationDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[6]]),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for training costs.
        /// </summary>
        public static async Task<List<JobTraining>> JobTraining(string sql)
        {
            return JobTraining(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart that shares the reader overload.
        /// </summary>
        public static List<JobTraining> JobTraining_X(string sql)
        {
            return DTO.JobTraining(Utils.W(sql));
        }
        /// <summary>
        /// Training rows use the same column set as entertainment rows, including NoncorporateFK at
        /// the same d_i_t index. A change to the common columns has to be mirrored in both loaders.
        /// </summary>
        public static List<JobTraining> JobTraining(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobTraining> listTemp = new List<JobTraining>();
                while (rdr.Read())
                {
                    JobTraining obj = new JobTraining
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[17]], 0),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for vehicle-insurance costs.
        /// </summary>
        public static async Task<List<JobVehicleInsurance>> JobVehicleInsurance(string sql)
        {
            return JobVehicleInsurance(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart that shares the reader overload.
        /// </summary>
        public static List<JobVehicleInsurance> JobVehicleInsurance_X(string sql)
        {
            return DTO.JobVehicleInsurance(Utils.W(sql));
        }
        /// <summary>
        /// The type-specific key is VehicleInsuranceFK. Every other column follows the common cost
        /// layout shared by all loaders in this class.
        /// </summary>
        public static List<JobVehicleInsurance> JobVehicleInsurance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<JobVehicleInsurance> listTemp = new List<JobVehicleInsurance>();
                while (rdr.Read())
                {
                    JobVehicleInsurance obj = new JobVehicleInsurance
                    {
                        EntryID = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[34]], 0),
                        JobFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[39]], 0),
                        VehicleInsuranceFK = Utils.GetDBInt32(rdr[Globals.Globals.d_i_t[24]], 0),
                        Amount = Utils.GetDBDecimal(rdr[Globals.Globals.d_i_t[32]], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[20]]),
                        TransDate = Utils.GetDBDateTime(rdr[Globals.Globals.d_i_t[14]]),
                        Reference = Utils.GetDBString(rdr[Globals.Globals.d_i_t[36]], ""),
                        Notes = Utils.GetDBString(rdr[Globals.Globals.d_i_t[9]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[8]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[7]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[0]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[Globals.Globals.d_i_t[15]]),
                        IsDeleted = Utils.GetDBBool(rdr[Globals.Globals.d_i_t[26]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[Globals.Globals.d_i_t[11]], 0),
                        SysRef = Utils.GetDBString(rdr[Globals.Globals.d_i_t[5]], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[40]]),
                        ItemCount = Utils.GetDBInt32Null(rdr[Globals.Globals.d_i_t[22]])
                    };
                    listTemp.Add(obj);
                }
                return listTemp;
            }
        }
        /// <summary>
        /// Asynchronous loader for vehicle-license costs. It hands the awaited reader to the
        /// JobVehicleLicense reader overload, which owns and disposes it.
        /// </summary>
        public static async Task<List<JobVehicleLicense>> JobVehicleLicense(string sql)
        {
            return JobVehicleLicense(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart of the vehicle-license loader. It feeds the same reader
        /// overload, so its null and disposal rules are the same as the async path.
        /// </summary>
        public static List<JobVehicleLicense> JobVehicleLicense_X(string sql)
        {
            return DTO.JobVehicleLicense(Utils.W(sql));
        }
        #endregion
    }
}
