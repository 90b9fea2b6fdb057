/*
 * Turns rows from SqlDataReader results into lists of job expense records: fuel supplies,
 * generator fuel and maintenance, hotel stays, medical costs, supplies, telephone charges,
 * transport fares and vehicle fuel. Most record kinds have three entry points. An async method
 * takes SQL text and awaits Utils.V, an _X method calls Utils.W with no Task, and both hand the
 * resulting reader to an overload that does the mapping. Each mapping overload takes ownership of
 * the reader, disposes it, returns null for a null reader, and otherwise builds one record per row
 * by reading columns by name.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every remaining row of the reader into a JobFuelSupply, in the order the reader
        /// returns them. A null reader yields null, while a reader with no rows yields an empty
        /// list, so callers must handle both outcomes separately.
        /// </summary>
        public static List<JobFuelSupply> JobFuelSupply(SqlDataReader rdr)
        {
            // The using block makes this method the owner of the reader. It is disposed on every
            // exit: after the last row, on the null return, or when a column lookup or conversion
            // throws. Callers must not read from it again afterwards. A using statement accepts a
            // null resource, so the null check inside it is reached without error.
            using (rdr)
            {
                // Null is passed through rather than turned into an empty list. This keeps "no
                // reader" distinguishable from "reader with zero rows".
                if (rdr is null)
                    return null;

                // The list is created only after the null check, so a null reader never allocates
                // one.
                List<JobFuelSupply> lst = new List<JobFuelSupply>();

                // Read advances one row per pass and returns false after the last row, which ends
                // the loop. With three rows, three records are added. With none, the loop body
                // never runs.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so a query that omits any of them makes the
                    // reader indexer throw, and the list built so far is lost. Non-nullable
                    // properties such as the FK ids, Quantity and Amount are read through helpers
                    // given a default argument (0, "" or false). Nullable ones such as CurrencyFK,
                    // CreatedBy and CreatedOn use the ...Null helpers. TransDate uses the
                    // non-nullable date helper. ItemCount reads the column NumberOfTransactions,
                    // so renaming either side means changing this string.
                    JobFuelSupply record = new JobFuelSupply
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        FuelTypeFK = Utils.GetDBInt32(rdr["FuelTypeFK"], 0),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32(rdr["UnitsOfMeasureFK"], 0),
                        SupplierFK = Utils.GetDBInt32(rdr["SupplierFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    // Records are appended in reader order, so any ORDER BY in the query carries
                    // through to the list.
                    lst.Add(record);
                }

                // The list is returned from inside the using block. The reader is disposed after
                // the return value is computed, and no record keeps a reference to it.
                return lst;
            }
        }

        /// <summary>
        /// Awaits Utils.V(sql) and passes the reader it yields to the mapping overload below. Only
        /// obtaining the reader is awaited. The row loop then uses the synchronous Read, so the
        /// continuation stays busy until every row is mapped. If Utils.V produces null, this method
        /// completes with null.
        /// </summary>
        public static async Task<List<JobGenFuel>> JobGenFuel(string sql)
        {
            return JobGenFuel(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous counterpart of the async method above: it passes Utils.W(sql) straight to
        /// the same mapping overload, with no Task involved.
        /// </summary>
        public static List<JobGenFuel> JobGenFuel_X(string sql)
        {
            return JobGenFuel(Utils.W(sql));
        }

        /// <summary>
        /// Follows the same ownership, null and empty-result rules as the fuel supply mapper: it
        /// disposes the reader and returns null only for a null reader.
        /// </summary>
        public static List<JobGenFuel> JobGenFuel(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobGenFuel> lst = new List<JobGenFuel>();

                while (rdr.Read())
                {
                    // Differs from fuel supply rows by carrying PowerGeneratorFK and
                    // ServiceProviderFK instead of fuel type, quantity and supplier. UsageReading
                    // is nullable here, so a row without a reading keeps a null rather than taking
                    // a default.
                    JobGenFuel record = new JobGenFuel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        PowerGeneratorFK = Utils.GetDBInt32(rdr["PowerGeneratorFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        UsageReading = Utils.GetDBInt32Null(rdr["UsageReading"]),
                        ServiceProviderFK = Utils.GetDBInt32(rdr["ServiceProviderFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for generator maintenance rows. It awaits Utils.V and forwards the reader,
        /// so its null and disposal behaviour is that of the mapper below.
        /// </summary>
        public static async Task<List<JobGenMtce>> JobGenMtce(string sql)
        {
            return JobGenMtce(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for generator maintenance rows, fed by Utils.W.
        /// </summary>
        public static List<JobGenMtce> JobGenMtce_X(string sql)
        {
            return JobGenMtce(Utils.W(sql));
        }

        /// <summary>
        /// Reads rows until Read returns false and disposes the reader on every path.
        /// </summary>
        public static List<JobGenMtce> JobGenMtce(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobGenMtce> lst = new List<JobGenMtce>();

                while (rdr.Read())
                {
                    // Has the same columns as generator fuel plus MaintenanceTypeFK. A query
                    // shared between the two must also select MaintenanceTypeFK for this mapper,
                    // or the indexer throws on the first row.
                    JobGenMtce record = new JobGenMtce
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        PowerGeneratorFK = Utils.GetDBInt32(rdr["PowerGeneratorFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        UsageReading = Utils.GetDBInt32Null(rdr["UsageReading"]),
                        MaintenanceTypeFK = Utils.GetDBInt32(rdr["MaintenanceTypeFK"], 0),
                        ServiceProviderFK = Utils.GetDBInt32(rdr["ServiceProviderFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for hotel stay rows. The result is null exactly when the awaited reader is
        /// null.
        /// </summary>
        public static async Task<List<JobHotelStay>> JobHotelStay(string sql)
        {
            return JobHotelStay(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for hotel stay rows, using Utils.W.
        /// </summary>
        public static List<JobHotelStay> JobHotelStay_X(string sql)
        {
            return JobHotelStay(Utils.W(sql));
        }

        /// <summary>
        /// Uses the same reader ownership and null handling as the other mappers in this class.
        /// </summary>
        public static List<JobHotelStay> JobHotelStay(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobHotelStay> lst = new List<JobHotelStay>();

                while (rdr.Read())
                {
                    // CheckinDate and CheckoutDate use the non-nullable date helper, and
                    // GuestCount is read as a byte, so the column must fit 0 to 255. DailyRate and
                    // Amount are read independently and never combined. With a rate of 100 and a
                    // three-night stay, Amount holds whatever the column stores, not 300 computed
                    // here.
                    JobHotelStay record = new JobHotelStay
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        HotelFK = Utils.GetDBInt32(rdr["HotelFK"], 0),
                        HotelLocationFK = Utils.GetDBInt32(rdr["HotelLocationFK"], 0),
                        CheckinDate = Utils.GetDBDateTime(rdr["CheckinDate"]),
                        CheckoutDate = Utils.GetDBDateTime(rdr["CheckoutDate"]),
                        DailyRate = Utils.GetDBDecimal(rdr["DailyRate"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        GuestCount = Utils.GetDBByte(rdr["GuestCount"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for medical rows, awaiting Utils.V before mapping.
        /// </summary>
        public static async Task<List<JobMedical>> JobMedical(string sql)
        {
            return JobMedical(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for medical rows, fed by Utils.W.
        /// </summary>
        public static List<JobMedical> JobMedical_X(string sql)
        {
            return JobMedical(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader and returns null only when it is null.
        /// </summary>
        public static List<JobMedical> JobMedical(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobMedical> lst = new List<JobMedical>();

                while (rdr.Read())
                {
                    // Has the smallest column set of these mappers. Hospital is read as a
                    // non-nullable Int32 with default 0, from a column named without the FK suffix
                    // used by the other id columns.
                    JobMedical record = new JobMedical
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        Hospital = Utils.GetDBInt32(rdr["Hospital"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for supplies rows.
        /// </summary>
        public static async Task<List<JobSupplies>> JobSupplies(string sql)
        {
            return JobSupplies(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for supplies rows, fed by Utils.W.
        /// </summary>
        public static List<JobSupplies> JobSupplies_X(string sql)
        {
            return JobSupplies(Utils.W(sql));
        }

        /// <summary>
        /// Follows the same loop and disposal rules as the other mappers.
        /// </summary>
        public static List<JobSupplies> JobSupplies(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobSupplies> lst = new List<JobSupplies>();

                while (rdr.Read())
                {
                    // Mirrors fuel supply rows with SuppliesTypeFK in place of FuelTypeFK. It also
                    // reads the nullable GoodsReceivedNotesFK, which no other mapper here selects,
                    // so a supplies query must include that column.
                    JobSupplies record = new JobSupplies
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        SuppliesTypeFK = Utils.GetDBInt32(rdr["SuppliesTypeFK"], 0),
                        Quantity = Utils.GetDBInt32(rdr["Quantity"], 0),
                        UnitsOfMeasureFK = Utils.GetDBInt32(rdr["UnitsOfMeasureFK"], 0),
                        SupplierFK = Utils.GetDBInt32(rdr["SupplierFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        GoodsReceivedNotesFK = Utils.GetDBInt32Null(rdr["GoodsReceivedNotesFK"]),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for telephone rows.
        /// </summary>
        public static async Task<List<JobTelephone>> JobTelephone(string sql)
        {
            return JobTelephone(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for telephone rows, fed by Utils.W.
        /// </summary>
        public static List<JobTelephone> JobTelephone_X(string sql)
        {
            return JobTelephone(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader on every exit and yields null for a null reader.
        /// </summary>
        public static List<JobTelephone> JobTelephone(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobTelephone> lst = new List<JobTelephone>();

                while (rdr.Read())
                {
                    // Besides the shared audit and amount columns, it adds CustomerPhoneFK and
                    // ServiceProviderFK, both read as non-nullable ids with default 0.
                    JobTelephone record = new JobTelephone
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        CustomerPhoneFK = Utils.GetDBInt32(rdr["CustomerPhoneFK"], 0),
                        ServiceProviderFK = Utils.GetDBInt32(rdr["ServiceProviderFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Async entry for transport fare rows.
        /// </summary>
        public static async Task<List<JobTransportFare>> JobTransportFare(string sql)
        {
            return JobTransportFare(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous entry for transport fare rows, fed by Utils.W.
        /// </summary>
        public static List<JobTransportFare> JobTransportFare_X(string sql)
        {
            return JobTransportFare(Utils.W(sql));
        }

        /// <summary>
        /// Uses the same ownership and empty-versus-null rules as the other mappers.
        /// </summary>
        public static List<JobTransportFare> JobTransportFare(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<JobTransportFare> lst = new List<JobTransportFare>();

                while (rdr.Read())
                {
                    // StartLocationFK and EndLocationFK are read separately, and nothing here
                    // checks that they differ. NoncorporateFK and TransportModeFK are non-nullable
                    // ids like the other FK columns.
                    JobTransportFare record = new JobTransportFare
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = Utils.GetDBInt32(rdr["JobFK"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        TransportModeFK = Utils.GetDBInt32(rdr["TransportModeFK"], 0),
                        StartLocationFK = Utils.GetDBInt32(rdr["StartLocationFK"], 0),
                        EndLocationFK = Utils.GetDBInt32(rdr["EndLocationFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = Utils.GetDBString(rdr["Reference"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = Utils.GetDBInt32Null(rdr["NumberOfTransactions"])
                    };

                    lst.Add(record);
                }

                return lst;
            }
        }

        /// <summary>
        /// Awaits Utils.V and forwards the reader to the JobVehicleFuel overload that takes a
        /// SqlDataReader. Its null and disposal behaviour therefore comes from that overload.
        /// </summary>
        public static async Task<List<JobVehicleFuel>> JobVehicleFuel(string sql)
        {
            return JobVehicleFuel(await Utils.V(sql));
        }

        /// <summary>
        /// Synchronous vehicle fuel entry: it passes Utils.W(sql) to the same reader overload, with
        /// no Task involved.
        /// </summary>
        public static List<JobVehicleFuel> JobVehicleFuel_X(string sql)
        {
            return JobVehicleFuel(Utils.W(sql));
        }

    }
}
