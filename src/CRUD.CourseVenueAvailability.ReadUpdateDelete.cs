/*
 * Reads, updates and deletes CourseVenueAvailability rows, using SysRowVersion to detect rows
 * changed by someone else. UpdateAsync and DeleteAsync first run business validation, then
 * CheckCurrentRow. CheckCurrentRow reloads the stored row by EntryID, compares SysRowVersion and,
 * when the updater differs from the creator, runs further lookups that can throw. UpdateAsync then
 * compares each column of the incoming row with the stored one and puts only changed columns into
 * the SET text. The read methods build query text, pass it to Utils.V and map the resulting
 * SqlDataReader through DTO.CourseVenueAvailability; the paging overloads validate sort or filter
 * text before appending it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column differs from the stored row, so callers must treat null as
        /// nothing written rather than as a failure. Validation runs before the row is reloaded, so
        /// an invalid row throws without a database read.
        /// </summary>
        public static async Task<List<CourseVenueAvailability>> UpdateAsync(CourseVenueAvailability TableRow)
        {
            await BusinessLogic.ValidateBeforePost(TableRow, Utils.CrudAction.Edit);
            // strSet collects changed column assignments and strKey collects the EntryID
            // condition. pVal and pValPrev hold the new and stored text of one column at a time.
            string strSet = "", strKey = "", pVal = "", pValPrev = "";

            // Check if the row to be updated is the current one
            var currentRow = await CheckCurrentRow(TableRow);

            // The key comes from the incoming row; CheckCurrentRow has already loaded the stored
            // row by this same EntryID, so the two match.
            pVal = Utils.valNull(TableRow.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strKey += global::A.OTWB.B(1492638) + pVal;

            pVal = Utils.valNull(TableRow.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            pValPrev = Utils.valNull(currentRow.CourseVenueFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared as formatted text after valNull, so two values that print the
            // same count as unchanged. Example: stored CourseVenueFK 12 and new 12 add nothing,
            // while new 15 adds an assignment.
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1703484) + pVal;

            // Dates pass through ToDateString before the comparison, so only differences that
            // survive that formatting are written.
            pVal = Utils.valNull(Utils.ToDateString(TableRow.UnavailableFrom));
            pValPrev = Utils.valNull(Utils.ToDateString(currentRow.UnavailableFrom));
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1703603) + pVal;

            pVal = Utils.valNull(Utils.ToDateString(TableRow.UnavailableTo));
            pValPrev = Utils.valNull(Utils.ToDateString(currentRow.UnavailableTo));
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1703718) + pVal;

            // UpdatedBy is formatted with a plain ToString() and no culture, unlike the integer
            // columns above.
            pVal = Utils.valNull(TableRow.UpdatedBy.ToString(), true);
            pValPrev = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1492412) + pVal;

            pVal = Utils.valNull(Utils.ToDateString(TableRow.UpdatedOn));
            pValPrev = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1492464) + pVal;

            pVal = Utils.valNull(TableRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            pValPrev = Utils.valNull(currentRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (pVal != pValPrev) strSet += global::A.OTWB.B(1492516) + pVal;

            // An unchanged row sends no statement at all. This return also keeps the Substring
            // calls below from running on an empty string, where they would throw
            // ArgumentOutOfRangeException.
            if (strSet == "")
                return null;

            // Leading characters are cut from both accumulated strings with Substring, and a
            // Replace is applied to the key text before it goes to Utils.K with the table text.
            // The returned reader is mapped into the result list.
            SqlDataReader Rows = await MyCode.Utils.K(global::A.OTWB.B(1703755), strSet.Substring(2), strKey.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.CourseVenueAvailability(Rows);
        }

        /// <summary>
        /// Returns the integer produced by Utils.M. CheckCurrentRow runs first, so a stale
        /// SysRowVersion or a failed access check throws before any delete is attempted. The row it
        /// returns is not used further.
        /// </summary>
        public static async Task<int> DeleteAsync(CourseVenueAvailability TableRow)
        {
            await BusinessLogic.ValidateBeforePost(TableRow, Utils.CrudAction.Delete);
            string strKey = "", pVal = "";

            // Check if the row to be deleted is the current one
            var currentRow = await CheckCurrentRow(TableRow);

            pVal = TableRow.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pVal))
                pVal = global::A.OTWB.B(1525);

            strKey += global::A.OTWB.B(1492638) + pVal;

            int rtn = await MyCode.Utils.M(global::A.OTWB.B(1703755), strKey.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return rtn;
        }

        /// <summary>
        /// Throws unless exactly one stored row has the EntryID, and throws if its SysRowVersion
        /// differs from the caller's, so an edit based on an old read is rejected. The extra
        /// lookups run only when UpdatedBy and the stored CreatedBy both have values and differ.
        /// </summary>
        public static async Task<CourseVenueAvailability> CheckCurrentRow(CourseVenueAvailability TableRow)
        {
            var selectedRow = await CRUD.CourseVenueAvailability(TableRow.EntryID);
            if (selectedRow == null || selectedRow.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            var currentRow = selectedRow[0];

            // Check if the row has been changed since it was fetched
            if (currentRow.SysRowVersion != TableRow.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // Example: UpdatedBy 7 with CreatedBy 7 gives false and skips the lookups. UpdatedBy 7
            // with CreatedBy 9 gives true. A missing value on either side gives false.
            bool result = TableRow.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue ? currentRow.CreatedBy.Value != TableRow.UpdatedBy.Value : false;

            if (result)
            {
                // If this config lookup for the updating user returns any row, the stored row is
                // returned at once and the user and company checks below are skipped.
                var storageResult_company = await DTO.Config(global::A.OTWB.B(14533) + TableRow.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (storageResult_company != null && storageResult_company.Count > 0)
                    return currentRow;

                // Session values for the user entry and session id are spliced into the query
                // text. The further check runs only if the first row found is active and not
                // deleted; otherwise the method falls through and returns the stored row.
                var storageResult_user = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + currentRow.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                if (storageResult_user != null && storageResult_user.Count > 0 && storageResult_user[0].IsActive && !storageResult_user[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + TableRow.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + currentRow.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // Throws when the lookup returns no table, no rows, or a first cell whose text
                    // equals the compared constant.
                    if (!(dt != null && dt.Rows.Count != 0) || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                    dt = null;
                }
                storageResult_company = null;
                storageResult_user = null;
            }

            return currentRow;
        }

        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilityALL()
        {
            // Uses an empty filter with the default page number and size, so the result is one
            // default page.
            SqlDataReader Rows = await MyCode.Utils.V(Models.CourseVenueAvailability.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CourseVenueAvailability(Rows);
        }
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailability(int Recid)
        {
            SqlDataReader Rows = await MyCode.Utils.V(global::A.OTWB.B(1703814) + Recid.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseVenueAvailability(Rows);
        }
        /// <summary>
        /// Each argument must either equal a fixed sentinel, compared after ToLower, or parse as an
        /// int or a date; otherwise a specific exception is thrown. The parsed values are
        /// discarded, and the original strings are what get spliced into the query.
        /// </summary>
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilitySearch(string CourseVenueFK, string UnavailableFrom, string UnavailableTo)
        {
            int venueID;
            DateTime date;
            if (CourseVenueFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CourseVenueFK, out venueID))
                throw new Exception(global::A.OTWB.B(1703948));
            if (UnavailableFrom.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(UnavailableFrom, out date))
                throw new Exception(global::A.OTWB.B(1704035));
            if (UnavailableTo.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(UnavailableTo, out date))
                throw new Exception(global::A.OTWB.B(1704138));

            SqlDataReader Rows = await MyCode.Utils.V(global::A.OTWB.B(1704247) + CourseVenueFK + global::A.OTWB.B(1703521) + UnavailableFrom + global::A.OTWB.B(1704393) + UnavailableTo + global::A.OTWB.B(1495838));
            return DTO.CourseVenueAvailability(Rows);
        }
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilityPage(string Filter, int pageNumber, int pageSize)
        {
            SqlDataReader Rows = await MyCode.Utils.V(Models.CourseVenueAvailability.ALL(Filter, pageNumber, pageSize));
            return DTO.CourseVenueAvailability(Rows);
        }
        /// <summary>
        /// SortField must pass both IsColumnName and IsPlainSortField. SortOrder is appended as
        /// invariant integer text.
        /// </summary>
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilityPage(string Filter, string SortField, int SortOrder, int pageNumber, int pageSize)
        {
            if (!IsColumnName(SortField)) throw new ArgumentException("Invalid column name.", nameof(SortField));
            if (!IsPlainSortField(SortField))
                throw new ArgumentException("Invalid sort field.", nameof(SortField));
            SqlDataReader Rows = await MyCode.Utils.V(Models.CourseVenueAvailability.ALL(Filter, pageNumber, pageSize) + global::A.OTWB.B(1493668) + SortField + global::A.OTWB.B(1493675) + SortOrder.ToString(CultureInfo.InvariantCulture));
            return DTO.CourseVenueAvailability(Rows);
        }
        /// <summary>
        /// Allows only letters, digits, underscore, dot and square brackets, so a name such as
        /// [T].[Col] passes while spaces, commas or quotes fail. A null field returns true.
        /// </summary>
        private static bool IsPlainSortField(string field)
        {
            if (field == null)
                return true;
            foreach (char c in field)
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.' && c != '[' && c != ']')
                    return false;
            return true;
        }
        /// <summary>
        /// OrderBy is appended straight after the paged query text, so it must pass
        /// IsFilterCondition first; otherwise a plain Exception is thrown.
        /// </summary>
        public static async Task<List<CourseVenueAvailability>> CourseVenueAvailabilityPage(string Filter, int pageNumber, int pageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader Rows = await MyCode.Utils.V(Models.CourseVenueAvailability.ALL(Filter, pageNumber, pageSize) + OrderBy);
            return DTO.CourseVenueAvailability(Rows);
        }
    }
}
