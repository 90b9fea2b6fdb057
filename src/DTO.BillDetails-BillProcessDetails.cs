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
        /// Maps every row of an open reader to a BillDetails and always disposes the reader,
        /// whether mapping ends normally or throws. The reader belongs to this method from the call
        /// on, so callers must not read from it afterwards.
        /// </summary>
        public static List<BillDetails> BillDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                // The null check sits inside the using block because a using statement on a null
                // reference is legal in C# and skips Dispose. A null reader therefore yields null,
                // not an empty list, so callers must tell "no reader" apart from "no rows".
                if (rdr == null) return null;
                List<BillDetails> list = new List<BillDetails>();
                // Rows are read forward once. A query returning no rows gives an empty list, never
                // null.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so their order in the SELECT does not matter.
                    // Every name used here must still be in the result, or the SqlDataReader
                    // indexer throws IndexOutOfRangeException and no list is returned. Note that
                    // the database column Sys_Ref feeds the SysRef property.
                    BillDetails v = new BillDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillHeaderFK = Utils.GetDBInt32(rdr["BillHeaderFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0.0m),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        DueDate = Utils.GetDBDateTimeNull(rdr["DueDate"]),
                        BillItemFK = Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        BilledPropertyItemFK = Utils.GetDBInt32Null(rdr["BilledPropertyItemFK"]),
                        BilledVehicleItemFK = Utils.GetDBInt32Null(rdr["BilledVehicleItemFK"]),
                        BilledCustomerItemFK = Utils.GetDBInt32Null(rdr["BilledCustomerItemFK"]),
                        BilledStockItemFK = Utils.GetDBInt32Null(rdr["BilledStockItemFK"]),
                        BilledItemUnits = Utils.GetDBInt32Null(rdr["BilledItemUnits"]),
                        SourceFK = Utils.GetDBInt32Null(rdr["SourceFK"]),
                        WebGUID = Utils.GetDBString(rdr["WebGUID"], ""),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], ""),
                        BilledMeterItemFK = Utils.GetDBInt32Null(rdr["BilledMeterItemFK"]),
                        ObjectsFK = Utils.GetDBInt32Null(rdr["ObjectsFK"]),
                        BillCount = Utils.GetDBInt32Null(rdr["BillCount"]),
                        Eid = Utils.GetDBInt32Null(rdr["Eid"])
                    };
                    list.Add(v);
                }
                // The list keeps the reader's row order; nothing here sorts or removes duplicates.
                return list;
            }
        }
      
        /// <summary>
        /// Awaits the reader from TX.SqlReaderAsync against TX.DBErp, then maps it synchronously.
        /// Each Read call in the mapping blocks the thread, so only opening the query is
        /// asynchronous.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillGroup>> BillGroup(string sql)
        {
            // The sql text is passed on as given; this method adds no parameters.
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillGroup(rdr);
        }
        #endif

        /// <summary>
        /// Blocking counterpart of the async overload. It takes its reader from Utils.W instead of
        /// awaiting TX.SqlReaderAsync, and the mapping and disposal rules are the same.
        /// </summary>
        public static List<BillGroup> BillGroup_X(string sql)
        {
            return BillGroup(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps and disposes the reader like BillDetails. A null reader gives null, and no rows
        /// gives an empty list.
        /// </summary>
        public static List<BillGroup> BillGroup(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillGroup> list = new List<BillGroup>();
                while (rdr.Read())
                {
                    // The rate columns go through GetDBDecimalNull with 0 as the second argument,
                    // while the day counts use GetDBInt32Null with none. Keep each call matched to
                    // the property's nullability when adding columns.
                    BillGroup v = new BillGroup
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillGroupName = Utils.GetDBString(rdr["BillGroupName"], ""),
                        DueDays = Utils.GetDBInt32Null(rdr["DueDays"]),
                        EarlyPaymentDiscountRate = Utils.GetDBDecimalNull(rdr["EarlyPaymentDiscountRate"], 0),
                        LatePaymentInterestRate = Utils.GetDBDecimalNull(rdr["LatePaymentInterestRate"], 0),
                        EarlyPaymentDaysForDiscount = Utils.GetDBInt32Null(rdr["EarlyPaymentDaysForDiscount"]),
                        LatePaymentDaysForInterest = Utils.GetDBInt32Null(rdr["LatePaymentDaysForInterest"]),
                        Notes1 = Utils.GetDBString(rdr["Notes1"], ""),
                        Notes2 = Utils.GetDBString(rdr["Notes2"], ""),
                        Notes3 = Utils.GetDBString(rdr["Notes3"], ""),
                        Notes4 = Utils.GetDBString(rdr["Notes4"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        Email = Utils.GetDBString(rdr["Email"], ""),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], ""),
                        BelongsTo = Utils.GetDBInt32Null(rdr["BelongsTo"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"])
                    };
                    list.Add(v);
                }
                return list;
            }
        }
      
        /// <summary>
        /// Async form: only the query is awaited, and row mapping runs synchronously on the reader
        /// returned.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillHeader>> BillHeader(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillHeader(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form that reads through Utils.W; the result is the same as the async form for
        /// the same sql.
        /// </summary>
        public static List<BillHeader> BillHeader_X(string sql)
        {
            return BillHeader(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps bill headers; the reader is disposed whether the mapping ends normally or throws.
        /// </summary>
        public static List<BillHeader> BillHeader(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillHeader> list = new List<BillHeader>();
                while (rdr.Read())
                {
                    // BillYear is read as Int16 and BillMonth as Byte. The columns must come back
                    // with types those helpers accept, or a wider database type may fail the
                    // conversion. DateBillGenerated and DueDate use the non-null GetDBDateTime,
                    // unlike the other dates here.
                    BillHeader v = new BillHeader
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillRef = Utils.GetDBString(rdr["BillRef"], ""),
                        BillYear = Utils.GetDBInt16(rdr["BillYear"], 0),
                        BillMonth = Utils.GetDBByte(rdr["BillMonth"], 0),
                        BillCount = Utils.GetDBInt32Null(rdr["BillCount"]),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        BillGroupFK = Utils.GetDBInt32Null(rdr["BillGroupFK"]),
                        BillMeterFK = Utils.GetDBInt32Null(rdr["BillMeterFK"]),
                        AddressLocationFK = Utils.GetDBInt32Null(rdr["AddressLocationFK"]),
                        BilledCustomerClassFK = Utils.GetDBInt32Null(rdr["BilledCustomerClassFK"]),
                        BilledPropertyClassFK = Utils.GetDBInt32Null(rdr["BilledPropertyClassFK"]),
                        BilledVehicleClassFK = Utils.GetDBInt32Null(rdr["BilledVehicleClassFK"]),
                        MeterReadingStart = Utils.GetDBInt32Null(rdr["MeterReadingStart"]),
                        MeterReadingEnd = Utils.GetDBInt32Null(rdr["MeterReadingEnd"]),
                        DateBillGenerated = Utils.GetDBDateTime(rdr["DateBillGenerated"]),
                        DueDate = Utils.GetDBDateTime(rdr["DueDate"]),
                        WebGUID = Utils.GetDBString(rdr["WebGUID"], ""),
                        IsGenericWebGuid = Utils.GetDBBool(rdr["IsGenericWebGuid"], false),
                        BilledPropertyFK = Utils.GetDBInt32Null(rdr["BilledPropertyFK"]),
                        BilledVehicleFK = Utils.GetDBInt32Null(rdr["BilledVehicleFK"]),
                        BilledCustomerFK = Utils.GetDBInt32Null(rdr["BilledCustomerFK"]),
                        RatePerSquareMeterLand = Utils.GetDBDecimalNull(rdr["RatePerSquareMeterLand"], 0),
                        RatePerSquareMeterBuilding = Utils.GetDBDecimalNull(rdr["RatePerSquareMeterBuilding"], 0),
                        SquareMeterOccupiedLand = Utils.GetDBDecimalNull(rdr["SquareMeterOccupiedLand"], 0),
                        SquareMeterOccupiedBuilding = Utils.GetDBDecimalNull(rdr["SquareMeterOccupiedBuilding"], 0),
                        AddressStreetValuationFK = Utils.GetDBInt32Null(rdr["AddressStreetValuationFK"]),
                        PropertyUsageFK = Utils.GetDBInt32Null(rdr["PropertyUsageFK"]),
                        BilledPropertyValuationFK = Utils.GetDBInt32Null(rdr["BilledPropertyValuationFK"]),
                        BillItemDiscountFK = Utils.GetDBInt32Null(rdr["BillItemDiscountFK"]),
                        ValuationDate = Utils.GetDBDateTimeNull(rdr["ValuationDate"]),
                        BillingOfficerFK = Utils.GetDBInt32Null(rdr["BillingOfficerFK"]),
                        IsAdhocBill = Utils.GetDBBool(rdr["IsAdhocBill"], false),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        BillerFK = Utils.GetDBInt32Null(rdr["BillerFK"]),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        BillPeriodStart = Utils.GetDBDateTimeNull(rdr["BillPeriodStart"]),
                        BillPeriodEnd = Utils.GetDBDateTimeNull(rdr["BillPeriodEnd"]),
                        BilledMeterClassFK = Utils.GetDBInt32Null(rdr["BilledMeterClassFK"]),
                        BilledMeterFK = Utils.GetDBInt32Null(rdr["BilledMeterFK"])
                    };
                    list.Add(v);
                }
                return list;
            }
        }
      
        /// <summary>
        /// Async form for bill items; the reader is handed straight to the mapping overload, which
        /// owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillItem>> BillItem(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillItem(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form through Utils.W.
        /// </summary>
        public static List<BillItem> BillItem_X(string sql)
        {
            return BillItem(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps bill items. A null reader gives null, and zero rows give an empty list.
        /// </summary>
        public static List<BillItem> BillItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillItem> list = new List<BillItem>();
                while (rdr.Read())
                {
                    // FixedAmount, ParentDiscountRate and MinDiscountAmount are all read with 0 as
                    // the second argument to GetDBDecimalNull. RateTable is read as a plain
                    // nullable Int32.
                    BillItem v = new BillItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillItemName = Utils.GetDBString(rdr["BillItemName"], ""),
                        EarlyPaymentDiscountRate = Utils.GetDBDecimalNull(rdr["EarlyPaymentDiscountRate"], 0),
                        LatePaymentInterestRate = Utils.GetDBDecimalNull(rdr["LatePaymentInterestRate"], 0),
                        EarlyPaymentDaysForDiscount = Utils.GetDBInt32Null(rdr["EarlyPaymentDaysForDiscount"]),
                        LatePaymentDaysForInterest = Utils.GetDBInt32Null(rdr["LatePaymentDaysForInterest"]),
                        DueDays = Utils.GetDBInt32Null(rdr["DueDays"]),
                        IsRecurring = Utils.GetDBBool(rdr["IsRecurring"], false),
                        RevenueFK = Utils.GetDBInt32Null(rdr["RevenueFK"]),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        PostingChartDiscountFK = Utils.GetDBInt32Null(rdr["PostingChartDiscountFK"]),
                        PostingChartPenaltyFK = Utils.GetDBInt32Null(rdr["PostingChartPenaltyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], ""),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        IsDeduction = Utils.GetDBBool(rdr["IsDeduction"], false),
                        BelongsTo = Utils.GetDBInt32Null(rdr["BelongsTo"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ParentDiscountRate = Utils.GetDBDecimalNull(rdr["ParentDiscountRate"], 0),
                        MinDiscountAmount = Utils.GetDBDecimalNull(rdr["MinDiscountAmount"], 0),
                        MinDiscountQuantity = Utils.GetDBInt32Null(rdr["MinDiscountQuantity"]),
                        SysController = Utils.GetDBString(rdr["SysController"], ""),
                        FrequencyFK = Utils.GetDBInt32Null(rdr["FrequencyFK"]),
                        FixedAmount = Utils.GetDBDecimalNull(rdr["FixedAmount"], 0),
                        RateTable = Utils.GetDBInt32Null(rdr["RateTable"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"])
                    };
                    list.Add(v);
                }
                return list;
            }
        }
       
        /// <summary>
        /// Async form for meters; only opening the reader is awaited.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillMeter>> BillMeter(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillMeter(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form through Utils.W.
        /// </summary>
        public static List<BillMeter> BillMeter_X(string sql)
        {
            return BillMeter(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps meters and disposes the reader whether the mapping ends normally or throws.
        /// </summary>
        public static List<BillMeter> BillMeter(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillMeter> list = new List<BillMeter>();
                while (rdr.Read())
                {
                    // The meter query must select every column named here. Unlike the other record
                    // types, no Sys_Ref column is read for meters.
                    BillMeter v = new BillMeter
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeterSerial = Utils.GetDBString(rdr["MeterSerial"], ""),
                        MakeModel = Utils.GetDBString(rdr["MakeModel"], ""),
                        PurchaseDate = Utils.GetDBDateTimeNull(rdr["PurchaseDate"]),
                        DeploymentDate = Utils.GetDBDateTimeNull(rdr["DeploymentDate"]),
                        InitialReading = Utils.GetDBInt32(rdr["InitialReading"], 0),
                        IsInActive = Utils.GetDBBool(rdr["IsInActive"], false),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    list.Add(v);
                }
                return list;
            }
        }
       
        /// <summary>
        /// Async form for meter readings.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillMeterReadings>> BillMeterReadings(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillMeterReadings(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form through Utils.W.
        /// </summary>
        public static List<BillMeterReadings> BillMeterReadings_X(string sql)
        {
            return BillMeterReadings(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps meter readings. The list keeps the query's row order, so any ordering by
        /// ReadingDate has to come from the sql.
        /// </summary>
        public static List<BillMeterReadings> BillMeterReadings(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillMeterReadings> list = new List<BillMeterReadings>();
                while (rdr.Read())
                {
                    // MeterReading is read as Int32 and ReadingDate with the non-null
                    // GetDBDateTime helper.
                    BillMeterReadings v = new BillMeterReadings
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillMeterFK = Utils.GetDBInt32(rdr["BillMeterFK"], 0),
                        ReadingDate = Utils.GetDBDateTime(rdr["ReadingDate"]),
                        MeterReading = Utils.GetDBInt32(rdr["MeterReading"], 0),
                        ReadingBy = Utils.GetDBInt32Null(rdr["ReadingBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], "")
                    };
                    list.Add(v);
                }
                return list;
            }
        }
        
        /// <summary>
        /// Async form for billing runs; the mapping overload takes ownership of the reader.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillProcess>> BillProcess(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillProcess(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form through Utils.W.
        /// </summary>
        public static List<BillProcess> BillProcess_X(string sql)
        {
            return BillProcess(MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Maps billing runs, one per row, and disposes the reader whether the mapping ends
        /// normally or throws.
        /// </summary>
        public static List<BillProcess> BillProcess(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<BillProcess> list = new List<BillProcess>();
                while (rdr.Read())
                {
                    // BillYear is read as Int16 and BillMonth as Byte, the same as in BillHeader,
                    // so a run and its headers read matching year and month types. BillGroupFK is
                    // read with a fallback of 0 here but as nullable in BillHeader.
                    BillProcess v = new BillProcess
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BillProcessName = Utils.GetDBString(rdr["BillProcessName"], ""),
                        BillGroupFK = Utils.GetDBInt32(rdr["BillGroupFK"], 0),
                        BillYear = Utils.GetDBInt16(rdr["BillYear"], 0),
                        BillMonth = Utils.GetDBByte(rdr["BillMonth"], 0),
                        IsClosed = Utils.GetDBBool(rdr["IsClosed"], false),
                        ClosedDate = Utils.GetDBDateTimeNull(rdr["ClosedDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["Sys_Ref"], "")
                    };
                    list.Add(v);
                }
                return list;
            }
        }
       
        /// <summary>
        /// Async form for billing run details. It passes the reader to the BillProcessDetails
        /// overload taking a SqlDataReader, which is expected to own and dispose it.
        /// </summary>
        #if REPEAT // built in DTO.BillBoardSizeAttachmentType-BillProcessDetails.cs
        public static async Task<List<BillProcessDetails>> BillProcessDetails(string sql)
        {
            SqlDataReader rdr = await MyCode.TX.SqlReaderAsync(TX.DBErp, sql);
            return BillProcessDetails(rdr);
        }
        #endif

        /// <summary>
        /// Blocking form through Utils.W for billing run details.
        /// </summary>
        public static List<BillProcessDetails> BillProcessDetails_X(string sql)
        {
            return BillProcessDetails(MyCode.Utils.W(sql));
        }
       
    }

}
