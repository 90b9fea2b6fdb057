using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to a VehicleParkingRate. The reader is consumed and
        /// disposed here, so callers must not reuse it after this call. Each rdr["..."] lookup
        /// throws IndexOutOfRangeException if the query did not select that column, so the SQL
        /// feeding this method must return every column named below.
        /// </summary>
        public static List<VehicleParkingRate> VehicleParkingRate(SqlDataReader rdr)
        {
            // A using block accepts a null resource and simply skips Dispose, so the null check
            // can sit inside it. The reader is still closed on every path, including an exception
            // thrown mid-row.
            using (rdr)
            {
                // Null and empty mean different things. Null means no reader was supplied; an
                // empty list means the query ran and returned no rows. Callers that test only
                // Count will throw on the null case.
                if (rdr == null)
                    return null;
                List<VehicleParkingRate> list = new List<VehicleParkingRate>();
                // Rows are read forward only and all of them are materialised before returning. A
                // large result set is held in memory in full. If a row fails to convert, the rows
                // already read are discarded along with the exception.
                while (rdr.Read())
                {
                    // ParkingRate1Hour is the only rate read through the non-nullable decimal
                    // getter. Every other period rate, from the half hour to three months, stays
                    // nullable on the record, so code pricing a stay must handle a missing rate
                    // for any period except one hour.
                    VehicleParkingRate item = new VehicleParkingRate
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0),
                        ParkingLocationFK = Utils.GetDBInt32(rdr["ParkingLocationFK"], 0),
                        EffectiveDate = Utils.GetDBDateTimeNull(rdr["EffectiveDate"]),
                        DaysOfWeekFK = Utils.GetDBInt32Null(rdr["DaysOfWeekFK"]),
                        SpecificDate = Utils.GetDBDateTimeNull(rdr["SpecificDate"]),
                        StartHour = Utils.GetDBInt32Null(rdr["StartHour"]),
                        EndHour = Utils.GetDBInt32Null(rdr["EndHour"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        ParkingRateHalfHour = Utils.GetDBDecimalNull(rdr["ParkingRateHalfHour"], 0),
                        ParkingRate1Hour = Utils.GetDBDecimal(rdr["ParkingRate1Hour"], 0),
                        ParkingRate3Hours = Utils.GetDBDecimalNull(rdr["ParkingRate3Hours"], 0),
                        ParkingRate6Hours = Utils.GetDBDecimalNull(rdr["ParkingRate6Hours"], 0),
                        ParkingRate12Hours = Utils.GetDBDecimalNull(rdr["ParkingRate12Hours"], 0),
                        ParkingRate24Hours = Utils.GetDBDecimalNull(rdr["ParkingRate24Hours"], 0),
                        ParkingRate1Week = Utils.GetDBDecimalNull(rdr["ParkingRate1Week"], 0),
                        ParkingRate2Weeks = Utils.GetDBDecimalNull(rdr["ParkingRate2Weeks"], 0),
                        ParkingRate1Month = Utils.GetDBDecimalNull(rdr["ParkingRate1Month"], 0),
                        ParkingRate3Months = Utils.GetDBDecimalNull(rdr["ParkingRate3Months"], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        IsFreeParking = Utils.GetDBBool(rdr["IsFreeParking"]),
                        FreeParkingMinutes = Utils.GetDBInt32Null(rdr["FreeParkingMinutes"]),
                    };
                    // The list keeps the reader's order. No sorting or de-duplication happens
                    // here, so ordering must come from the query itself.
                    list.Add(item);
                }
                // The reader is disposed when this return leaves the using block. The list
                // returned does not depend on the reader.
                return list;
            }
        }
        /// <summary>
        /// Only fetching the reader is awaited. The rows are then read synchronously by the reader
        /// overload on the resumed thread.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<WasteWater>> WasteWater(string sql)
        {
            // The "as" cast gives null if the helper returns a reader of any other type, or null
            // itself. In that case this method returns null rather than an empty list.
            return DTO.WasteWater((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        /// <summary>
        /// Synchronous variant that passes whatever Utils.W returns straight to the reader
        /// overload. The null-versus-empty rule of that overload applies unchanged.
        /// </summary>
        public static List<WasteWater> WasteWater_X(string sql)
        {
            return DTO.WasteWater(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row to a WasteWater inspection. InspectionDate is read with the non-nullable
        /// date getter, so the query must supply that column for every row.
        /// </summary>
        public static List<WasteWater> WasteWater(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WasteWater> list = new List<WasteWater>();
                while (rdr.Read())
                {
                    // The SQL must select each column named here. A missing column throws rather
                    // than leaving the property at its default.
                    WasteWater item = new WasteWater
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        InspectionDate = Utils.GetDBDateTime(rdr["InspectionDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Same pattern as the other async loaders: the reader is awaited, then cast with "as". A
        /// reader of another type yields a null result, not an empty list.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<WasteWaterCriteria>> WasteWaterCriteria(string sql)
        {
            return DTO.WasteWaterCriteria((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<WasteWaterCriteria> WasteWaterCriteria_X(string sql)
        {
            return DTO.WasteWaterCriteria(Utils.W(sql));
        }
        /// <summary>
        /// Maps lookup rows of criteria names. This record has no SysRef column, so the query must
        /// not depend on one for this type.
        /// </summary>
        public static List<WasteWaterCriteria> WasteWaterCriteria(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WasteWaterCriteria> list = new List<WasteWaterCriteria>();
                while (rdr.Read())
                {
                    WasteWaterCriteria item = new WasteWaterCriteria
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WasteWaterCriteriaName = Utils.GetDBString(rdr["WasteWaterCriteriaName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(string sql)
        {
            return DTO.WasteWaterDetails((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<WasteWaterDetails> WasteWaterDetails_X(string sql)
        {
            return DTO.WasteWaterDetails(Utils.W(sql));
        }
        /// <summary>
        /// Maps the readings taken during an inspection, one row per criterion. MeasuredValue is
        /// read as a 32-bit integer, so any fractional part must already be absent in the column
        /// the query returns.
        /// </summary>
        public static List<WasteWaterDetails> WasteWaterDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<WasteWaterDetails> list = new List<WasteWaterDetails>();
                while (rdr.Read())
                {
                    // WasteWaterFK and WasteWaterCriteriaFK are read with the non-nullable getter
                    // and 0 as the second argument. A reading therefore always carries integer
                    // keys on the record.
                    WasteWaterDetails item = new WasteWaterDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        WasteWaterFK = Utils.GetDBInt32(rdr["WasteWaterFK"], 0),
                        WasteWaterCriteriaFK = Utils.GetDBInt32(rdr["WasteWaterCriteriaFK"], 0),
                        MeasuredValue = Utils.GetDBInt32(rdr["MeasuredValue"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<InvoiceSettlementVat>> InvoiceSettlementVat(string sql)
        {
            return DTO.InvoiceSettlementVat((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<InvoiceSettlementVat> InvoiceSettlementVat_X(string sql)
        {
            return DTO.InvoiceSettlementVat(Utils.W(sql));
        }
        /// <summary>
        /// Maps VAT settlements against an invoice. VatAmountSettled and Date use non-nullable
        /// getters, while BalanceUnsettled and all bank-related fields stay nullable.
        /// </summary>
        public static List<InvoiceSettlementVat> InvoiceSettlementVat(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<InvoiceSettlementVat> list = new List<InvoiceSettlementVat>();
                while (rdr.Read())
                {
                    // The column set matches the withholding-tax mapper below except for the
                    // amount column. A change to the shared columns usually has to be made in both
                    // places.
                    InvoiceSettlementVat item = new InvoiceSettlementVat
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr["InvoiceFK"], 0),
                        Date = Utils.GetDBDateTime(rdr["Date"]),
                        VatAmountSettled = Utils.GetDBDecimal(rdr["VatAmountSettled"], 0),
                        Ref = Utils.GetDBString(rdr["Ref"]),
                        BalanceUnsettled = Utils.GetDBDecimalNull(rdr["BalanceUnsettled"], 0),
                        SettlementTypeFK = Utils.GetDBInt32Null(rdr["SettlementTypeFK"]),
                        TaxAuthorityBankAccountFK = Utils.GetDBInt32Null(rdr["TaxAuthorityBankAccountFK"]),
                        BankPaymentFK = Utils.GetDBInt32Null(rdr["BankPaymentFK"]),
                        BankTransferDate = Utils.GetDBDateTimeNull(rdr["BankTransferDate"]),
                        BankAccountFK = Utils.GetDBInt32Null(rdr["BankAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<InvoiceSettlementWht>> InvoiceSettlementWht(string sql)
        {
            return DTO.InvoiceSettlementWht((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<InvoiceSettlementWht> InvoiceSettlementWht_X(string sql)
        {
            return DTO.InvoiceSettlementWht(Utils.W(sql));
        }
        /// <summary>
        /// Maps withholding-tax settlements. The column layout mirrors the VAT mapper, with
        /// WhtAmountSettled in place of VatAmountSettled.
        /// </summary>
        public static List<InvoiceSettlementWht> InvoiceSettlementWht(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<InvoiceSettlementWht> list = new List<InvoiceSettlementWht>();
                while (rdr.Read())
                {
                    InvoiceSettlementWht item = new InvoiceSettlementWht
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceFK = Utils.GetDBInt32(rdr["InvoiceFK"], 0),
                        Date = Utils.GetDBDateTime(rdr["Date"]),
                        WhtAmountSettled = Utils.GetDBDecimal(rdr["WhtAmountSettled"], 0),
                        Ref = Utils.GetDBString(rdr["Ref"]),
                        BalanceUnsettled = Utils.GetDBDecimalNull(rdr["BalanceUnsettled"], 0),
                        SettlementTypeFK = Utils.GetDBInt32Null(rdr["SettlementTypeFK"]),
                        TaxAuthorityBankAccountFK = Utils.GetDBInt32Null(rdr["TaxAuthorityBankAccountFK"]),
                        BankPaymentFK = Utils.GetDBInt32Null(rdr["BankPaymentFK"]),
                        BankTransferDate = Utils.GetDBDateTimeNull(rdr["BankTransferDate"]),
                        BankAccountFK = Utils.GetDBInt32Null(rdr["BankAccountFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<AddressLocationUsage>> AddressLocationUsage(string sql)
        {
            return DTO.AddressLocationUsage((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<AddressLocationUsage> AddressLocationUsage_X(string sql)
        {
            return DTO.AddressLocationUsage(Utils.W(sql));
        }
        /// <summary>
        /// Maps the usage periods of an address location. DateStopped is nullable, while
        /// DateStarted is read with the non-nullable getter.
        /// </summary>
        public static List<AddressLocationUsage> AddressLocationUsage(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<AddressLocationUsage> list = new List<AddressLocationUsage>();
                while (rdr.Read())
                {
                    // UsageBy is read as a non-nullable integer with 0 as the second argument,
                    // unlike the nullable audit fields CreatedBy and UpdatedBy.
                    AddressLocationUsage item = new AddressLocationUsage
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        PropertyUsageFK = Utils.GetDBInt32(rdr["PropertyUsageFK"], 0),
                        UsageBy = Utils.GetDBInt32(rdr["UsageBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<DaysOfWeek>> DaysOfWeek(string sql)
        {
            return DTO.DaysOfWeek((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<DaysOfWeek> DaysOfWeek_X(string sql)
        {
            return DTO.DaysOfWeek(Utils.W(sql));
        }
        /// <summary>
        /// Maps weekday lookup rows. The entries are returned in the order the query gives, so any
        /// weekday ordering has to come from the SQL.
        /// </summary>
        public static List<DaysOfWeek> DaysOfWeek(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<DaysOfWeek> list = new List<DaysOfWeek>();
                while (rdr.Read())
                {
                    DaysOfWeek item = new DaysOfWeek
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DaysOfWeekName = Utils.GetDBString(rdr["DaysOfWeekName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<BankDepositBeneficiaries>> BankDepositBeneficiaries(string sql)
        {
            return DTO.BankDepositBeneficiaries((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<BankDepositBeneficiaries> BankDepositBeneficiaries_X(string sql)
        {
            return DTO.BankDepositBeneficiaries(Utils.W(sql));
        }
        /// <summary>
        /// Maps the split of a bank deposit among its beneficiaries. Amount uses the non-nullable
        /// decimal getter. Several rows can share one BankDepositFK, and nothing here totals or
        /// checks them against the deposit.
        /// </summary>
        public static List<BankDepositBeneficiaries> BankDepositBeneficiaries(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<BankDepositBeneficiaries> list = new List<BankDepositBeneficiaries>();
                while (rdr.Read())
                {
                    // AgencyCode and RevenueCode are read as strings alongside the nullable
                    // RevenueFK. Both forms are kept on the record without any consistency check
                    // between them.
                    BankDepositBeneficiaries item = new BankDepositBeneficiaries
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankDepositFK = Utils.GetDBInt32(rdr["BankDepositFK"], 0),
                        Beneficiary = Utils.GetDBInt32(rdr["Beneficiary"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        RevenueFK = Utils.GetDBInt32Null(rdr["RevenueFK"]),
                        AgencyCode = Utils.GetDBString(rdr["AgencyCode"]),
                        RevenueCode = Utils.GetDBString(rdr["RevenueCode"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        BankTransactionFK = Utils.GetDBInt32Null(rdr["BankTransactionFK"]),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        #if REPEAT // built in DTO.VehicleParkingRate-ApplicationSubmittedProcessingException.cs
        public static async Task<List<PaymentChannel>> PaymentChannel(string sql)
        {
            return DTO.PaymentChannel((await SqlHelper.GetSqlDataReader(sql)) as SqlDataReader);
        }
        #endif
        public static List<PaymentChannel> PaymentChannel_X(string sql)
        {
            return DTO.PaymentChannel(Utils.W(sql));
        }
        /// <summary>
        /// Maps payment channel lookup rows. The shape is the same as the other name lookups:
        /// EntryID, a name, audit fields, IsDeleted and SysRowVersion.
        /// </summary>
        public static List<PaymentChannel> PaymentChannel(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PaymentChannel> list = new List<PaymentChannel>();
                while (rdr.Read())
                {
                    // IsDeleted is copied onto the record, not filtered on. Soft-deleted rows
                    // appear in the list unless the query excludes them.
                    PaymentChannel item = new PaymentChannel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PaymentChannelName = Utils.GetDBString(rdr["PaymentChannelName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    list.Add(item);
                }
                return list;
            }
        }
    }
}
