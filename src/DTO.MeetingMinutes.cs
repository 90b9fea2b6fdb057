/*
 * Maps minutes rows into MeetingMinutes objects by the same route as the other DTO readers. A
 * string overload obtains a reader from Utils, awaited through V or called directly through W, and
 * the SqlDataReader overload disposes it, reads each row once and fills one object per row in
 * query order.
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

		public static async Task<List<MeetingMinutes>> MeetingMinutes(string sql)
        { return DTO.MeetingMinutes(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<MeetingMinutes> MeetingMinutes_X(string sql)
        { return DTO.MeetingMinutes(Utils.W(sql)); }

				 public static List<MeetingMinutes> MeetingMinutes(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<MeetingMinutes> s = new List<MeetingMinutes>();

                while (rdr.Read())
                {
                    // MeetingFK uses the same ColumnNames entry as MeetingParticipants, and the
                    // trailing audit fields use the same entries as Meeting, so a change to any of
                    // those entries affects all three mappers.
                    MeetingMinutes ba = new MeetingMinutes
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        MeetingFK = Utils.GetDBInt32(rdr[ColumnNames.Names[484]], 0),
                        Minutes = Utils.GetDBString(rdr[ColumnNames.Names[485]], ""),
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
