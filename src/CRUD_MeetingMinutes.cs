/*
 * Reads and writes meeting minutes records by building query text from Sql constants, Utils.ALL
 * output and caller values, running it through Utils helpers and mapping the results with
 * DTO.MeetingMinutes. The read overloads differ only in how they extend that query text: by login
 * id, exact id, paging, sorting or an extra filter. PostMeetingMinutes and DeleteMeetingMinutes
 * first run BusinessLogic validation, then CheckMeetingMinutes, which reloads the stored row
 * through the exact-id search and rejects the call on a missing row, a row-version mismatch or a
 * failed permission lookup. Post then writes only the fields that differ from that stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Select
        public async static Task<List<MeetingMinutes>> MeetingMinutesALL()
        {
            // Unfiltered listing: an empty search string with the default page number and page
            // size from Utils.
            return DTO.MeetingMinutes(await Utils.V(ErpWeb.Services.Models.MeetingMinutes.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        // Select
        public async static Task<List<MeetingMinutes>> MeetingMinutesALL(int LoginEntryId)
        {
            // The id is formatted with the invariant culture so the appended digits do not depend
            // on the server locale.
            return DTO.MeetingMinutes(await Utils.V(Sql.A + LoginEntryId.ToString(CultureInfo.InvariantCulture)));
        }


        // exact search
        public async static Task<List<MeetingMinutes>> MeetingMinutes(string SearchID)
        {
            // Accepts either the Sql.H value (compared case-insensitively) or text that parses as
            // an int; anything else throws Sql.Q1 before any query runs. A null SearchID throws on
            // ToLower.
            if (SearchID.ToLower() != Sql.H && !int.TryParse(SearchID, out int parsedID))
                throw new Exception(Sql.Q1);

            return DTO.MeetingMinutes(await Utils.V(Sql.C + SearchID));
        }

        //paged search
        public async static Task<List<MeetingMinutes>> MeetingMinutes(string SearchString, int PageNumber, int PageSize)
        {
            return DTO.MeetingMinutes(await Utils.V(ErpWeb.Services.Models.MeetingMinutes.ALL(SearchString, PageNumber, PageSize)));
        }

        //paged gridview sort & search
        public async static Task<List<MeetingMinutes>> MeetingMinutes(string SearchString, string GridViewSortExpression, int GridViewSortDirection, int PageNumber, int PageSize)
        {
            // Keeps only letters, digits, underscore, dot, comma, space and square brackets; for
            // example "Name; DROP" becomes "Name DROP". A null expression becomes empty.
            string safeSortExpression = GridViewSortExpression == null ? "" : new string(GridViewSortExpression.Where(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == ',' || ch == ' ' || ch == '[' || ch == ']').ToArray());
            return DTO.MeetingMinutes(await Utils.V(ErpWeb.Services.Models.MeetingMinutes.ALL(SearchString, PageNumber, PageSize) + Sql.E + safeSortExpression + Sql.U + GridViewSortDirection.ToString(CultureInfo.InvariantCulture)));
        }

        //paged gridview search
        public async static Task<List<MeetingMinutes>> MeetingMinutes(string SearchString, int PageNumber, int PageSize, string SearchAdditional)
        {
            // SearchAdditional is appended to the query text unchanged, so it must first pass
            // IsFilterCondition or the call throws "Invalid filter".
            if (!IsFilterCondition(SearchAdditional)) throw new Exception("Invalid filter");
            return DTO.MeetingMinutes(await Utils.V(ErpWeb.Services.Models.MeetingMinutes.ALL(SearchString, PageNumber, PageSize) + SearchAdditional));
        }

        #region =========================================  CRUD  =============================================

        // Post
        public async static Task<List<MeetingMinutes>> PostMeetingMinutes(MeetingMinutes _MeetingMinutes)
        {
            await BusinessLogic.ValidateBeforePost(_MeetingMinutes, Utils.CrudAction.Edit);
            string _SQL = "";
            string _SQL_Where = "";
            string newValue = "";
            string oldValue = "";

            // The stored row serves as the old values below; this call also throws if the row is
            // missing, stale or the permission check fails.
            MeetingMinutes DBMeeting = await CheckMeetingMinutes(_MeetingMinutes);

            newValue = Utils.valNull(_MeetingMinutes.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes only into the WHERE text, never into the SET text, so the entry id
            // itself is never updated.
            _SQL_Where += Sql.B1 + newValue;

            newValue = Utils.valNull(_MeetingMinutes.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(DBMeeting.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, stored MeetingFK 5 and incoming 7 appends Sql.Ck1 + "7"; equal values
            // append nothing.
            if (newValue != oldValue)
                _SQL += Sql.Ck1 + newValue;

            newValue = Utils.valNull(_MeetingMinutes.Minutes);
            oldValue = Utils.valNull(DBMeeting.Minutes);
            if (newValue != oldValue)
                _SQL += Sql.Dk1 + newValue;

            // UpdatedBy is nullable, so a null on either side is formatted as an empty string
            // before the comparison.
            newValue = Utils.valNull(_MeetingMinutes.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(DBMeeting.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
                _SQL += Sql.Ok1 + newValue;

            newValue = Utils.valNull(Utils.ToDateString(_MeetingMinutes.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(DBMeeting.UpdatedOn));
            if (newValue != oldValue)
                _SQL += Sql.Qk1 + newValue;

            newValue = Utils.valNull(_MeetingMinutes.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(DBMeeting.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
                _SQL += Sql.Uk1 + newValue;


            // When no field changed, no statement runs and the caller receives null rather than an
            // empty list.
            if (_SQL == "")
                return null;
            // Substring trims the leading characters of the assembled SET and WHERE texts before
            // they are passed with Sql.W1 to Utils.K, whose reader is mapped back into records.
            var reader = await Utils.K(Sql.W1, _SQL.Substring(2), _SQL_Where.Substring(5).Replace(Sql.R, Sql.S));

            return DTO.MeetingMinutes(reader);
        }

        // Delete
        public async static Task<int> DeleteMeetingMinutes(MeetingMinutes _MeetingMinutes)
        {
            await BusinessLogic.ValidateBeforePost(_MeetingMinutes, Utils.CrudAction.Delete);
            string _SQL = "";
            string strEntryID = "";

            MeetingMinutes DBMeeting = await CheckMeetingMinutes(_MeetingMinutes);

            // EntryID is an int, so this is its invariant digit string.
            strEntryID = _MeetingMinutes.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strEntryID)) strEntryID = Sql.H;

            _SQL += Sql.B1 + strEntryID;

            // The result of Utils.M is returned as-is as the method's int result.
            return await Utils.M(Sql.W1, _SQL.Substring(5).Replace(Sql.R, Sql.S));
        }

        private async static Task<MeetingMinutes> CheckMeetingMinutes(MeetingMinutes _MeetingMinutes)
        {
            List<MeetingMinutes> DBMeetingMinutes = await CRUD.MeetingMinutes(_MeetingMinutes.EntryID.ToString(CultureInfo.InvariantCulture));

            // Zero rows or more than one row both throw Sql.I1.
            if (DBMeetingMinutes == null || DBMeetingMinutes.Count != 1)
                throw new Exception(Sql.I1);

            MeetingMinutes DBMeeting = DBMeetingMinutes[0];

            // A row version that differs from the caller's copy means the row changed since it was
            // read, so the call throws Sql.D1.
            if (DBMeeting.SysRowVersion != _MeetingMinutes.SysRowVersion)
                throw new Exception(Sql.D1);

            // The extra lookups run only when both ids are present and the updater is not the
            // creator.
            if (_MeetingMinutes.UpdatedBy.HasValue && DBMeeting.CreatedBy.HasValue && DBMeeting.CreatedBy.Value != _MeetingMinutes.UpdatedBy.Value)
            {
                var config = await DTO.Config(Sql.D + _MeetingMinutes.UpdatedBy.Value.ToString() + Sql.F);
                if (config == null || config.Count == 0)
                {
                    // The creator's user record is fetched with the current session's user id and
                    // session id, falling back to Sql.H when a session value is missing.
                    var user = await DTO.UserData(Sql.A9 + Utils.GetSessionValue(Sessions.UserEntryID, Sql.H) + Sql.B + Utils.GetSessionValue(Sessions.SessionID, Sql.H) + Sql.B9 + DBMeeting.CreatedBy.Value.ToString() + Sql.C9 + 1.ToString() + Sql.D9 + 1.ToString());
                    if (user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted)
                    {
                        var users = await Utils.GetDTAsync(Sql.E9 + _MeetingMinutes.UpdatedBy.Value.ToString() + Sql.F9 + DBMeeting.CreatedBy.Value.ToString() + Sql.G9, false, "", "");
                        // Throws Sql.I9 when the lookup returns no rows or its first cell equals
                        // Sql.H9; an inactive or deleted creator skips this check.
                        if (users == null || users.Rows.Count == 0 || users.Rows[0][0].ToString() == Sql.H9)
                        {
                            throw new Exception(Sql.I9);
                        }
                        else
                            users = null;
                    }
                    user = null;
                }
            }

            return DBMeeting;
        }

        #endregion
    }
}
