using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the query and maps every row to a DeliveryProgressAttachment. Unlike the other
        /// types here, this one has only the direct call and no awaitable version.
        /// </summary>
        public static List<DeliveryProgressAttachment> DeliveryProgressAttachment_X(
        this string sql)
        {
            // The reader from Utils.W is passed to the reader overload below, which disposes it.
            // Callers get back only the list and never hold an open reader.
            return Utils.W(sql).DeliveryProgressAttachment();
        }
        public static List<DeliveryProgressAttachment> DeliveryProgressAttachment(
        this SqlDataReader rdr)
        {
            // A using block on a null reference is legal in C# and skips Dispose, so the null
            // check inside it still runs. Null comes back as null rather than an empty list, so
            // callers must tell "no reader" apart from "no rows".
            using (rdr)
                if (rdr == null)
                {
                    // Callers must check for null here. Only an empty result set gives an empty
                    // list.
                    return null;
                }
                else
                {
                    // A fresh list per call means an empty result set returns an empty list, never
                    // null.
                    var __result = new List<DeliveryProgressAttachment>();
                    // The reader is forward-only, so this reads each row once. The reader is
                    // disposed when the method returns, so the caller cannot read any further
                    // result set from it.
                    while (rdr.Read())
                    {
                        // One new object per row. Reusing a single instance would leave every list
                        // entry pointing at the last row.
                        var x = new DeliveryProgressAttachment();

                        // Columns are looked up by name. A column the query does not select throws
                        // when the first row is read, so the SQL must return every column named
                        // below, whatever their order.
                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.DeliveryProgressFK = rdr["DeliveryProgressFK"].GetDBInt32(0);
                        x.Filename = rdr["Filename"].GetDBString("");
                        // Nullable columns use the Null helpers, so a database NULL stays
                        // distinguishable from zero or an empty value.
                        x.FileSize = rdr["FileSize"].GetDBInt32Null();
                        x.MimeType = rdr["MimeType"].GetDBString("");
                        x.Notes = rdr["Notes"].GetDBString("");
                        x.AttachmentType = rdr["AttachmentType"].GetDBInt32Null();
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        // SysRowVersion is read as a 64-bit value. Narrowing it to Int32 would
                        // overflow once versions pass 2,147,483,647.
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// This method contains no await. The query runs on the calling thread, and the task is
        /// already completed when it is returned, so awaiting it does not free the thread while the
        /// database works.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<DeliveryProgressAttachmentType>> DeliveryProgressAttachmentType(
        this string sql)
        {
            return Utils.W(sql).DeliveryProgressAttachmentType();
        }
        #endif
        /// <summary>
        /// The _X variant returns the list directly. It does the same work as the awaitable
        /// overload above.
        /// </summary>
        public static List<DeliveryProgressAttachmentType> DeliveryProgressAttachmentType_X(
        this string sql)
        {
            return Utils.W(sql).DeliveryProgressAttachmentType();
        }
        /// <summary>
        /// Maps DeliveryProgressAttachmentType rows. The null and dispose behaviour is the same as
        /// in DeliveryProgressAttachment.
        /// </summary>
        public static List<DeliveryProgressAttachmentType> DeliveryProgressAttachmentType(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    var __result = new List<DeliveryProgressAttachmentType>();
                    while (rdr.Read())
                    {
                        var x = new DeliveryProgressAttachmentType();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.DeliveryProgressAttachmentTypeName = rdr["DeliveryProgressAttachmentTypeName"].GetDBString("");
                        x.IsRequired = rdr["IsRequired"].GetDBBool(false);
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Same synchronous behaviour as the other awaitable wrappers: the Task is already finished
        /// on return.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PackageType>> PackageType(
        this string sql)
        {
            return Utils.W(sql).PackageType();
        }
        #endif
        public static List<PackageType> PackageType_X(
        this string sql)
        {
            return Utils.W(sql).PackageType();
        }
        /// <summary>
        /// Maps PackageType rows. A null reader gives null, and the reader is disposed after the
        /// loop.
        /// </summary>
        public static List<PackageType> PackageType(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null) return null;
                else
                {
                    var __result = new List<PackageType>();
                    while (rdr.Read())
                    {
                        var x = new PackageType();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PackageTypeName = rdr["PackageTypeName"].GetDBString("");
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Runs the query synchronously and wraps the list in a completed task.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupDetails>> PickupDetails(
        this string sql)
        {
            return Utils.W(sql).PickupDetails();
        }
        #endif
        public static List<PickupDetails> PickupDetails_X(
        this string sql)
        {
            return Utils.W(sql).PickupDetails();
        }
        /// <summary>
        /// Maps PickupDetails rows. Every column listed must be present in the query's result,
        /// including the later additions at the end.
        /// </summary>
        public static List<PickupDetails> PickupDetails(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    var __result = new List<PickupDetails>();
                    while (rdr.Read())
                    {
                        var x = new PickupDetails();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PickupRequestScheduleFK = rdr["PickupRequestScheduleFK"].GetDBInt32(0);
                        x.PackageTypeFK = rdr["PackageTypeFK"].GetDBInt32(0);
                        x.ReceiverFK = rdr["ReceiverFK"].GetDBInt32(0);
                        x.QrCode = rdr["QrCode"].GetDBString("");
                        // DeliveryFee stays nullable, so a missing fee is not mistaken for a fee
                        // of zero.
                        x.DeliveryFee = Utils.GetDBDecimalNull(rdr["DeliveryFee"], 0);
                        x.IcePaymentFK = rdr["IcePaymentFK"].GetDBInt32Null();
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");
                        x.SenderReference = rdr["SenderReference"].GetDBString("");
                        x.Notes = rdr["Notes"].GetDBString("");
                        x.ExpectedDeliveryDate = rdr["ExpectedDeliveryDate"].GetDBDateTimeNull();
                        // DeliveryScheduleFK is nullable, while the three foreign keys above are
                        // read as plain Int32 values.
                        x.DeliveryScheduleFK = rdr["DeliveryScheduleFK"].GetDBInt32Null();

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Awaitable form, but it completes before it is returned because nothing inside awaits.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupDetailsAttachment>> PickupDetailsAttachment(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsAttachment();
        }
        #endif
        public static List<PickupDetailsAttachment> PickupDetailsAttachment_X(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsAttachment();
        }
        /// <summary>
        /// Maps PickupDetailsAttachment rows. Its layout matches DeliveryProgressAttachment except
        /// for the parent key, PickupDetailsFK.
        /// </summary>
        public static List<PickupDetailsAttachment> PickupDetailsAttachment(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null) return null;
                else
                {
                    var __result = new List<PickupDetailsAttachment>();
                    while (rdr.Read())
                    {
                        var x = new PickupDetailsAttachment();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PickupDetailsFK = rdr["PickupDetailsFK"].GetDBInt32(0);
                        x.Filename = rdr["Filename"].GetDBString("");
                        x.FileSize = rdr["FileSize"].GetDBInt32Null();
                        x.MimeType = rdr["MimeType"].GetDBString("");
                        x.Notes = rdr["Notes"].GetDBString("");
                        x.AttachmentType = rdr["AttachmentType"].GetDBInt32Null();
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper over the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupDetailsAttachmentType>> PickupDetailsAttachmentType(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsAttachmentType();
        }
        #endif
        public static List<PickupDetailsAttachmentType> PickupDetailsAttachmentType_X(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsAttachmentType();
        }
        /// <summary>
        /// Maps PickupDetailsAttachmentType rows. A null reader gives null.
        /// </summary>
        public static List<PickupDetailsAttachmentType> PickupDetailsAttachmentType(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    var __result = new List<PickupDetailsAttachmentType>();
                    while (rdr.Read())
                    {
                        var x = new PickupDetailsAttachmentType();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PickupDetailsAttachmentTypeName = rdr["PickupDetailsAttachmentTypeName"].GetDBString("");
                        x.IsRequired = rdr["IsRequired"].GetDBBool(false);
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper over the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupDetailsExtra>> PickupDetailsExtra(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsExtra();
        }
        #endif
        public static List<PickupDetailsExtra> PickupDetailsExtra_X(
        this string sql)
        {
            return Utils.W(sql).PickupDetailsExtra();
        }
        /// <summary>
        /// Maps PickupDetailsExtra rows. Both IsFragile and IsPerishable are read with
        /// GetDBBool(false), like IsDeleted.
        /// </summary>
        public static List<PickupDetailsExtra> PickupDetailsExtra(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null) return null;
                else
                {
                    var __result = new List<PickupDetailsExtra>();
                    while (rdr.Read())
                    {
                        var x = new PickupDetailsExtra();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PickupDetailsFK = rdr["PickupDetailsFK"].GetDBInt32(0);
                        // WeightRangeFK and UrgencyFK are nullable, so an extra row can exist
                        // without either one set.
                        x.WeightRangeFK = rdr["WeightRangeFK"].GetDBInt32Null();
                        x.IsFragile = rdr["IsFragile"].GetDBBool(false);
                        x.IsPerishable = rdr["IsPerishable"].GetDBBool(false);
                        x.UrgencyFK = rdr["UrgencyFK"].GetDBInt32Null();
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");
                        x.PackageVolumeCm3 = rdr["PackageVolumeCm3"].GetDBInt32Null();

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper. The whole query runs before it is returned.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupRequest>> PickupRequest(
        this string sql)
        {
            return Utils.W(sql).PickupRequest();
        }
        #endif
        public static List<PickupRequest> PickupRequest_X(
        this string sql)
        {
            return Utils.W(sql).PickupRequest();
        }
        /// <summary>
        /// Maps PickupRequest rows. A null reader gives null, and the reader is always disposed.
        /// </summary>
        public static List<PickupRequest> PickupRequest(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    var __result = new List<PickupRequest>();
                    while (rdr.Read())
                    {
                        var x = new PickupRequest();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.CourierCustomerFK = rdr["CourierCustomerFK"].GetDBInt32(0);
                        // RequestedOn uses the non-null helper, unlike the audit dates, so the
                        // query must return it for every row.
                        x.RequestedOn = rdr["RequestedOn"].GetDBDateTime();
                        x.CourierAgentFK = rdr["CourierAgentFK"].GetDBInt32Null();
                        x.CourierServiceProviderFK = rdr["CourierServiceProviderFK"].GetDBInt32Null();
                        x.IpAddress = rdr["IpAddress"].GetDBString("");
                        // Lat and Lng stay nullable decimals, so an unknown position is not read
                        // as 0,0.
                        x.Lat = Utils.GetDBDecimalNull(rdr["Lat"], 0);
                        x.Lng = Utils.GetDBDecimalNull(rdr["Lng"], 0);
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");
                        x.GoogleStreetName = rdr["GoogleStreetName"].GetDBString("");
                        x.CourierTeamFK = rdr["CourierTeamFK"].GetDBInt32Null();

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper over the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupRequestSchedule>> PickupRequestSchedule(
        this string sql)
        {
            return Utils.W(sql).PickupRequestSchedule();
        }
        #endif
        public static List<PickupRequestSchedule> PickupRequestSchedule_X(
        this string sql)
        {
            return Utils.W(sql).PickupRequestSchedule();
        }
        /// <summary>
        /// Maps PickupRequestSchedule rows.
        /// </summary>
        public static List<PickupRequestSchedule> PickupRequestSchedule(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null) return null;
                else
                {
                    var __result = new List<PickupRequestSchedule>();
                    while (rdr.Read())
                    {
                        var x = new PickupRequestSchedule();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.PickupRequestFK = rdr["PickupRequestFK"].GetDBInt32(0);
                        // PickupDate is read with the non-null helper, in the same way as
                        // RequestedOn.
                        x.PickupDate = rdr["PickupDate"].GetDBDateTime();
                        x.PickupScheduleFK = rdr["PickupScheduleFK"].GetDBInt32(0);
                        x.SenderFK = rdr["SenderFK"].GetDBInt32(0);
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        x.SysRef = rdr["SysRef"].GetDBString("");

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper over the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<PickupSchedule>> PickupSchedule(
        this string sql)
        {
            return Utils.W(sql).PickupSchedule();
        }
        #endif
        public static List<PickupSchedule> PickupSchedule_X(
        this string sql)
        {
            return Utils.W(sql).PickupSchedule();
        }
        /// <summary>
        /// Maps PickupSchedule rows.
        /// </summary>
        public static List<PickupSchedule> PickupSchedule(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null)
                {
                    return null;
                }
                else
                {
                    var __result = new List<PickupSchedule>();
                    while (rdr.Read())
                    {
                        var x = new PickupSchedule();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.ScheduleName = rdr["ScheduleName"].GetDBString("");
                        // StartTime and EndTime are read as single bytes, so the query must return
                        // values from 0 to 255.
                        x.StartTime = Utils.GetDBByte(rdr["StartTime"], 0);
                        x.EndTime = Utils.GetDBByte(rdr["EndTime"], 0);
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);
                        // StartMinute is a nullable byte and is read last. Its position here has
                        // no effect because lookup is by name.
                        x.StartMinute = Utils.GetDBByteNull(rdr["StartMinute"]);

                        __result.Add(x);
                    }

                    return __result;
                }
        }
        /// <summary>
        /// Completed-task wrapper over the reader overload below.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async System.Threading.Tasks.Task<List<Urgency>> Urgency(
        this string sql)
        {
            return Utils.W(sql).Urgency();
        }
        #endif
        public static List<Urgency> Urgency_X(
        this string sql)
        {
            return Utils.W(sql).Urgency();
        }
        /// <summary>
        /// Maps Urgency rows. A null reader gives null, no rows give an empty list, and the reader
        /// is disposed either way.
        /// </summary>
        public static List<Urgency> Urgency(
        this SqlDataReader rdr)
        {
            using (rdr)
                if (rdr == null) return null;
                else
                {
                    var __result = new List<Urgency>();
                    while (rdr.Read())
                    {
                        var x = new Urgency();

                        x.EntryID = rdr["EntryID"].GetDBInt32(0);
                        x.UrgencyName = rdr["UrgencyName"].GetDBString("");
                        x.CreatedBy = rdr["CreatedBy"].GetDBInt32Null();
                        x.CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull();
                        x.UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null();
                        x.UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull();
                        x.IsDeleted = rdr["IsDeleted"].GetDBBool(false);
                        x.SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0);

                        __result.Add(x);
                    }

                    return __result;
                }
        }
    }
}
