using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds FilingType records from a reader the caller has already opened. Rows come back in
        /// the order the query returned them. This is the only FilingType overload here; there is
        /// no string or _X form.
        /// </summary>
        public static List<FilingType> FilingType(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader and disposes it on every exit path,
            // including exceptions. A caller must not reuse the reader after this call.
            using (rdr)
            {
                // A using statement on a null reference skips Dispose instead of throwing, so this
                // check inside the block still works. A null reader gives null, while a query with
                // no rows gives an empty list. Callers need to handle both.
                if (rdr == null) return null;

                List<FilingType> repL = new List<FilingType>();
                // Each column is looked up by name. A query that leaves out any listed column
                // makes the SqlDataReader indexer throw, and no partial list is returned.
                while (rdr.Read())
                {
                    // The second argument of each Utils.GetDB call is the fallback passed in for
                    // that column. The ...Null helpers take none and fill nullable audit fields.
                    FilingType ssd = new FilingType
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FilingTypeName = Utils.GetDBString(rdr["FilingTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    // One record is added per row, so duplicate rows in the result give duplicate
                    // records.
                    repL.Add(ssd);
                }
                // An empty result set gives an empty list, not null.
                return repL;
            }
        }
        /// <summary>
        /// Reader form of the FinancialItem mapping. The column list must stay in step with the
        /// async string overload below, because the two are separate copies.
        /// </summary>
        public static List<FinancialItem> FinancialItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FinancialItem> repL = new List<FinancialItem>();
                while (rdr.Read())
                {
                    FinancialItem ssd = new FinancialItem
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FinancialItemName = Utils.GetDBString(rdr["FinancialItemName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Runs the SQL through Connection.GetDataReaderAsync and maps the rows. Only opening the
        /// reader is awaited; the row loop below reads synchronously.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FinancialItem>> FinancialItem(string sql)
        {
            // The reader is created here, so this method owns it and disposes it when mapping ends
            // or fails.
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                // Null is passed on as null, the same as in the reader overload, so both forms
                // report a missing reader the same way.
                if (rdr == null) return null;

                List<FinancialItem> repL = new List<FinancialItem>();
                // Read() is synchronous, so a large result set blocks the thread after the await.
                while (rdr.Read())
                {
                    FinancialItem ssd = new FinancialItem
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FinancialItemName = Utils.GetDBString(rdr["FinancialItemName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous entry point. It returns List&lt;FinancialItem&gt;, not a Task, so
        /// Utils.W(sql) must bind to the SqlDataReader overload. That overload then disposes the
        /// reader.
        /// </summary>
        public static List<FinancialItem> FinancialItem_X(string sql)
        {
          // Any null or empty-list rule comes from FinancialItem(SqlDataReader) above.
          return FinancialItem(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the Frequency mapping. It follows the same null, empty and disposal rules
        /// as FilingType.
        /// </summary>
        public static List<Frequency> Frequency(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<Frequency> repL = new List<Frequency>();
                while (rdr.Read())
                {
                    Frequency ssd = new Frequency
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FrequencyName = Utils.GetDBString(rdr["FrequencyName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async form of the Frequency mapping. Its column list is duplicated from the reader
        /// overload, so a schema change must touch both.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<Frequency>> Frequency(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<Frequency> repL = new List<Frequency>();
                while (rdr.Read())
                {
                    Frequency ssd = new Frequency
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FrequencyName = Utils.GetDBString(rdr["FrequencyName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper. Because the return type is List&lt;Frequency&gt;, the call goes to
        /// the reader overload, which disposes whatever Utils.W returns.
        /// </summary>
        public static List<Frequency> Frequency_X(string sql)
        {
          return Frequency(Utils.W(sql));
        }
        /// <summary>
        /// Async FuelSupplier mapping. DateRegistered uses the non-null date helper, so the query
        /// must supply that column for each row.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FuelSupplier>> FuelSupplier(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<FuelSupplier> repL = new List<FuelSupplier>();
                while (rdr.Read())
                {
                    // CreditLimit is the only column here read with GetDBDecimalNull plus a
                    // fallback of 0. Check that helper before assuming a database null reaches the
                    // record as null.
                    FuelSupplier ssd = new FuelSupplier
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0),
                        DateRegistered = Utils.GetDBDateTime(rdr["DateRegistered"]),
                        CreditLimit = Utils.GetDBDecimalNull(rdr["CreditLimit"], 0),
                        IsInactive = Utils.GetDBBool(rdr["IsInactive"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to FuelSupplier(SqlDataReader) by its List return type.
        /// </summary>
        public static List<FuelSupplier> FuelSupplier_X(string sql)
        {
          return FuelSupplier(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the FuelSupplier mapping. It must match the async copy field for field,
        /// including CreditLimit and SysRef.
        /// </summary>
        public static List<FuelSupplier> FuelSupplier(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelSupplier> repL = new List<FuelSupplier>();
                while (rdr.Read())
                {
                    FuelSupplier ssd = new FuelSupplier
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CorporateFK = Utils.GetDBInt32(rdr["CorporateFK"], 0),
                        DateRegistered = Utils.GetDBDateTime(rdr["DateRegistered"]),
                        CreditLimit = Utils.GetDBDecimalNull(rdr["CreditLimit"], 0),
                        IsInactive = Utils.GetDBBool(rdr["IsInactive"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async FuelSupplierOutlet mapping. FuelSupplierFK and Outlet are read as plain Int32 with
        /// fallback 0, so a null in either shows up as 0, not null.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FuelSupplierOutlet>> FuelSupplierOutlet(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<FuelSupplierOutlet> repL = new List<FuelSupplierOutlet>();
                while (rdr.Read())
                {
                    FuelSupplierOutlet ssd = new FuelSupplierOutlet
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierFK = Utils.GetDBInt32(rdr["FuelSupplierFK"], 0),
                        Outlet = Utils.GetDBInt32(rdr["Outlet"], 0),
                        OutletName = Utils.GetDBString(rdr["OutletName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to FuelSupplierOutlet(SqlDataReader) by its List return type.
        /// </summary>
        public static List<FuelSupplierOutlet> FuelSupplierOutlet_X(string sql)
        {
          return FuelSupplierOutlet(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the FuelSupplierOutlet mapping. It follows the same null, empty and
        /// disposal rules as the other reader overloads.
        /// </summary>
        public static List<FuelSupplierOutlet> FuelSupplierOutlet(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelSupplierOutlet> repL = new List<FuelSupplierOutlet>();
                while (rdr.Read())
                {
                    FuelSupplierOutlet ssd = new FuelSupplierOutlet
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierFK = Utils.GetDBInt32(rdr["FuelSupplierFK"], 0),
                        Outlet = Utils.GetDBInt32(rdr["Outlet"], 0),
                        OutletName = Utils.GetDBString(rdr["OutletName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async FuelVoucherAllocation mapping. StartDate uses the non-null helper, while
        /// ExpiryDate, FuelTypeFK, Mileage and PostingChartFK stay nullable.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FuelVoucherAllocation>> FuelVoucherAllocation(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<FuelVoucherAllocation> repL = new List<FuelVoucherAllocation>();
                while (rdr.Read())
                {
                    // AmountAllocated is read with fallback 0, so for example a null amount gives
                    // a record that allocates 0.
                    FuelVoucherAllocation ssd = new FuelVoucherAllocation
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeVehicleFK = Utils.GetDBInt32(rdr["EmployeeVehicleFK"], 0),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr["FuelTypeFK"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        ExpiryDate = Utils.GetDBDateTimeNull(rdr["ExpiryDate"]),
                        AmountAllocated = Utils.GetDBDecimal(rdr["AmountAllocated"], 0),
                        Mileage = Utils.GetDBInt32Null(rdr["Mileage"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to FuelVoucherAllocation(SqlDataReader) by its List return
        /// type.
        /// </summary>
        public static List<FuelVoucherAllocation> FuelVoucherAllocation_X(string sql)
        {
          return FuelVoucherAllocation(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the FuelVoucherAllocation mapping. It must be kept in step with the async
        /// copy above.
        /// </summary>
        public static List<FuelVoucherAllocation> FuelVoucherAllocation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelVoucherAllocation> repL = new List<FuelVoucherAllocation>();
                while (rdr.Read())
                {
                    FuelVoucherAllocation ssd = new FuelVoucherAllocation
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmployeeVehicleFK = Utils.GetDBInt32(rdr["EmployeeVehicleFK"], 0),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr["FuelTypeFK"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        ExpiryDate = Utils.GetDBDateTimeNull(rdr["ExpiryDate"]),
                        AmountAllocated = Utils.GetDBDecimal(rdr["AmountAllocated"], 0),
                        Mileage = Utils.GetDBInt32Null(rdr["Mileage"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async FuelVoucherPrepayment mapping. The two bank transaction links are nullable, and
        /// the query must still select both columns.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepayment(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<FuelVoucherPrepayment> repL = new List<FuelVoucherPrepayment>();
                while (rdr.Read())
                {
                    FuelVoucherPrepayment ssd = new FuelVoucherPrepayment
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierFK = Utils.GetDBInt32(rdr["FuelSupplierFK"], 0),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr["FuelTypeFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BankTransactionFK = Utils.GetDBInt32Null(rdr["BankTransactionFK"]),
                        BankTransactionObjectFK = Utils.GetDBInt32Null(rdr["BankTransactionObjectFK"]),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to FuelVoucherPrepayment(SqlDataReader) by its List return
        /// type.
        /// </summary>
        public static List<FuelVoucherPrepayment> FuelVoucherPrepayment_X(string sql)
        {
          return FuelVoucherPrepayment(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the FuelVoucherPrepayment mapping, with the same column set as the async
        /// copy.
        /// </summary>
        public static List<FuelVoucherPrepayment> FuelVoucherPrepayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelVoucherPrepayment> repL = new List<FuelVoucherPrepayment>();
                while (rdr.Read())
                {
                    FuelVoucherPrepayment ssd = new FuelVoucherPrepayment
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierFK = Utils.GetDBInt32(rdr["FuelSupplierFK"], 0),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr["FuelTypeFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        BankTransactionFK = Utils.GetDBInt32Null(rdr["BankTransactionFK"]),
                        BankTransactionObjectFK = Utils.GetDBInt32Null(rdr["BankTransactionObjectFK"]),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async FuelVoucherUsage mapping. FuelSupplierOutlet is read as an Int32 column and not as
        /// a nested record.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<FuelVoucherUsage>> FuelVoucherUsage(string sql)
        {
            using (SqlDataReader rdr = await Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<FuelVoucherUsage> repL = new List<FuelVoucherUsage>();
                while (rdr.Read())
                {
                    // EncryptedCardPIN is copied into the record as the stored string, and nothing
                    // here decrypts it.
                    FuelVoucherUsage ssd = new FuelVoucherUsage
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierOutlet = Utils.GetDBInt32(rdr["FuelSupplierOutlet"], 0),
                        FuelVoucherAllocationFK = Utils.GetDBInt32(rdr["FuelVoucherAllocationFK"], 0),
                        UsageDate = Utils.GetDBDateTime(rdr["UsageDate"]),
                        AmountConsumed = Utils.GetDBDecimal(rdr["AmountConsumed"], 0),
                        EncryptedCardPIN = Utils.GetDBString(rdr["EncryptedCardPIN"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to FuelVoucherUsage(SqlDataReader) by its List return type.
        /// </summary>
        public static List<FuelVoucherUsage> FuelVoucherUsage_X(string sql)
        {
          return FuelVoucherUsage(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the FuelVoucherUsage mapping, with the same column set as the async copy.
        /// </summary>
        public static List<FuelVoucherUsage> FuelVoucherUsage(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<FuelVoucherUsage> repL = new List<FuelVoucherUsage>();
                while (rdr.Read())
                {
                    FuelVoucherUsage ssd = new FuelVoucherUsage
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FuelSupplierOutlet = Utils.GetDBInt32(rdr["FuelSupplierOutlet"], 0),
                        FuelVoucherAllocationFK = Utils.GetDBInt32(rdr["FuelVoucherAllocationFK"], 0),
                        UsageDate = Utils.GetDBDateTime(rdr["UsageDate"]),
                        AmountConsumed = Utils.GetDBDecimal(rdr["AmountConsumed"], 0),
                        EncryptedCardPIN = Utils.GetDBString(rdr["EncryptedCardPIN"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async GLChart mapping. ParentFK stays nullable, so a null parent reaches the record as
        /// null, not 0. The four Is* type flags each fall back to false independently.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GLChart>> GLChart(string sql)
        {
            using (SqlDataReader rdr = await  Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<GLChart> repL = new List<GLChart>();
                while (rdr.Read())
                {
                    GLChart ssd = new GLChart
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        AccountCode = Utils.GetDBString(rdr["AccountCode"], ""),
                        AccountName = Utils.GetDBString(rdr["AccountName"], ""),
                        ClosedDate = Utils.GetDBDateTimeNull(rdr["ClosedDate"]),
                        DetailsTable = Utils.GetDBString(rdr["DetailsTable"], ""),
                        IsPostingAllowed = Utils.GetDBBool(rdr["IsPostingAllowed"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsExpense = Utils.GetDBBool(rdr["IsExpense"], false),
                        IsRevenue = Utils.GetDBBool(rdr["IsRevenue"], false),
                        IsAsset = Utils.GetDBBool(rdr["IsAsset"], false),
                        IsLiability = Utils.GetDBBool(rdr["IsLiability"], false),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to GLChart(SqlDataReader) by its List return type.
        /// </summary>
        public static List<GLChart> GLChart_X(string sql)
        {
          return GLChart(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the GLChart mapping. It must list the same columns as the async copy,
        /// including the account type flags.
        /// </summary>
        public static List<GLChart> GLChart(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<GLChart> repL = new List<GLChart>();
                while (rdr.Read())
                {
                    GLChart ssd = new GLChart
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        AccountCode = Utils.GetDBString(rdr["AccountCode"], ""),
                        AccountName = Utils.GetDBString(rdr["AccountName"], ""),
                        ClosedDate = Utils.GetDBDateTimeNull(rdr["ClosedDate"]),
                        DetailsTable = Utils.GetDBString(rdr["DetailsTable"], ""),
                        IsPostingAllowed = Utils.GetDBBool(rdr["IsPostingAllowed"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        IsExpense = Utils.GetDBBool(rdr["IsExpense"], false),
                        IsRevenue = Utils.GetDBBool(rdr["IsRevenue"], false),
                        IsAsset = Utils.GetDBBool(rdr["IsAsset"], false),
                        IsLiability = Utils.GetDBBool(rdr["IsLiability"], false),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async GLTrans mapping. AccountDebitFK, AccountCreditFK and TransTypeFK fall back to 0,
        /// while CurrencyFK, JobFK and ReversalFK stay nullable.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GLTrans>> GLTrans(string sql)
        {
            using (SqlDataReader rdr = await  Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<GLTrans> repL = new List<GLTrans>();
                while (rdr.Read())
                {
                    // Amount falls back to 0 and Quantity stays a nullable Int32, so fractional
                    // quantities cannot be carried through this mapping.
                    GLTrans ssd = new GLTrans
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TransRef = Utils.GetDBString(rdr["TransRef"], ""),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransTypeFK = Utils.GetDBInt32(rdr["TransTypeFK"], 0),
                        AccountDebitFK = Utils.GetDBInt32(rdr["AccountDebitFK"], 0),
                        AccountCreditFK = Utils.GetDBInt32(rdr["AccountCreditFK"], 0),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        IsDebitDetailsPosted = Utils.GetDBBool(rdr["IsDebitDetailsPosted"], false),
                        IsCreditDetailsPosted = Utils.GetDBBool(rdr["IsCreditDetailsPosted"], false),
                        ReversalFK = Utils.GetDBInt32Null(rdr["ReversalFK"]),
                        IsMemo = Utils.GetDBBool(rdr["IsMemo"], false),
                        IsRecurring = Utils.GetDBBool(rdr["IsRecurring"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper bound to GLTrans(SqlDataReader) by its List return type.
        /// </summary>
        public static List<GLTrans> GLTrans_X(string sql)
        {
          return GLTrans(Utils.W(sql));
        }
        /// <summary>
        /// Reader form of the GLTrans mapping, with the same column set as the async copy.
        /// </summary>
        public static List<GLTrans> GLTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                List<GLTrans> repL = new List<GLTrans>();
                while (rdr.Read())
                {
                    GLTrans ssd = new GLTrans
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TransRef = Utils.GetDBString(rdr["TransRef"], ""),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransTypeFK = Utils.GetDBInt32(rdr["TransTypeFK"], 0),
                        AccountDebitFK = Utils.GetDBInt32(rdr["AccountDebitFK"], 0),
                        AccountCreditFK = Utils.GetDBInt32(rdr["AccountCreditFK"], 0),
                        JobFK = Utils.GetDBInt32Null(rdr["JobFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        IsDebitDetailsPosted = Utils.GetDBBool(rdr["IsDebitDetailsPosted"], false),
                        IsCreditDetailsPosted = Utils.GetDBBool(rdr["IsCreditDetailsPosted"], false),
                        ReversalFK = Utils.GetDBInt32Null(rdr["ReversalFK"]),
                        IsMemo = Utils.GetDBBool(rdr["IsMemo"], false),
                        IsRecurring = Utils.GetDBBool(rdr["IsRecurring"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        /// <summary>
        /// Async GLTransRecurring mapping. EndDate and TransCount are both nullable, and
        /// FrequencyFK falls back to 0.
        /// </summary>
        #if REPEAT // built in DTO.FinancialItem-HealthInsurancePayments.cs
        public static async Task<List<GLTransRecurring>> GLTransRecurring(string sql)
        {
            using (SqlDataReader rdr = await  Connection.GetDataReaderAsync(sql))
            {
                if (rdr == null) return null;

                List<GLTransRecurring> repL = new List<GLTransRecurring>();
                while (rdr.Read())
                {
                    GLTransRecurring ssd = new GLTransRecurring
                    {

                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        TransCount = Utils.GetDBInt32Null(rdr["TransCount"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    repL.Add(ssd);
                }
                return repL;
            }
        }
        #endif
        /// <summary>
        /// Synchronous wrapper. It compiles only if Utils.W(sql) returns something that binds to a
        /// GLTransRecurring overload returning a List.
        /// </summary>
        public static List<GLTransRecurring> GLTransRecurring_X(string sql)
        {
          return GLTransRecurring(Utils.W(sql));
        }
    }
}
