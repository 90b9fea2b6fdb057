/*
 * Turns query results into lists of MeetingToDos. MeetingToDos_X gets its reader from Utils.W
 * without awaiting, and MeetingToDos(string) gets one from an awaited Utils.V. Both pass it to the
 * reader overload, which maps each row and disposes the reader.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{

    public static partial class DTO
    {

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<MeetingToDos> MeetingToDos_X(string sql)
        { return DTO.MeetingToDos(Utils.W(sql)); }

		public static async Task<List<MeetingToDos>> MeetingToDos(string sql)
        { return DTO.MeetingToDos(await Utils.V(sql)); }

				 public static List<MeetingToDos> MeetingToDos(SqlDataReader rdr)
        {
            // The reader is disposed on every exit, including the null return and an exception
            // thrown partway through the loop.
            using (rdr)
            {
                // A null reader gives null, but a reader with no rows gives an empty list, so
                // callers must check for both.
                if (rdr == null) { return null; }
                List<MeetingToDos> s = new List<MeetingToDos>();

                while (rdr.Read())
                {
                    // Every column looked up by name must exist in the result set, or the indexer
                    // throws and no list is returned.
                    MeetingToDos ba = new MeetingToDos
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        MeetingFK = Utils.GetDBInt32(rdr[ColumnNames.Names[484]], 0),
                        EmployeeFK = Utils.GetDBInt32(rdr[ColumnNames.Names[486]], 0),
                        Deadline = Utils.GetDBDateTime(rdr[ColumnNames.Names[490]]),
                        ToDo = Utils.GetDBString(rdr[ColumnNames.Names[491]], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[448]]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[449]]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[450]]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[451]]),
                        IsDeleted = Utils.GetDBBool(rdr[ColumnNames.Names[452]], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[ColumnNames.Names[453]], 0),
                        SysRef = Utils.GetDBString(rdr[ColumnNames.Names[454]], "")
                    };
                    s.Add(ba);
                }
                return s;
            }
        }

    }
}
