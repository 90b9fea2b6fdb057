/*
 * Reads meeting participant rows into MeetingParticipants objects, one per row and in query order,
 * through an async overload, a blocking overload and a reader overload. Only the reader overload
 * looks up columns, and it disposes the reader it receives.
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

		public static async Task<List<MeetingParticipants>> MeetingParticipants(string sql)
        { return DTO.MeetingParticipants(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<MeetingParticipants> MeetingParticipants_X(string sql)
        { return DTO.MeetingParticipants(Utils.W(sql)); }

				 /// <summary>
				 /// Returns null only when rdr is null. A valid reader with no rows gives an empty
				 /// list, so callers of all three overloads must handle both results.
				 /// </summary>
				 public static List<MeetingParticipants> MeetingParticipants(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<MeetingParticipants> s = new List<MeetingParticipants>();

                while (rdr.Read())
                {
                    // EmployeeFK and CustomerFK both go through GetDBInt32Null, so a row can carry
                    // either key, both or neither, and nothing here checks that exactly one is
                    // set. ParticipantName is read from its own column and is not derived from
                    // either key.
                    MeetingParticipants ba = new MeetingParticipants
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        MeetingFK = Utils.GetDBInt32(rdr[ColumnNames.Names[484]], 0),
                        EmployeeFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[486]]),
                        CustomerFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[487]]),
                        ParticipantName = Utils.GetDBString(rdr[ColumnNames.Names[488]], ""),
                        IsPresent = Utils.GetDBBool(rdr[ColumnNames.Names[489]], false),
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
