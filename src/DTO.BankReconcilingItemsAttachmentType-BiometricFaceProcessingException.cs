/*
 * Maps SQL result rows into typed lists for attachment types, customer alerts, staff loan
 * attachments, device positions and face enrolment records with their processing steps and
 * actions. Most types have three entry points: an async method that awaits Utils.V, a synchronous
 * _X method that hands the result of Utils.W to a SqlDataReader overload, and that overload. The
 * async and reader forms each read every row by column name into a new object, repeating the same
 * mapping. A null reader gives null and anything else gives a list.
 * BiometricFaceProcessingException is the exception: its async form hands its reader to the reader
 * overload instead of mapping the rows itself.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Dynamic;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs both the query and the mapping on the calling thread. Nothing here disposes the
        /// reader, because the overload it calls does.
        /// </summary>
        public static List<BankReconcilingItemsAttachmentType> BankReconcilingItemsAttachmentType_X(string sql)
        {
            // There is no try block, so an exception from W or from the mapping reaches the caller
            // unchanged.
            return BankReconcilingItemsAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Each call builds a fresh list, so callers may keep or change the result without touching
        /// any shared state.
        /// </summary>
        public static List<BankReconcilingItemsAttachmentType> BankReconcilingItemsAttachmentType(SqlDataReader rdr)
        {

            // This overload takes ownership of the reader it is given and always disposes it, even
            // when mapping throws, so the caller must not read from it or close it afterwards. A
            // using block on a null reference is legal in C# and just skips disposal, which is why
            // the null check can sit inside it.
            using (rdr)
            {
                // Null means no reader was produced. It is returned as null, not as an empty list,
                // so callers can tell that case apart from a query that matched no rows.
                if (rdr == null) return null;


                // A query with no rows yields this empty list. Items keep the row order of the
                // result set, so any ordering must come from the SQL.
                var ans = new List<BankReconcilingItemsAttachmentType>();

                // Read moves forward one row at a time and returns false past the last row. Each
                // row is mapped exactly once, and the reader cannot be rewound for a second pass.
                while (rdr.Read())
                {

                    // Columns are looked up by name, so the query must return every column named
                    // here, with exactly these aliases. A missing column makes the reader indexer
                    // throw, and no list is returned. SysRef is not read for attachment type rows,
                    // so their queries may leave it out.
                    var item = new BankReconcilingItemsAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BankReconcilingItemsAttachmentTypeName = Utils.GetDBString(rdr["BankReconcilingItemsAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    // An item is added only after its initializer has read every column, so a
                    // failure partway through a row never leaves a half-filled object in the list.
                    ans.Add(item);

                }

                // Returning from inside the using block still disposes the reader before the
                // caller gets the list.
                return ans;

            }
        }








        /// <summary>
        /// Async form of the mapping below. Only obtaining the reader is awaited; the rows are then
        /// read synchronously with Read().
        /// </summary>
        public static async Task<List<CustomerAlert>> CustomerAlert(string sql)
        {
            // The reader is disposed when the block ends, on every path, including a thrown
            // mapping error.
            using (var rdr = await Utils.V(sql))
            {
                // Null is passed on as null rather than turned into an empty list.
                if (rdr == null) return null;


                // The list starts empty, so a query that matches nothing gives a count of zero
                // rather than null.
                var ans = new List<CustomerAlert>();

                while (rdr.Read())
                {

                    // DateRaised uses GetDBDateTime with no second argument, while DateCleared
                    // uses the Null variant. The processing records below have the same pairing of
                    // a non-Null start date and a Null-variant end date.
                    var item = new CustomerAlert()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        AlertTypeFK = Utils.GetDBInt32(rdr["AlertTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateCleared = Utils.GetDBDateTimeNull(rdr["DateCleared"]),
                        AlertDetails = Utils.GetDBString(rdr["AlertDetails"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// The result of W is passed straight to the SqlDataReader overload, which owns and
        /// disposes the reader.
        /// </summary>
        public static List<CustomerAlert> CustomerAlert_X(string sql)
        {
            // Named with _X because a synchronous overload that takes the same string as the async
            // CustomerAlert could not exist: C# overloads may not differ only in return type.
            return CustomerAlert(Utils.W(sql));
        }

        /// <summary>
        /// Called by CustomerAlert_X. A caller may also pass a reader it opened itself, as long as
        /// it gives that reader up to this method.
        /// </summary>
        public static List<CustomerAlert> CustomerAlert(SqlDataReader rdr)
        {

            // The reader passed in is always disposed here, so callers must not reuse it
            // afterwards.
            using (rdr)
            {
                // Returns null, not an empty list, when there is no reader.
                if (rdr == null) return null;


                var ans = new List<CustomerAlert>();

                // There is a single Read loop over the current result set. NextResult is never
                // called, so if the SQL returns several result sets, only the first is mapped.
                while (rdr.Read())
                {

                    // This must map the same columns, with the same defaults, as the async
                    // CustomerAlert method above. A change to one has to be made to the other.
                    var item = new CustomerAlert()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        AlertTypeFK = Utils.GetDBInt32(rdr["AlertTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateCleared = Utils.GetDBDateTimeNull(rdr["DateCleared"]),
                        AlertDetails = Utils.GetDBString(rdr["AlertDetails"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }



















        /// <summary>
        /// Async form of the attachment mapping. The row reading inside it runs synchronously.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachment>> StaffLoanRequestAttachment(string sql)
        {
            // The await finishes before the using takes hold, so if V throws or its task faults,
            // there is no reader yet and nothing to dispose.
            using (var rdr = await Utils.V(sql))
            {
                // The check must come before the loop, since calling Read on a null reference
                // would throw a NullReferenceException.
                if (rdr == null) return null;


                var ans = new List<StaffLoanRequestAttachment>();

                while (rdr.Read())
                {

                    // FileSize and AttachmentType go through the Null getters, while the
                    // StaffLoanRequestFK parent key goes through GetDBInt32 with 0 as its second
                    // argument.
                    var item = new StaffLoanRequestAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Synchronous counterpart of the async StaffLoanRequestAttachment. The string is passed to
        /// W as it stands, with nothing added or checked.
        /// </summary>
        public static List<StaffLoanRequestAttachment> StaffLoanRequestAttachment_X(string sql)
        {
            return StaffLoanRequestAttachment(Utils.W(sql));
        }

        /// <summary>The SQL that selects the StaffLoanRequestAttachment rows.</summary>
        public const string StaffLoanRequestAttachment_SelectSQL = "SELECT * FROM tbStaffLoanRequestAttachment";

        /// <summary>
        /// Takes ownership of the reader and disposes it. This must stay in step with the async
        /// StaffLoanRequestAttachment method above.
        /// </summary>
        public static List<StaffLoanRequestAttachment> StaffLoanRequestAttachment(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<StaffLoanRequestAttachment>();

                // Mapping starts at the reader's current position. Any rows the caller already
                // consumed with Read before passing the reader in are not included.
                while (rdr.Read())
                {

                    // Filename, MimeType and Notes pass an empty string as their second argument,
                    // while FileSize passes none. Keep these choices the same as in the async
                    // method, because callers cannot tell which path produced the list.
                    var item = new StaffLoanRequestAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }








        /// <summary>
        /// Lookup rows carry no SysRef, so the query does not need to select that column.
        /// </summary>
        public static async Task<List<StaffLoanRequestAttachmentType>> StaffLoanRequestAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<StaffLoanRequestAttachmentType>();

                while (rdr.Read())
                {

                    // IsRequired is read with GetDBBool and false as its second argument, the same
                    // call used for IsDeleted.
                    var item = new StaffLoanRequestAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestAttachmentTypeName = Utils.GetDBString(rdr["StaffLoanRequestAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Adds no filtering of its own, so which attachment types come back depends entirely on
        /// the SQL passed in.
        /// </summary>
        public static List<StaffLoanRequestAttachmentType> StaffLoanRequestAttachmentType_X(string sql)
        {
            return StaffLoanRequestAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. Its column list must match the async version above.
        /// </summary>
        public static List<StaffLoanRequestAttachmentType> StaffLoanRequestAttachmentType(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<StaffLoanRequestAttachmentType>();

                while (rdr.Read())
                {

                    var item = new StaffLoanRequestAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestAttachmentTypeName = Utils.GetDBString(rdr["StaffLoanRequestAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }









        /// <summary>
        /// Async form of the device position mapping. Rows keep the order of the query, so a track
        /// only comes out in time order if the SQL sorts by PosDate.
        /// </summary>
        public static async Task<List<UserDeviceMotion>> UserDeviceMotion(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<UserDeviceMotion>();

                while (rdr.Read())
                {

                    // The second argument for lat and lng is the decimal literal 0.0m, matching
                    // GetDBDecimal, so no double conversion appears in this mapping. PosDate,
                    // unlike the audit dates, uses the non-Null date getter.
                    var item = new UserDeviceMotion()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        UserDeviceFK = Utils.GetDBInt32(rdr["UserDeviceFK"], 0),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"], ""),
                        lat = Utils.GetDBDecimal(rdr["lat"], 0.0m),
                        lng = Utils.GetDBDecimal(rdr["lng"], 0.0m),
                        PosDate = Utils.GetDBDateTime(rdr["PosDate"]),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Both the query and the row reading run on the calling thread. The list keeps the
        /// reader's row order here too.
        /// </summary>
        public static List<UserDeviceMotion> UserDeviceMotion_X(string sql)
        {
            return UserDeviceMotion(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. Keep its defaults for lat and lng the same as in the
        /// async version.
        /// </summary>
        public static List<UserDeviceMotion> UserDeviceMotion(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<UserDeviceMotion>();

                // When there are zero rows, the loop body never runs and the empty list created
                // above is returned as it is.
                while (rdr.Read())
                {

                    var item = new UserDeviceMotion()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        UserDeviceFK = Utils.GetDBInt32(rdr["UserDeviceFK"], 0),
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"], ""),
                        lat = Utils.GetDBDecimal(rdr["lat"], 0.0m),
                        lng = Utils.GetDBDecimal(rdr["lng"], 0.0m),
                        PosDate = Utils.GetDBDateTime(rdr["PosDate"]),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }






















        /// <summary>
        /// Async form of the face enrolment mapping.
        /// </summary>
        public static async Task<List<BiometricFace>> BiometricFace(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFace>();

                while (rdr.Read())
                {

                    // FacialData is read through GetDBString like any other text column, and the
                    // mapping neither parses nor checks its content. EnrolledBy and
                    // EnrollmentLocationFK use GetDBInt32 with 0, while the audit CreatedBy and
                    // UpdatedBy use the Null getter.
                    var item = new BiometricFace()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        FacialData = Utils.GetDBString(rdr["FacialData"], ""),
                        DateEnrolled = Utils.GetDBDateTime(rdr["DateEnrolled"]),
                        EnrolledBy = Utils.GetDBInt32(rdr["EnrolledBy"], 0),
                        EnrollmentLocationFK = Utils.GetDBInt32(rdr["EnrollmentLocationFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Passes the SQL to W and returns the reader overload's list as it comes.
        /// </summary>
        public static List<BiometricFace> BiometricFace_X(string sql)
        {
            return BiometricFace(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. It must map the same columns as the async BiometricFace
        /// method.
        /// </summary>
        public static List<BiometricFace> BiometricFace(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFace>();

                while (rdr.Read())
                {

                    var item = new BiometricFace()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        FacialData = Utils.GetDBString(rdr["FacialData"], ""),
                        DateEnrolled = Utils.GetDBDateTime(rdr["DateEnrolled"]),
                        EnrolledBy = Utils.GetDBInt32(rdr["EnrolledBy"], 0),
                        EnrollmentLocationFK = Utils.GetDBInt32(rdr["EnrollmentLocationFK"], 0),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }






















        /// <summary>
        /// Async form of the face attachment mapping. It reads the same columns as the staff loan
        /// attachment, except for the parent key.
        /// </summary>
        public static async Task<List<BiometricFaceAttachment>> BiometricFaceAttachment(string sql)
        {
            // BiometricFaceFK links each attachment to its enrolment row, and the query must
            // select it under exactly that name. Apart from this key, the columns are the same as
            // in the staff loan attachment mapping.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceAttachment>();

                while (rdr.Read())
                {

                    var item = new BiometricFaceAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceFK = Utils.GetDBInt32(rdr["BiometricFaceFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Returns null, not an empty list, when W gives no reader, because the overload it calls
        /// makes that check.
        /// </summary>
        public static List<BiometricFaceAttachment> BiometricFaceAttachment_X(string sql)
        {
            return BiometricFaceAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. Its column list must match the async version above.
        /// </summary>
        public static List<BiometricFaceAttachment> BiometricFaceAttachment(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceAttachment>();

                while (rdr.Read())
                {

                    var item = new BiometricFaceAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceFK = Utils.GetDBInt32(rdr["BiometricFaceFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }








        /// <summary>
        /// Lookup rows carry no SysRef, so the query does not need to select it.
        /// </summary>
        public static async Task<List<BiometricFaceAttachmentType>> BiometricFaceAttachmentType(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceAttachmentType>();

                while (rdr.Read())
                {

                    // Only the name column differs from the other attachment type mappings;
                    // EntryID, IsRequired and the audit columns are read the same way.
                    var item = new BiometricFaceAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceAttachmentTypeName = Utils.GetDBString(rdr["BiometricFaceAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Synchronous entry point; the reader overload below owns the reader from here on.
        /// </summary>
        public static List<BiometricFaceAttachmentType> BiometricFaceAttachmentType_X(string sql)
        {
            return BiometricFaceAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. NULL IsRequired reads as false here as well.
        /// </summary>
        public static List<BiometricFaceAttachmentType> BiometricFaceAttachmentType(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceAttachmentType>();

                while (rdr.Read())
                {

                    var item = new BiometricFaceAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceAttachmentTypeName = Utils.GetDBString(rdr["BiometricFaceAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),

                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }









        /// <summary>
        /// Async form of the processing step mapping.
        /// </summary>
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceProcessing>();

                while (rdr.Read())
                {

                    // BiometricFaceProcessingActionFK and ActionBy use GetDBInt32 with 0.
                    // DateStarted uses the non-Null date getter and DateCompleted the Null one,
                    // the same split as DateRaised and DateCleared on the alert rows.
                    var item = new BiometricFaceProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceFK = Utils.GetDBInt32(rdr["BiometricFaceFK"], 0),
                        BiometricFaceProcessingActionFK = Utils.GetDBInt32(rdr["BiometricFaceProcessingActionFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Passes the SQL to W and returns whatever the reader overload builds, including null for
        /// no reader.
        /// </summary>
        public static List<BiometricFaceProcessing> BiometricFaceProcessing_X(string sql)
        {
            return BiometricFaceProcessing(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. It must match the async BiometricFaceProcessing method.
        /// </summary>
        public static List<BiometricFaceProcessing> BiometricFaceProcessing(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceProcessing>();

                while (rdr.Read())
                {

                    var item = new BiometricFaceProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricFaceFK = Utils.GetDBInt32(rdr["BiometricFaceFK"], 0),
                        BiometricFaceProcessingActionFK = Utils.GetDBInt32(rdr["BiometricFaceProcessingActionFK"], 0),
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }









        /// <summary>
        /// Async form of the processing action mapping.
        /// </summary>
        public static async Task<List<BiometricFaceProcessingAction>> BiometricFaceProcessingAction(string sql)
        {
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceProcessingAction>();

                while (rdr.Read())
                {

                    // ParentFK is the only key here read through GetDBInt32Null; the other keys
                    // use GetDBInt32 with 0. SortOrder goes through GetDBString rather than an
                    // integer getter, so if these items are sorted as text, "10" comes before "9".
                    var item = new BiometricFaceProcessingAction()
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }

        /// <summary>
        /// Synchronous entry point for processing actions; the reader overload owns the reader from
        /// here on.
        /// </summary>
        public static List<BiometricFaceProcessingAction> BiometricFaceProcessingAction_X(string sql)
        {
            return BiometricFaceProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given. Its columns and defaults must match the async version
        /// above.
        /// </summary>
        public static List<BiometricFaceProcessingAction> BiometricFaceProcessingAction(SqlDataReader rdr)
        {

            using (rdr)
            {
                if (rdr == null) return null;


                var ans = new List<BiometricFaceProcessingAction>();

                while (rdr.Read())
                {

                    var item = new BiometricFaceProcessingAction()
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
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };

                    ans.Add(item);

                }

                return ans;

            }
        }








        /// <summary>
        /// Unlike the other async methods, this one holds no column list. It awaits V and passes
        /// the reader to the SqlDataReader overload, so the columns are defined in one place only.
        /// </summary>
        public static async Task<List<BiometricFaceProcessingException>> BiometricFaceProcessingException(string sql)
        {
            // The overload returns a plain list, not a task, so every row is read on the thread
            // that resumes after this await.
            using (var rdr = await Utils.V(sql))
            {
                // A null reader gives null rather than an empty list, the same as the other async
                // readers, so callers must check for both outcomes.
                if (rdr == null) return null;

                // The SqlDataReader overload takes ownership and disposes the reader itself; the
                // enclosing using then disposes it a second time, which SqlDataReader tolerates
                // because closing an already closed reader does nothing.
                return BiometricFaceProcessingException(rdr);
            }
        }

        /// <summary>
        /// The result of W goes to the SqlDataReader overload, which owns and disposes the reader.
        /// </summary>
        public static List<BiometricFaceProcessingException> BiometricFaceProcessingException_X(string sql)
        {
            // The whole query and read run on the calling thread, because W hands back the reader
            // directly rather than a task.
            return BiometricFaceProcessingException(Utils.W(sql));
        }

    }
}
