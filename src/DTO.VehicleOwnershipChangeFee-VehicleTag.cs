using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public static partial class DTO 
    {
        /// <summary>
        /// Turns each row of the reader into one fee record. The method owns the reader and
        /// disposes it on every path, so a caller must not read from it or close it again
        /// afterwards.
        /// </summary>
        public static List<VehicleOwnershipChangeFee> VehicleOwnershipChangeFee(SqlDataReader rdr)
        {
            // A using block accepts a null reader and simply skips disposal, which is why the null
            // check can sit inside it.
            using (rdr)
            {
                // A null reader gives null, while a query that returns no rows gives an empty
                // list, so callers can tell the two cases apart.
                if (rdr == null)
                    return null;

                List<VehicleOwnershipChangeFee> rv = new List<VehicleOwnershipChangeFee>();
                // The reader is forward-only, so all rows are collected here before the reader is
                // disposed. Nothing can be read lazily once the method returns.
                while (rdr.Read())
                {
                    // Each column is looked up by name, so the query must return every column
                    // listed below. A name that is missing from the result makes SqlDataReader
                    // throw IndexOutOfRangeException, while extra columns are ignored. The
                    // Null-suffixed helpers produce nullable values. The others take an explicit
                    // fallback argument: 0, an empty string or false.
                    VehicleOwnershipChangeFee oVehicleOwnershipChangeFee = new VehicleOwnershipChangeFee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0), 
                        OwnershipChangeFee = Utils.GetDBDecimal(rdr["OwnershipChangeFee"], 0), 
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), 
                        FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0), 
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]), 
                        ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]), 
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
                        SysRef = Utils.GetDBString(rdr["SysRef"], "") 
                    };
                    rv.Add(oVehicleOwnershipChangeFee);
                }


                // The list keeps the row order of the query. No sorting or de-duplication happens
                // here, so a query that returns the same row twice gives two records.
                return rv;
            }

        }

        /// <summary>
        /// Async loader. It awaits Utils.R for the reader and then hands it to the reader overload
        /// below, which disposes it.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleOwnershipChangeFeePayments>> VehicleOwnershipChangeFeePayments(string sql)
        {
            return VehicleOwnershipChangeFeePayments(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous twin of the async loader above. It gets its reader from Utils.W and maps it
        /// in the same way.
        /// </summary>
        public static List<VehicleOwnershipChangeFeePayments> VehicleOwnershipChangeFeePayments_X(string sql)
        {
            return DTO.VehicleOwnershipChangeFeePayments(Utils.W(sql));
        }

        /// <summary>
        /// Maps payment rows for an ownership-change fee. The query must return all seventeen
        /// columns named below, and the reader is disposed when the method returns.
        /// </summary>
        public static List<VehicleOwnershipChangeFeePayments> VehicleOwnershipChangeFeePayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null rather than an empty list.
                if (rdr == null)
                    return null;

                List<VehicleOwnershipChangeFeePayments> rv = new List<VehicleOwnershipChangeFeePayments>();
                while (rdr.Read())
                {
                    // Dates follow the query's column types. TransDate goes through the
                    // non-nullable date helper, and ValueDate through the nullable one.
                    VehicleOwnershipChangeFeePayments oVehicleOwnershipChangeFeePayments = new VehicleOwnershipChangeFeePayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOwnershipChangeFeeFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeFeeFK"], 0),
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]),
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0),
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0),
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""),
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    rv.Add(oVehicleOwnershipChangeFeePayments);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for ownership-change processing records. The reader it awaits is disposed
        /// by the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleOwnershipChangeProcessing>> VehicleOwnershipChangeProcessing(string sql)
        {
            return VehicleOwnershipChangeProcessing(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Blocking variant that uses Utils.W instead of awaiting Utils.R.
        /// </summary>
        public static List<VehicleOwnershipChangeProcessing> VehicleOwnershipChangeProcessing_X(string sql)
        {
            return DTO.VehicleOwnershipChangeProcessing(Utils.W(sql));
        }

        /// <summary>
        /// Maps processing rows. DateCompleted stays nullable, so an unfinished step can be told
        /// apart from a finished one, while DateStarted is always present.
        /// </summary>
        public static List<VehicleOwnershipChangeProcessing> VehicleOwnershipChangeProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Returns null, not an empty list, when there is no reader.
                if (rdr == null)
                    return null;

                List<VehicleOwnershipChangeProcessing> rv = new List<VehicleOwnershipChangeProcessing>();
                while (rdr.Read())
                {
                    // The query must return every column named here, including the audit columns
                    // (CreatedBy to SysRef). A missing name throws.
                    VehicleOwnershipChangeProcessing oVehicleOwnershipChangeProcessing = new VehicleOwnershipChangeProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        VehicleOwnershipChangeFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeFK"], 0), 
                        VehicleOwnershipChangeProcessingActionFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeProcessingActionFK"], 0), 
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0), 
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]), 
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]), 
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    rv.Add(oVehicleOwnershipChangeProcessing);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for processing-action definitions.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleOwnershipChangeProcessingAction>> VehicleOwnershipChangeProcessingAction(string sql)
        {
            return VehicleOwnershipChangeProcessingAction(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous counterpart of the loader above.
        /// </summary>
        public static List<VehicleOwnershipChangeProcessingAction> VehicleOwnershipChangeProcessingAction_X(string sql)
        {
            return DTO.VehicleOwnershipChangeProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Maps action definitions. ParentFK is nullable, and SortOrder is read as a string, so any
        /// ordering by it compares text rather than numbers. For example, "10" sorts before "9".
        /// </summary>
        public static List<VehicleOwnershipChangeProcessingAction> VehicleOwnershipChangeProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleOwnershipChangeProcessingAction> rv = new List<VehicleOwnershipChangeProcessingAction>();
                while (rdr.Read())
                {
                    // ExpectedDuration and DurationUnit are read as two separate integers, and
                    // nothing here combines them.
                    VehicleOwnershipChangeProcessingAction oVehicleOwnershipChangeProcessingAction = new VehicleOwnershipChangeProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0), 
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]), 
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0), 
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""), 
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0), 
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0), 
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""), 
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
                        SysRef = Utils.GetDBString(rdr["SysRef"], "") 
                    };
                    rv.Add(oVehicleOwnershipChangeProcessingAction);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for parking stays.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleParking>> VehicleParking(string sql)
        {
            return VehicleParking(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for parking stays.
        /// </summary>
        public static List<VehicleParking> VehicleParking_X(string sql)
        {
            return DTO.VehicleParking(Utils.W(sql));
        }

        /// <summary>
        /// Maps parking stays. ExitTime is nullable, so a stay without an exit time comes through
        /// as null rather than a default date.
        /// </summary>
        public static List<VehicleParking> VehicleParking(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleParking> rv = new List<VehicleParking>();
                while (rdr.Read())
                {
                    // PrepaidParkingVehicleFK is read last but is still required by name in the
                    // query result. Omitting it from a SELECT throws, even though the value may be
                    // null.
                    VehicleParking oVehicleParking = new VehicleParking
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0), 
                        ParkingLocationFK = Utils.GetDBInt32(rdr["ParkingLocationFK"], 0), 
                        EntryTime = Utils.GetDBDateTime(rdr["EntryTime"]), 
                        ExitTime = Utils.GetDBDateTimeNull(rdr["ExitTime"]), 
                        ParkingAttendantFK = Utils.GetDBInt32Null(rdr["ParkingAttendantFK"]), 
                        ExpectedDurationFK = Utils.GetDBInt32Null(rdr["ExpectedDurationFK"]), 
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""), 
                        PrepaidParkingVehicleFK = Utils.GetDBInt32Null(rdr["PrepaidParkingVehicleFK"]) 
                    };
                    rv.Add(oVehicleParking);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for parking attachments.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleParkingAttachment>> VehicleParkingAttachment(string sql)
        {
            return VehicleParkingAttachment(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for parking attachments.
        /// </summary>
        public static List<VehicleParkingAttachment> VehicleParkingAttachment_X(string sql)
        {
            return DTO.VehicleParkingAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment rows. FileSize and AttachmentType are nullable, and the text columns
        /// come back as empty strings when they have no value.
        /// </summary>
        public static List<VehicleParkingAttachment> VehicleParkingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleParkingAttachment> rv = new List<VehicleParkingAttachment>();
                while (rdr.Read())
                {
                    VehicleParkingAttachment oVehicleParkingAttachment = new VehicleParkingAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleParkingFK = Utils.GetDBInt32(rdr["VehicleParkingFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], "") 
                    };
                    rv.Add(oVehicleParkingAttachment);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for attachment types.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleParkingAttachmentType>> VehicleParkingAttachmentType(string sql)
        {
            return VehicleParkingAttachmentType(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for attachment types.
        /// </summary>
        public static List<VehicleParkingAttachmentType> VehicleParkingAttachmentType_X(string sql)
        {
            return DTO.VehicleParkingAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment types. Unlike the other records, this one reads no SysRef column, so a
        /// query for it need not select one.
        /// </summary>
        public static List<VehicleParkingAttachmentType> VehicleParkingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleParkingAttachmentType> rv = new List<VehicleParkingAttachmentType>();
                while (rdr.Read())
                {
                    // There are nine columns in all. The last one read is SysRowVersion.
                    VehicleParkingAttachmentType oVehicleParkingAttachmentType = new VehicleParkingAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleParkingAttachmentTypeName = Utils.GetDBString(rdr["VehicleParkingAttachmentTypeName"], ""), 
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0) 
                    };
                    rv.Add(oVehicleParkingAttachmentType);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for parking fees.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<VehicleParkingFee>> VehicleParkingFee(string sql)
        {
            return VehicleParkingFee(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for parking fees.
        /// </summary>
        public static List<VehicleParkingFee> VehicleParkingFee_X(string sql)
        {
            return DTO.VehicleParkingFee(Utils.W(sql));
        }

        /// <summary>
        /// Maps parking fees. ParkingFee is read as a decimal, which keeps exact currency values
        /// without rounding them into a binary float.
        /// </summary>
        public static List<VehicleParkingFee> VehicleParkingFee(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleParkingFee> rv = new List<VehicleParkingFee>();
                while (rdr.Read())
                {
                    // EffectiveDate is nullable here, while the ownership-change fee reads its
                    // StartDate and ExpiryDate through the non-nullable date helper.
                    VehicleParkingFee oVehicleParkingFee = new VehicleParkingFee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0), 
                        ParkingLocationFK = Utils.GetDBInt32(rdr["ParkingLocationFK"], 0), 
                        ParkingFee = Utils.GetDBDecimal(rdr["ParkingFee"], 0), 
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), 
                        FeeFrequencyFK = Utils.GetDBInt32(rdr["FeeFrequencyFK"], 0), 
                        EffectiveDate = Utils.GetDBDateTimeNull(rdr["EffectiveDate"]), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
                        SysRef = Utils.GetDBString(rdr["SysRef"], "") 
                    };
                    rv.Add(oVehicleParkingFee);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for parking payments.
        /// </summary>
        #if REPEAT // built in DTO.Vendor-ViolationType.cs
        public static async Task<List<VehicleParkingPayments>> VehicleParkingPayments(string sql)
        {
            return VehicleParkingPayments(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for parking payments.
        /// </summary>
        public static List<VehicleParkingPayments> VehicleParkingPayments_X(string sql)
        {
            return DTO.VehicleParkingPayments(Utils.W(sql));
        }

        /// <summary>
        /// Maps parking payments. The column set matches the ownership-change payments except for
        /// the link column, which is VehicleParkingFK.
        /// </summary>
        public static List<VehicleParkingPayments> VehicleParkingPayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null.
                if (rdr == null)
                    return null;

                List<VehicleParkingPayments> rv = new List<VehicleParkingPayments>();
                while (rdr.Read())
                {
                    VehicleParkingPayments oVehicleParkingPayments = new VehicleParkingPayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0), 
                        VehicleParkingFK = Utils.GetDBInt32(rdr["VehicleParkingFK"], 0), 
                        TransDate = Utils.GetDBDateTime(rdr["TransDate"]), 
                        ValueDate = Utils.GetDBDateTimeNull(rdr["ValueDate"]), 
                        BankAccountFK = Utils.GetDBInt32(rdr["BankAccountFK"], 0), 
                        Amount = Utils.GetDBDecimal(rdr["Amount"], 0), 
                        PaymentRef = Utils.GetDBString(rdr["PaymentRef"], ""), 
                        ReceiptRef = Utils.GetDBString(rdr["ReceiptRef"], ""), 
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]), 
                        PaidBy = Utils.GetDBInt32Null(rdr["PaidBy"]), 
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]), 
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]), 
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]), 
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), 
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false), 
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0), 
                        SysRef = Utils.GetDBString(rdr["SysRef"], "") 
                    };
                    rv.Add(oVehicleParkingPayments);
                }


                return rv;
            }

        }

        /// <summary>
        /// Async loader for tags. It awaits Utils.R and passes the reader to the VehicleTag reader
        /// overload.
        /// </summary>
        #if REPEAT // built in DTO.Vendor-ViolationType.cs
        public static async Task<List<VehicleTag>> VehicleTag(string sql)
        {
            return VehicleTag(await Utils.V(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for tags, built on Utils.W.
        /// </summary>
        public static List<VehicleTag> VehicleTag_X(string sql)
        {
            return DTO.VehicleTag(Utils.W(sql));
        }

    }


}
