using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using System.Data.SqlClient;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static List<CourierCustomer> CourierCustomer(SqlDataReader rdr)
        {
            // The reader is disposed here whatever happens, so the caller hands over ownership and
            // must not use it after this call. A using block accepts null and skips disposal,
            // which is why the null check can sit inside it.
            using (rdr)
            {
                // A null reader gives null rather than an empty list. A query that returns no rows
                // gives an empty list, so callers can tell the two cases apart.
                if (rdr is null) return null;
                List<CourierCustomer> res = new List<CourierCustomer>();

                while (rdr.Read())
                {
                    // Every column named below must appear in the query's select list. The
                    // reader's string indexer throws on a missing column name, and the error
                    // surfaces only when the first row is read. An empty result never reaches this
                    // point.
                    var item = new CourierCustomer
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FullName = Utils.GetDBString(rdr["FullName"], ""),
                        Gender = Utils.GetDBString(rdr["Gender"], ""),
                        Birthdate = Utils.GetDBDateTimeNull(rdr["Birthdate"]),
                        Phone = Utils.GetDBDecimalNull(rdr["Phone"], 0),
                        EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"], ""),
                        IpAddress = Utils.GetDBString(rdr["IpAddress"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DeviceFcmToken = Utils.GetDBString(rdr["DeviceFcmToken"], ""),
                        LoginQrCode = Utils.GetDBString(rdr["LoginQrCode"], ""),
                        QrCodeDate = Utils.GetDBDateTimeNull(rdr["QrCodeDate"]),
                        ChatLoginFK = Utils.GetDBInt32Null(rdr["ChatLoginFK"])
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        /// <summary>
        /// The reader is awaited, but the row loop in the reader overload still runs synchronously
        /// on the thread that resumes after the await.
        /// </summary>
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(string sql) { return CourierCustomerAddress(await Db.rdrAsync(sql)); }
        #endif
        /// <summary>
        /// This is the blocking counterpart of the async overload. It gets its reader from
        /// Utils.GetReader instead of Db.rdrAsync and then maps the rows the same way.
        /// </summary>
        public static List<CourierCustomerAddress> CourierCustomerAddress_X(string sql) { return CourierCustomerAddress(Utils.W(sql)); }
        /// <summary>
        /// Each record type uses the same pattern. A null reader gives null, zero rows give an
        /// empty list, and rows are mapped in the order the query returns them, with no sorting or
        /// removal of duplicates.
        /// </summary>
        public static List<CourierCustomerAddress> CourierCustomerAddress(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierCustomerAddress> res = new List<CourierCustomerAddress>();

                while (rdr.Read())
                {
                    var item = new CourierCustomerAddress
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourierCustomerFK = Utils.GetDBInt32(rdr["CourierCustomerFK"], 0),
                        CourierAddressFK = Utils.GetDBInt32(rdr["CourierAddressFK"], 0),
                        BelongsTo = Utils.GetDBInt32(rdr["BelongsTo"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        AddressType = Utils.GetDBString(rdr["AddressType"], ""),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierCustomerFeedback>> CourierCustomerFeedback(string sql) { return CourierCustomerFeedback(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierCustomerFeedback> CourierCustomerFeedback_X(string sql) { return CourierCustomerFeedback(Utils.W(sql)); }
        public static List<CourierCustomerFeedback> CourierCustomerFeedback(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierCustomerFeedback> res = new List<CourierCustomerFeedback>();

                while (rdr.Read())
                {
                    var item = new CourierCustomerFeedback
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourierCustomerFK = Utils.GetDBInt32(rdr["CourierCustomerFK"], 0),
                        PickupDetailsFK = Utils.GetDBInt32(rdr["PickupDetailsFK"], 0),
                        CourierFeedbackItemFK = Utils.GetDBInt32(rdr["CourierFeedbackItemFK"], 0),
                        Rating = Utils.GetDBByte(rdr["Rating"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierCustomerLogin>> CourierCustomerLogin(string sql) { return CourierCustomerLogin(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierCustomerLogin> CourierCustomerLogin_X(string sql) { return CourierCustomerLogin(Utils.W(sql)); }
        public static List<CourierCustomerLogin> CourierCustomerLogin(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierCustomerLogin> res = new List<CourierCustomerLogin>();

                while (rdr.Read())
                {
                    var item = new CourierCustomerLogin
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CourierCustomerFK = Utils.GetDBInt32(rdr["CourierCustomerFK"], 0),
                        Password = Utils.GetDBString(rdr["Password"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierEmail>> CourierEmail(string sql) { return CourierEmail(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierEmail> CourierEmail_X(string sql) { return CourierEmail(Utils.W(sql)); }
        public static List<CourierEmail> CourierEmail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierEmail> res = new List<CourierEmail>();

                while (rdr.Read())
                {
                    var item = new CourierEmail
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierFeedbackItem>> CourierFeedbackItem(string sql) { return CourierFeedbackItem(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierFeedbackItem> CourierFeedbackItem_X(string sql) { return CourierFeedbackItem(Utils.W(sql)); }
        /// <summary>
        /// This select list has no SysRef column, so a shared query written for the other record
        /// types would include a column that is never read here.
        /// </summary>
        public static List<CourierFeedbackItem> CourierFeedbackItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierFeedbackItem> res = new List<CourierFeedbackItem>();

                while (rdr.Read())
                {
                    var item = new CourierFeedbackItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FeedbackItemName = Utils.GetDBString(rdr["FeedbackItemName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.TopupGloProduct-CourierStreet.cs
        public static async Task<List<CourierPhone>> CourierPhone(string sql) { return CourierPhone(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierPhone> CourierPhone_X(string sql) { return CourierPhone(Utils.W(sql)); }
        /// <summary>
        /// Unlike CourierCustomer, Phone here is a non-nullable decimal, so a NULL in the database
        /// becomes 0.
        /// </summary>
        public static List<CourierPhone> CourierPhone(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierPhone> res = new List<CourierPhone>();

                while (rdr.Read())
                {
                    var item = new CourierPhone
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        Phone = Utils.GetDBDecimal(rdr["Phone"], 0),
                        CustomerFK = Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        DeviceID = Utils.GetDBString(rdr["DeviceID"], ""),
                        IpAddress = Utils.GetDBString(rdr["IpAddress"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<CourierStreet>> CourierStreet(string sql) { return CourierStreet(await Db.rdrAsync(sql)); }
        #endif
        public static List<CourierStreet> CourierStreet_X(string sql) { return CourierStreet(Utils.W(sql)); }
        public static List<CourierStreet> CourierStreet(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CourierStreet> res = new List<CourierStreet>();

                while (rdr.Read())
                {
                    var item = new CourierStreet
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        AddressTownFK = Utils.GetDBInt32(rdr["AddressTownFK"], 0),
                        StreetAreaName = Utils.GetDBString(rdr["StreetAreaName"], ""),
                        ZipCode = Utils.GetDBString(rdr["ZipCode"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<CustomerFullName>> CustomerFullName(string sql) { return CustomerFullName(await Db.rdrAsync(sql)); }
        #endif
        public static List<CustomerFullName> CustomerFullName_X(string sql) { return CustomerFullName(Utils.W(sql)); }
        /// <summary>
        /// Like CourierFeedbackItem, this type reads no SysRef column. Its query needs only the
        /// columns listed below.
        /// </summary>
        public static List<CustomerFullName> CustomerFullName(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<CustomerFullName> res = new List<CustomerFullName>();

                while (rdr.Read())
                {
                    var item = new CustomerFullName
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        FullName = Utils.GetDBString(rdr["FullName"], ""),
                        Gender = Utils.GetDBString(rdr["Gender"], ""),
                        Birthdate = Utils.GetDBDateTimeNull(rdr["Birthdate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<DeliveryAction>> DeliveryAction(string sql) { return DeliveryAction(await Db.rdrAsync(sql)); }
        #endif
        public static List<DeliveryAction> DeliveryAction_X(string sql) { return DeliveryAction(Utils.W(sql)); }
        public static List<DeliveryAction> DeliveryAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<DeliveryAction> res = new List<DeliveryAction>();

                while (rdr.Read())
                {
                    var item = new DeliveryAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        DeliveryActionName = Utils.GetDBString(rdr["DeliveryActionName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<DeliveryProgress>> DeliveryProgress(string sql) { return DeliveryProgress(await Db.rdrAsync(sql)); }
        #endif
        public static List<DeliveryProgress> DeliveryProgress_X(string sql) { return DeliveryProgress(Utils.W(sql)); }
        public static List<DeliveryProgress> DeliveryProgress(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null) return null;
                List<DeliveryProgress> res = new List<DeliveryProgress>();

                while (rdr.Read())
                {
                    var item = new DeliveryProgress
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PickupRequestScheduleFK = Utils.GetDBInt32(rdr["PickupRequestScheduleFK"], 0),
                        DeliveryActionFK = Utils.GetDBInt32(rdr["DeliveryActionFK"], 0),
                        ActionOn = Utils.GetDBDateTime(rdr["ActionOn"]),
                        ActionBy = Utils.GetDBInt32Null(rdr["ActionBy"]),
                        Lat = Utils.GetDBDecimalNull(rdr["Lat"], 0),
                        Lng = Utils.GetDBDecimalNull(rdr["Lng"], 0),
                        VehicleFK = Utils.GetDBInt32Null(rdr["VehicleFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"], "")
                    };
                    res.Add(item);
                }

                return res;
            }
        }
        /// <summary>
        /// This wrapper follows the same pattern as the others. It awaits the reader from
        /// Db.rdrAsync and passes it to the reader overload for DeliveryProgressAttachment, which
        /// then owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.CustomerFullName-DeliveryProgressAttachmentType.cs
        public static async Task<List<DeliveryProgressAttachment>> DeliveryProgressAttachment(string sql) { return DeliveryProgressAttachment(await Db.rdrAsync(sql)); }
        #endif
    }
}
