/*
 * Turns query results into lists of row objects for several processing-exception record kinds, two
 * tax-registration processing record kinds and invoice-item attachment links. Most record kinds
 * come in up to three forms. The first is an async method that awaits Utils.V(sql) and maps the
 * rows itself. The second is a synchronous _X wrapper that passes Utils.W(sql) to a reader-taking
 * overload. The third is that reader-taking overload, which does the mapping and disposes the
 * reader it is given. Every mapper walks the rows forward once, builds one object per row from
 * named columns and appends it, so each list keeps the query's row order. A null reader gives back
 * null, while a reader with no rows gives back an empty list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// THESE ARE JUST METHODS FOR CREATING DTO FROM DATA READERS
    /// </summary>
    public static partial class DTO
    {

        /// <summary>
        /// List of Reversal Request Processing Exception 
        /// </summary>
        public static List<ReversalRequestProcessingException> ReversalRequestProcessingException(SqlDataReader rdr)
        {
            // The reader comes from the caller but is disposed here when the block exits, whether
            // through a return or through an exception thrown by a column helper. The caller must
            // not read from it again after this call.
            using (rdr)
            {
                // A using block accepts a null resource and just skips Dispose, so the check can
                // sit inside the block. Returning null rather than an empty list lets callers tell
                // "no reader" apart from "no rows".
                if (rdr == null)
                    return null;
                List<ReversalRequestProcessingException> list = new List<ReversalRequestProcessingException>();
                // Read advances one row and returns false past the last one. Only the first result
                // set is consumed because nothing calls NextResult. A query with zero rows never
                // runs the loop body, and the method returns an empty list.
                while (rdr.Read())
                {
                    // Each column is fetched by name through the indexer, which throws
                    // IndexOutOfRangeException when the query lacks that column. The SELECT must
                    // therefore return all fourteen names below, even ones a caller ignores. SQL
                    // NULL arrives as DBNull.Value and is handed to the Utils helpers unchanged.
                    // GetDBDateTime and the ...Null helpers get no second argument, while the rest
                    // are passed 0, an empty string or false.
                    ReversalRequestProcessingException obj = new ReversalRequestProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ReversalRequestFK = Utils.GetDBInt32(rdr["ReversalRequestFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Rows are appended in the order the reader yields them, so an ORDER BY in the
                    // query is the only thing that sets the list's order. Nothing here sorts the
                    // rows or drops duplicates.
                    list.Add(obj);
                }
                // The list is returned from inside the using block, but every value in it was
                // already copied out of the reader. It therefore stays usable after the reader is
                // disposed.
                return list;
            }
        }

        /// <summary>
        /// List of Staff Loan Request Processing Exception 
        /// </summary>
        public static async Task<List<StaffLoanRequestProcessingException>> StaffLoanRequestProcessingException(string sql)
        {
            // The awaited result is owned by this using block and is disposed when the method
            // finishes. After the await, the row loop reads synchronously and awaits nothing
            // further.
            using (var rdr = await Utils.V(sql))
            {
                // Same contract as the reader overloads: null when there is no reader, and an
                // empty list when the reader has no rows.
                if (rdr == null)
                    return null;
                // A new list is built on every call, so each caller gets its own instance and
                // nothing is kept between calls.
                List<StaffLoanRequestProcessingException> list = new List<StaffLoanRequestProcessingException>();
                while (rdr.Read())
                {
                    // This column mapping matches the reader overload below field for field. A
                    // change to one must be repeated in the other, or the async and synchronous
                    // paths will fill objects differently.
                    StaffLoanRequestProcessingException obj = new StaffLoanRequestProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// This call resolves to the overload taking a SqlDataReader, not to the async string
		/// overload, whose Task result could not be returned as a List here. Mapping and disposal
		/// therefore happen in that overload.
		/// </summary>
		public static List<StaffLoanRequestProcessingException> StaffLoanRequestProcessingException_X(string sql)
		{
			// No null check or try block is added, so a null argument comes straight back as null
			// and any exception from either call reaches the caller.
			return DTO.StaffLoanRequestProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Maps every remaining row of the supplied reader to a
		/// StaffLoanRequestProcessingException. The _X wrapper calls it, and it can also take a
		/// reader from anywhere else, which it then disposes.
		/// </summary>
		public static List<StaffLoanRequestProcessingException> StaffLoanRequestProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<StaffLoanRequestProcessingException> list = new List<StaffLoanRequestProcessingException>();
                // Each pass maps exactly one row. With three rows the list ends with Count 3, in
                // the order the query produced them.
                while (rdr.Read())
                {
                    // StaffLoanRequestFK is the only column that differs from the reversal mapper.
                    // The other thirteen columns and their helpers are the same.
                    StaffLoanRequestProcessingException obj = new StaffLoanRequestProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        StaffLoanRequestFK = Utils.GetDBInt32(rdr["StaffLoanRequestFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Tax Audit Processing Exception 
        /// </summary>
        public static async Task<List<TaxAuditProcessingException>> TaxAuditProcessingException(string sql)
        {
            // If Utils.V throws, the exception surfaces at the await and no list is built.
            // Otherwise the using block owns the result from here on.
            using (var rdr = await Utils.V(sql))
            {
                // The check comes after the await and inside the using, so a null result never
                // reaches Read.
                if (rdr == null)
                    return null;
                List<TaxAuditProcessingException> list = new List<TaxAuditProcessingException>();
                while (rdr.Read())
                {
                    // TaxAuditFK stands where the other exception mappers read their own parent
                    // key. Like EntryID and ExceptionTypeFK, it goes through GetDBInt32 with 0 as
                    // the second argument.
                    TaxAuditProcessingException obj = new TaxAuditProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous counterpart of the async TaxAuditProcessingException. It adds no logic of
		/// its own and returns whatever list or null the reader overload produces.
		/// </summary>
		public static List<TaxAuditProcessingException> TaxAuditProcessingException_X(string sql)
		{
			return DTO.TaxAuditProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper that the wrapper above relies on. Its column list must stay
		/// identical to the async version's.
		/// </summary>
		public static List<TaxAuditProcessingException> TaxAuditProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<TaxAuditProcessingException> list = new List<TaxAuditProcessingException>();
                // The loop ends only when Read returns false. An exception from Read or from a
                // helper leaves through the using block, which still disposes the reader, and the
                // rows mapped so far are lost with it.
                while (rdr.Read())
                {
                    // DateRaised and DateResolved go through different helpers: GetDBDateTime for
                    // the first and GetDBDateTimeNull for the second. Changing how either date is
                    // read means changing the helper call, not just the property.
                    TaxAuditProcessingException obj = new TaxAuditProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxAuditFK = Utils.GetDBInt32(rdr["TaxAuditFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // IsDeleted is copied onto the object but never checked here. Rows with it set
                    // are returned like any other unless the query filters them out.
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Tax Filing Processing Exception 
        /// </summary>
        public static async Task<List<TaxFilingProcessingException>> TaxFilingProcessingException(string sql)
        {
            // Like the other async mappers, the only awaited step is obtaining the rows. Mapping
            // happens after the await has completed.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<TaxFilingProcessingException> list = new List<TaxFilingProcessingException>();
                while (rdr.Read())
                {
                    // TaxFilingFK replaces the parent key used by the tax-audit mapper, and the
                    // shape is otherwise the same fourteen columns. A query written for a
                    // differently named table must alias its columns to exactly these names.
                    TaxFilingProcessingException obj = new TaxFilingProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Thin synchronous entry point. The list it returns is the one built by the reader
		/// overload below, not a copy.
		/// </summary>
		public static List<TaxFilingProcessingException> TaxFilingProcessingException_X(string sql)
		{
			return DTO.TaxFilingProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper for tax-filing exceptions. It takes ownership of the reader passed
		/// in.
		/// </summary>
		public static List<TaxFilingProcessingException> TaxFilingProcessingException(SqlDataReader rdr)
        {
            // The using wraps the parameter itself rather than a new variable, so the caller's own
            // object is the one disposed.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<TaxFilingProcessingException> list = new List<TaxFilingProcessingException>();
                // For a result with zero rows Read returns false at once, and the method returns
                // an empty list with Count 0 rather than null.
                while (rdr.Read())
                {
                    // SysRowVersion is the only column read through the Int64 helper. Every key
                    // column here goes through GetDBInt32.
                    TaxFilingProcessingException obj = new TaxFilingProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxFilingFK = Utils.GetDBInt32(rdr["TaxFilingFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Tax Registration Processing 
        /// </summary>
        public static async Task<List<TaxRegistrationProcessing>> TaxRegistrationProcessing(string sql)
        {
            // Same await-then-map structure as the exception mappers, but it fills a
            // processing-step record instead of an exception record.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessing> list = new List<TaxRegistrationProcessing>();
                while (rdr.Read())
                {
                    // This shape differs from the exception mappers. There is no ExceptionTypeFK,
                    // DateRaised, DateResolved or note pair; instead the query must supply
                    // TaxRegistrationProcessingActionFK, ActionBy, DateStarted, DateCompleted and
                    // Notes. ActionBy goes through GetDBInt32 with 0, while CreatedBy and
                    // UpdatedBy use the ...Null helper.
                    TaxRegistrationProcessing obj = new TaxRegistrationProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxRegistrationFK = Utils.GetDBInt32(rdr["TaxRegistrationFK"], 0),
                        TaxRegistrationProcessingActionFK = Utils.GetDBInt32(rdr["TaxRegistrationProcessingActionFK"], 0),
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
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper. It resolves to the reader overload below and returns its result
		/// untouched.
		/// </summary>
		public static List<TaxRegistrationProcessing> TaxRegistrationProcessing_X(string sql)
		{
			return DTO.TaxRegistrationProcessing(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper for processing steps. It disposes the supplied reader once every
		/// row has been read or a helper throws.
		/// </summary>
		public static List<TaxRegistrationProcessing> TaxRegistrationProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessing> list = new List<TaxRegistrationProcessing>();
                while (rdr.Read())
                {
                    // Fourteen columns again, but not the same fourteen as the exception mappers.
                    // A query built for an exception table will fail here on the first missing
                    // name, TaxRegistrationProcessingActionFK.
                    TaxRegistrationProcessing obj = new TaxRegistrationProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        TaxRegistrationFK = Utils.GetDBInt32(rdr["TaxRegistrationFK"], 0),
                        TaxRegistrationProcessingActionFK = Utils.GetDBInt32(rdr["TaxRegistrationProcessingActionFK"], 0),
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
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Tax Registration Processing Action 
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingAction>> TaxRegistrationProcessingAction(string sql)
        {
            // Async mapper for the action definitions. Its column set differs from both the
            // exception and processing-step shapes.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessingAction> list = new List<TaxRegistrationProcessingAction>();
                while (rdr.Read())
                {
                    // Sixteen columns are required here. ParentFK is the only key read through
                    // GetDBInt32Null, with no second argument, while ProcessingActionFK and
                    // ActionBy pass 0. ExpectedDuration and DurationUnit are two separate integer
                    // columns, each given 0.
                    TaxRegistrationProcessingAction obj = new TaxRegistrationProcessingAction()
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
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper. A null argument comes back as null, and an empty result comes back
		/// as an empty list.
		/// </summary>
		public static List<TaxRegistrationProcessingAction> TaxRegistrationProcessingAction_X(string sql)
		{
			return DTO.TaxRegistrationProcessingAction(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper for action definitions. It shares the sixteen-column list with the
		/// async version above.
		/// </summary>
		public static List<TaxRegistrationProcessingAction> TaxRegistrationProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessingAction> list = new List<TaxRegistrationProcessingAction>();
                while (rdr.Read())
                {
                    // SortOrder goes through GetDBString and is only copied onto the object. The
                    // list keeps the query's row order, not an order derived from this value.
                    TaxRegistrationProcessingAction obj = new TaxRegistrationProcessingAction()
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
                    // Each row becomes one object. A parent row and its child rows appear wherever
                    // the query placed them, and no hierarchy is built here.
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Tax Registration Processing Exception 
        /// </summary>
        public static async Task<List<TaxRegistrationProcessingException>> TaxRegistrationProcessingException(string sql)
        {
            // Async mapper for tax-registration exceptions. It has the same fourteen-column
            // exception shape as the others, with a different link column.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessingException> list = new List<TaxRegistrationProcessingException>();
                while (rdr.Read())
                {
                    // The link column here is CustomerTaxAuthorityFK, while the other exception
                    // mappers read a key named after their own record kind. Queries must return it
                    // under this exact name.
                    TaxRegistrationProcessingException obj = new TaxRegistrationProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper. It adds no handling and returns the reader overload's result as is.
		/// </summary>
		public static List<TaxRegistrationProcessingException> TaxRegistrationProcessingException_X(string sql)
		{
			return DTO.TaxRegistrationProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper. Its column list must stay aligned with the async version,
		/// including CustomerTaxAuthorityFK.
		/// </summary>
		public static List<TaxRegistrationProcessingException> TaxRegistrationProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<TaxRegistrationProcessingException> list = new List<TaxRegistrationProcessingException>();
                while (rdr.Read())
                {
                    // Every helper call receives the raw indexer value, so DBNull handling for
                    // each column depends entirely on the helper chosen for it.
                    TaxRegistrationProcessingException obj = new TaxRegistrationProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        CustomerTaxAuthorityFK = Utils.GetDBInt32(rdr["CustomerTaxAuthorityFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Vacancy Processing Exception 
        /// </summary>
        public static async Task<List<VacancyProcessingException>> VacancyProcessingException(string sql)
        {
            // Async mapper for vacancy exceptions. The awaited result is disposed when the using
            // block ends.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<VacancyProcessingException> list = new List<VacancyProcessingException>();
                while (rdr.Read())
                {
                    // VacancyFK is the link column. The other thirteen columns match the standard
                    // exception shape.
                    VacancyProcessingException obj = new VacancyProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VacancyFK = Utils.GetDBInt32(rdr["VacancyFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper that hands straight off to the reader overload below.
		/// </summary>
		public static List<VacancyProcessingException> VacancyProcessingException_X(string sql)
		{
			return DTO.VacancyProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper for vacancy exceptions. The caller gives up the reader, which is
		/// closed before this method returns.
		/// </summary>
		public static List<VacancyProcessingException> VacancyProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<VacancyProcessingException> list = new List<VacancyProcessingException>();
                while (rdr.Read())
                {
                    // If the query aliases a column differently, for example VacancyID instead of
                    // VacancyFK, the indexer throws on the first row. The using block then
                    // disposes the reader.
                    VacancyProcessingException obj = new VacancyProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VacancyFK = Utils.GetDBInt32(rdr["VacancyFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Vehicle Ownership Change Processing Exception 
        /// </summary>
        public static async Task<List<VehicleOwnershipChangeProcessingException>> VehicleOwnershipChangeProcessingException(string sql)
        {
            // Async mapper for vehicle ownership change exceptions. It follows the same
            // null-or-list contract as the rest of the file.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<VehicleOwnershipChangeProcessingException> list = new List<VehicleOwnershipChangeProcessingException>();
                while (rdr.Read())
                {
                    // VehicleOwnershipChangeFK is the link column. The remaining columns and
                    // helpers are the shared exception shape.
                    VehicleOwnershipChangeProcessingException obj = new VehicleOwnershipChangeProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOwnershipChangeFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper. Its result is whatever the reader overload returns, including null.
		/// </summary>
		public static List<VehicleOwnershipChangeProcessingException> VehicleOwnershipChangeProcessingException_X(string sql)
		{
			return DTO.VehicleOwnershipChangeProcessingException(Utils.W(sql));
		}

		/// <summary>
		/// Reader-taking mapper. It disposes the reader it receives, so the reader cannot be reused
		/// afterward.
		/// </summary>
		public static List<VehicleOwnershipChangeProcessingException> VehicleOwnershipChangeProcessingException(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<VehicleOwnershipChangeProcessingException> list = new List<VehicleOwnershipChangeProcessingException>();
                while (rdr.Read())
                {
                    // Column order in the initializer has no effect, because each value is looked
                    // up by name and not by position.
                    VehicleOwnershipChangeProcessingException obj = new VehicleOwnershipChangeProcessingException()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        VehicleOwnershipChangeFK = Utils.GetDBInt32(rdr["VehicleOwnershipChangeFK"], 0),
                        ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
                        DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
                        DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
                        ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
						ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        /// <summary>
        /// List of Invoice Item Attachment 
        /// </summary>
        public static async Task<List<InvoiceItemAttachment>> InvoiceItemAttachment(string sql)
        {
            // Async mapper for invoice-item attachment links. It uses the same await, null check
            // and row loop as the other async mappers.
            using (var rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<InvoiceItemAttachment> list = new List<InvoiceItemAttachment>();
                while (rdr.Read())
                {
                    // Only three columns are read: EntryID, InvoiceItemFK and AttachmentFK. The
                    // query needs no audit, IsDeleted, SysRowVersion or SysRef column, and none of
                    // those is read here.
                    InvoiceItemAttachment obj = new InvoiceItemAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        InvoiceItemFK = Utils.GetDBInt32(rdr["InvoiceItemFK"], 0),
                        AttachmentFK = Utils.GetDBInt32(rdr["AttachmentFK"], 0),
                    };
                    // Each row is one attachment link, so one invoice item joined to two
                    // attachments yields two entries with the same InvoiceItemFK.
                    list.Add(obj);
                }
                // An empty result yields an empty list, and a null reader yields null, as in the
                // other mappers.
                return list;
            }
        }

		/// <summary>
		/// Synchronous wrapper. It passes Utils.W(sql) to a DTO.InvoiceItemAttachment overload and
		/// returns that list unchanged, adding no handling of its own.
		/// </summary>
		public static List<InvoiceItemAttachment> InvoiceItemAttachment_X(string sql)
		{
			return DTO.InvoiceItemAttachment(Utils.W(sql));
		}
	}
}
