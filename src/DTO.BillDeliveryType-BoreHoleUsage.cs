/*
 * Turns the rows of SQL result sets into lists of model objects for billing and bore-hole records.
 * Most entities have three entry points: an async method taking SQL text, a synchronous "_X"
 * method taking SQL text, and an overload taking a SqlDataReader that does the mapping. Both
 * string forms pass the result of Utils.W for the SQL to the reader overload, so each entity's
 * mapping lives in one place. The reader overload disposes the reader, returns null when it is
 * null, and otherwise reads every row in order, looking up each column by the name of the matching
 * model property. The class is partial, so these members sit beside the other DTO members of the
 * project.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // -----------------------------
        public static List<Models.BillDeliveryType> BillDeliveryType_X(string sql)
        {
            // Synchronous form and the only string entry point for BillDeliveryType here; it hands
            // Utils.W's result for the SQL to the reader overload below and returns that list
            // unchanged, null included.
            return DTO.BillDeliveryType(Utils.W(sql));
        }
        /// <summary>
        /// Maps every remaining row of the reader to one BillDeliveryType. A null reader gives
        /// null, while a reader with no rows gives an empty list, so a caller that treats both as
        /// "nothing found" must check for each.
        /// </summary>
        public static List<Models.BillDeliveryType> BillDeliveryType(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit: the early null return, the normal
            // return after the loop, or an exception while reading a column. The caller must not
            // touch the reader after this call. The language allows a null resource in using and
            // then skips disposal.
            using (rdr)
            {
                // Sits inside the using rather than before it, which works only because using
                // accepts a null resource.
                if (rdr == null)
                    return null;
                // Created only after the null check, so a null reader never produces an empty
                // list.
                List<Models.BillDeliveryType> s = new List<Models.BillDeliveryType>();
                // Read moves forward one row at a time and returns false after the last row. The
                // reader cannot be rewound, so a reader that was already partly read yields only
                // the rows that remain.
                while (rdr.Read())
                {
                    // Each column is found by nameof of the matching property, so the SELECT must
                    // return a column with exactly that name for every property listed. Renaming a
                    // property changes the column name asked for, and the SqlDataReader string
                    // indexer throws IndexOutOfRangeException when no such column exists.
                    // Non-nullable properties get a helper with a default argument (0, empty
                    // string, false); the ...Null helpers take only the raw value.
                    Models.BillDeliveryType r = new Models.BillDeliveryType
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BillDeliveryType.EntryID)], 0),
                        BillDeliveryTypeName = Utils.GetDBString(rdr[nameof(Models.BillDeliveryType.BillDeliveryTypeName)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BillDeliveryType.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BillDeliveryType.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BillDeliveryType.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BillDeliveryType.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BillDeliveryType.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BillDeliveryType.SysRowVersion)], 0),

                    };
                    // Rows are added in the order the reader returns them, so any ORDER BY in the
                    // SQL carries through to the list.
                    s.Add(r);
                }
                // Returning from inside the using disposes the reader as control leaves the block,
                // after every row has been read into the list.
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BilledCustomerAttachment>> BilledCustomerAttachment(string sql)
        {
            // Declared async but contains no await, so the reading runs synchronously inside the
            // call and the returned task is already complete. Awaiting it gives no concurrency,
            // and a null from the reader overload arrives as a completed task holding null.
            return DTO.BilledCustomerAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Same work as the async form, returned directly instead of wrapped in a task. Both go
        /// through one reader overload, so a mapping change is made in that overload only.
        /// </summary>
        public static List<Models.BilledCustomerAttachment> BilledCustomerAttachment_X(string sql)
        {
            return DTO.BilledCustomerAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps customer attachment rows. BilledCustomerFK is read as a non-nullable int with 0 as
        /// default, while FileSize and AttachmentType use the nullable helper and may stay null.
        /// </summary>
        public static List<Models.BilledCustomerAttachment> BilledCustomerAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null before any list exists; leaving the using then does
                // nothing, because there is nothing to dispose.
                if (rdr == null) return null;
                // Holds one entry per row read.
                List<Models.BilledCustomerAttachment> s = new List<Models.BilledCustomerAttachment>();
                // For an empty result set, the first Read returns false, the body never runs, and
                // an empty list is returned.
                while (rdr.Read())
                {
                    // Filename, MimeType, Notes and SysRef get an empty-string default.
                    // SysRowVersion goes through the 64-bit helper with 0 as default, unlike the
                    // 32-bit reads around it.
                    Models.BilledCustomerAttachment r = new Models.BilledCustomerAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BilledCustomerAttachment.EntryID)], 0),
                        BilledCustomerFK = Utils.GetDBInt32(rdr[nameof(Models.BilledCustomerAttachment.BilledCustomerFK)], 0),
                        Filename = Utils.GetDBString(rdr[nameof(Models.BilledCustomerAttachment.Filename)], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachment.FileSize)]),
                        MimeType = Utils.GetDBString(rdr[nameof(Models.BilledCustomerAttachment.MimeType)], ""),
                        Notes = Utils.GetDBString(rdr[nameof(Models.BilledCustomerAttachment.Notes)], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachment.AttachmentType)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachment.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledCustomerAttachment.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachment.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledCustomerAttachment.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BilledCustomerAttachment.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BilledCustomerAttachment.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BilledCustomerAttachment.SysRef)], ""),

                    };
                    // One attachment per row, kept in reader order.
                    s.Add(r);
                }
                // The reader is disposed on the way out, after the loop has read the last row.
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BilledCustomerAttachmentType>> BilledCustomerAttachmentType(string sql)
        {
            // Async only in signature; no await runs, so the caller is blocked until every row is
            // mapped.
            return DTO.BilledCustomerAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous twin of the async form, using the same reader overload.
        /// </summary>
        public static List<Models.BilledCustomerAttachmentType> BilledCustomerAttachmentType_X(string sql)
        {
            return DTO.BilledCustomerAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps customer attachment type rows. IsRequired is read with false as default, so a row
        /// without a value for it comes back as not required, if the helper falls back to its
        /// default argument.
        /// </summary>
        public static List<Models.BilledCustomerAttachmentType> BilledCustomerAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader ends the call with null; a valid reader with zero rows still
                // yields an empty list.
                if (rdr == null)
                    return null;
                // Allocated per call; the method keeps no state between calls.
                List<Models.BilledCustomerAttachmentType> s = new List<Models.BilledCustomerAttachmentType>();
                // The loop stops at the first false from Read, so it visits each row exactly once.
                while (rdr.Read())
                {
                    // Apart from its name column and IsRequired, this type carries only the common
                    // audit columns: creator, updater, their timestamps, IsDeleted and
                    // SysRowVersion.
                    Models.BilledCustomerAttachmentType r = new Models.BilledCustomerAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BilledCustomerAttachmentType.EntryID)], 0),
                        BilledCustomerAttachmentTypeName = Utils.GetDBString(rdr[nameof(Models.BilledCustomerAttachmentType.BilledCustomerAttachmentTypeName)], ""),
                        IsRequired = Utils.GetDBBool(rdr[nameof(Models.BilledCustomerAttachmentType.IsRequired)], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachmentType.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledCustomerAttachmentType.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledCustomerAttachmentType.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledCustomerAttachmentType.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BilledCustomerAttachmentType.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BilledCustomerAttachmentType.SysRowVersion)], 0),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BilledPropertyAttachment>> BilledPropertyAttachment(string sql)
        {
            // Same pattern as the customer attachment loader: no await inside, so the task
            // completes before it is returned.
            return DTO.BilledPropertyAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Returns the reader overload's list directly, null included.
        /// </summary>
        public static List<Models.BilledPropertyAttachment> BilledPropertyAttachment_X(string sql)
        {
            return DTO.BilledPropertyAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps property attachment rows. The columns match the customer attachment mapping except
        /// that the parent key is BilledPropertyFK, read with 0 as default.
        /// </summary>
        public static List<Models.BilledPropertyAttachment> BilledPropertyAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null without building a list.
                if (rdr == null) return null;
                List<Models.BilledPropertyAttachment> s = new List<Models.BilledPropertyAttachment>();
                while (rdr.Read())
                {
                    // A missing column throws before the object is added, the using disposes the
                    // reader, and the caller receives no partial list.
                    Models.BilledPropertyAttachment r = new Models.BilledPropertyAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BilledPropertyAttachment.EntryID)], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr[nameof(Models.BilledPropertyAttachment.BilledPropertyFK)], 0),
                        Filename = Utils.GetDBString(rdr[nameof(Models.BilledPropertyAttachment.Filename)], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachment.FileSize)]),
                        MimeType = Utils.GetDBString(rdr[nameof(Models.BilledPropertyAttachment.MimeType)], ""),
                        Notes = Utils.GetDBString(rdr[nameof(Models.BilledPropertyAttachment.Notes)], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachment.AttachmentType)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachment.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledPropertyAttachment.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachment.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledPropertyAttachment.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BilledPropertyAttachment.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BilledPropertyAttachment.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BilledPropertyAttachment.SysRef)], ""),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BilledPropertyAttachmentType>> BilledPropertyAttachmentType(string sql)
        {
            // Async wrapper without await; the mapping happens synchronously during the call.
            return DTO.BilledPropertyAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous entry point for the same mapping.
        /// </summary>
        public static List<Models.BilledPropertyAttachmentType> BilledPropertyAttachmentType_X(string sql)
        {
            return DTO.BilledPropertyAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps property attachment type rows, including IsRequired with false as default.
        /// </summary>
        public static List<Models.BilledPropertyAttachmentType> BilledPropertyAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader gives null, which callers must tell apart from an empty list.
                if (rdr == null) return null;
                List<Models.BilledPropertyAttachmentType> s = new List<Models.BilledPropertyAttachmentType>();
                while (rdr.Read())
                {
                    // Each property is read from the column with its own name, so the SELECT must
                    // supply all nine columns.
                    Models.BilledPropertyAttachmentType r = new Models.BilledPropertyAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BilledPropertyAttachmentType.EntryID)], 0),
                        BilledPropertyAttachmentTypeName = Utils.GetDBString(rdr[nameof(Models.BilledPropertyAttachmentType.BilledPropertyAttachmentTypeName)], ""),
                        IsRequired = Utils.GetDBBool(rdr[nameof(Models.BilledPropertyAttachmentType.IsRequired)], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachmentType.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledPropertyAttachmentType.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BilledPropertyAttachmentType.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BilledPropertyAttachmentType.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BilledPropertyAttachmentType.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BilledPropertyAttachmentType.SysRowVersion)], 0),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHole>> BoreHole(string sql)
        {
            // No await inside; the returned task is already complete and holds the reader
            // overload's list or null.
            return DTO.BoreHole(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous form for bore-hole rows.
        /// </summary>
        public static List<Models.BoreHole> BoreHole_X(string sql)
        {
            return DTO.BoreHole(Utils.W(sql));
        }
        /// <summary>
        /// Maps bore-hole rows, one BoreHole per row, with a null reader giving null.
        /// </summary>
        public static List<Models.BoreHole> BoreHole(SqlDataReader rdr)
        {
            using (rdr)
            {
                // The early return comes before any Read call, so no row is read from a null
                // reader.
                if (rdr == null)
                    return null;
                List<Models.BoreHole> s = new List<Models.BoreHole>();
                while (rdr.Read())
                {
                    // Depth is read as a non-nullable int with 0 as default, while
                    // DistanceToNearestSepticTank and PumpCapacity use the nullable helper.
                    // DateDrilled, DateAbandoned and LastInspectionDate are all nullable dates.
                    // IsMetered, IsTreated and IsPotable each get false as default.
                    Models.BoreHole r = new Models.BoreHole
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHole.EntryID)], 0),
                        BilledPropertyFK = Utils.GetDBInt32(rdr[nameof(Models.BoreHole.BilledPropertyFK)], 0),
                        BoreHoleId = Utils.GetDBString(rdr[nameof(Models.BoreHole.BoreHoleId)], ""),
                        DateDrilled = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHole.DateDrilled)]),
                        DrilledByFK = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHole.DrilledByFK)]),
                        Depth = Utils.GetDBInt32(rdr[nameof(Models.BoreHole.Depth)], 0),
                        IsMetered = Utils.GetDBBool(rdr[nameof(Models.BoreHole.IsMetered)], false),
                        IsTreated = Utils.GetDBBool(rdr[nameof(Models.BoreHole.IsTreated)], false),
                        IsPotable = Utils.GetDBBool(rdr[nameof(Models.BoreHole.IsPotable)], false),
                        DateAbandoned = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHole.DateAbandoned)]),
                        DistanceToNearestSepticTank = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHole.DistanceToNearestSepticTank)]),
                        PumpCapacity = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHole.PumpCapacity)]),
                        LastInspectionDate = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHole.LastInspectionDate)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHole.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHole.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHole.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHole.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHole.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHole.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BoreHole.SysRef)], ""),

                    };
                    // Bore holes keep the reader's row order.
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleAttachment>> BoreHoleAttachment(string sql)
        {
            // Async in signature only; everything runs before the task is returned.
            return DTO.BoreHoleAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Synchronous form for bore-hole attachment rows.
        /// </summary>
        public static List<Models.BoreHoleAttachment> BoreHoleAttachment_X(string sql)
        {
            return DTO.BoreHoleAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps bore-hole attachment rows, keyed to their parent by BoreHoleFK with 0 as default.
        /// The other columns follow the billed attachment mappings.
        /// </summary>
        public static List<Models.BoreHoleAttachment> BoreHoleAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Models.BoreHoleAttachment> s = new List<Models.BoreHoleAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType can stay null; the text columns get an
                    // empty-string default.
                    Models.BoreHoleAttachment r = new Models.BoreHoleAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleAttachment.EntryID)], 0),
                        BoreHoleFK = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleAttachment.BoreHoleFK)], 0),
                        Filename = Utils.GetDBString(rdr[nameof(Models.BoreHoleAttachment.Filename)], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachment.FileSize)]),
                        MimeType = Utils.GetDBString(rdr[nameof(Models.BoreHoleAttachment.MimeType)], ""),
                        Notes = Utils.GetDBString(rdr[nameof(Models.BoreHoleAttachment.Notes)], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachment.AttachmentType)]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachment.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleAttachment.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachment.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleAttachment.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHoleAttachment.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHoleAttachment.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BoreHoleAttachment.SysRef)], ""),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleAttachmentType>> BoreHoleAttachmentType(string sql)
        {
            // No await; the completed task wraps the list or null.
            return DTO.BoreHoleAttachmentType(Utils.W(sql));
        }
        public static List<Models.BoreHoleAttachmentType> BoreHoleAttachmentType_X(string sql)
        {
            return DTO.BoreHoleAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps bore-hole attachment type rows, with IsRequired defaulting to false.
        /// </summary>
        public static List<Models.BoreHoleAttachmentType> BoreHoleAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Models.BoreHoleAttachmentType> s = new List<Models.BoreHoleAttachmentType>();
                while (rdr.Read())
                {
                    // Needs the same nine columns as the other attachment type mappings, under
                    // this type's own property names.
                    Models.BoreHoleAttachmentType r = new Models.BoreHoleAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleAttachmentType.EntryID)], 0),
                        BoreHoleAttachmentTypeName = Utils.GetDBString(rdr[nameof(Models.BoreHoleAttachmentType.BoreHoleAttachmentTypeName)], ""),
                        IsRequired = Utils.GetDBBool(rdr[nameof(Models.BoreHoleAttachmentType.IsRequired)], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachmentType.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleAttachmentType.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleAttachmentType.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleAttachmentType.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHoleAttachmentType.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHoleAttachmentType.SysRowVersion)], 0),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleCriteria>> BoreHoleCriteria(string sql)
        {
            // Async without await, like the other string entry points.
            return DTO.BoreHoleCriteria(Utils.W(sql));
        }
        public static List<Models.BoreHoleCriteria> BoreHoleCriteria_X(string sql)
        {
            return DTO.BoreHoleCriteria(Utils.W(sql));
        }
        /// <summary>
        /// Maps bore-hole criteria rows: a name plus the audit columns.
        /// </summary>
        public static List<Models.BoreHoleCriteria> BoreHoleCriteria(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Models.BoreHoleCriteria> s = new List<Models.BoreHoleCriteria>();
                while (rdr.Read())
                {
                    // Only EntryID and the name are specific to this type; EntryID defaults to 0
                    // through the non-nullable helper.
                    Models.BoreHoleCriteria r = new Models.BoreHoleCriteria
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleCriteria.EntryID)], 0),
                        BoreHoleCriteriaName = Utils.GetDBString(rdr[nameof(Models.BoreHoleCriteria.BoreHoleCriteriaName)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleCriteria.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleCriteria.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleCriteria.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleCriteria.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHoleCriteria.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHoleCriteria.SysRowVersion)], 0),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleIssue>> BoreHoleIssue(string sql)
        {
            // No await; the task is complete on return.
            return DTO.BoreHoleIssue(Utils.W(sql));
        }
        public static List<Models.BoreHoleIssue> BoreHoleIssue_X(string sql)
        {
            return DTO.BoreHoleIssue(Utils.W(sql));
        }
        /// <summary>
        /// Maps bore-hole issue rows, linked to a bore hole by BoreHoleFK.
        /// </summary>
        public static List<Models.BoreHoleIssue> BoreHoleIssue(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Models.BoreHoleIssue> s = new List<Models.BoreHoleIssue>();
                while (rdr.Read())
                {
                    // InspectionDate goes through GetDBDateTime with no default argument, unlike
                    // the nullable audit dates. How a database null in that column is handled
                    // therefore depends on that helper alone.
                    Models.BoreHoleIssue r = new Models.BoreHoleIssue
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssue.EntryID)], 0),
                        BoreHoleFK = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssue.BoreHoleFK)], 0),
                        InspectionDate = Utils.GetDBDateTime(rdr[nameof(Models.BoreHoleIssue.InspectionDate)]),
                        Notes = Utils.GetDBString(rdr[nameof(Models.BoreHoleIssue.Notes)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleIssue.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleIssue.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleIssue.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleIssue.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHoleIssue.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHoleIssue.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BoreHoleIssue.SysRef)], ""),

                    };
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleIssueDetails>> BoreHoleIssueDetails(string sql)
        {
            // Async without await; all reading happens inside the call.
            return DTO.BoreHoleIssueDetails(Utils.W(sql));
        }
        public static List<Models.BoreHoleIssueDetails> BoreHoleIssueDetails_X(string sql)
        {
            return DTO.BoreHoleIssueDetails(Utils.W(sql));
        }
        /// <summary>
        /// Maps issue detail rows, each tied to an issue and a criterion through two non-nullable
        /// keys.
        /// </summary>
        public static List<Models.BoreHoleIssueDetails> BoreHoleIssueDetails(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null)
                    return null;
                List<Models.BoreHoleIssueDetails> s = new List<Models.BoreHoleIssueDetails>();
                while (rdr.Read())
                {
                    // BoreHoleIssueFK, BoreHoleCriteriaFK and MeasuredValue all default to 0. A
                    // detail row with no measured value therefore reads the same as one measured
                    // at 0, if the helper falls back to its default argument.
                    Models.BoreHoleIssueDetails r = new Models.BoreHoleIssueDetails
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssueDetails.EntryID)], 0),
                        BoreHoleIssueFK = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssueDetails.BoreHoleIssueFK)], 0),
                        BoreHoleCriteriaFK = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssueDetails.BoreHoleCriteriaFK)], 0),
                        MeasuredValue = Utils.GetDBInt32(rdr[nameof(Models.BoreHoleIssueDetails.MeasuredValue)], 0),
                        Notes = Utils.GetDBString(rdr[nameof(Models.BoreHoleIssueDetails.Notes)], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleIssueDetails.CreatedBy)]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleIssueDetails.CreatedOn)]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.BoreHoleIssueDetails.UpdatedBy)]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.BoreHoleIssueDetails.UpdatedOn)]),
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.BoreHoleIssueDetails.IsDeleted)], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.BoreHoleIssueDetails.SysRowVersion)], 0),
                        SysRef = Utils.GetDBString(rdr[nameof(Models.BoreHoleIssueDetails.SysRef)], ""),

                    };
                    // Details are appended in reader order, so grouping by issue depends on the
                    // SQL's ORDER BY.
                    s.Add(r);
                }
                return s;
            }
        }
        // -----------------------------
        public static async Task<List<Models.BoreHoleUsage>> BoreHoleUsage(string sql)
        {
            // Like the other async forms it contains no await. It passes Utils.W's result to the
            // DTO.BoreHoleUsage overload chosen by that result's type and returns what comes back
            // in a completed task.
            return DTO.BoreHoleUsage(Utils.W(sql));
        }
    }
}
