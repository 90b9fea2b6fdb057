/*
 * Turns SQL result sets into lists of entity objects, with one group of loaders per entity, all as
 * static members of the partial DTO class. For most entities, an async overload takes a SQL
 * string, awaits Utils.V, and hands the SqlDataReader it gets to a same-named overload that takes
 * a reader. An _X overload follows the same path without awaiting, passing in the result of
 * Utils.W instead. The reader overload disposes the reader, returns null when given none, and
 * otherwise builds one object per row by indexing the reader with keys from A.OTWB.B and
 * converting each value through a Utils.GetDB helper. Columns that several entities share are read
 * with the same keys in each loader, so every result set must supply each column its loader
 * indexes.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
///<summary>
///Exports DTO loaders for CustomerTaxAuthorityAttachmentType, ExceptionType, IndustryClassificationManagement, InvoiceProcessingException, InvoiceRequestProcessingException, LeaveScheduleProcessingException,  LicenseApplicationProcessingException, OverTimeProcessingException, PlotEncumberanceProcessingException, PlotOwnerShipProcessingException, ReversalRequestProcessingException.
///</summary>

public static partial class DTO
{

        /// <summary>
        /// Takes a reader that has already been executed rather than SQL. The using block below
        /// disposes it whether mapping finishes or throws, so the caller must not read from it
        /// afterwards.
        /// </summary>
        public static List<CustomerTaxAuthorityAttachmentType> CustomerTaxAuthorityAttachmentType(SqlDataReader rdr)
        {
                 // C# allows a using statement over a null reference and then skips Dispose, so
                 // the null test can sit inside the block without raising a
                 // NullReferenceException.
                 using (rdr) {
            // A null reader yields null rather than an empty list, so callers have to treat "no
            // reader" and "no rows" as different outcomes.
            if (rdr == null) return null; 
            List<CustomerTaxAuthorityAttachmentType> rs =  new List<CustomerTaxAuthorityAttachmentType>();
            // Read advances one row per pass and returns false after the last row. A result with
            // three rows gives three objects in reader order, and a result with no rows leaves the
            // list empty.
            while (rdr.Read())
            {
                // A new instance per row keeps the list entries independent. Moving it out of the
                // loop would make every entry refer to one object holding the last row's values.
                CustomerTaxAuthorityAttachmentType r = new CustomerTaxAuthorityAttachmentType();

                // Each column key comes from A.OTWB.B. If a key matches no column of the current
                // result, the SqlDataReader indexer throws IndexOutOfRangeException and no list is
                // returned.
                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // Integer and Boolean reads pass default(Int32) and default(bool), that is 0 and
                // false, as the helper's second argument. String reads pass an empty string there
                // instead.
                r.CustomerTaxAuthorityAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(42413)], ""); 

                r.IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(32477)],default(bool));

                // The four audit columns go through the ...Null helpers, which take no second
                // argument, unlike the columns read above.
                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                // IsDeleted is copied as read and every row is still added to the list, so
                // excluding deleted rows is left to the SQL that produced the reader.
                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                // The row version goes through the Int64 helper with default(Int64), which is 0L,
                // as its second argument.
                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                rs.Add(r);
            }

            // Returning from inside the using block still disposes the reader before the list
            // reaches the caller.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the ExceptionTypes that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (ExceptionType e in await DTO.ExceptionType("from ExceptionType"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.ExceptionType(SQL.ExceptionType.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,ExceptionTypeName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion - Defaults: ""</param>
        /// <returns>List of ExceptionType</returns> 
        public static async Task<List<ExceptionType>> ExceptionType(string sql) {
            // Only obtaining the reader is awaited. The mapping loop in the reader overload then
            // runs synchronously on the continuation, calling Read rather than ReadAsync.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            // rdr is typed SqlDataReader, so overload resolution picks the reader overload, which
            // then disposes it. If V hands back null, the task completes with a null list.
            return ExceptionType(rdr);
        }

        /// <summary>
        /// Synchronous path: it takes its reader from Utils.W without awaiting and maps it through
        /// the same reader overload, so both paths build identical objects from the same rows. It
        /// cannot share the async method's name, since both take one string and C# does not
        /// overload on return type alone.
        /// </summary>
        public static List<ExceptionType> ExceptionType_X(string sql) 
            {
                return ExceptionType(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// ExceptionType rows carry a name plus the shared audit and row-version columns, with no
        /// foreign keys and no SysRef.
        /// </summary>
        public static List<ExceptionType> ExceptionType(SqlDataReader rdr)
        {
                 using (rdr) {
            // A literal call such as ExceptionType(null) never reaches this test, because it is
            // ambiguous between the string and reader overloads and fails to compile. Only a typed
            // null reader gets here.
            if (rdr == null) return null; 
            List<ExceptionType> rs =  new List<ExceptionType>();
            while (rdr.Read())
            {
                ExceptionType r = new ExceptionType();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // Only the name column uses a key specific to this entity. EntryID and the audit
                // columns reuse the same keys as the CustomerTaxAuthorityAttachmentType loader.
                r.ExceptionTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(42490)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                // Rows are appended without any duplicate check, so two identical rows in the
                // result produce two separate objects.
                rs.Add(r);
            }

            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the IndustryClassificationManagements that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (IndustryClassificationManagement e in await DTO.IndustryClassificationManagement("from IndustryClassificationManagement"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.IndustryClassificationManagement(SQL.IndustryClassificationManagement.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,IndustryClassificationFK,DepartmentFK,DateStarted,DateStopped,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of IndustryClassificationManagement</returns> 
        public static async Task<List<IndustryClassificationManagement>> IndustryClassificationManagement(string sql) {
            // Because the method is async, an exception raised while obtaining the reader or
            // mapping it is stored in the returned task rather than thrown at the call site.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return IndustryClassificationManagement(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the loader above. The reader from Utils.W goes straight to the
        /// reader overload, so a null from W gives a null list here too.
        /// </summary>
        public static List<IndustryClassificationManagement> IndustryClassificationManagement_X(string sql) 
            {
                return IndustryClassificationManagement(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// Builds the shared audit-bearing object plus two integer foreign keys and a pair of
        /// dates, twelve columns in all, each of which must be present in the reader.
        /// </summary>
        public static List<IndustryClassificationManagement> IndustryClassificationManagement(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<IndustryClassificationManagement> rs =  new List<IndustryClassificationManagement>();
            while (rdr.Read())
            {
                IndustryClassificationManagement r = new IndustryClassificationManagement();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // Both foreign keys use the Int32 helper with 0 as the second argument, whereas
                // CreatedBy further down uses GetDBInt32Null.
                r.IndustryClassificationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42525)],default(Int32));

                r.DepartmentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42574)],default(Int32));

                // DateStarted is read with GetDBDateTime, which is given no second argument.
                // DateStopped uses GetDBDateTimeNull, so the two dates go through different
                // helpers.
                r.DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(29728)]);

                r.DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29751)]);

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                // SysRef is read in this loader and in the processing-exception loaders that
                // follow, but not for the two entities above.
                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            // The whole result is held in memory before returning, so the list contains every
            // selected row at once.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the InvoiceProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (InvoiceProcessingException e in await DTO.InvoiceProcessingException("from InvoiceProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.InvoiceProcessingException(SQL.InvoiceProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,InvoiceFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of InvoiceProcessingException</returns> 
        public static async Task<List<InvoiceProcessingException>> InvoiceProcessingException(string sql) {
            // The SQL string reaches Utils.V unchanged. Which rows and columns come back, and so
            // whether every key below resolves, depends entirely on what that SQL selects.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return InvoiceProcessingException(rdr);
        }

        /// <summary>
        /// An exception thrown during mapping propagates directly to the caller here, whereas the
        /// async variant stores it in its task.
        /// </summary>
        public static List<InvoiceProcessingException> InvoiceProcessingException_X(string sql) 
            {
                return InvoiceProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// This loader and the six reader loaders after it read the same fourteen columns. They
        /// differ only in the parent foreign key read as the second field.
        /// </summary>
        public static List<InvoiceProcessingException> InvoiceProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<InvoiceProcessingException> rs =  new List<InvoiceProcessingException>();
            while (rdr.Read())
            {
                InvoiceProcessingException r = new InvoiceProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // InvoiceFK is the one key specific to this loader. ExceptionTypeFK, the dates and
                // both notes columns reuse keys shared with the other processing-exception
                // loaders.
                r.InvoiceFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(36615)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                // DateRaised uses the non-null DateTime helper and DateResolved the Null variant,
                // the same pairing as DateStarted and DateStopped in
                // IndustryClassificationManagement.
                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                // Both notes columns pass an empty string as GetDBString's second argument,
                // matching every other string read in this class.
                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            // If any indexer or helper call throws, the partly filled list is abandoned, the using
            // block disposes the reader, and the exception propagates.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the InvoiceRequestProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (InvoiceRequestProcessingException e in await DTO.InvoiceRequestProcessingException("from InvoiceRequestProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.InvoiceRequestProcessingException(SQL.InvoiceRequestProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,InvoiceRequestFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of InvoiceRequestProcessingException</returns> 
        public static async Task<List<InvoiceRequestProcessingException>> InvoiceRequestProcessingException(string sql) {
            // Same flow as the other async loaders: await the reader, then map it synchronously.
            // The task's result is either the list or null.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return InvoiceRequestProcessingException(rdr);
        }

        /// <summary>
        /// Shares the reader overload with the async method, so any change to the column mapping
        /// applies to both entry points at once.
        /// </summary>
        public static List<InvoiceRequestProcessingException> InvoiceRequestProcessingException_X(string sql) 
            {
                return InvoiceRequestProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// The column layout matches InvoiceProcessingException except that the second field is
        /// InvoiceRequestFK.
        /// </summary>
        public static List<InvoiceRequestProcessingException> InvoiceRequestProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<InvoiceRequestProcessingException> rs =  new List<InvoiceRequestProcessingException>();
            while (rdr.Read())
            {
                InvoiceRequestProcessingException r = new InvoiceRequestProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // InvoiceRequestFK is read with the same Int32 helper and 0 argument as InvoiceFK
                // in the previous loader, only under a different key.
                r.InvoiceRequestFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(37809)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                // Each object is added only after all its fields are set, so a failure on any
                // column never leaves a half-filled object in the list.
                rs.Add(r);
            }

            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the LeaveScheduleProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (LeaveScheduleProcessingException e in await DTO.LeaveScheduleProcessingException("from LeaveScheduleProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.LeaveScheduleProcessingException(SQL.LeaveScheduleProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,LeaveScheduleFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of LeaveScheduleProcessingException</returns> 
        public static async Task<List<LeaveScheduleProcessingException>> LeaveScheduleProcessingException(string sql) {
            // The await completes before any row is read. By the time the reader overload runs,
            // the reader is already in hand and the rest is synchronous.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return LeaveScheduleProcessingException(rdr);
        }

        /// <summary>
        /// Passes the W reader in without a null check of its own, relying on the reader overload's
        /// test to turn a null into a null list.
        /// </summary>
        public static List<LeaveScheduleProcessingException> LeaveScheduleProcessingException_X(string sql) 
            {
                return LeaveScheduleProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// Maps rows to LeaveScheduleProcessingException using the shared fourteen-column layout,
        /// with LeaveScheduleFK as the parent key.
        /// </summary>
        public static List<LeaveScheduleProcessingException> LeaveScheduleProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<LeaveScheduleProcessingException> rs =  new List<LeaveScheduleProcessingException>();
            while (rdr.Read())
            {
                LeaveScheduleProcessingException r = new LeaveScheduleProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // The parent key is read with the non-null Int32 helper, while the audit user
                // columns below use GetDBInt32Null.
                r.LeaveScheduleFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42599)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            // An empty result returns an empty, non-null list. Only a null reader yields null.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the LicenseApplicationProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (LicenseApplicationProcessingException e in await DTO.LicenseApplicationProcessingException("from LicenseApplicationProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.LicenseApplicationProcessingException(SQL.LicenseApplicationProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,LicenseApplicationFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of LicenseApplicationProcessingException</returns> 
        public static async Task<List<LicenseApplicationProcessingException>> LicenseApplicationProcessingException(string sql) {
            // Exposes the loader as an awaitable task. Its result is whatever the reader overload
            // builds, null included.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return LicenseApplicationProcessingException(rdr);
        }

        /// <summary>
        /// Synchronous entry point that reaches the same reader overload through Utils.W, so both
        /// variants produce the same objects for the same rows.
        /// </summary>
        public static List<LicenseApplicationProcessingException> LicenseApplicationProcessingException_X(string sql) 
            {
                return LicenseApplicationProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// Uses the shared processing-exception layout, with LicenseApplicationFK as the only
        /// entity-specific column.
        /// </summary>
        public static List<LicenseApplicationProcessingException> LicenseApplicationProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<LicenseApplicationProcessingException> rs =  new List<LicenseApplicationProcessingException>();
            while (rdr.Read())
            {
                LicenseApplicationProcessingException r = new LicenseApplicationProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // Only this key separates the loader from its siblings. The other thirteen reads
                // match the InvoiceProcessingException loader one for one.
                r.LicenseApplicationFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42630)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                // SysRef goes through GetDBString with an empty-string second argument, like the
                // notes columns above.
                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the OverTimeProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (OverTimeProcessingException e in await DTO.OverTimeProcessingException("from OverTimeProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.OverTimeProcessingException(SQL.OverTimeProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,OverTimeFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of OverTimeProcessingException</returns> 
        public static async Task<List<OverTimeProcessingException>> OverTimeProcessingException(string sql) {
            // Overload resolution inside this method depends on rdr's declared type. Declaring it
            // as object would stop the call from compiling, because no overload takes object.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return OverTimeProcessingException(rdr);
        }

        /// <summary>
        /// The _X suffix keeps this string-taking method distinct from the async one above, since
        /// C# cannot overload on return type alone.
        /// </summary>
        public static List<OverTimeProcessingException> OverTimeProcessingException_X(string sql) 
            {
                return OverTimeProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// Same fourteen-column mapping as the other processing-exception loaders, with OverTimeFK
        /// as the parent key.
        /// </summary>
        public static List<OverTimeProcessingException> OverTimeProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<OverTimeProcessingException> rs =  new List<OverTimeProcessingException>();
            while (rdr.Read())
            {
                OverTimeProcessingException r = new OverTimeProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // OverTimeFK is read with the Int32 helper and 0 as its second argument, like
                // every parent key in this group.
                r.OverTimeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42671)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            // The reader has been disposed by the time this list reaches the caller, so the
            // objects hold copied values and no live reader.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the PlotEncumberanceProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (PlotEncumberanceProcessingException e in await DTO.PlotEncumberanceProcessingException("from PlotEncumberanceProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.PlotEncumberanceProcessingException(SQL.PlotEncumberanceProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,PlotEncumberanceFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of PlotEncumberanceProcessingException</returns> 
        public static async Task<List<PlotEncumberanceProcessingException>> PlotEncumberanceProcessingException(string sql) {
            // Like every async loader here, it does no mapping itself. The list comes entirely
            // from the reader overload below.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return PlotEncumberanceProcessingException(rdr);
        }

        /// <summary>
        /// Synchronous variant. Exceptions from Utils.W or from mapping reach the caller directly
        /// instead of through a task.
        /// </summary>
        public static List<PlotEncumberanceProcessingException> PlotEncumberanceProcessingException_X(string sql) 
            {
                return PlotEncumberanceProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// Maps PlotEncumberanceProcessingException rows with the shared layout, with
        /// PlotEncumberanceFK as the parent key.
        /// </summary>
        public static List<PlotEncumberanceProcessingException> PlotEncumberanceProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<PlotEncumberanceProcessingException> rs =  new List<PlotEncumberanceProcessingException>();
            while (rdr.Read())
            {
                PlotEncumberanceProcessingException r = new PlotEncumberanceProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // Only this key differs from the sibling loaders. The notes, dates and audit keys
                // are identical.
                r.PlotEncumberanceFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42692)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                // Rows are appended in the order the reader returns them, so any sorting has to
                // come from the SQL.
                rs.Add(r);
            }

            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the PlotOwnerShipProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (PlotOwnerShipProcessingException e in await DTO.PlotOwnerShipProcessingException("from PlotOwnerShipProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.PlotOwnerShipProcessingException(SQL.PlotOwnerShipProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,PlotOwnerShipFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of PlotOwnerShipProcessingException</returns> 
        public static async Task<List<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingException(string sql) {
            // The reader from Utils.V is handed on without any further check. The null case is
            // handled in the reader overload.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return PlotOwnerShipProcessingException(rdr);
        }

        /// <summary>
        /// Blocking loader over Utils.W. Its result and its null handling are identical to those of
        /// the awaited variant.
        /// </summary>
        public static List<PlotOwnerShipProcessingException> PlotOwnerShipProcessingException_X(string sql) 
            {
                return PlotOwnerShipProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
        /// <summary>
        /// The shared fourteen-column processing-exception layout, with PlotOwnerShipFK as the
        /// entity-specific column.
        /// </summary>
        public static List<PlotOwnerShipProcessingException> PlotOwnerShipProcessingException(SqlDataReader rdr)
        {
                 using (rdr) {
            if (rdr == null) return null; 
            List<PlotOwnerShipProcessingException> rs =  new List<PlotOwnerShipProcessingException>();
            while (rdr.Read())
            {
                PlotOwnerShipProcessingException r = new PlotOwnerShipProcessingException();

                r.EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(29234)],default(Int32));

                // The PlotOwnerShipFK key is passed to A.OTWB.B just as each sibling loader passes
                // its own parent key.
                r.PlotOwnerShipFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(42729)],default(Int32));

                r.ExceptionTypeFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr[A.OTWB.B(41723)],default(Int32));

                r.DateRaised = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr[A.OTWB.B(41754)]);

                r.DateResolved = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775)]);

                r.ExceptionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41800)], ""); 

                r.ResolutionNotes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(41829)], ""); 

                r.CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]);

                r.CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]);

                r.UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]);

                r.UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]);

                r.IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr[A.OTWB.B(29527)],default(bool));

                r.SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr[A.OTWB.B(29546)],default(Int64));

                r.SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr[A.OTWB.B(29573)], ""); 

                rs.Add(r);
            }

            // Leaving the using block here disposes the reader, whether the method returns
            // normally or an exception escapes the loop.
            return rs;
        } /* using rdr */
    }

        /// <summary> 
        /// Loads all the ReversalRequestProcessingExceptions that match the specified sql.  
        /// You can specify your sql in V() style if you want.
        /// <code>
        /// foreach (ReversalRequestProcessingException e in await DTO.ReversalRequestProcessingException("from ReversalRequestProcessingException"))
        /// {
        ///     .. 
        /// }
        /// 
        /// List  v = DTO.ReversalRequestProcessingException(SQL.ReversalRequestProcessingException.ListAll).Result
        /// </code>
        /// </summary>
        /// <param name ="sql">Needed Fields: EntryID,ReversalRequestFK,ExceptionTypeFK,DateRaised,DateResolved,ExceptionNotes,ResolutionNotes,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef - Defaults: ""</param>
        /// <returns>List of ReversalRequestProcessingException</returns> 
        public static async Task<List<ReversalRequestProcessingException>> ReversalRequestProcessingException(string sql) {
            // The await yields control while the reader is obtained. The resulting list, or null,
            // becomes the task's result.
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            return ReversalRequestProcessingException(rdr);
        }

        /// <summary>
        /// Synchronous entry point for this entity: the reader from Utils.W is mapped through the
        /// same-named overload that takes a SqlDataReader.
        /// </summary>
        public static List<ReversalRequestProcessingException> ReversalRequestProcessingException_X(string sql) 
            {
                // Whichever reader Utils.W returns passes to that overload, so disposing it and
                // any null result are handled there, not here.
                return ReversalRequestProcessingException(ErpWeb.Services.MyCode.Utils.W(sql));
            }
}

}
