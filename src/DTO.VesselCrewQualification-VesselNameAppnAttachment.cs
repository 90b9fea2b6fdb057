/*
 * Turns SQL result sets into lists of vessel crew, engine, flag, insurance, material and name
 * records, one object per row in the order the reader yields them. For most record types, a
 * Task-returning string method builds its own list, an _X method passes the reader from Utils.W to
 * a reader overload, and that overload owns and disposes the reader it is handed. Only
 * VesselEngine, VesselFlag and VesselFlagAttachment await Utils.V; the other string methods call
 * Utils.W and await nothing. Each type's mapping is written out twice, so the column names and
 * helpers in the two copies have to stay in step.
 */
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{

    public static partial class DTO
    {

        /// <summary>
        /// Synchronous entry point that runs the query and hands the reader to the reader overload,
        /// which then owns and disposes it.
        /// </summary>
        public static List<VesselCrewQualification> VesselCrewQualification_X(string sql) { return VesselCrewQualification(Utils.W(sql)); }
        /// <summary>
        /// Takes ownership of the reader: the using block disposes it on every path, so callers
        /// must not read from it or close it afterwards.
        /// </summary>
        public static List<VesselCrewQualification> VesselCrewQualification(SqlDataReader rdr)
        {
            // The reader sits in a using block, so an exception from Read or from a column lookup
            // still disposes it. The half-built list is dropped and the exception reaches the
            // caller of _X or of this overload.
            using (rdr)
            {
                // A null reader gives null, while a query with no rows gives an empty list, so
                // callers have to tell these two apart. The null check may sit inside the using
                // block because C# skips Dispose on a null resource.
                if (rdr == null)
                    return null;

                // A new list is made on every call, so a caller may add to or remove from the
                // result without affecting the list from any other call.
                List<VesselCrewQualification> lst = new List<VesselCrewQualification>();
                // Rows are added in the order the reader returns them, so any ORDER BY in the
                // query carries through to the list.
                while (rdr.Read())
                {
                    // Each column is looked up by name, so the query must return every column
                    // listed here. SqlDataReader throws IndexOutOfRangeException for a name that
                    // is not in the result set.
                    VesselCrewQualification obj = new VesselCrewQualification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,

                        VesselCrewQualificationName = Utils.GetDBString(rdr["VesselCrewQualificationName"], "")
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };


                    // Example: rows that arrive with EntryID 7, 3 and 9 give a list whose EntryID
                    // values read 7, 3, 9, each in a separate object.
                    lst.Add(obj);
                }

                // This return runs only after Read has reported false, so every row has been
                // mapped. Leaving the using block here disposes the reader.
                return lst;

            }
        }



        /// <summary>
        /// Runs the query and maps every row to a VesselCrewRole. Returns null when no reader comes
        /// back and an empty list when there are no rows.
        /// </summary>
        public static async Task<List<VesselCrewRole>> VesselCrewRole(string sql)
        {
            // The reader is created and disposed here, so no reader escapes this method.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                // No await appears in this method, so the body runs to completion on the calling
                // thread and the task it returns is already finished. An exception thrown here is
                // stored in that task and surfaces when the caller awaits it.
                if (rdr == null)
                    return null;

                // Creating the list before the loop is what makes a query with no rows return an
                // empty list with Count 0 instead of null.
                List<VesselCrewRole> lst = new List<VesselCrewRole>();
                // Each pass moves to the next row. The field reads inside the loop see only the
                // current row, and the loop ends when Read returns false after the last row.
                while (rdr.Read())
                {
                    // Unlike the VesselCrewQualification mapper above, this record reads
                    // CrewRoleName and no qualification name. The other seven fields use the same
                    // helpers.
                    VesselCrewRole obj = new VesselCrewRole
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,

                        CrewRoleName = Utils.GetDBString(rdr["CrewRoleName"], "")
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };


                    // Appending keeps read order, so list index i holds result row i, counting
                    // from 0.
                    lst.Add(obj);
                }

                // The reader is disposed as this return leaves the using block, after the list is
                // complete.
                return lst;

            }
                        
        }

        /// <summary>
        /// Carries the _X suffix because the string-parameter name VesselCrewRole is taken by the
        /// Task-returning overload. Renaming it would change which overload existing callers bind
        /// to.
        /// </summary>
        public static List<VesselCrewRole> VesselCrewRole_X(string sql) { return VesselCrewRole(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. A null reader returns null rather than an empty list.
        /// </summary>
        public static List<VesselCrewRole> VesselCrewRole(SqlDataReader rdr)
        {
            // The reader comes from outside but is disposed here, so a caller that wanted to read
            // more from it after this call will find it closed.
            using (rdr)
            {
                // A call to VesselCrewRole with a literal null does not compile, because both the
                // string overload and the reader overload accept it. A null reaches this check
                // only through a typed reader variable, such as the value _X passes on.
                if (rdr == null)
                    return null;

                List<VesselCrewRole> lst = new List<VesselCrewRole>();
                // The loop has no row limit, so the list grows with every row the query returns.
                // Limiting the number of rows is up to the SQL.
                while (rdr.Read())
                {
                    // CrewRoleName receives "" as the second argument of the string helper, and
                    // the four audit fields use the Null-suffixed helpers.
                    VesselCrewRole obj = new VesselCrewRole
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,

                        CrewRoleName = Utils.GetDBString(rdr["CrewRoleName"], "")
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };


                    // Two rows with the same EntryID still give two list entries, because nothing
                    // here removes duplicates.
                    lst.Add(obj);
                }

                // An empty list here means the reader was valid but returned no rows, and callers
                // can tell that apart from the null returned by the check above.
                return lst;

            }
        }



        /// <summary>
        /// Maps rows that link a crew role to a qualification. Both foreign keys are read with the
        /// non-nullable helper, so every row yields an int for each.
        /// </summary>
        public static async Task<List<VesselCrewRoleQualification>> VesselCrewRoleQualification(string sql)
        {
            // As in the string VesselCrewRole, the reader comes from Utils.W and nothing is
            // awaited, so the query and the read loop finish before the returned task does.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                // A null reader returns null before any list exists, so a caller that loops over
                // the result has to check for null first.
                if (rdr == null)
                    return null;

                // The list starts empty, so a query with no matching rows yields Count 0.
                List<VesselCrewRoleQualification> lst = new List<VesselCrewRoleQualification>();
                while (rdr.Read())
                {
                    // The two FK values are copied as read. This mapper does not check that the
                    // referenced role or qualification rows exist.
                    VesselCrewRoleQualification obj = new VesselCrewRoleQualification
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                
                         VesselCrewRoleFK = Utils.GetDBInt32(rdr["VesselCrewRoleFK"],0)
                         ,
                         VesselCrewQualificationFK = Utils.GetDBInt32(rdr["VesselCrewQualificationFK"],0)
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Each row is a separate object, so a role paired with two qualifications
                    // appears as two entries that share the same VesselCrewRoleFK.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The reader overload consumes and disposes the reader from Utils.W before this method
        /// returns, so the caller receives a finished list and no open reader.
        /// </summary>
        public static List<VesselCrewRoleQualification> VesselCrewRoleQualification_X(string sql) { return VesselCrewRoleQualification(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. The column set must match the async version, including
        /// SysRef, which the plain role and qualification records do not read.
        /// </summary>
        public static List<VesselCrewRoleQualification> VesselCrewRoleQualification(SqlDataReader rdr)
        {
            // The reader handed in is disposed on whatever path leaves this block: a return, the
            // null check or an exception from a lookup.
            using (rdr)
            {
                // A null here returns null, while an empty result set returns an empty list
                // instead.
                if (rdr == null)
                    return null;

                List<VesselCrewRoleQualification> lst = new List<VesselCrewRoleQualification>();
                // This loop is identical to the one in the async version, so a change to how rows
                // are read belongs in both.
                while (rdr.Read())
                {
                    // With SysRef included, ten columns are looked up per row: EntryID, the two
                    // FKs, the four audit fields, IsDeleted, SysRowVersion and SysRef.
                    VesselCrewRoleQualification obj = new VesselCrewRoleQualification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselCrewRoleFK = Utils.GetDBInt32(rdr["VesselCrewRoleFK"], 0)
                         ,
                        VesselCrewQualificationFK = Utils.GetDBInt32(rdr["VesselCrewQualificationFK"], 0)
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                         ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Example: three rows give Count 3, in the order Read returned them.
                    lst.Add(obj);
                }

                // Null and an empty list are the only two results that carry no records, so
                // callers should handle both.
                return lst;

            }
        }

        /// <summary>
        /// Awaits the reader from WAsync, unlike the methods that call W directly. The rows
        /// themselves are still read with the synchronous Read.
        /// </summary>
        public static async Task<List<VesselEngine>> VesselEngine(string sql)
        {
            // If Utils.V throws, the returned task is faulted and the using body never runs,
            // because there is no reader yet to dispose. A null result leads to the null return
            // below.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                // A null reader is still possible after the await, and this check returns null for
                // it rather than an empty list.
                if (rdr == null)
                    return null;

                // An empty list, not null, results when the awaited reader has no rows.
                List<VesselEngine> lst = new List<VesselEngine>();
                while (rdr.Read())
                {
                    // EngineNumber is read with GetDBByte, the only byte field in this file, while
                    // VesselFK and EngineTypeFK go through GetDBInt32 with 0 as the second
                    // argument.
                    VesselEngine obj = new VesselEngine
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,
                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                        ,
                        EngineTypeFK = Utils.GetDBInt32(rdr["EngineTypeFK"], 0)
                        ,
                        EngineNumber = Utils.GetDBByte(rdr["EngineNumber"], 0)
                        ,
                        EngineId = Utils.GetDBString(rdr["EngineId"], "")
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Rows that share a VesselFK stay separate entries, distinguished by EntryID.
                    lst.Add(obj);
                }

                // Only the first result set is read. NextResult is never called, so any further
                // sets the query returns are skipped when the reader is disposed here.
                return lst;

            }
        }

        /// <summary>
        /// Unlike the async VesselEngine, which awaits Utils.V, this entry point takes its reader
        /// from Utils.W and returns without any await.
        /// </summary>
        public static List<VesselEngine> VesselEngine_X(string sql) { return VesselEngine(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. Keep the column list in step with the async
        /// VesselEngine so both paths build identical records.
        /// </summary>
        public static List<VesselEngine> VesselEngine(SqlDataReader rdr)
        {
            // Disposing here makes the passed-in reader single-use: after this call it cannot be
            // read again or given to another mapper.
            using (rdr)
            {
                // Returning null here, before the loop, is the only way this overload yields no
                // list at all.
                if (rdr == null)
                    return null;

                // The list starts empty, so zero rows give Count 0, while a null reader has
                // already returned null.
                List<VesselEngine> lst = new List<VesselEngine>();
                while (rdr.Read())
                {
                    // EngineId receives "" as its second argument, and SysRef is read here just as
                    // in the async VesselEngine.
                    VesselEngine obj = new VesselEngine
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,

                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                        ,
                        EngineTypeFK = Utils.GetDBInt32(rdr["EngineTypeFK"], 0)
                        ,
                        EngineNumber = Utils.GetDBByte(rdr["EngineNumber"], 0)
                        ,
                        EngineId = Utils.GetDBString(rdr["EngineId"], "")
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Example: two engine rows for one vessel give two entries with the same
                    // VesselFK and different EntryID values.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// Maps flag registration rows. DateStarted is read without the Null helper while
        /// DateStopped keeps null, so a row with no stop date stays distinct from one that has a
        /// real date.
        /// </summary>
        public static async Task<List<VesselFlag>> VesselFlag(string sql)
        {
            // A null from the awaited Utils.V makes this method return null, the same outcome as
            // in the synchronous VesselFlag overload.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselFlag> lst = new List<VesselFlag>();
                while (rdr.Read())
                {
                    // Nothing here compares DateStopped with DateStarted, so a row whose stop date
                    // precedes its start date is mapped as it stands.
                    VesselFlag obj = new VesselFlag
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,
                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                        ,
                        FlagFK = Utils.GetDBInt32(rdr["FlagFK"], 0)
                        ,
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"])
                        ,
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Rows that share a VesselFK remain separate entries, one per row, in read
                    // order.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The reader from Utils.W is disposed inside the reader overload, so this method leaves
        /// nothing open.
        /// </summary>
        public static List<VesselFlag> VesselFlag_X(string sql) { return VesselFlag(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. Field handling matches the async VesselFlag, including
        /// the nullable DateStopped.
        /// </summary>
        public static List<VesselFlag> VesselFlag(SqlDataReader rdr)
        {
            // Disposal in this using block covers every exit, including an exception thrown by a
            // missing column.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselFlag> lst = new List<VesselFlag>();
                while (rdr.Read())
                {
                    // FlagFK and VesselFK both get 0 as the second argument of GetDBInt32, while
                    // the audit user and time fields use the Null-suffixed helpers.
                    VesselFlag obj = new VesselFlag
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                        ,

                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                        ,
                        FlagFK = Utils.GetDBInt32(rdr["FlagFK"], 0)
                        ,
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"])
                        ,
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
                        ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                        ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                        ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                        ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                        ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                        ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                        ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Example: a query with one row gives a list of Count 1 whose entry holds that
                    // row's values.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// Maps attachment rows that belong to a flag registration through VesselFlagFK. FileSize
        /// and AttachmentType are read as nullable, while Filename, MimeType and Notes receive ""
        /// as their second argument.
        /// </summary>
        public static async Task<List<VesselFlagAttachment>> VesselFlagAttachment(string sql)
        {
            // The reader is awaited from Utils.V, so this method may yield before any row is read.
            // The using block still disposes the reader once the list is returned or an exception
            // escapes.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselFlagAttachment> lst = new List<VesselFlagAttachment>();
                while (rdr.Read())
                {
                    // The row's VesselFlagFK is copied as read. This method does not load or check
                    // the parent flag registration.
                    VesselFlagAttachment obj = new VesselFlagAttachment
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                         VesselFlagFK = Utils.GetDBInt32(rdr["VesselFlagFK"],0)
                         ,
                         Filename = Utils.GetDBString(rdr["Filename"], "")
                         ,
                         FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
                         ,
                         MimeType = Utils.GetDBString(rdr["MimeType"], "")
                         ,
                         Notes = Utils.GetDBString(rdr["Notes"], "")
                         ,
                         AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Rows that share a VesselFlagFK stay separate entries in read order.
                    lst.Add(obj);
                }

                // The reader is disposed once this return leaves the using block, after being read
                // on whatever thread resumed after the await.
                return lst;

            }
        }

        /// <summary>
        /// The reader from Utils.W is used up and disposed by the reader overload before this
        /// method returns.
        /// </summary>
        public static List<VesselFlagAttachment> VesselFlagAttachment_X(string sql) { return VesselFlagAttachment(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. The columns read must stay the same as in the async
        /// VesselFlagAttachment.
        /// </summary>
        public static List<VesselFlagAttachment> VesselFlagAttachment(SqlDataReader rdr)
        {
            // Once the reader is handed to this method it belongs here, and any later use by the
            // caller finds it disposed.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselFlagAttachment> lst = new List<VesselFlagAttachment>();
                while (rdr.Read())
                {
                    // All fourteen columns are looked up by name for every row, so the query must
                    // select each of them, SysRef included.
                    VesselFlagAttachment obj = new VesselFlagAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselFlagFK = Utils.GetDBInt32(rdr["VesselFlagFK"], 0)
                         ,
                        Filename = Utils.GetDBString(rdr["Filename"], "")
                         ,
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
                         ,
                        MimeType = Utils.GetDBString(rdr["MimeType"], "")
                         ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                         ,
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                         ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    lst.Add(obj);
                }

                return lst;

            }
        }



        /// <summary>
        /// Maps attachment type rows, each with its IsRequired flag; false is passed as that flag's
        /// second argument.
        /// </summary>
        public static async Task<List<VesselFlagAttachmentType>> VesselFlagAttachmentType(string sql)
        {
            // This method takes its reader from Utils.W and awaits nothing, so the whole read
            // completes before the task is handed back.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselFlagAttachmentType> lst = new List<VesselFlagAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired is copied for each type row. This mapper does not check which
                    // required types an attachment set contains.
                    VesselFlagAttachmentType obj = new VesselFlagAttachmentType
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                
                         VesselFlagAttachmentTypeName = Utils.GetDBString(rdr["VesselFlagAttachmentTypeName"], "")
                         ,
                         IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)

                    };


                    // Example: two type rows, one with IsRequired true and one with false, give
                    // two entries in that order.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The list comes from the reader overload, which disposes the Utils.W reader first.
        /// </summary>
        public static List<VesselFlagAttachmentType> VesselFlagAttachmentType_X(string sql) { return VesselFlagAttachmentType(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. Null in gives null out, and no rows gives an empty
        /// list.
        /// </summary>
        public static List<VesselFlagAttachmentType> VesselFlagAttachmentType(SqlDataReader rdr)
        {
            // The using block disposes the passed-in reader on every exit, including the early
            // null return below.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                // A new list is made per call, so callers may change it freely.
                List<VesselFlagAttachmentType> lst = new List<VesselFlagAttachmentType>();
                while (rdr.Read())
                {
                    // Nine columns are read per row, and SysRef is not among them. A query that
                    // also selects SysRef still works, because columns that are never read are
                    // ignored.
                    VesselFlagAttachmentType obj = new VesselFlagAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselFlagAttachmentTypeName = Utils.GetDBString(rdr["VesselFlagAttachmentTypeName"], "")
                         ,
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };


                    // IsDeleted is copied into each entry and not used to skip rows, so rows with
                    // IsDeleted true appear in the list unless the query leaves them out.
                    lst.Add(obj);
                }

                return lst;

            }
        }



        /// <summary>
        /// Maps insurance cover rows. InsuranceCompany is read as a plain int, not an FK-suffixed
        /// column. CoverageStartDate and CoverageExpiryDate use the non-nullable date helper, while
        /// BillDetailsFK may be null.
        /// </summary>
        public static async Task<List<VesselInsurance>> VesselInsurance(string sql)
        {
            // Like the other methods here that call Utils.W directly, this one awaits nothing, so
            // it runs synchronously and returns a completed task.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselInsurance> lst = new List<VesselInsurance>();
                while (rdr.Read())
                {
                    // No check here compares CoverageExpiryDate with CoverageStartDate, so a cover
                    // whose expiry precedes its start is mapped as it stands.
                    VesselInsurance obj = new VesselInsurance
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                         VesselFK = Utils.GetDBInt32(rdr["VesselFK"],0)
                         ,
                         InsuranceCompany = Utils.GetDBInt32(rdr["InsuranceCompany"],0)
                         ,
                         InsuranceTypeFK = Utils.GetDBInt32(rdr["InsuranceTypeFK"],0)
                         ,
                         CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"])
                         ,
                         CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"])
                         ,
                         InsuranceRef = Utils.GetDBString(rdr["InsuranceRef"], "")
                         ,
                         BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"])
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Rows that share a VesselFK and an InsuranceTypeFK stay separate entries,
                    // because nothing here merges them.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The reader overload builds the list and disposes the reader before this method returns.
        /// </summary>
        public static List<VesselInsurance> VesselInsurance_X(string sql) { return VesselInsurance(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. It reads the same columns as the async VesselInsurance.
        /// </summary>
        public static List<VesselInsurance> VesselInsurance(SqlDataReader rdr)
        {
            // The reader given here is disposed when this block exits, so it cannot be reused
            // after the call.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselInsurance> lst = new List<VesselInsurance>();
                while (rdr.Read())
                {
                    // InsuranceCompany, VesselFK and InsuranceTypeFK all get 0 as the second
                    // argument of GetDBInt32. BillDetailsFK is the only key that uses the
                    // Null-suffixed helper.
                    VesselInsurance obj = new VesselInsurance
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                         ,
                        InsuranceCompany = Utils.GetDBInt32(rdr["InsuranceCompany"], 0)
                         ,
                        InsuranceTypeFK = Utils.GetDBInt32(rdr["InsuranceTypeFK"], 0)
                         ,
                        CoverageStartDate = Utils.GetDBDateTime(rdr["CoverageStartDate"])
                         ,
                        CoverageExpiryDate = Utils.GetDBDateTime(rdr["CoverageExpiryDate"])
                         ,
                        InsuranceRef = Utils.GetDBString(rdr["InsuranceRef"], "")
                         ,
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"])
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                         ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    lst.Add(obj);
                }

                return lst;

            }
        }



        /// <summary>
        /// Maps hull material lookup rows, which carry a name and the audit columns but no SysRef.
        /// </summary>
        public static async Task<List<VesselMaterial>> VesselMaterial(string sql)
        {
            // This reader comes from Utils.W with no await, so the task this method returns is
            // already complete when the caller gets it.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselMaterial> lst = new List<VesselMaterial>();
                while (rdr.Read())
                {
                    // VesselMaterialName receives "" as its second argument, and only eight
                    // columns are read per row.
                    VesselMaterial obj = new VesselMaterial
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                
                         VesselMaterialName = Utils.GetDBString(rdr["VesselMaterialName"], "")
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)

                    };


                    // Example: a query that returns no rows never reaches this line, and the
                    // method returns an empty list.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The reader overload disposes the Utils.W reader before this method returns its list.
        /// </summary>
        public static List<VesselMaterial> VesselMaterial_X(string sql) { return VesselMaterial(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. Null in gives null out.
        /// </summary>
        public static List<VesselMaterial> VesselMaterial(SqlDataReader rdr)
        {
            // Disposal covers every path out of this block, including an exception from a missing
            // column.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselMaterial> lst = new List<VesselMaterial>();
                while (rdr.Read())
                {
                    // The audit pair CreatedBy and UpdatedBy use GetDBInt32Null, and the matching
                    // CreatedOn and UpdatedOn use GetDBDateTimeNull.
                    VesselMaterial obj = new VesselMaterial
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselMaterialName = Utils.GetDBString(rdr["VesselMaterialName"], "")
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };


                    // Rows whose IsDeleted is true are added like any other row.
                    lst.Add(obj);
                }

                return lst;

            }
        }



        /// <summary>
        /// Maps vessel name rows. VesselNameAppnFK is nullable, so a name row can exist without a
        /// linked name application.
        /// </summary>
        public static async Task<List<VesselName>> VesselName(string sql)
        {
            // As with the other async methods here that call Utils.W, no await appears, so the
            // query runs on the calling thread.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselName> lst = new List<VesselName>();
                while (rdr.Read())
                {
                    // Each name row is mapped on its own. This method does not pick one current
                    // name among several rows with the same VesselFK.
                    VesselName obj = new VesselName
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                         VesselFK = Utils.GetDBInt32(rdr["VesselFK"],0)
                         ,
                         VesselFullName = Utils.GetDBString(rdr["VesselFullName"], "")
                         ,
                         DateStarted = Utils.GetDBDateTime(rdr["DateStarted"])
                         ,
                         DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
                         ,
                         VesselNameAppnFK = Utils.GetDBInt32Null(rdr["VesselNameAppnFK"])
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // The list keeps the reader's order, so any choice based on DateStarted needs
                    // the query to sort the rows or the caller to compare them.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// The list is complete and the Utils.W reader is disposed before this method returns.
        /// </summary>
        public static List<VesselName> VesselName_X(string sql) { return VesselName(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. Its date and FK handling matches the async VesselName.
        /// </summary>
        public static List<VesselName> VesselName(SqlDataReader rdr)
        {
            // An exception from a column lookup leaves this block through the using, so the reader
            // is disposed even then.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselName> lst = new List<VesselName>();
                while (rdr.Read())
                {
                    // VesselFullName receives "" as the second argument of the string helper, and
                    // VesselFK takes 0 as the second argument of GetDBInt32.
                    VesselName obj = new VesselName
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                         ,
                        VesselFullName = Utils.GetDBString(rdr["VesselFullName"], "")
                         ,
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"])
                         ,
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
                         ,
                        VesselNameAppnFK = Utils.GetDBInt32Null(rdr["VesselNameAppnFK"])
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                         ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Example: two rows for the same VesselFK with DateStarted in two different
                    // years give two entries, in whatever order the reader returned them.
                    lst.Add(obj);
                }

                return lst;

            }
        }



        /// <summary>
        /// Maps name application rows that hold three name choices, VesselName1 to VesselName3,
        /// each receiving "" as its second argument. DateCompleted stays nullable, unlike
        /// DateSubmitted.
        /// </summary>
        public static async Task<List<VesselNameAppn>> VesselNameAppn(string sql)
        {
            // No await appears here, so this async method finishes the query and the loop before
            // the caller sees the returned task.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                if (rdr == null)
                    return null;

                List<VesselNameAppn> lst = new List<VesselNameAppn>();
                while (rdr.Read())
                {
                    // Each of the three name choices is mapped to its own property. None is
                    // compared with the others or with any VesselName row.
                    VesselNameAppn obj = new VesselNameAppn
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                         VesselFK = Utils.GetDBInt32(rdr["VesselFK"],0)
                         ,
                         ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"],0)
                         ,
                         DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"])
                         ,
                         DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"])
                         ,
                         VesselName1 = Utils.GetDBString(rdr["VesselName1"], "")
                         ,
                         VesselName2 = Utils.GetDBString(rdr["VesselName2"], "")
                         ,
                         VesselName3 = Utils.GetDBString(rdr["VesselName3"], "")
                         ,
                         BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"])
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Each application row becomes one entry, and rows that share a VesselFK or an
                    // ApplicantFK are kept separate.
                    lst.Add(obj);
                }

                return lst;

            }
        }

        /// <summary>
        /// No reader leaves this method, because the reader overload has disposed it by the time
        /// the list comes back.
        /// </summary>
        public static List<VesselNameAppn> VesselNameAppn_X(string sql) { return VesselNameAppn(Utils.W(sql)); }
        /// <summary>
        /// Disposes the reader it is given. The column list must stay aligned with the async
        /// VesselNameAppn.
        /// </summary>
        public static List<VesselNameAppn> VesselNameAppn(SqlDataReader rdr)
        {
            // The using block ties the lifetime of the passed-in reader to this call, and the
            // reader is closed when the method exits by any path.
            using (rdr)
            {
                if (rdr == null)
                    return null;

                List<VesselNameAppn> lst = new List<VesselNameAppn>();
                while (rdr.Read())
                {
                    // BillDetailsFK is read with GetDBInt32Null, as in VesselInsurance, while
                    // VesselFK and ApplicantFK use GetDBInt32 with 0 as the second argument.
                    VesselNameAppn obj = new VesselNameAppn
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                         ,

                        VesselFK = Utils.GetDBInt32(rdr["VesselFK"], 0)
                         ,
                        ApplicantFK = Utils.GetDBInt32(rdr["ApplicantFK"], 0)
                         ,
                        DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"])
                         ,
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"])
                         ,
                        VesselName1 = Utils.GetDBString(rdr["VesselName1"], "")
                         ,
                        VesselName2 = Utils.GetDBString(rdr["VesselName2"], "")
                         ,
                        VesselName3 = Utils.GetDBString(rdr["VesselName3"], "")
                         ,
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"])
                         ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                         ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    lst.Add(obj);
                }

                // This return disposes the reader through the using block, and only the first
                // result set of the query has been read.
                return lst;

            }
        }



        /// <summary>
        /// Maps attachment rows that belong to a name application through VesselNameAppnFK. The
        /// fields mirror VesselFlagAttachment apart from the parent key.
        /// </summary>
        public static async Task<List<VesselNameAppnAttachment>> VesselNameAppnAttachment(string sql)
        {
            // The reader comes from Utils.W with nothing awaited, so the returned task is complete
            // when the caller receives it.
            using (SqlDataReader rdr = Utils.W(sql))
            {
                // A null reader returns null, which stays distinct from the empty list given for a
                // query with no rows.
                if (rdr == null)
                    return null;

                List<VesselNameAppnAttachment> lst = new List<VesselNameAppnAttachment>();
                while (rdr.Read())
                {
                    // Here VesselNameAppnFK is read with GetDBInt32 and 0 as its second argument,
                    // whereas VesselName reads a column of the same name with GetDBInt32Null.
                    VesselNameAppnAttachment obj = new VesselNameAppnAttachment
                    {
                         EntryID = Utils.GetDBInt32(rdr["EntryID"],0)
                         ,
                         VesselNameAppnFK = Utils.GetDBInt32(rdr["VesselNameAppnFK"],0)
                         ,
                         Filename = Utils.GetDBString(rdr["Filename"], "")
                         ,
                         FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
                         ,
                         MimeType = Utils.GetDBString(rdr["MimeType"], "")
                         ,
                         Notes = Utils.GetDBString(rdr["Notes"], "")
                         ,
                         AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
                         ,
                         CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                         ,
                         CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                         ,
                         UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                         ,
                         UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                         ,
                         IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                         ,
                         SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"],0)
                         ,
                         SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };


                    // Attachments that share a VesselNameAppnFK remain separate entries in read
                    // order.
                    lst.Add(obj);
                }

                // The using block disposes the reader as this return leaves it, so the list is all
                // that outlives the call.
                return lst;

            }
        }

        /// <summary>
        /// Passes the reader from W to a VesselNameAppnAttachment overload that takes a
        /// SqlDataReader.
        /// </summary>
        public static List<VesselNameAppnAttachment> VesselNameAppnAttachment_X(string sql) { return VesselNameAppnAttachment(Utils.W(sql)); }
    }
}
