/*
 * Maps SQL Server result rows into lists of chat-bot and carpool entity objects on the partial DTO
 * class. Most entity types have three entry points. An async method takes SQL text, awaits Utils.V
 * and passes the result to the reader overload. A synchronous _X method does the same with
 * Utils.W. The reader overload walks every row and reads each column with a key obtained from
 * A.OTWB.B, building one object per row. The reader overloads dispose the reader they receive, so
 * a reader can be mapped only once. A null reader yields null, while a reader with no rows yields
 * an empty list.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using A;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Builds one ChatBota per row of rdr, in the order the reader returns the rows. The using
        /// block is entered before the null test, and C# skips disposal of a null resource, so a
        /// null rdr simply returns null. A non-null reader is closed when the method returns or
        /// throws, including when a column read fails part way through the rows.
        /// </summary>
        public static List<ChatBota> ChatBota(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null means there is no list at all, which is different from the empty list
                // returned when the reader has no rows, so callers that iterate the result have to
                // test for null first.
                if (rdr == null) return null;
                List<ChatBota> es = new List<ChatBota>();
                // Read advances one row per pass and returns false after the last row, so a reader
                // with zero rows skips the body entirely. Only the first result set is consumed,
                // because NextResult is never called here.
                while (rdr.Read())
                {
                    // Every column named in the initializer has to exist in the result set. The
                    // SqlDataReader indexer throws IndexOutOfRangeException for an unknown column,
                    // so a query that leaves out any one of these columns fails the whole call
                    // rather than leaving one property empty. ChatBotqFK, Eid and the audit
                    // columns use the Null-suffixed helpers, while EntryID and ChatBotSessionFK
                    // use the plain ones.
                    ChatBota e = new ChatBota
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        ChatBotSessionFK = Utils.GetDBInt32(rdr[A.OTWB.B(67649)]), //ChatBotSessionFK
                        ChatBotqFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(67682)]), //ChatBotqFK
                        ChoiceLetter = Utils.GetDBString(rdr[A.OTWB.B(67703)]), //ChoiceLetter
                        Notes = Utils.GetDBString(rdr[A.OTWB.B(29674)]), //Notes
                        Eid = Utils.GetDBInt32Null(rdr[A.OTWB.B(43823)]), //Eid

                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    // The object is fully built before it is added, so a failed column read
                    // abandons the whole call instead of adding a partial entry to the list.
                    es.Add(e);
                }
                // Returning inside the using block still disposes rdr before control reaches the
                // caller, so the caller never receives an open reader along with the list.
                return es;
            }
        }

        /// <summary>
        /// This is the asynchronous entry point: it awaits Utils.V with the SQL text and hands the
        /// result to the SqlDataReader overload below. The synchronous twin is named ChatBotq_X
        /// because C# cannot overload two methods that differ only by return type, and this name
        /// with a string parameter is already taken by the async version.
        /// </summary>
        public static async Task<List<ChatBotq>> ChatBotq(string sql)
        {
            // The await completes before the call, so overload resolution picks the reader
            // overload rather than this method. That overload disposes whatever reader it
            // receives, which leaves nothing for the caller to close.
            return ChatBotq(await Utils.V(sql));
        }

        /// <summary>
        /// This is the blocking counterpart of the async method. It passes the result of Utils.W
        /// straight to the same mapper, so both paths produce identical objects from identical
        /// rows.
        /// </summary>
        public static List<ChatBotq> ChatBotq_X(string sql)
        {
            return (ChatBotq(Utils.W(sql)));
        }
        /// <summary>
        /// Follows the same row-by-row pattern as the ChatBota mapper, but over a wider set of
        /// twenty columns. A null reader returns null, and an empty reader returns an empty list.
        /// </summary>
        public static List<ChatBotq> ChatBotq(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ChatBotq> es = new List<ChatBotq>();
                while (rdr.Read())
                {
                    // SortOrder is read as a string, so any ordering done on the property itself
                    // is textual, for example "10" sorts before "9". ParentFK, ChatBotIntroFK and
                    // FailureStep go through the Null-suffixed helper while ChatBotClientFK does
                    // not. If a column's nullability changes in the database, the helper used here
                    // has to be kept in step with it.
                    ChatBotq e = new ChatBotq
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        ChatRequest = Utils.GetDBString(rdr[A.OTWB.B(67728)]), //ChatRequest
                        ChoiceLetter = Utils.GetDBString(rdr[A.OTWB.B(67703)]), //ChoiceLetter
                        ParentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(32796)]), //ParentFK
                        NotesRequired = Utils.GetDBBool(rdr[A.OTWB.B(67751)]), //NotesRequired
                        DeleteNotesAfterValidation = Utils.GetDBBool(rdr[A.OTWB.B(67778)]), //DeleteNotesAfterValidation
                        ObjectsFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(43804)]), //ObjectsFK
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                        ColName = Utils.GetDBString(rdr[A.OTWB.B(67831)]), //ColName
                        ChatBotClientFK = Utils.GetDBInt32(rdr[A.OTWB.B(67846)]), //ChatBotClientFK
                        ChatBotIntroFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(67877)]), //ChatBotIntroFK
                        SortOrder = Utils.GetDBString(rdr[A.OTWB.B(41659)]), //SortOrder
                        FailureMessage = Utils.GetDBString(rdr[A.OTWB.B(67906)]), //FailureMessage
                        FailureStep = Utils.GetDBInt32Null(rdr[A.OTWB.B(67935)]), //FailureStep
                    };
                    // Rows are appended in reader order and nothing is sorted here, so any order
                    // by SortOrder has to come from the SQL text.
                    es.Add(e);
                };
                return es;
            }
        }

        /// <summary>
        /// This is the async path for session rows. The result is null only when the awaited value
        /// from Utils.V is null.
        /// </summary>
        public static async Task<List<ChatBotSession>> ChatBotSession(string sql)
        {
            return ChatBotSession(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for session rows, routing the result of Utils.W into the
        /// same mapper as the async path.
        /// </summary>
        public static List<ChatBotSession> ChatBotSession_X(string sql)
        {
            return (ChatBotSession(Utils.W(sql)));
        }
        /// <summary>
        /// Maps session rows. StartTime is read with GetDBDateTime and EndTime with
        /// GetDBDateTimeNull. ChatLoginFK, SessionCount and ChatBotClientFK use the plain Int32
        /// helper, while only the audit columns take the nullable one.
        /// </summary>
        public static List<ChatBotSession> ChatBotSession(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<ChatBotSession> es = new List<ChatBotSession>();
                while (rdr.Read())
                {
                    ChatBotSession e = new ChatBotSession
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        ChatLoginFK = Utils.GetDBInt32(rdr[A.OTWB.B(30888)]), //ChatLoginFK
                        SessionCount = Utils.GetDBInt32(rdr[A.OTWB.B(67958)]), //SessionCount
                        StartTime = Utils.GetDBDateTime(rdr[A.OTWB.B(30086)]), //StartTime
                        EndTime = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(35221)]), //EndTime
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                        ChatBotClientFK = Utils.GetDBInt32(rdr[A.OTWB.B(67846)]), //ChatBotClientFK
                    };
                    es.Add(e);
                }
                // An empty list here means the query matched no sessions; a reader that fails
                // raises an exception rather than returning an empty list.
                return es;
            }
        }

        /// <summary>
        /// This is the async path for destination rows; it awaits Utils.V and maps the result with
        /// the reader overload.
        /// </summary>
        public static async Task<List<CpDestination>> CpDestination(string sql)
        {
            return CpDestination(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for destination rows, built on Utils.W.
        /// </summary>
        public static List<CpDestination> CpDestination_X(string sql)
        {
            return (CpDestination(Utils.W(sql)));
        }
        /// <summary>
        /// Maps destination rows. DestinationAddress goes through GetDBInt32, so it is held as an
        /// integer value rather than as address text.
        /// </summary>
        public static List<CpDestination> CpDestination(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpDestination> es = new List<CpDestination>();
                while (rdr.Read())
                {
                    CpDestination e = new CpDestination
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        DestinationName = Utils.GetDBString(rdr[A.OTWB.B(67983)]), //DestinationName
                        DestinationAddress = Utils.GetDBInt32(rdr[A.OTWB.B(68014)]), //DestinationAddress
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for destination schedule rows.
        /// </summary>
        public static async Task<List<CpDestinationSchedule>> CpDestinationSchedule(string sql)
        {
            return CpDestinationSchedule(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for destination schedule rows.
        /// </summary>
        public static List<CpDestinationSchedule> CpDestinationSchedule_X(string sql)
        {
            return (CpDestinationSchedule(Utils.W(sql)));
        }
        /// <summary>
        /// ResumptionTime and ClosingTime are read as Int32 values rather than as DateTime, so
        /// their unit is set by the stored data and not by this mapper. DaysOfWeekFK and
        /// DestinationFK are read as plain integers as well, with no nullable helper.
        /// </summary>
        public static List<CpDestinationSchedule> CpDestinationSchedule(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpDestinationSchedule> es = new List<CpDestinationSchedule>();
                while (rdr.Read())
                {
                    CpDestinationSchedule e = new CpDestinationSchedule
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        DestinationFK = Utils.GetDBInt32(rdr[A.OTWB.B(68051)]), //DestinationFK
                        ResumptionTime = Utils.GetDBInt32(rdr[A.OTWB.B(68078)]), //ResumptionTime
                        ClosingTime = Utils.GetDBInt32(rdr[A.OTWB.B(68107)]), //ClosingTime
                        DaysOfWeekFK = Utils.GetDBInt32(rdr[A.OTWB.B(40297)]), //DaysOfWeekFK
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for driver-from-destination rows.
        /// </summary>
        public static async Task<List<CpDriverFromDestination>> CpDriverFromDestination(string sql)
        {
            return CpDriverFromDestination(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for driver-from-destination rows.
        /// </summary>
        public static List<CpDriverFromDestination> CpDriverFromDestination_X(string sql)
        {
            return (CpDriverFromDestination(Utils.W(sql)));
        }
        /// <summary>
        /// Maps one trip assignment per row. DestinationScheduleFK, VehicleFK and ScheduledDate all
        /// use the non-null helpers, and only the audit columns use the nullable ones.
        /// </summary>
        public static List<CpDriverFromDestination> CpDriverFromDestination(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpDriverFromDestination> es = new List<CpDriverFromDestination>();
                while (rdr.Read())
                {
                    CpDriverFromDestination e = new CpDriverFromDestination
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        DestinationScheduleFK = Utils.GetDBInt32(rdr[A.OTWB.B(68130)]), //DestinationScheduleFK
                        VehicleFK = Utils.GetDBInt32(rdr[A.OTWB.B(34411)]), //VehicleFK
                        ScheduledDate = Utils.GetDBDateTime(rdr[A.OTWB.B(68173)]), //ScheduledDate
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for driver-to-destination rows.
        /// </summary>
        public static async Task<List<CpDriverToDestination>> CpDriverToDestination(string sql)
        {
            return CpDriverToDestination(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for driver-to-destination rows.
        /// </summary>
        public static List<CpDriverToDestination> CpDriverToDestination_X(string sql)
        {
            return (CpDriverToDestination(Utils.W(sql)));
        }
        /// <summary>
        /// The column keys and helpers here match CpDriverFromDestination exactly. A change to the
        /// shared columns therefore needs the same edit in both mappers, or the two lists will be
        /// built differently.
        /// </summary>
        public static List<CpDriverToDestination> CpDriverToDestination(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpDriverToDestination> es = new List<CpDriverToDestination>();
                while (rdr.Read())
                {
                    CpDriverToDestination e = new CpDriverToDestination
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        DestinationScheduleFK = Utils.GetDBInt32(rdr[A.OTWB.B(68130)]), //DestinationScheduleFK
                        VehicleFK = Utils.GetDBInt32(rdr[A.OTWB.B(34411)]), //VehicleFK
                        ScheduledDate = Utils.GetDBDateTime(rdr[A.OTWB.B(68173)]), //ScheduledDate
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for patron rows.
        /// </summary>
        public static async Task<List<CpPatron>> CpPatron(string sql)
        {
            return CpPatron(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for patron rows.
        /// </summary>
        public static List<CpPatron> CpPatron_X(string sql)
        {
            return (CpPatron(Utils.W(sql)));
        }
        /// <summary>
        /// Maps patron rows. HomeAddress is read with GetDBInt32, as DestinationAddress is in the
        /// destination mapper, so both address fields are held as integers.
        /// </summary>
        public static List<CpPatron> CpPatron(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpPatron> es = new List<CpPatron>();
                while (rdr.Read())
                {
                    CpPatron e = new CpPatron
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        ChatUserFK = Utils.GetDBInt32(rdr[A.OTWB.B(32132)]), //ChatUserFK
                        HomeAddress = Utils.GetDBInt32(rdr[A.OTWB.B(68200)]), //HomeAddress
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for rider rows.
        /// </summary>
        public static async Task<List<CpRider>> CpRider(string sql)
        {
            return CpRider(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for rider rows.
        /// </summary>
        public static List<CpRider> CpRider_X(string sql)
        {
            return (CpRider(Utils.W(sql)));
        }
        /// <summary>
        /// Maps rider rows. PatronFK and DestinationFK are read with the plain Int32 helper, and
        /// DestinationFK uses the same A.OTWB.B argument as in the schedule mapper.
        /// </summary>
        public static List<CpRider> CpRider(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpRider> es = new List<CpRider>();
                while (rdr.Read())
                {
                    CpRider e = new CpRider
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        PatronFK = Utils.GetDBInt32(rdr[A.OTWB.B(68223)]), //PatronFK
                        RiderName = Utils.GetDBString(rdr[A.OTWB.B(68240)]), //RiderName
                        DestinationFK = Utils.GetDBInt32(rdr[A.OTWB.B(68051)]), //DestinationFK
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for rider closing rows.
        /// </summary>
        public static async Task<List<CpRiderClosing>> CpRiderClosing(string sql)
        {
            return CpRiderClosing(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for rider closing rows.
        /// </summary>
        public static List<CpRiderClosing> CpRiderClosing_X(string sql)
        {
            return (CpRiderClosing(Utils.W(sql)));
        }
        /// <summary>
        /// Maps rider closing rows. ClosingTime and DaysOfWeekFK use the same A.OTWB.B arguments
        /// and Int32 helper as the destination schedule mapper, so both types read these values in
        /// the same way.
        /// </summary>
        public static List<CpRiderClosing> CpRiderClosing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpRiderClosing> es = new List<CpRiderClosing>();
                while (rdr.Read())
                {
                    CpRiderClosing e = new CpRiderClosing
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        RiderFK = Utils.GetDBInt32(rdr[A.OTWB.B(68259)]), //RiderFK
                        ClosingTime = Utils.GetDBInt32(rdr[A.OTWB.B(68107)]), //ClosingTime
                        DaysOfWeekFK = Utils.GetDBInt32(rdr[A.OTWB.B(40297)]), //DaysOfWeekFK
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for travel-from-destination rows.
        /// </summary>
        public static async Task<List<CpTravelFromDestination>> CpTravelFromDestination(string sql)
        {
            return CpTravelFromDestination(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for travel-from-destination rows.
        /// </summary>
        public static List<CpTravelFromDestination> CpTravelFromDestination_X(string sql)
        {
            return (CpTravelFromDestination(Utils.W(sql)));
        }
        /// <summary>
        /// Maps one trip leg per row. RiderFK and CpDriverFromDestinationFK use the non-null Int32
        /// helper, while Pickup and DropOff use GetDBDateTimeNull.
        /// </summary>
        public static List<CpTravelFromDestination> CpTravelFromDestination(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<CpTravelFromDestination> es = new List<CpTravelFromDestination>();
                while (rdr.Read())
                {
                    CpTravelFromDestination e = new CpTravelFromDestination
                    {
                        EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234)]), //EntryID
                        RiderFK = Utils.GetDBInt32(rdr[A.OTWB.B(68259)]), //RiderFK
                        CpDriverFromDestinationFK = Utils.GetDBInt32(rdr[A.OTWB.B(68274)]), //CpDriverFromDestinationFK
                        Pickup = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(68325)]), //Pickup
                        DropOff = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(68338)]), //DropOff
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]), //CreatedBy
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]), //CreatedOn
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]), //UpdatedBy
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]), //UpdatedOn
                        IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527)]), //IsDeleted
                        SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546)]), //SysRowVersion
                        SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573)]), //SysRef
                    };
                    es.Add(e);
                }
                return es;
            }
        }

        /// <summary>
        /// This is the async path for travel-to-destination rows. It awaits Utils.V and passes the
        /// result to a CpTravelToDestination overload with the same name.
        /// </summary>
        public static async Task<List<CpTravelToDestination>> CpTravelToDestination(string sql)
        {
            return CpTravelToDestination(await Utils.V(sql));
        }

        /// <summary>
        /// This is the synchronous path for travel-to-destination rows. It hands the result of
        /// Utils.W to that same overload, so both paths share one mapping.
        /// </summary>
        public static List<CpTravelToDestination> CpTravelToDestination_X(string sql)
        {
            return (CpTravelToDestination(Utils.W(sql)));
        }
    }
}
