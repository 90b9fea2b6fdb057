using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region BiometricIrisProcessing
        /// <summary>
        /// Runs the query asynchronously and maps every row into a list. The reader is disposed
        /// both here and inside the reader overload, and disposing a SqlDataReader twice does
        /// nothing more. The result is null, not an empty list, when no reader comes back, so
        /// callers must tell "no reader" apart from "no rows".
        /// </summary>
        public static async Task<List<BiometricIrisProcessing>> BiometricIrisProcessing(string sql)
        {
            // A using block over a null reference is allowed in C# and simply skips disposal, so a
            // null reader reaches the mapping overload's null check instead of failing here.
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return BiometricIrisProcessing(rdr);
        }
        /// <summary>
        /// Synchronous twin of the async loader. It hands the reader from W straight to the mapping
        /// overload, which takes over disposing it.
        /// </summary>
        public static List<BiometricIrisProcessing> BiometricIrisProcessing_X(string sql)
        {
            return BiometricIrisProcessing(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// Turns each row of an open reader into one record, in reader order, and always disposes
        /// the reader, even when a column lookup throws partway through. Every column named below
        /// must be in the result set, because the SqlDataReader indexer throws
        /// IndexOutOfRangeException for a missing name. A SELECT that omits one fails the whole
        /// call rather than leaving that field at its default.
        /// </summary>
        public static List<BiometricIrisProcessing> BiometricIrisProcessing(SqlDataReader rdr)
        {
            // The reader is disposed on every exit path, including the null return below, so
            // callers must not use it after this call.
            using (rdr)
            {
                // This runs inside the using, which is legal because using tolerates null. Moving
                // the check above the using would change nothing, but reading from a null reader
                // would throw NullReferenceException.
                if (rdr == null) return null;
                // An empty result set gives an empty list, not null. Only a null reader gives
                // null.
                var s = new List<BiometricIrisProcessing>();
                // Read() moves forward only, so rows are mapped in the order the query returns
                // them. Any ORDER BY must be in the SQL.
                while (rdr.Read())
                {
                    // The second argument to each non-Null getter is the fallback handed in for
                    // that column: 0, false or "". The ...Null getters are used where the field
                    // may stay unset, such as audit columns and optional dates, so keep each
                    // getter matched to the column's nullability when a column is added.
                    var ba = new BiometricIrisProcessing
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricIrisFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BiometricIrisFK"], 0),
                        BiometricIrisProcessingActionFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BiometricIrisProcessingActionFK"], 0),
                        ActionBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // No key check is made, so duplicate EntryID rows from a join are kept as
                    // separate records.
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region BiometricIrisProcessingAction
        /// <summary>
        /// Async loader for processing actions. It has the same null and disposal rules as the iris
        /// processing loader above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<BiometricIrisProcessingAction>> BiometricIrisProcessingAction(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return BiometricIrisProcessingAction(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; the mapping overload disposes the reader it is given.
        /// </summary>
        public static List<BiometricIrisProcessingAction> BiometricIrisProcessingAction_X(string sql)
        {
            return BiometricIrisProcessingAction(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// ParentFK is read as nullable, so a row with no parent keeps null instead of 0. SortOrder
        /// is read as a string, so sorting on it in memory is text order, where "10" comes before
        /// "9".
        /// </summary>
        public static List<BiometricIrisProcessingAction> BiometricIrisProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<BiometricIrisProcessingAction>();
                while (rdr.Read())
                {
                    var ba = new BiometricIrisProcessingAction
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region BiometricIrisProcessingException
        /// <summary>
        /// Async loader for processing exceptions. It has the same null and disposal rules as
        /// above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<BiometricIrisProcessingException>> BiometricIrisProcessingException(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return BiometricIrisProcessingException(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<BiometricIrisProcessingException> BiometricIrisProcessingException_X(string sql)
        {
            return BiometricIrisProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// DateResolved is nullable, while DateRaised uses the non-null getter. The two getters
        /// must stay matched to the columns if the schema changes.
        /// </summary>
        public static List<BiometricIrisProcessingException> BiometricIrisProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<BiometricIrisProcessingException>();
                while (rdr.Read())
                {
                    var ba = new BiometricIrisProcessingException
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        BiometricIrisFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BiometricIrisFK"], 0),
                        ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["ExceptionNotes"], ""),
                        ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["ResolutionNotes"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region CorporateLocationAttachment
        /// <summary>
        /// Async loader for corporate location attachments. It has the same null and disposal rules
        /// as above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<CorporateLocationAttachment>> CorporateLocationAttachment(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return CorporateLocationAttachment(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<CorporateLocationAttachment> CorporateLocationAttachment_X(string sql)
        {
            return CorporateLocationAttachment(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// FileSize and AttachmentType are read as nullable ints, so an unset value stays null
        /// rather than 0. FileSize as Int32 holds at most 2,147,483,647 bytes.
        /// </summary>
        public static List<CorporateLocationAttachment> CorporateLocationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<CorporateLocationAttachment>();
                while (rdr.Read())
                {
                    var ba = new CorporateLocationAttachment
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CorporateLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CorporateLocationFK"], 0),
                        Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region CorporateLocationAttachmentType
        /// <summary>
        /// Async loader for corporate attachment types. It has the same null and disposal rules as
        /// above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<CorporateLocationAttachmentType>> CorporateLocationAttachmentType(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return CorporateLocationAttachmentType(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<CorporateLocationAttachmentType> CorporateLocationAttachmentType_X(string sql)
        {
            return CorporateLocationAttachmentType(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// This record maps no SysRef column, unlike its neighbours, so the query does not need to
        /// select one.
        /// </summary>
        public static List<CorporateLocationAttachmentType> CorporateLocationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<CorporateLocationAttachmentType>();
                while (rdr.Read())
                {
                    var ba = new CorporateLocationAttachmentType
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CorporateLocationAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CorporateLocationAttachmentTypeName"], ""),
                        IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region CustomerEmail
        /// <summary>
        /// Async loader for customer e-mail rows. It has the same null and disposal rules as above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<CustomerEmail>> CustomerEmail(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return CustomerEmail(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<CustomerEmail> CustomerEmail_X(string sql)
        {
            return CustomerEmail(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// The column name "IsmailingList" is matched against the reader's field names. The indexer
        /// first tries a case-sensitive lookup and then a case-insensitive one, so different casing
        /// still resolves.
        /// </summary>
        public static List<CustomerEmail> CustomerEmail(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<CustomerEmail>();
                while (rdr.Read())
                {
                    var ba = new CustomerEmail
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        EmailAddress = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["EmailAddress"], ""),
                        DateUsageStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateUsageStarted"]),
                        DateUsageStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateUsageStopped"]),
                        IsSuspended = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsSuspended"], false),
                        IsPersonalEmail = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsPersonalEmail"], false),
                        IsmailingList = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsmailingList"], false),
                        VerificationCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["VerificationCode"], ""),
                        DateVerificationCodeSent = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
                        DateCodeVerified = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateCodeVerified"]),
                        CodeVerifiedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CodeVerifiedBy"]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        EmailPassword = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["EmailPassword"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region CustomerPhone
        /// <summary>
        /// Async loader for customer phone rows. It has the same null and disposal rules as above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<CustomerPhone>> CustomerPhone(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return CustomerPhone(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<CustomerPhone> CustomerPhone_X(string sql)
        {
            return CustomerPhone(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// PhoneNumber is read as a decimal with fallback 0m, so leading zeros of a dialled number
        /// are not kept. Extension is a nullable Int16, capped at 32767. VerificationCount is a
        /// nullable byte, capped at 255. CustomerFK is nullable here, unlike in CustomerEmail.
        /// </summary>
        public static List<CustomerPhone> CustomerPhone(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<CustomerPhone>();
                while (rdr.Read())
                {
                    var ba = new CustomerPhone
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CustomerFK"]),
                        PhoneCountryCodeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["PhoneCountryCodeFK"], 0),
                        PhoneNumber = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["PhoneNumber"], 0m),
                        Extension = ErpWeb.Services.MyCode.Utils.GetDBInt16Null(rdr["Extension"]),
                        DateUsageStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateUsageStarted"]),
                        DateUsageStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateUsageStopped"]),
                        IsSuspended = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsSuspended"], false),
                        IsMobileLine = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsMobileLine"], false),
                        IsFaxLine = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsFaxLine"], false),
                        IsLandLine = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsLandLine"], false),
                        VerificationCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["VerificationCode"], ""),
                        DateVerificationCodeSent = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
                        DateCodeVerified = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateCodeVerified"]),
                        CodeVerifiedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CodeVerifiedBy"]),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        IsWhatsApp = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsWhatsApp"], false),
                        LoginEmail = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["LoginEmail"], ""),
                        VerificationCount = ErpWeb.Services.MyCode.Utils.GetDBByteNull(rdr["VerificationCount"]),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region LocationServiceProvider
        /// <summary>
        /// Async loader for location service providers. It has the same null and disposal rules as
        /// above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<LocationServiceProvider>> LocationServiceProvider(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return LocationServiceProvider(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<LocationServiceProvider> LocationServiceProvider_X(string sql)
        {
            return LocationServiceProvider(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// DateStopped is nullable, so an open-ended assignment keeps null rather than a
        /// placeholder date.
        /// </summary>
        public static List<LocationServiceProvider> LocationServiceProvider(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<LocationServiceProvider>();
                while (rdr.Read())
                {
                    var ba = new LocationServiceProvider
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ServiceProviderFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ServiceProviderFK"], 0),
                        CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerFK"], 0),
                        AddressLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region NoncorporateLocationAttachment
        /// <summary>
        /// Async loader for noncorporate location attachments. It has the same null and disposal
        /// rules as above.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<NoncorporateLocationAttachment>> NoncorporateLocationAttachment(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return NoncorporateLocationAttachment(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin; disposal happens in the mapping overload.
        /// </summary>
        public static List<NoncorporateLocationAttachment> NoncorporateLocationAttachment_X(string sql)
        {
            return NoncorporateLocationAttachment(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        /// <summary>
        /// This has the same column layout as CorporateLocationAttachment except for the
        /// NoncorporateLocationFK key.
        /// </summary>
        public static List<NoncorporateLocationAttachment> NoncorporateLocationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader gives null; an empty result set gives an empty list.
                if (rdr == null) return null;
                var s = new List<NoncorporateLocationAttachment>();
                while (rdr.Read())
                {
                    var ba = new NoncorporateLocationAttachment
                    {
                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateLocationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["NoncorporateLocationFK"], 0),
                        Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                return s;
            }
        }
        #endregion
        #region NoncorporateLocationAttachmentType
        /// <summary>
        /// Async loader for noncorporate attachment types. It disposes the reader it opens.
        /// </summary>
        #if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
        public static async Task<List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentType(string sql)
        {
            using (var rdr = await ErpWeb.Services.MyCode.Utils.V(sql))
                return NoncorporateLocationAttachmentType(rdr);
        }
        #endif
        /// <summary>
        /// Synchronous twin. It passes the reader from W to the SqlDataReader overload.
        /// </summary>
        public static List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType_X(string sql)
        {
            return NoncorporateLocationAttachmentType(ErpWeb.Services.MyCode.Utils.W(sql));
        }
        #endregion
    } //The End     
}
