/*
 * Reads HotelRoomAmenity rows and inserts HotelRoomCategory rows for the shared CRUD class. Each
 * read builds query text, runs it through Utils.V and maps the reader with DTO.HotelRoomAmenity.
 * HotelRoomAmenityCheck loads the stored amenity through the EntryID overload, then applies a
 * row-version test and an edit-rights test before returning it. CreateHotelRoomCategory validates
 * first, then builds four strings in lockstep: a column list, a value list, an assignment list and
 * a key condition. It hands all four to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region MyRegion
        /// <summary>
        /// Returns the stored record, or throws. It throws unless exactly one row exists and its
        /// SysRowVersion matches the caller's. The rights test runs only when both UpdatedBy and
        /// CreatedBy are set and differ.
        /// </summary>
        public async static Task<HotelRoomAmenity> HotelRoomAmenityCheck(HotelRoomAmenity hotelRoomAmenity)
        {
            // The lookup goes through the EntryID overload, which returns a list. Zero rows and
            // several rows are both rejected.
            List<HotelRoomAmenity> stored = await CRUD.HotelRoomAmenity(hotelRoomAmenity.EntryID);
            if (stored == null || stored.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            HotelRoomAmenity current = stored[0];
            // If the row was saved by someone else after the caller read it, the versions differ
            // and this throws before any rights lookup.
            if (current.SysRowVersion != hotelRoomAmenity.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (hotelRoomAmenity.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != hotelRoomAmenity.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + hotelRoomAmenity.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // Any config row returned for the editor returns the stored record at once,
                // without checking the creator.
                if (configs != null && configs.Count > 0) return current;

                List<UserData> creators = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The final query runs only when the first user row found for the creator is
                // active and not deleted. Otherwise control falls through and the record is
                // returned.
                if (creators != null && creators.Count > 0 && creators[0].IsActive && !creators[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + hotelRoomAmenity.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // A null table, an empty table, or a first cell whose text equals this
                    // constant all deny the edit.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return current;
        }

        /// <summary>
        /// Returns the default first page with an empty filter.
        /// </summary>
        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenity()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.HotelRoomAmenity.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelRoomAmenity(reader);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenity(int HotelRoomAmenityID)
        {
            // The id is formatted with the invariant culture, so the query text does not depend on
            // the server's culture settings.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1716386) + HotelRoomAmenityID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelRoomAmenity(reader);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenity(string Versie, string VersionDate)
        {
            int versieNo;
            DateTime versionDateValue;
            // Each argument must either equal the constant after lowering or parse, Versie as an
            // int and VersionDate as a DateTime. The parsed values are discarded and the raw
            // strings are concatenated. A null argument throws at ToLower.
            if (Versie.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Versie, out versieNo))
            {
                throw new Exception(global::A.OTWB.B(1710107));
            }
            if (VersionDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(VersionDate, out versionDateValue))
            {
                throw new Exception(global::A.OTWB.B(1716505));
            }
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1716594) + Versie + global::A.OTWB.B(1712895) + VersionDate);
            return DTO.HotelRoomAmenity(reader);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenityPaginate(string filter, int pageNo, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.HotelRoomAmenity.ALL(filter, pageNo, pageSize));
            return DTO.HotelRoomAmenity(reader);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenityPaginate(string filter, string versionDate, int versie, int pageNo, int pageSize)
        {
            DateTime versionDateValue;
            // A null versionDate is rejected here instead of failing in ToLower. versie is an int,
            // so it needs no check.
            if (versionDate == null || (versionDate.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(versionDate, out versionDateValue)))
            {
                throw new Exception(global::A.OTWB.B(1716505));
            }
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.HotelRoomAmenity.ALL(filter, pageNo, pageSize) + global::A.OTWB.B(1493668) + versionDate + global::A.OTWB.B(1493675) + versie.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelRoomAmenity(reader);
        }

        public async static Task<List<HotelRoomAmenity>> HotelRoomAmenityPaginate(string filter, int pageNo, int pageSize, string orderByClause)
        {
            // orderByClause is appended directly to the query, so it must pass IsFilterCondition.
            // Otherwise nothing is queried.
            if (!IsFilterCondition(orderByClause)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.HotelRoomAmenity.ALL(filter, pageNo, pageSize) + orderByClause);
            return DTO.HotelRoomAmenity(reader);
        }

        /// <summary>
        /// Validation runs before any text is built, so a rejected record never reaches Utils.I.
        /// Every field block starts each fragment with a separator, which is stripped once at the
        /// end.
        /// </summary>
        public async static Task<List<HotelRoomCategory>> CreateHotelRoomCategory(HotelRoomCategory hotelRoomCategory)
        {
            await BusinessLogic.ValidateBeforePost(hotelRoomCategory, Utils.CrudAction.Create);

            string columns = "", keys = "", v = "", stmt = "", u = "";

            // The numeric fields pass true as the second argument of valNull, while the date
            // fields pass only the date string.
            v = Utils.valNull(hotelRoomCategory.HotelFK.ToString(CultureInfo.InvariantCulture), true);
            // Only HotelFK and RoomCategoryFK are added to keys, so the key condition given to
            // Utils.I is built from these two values alone.
            keys = keys + global::A.OTWB.B(1714376) + v;
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1712716);
            u = u + global::A.OTWB.B(1712735) + v;

            v = Utils.valNull(hotelRoomCategory.RoomCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + global::A.OTWB.B(1716728) + v;
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1716773);
            u = u + global::A.OTWB.B(1716806) + v;

            // A null rate becomes an empty string through ?. and ??. For example, DailyRate null
            // gives "", which is passed to valNull like the other rates.
            v = Utils.valNull(hotelRoomCategory.TotalCategoryRooms?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1716845);
            u = u + global::A.OTWB.B(1716886) + v;

            v = Utils.valNull(hotelRoomCategory.DailyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713301);
            u = u + global::A.OTWB.B(1713324) + v;

            v = Utils.valNull(hotelRoomCategory.DailyRateExtendedCheckOut?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1716933);
            u = u + global::A.OTWB.B(1716988) + v;

            v = Utils.valNull(hotelRoomCategory.WeeklyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713353);
            u = u + global::A.OTWB.B(1713378) + v;

            v = Utils.valNull(hotelRoomCategory.MonthlyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713409);
            u = u + global::A.OTWB.B(1713436) + v;

            v = Utils.valNull(Utils.ToDateString(hotelRoomCategory.DateStarted));
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1494583);
            u = u + global::A.OTWB.B(1494610) + v;

            v = Utils.valNull(Utils.ToDateString(hotelRoomCategory.DateStopped));
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1494682);
            u = u + global::A.OTWB.B(1494709) + v;

            v = Utils.valNull(hotelRoomCategory.CreatedBy.ToString(), true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1492285);
            u = u + global::A.OTWB.B(1492308) + v;

            v = Utils.valNull(Utils.ToDateString(hotelRoomCategory.CreatedOn));
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1492337);
            u = u + global::A.OTWB.B(1492360) + v;

            // UpdatedBy and UpdatedOn take this fixed constant for a new row, whatever the object
            // holds.
            v = global::A.OTWB.B(1525);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1492389);
            u = u + global::A.OTWB.B(1492412) + v;

            v = global::A.OTWB.B(1525);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1492441);
            u = u + global::A.OTWB.B(1492464) + v;

            // IsDeleted is set from a separate constant rather than from the object.
            v = global::A.OTWB.B(1534);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1492493);
            u = u + global::A.OTWB.B(1492516) + v;

            v = Utils.valNull(hotelRoomCategory.AnnualRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713469);
            u = u + global::A.OTWB.B(1713494) + v;

            v = Utils.valNull(hotelRoomCategory.HourlyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713245);
            u = u + global::A.OTWB.B(1713270) + v;

            v = Utils.valNull(hotelRoomCategory.MinimumHours.ToString(), true);
            stmt = stmt + global::A.OTWB.B(2226) + v;
            columns += global::A.OTWB.B(1713525);
            u = u + global::A.OTWB.B(1713554) + v;

            // Substring(2) trims the lead of the first fragment in columns, stmt and u, and
            // Substring(5) trims the longer lead in keys. The first argument is the same one Save
            // and Delete pass to Utils.K and Utils.M.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1717049), columns.Substring(2), stmt.Substring(2), u.Substring(2), keys.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.HotelRoomCategory(reader);
        }
        #endregion
    }
}
