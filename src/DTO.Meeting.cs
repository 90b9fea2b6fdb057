/*
 * Turns the rows of a meeting query into a list of Meeting objects. Both string overloads pass the
 * SQL to Utils, through V when awaited and through W when not, and hand the resulting reader to
 * the SqlDataReader overload. That overload disposes the reader, reads every row once and copies
 * each column into a new Meeting, so all three entry points return the same shape.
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
		/// The mapper runs only after the await completes, so if the awaited call throws, the
		/// exception surfaces from this task and no rows are mapped.
		/// </summary>
		public static async Task<List<Meeting>> Meeting(string sql)
        { return DTO.Meeting(await Utils.V(sql)); }

        /// <summary>
        /// unawaited
        /// </summary>
        public static List<Meeting> Meeting_X(string sql)
        { return DTO.Meeting(Utils.W(sql)); }

				 /// <summary>
				 /// For example, a reader over three rows yields a list of Count 3 whose first
				 /// element comes from the first row, and a reader over no rows yields an empty
				 /// list rather than null.
				 /// </summary>
				 public static List<Meeting> Meeting(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<Meeting> s = new List<Meeting>();

                while (rdr.Read())
                {
                    // Every key looked up here must be in the result set, because the reader's
                    // indexer throws on an absent column and the whole call fails. ParentFK,
                    // AuthorisedBy and FrequencyFK use GetDBInt32Null, while CorporateFK and
                    // MeetingVenueFK use GetDBInt32 with a default of 0.
                    Meeting ba = new Meeting
                    {
                        EntryID = Utils.GetDBInt32(rdr[Constants._EntryID], 0),
                        CorporateFK = Utils.GetDBInt32(rdr[ColumnNames.Names[468]], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[469]]),
                        MeetingVenueFK = Utils.GetDBInt32(rdr[ColumnNames.Names[470]], 0),
                        MeetingObjective = Utils.GetDBString(rdr[ColumnNames.Names[471]], ""),
                        MeetingDate = Utils.GetDBDateTime(rdr[ColumnNames.Names[472]]),
                        ConvenedBy = Utils.GetDBInt32(rdr[ColumnNames.Names[473]], 0),
                        AuthorisedBy = Utils.GetDBInt32Null(rdr[ColumnNames.Names[474]]),
                        ExpectedDurationMinutes = Utils.GetDBInt16Null(rdr[ColumnNames.Names[475]]),
                        RemindParticipants = Utils.GetDBBool(rdr[ColumnNames.Names[476]], false),
                        PriorReminderHours = Utils.GetDBByteNull(rdr[ColumnNames.Names[477]]),
                        PriorVenueReservationHours = Utils.GetDBByteNull(rdr[ColumnNames.Names[478]]),
                        FrequencyFK = Utils.GetDBInt32Null(rdr[ColumnNames.Names[479]]),
                        ActualCommencement = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[480]]),
                        ActualDurationMinutes = Utils.GetDBInt16Null(rdr[ColumnNames.Names[481]]),
                        Cancellation = Utils.GetDBDateTimeNull(rdr[ColumnNames.Names[482]]),
                        CancellationReason = Utils.GetDBString(rdr[ColumnNames.Names[483]], ""),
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
