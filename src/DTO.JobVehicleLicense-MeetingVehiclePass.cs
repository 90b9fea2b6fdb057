/*
 * Turns SQL query results into typed lists of records: job vehicle licenses, license types,
 * employee equipment, phase types, project phases, and meeting agendas, attachments, attachment
 * types, participants, resources and vehicle passes. Most record types have three entry points. An
 * async method takes SQL text, awaits MyCode.Utils.V for a reader and maps it inline. An _X method
 * takes SQL text and passes the reader from MyCode.Utils.W to the overload that takes a
 * SqlDataReader. That overload does the mapping. Each mapping loop shown owns the reader it gets
 * and disposes it on the way out. The async and reader overloads of a type repeat the same column
 * list, so a column added to one must be added to the other.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader's current result set to a JobVehicleLicense and returns
        /// them in reader order. For example, three rows give a three-item list. The method takes
        /// ownership of the reader and disposes it before returning, so the caller must not read
        /// from it afterwards.
        /// </summary>
        public static List<JobVehicleLicense> JobVehicleLicense(SqlDataReader rdr)
        {
            // A using statement accepts a null resource and simply skips disposal, so the null
            // check below can sit inside the block without a null dereference on exit.
            using (rdr)
            {
                // A null reader yields null rather than an empty list. A reader with no rows falls
                // through to return an empty list, so callers can tell "no reader" from "no rows".
                if (rdr == null) return null;
                var items = new List<JobVehicleLicense>();
                // Read only advances within the current result set and NextResult is never called.
                // If the query returns several result sets, only the first is mapped.
                while (rdr.Read())
                {
                    // Columns are looked up by name. If the query omits any listed column, the
                    // SqlDataReader indexer throws, and the using block still disposes the reader.
                    // Helpers given a second argument receive a fallback such as 0, 0M, false or
                    // an empty string. The ones ending in Null receive none.
                    var item = new JobVehicleLicense()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        JobFK = MyCode.Utils.GetDBInt32(rdr["JobFK"], 0),
                        VehicleLicenseFK = MyCode.Utils.GetDBInt32(rdr["VehicleLicenseFK"], 0),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"], 0M),
                        CurrencyFK = MyCode.Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        Reference = MyCode.Utils.GetDBString(rdr["Reference"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        CostAllocation = MyCode.Utils.GetDBInt32Null(rdr["CostAllocation"]),
                        ItemCount = MyCode.Utils.GetDBInt32Null(rdr["ItemCount"])
                    };
                    // Each object is fully built before it is added, so an exception on a later
                    // column leaves no half-filled item in the list. The list itself is discarded
                    // because the exception escapes.
                    items.Add(item);
                }
                // Returning from inside the using block disposes the reader after the list is
                // complete, so no item depends on the open reader.
                return items;
            }
        }

        /// <summary>
        /// Runs the SQL text through MyCode.Utils.V and maps the resulting rows to LicenseType
        /// objects. Only getting the reader is awaited; the row loop below runs synchronously.
        /// </summary>
        public static async Task<List<LicenseType>> LicenseType(string sql)
        {
            // The reader obtained here is owned by this method from this point on and is disposed
            // by the using block that follows.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Same contract as the reader overload: a null reader gives null, while an empty
                // result gives an empty list.
                if (rdr == null) return null;
                var items = new List<LicenseType>();
                // Rows are pulled with the synchronous Read, not ReadAsync, so a large result set
                // is consumed on the calling thread after the await resumes.
                while (rdr.Read())
                {
                    // This column list matches the one in the SqlDataReader overload of
                    // LicenseType. Keep both in step when the table changes, or the two paths will
                    // return differently filled objects.
                    var item = new LicenseType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        LicenseTypeName = MyCode.Utils.GetDBString(rdr["LicenseTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous path for license types. It gets a reader from MyCode.Utils.W and maps it
        /// through the reader overload.
        /// </summary>
        public static List<LicenseType> LicenseType_X(string sql)
        {
            // The call returns a List, not a Task, so it resolves to the SqlDataReader overload
            // below rather than the async string overload. Disposal of the reader therefore
            // happens inside that overload.
            return LicenseType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps the rows of the current result set to LicenseType objects and disposes the reader.
        /// Both the _X path and any caller holding its own reader come through here.
        /// </summary>
        public static List<LicenseType> LicenseType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. A query matching no rows returns an empty list.
                if (rdr == null) return null;
                var items = new List<LicenseType>();
                while (rdr.Read())
                {
                    // Only the name column is specific to this type. The rest are the shared audit
                    // and row-version columns, and SysRowVersion is read through the Int64 helper
                    // with 0 as its fallback.
                    var item = new LicenseType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        LicenseTypeName = MyCode.Utils.GetDBString(rdr["LicenseTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                // The return inside using closes the reader once all rows have been copied into
                // plain objects.
                return items;
            }
        }

        /// <summary>
        /// Awaits a reader for the SQL text from MyCode.Utils.V and maps each row to an
        /// EmployeeEquipment entry.
        /// </summary>
        public static async Task<List<EmployeeEquipment>> EmployeeEquipment(string sql)
        {
            // Ownership of this reader passes to the using block below, which disposes it on every
            // exit path, including a column lookup that throws.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // A null reader gives a null result, distinct from an empty list for zero rows.
                if (rdr == null) return null;
                var items = new List<EmployeeEquipment>();
                while (rdr.Read())
                {
                    // StartDate is read with the non-null DateTime helper and EndDate with the
                    // nullable one, so only the end of an assignment can be left open. The two key
                    // columns fall back to 0.
                    var item = new EmployeeEquipment()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        EquipmentFK = MyCode.Utils.GetDBInt32(rdr["EquipmentFK"], 0),
                        EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        StartDate = MyCode.Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = MyCode.Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                // The finished list is returned after the reader is exhausted; the using block
                // then disposes the reader.
                return items;
            }
        }

        /// <summary>
        /// Synchronous entry for employee equipment. The reader from MyCode.Utils.W goes to the
        /// reader overload, which maps it and disposes it.
        /// </summary>
        public static List<EmployeeEquipment> EmployeeEquipment_X(string sql)
        {
            // Overload resolution picks the SqlDataReader version here because this method returns
            // a List rather than a Task.
            return EmployeeEquipment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Shared reader-based mapper for EmployeeEquipment. Its column list duplicates the async
        /// version above and must stay identical to it.
        /// </summary>
        public static List<EmployeeEquipment> EmployeeEquipment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null reader in, null out. An empty result set gives an empty list.
                if (rdr == null) return null;
                var items = new List<EmployeeEquipment>();
                while (rdr.Read())
                {
                    // Each row becomes one object in reader order. The method imposes no ordering
                    // or de-duplication beyond what the SQL returns.
                    var item = new EmployeeEquipment()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        EquipmentFK = MyCode.Utils.GetDBInt32(rdr["EquipmentFK"], 0),
                        EmployeeFK = MyCode.Utils.GetDBInt32(rdr["EmployeeFK"], 0),
                        StartDate = MyCode.Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = MyCode.Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for phase types. It awaits a reader from MyCode.Utils.V and copies each
        /// row's name, audit and row-version columns into a PhaseType.
        /// </summary>
        public static async Task<List<PhaseType>> PhaseType(string sql)
        {
            // The awaited reader is disposed by the using block below, so it is only valid inside
            // this method.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                if (rdr == null) return null;
                var items = new List<PhaseType>();
                // The synchronous Read loop stops at the end of the first result set.
                while (rdr.Read())
                {
                    // Same column set as the reader overload of PhaseType, so any change here must
                    // be mirrored there.
                    var item = new PhaseType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PhaseTypeName = MyCode.Utils.GetDBString(rdr["PhaseTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for phase types. It uses MyCode.Utils.W and the reader overload
        /// below.
        /// </summary>
        public static List<PhaseType> PhaseType_X(string sql)
        {
            // Because the return type is a List, this call binds to PhaseType(SqlDataReader), not
            // to the async string overload.
            return PhaseType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps the current result set to PhaseType objects and disposes the reader when done.
        /// </summary>
        public static List<PhaseType> PhaseType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null, while zero rows return an empty list.
                if (rdr == null) return null;
                var items = new List<PhaseType>();
                while (rdr.Read())
                {
                    var item = new PhaseType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        PhaseTypeName = MyCode.Utils.GetDBString(rdr["PhaseTypeName"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for project phases. Each row carries a project key and a phase type key,
        /// and both fall back to 0 through the Int32 helper.
        /// </summary>
        public static async Task<List<ProjectPhase>> ProjectPhase(string sql)
        {
            // From here the reader belongs to this method and is released by the using block.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Callers must handle null, which only occurs when the reader itself is null.
                if (rdr == null) return null;
                var items = new List<ProjectPhase>();
                while (rdr.Read())
                {
                    // ProjectFK and PhaseTypeFK use the non-nullable helper, so a row lacking a
                    // value still yields an int and cannot be told apart from a key of 0
                    // afterwards.
                    var item = new ProjectPhase()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProjectFK = MyCode.Utils.GetDBInt32(rdr["ProjectFK"], 0),
                        PhaseTypeFK = MyCode.Utils.GetDBInt32(rdr["PhaseTypeFK"], 0),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for project phases. The reader from MyCode.Utils.W is mapped and
        /// disposed by the overload below.
        /// </summary>
        public static List<ProjectPhase> ProjectPhase_X(string sql)
        {
            // Binds to the SqlDataReader overload because the result is used directly as a List.
            return ProjectPhase(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapper for ProjectPhase that mirrors the async version's columns exactly.
        /// </summary>
        public static List<ProjectPhase> ProjectPhase(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                var items = new List<ProjectPhase>();
                while (rdr.Read())
                {
                    var item = new ProjectPhase()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProjectFK = MyCode.Utils.GetDBInt32(rdr["ProjectFK"], 0),
                        PhaseTypeFK = MyCode.Utils.GetDBInt32(rdr["PhaseTypeFK"], 0),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting agenda items, including their follow-up owner, action, deadline
        /// and result columns.
        /// </summary>
        public static async Task<List<MeetingAgenda>> MeetingAgenda(string sql)
        {
            // The reader is owned and disposed by this method via the using block that follows.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Null comes back only for a null reader. A meeting with no agenda rows produces
                // an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAgenda>();
                while (rdr.Read())
                {
                    // FollowUpBy and FollowUpDeadline go through nullable helpers, while the
                    // follow-up text columns fall back to an empty string. An item with no
                    // follow-up therefore has null owner and deadline but non-null text.
                    var item = new MeetingAgenda()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        Agenda = MyCode.Utils.GetDBString(rdr["Agenda"], ""),
                        FollowUpBy = MyCode.Utils.GetDBInt32Null(rdr["FollowUpBy"]),
                        FollowUpActionRequired = MyCode.Utils.GetDBString(rdr["FollowUpActionRequired"], ""),
                        FollowUpDeadline = MyCode.Utils.GetDBDateTimeNull(rdr["FollowUpDeadline"]),
                        FollowUpResult = MyCode.Utils.GetDBString(rdr["FollowUpResult"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for agenda items. It gets a reader from MyCode.Utils.W and maps it
        /// through the reader overload.
        /// </summary>
        public static List<MeetingAgenda> MeetingAgenda_X(string sql)
        {
            // Resolves to MeetingAgenda(SqlDataReader) because the method returns a List, not a
            // Task.
            return MeetingAgenda(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps agenda rows from the reader's current result set and disposes the reader. It shares
        /// its column list with the async version above.
        /// </summary>
        public static List<MeetingAgenda> MeetingAgenda(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. No rows return an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAgenda>();
                while (rdr.Read())
                {
                    var item = new MeetingAgenda()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        Agenda = MyCode.Utils.GetDBString(rdr["Agenda"], ""),
                        FollowUpBy = MyCode.Utils.GetDBInt32Null(rdr["FollowUpBy"]),
                        FollowUpActionRequired = MyCode.Utils.GetDBString(rdr["FollowUpActionRequired"], ""),
                        FollowUpDeadline = MyCode.Utils.GetDBDateTimeNull(rdr["FollowUpDeadline"]),
                        FollowUpResult = MyCode.Utils.GetDBString(rdr["FollowUpResult"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting attachments. Only the reader is awaited; the rows are read
        /// synchronously afterwards.
        /// </summary>
        public static async Task<List<MeetingAttachment>> MeetingAttachment(string sql)
        {
            // Disposal of this reader is handled by the using block below on every exit path.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Null reader gives null, and an empty result gives an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType use the nullable Int32 helper, so an attachment
                    // row may have neither a size nor a type. Filename and MimeType fall back to
                    // an empty string.
                    var item = new MeetingAttachment()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for meeting attachments, built on MyCode.Utils.W and the reader
        /// overload.
        /// </summary>
        public static List<MeetingAttachment> MeetingAttachment_X(string sql)
        {
            // The List return type makes this call bind to the SqlDataReader overload rather than
            // the async one.
            return MeetingAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapper for MeetingAttachment. Its column list must stay in step with the
        /// async version.
        /// </summary>
        public static List<MeetingAttachment> MeetingAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAttachment>();
                while (rdr.Read())
                {
                    var item = new MeetingAttachment()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting attachment types, including the IsRequired flag for each type.
        /// </summary>
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(string sql)
        {
            // The reader is disposed by the using block that follows.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Null only when the reader is null; zero rows give an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAttachmentType>();
                while (rdr.Read())
                {
                    // IsRequired and IsDeleted both use the bool helper with false as the
                    // fallback.
                    var item = new MeetingAttachmentType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingAttachmentTypeName = MyCode.Utils.GetDBString(rdr["MeetingAttachmentTypeName"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for attachment types, passing the reader from MyCode.Utils.W to the
        /// reader overload.
        /// </summary>
        public static List<MeetingAttachmentType> MeetingAttachmentType_X(string sql)
        {
            // Binds to MeetingAttachmentType(SqlDataReader) because a List, not a Task, is
            // returned.
            return MeetingAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment type rows and disposes the reader. It mirrors the async column list.
        /// </summary>
        public static List<MeetingAttachmentType> MeetingAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingAttachmentType>();
                while (rdr.Read())
                {
                    var item = new MeetingAttachmentType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingAttachmentTypeName = MyCode.Utils.GetDBString(rdr["MeetingAttachmentTypeName"], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting participants, including confirmation, reception, arrival and
        /// exit details.
        /// </summary>
        public static async Task<List<MeetingParticipant>> MeetingParticipant(string sql)
        {
            // The awaited reader is owned and disposed by this method.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // A null reader returns null. A meeting with no participant rows returns an empty
                // list.
                if (rdr == null) return null;
                var items = new List<MeetingParticipant>();
                while (rdr.Read())
                {
                    // PriorConfirmationHours is read through GetDBByteNull, unlike the Int32
                    // helpers used for the keys. ExitTime sits after SysRef but is still read by
                    // column name, so its position in the query does not matter.
                    var item = new MeetingParticipant()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        ParticipantFK = MyCode.Utils.GetDBInt32(rdr["ParticipantFK"], 0),
                        EmployerFK = MyCode.Utils.GetDBInt32Null(rdr["EmployerFK"]),
                        DesignationFK = MyCode.Utils.GetDBInt32Null(rdr["DesignationFK"]),
                        PriorConfirmationHours = MyCode.Utils.GetDBByteNull(rdr["PriorConfirmationHours"]),
                        Confirmation = MyCode.Utils.GetDBDateTimeNull(rdr["Confirmation"]),
                        ReceptionistFK = MyCode.Utils.GetDBInt32Null(rdr["ReceptionistFK"]),
                        ArrivalTime = MyCode.Utils.GetDBDateTimeNull(rdr["ArrivalTime"]),
                        TagId = MyCode.Utils.GetDBString(rdr["TagId"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        ExitTime = MyCode.Utils.GetDBDateTimeNull(rdr["ExitTime"])
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for participants. The reader from MyCode.Utils.W is mapped and
        /// disposed by the overload below.
        /// </summary>
        public static List<MeetingParticipant> MeetingParticipant_X(string sql)
        {
            // The List return type makes this bind to MeetingParticipant(SqlDataReader).
            return MeetingParticipant(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapper for MeetingParticipant. It mirrors the async column list, ExitTime
        /// included.
        /// </summary>
        public static List<MeetingParticipant> MeetingParticipant(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingParticipant>();
                while (rdr.Read())
                {
                    var item = new MeetingParticipant()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        ParticipantFK = MyCode.Utils.GetDBInt32(rdr["ParticipantFK"], 0),
                        EmployerFK = MyCode.Utils.GetDBInt32Null(rdr["EmployerFK"]),
                        DesignationFK = MyCode.Utils.GetDBInt32Null(rdr["DesignationFK"]),
                        PriorConfirmationHours = MyCode.Utils.GetDBByteNull(rdr["PriorConfirmationHours"]),
                        Confirmation = MyCode.Utils.GetDBDateTimeNull(rdr["Confirmation"]),
                        ReceptionistFK = MyCode.Utils.GetDBInt32Null(rdr["ReceptionistFK"]),
                        ArrivalTime = MyCode.Utils.GetDBDateTimeNull(rdr["ArrivalTime"]),
                        TagId = MyCode.Utils.GetDBString(rdr["TagId"], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], ""),
                        ExitTime = MyCode.Utils.GetDBDateTimeNull(rdr["ExitTime"])
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting resources. Quantity goes through the Int16 helper and both
        /// lead-time hour columns through the byte helper.
        /// </summary>
        public static async Task<List<MeetingResource>> MeetingResource(string sql)
        {
            // This reader is released by the using block below.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            using (rdr)
            {
                // Null for a null reader, and an empty list for no rows.
                if (rdr == null) return null;
                var items = new List<MeetingResource>();
                while (rdr.Read())
                {
                    // Only MeetingFK and ResourceTypeFK fall back to 0. Quantity, unit of measure,
                    // lead times and ProvidedBy use nullable helpers and may stay unset.
                    var item = new MeetingResource()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        ResourceTypeFK = MyCode.Utils.GetDBInt32(rdr["ResourceTypeFK"], 0),
                        Quantity = MyCode.Utils.GetDBInt16Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        PriorReservationHours = MyCode.Utils.GetDBByteNull(rdr["PriorReservationHours"]),
                        PriorArrivalHours = MyCode.Utils.GetDBByteNull(rdr["PriorArrivalHours"]),
                        ProvidedBy = MyCode.Utils.GetDBInt32Null(rdr["ProvidedBy"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Synchronous loader for meeting resources, built on MyCode.Utils.W and the reader
        /// overload.
        /// </summary>
        public static List<MeetingResource> MeetingResource_X(string sql)
        {
            // Binds to MeetingResource(SqlDataReader) because the method returns a List.
            return MeetingResource(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reader-based mapper for MeetingResource. Keep its column list identical to the async
        /// version.
        /// </summary>
        public static List<MeetingResource> MeetingResource(SqlDataReader rdr)
        {
            using (rdr)
            {
                // A null reader returns null. An empty result set returns an empty list.
                if (rdr == null) return null;
                var items = new List<MeetingResource>();
                while (rdr.Read())
                {
                    var item = new MeetingResource()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        MeetingFK = MyCode.Utils.GetDBInt32(rdr["MeetingFK"], 0),
                        ResourceTypeFK = MyCode.Utils.GetDBInt32(rdr["ResourceTypeFK"], 0),
                        Quantity = MyCode.Utils.GetDBInt16Null(rdr["Quantity"]),
                        UnitsOfMeasureFK = MyCode.Utils.GetDBInt32Null(rdr["UnitsOfMeasureFK"]),
                        PriorReservationHours = MyCode.Utils.GetDBByteNull(rdr["PriorReservationHours"]),
                        PriorArrivalHours = MyCode.Utils.GetDBByteNull(rdr["PriorArrivalHours"]),
                        ProvidedBy = MyCode.Utils.GetDBInt32Null(rdr["ProvidedBy"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"], "")
                    };
                    items.Add(item);
                }
                return items;
            }
        }

        /// <summary>
        /// Async loader for meeting vehicle passes. Unlike the other async loaders here, it does
        /// not map rows inline; it hands the awaited reader to the MeetingVehiclePass overload that
        /// takes the reader.
        /// </summary>
        public static async Task<List<MeetingVehiclePass>> MeetingVehiclePass(string sql)
        {
            var rdr = await ErpWeb.Services.MyCode.Utils.V(sql);
            // No using block wraps the reader in this method, so any disposal happens in the
            // overload it is passed to.
            return MeetingVehiclePass(rdr);
        }

        /// <summary>
        /// Synchronous loader for meeting vehicle passes, passing the reader from MyCode.Utils.W to
        /// the same reader overload as the async path.
        /// </summary>
        public static List<MeetingVehiclePass> MeetingVehiclePass_X(string sql)
        {
            // The List return type makes this call bind to the reader overload, so both vehicle
            // pass entry points share one mapping.
            return MeetingVehiclePass(MyCode.Utils.W(sql));
        }
    }
}
