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
        /// Maps every row of the reader into a list and takes ownership of it: the using block
        /// disposes the reader on return or on a throw, so a caller must not read from it
        /// afterwards.
        /// </summary>
        public static List<VerificationAuthorisation> VerificationAuthorisation(SqlDataReader rdr)
        {
            // Using a null reference is legal in C#; no Dispose call is made, so the null check
            // below can sit inside the block.
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                // Callers must check for both.
                if (rdr == null)
                    return null;

                var list = new List<VerificationAuthorisation>();

                // Rows are added in the order the query returns them, one item per row, with no
                // de-duplication. Any ordering must come from the SQL.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must select every column listed
                    // here. A missing one throws on the first row. The ...Null getters are used
                    // for columns that may be NULL, and the other getters for those the mapping
                    // expects to hold a value.
                    VerificationAuthorisation item = new VerificationAuthorisation
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        CustomerFK = rdr["CustomerFK"].GetDBInt32(),
                        VerifyResourceFK = rdr["VerifyResourceFK"].GetDBInt32(),
                        DateGranted = rdr["DateGranted"].GetDBDateTime(),
                        DateRevoked = rdr["DateRevoked"].GetDBDateTimeNull(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader from the query, then maps it synchronously through the reader
        /// overload, which also disposes it.
        /// </summary>
        public static async Task<List<VerificationLog>> VerificationLog(string sql)
        {
            // If this returns null, the overload below returns null rather than an empty list.
            SqlDataReader rdr = await Utils.V(sql);
            return VerificationLog(rdr);
        }
        /// <summary>
        /// Synchronous variant. The reader it builds is passed straight on, so disposal still
        /// happens in the reader overload.
        /// </summary>
        public static List<VerificationLog> VerificationLog_X(string sql)
        {
            return VerificationLog(Utils.W(sql));
        }
        /// <summary>
        /// Same ownership rule as the other reader overloads: the reader is disposed here, and null
        /// gives null.
        /// </summary>
        public static List<VerificationLog> VerificationLog(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<VerificationLog>();

                // A reader with no rows skips the loop and returns an empty list.
                while (rdr.Read())
                {
                    // The query must select all of these columns, including both posting chart
                    // keys and both charge amounts. The money columns map to nullable decimals, so
                    // a NULL stays distinct from zero.
                    VerificationLog item = new VerificationLog
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        VerifyResourceFK = rdr["VerifyResourceFK"].GetDBInt32(),
                        VerificationAuthorisationFK = rdr["VerificationAuthorisationFK"].GetDBInt32(),
                        ResourceID = rdr["ResourceID"].GetDBInt32(),
                        VerifiedBy = rdr["VerifiedBy"].GetDBInt32(),
                        VerificationDate = rdr["VerificationDate"].GetDBDateTime(),
                        VerificationLocationFK = rdr["VerificationLocationFK"].GetDBInt32Null(),
                        RelatedTransactionTypeFK = rdr["RelatedTransactionTypeFK"].GetDBInt32Null(),
                        TransactionAmount = rdr["TransactionAmount"].GetDBDecimalNull(),
                        Notes = rdr["Notes"].GetDBString(),
                        BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
                        UsageCharge = rdr["UsageCharge"].GetDBDecimalNull(),
                        ServiceCharge = rdr["ServiceCharge"].GetDBDecimalNull(),
                        PostingChartUsageFK = rdr["PostingChartUsageFK"].GetDBInt32Null(),
                        PostingServiceChartFK = rdr["PostingServiceChartFK"].GetDBInt32Null(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<VerificationPin>> VerificationPin(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VerificationPin(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<VerificationPin> VerificationPin_X(string sql)
        {
            return VerificationPin(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<VerificationPin> VerificationPin(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<VerificationPin>();

                while (rdr.Read())
                {
                    // Pin is read with the non-null integer getter, unlike the audit columns.
                    VerificationPin item = new VerificationPin
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        CustomerFK = rdr["CustomerFK"].GetDBInt32(),
                        VerifyResourceFK = rdr["VerifyResourceFK"].GetDBInt32(),
                        Pin = rdr["Pin"].GetDBInt32(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<VerificationPinAttempt>> VerificationPinAttempt(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VerificationPinAttempt(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<VerificationPinAttempt> VerificationPinAttempt_X(string sql)
        {
            return VerificationPinAttempt(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null, and no rows gives an empty
        /// list.
        /// </summary>
        public static List<VerificationPinAttempt> VerificationPinAttempt(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                var list = new List<VerificationPinAttempt>();
                while (rdr.Read())
                {
                    // PinCount is read as a byte, so the column must hold a value that fits one.
                    VerificationPinAttempt item = new VerificationPinAttempt
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        CustomerFK = rdr["CustomerFK"].GetDBInt32(),
                        PinCount = Utils.GetDBByte(rdr["PinCount"]),
                        ipAddress = rdr["ipAddress"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<VerifyResource>> VerifyResource(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VerifyResource(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<VerifyResource> VerifyResource_X(string sql)
        {
            return VerifyResource(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<VerifyResource> VerifyResource(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<VerifyResource>();

                while (rdr.Read())
                {
                    // Unlike the other types, no SysRef column is read here, so a query for this
                    // type need not select it.
                    VerifyResource item = new VerifyResource
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        VerifyResourceName = rdr["VerifyResourceName"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<CustomsDuty>> CustomsDuty(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return CustomsDuty(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<CustomsDuty> CustomsDuty_X(string sql)
        {
            return CustomsDuty(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<CustomsDuty> CustomsDuty(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<CustomsDuty>();

                while (rdr.Read())
                {
                    // Almost every column here uses a nullable getter, so a partly filled
                    // assessment row maps without a value for date, duty or currency. The two bank
                    // transaction columns come last and must still be selected.
                    CustomsDuty item = new CustomsDuty
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        AWB = rdr["AWB"].GetDBString(),
                        ItemShipmentFK = rdr["ItemShipmentFK"].GetDBInt32Null(),
                        ShipperFK = rdr["ShipperFK"].GetDBInt32Null(),
                        SourceCountryFK = rdr["SourceCountryFK"].GetDBInt32Null(),
                        ArrivalDate = rdr["ArrivalDate"].GetDBDateTimeNull(),
                        ArrivalPort = rdr["ArrivalPort"].GetDBInt32Null(),
                        AssessedDate = rdr["AssessedDate"].GetDBDateTimeNull(),
                        AssessedDuty = rdr["AssessedDuty"].GetDBDecimalNull(),
                        CurrencyFK = rdr["CurrencyFK"].GetDBInt32Null(),
                        ClearingAgent = rdr["ClearingAgent"].GetDBInt32Null(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString(),
                        BankTransactionFK = rdr["BankTransactionFK"].GetDBInt32Null(),
                        BankTransactionObjectFK = rdr["BankTransactionObjectFK"].GetDBInt32Null()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<VehiclePlateAssigned>> VehiclePlateAssigned(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehiclePlateAssigned(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<VehiclePlateAssigned> VehiclePlateAssigned_X(string sql)
        {
            return VehiclePlateAssigned(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<VehiclePlateAssigned> VehiclePlateAssigned(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<VehiclePlateAssigned>();

                while (rdr.Read())
                {
                    // DateAssigned uses the non-null getter while DateRevoked may be NULL. A NULL
                    // revocation date is kept as null rather than a default date.
                    VehiclePlateAssigned item = new VehiclePlateAssigned
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        VehiclePlateNumberFK = rdr["VehiclePlateNumberFK"].GetDBInt32(),
                        VehicleFK = rdr["VehicleFK"].GetDBInt32(),
                        DateAssigned = rdr["DateAssigned"].GetDBDateTime(),
                        DateRevoked = rdr["DateRevoked"].GetDBDateTimeNull(),
                        BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString(),
                        VehiclePlateNumberAppnFK = rdr["VehiclePlateNumberAppnFK"].GetDBInt32Null()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.VehiclePlateNumber-TalviniaPurpose.cs
        public static async Task<List<VehiclePlateNumber>> VehiclePlateNumber(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return VehiclePlateNumber(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<VehiclePlateNumber> VehiclePlateNumber_X(string sql)
        {
            return VehiclePlateNumber(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<VehiclePlateNumber> VehiclePlateNumber(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<VehiclePlateNumber>();

                while (rdr.Read())
                {
                    // The full plate text and its prefix, number and suffix are each read from
                    // their own columns. Nothing here checks that they agree.
                    VehiclePlateNumber item = new VehiclePlateNumber
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        PlateNumberFull = rdr["PlateNumberFull"].GetDBString(),
                        IssuedBy = rdr["IssuedBy"].GetDBInt32Null(),
                        FancyNumber = rdr["FancyNumber"].GetDBString(),
                        PlateNumberPrefix = rdr["PlateNumberPrefix"].GetDBString(),
                        PlateNumber = rdr["PlateNumber"].GetDBInt32Null(),
                        PlateNumberSuffix = rdr["PlateNumberSuffix"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString(),
                        PlateLicenseTypeFK = rdr["PlateLicenseTypeFK"].GetDBInt32Null()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<PrepaidParkingVehicle>> PrepaidParkingVehicle(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return PrepaidParkingVehicle(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<PrepaidParkingVehicle> PrepaidParkingVehicle_X(string sql)
        {
            return PrepaidParkingVehicle(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<PrepaidParkingVehicle> PrepaidParkingVehicle(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<PrepaidParkingVehicle>();

                while (rdr.Read())
                {
                    // CreditBalance maps to a nullable decimal, so a NULL balance stays null
                    // rather than becoming zero. IsInactive is read separately from IsDeleted.
                    PrepaidParkingVehicle item = new PrepaidParkingVehicle
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        VehicleFK = rdr["VehicleFK"].GetDBInt32(),
                        PrepaidParkingFK = rdr["PrepaidParkingFK"].GetDBInt32(),
                        DateRegistered = rdr["DateRegistered"].GetDBDateTime(),
                        CreditBalance = rdr["CreditBalance"].GetDBDecimalNull(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString(),
                        IsInactive = rdr["IsInactive"].GetDBBool()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
        /// <summary>
        /// Awaits the reader, then maps it through the reader overload below.
        /// </summary>
        public static async Task<List<AddressBuildingLease>> AddressBuildingLease(string sql)
        {
            SqlDataReader rdr = await Utils.V(sql);
            return AddressBuildingLease(rdr);
        }
        /// <summary>
        /// Synchronous variant feeding the same reader overload.
        /// </summary>
        public static List<AddressBuildingLease> AddressBuildingLease_X(string sql)
        {
            return AddressBuildingLease(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null.
        /// </summary>
        public static List<AddressBuildingLease> AddressBuildingLease(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;

                var list = new List<AddressBuildingLease>();

                while (rdr.Read())
                {
                    // TenancyStartDate uses the non-null getter, while the end date, rent,
                    // registration date and stamp duty are nullable. An open-ended lease keeps a
                    // null end date.
                    AddressBuildingLease item = new AddressBuildingLease
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(),
                        AddressBuildingFK = rdr["AddressBuildingFK"].GetDBInt32(),
                        LandlordFK = rdr["LandlordFK"].GetDBInt32(),
                        TenantFK = rdr["TenantFK"].GetDBInt32(),
                        TenancyStartDate = rdr["TenancyStartDate"].GetDBDateTime(),
                        TenancyEndDate = rdr["TenancyEndDate"].GetDBDateTimeNull(),
                        TotalRentalAmount = rdr["TotalRentalAmount"].GetDBDecimalNull(),
                        DateRegistered = rdr["DateRegistered"].GetDBDateTimeNull(),
                        StampDuty = rdr["StampDuty"].GetDBDecimalNull(),
                        BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
                        Notes = rdr["Notes"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    list.Add(item);
                }
                return list;
            }
        }
    }
}
