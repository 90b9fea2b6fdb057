using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to a VehicleModel and returns the list. The reader is
        /// disposed when this returns or throws, so a caller must not read from it afterwards.
        /// Columns are looked up by name, so the query must return every column named below. A
        /// missing column makes the SqlDataReader indexer throw rather than fall back to a default.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleModel> VehicleModel(SqlDataReader rdr)
        {
            // The using block comes before the null check. C# skips disposal for a null resource,
            // so a null reader reaches the check below without an exception.
            using (rdr)
            {
                // A null reader gives null, while a reader with no rows gives an empty list.
                // Callers must tell these two results apart.
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleModel>();
    
                // The loop is forward-only, and rows keep the order the query returns them in.
                // Duplicate rows are copied as they are, with no de-duplication.
                while (rdr.Read())
                {
                    // Only VehicleManufacturerFK, ModelName, EntryID, IsDeleted, SysRowVersion and
                    // SysRef go through helpers that take a plain fallback. The other columns use
                    // the Null variants, so a database null can stay null on the record.
                    ErpWeb.Services.Models.VehicleModel item = new ErpWeb.Services.Models.VehicleModel
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleManufacturerFK = Utils.GetDBInt32(rdr["VehicleManufacturerFK"], 0),
                        ModelName = Utils.GetDBString(rdr["ModelName"], ""),
                        VehicleMakeFK = Utils.GetDBInt32Null(rdr["VehicleMakeFK"]),
                        FuelTypeFK = Utils.GetDBInt32Null(rdr["FuelTypeFK"]),
                        FuelCapacity = Utils.GetDBDecimalNull(rdr["FuelCapacity"], 0),
                        EngineCapacity = Utils.GetDBDecimalNull(rdr["EngineCapacity"], 0),
                        KgWeight = Utils.GetDBInt32Null(rdr["KgWeight"]),
                        WheelCount = Utils.GetDBByteNull(rdr["WheelCount"]),
                        BrandnewPrice = Utils.GetDBDecimalNull(rdr["BrandnewPrice"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async entry point: awaits Utils.RD for the reader, then maps the rows synchronously on
        /// the continuation. The sql text is passed through unchanged, so any values in it must
        /// already be safe to embed.
        /// </summary>
        #if REPEAT // built in DTO.VehicleInspection-VehicleOvernightParking.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOvernightParking>> VehicleOvernightParking(string sql)
        {
            return VehicleOvernightParking(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous twin of the method above; it gets its reader from Utils.W instead of
        /// awaiting Utils.RD. Both paths share one mapper, so a column change needs to be made only
        /// once.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParking> VehicleOvernightParking_X(string sql)
        {
            return VehicleOvernightParking(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to VehicleOvernightParking records, with the same disposal and null rules as
        /// the VehicleModel mapper. ParkingFee goes through the non-null decimal helper with a
        /// fallback of 0. So a fee of zero on a record does not prove the column held zero.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParking> VehicleOvernightParking(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOvernightParking>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOvernightParking item = new ErpWeb.Services.Models.VehicleOvernightParking
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleClassFK = Utils.GetDBInt32(rdr["VehicleClassFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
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
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for fee rows; the mapping itself runs synchronously after the await.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOvernightParkingFee>> VehicleOvernightParkingFee(string sql)
        {
            return VehicleOvernightParkingFee(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for fee rows, through Utils.W.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFee> VehicleOvernightParkingFee_X(string sql)
        {
            return VehicleOvernightParkingFee(Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to VehicleOvernightParkingFee records. DueDate uses GetDBDateTime, unlike the
        /// nullable dates, so the record always carries a plain DateTime for it. AmountDue and
        /// IsFullyPaid fall back to 0 and false, so a paid flag of false may also mean the column
        /// was null.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFee> VehicleOvernightParkingFee(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOvernightParkingFee>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOvernightParkingFee item = new ErpWeb.Services.Models.VehicleOvernightParkingFee
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOvernightParkingFK = Utils.GetDBInt32(rdr["VehicleOvernightParkingFK"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        AmountDue = Utils.GetDBDecimal(rdr["AmountDue"], 0),
                        DueDate = Utils.GetDBDateTime(rdr["DueDate"]),
                        WebGUID = Utils.GetDBString(rdr["WebGUID"], ""),
                        IsFullyPaid = Utils.GetDBBool(rdr["IsFullyPaid"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for the attachment-type lookup rows.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType>> VehicleOvernightParkingFeeAAttachmentType(string sql)
        {
            return VehicleOvernightParkingFeeAAttachmentType(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for the attachment-type lookup rows.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType> VehicleOvernightParkingFeeAAttachmentType_X(string sql)
        {
            return VehicleOvernightParkingFeeAAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment-type rows. This query needs no SysRef column, because this mapper never
        /// reads it. Adding SysRef to the record later means adding it here too, or it stays at its
        /// default.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType> VehicleOvernightParkingFeeAAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType item = new ErpWeb.Services.Models.VehicleOvernightParkingFeeAAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOvernightParkingFeeAAttachmentTypeName = Utils.GetDBString(rdr["VehicleOvernightParkingFeeAAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for fee attachments.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment>> VehicleOvernightParkingFeeAttachment(string sql)
        {
            return VehicleOvernightParkingFeeAttachment(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for fee attachments.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment> VehicleOvernightParkingFeeAttachment_X(string sql)
        {
            return VehicleOvernightParkingFeeAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment metadata rows. Filename, MimeType and Notes fall back to an empty
        /// string, while FileSize and AttachmentType stay nullable. The record holds only metadata;
        /// no file content is read here.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment> VehicleOvernightParkingFeeAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment item = new ErpWeb.Services.Models.VehicleOvernightParkingFeeAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOvernightParkingFeeFK = Utils.GetDBInt32(rdr["VehicleOvernightParkingFeeFK"], 0),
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
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for fee payments.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOvernightParkingFeePayments>> VehicleOvernightParkingFeePayments(string sql)
        {
            return VehicleOvernightParkingFeePayments(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for fee payments.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeePayments> VehicleOvernightParkingFeePayments_X(string sql)
        {
            return VehicleOvernightParkingFeePayments(Utils.W(sql));
        }

        /// <summary>
        /// Maps payment rows. TransDate is read as a plain DateTime and ValueDate as nullable.
        /// Amount falls back to 0, so a zero amount on the record does not show whether the column
        /// was null.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOvernightParkingFeePayments> VehicleOvernightParkingFeePayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOvernightParkingFeePayments>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOvernightParkingFeePayments item = new ErpWeb.Services.Models.VehicleOvernightParkingFeePayments
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOvernightParkingFeeFK = Utils.GetDBInt32(rdr["VehicleOvernightParkingFeeFK"], 0),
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
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for ownership changes.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOwnershipChange>> VehicleOwnershipChange(string sql)
        {
            return VehicleOwnershipChange(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for ownership changes.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChange> VehicleOwnershipChange_X(string sql)
        {
            return VehicleOwnershipChange(Utils.W(sql));
        }

        /// <summary>
        /// Maps ownership-change rows. TransferFrom is read as a plain int with a fallback of 0,
        /// while TransferTo stays nullable. A record can therefore hold a source with no
        /// destination.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChange> VehicleOwnershipChange(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOwnershipChange>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOwnershipChange item = new ErpWeb.Services.Models.VehicleOwnershipChange
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0),
                        TransferFrom = Utils.GetDBInt32(rdr["TransferFrom"], 0),
                        TransferTo = Utils.GetDBInt32Null(rdr["TransferTo"]),
                        OdometerReading = Utils.GetDBDecimalNull(rdr["OdometerReading"], 0),
                        TransferDate = Utils.GetDBDateTimeNull(rdr["TransferDate"]),
                        VehicleConditionFK = Utils.GetDBInt32Null(rdr["VehicleConditionFK"]),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        ConsiderationAmount = Utils.GetDBDecimalNull(rdr["ConsiderationAmount"], 0),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"])
                    };
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for ownership-change attachments.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachment>> VehicleOwnershipChangeAttachment(string sql)
        {
            return VehicleOwnershipChangeAttachment(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for ownership-change attachments.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachment> VehicleOwnershipChangeAttachment_X(string sql)
        {
            return VehicleOwnershipChangeAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps ownership-change attachment rows, following the same column rules as the fee
        /// attachment mapper.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachment> VehicleOwnershipChangeAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachment>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOwnershipChangeAttachment item = new ErpWeb.Services.Models.VehicleOwnershipChangeAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOwnershipChangeFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeFK"], 0),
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
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for the ownership-change attachment-type lookup.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType>> VehicleOwnershipChangeAttachmentType(string sql)
        {
            return VehicleOwnershipChangeAttachmentType(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for the ownership-change attachment-type lookup.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType> VehicleOwnershipChangeAttachmentType_X(string sql)
        {
            return VehicleOwnershipChangeAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps lookup rows without SysRef, like the fee attachment-type mapper.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType> VehicleOwnershipChangeAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
    
                var results = new List<ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType>();
    
                while (rdr.Read())
                {
                    ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType item = new ErpWeb.Services.Models.VehicleOwnershipChangeAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOwnershipChangeAttachmentTypeName = Utils.GetDBString(rdr["VehicleOwnershipChangeAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
    
                    results.Add(item);
                }

                return results;
            }
        }

        /// <summary>
        /// Async loader for ownership-change fees. It passes the awaited reader to the overload
        /// that takes a SqlDataReader.
        /// </summary>
        #if REPEAT // built in DTO.VehicleParking-VehicleOvernightParkingFeeAAttachmentType.cs
        public static async Task<List<ErpWeb.Services.Models.VehicleOwnershipChangeFee>> VehicleOwnershipChangeFee(string sql)
        {
            return VehicleOwnershipChangeFee(await Utils.RD(sql));
        }
        #endif

        /// <summary>
        /// Synchronous loader for ownership-change fees, through Utils.W.
        /// </summary>
        public static List<ErpWeb.Services.Models.VehicleOwnershipChangeFee> VehicleOwnershipChangeFee_X(string sql)
        {
            return VehicleOwnershipChangeFee(Utils.W(sql));
        }
    }
}
