/*
 * Deletes and reads meetings and inserts meeting minutes, with SQL text assembled from fixed
 * fragments returned by global::A.OTWB.B and values taken from the records. DeleteMeeting first
 * runs GetMeetingForChange, which reloads the meeting through Meeting(int) and applies row-version
 * and cross-user access checks, then passes a key condition to Utils.M. The Meeting overloads
 * differ in how the query is formed: a default page, a single EntryID, four validated key values,
 * or a paged where clause with an optional validated order. InsertMeetingMinutes builds column,
 * value, assignment and key lists and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Validation, then the reload in GetMeetingForChange, must both succeed before the delete
        /// query is sent.
        /// </summary>
        public static async Task<int> DeleteMeeting(Meeting C)
        {
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string P = "";
            string EntryID = "";
            // The call throws on a missing row, a version mismatch or a denied access check; the
            // delete goes ahead only if it returns.
            Meeting rec = await GetMeetingForChange(C);
            EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID))
                EntryID = global::A.OTWB.B(1525);

            // The condition is a fixed fragment followed by EntryID. Substring(5) drops its first
            // five characters, and Replace swaps one fixed substring for another before Utils.M
            // runs it.
            P = P + global::A.OTWB.B(1492638) + EntryID;
            int x = await ErpWeb.Services.MyCode.Utils.M(global::A.OTWB.B(1574712), P.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return x;
        }

        public static async Task<Meeting> GetMeetingForChange(Meeting C)
        {
            // Exactly one row must come back for C.EntryID; otherwise an exception is thrown.
            var meeting = await Meeting(C.EntryID);
            if (meeting == null || meeting.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            Meeting existing = meeting[0];

            // C.SysRowVersion must match the stored value, so a record loaded before a later
            // change cannot be applied.
            if (existing.SysRowVersion != C.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The cross-user checks apply only when both ids are present and differ.
            if (C.UpdatedBy != null && existing.CreatedBy != null && existing.CreatedBy != C.UpdatedBy)
            {
                var createdByUsers = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty Config result returns the stored meeting at once, skipping the user
                // and access queries.
                if (createdByUsers != null && createdByUsers.Count > 0)
                    return existing;

                // The session user and session ids fall back to the same fixed text used for an
                // empty EntryID; the creator's id and two flags of 1 follow.
                var users = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable CDT = await ErpWeb.Services.MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // No row, or a first cell equal to a fixed marker, denies the change.
                    if (CDT == null || CDT.Rows.Count == 0 || CDT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                    CDT = null;
                }
                createdByUsers = null;
                users = null;
            }
            return existing;
        }

        public static async Task<List<Meeting>> Meeting()
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Meeting.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.Meeting(dr);
        }

        public static async Task<List<Meeting>> Meeting(int EntryID)
        {
            // EntryID, formatted with the invariant culture, is appended to a fixed query prefix.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1574739) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.Meeting(dr);
        }

        public static async Task<List<Meeting>> Meeting(string EntryID, string ClassGroupEntryID, string CreatedOnFinanceByEntryID, string CreatedOnFinanceDate)
        {
            // Each argument must either match a fixed sentinel after ToLower or be an integer,
            // text of at most 250 characters, or a parsable date. Arguments must be non-null,
            // because ToLower is called on each. The parsed values are not kept; the original
            // strings go into the query.
            int a;
            if (EntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(EntryID, out a))
                throw new Exception(global::A.OTWB.B(1574840));
            if (ClassGroupEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ClassGroupEntryID, out a))
                throw new Exception(global::A.OTWB.B(1516294));
            if (CreatedOnFinanceByEntryID.ToLower() != global::A.OTWB.B(1525) && CreatedOnFinanceByEntryID.Length > 250)
                throw new Exception(global::A.OTWB.B(1574923));
            DateTime b;
            if (CreatedOnFinanceDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(CreatedOnFinanceDate, out b))
                throw new Exception(global::A.OTWB.B(1575050));

            // Only CreatedOnFinanceByEntryID goes through SingleQuotesExceptNull; the other three
            // strings are placed between fixed fragments as given.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1575145) + EntryID + global::A.OTWB.B(1516751) + ClassGroupEntryID +

                global::A.OTWB.B(1575254) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(CreatedOnFinanceByEntryID)
                + global::A.OTWB.B(1573813) + CreatedOnFinanceDate);
            return DTO.Meeting(dr);
        }

        public static async Task<List<Meeting>> Meeting(string WhereClause, int FromRowNumber, int PageRowsCount)
        {
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Meeting.ALL(WhereClause, FromRowNumber, PageRowsCount));
            return DTO.Meeting(dr);
        }

        public static async Task<List<Meeting>> Meeting(string WhereClause, string OrderBy, int PageThreadsCount, int FromRowNumber, int PageRowsCount)
        {
            // Only OrderBy is checked; PageThreadsCount is appended after it with the invariant
            // culture.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Meeting.ALL(WhereClause, FromRowNumber, PageRowsCount) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + PageThreadsCount.ToString(CultureInfo.InvariantCulture));
            return DTO.Meeting(dr);
        }

        public static async Task<List<Meeting>> Meeting(string WhereClause, int FromRowNumber, int PageRowsCount, string OrderBy)
        {
            // OrderBy is validated and then appended right after the paged query.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.Meeting.ALL(WhereClause, FromRowNumber, PageRowsCount) + OrderBy);
            return DTO.Meeting(dr);
        }

        public static async Task<List<MeetingMinutes>> InsertMeetingMinutes(MeetingMinutes C)
        {
            // Minutes are inserted only after validation passes.
            await BusinessLogic.ValidateBeforePost(C, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string Fields = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Sets = "";

            // MeetingFK is the only field added to the key condition, so Where holds a single
            // fragment.
            Value = ErpWeb.Services.MyCode.Utils.valNull(C.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + global::A.OTWB.B(1575311) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1575346);
            Sets = Sets + global::A.OTWB.B(1575369) + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.Minutes);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1575398);
            Sets = Sets + global::A.OTWB.B(1575417) + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492285);
            Sets = Sets + global::A.OTWB.B(1492308) + Value;

            Value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492337);
            Sets = Sets + global::A.OTWB.B(1492360) + Value;

            // The last three fields use fixed values instead of input; the first two share one
            // fragment and the third uses another.
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492389);
            Sets = Sets + global::A.OTWB.B(1492412) + Value;

            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492441);
            Sets = Sets + global::A.OTWB.B(1492464) + Value;

            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492493);
            Sets = Sets + global::A.OTWB.B(1492516) + Value;

            // Substring(2) trims the first two characters of the field, value and assignment
            // lists, and Substring(5) the first five of the key condition, which then has one
            // fixed substring replaced.
            SqlDataReader dr = await ErpWeb.Services.MyCode.Utils.I(global::A.OTWB.B(1575442), Fields.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return DTO.MeetingMinutes(dr);
        }
    }
}
