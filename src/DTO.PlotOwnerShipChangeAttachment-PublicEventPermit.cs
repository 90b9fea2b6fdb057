/*
 * Maps SQL result rows into model records for ownership-change, probate and event permit data.
 * Most record types come in three forms: an async loader that awaits a reader from Utils.V(sql), a
 * synchronous _X wrapper that passes Utils.W(sql) on, and a reader overload that takes ownership
 * of the reader and disposes it. Every form returns null when it has no reader and an empty list
 * when the reader yields no rows. The async loader and the reader overload repeat the same column
 * mapping, so a column change must be made in both.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every remaining row of an already-open reader into attachment records, in reader
        /// order.
        /// </summary>
        public static List<PlotOwnerShipChangeAttachment> PlotOwnerShipChangeAttachment(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader passed in, so it is disposed when this
            // method returns and the caller must not read from it afterwards. A null reader is
            // allowed here because using skips disposal of a null resource.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers can tell "no
                // reader" apart from "query returned no rows", which gives an empty list.
                if (rdr == null)
                    return null;
                // The list is created only after the null check, so the caller gets either null or
                // a fresh list that no other code holds.
                List<PlotOwnerShipChangeAttachment> s = new List<PlotOwnerShipChangeAttachment>();
                // Read moves to the next row before each pass, including the first. With three
                // rows left it returns true three times and then false, giving a list of three.
                // With none left it returns false at once.
                while (rdr.Read())
                {
                    // Each rdr["..."] lookup requires that column to be present in the result set;
                    // SqlDataReader throws IndexOutOfRangeException for a missing name. Any query
                    // fed to this mapper must select every column listed below, even ones the
                    // caller does not use.
                    PlotOwnerShipChangeAttachment ba = new PlotOwnerShipChangeAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeFK"], 0),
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
                    // Records are appended in reader order, so any ORDER BY in the query carries
                    // through to the list.
                    s.Add(ba);
                }
                // Returning from inside the using block still disposes the reader before the
                // caller resumes, so the list is complete and does not depend on the reader.
                return s;
            }
        }


        /// <summary>
        /// Runs the query, then maps each row into an attachment type record. The reader is opened
        /// and disposed here, so the returned list is the only result.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeAttachmentType>> PlotOwnerShipChangeAttachmentType(String sql)
        {
            // The reader is declared in the using statement, so it is disposed whether the loop
            // finishes or a column lookup throws partway. In the throwing case the exception comes
            // out through the returned Task and no partial list is returned.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // Null means no reader was obtained. An empty list means the query ran but matched
                // no rows.
                if (rdr == null)
                    return null;
                // The list is built only once a reader exists, which keeps null meaning "no
                // reader" and never "no rows".
                List<PlotOwnerShipChangeAttachmentType> s = new List<PlotOwnerShipChangeAttachmentType>();
                // Only obtaining the reader is awaited. The rows are then consumed with the
                // synchronous Read, so the loop runs on whichever thread resumed after the await.
                while (rdr.Read())
                {
                    // This mapping reads no SysRef column, so queries for this type need not
                    // select one. The records keep whatever default SysRef has.
                    PlotOwnerShipChangeAttachmentType ba = new PlotOwnerShipChangeAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeAttachmentTypeName = Utils.GetDBString(rdr["PlotOwnerShipChangeAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    // Each row produces a new record, so changing one entry in the list affects no
                    // other entry.
                    s.Add(ba);
                }
                // A query that matched nothing returns an empty list here, which callers can
                // iterate without a null check.
                return s;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the async loader. The reader from Utils.W is handed to the
        /// overload below, which disposes it.
        /// </summary>
        public static List<PlotOwnerShipChangeAttachmentType> PlotOwnerShipChangeAttachmentType_X(String sql)
        {
            // The argument passed is the result of Utils.W, not a string, so this calls the
            // SqlDataReader overload. The string overload returns a Task and would not match this
            // method's List return type.
            return PlotOwnerShipChangeAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Same column mapping as the async loader above; keep the two in step when a column is
        /// added or renamed.
        /// </summary>
        public static List<PlotOwnerShipChangeAttachmentType> PlotOwnerShipChangeAttachmentType(SqlDataReader rdr)
        {
            // A using on a parameter disposes the caller's reader when this method leaves, whether
            // it returns or throws. The reader cannot be read again afterwards.
            using (rdr)
            {
                // Null in gives null out, the same as the async loader, so both paths report a
                // missing reader in the same way.
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeAttachmentType> s = new List<PlotOwnerShipChangeAttachmentType>();
                // Only rows the reader has not yet passed are mapped. If the caller already
                // advanced it, those rows are skipped.
                while (rdr.Read())
                {
                    // IsRequired and IsDeleted are both given false as their default, so a row
                    // whose flag cell is empty reads the same as one marked false.
                    PlotOwnerShipChangeAttachmentType ba = new PlotOwnerShipChangeAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeAttachmentTypeName = Utils.GetDBString(rdr["PlotOwnerShipChangeAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    s.Add(ba);
                }
                // Zero rows gives an empty list, matching the async form.
                return s;
            }
        }


        /// <summary>
        /// Loads previous-owner rows. OwnerFK and PlotOwnershipChangeFK fall back to 0 when the
        /// column is DBNull, so 0 marks a missing link rather than a real key.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeFrom>> PlotOwnershipChangeFrom(String sql)
        {
            // Utils.V is awaited before the using scope opens. If that call throws, no reader
            // exists and nothing is left to dispose.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader returns null from inside the using, which is allowed because
                // disposal of a null resource is skipped.
                if (rdr == null)
                    return null;
                List<PlotOwnershipChangeFrom> s = new List<PlotOwnershipChangeFrom>();
                // Each pass maps one previous-owner row. A change with two sellers comes back as
                // two entries that share the same PlotOwnershipChangeFK.
                while (rdr.Read())
                {
                    // OwnershipInterestPercent is read as a non-nullable decimal here with 0 as
                    // the fallback, so a DBNull share cannot be told apart from a real 0 share.
                    // The Property mappers read it as nullable instead.
                    PlotOwnershipChangeFrom ba = new PlotOwnershipChangeFrom
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimal(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        WitnessFK = Utils.GetDBInt32Null(rdr["WitnessFK"]),
                    };
                    // Entries stay in reader order. Grouping them by change or by owner is left to
                    // the caller.
                    s.Add(ba);
                }
                // Each percent is copied as read, and no total across rows, such as 60 + 40 for
                // two sellers, is computed here.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form. Disposal of the reader is left to the reader overload.
        /// </summary>
        public static List<PlotOwnershipChangeFrom> PlotOwnershipChangeFrom_X(String sql)
        {
            // Whatever the reader overload returns, null included, is passed straight back.
            return PlotOwnershipChangeFrom(Utils.W(sql));
        }

        /// <summary>
        /// Must map the same columns as the async version above, including WitnessFK, which stays
        /// null when the column is DBNull.
        /// </summary>
        public static List<PlotOwnershipChangeFrom> PlotOwnershipChangeFrom(SqlDataReader rdr)
        {
            // Ownership of rdr passes in here, and the using disposes it on every exit path.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PlotOwnershipChangeFrom> s = new List<PlotOwnershipChangeFrom>();
                // Rows already consumed before the call are not revisited, because a SqlDataReader
                // moves forward only.
                while (rdr.Read())
                {
                    // OwnerFK and PlotOwnershipChangeFK take the default 0 argument, while
                    // WitnessFK uses the nullable reader. That keeps "no witness" separate from
                    // any key value.
                    PlotOwnershipChangeFrom ba = new PlotOwnershipChangeFrom
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimal(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        WitnessFK = Utils.GetDBInt32Null(rdr["WitnessFK"]),
                    };
                    s.Add(ba);
                }
                // An empty result gives an empty list, not null.
                return s;
            }
        }


        /// <summary>
        /// Loads processing-step rows. DateStarted uses the non-nullable date reader while
        /// DateCompleted stays nullable, so an open step is one whose DateCompleted is null.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessing(String sql)
        {
            // Same null and empty contract as the other loaders: null when Utils.V gives no
            // reader, an empty list when it gives no rows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessing> s = new List<PlotOwnerShipChangeProcessing>();
                // Each row becomes one processing step. A change that went through four actions
                // yields four entries with the same PlotOwnerShipChangeFK.
                while (rdr.Read())
                {
                    // DateStarted is read with GetDBDateTime and no default argument, unlike every
                    // other date here. The query must return that column, and what a DBNull cell
                    // becomes is decided by that helper.
                    PlotOwnerShipChangeProcessing ba = new PlotOwnerShipChangeProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeFK"], 0),
                        PlotOwnerShipChangeProcessingActionFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeProcessingActionFK"], 0),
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
                    // Steps are kept in reader order, so the sequence of steps is whatever order
                    // the query returned.
                    s.Add(ba);
                }
                // The reader is disposed on leaving the using, before the caller sees the list.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader overload below owns and disposes the reader.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessing> PlotOwnerShipChangeProcessing_X(String sql)
        {
            // The string overload returns a Task, so passing Utils.W's result selects the reader
            // overload below.
            return PlotOwnerShipChangeProcessing(Utils.W(sql));
        }

        /// <summary>
        /// Column list must match the async processing loader exactly.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessing> PlotOwnerShipChangeProcessing(SqlDataReader rdr)
        {
            // The reader handed in is disposed here when the method exits, including when a
            // missing column throws.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessing> s = new List<PlotOwnerShipChangeProcessing>();
                // Read returns false at once for a reader with no rows, so the method falls
                // through to return an empty list.
                while (rdr.Read())
                {
                    // PlotOwnerShipChangeFK, PlotOwnerShipChangeProcessingActionFK and ActionBy
                    // are given 0 as their default, so a 0 in any of them may stand for an empty
                    // cell.
                    PlotOwnerShipChangeProcessing ba = new PlotOwnerShipChangeProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeFK"], 0),
                        PlotOwnerShipChangeProcessingActionFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeProcessingActionFK"], 0),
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
                    s.Add(ba);
                }
                // The contract matches the async form: null only for a missing reader.
                return s;
            }
        }

        /// <summary>
        /// Loads processing action definitions. ParentFK is nullable, so a null ParentFK marks a
        /// top-level action. SortOrder is read as a string, so ordering by it is textual: "10"
        /// sorts before "9".
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeProcessingAction>> PlotOwnerShipChangeProcessingAction(String sql)
        {
            // The action loader uses the same disposal pattern: the reader is released when the
            // using block ends, by return or exception.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessingAction> s = new List<PlotOwnerShipChangeProcessingAction>();
                // One row maps to one action definition. Child actions appear as separate entries
                // whose ParentFK holds the parent's key.
                while (rdr.Read())
                {
                    // ExpectedDuration and DurationUnit both fall back to 0 on DBNull, so a 0
                    // duration may also mean the value was never set.
                    PlotOwnerShipChangeProcessingAction ba = new PlotOwnerShipChangeProcessingAction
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
                    // Actions are appended in reader order and no tree is built. Linking children
                    // to parents through ParentFK is left to the caller.
                    s.Add(ba);
                }
                // An empty result gives an empty list here.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader is disposed by the overload it is passed to.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction_X(String sql)
        {
            // The reader from Utils.W goes to the reader overload, which disposes it when it
            // finishes.
            return PlotOwnerShipChangeProcessingAction(Utils.W(sql));
        }

        /// <summary>
        /// Keep in step with the async action loader above.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessingAction> PlotOwnerShipChangeProcessingAction(SqlDataReader rdr)
        {
            // The using takes over the caller's reader and disposes it on every exit path.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessingAction> s = new List<PlotOwnerShipChangeProcessingAction>();
                // Only unread rows are mapped, since the reader moves forward only.
                while (rdr.Read())
                {
                    // SortOrder worked example: the values "1", "2" and "10" sorted as strings
                    // give "1", "10", "2". A numeric order needs the strings parsed first.
                    PlotOwnerShipChangeProcessingAction ba = new PlotOwnerShipChangeProcessingAction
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
                    // Each row creates its own record; no instance is reused across rows.
                    s.Add(ba);
                }
                // A reader with no rows returns an empty list.
                return s;
            }
        }


        /// <summary>
        /// Loads exception rows. DateRaised is non-nullable and DateResolved nullable, so an
        /// unresolved exception is one with a null DateResolved.
        /// </summary>
        public static async Task<List<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingException(String sql)
        {
            // The exception loader follows the shared contract: null when there is no reader, an
            // empty list when there are no rows.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessingException> s = new List<PlotOwnerShipChangeProcessingException>();
                // Each row is one raised exception. A change with two open issues yields two
                // entries with the same PlotOwnerShipChangeFK.
                while (rdr.Read())
                {
                    // DateRaised, like DateStarted in the processing mapper, goes through
                    // GetDBDateTime with no default argument, so the column must be present in
                    // every query for this type.
                    PlotOwnerShipChangeProcessingException ba = new PlotOwnerShipChangeProcessingException
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeFK"], 0),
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
                    // Exceptions keep reader order, so the query's ORDER BY controls which comes
                    // first.
                    s.Add(ba);
                }
                // The reader is disposed before the caller resumes.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader overload disposes the reader.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessingException> PlotOwnerShipChangeProcessingException_X(String sql)
        {
            // Utils.W's result is a reader, so this resolves to the reader overload rather than
            // the async string loader.
            return PlotOwnerShipChangeProcessingException(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping as the async exception loader.
        /// </summary>
        public static List<PlotOwnerShipChangeProcessingException> PlotOwnerShipChangeProcessingException(SqlDataReader rdr)
        {
            // Ownership of rdr passes in, and the using disposes it whether mapping completes or
            // throws.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PlotOwnerShipChangeProcessingException> s = new List<PlotOwnerShipChangeProcessingException>();
                // Read returns false once no rows remain, which ends the loop. With zero rows the
                // list stays empty.
                while (rdr.Read())
                {
                    // ExceptionTypeFK and PlotOwnerShipChangeFK take the default 0 argument, so a
                    // 0 there may mean the cell held no value.
                    PlotOwnerShipChangeProcessingException ba = new PlotOwnerShipChangeProcessingException
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipChangeFK = Utils.GetDBInt32(rdr["PlotOwnerShipChangeFK"], 0),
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
                    s.Add(ba);
                }
                // An empty result gives an empty list, not null.
                return s;
            }
        }


        /// <summary>
        /// Loads new-owner rows. The mapping mirrors PlotOwnershipChangeFrom field for field, so a
        /// change to one usually needs the same change in the other.
        /// </summary>
        public static async Task<List<PlotOwnershipChangeTo>> PlotOwnershipChangeTo(String sql)
        {
            // The new-owner loader uses the same null and empty contract as the previous-owner
            // loader.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PlotOwnershipChangeTo> s = new List<PlotOwnershipChangeTo>();
                // Each row is one incoming owner. A sale to two buyers yields two entries that
                // share a PlotOwnershipChangeFK.
                while (rdr.Read())
                {
                    // OwnershipInterestPercent goes through GetDBDecimal with 0 as the default, as
                    // in the From mapper, so both sides of a change are read the same way.
                    PlotOwnershipChangeTo ba = new PlotOwnershipChangeTo
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimal(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        WitnessFK = Utils.GetDBInt32Null(rdr["WitnessFK"]),
                    };
                    // Entries keep reader order, and no pairing with the From rows is done here.
                    s.Add(ba);
                }
                // The reader is disposed on leaving the using.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader overload owns the reader.
        /// </summary>
        public static List<PlotOwnershipChangeTo> PlotOwnershipChangeTo_X(String sql)
        {
            // Passing the reader from Utils.W selects the reader overload below, which disposes
            // it.
            return PlotOwnershipChangeTo(Utils.W(sql));
        }

        /// <summary>
        /// Keep in step with the async new-owner loader.
        /// </summary>
        public static List<PlotOwnershipChangeTo> PlotOwnershipChangeTo(SqlDataReader rdr)
        {
            // The using takes ownership of the caller's reader.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PlotOwnershipChangeTo> s = new List<PlotOwnershipChangeTo>();
                // Only rows not yet read are mapped.
                while (rdr.Read())
                {
                    // WitnessFK uses the nullable reader, so a row with no witness keeps null
                    // rather than 0.
                    PlotOwnershipChangeTo ba = new PlotOwnershipChangeTo
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnershipChangeFK = Utils.GetDBInt32(rdr["PlotOwnershipChangeFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimal(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        WitnessFK = Utils.GetDBInt32Null(rdr["WitnessFK"]),
                    };
                    s.Add(ba);
                }
                // A reader with no rows gives an empty list.
                return s;
            }
        }


        /// <summary>
        /// Loads probate party rows. BondAmount and BillDetailsFK are nullable, while
        /// RelationshipToDeceased and ProbateRoleFK fall back to 0 on DBNull.
        /// </summary>
        public static async Task<List<ProbateParty>> ProbateParty(String sql)
        {
            // The probate loader shares the null and empty contract of the other loaders.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<ProbateParty> s = new List<ProbateParty>();
                // Each row is one party to a probate. A probate with three parties yields three
                // entries with the same ProbateFK.
                while (rdr.Read())
                {
                    // ProbateRoleFK and RelationshipToDeceased are given 0 as their default, so a
                    // 0 may stand for an empty cell. BondAmount goes through the nullable decimal
                    // reader.
                    ProbateParty ba = new ProbateParty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"], 0),
                        PartyFK = Utils.GetDBInt32(rdr["PartyFK"], 0),
                        ProbateRoleFK = Utils.GetDBInt32(rdr["ProbateRoleFK"], 0),
                        RelationshipToDeceased = Utils.GetDBInt32(rdr["RelationshipToDeceased"], 0),
                        BondAmount = Utils.GetDBDecimalNull(rdr["BondAmount"], 0),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Parties keep reader order, and no grouping by ProbateFK is done here.
                    s.Add(ba);
                }
                // The reader is disposed before this list reaches the caller.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader is disposed by the overload below.
        /// </summary>
        public static List<ProbateParty> ProbateParty_X(String sql)
        {
            // Utils.W's result is a reader, so the reader overload is chosen and it disposes that
            // reader.
            return ProbateParty(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping as the async probate loader.
        /// </summary>
        public static List<ProbateParty> ProbateParty(SqlDataReader rdr)
        {
            // Ownership of rdr passes in, and the using releases it on every exit path.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<ProbateParty> s = new List<ProbateParty>();
                // Read ends the loop when rows run out, so zero rows leave an empty list.
                while (rdr.Read())
                {
                    // The column mapping repeats the async probate loader's. A column added to one
                    // and not the other makes the two paths return different data.
                    ProbateParty ba = new ProbateParty
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProbateFK = Utils.GetDBInt32(rdr["ProbateFK"], 0),
                        PartyFK = Utils.GetDBInt32(rdr["PartyFK"], 0),
                        ProbateRoleFK = Utils.GetDBInt32(rdr["ProbateRoleFK"], 0),
                        RelationshipToDeceased = Utils.GetDBInt32(rdr["RelationshipToDeceased"], 0),
                        BondAmount = Utils.GetDBDecimalNull(rdr["BondAmount"], 0),
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                // An empty result set gives an empty list, not null.
                return s;
            }
        }


        /// <summary>
        /// The foreign key column here is named PropertyOwnershipChange, with no FK suffix, unlike
        /// the Plot mappers. Queries must select it under exactly that name.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeFrom>> PropertyOwnershipChangeFrom(String sql)
        {
            // Same disposal and null handling as the Plot loaders, even though the key column is
            // named differently.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PropertyOwnershipChangeFrom> s = new List<PropertyOwnershipChangeFrom>();
                // Each row is one outgoing property owner. Several sellers in one change share the
                // same PropertyOwnershipChange value.
                while (rdr.Read())
                {
                    // OwnershipInterestPercent goes through the nullable decimal reader, unlike
                    // the Plot mappers.
                    PropertyOwnershipChangeFrom ba = new PropertyOwnershipChangeFrom
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChange = Utils.GetDBInt32(rdr["PropertyOwnershipChange"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Entries keep reader order.
                    s.Add(ba);
                }
                // The reader is disposed on leaving the using.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader overload disposes the reader.
        /// </summary>
        public static List<PropertyOwnershipChangeFrom> PropertyOwnershipChangeFrom_X(String sql)
        {
            // The reader from Utils.W is passed to the overload below, which disposes it.
            return PropertyOwnershipChangeFrom(Utils.W(sql));
        }

        /// <summary>
        /// Keep in step with the async loader above.
        /// </summary>
        public static List<PropertyOwnershipChangeFrom> PropertyOwnershipChangeFrom(SqlDataReader rdr)
        {
            // The using takes over the caller's reader and releases it when mapping ends or
            // throws.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PropertyOwnershipChangeFrom> s = new List<PropertyOwnershipChangeFrom>();
                // Only the reader's unread rows are mapped.
                while (rdr.Read())
                {
                    // PropertyOwnershipChange and OwnerFK take 0 as their default, so a 0 may mean
                    // the cell held no value.
                    PropertyOwnershipChangeFrom ba = new PropertyOwnershipChangeFrom
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChange = Utils.GetDBInt32(rdr["PropertyOwnershipChange"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                // A reader with no rows gives an empty list.
                return s;
            }
        }


        /// <summary>
        /// Mirrors PropertyOwnershipChangeFrom column for column, including the
        /// PropertyOwnershipChange key name.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeTo>> PropertyOwnershipChangeTo(String sql)
        {
            // The new-owner property loader has the same null and empty contract as its From
            // counterpart.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PropertyOwnershipChangeTo> s = new List<PropertyOwnershipChangeTo>();
                // One incoming owner per row. Shares across several buyers are copied as read and
                // not totalled.
                while (rdr.Read())
                {
                    // The percent goes through the nullable decimal reader here too, so both
                    // Property lists read shares the same way.
                    PropertyOwnershipChangeTo ba = new PropertyOwnershipChangeTo
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChange = Utils.GetDBInt32(rdr["PropertyOwnershipChange"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    // Entries keep the order the query returned.
                    s.Add(ba);
                }
                // The reader is disposed before the caller resumes.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form; the reader overload owns the reader.
        /// </summary>
        public static List<PropertyOwnershipChangeTo> PropertyOwnershipChangeTo_X(String sql)
        {
            // Utils.W's result selects the reader overload, which takes ownership of that reader.
            return PropertyOwnershipChangeTo(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping as the async loader above.
        /// </summary>
        public static List<PropertyOwnershipChangeTo> PropertyOwnershipChangeTo(SqlDataReader rdr)
        {
            // Ownership of rdr passes in, and the using disposes it on every exit path.
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<PropertyOwnershipChangeTo> s = new List<PropertyOwnershipChangeTo>();
                // Read returns false once the rows are exhausted. Zero rows leave the list empty.
                while (rdr.Read())
                {
                    // This mapping must match the async loader above. A column added to only one
                    // of them makes the two paths return different data.
                    PropertyOwnershipChangeTo ba = new PropertyOwnershipChangeTo
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PropertyOwnershipChange = Utils.GetDBInt32(rdr["PropertyOwnershipChange"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    s.Add(ba);
                }
                // An empty result gives an empty list, not null.
                return s;
            }
        }


        /// <summary>
        /// Loads event permit rows. Column names such as ValueBeanstalkCrosed and DateRecieve must
        /// be selected exactly as spelled here, or the indexer throws.
        /// </summary>
        public static async Task<List<PublicEventPermit>> PublicEventPermit(String sql)
        {
            // The permit loader also disposes its reader through the using, whether mapping
            // finishes or a lookup throws.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;
                List<PublicEventPermit> s = new List<PublicEventPermit>();
                // Each row becomes one permit record, and the list keeps reader order.
                while (rdr.Read())
                {
                    // No SysRef column is read for permits. RegistrationStatus and
                    // ExpectedTotalAttendance fall back to 0 on DBNull.
                    PublicEventPermit ba = new PublicEventPermit
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PublicEventPermitHeaderFK = Utils.GetDBInt32Null(rdr["PublicEventPermitHeaderFK"]),
                        PublicEventDescription = Utils.GetDBString(rdr["PublicEventDescription"], ""),
                        ExpectedTotalAttendance = Utils.GetDBInt32(rdr["ExpectedTotalAttendance"], 0),
                        GoodsSold = Utils.GetDBString(rdr["GoodsSold"], ""),
                        BusinessApplyFor = Utils.GetDBBool(rdr["BusinessApplyFor"], false),
                        ValueBeanstalkCrosed = Utils.GetDBDecimal(rdr["ValueBeanstalkCrosed"], 0),
                        ReferenceNo = Utils.GetDBString(rdr["ReferenceNo"], ""),
                        Taxable = Utils.GetDBBool(rdr["Taxable"], false),
                        DateRecieve = Utils.GetDBDateTimeNull(rdr["DateRecieve"]),
                        DateSigned = Utils.GetDBDateTimeNull(rdr["DateSigned"]),
                        ExpiryDate = Utils.GetDBDateTimeNull(rdr["ExpiryDate"]),
                        AssignTo = Utils.GetDBInt32Null(rdr["AssignTo"]),
                        RegistrationStatus = Utils.GetDBInt32(rdr["RegistrationStatus"], 0),
                        TownFK = Utils.GetDBInt32Null(rdr["TownFK"]),
                        PrincipalFK = Utils.GetDBInt32Null(rdr["PrincipalFK"]),
                        PermitNumber = Utils.GetDBString(rdr["PermitNumber"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                    };
                    // ExpectedTotalAttendance and RegistrationStatus take 0 as their default, and
                    // ValueBeanstalkCrosed goes through the non-nullable decimal reader with 0, so
                    // a 0 there may stand for an empty cell.
                    s.Add(ba);
                }
                // A result with no rows gives an empty list, and a missing reader gives null.
                return s;
            }
        }

        /// <summary>
        /// Synchronous form that passes the reader from Utils.W to the PublicEventPermit overload
        /// taking a reader.
        /// </summary>
        public static List<PublicEventPermit> PublicEventPermit_X(String sql)
        {
            // The argument is the reader from Utils.W, not a string, so this calls the overload
            // taking a reader rather than the async string loader, which returns a Task.
            return PublicEventPermit(Utils.W(sql));
        }
    }
}
