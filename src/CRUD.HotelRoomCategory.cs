/*
 * Handles deleting, saving and reading hotel room category records. Delete and Save first run
 * BusinessLogic.ValidateBeforePost and then CheckBeforeUpdate. CheckBeforeUpdate reloads the
 * stored row by EntryID, rejects a missing, duplicated or stale row, and may run further checks
 * when the updater is not the creator. Save compares each incoming field with the stored copy and
 * sends only the changed ones to Utils.K. The read overloads build text for Utils.V and map its
 * result through DTO.HotelRoomCategory.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web.Mvc.Filters;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// A name must start with a letter or underscore, then may hold only letters, digits,
        /// underscores, dots and square brackets, so "Hotel.Name" passes while "1abc", "a b" or
        /// "Name;" fail.
        /// </summary>
        private static readonly Regex FieldNamePattern = new Regex(@"^[A-Za-z_][A-Za-z0-9_\.\[\]]*$");

        /// <summary>
        /// Returns the int from Utils.M. The ID text is built in D, its first five characters are
        /// dropped, and a replacement is applied before the call.
        /// </summary>
        public static async Task<int> Delete(HotelRoomCategory O)
        {
            // Validate Delete
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);

            // The returned row is not needed here; the call only matters for the exceptions it
            // throws when the row is missing, stale or blocked.
            await CheckBeforeUpdate(O);

            // ------------------------
            string D = "", E = O.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(E)) E = global::A.OTWB.B(1525);
            D += global::A.OTWB.B(1492638) + E;
            // ------------------------

            return await Utils.M(global::A.OTWB.B(1717049), D.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }



        /// <summary>
        /// Returns null when no field differs from the stored row, so callers must handle a null
        /// result.
        /// </summary>
        public static async Task<List<HotelRoomCategory>> Save(HotelRoomCategory O)
        {
            // Validate Before Post
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);

            // D gathers changed fields, E holds the EntryID part, and F and G hold the incoming
            // and stored text of the field being compared.
            string D = "", E = "", F = "", G = "";

            // H is the stored copy used as the baseline for every comparison below.
            var H = await CheckBeforeUpdate(O);

            // The first five characters of E are dropped in the final call.
            F = Utils.valNull(O.EntryID.ToString(CultureInfo.InvariantCulture), true); E += global::A.OTWB.B(1492638) + F;
            // Both sides go through Utils.valNull, so only a real difference is appended. For
            // example, a stored HotelFK of 3 against an incoming 5 appends "5", while 5 against 5
            // appends nothing.
            F = Utils.valNull(O.HotelFK.ToString(CultureInfo.InvariantCulture), true); G = Utils.valNull(H.HotelFK.ToString(CultureInfo.InvariantCulture), true); if (F != G) D += global::A.OTWB.B(1712735) + F;
            F = Utils.valNull(O.RoomCategoryFK.ToString(CultureInfo.InvariantCulture), true); G = Utils.valNull(H.RoomCategoryFK.ToString(CultureInfo.InvariantCulture), true); if (F != G) D += global::A.OTWB.B(1716806) + F;
            // A null incoming nullable value becomes "" before Utils.valNull.
            F = Utils.valNull(O.TotalCategoryRooms?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.TotalCategoryRooms.ToString(), true); if (F != G) D += global::A.OTWB.B(1716886) + F;
            F = Utils.valNull(O.DailyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.DailyRate.ToString(), true); if (F != G) D += global::A.OTWB.B(1713324) + F;
            F = Utils.valNull(O.DailyRateExtendedCheckOut?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.DailyRateExtendedCheckOut.ToString(), true); if (F != G) D += global::A.OTWB.B(1716988) + F;
            F = Utils.valNull(O.WeeklyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.WeeklyRate.ToString(), true); if (F != G) D += global::A.OTWB.B(1713378) + F;
            F = Utils.valNull(O.MonthlyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.MonthlyRate.ToString(), true); if (F != G) D += global::A.OTWB.B(1713436) + F;
            // Dates are compared through Utils.ToDateString, so only differences visible in that
            // string count.
            F = Utils.valNull(Utils.ToDateString(O.DateStarted)); G = Utils.valNull(Utils.ToDateString(H.DateStarted)); if (F != G) D += global::A.OTWB.B(1494610) + F;
            F = Utils.valNull(Utils.ToDateString(O.DateStopped)); G = Utils.valNull(Utils.ToDateString(H.DateStopped)); if (F != G) D += global::A.OTWB.B(1494709) + F;
            // UpdatedBy and UpdatedOn are diffed like any other field, so they are written only
            // when they change.
            F = Utils.valNull(O.UpdatedBy.ToString(), true); G = Utils.valNull(H.UpdatedBy.ToString(), true); if (F != G) D += global::A.OTWB.B(1492412) + F;
            F = Utils.valNull(Utils.ToDateString(O.UpdatedOn)); G = Utils.valNull(Utils.ToDateString(H.UpdatedOn)); if (F != G) D += global::A.OTWB.B(1492464) + F;
            F = Utils.valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true); G = Utils.valNull(H.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (F != G) D += global::A.OTWB.B(1492516) + F;
            F = Utils.valNull(O.AnnualRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.AnnualRate.ToString(), true); if (F != G) D += global::A.OTWB.B(1713494) + F;
            F = Utils.valNull(O.HourlyRate?.ToString(CultureInfo.InvariantCulture) ?? "", true); G = Utils.valNull(H.HourlyRate.ToString(), true); if (F != G) D += global::A.OTWB.B(1713270) + F;
            F = Utils.valNull(O.MinimumHours.ToString(), true); G = Utils.valNull(H.MinimumHours.ToString(), true); if (F != G) D += global::A.OTWB.B(1713554) + F;


            if (D == "") return null;

            // D.Substring(2) drops the first two characters of the accumulated change text before
            // it is passed to Utils.K.
            return DTO.HotelRoomCategory(await Utils.K(global::A.OTWB.B(1717049), D.Substring(2), E.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
        }



        private static async Task<HotelRoomCategory> CheckBeforeUpdate(HotelRoomCategory O)
        {
            var D = await HotelRoomCategory(O.EntryID);

            // Zero or more than one match for the EntryID throws.
            if (D == null || D.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            var E = D[0];
            // A SysRowVersion different from the stored one throws, so a copy loaded before
            // another save cannot overwrite it.
            if (E.SysRowVersion != O.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when both IDs are present and differ.
            if (O.UpdatedBy.HasValue && E.CreatedBy.HasValue && E.CreatedBy.Value != O.UpdatedBy.Value)
            {
                // Any row from DTO.Config for the updater ends the checks and returns the stored
                // row.
                var G = await DTO.Config(global::A.OTWB.B(14533) + O.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (G != null && G.Count > 0) return E;

                // The creator's user record is looked up using the session's user entry ID and
                // session ID.
                var H = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                // An inactive, deleted or missing creator skips the final check.
                if (H != null && H.Count > 0 && H[0].IsActive && !H[0].IsDeleted)
                {
                    var K = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + O.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + E.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // No rows, or a first cell equal to the B(1534) text, throws.
                    if (K == null || K.Rows.Count == 0 || K.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return E;
        }



        public static async Task<List<HotelRoomCategory>> HotelRoomCategory()
        {
            // Uses the default page number and page size.
            return DTO.HotelRoomCategory(await Utils.V(ErpWeb.Services.Models.HotelRoomCategory.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<HotelRoomCategory>> HotelRoomCategory(string lookups, int Page, int PageSize)
        {
            return DTO.HotelRoomCategory(await Utils.V(ErpWeb.Services.Models.HotelRoomCategory.ALL(lookups, Page, PageSize)));
        }

        public static async Task<List<HotelRoomCategory>> HotelRoomCategory(int EntryID)
        {
            // The EntryID is formatted with the invariant culture.
            return DTO.HotelRoomCategory(await Utils.V(global::A.OTWB.B(1717096) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<HotelRoomCategory>> HotelRoomCategory(string lookups, string FieldName, int FieldValue, int Page, int PageSize)
        {
            // A null or empty FieldName skips the pattern check and is appended as it is.
            if (!string.IsNullOrEmpty(FieldName) && !FieldNamePattern.IsMatch(FieldName))
                throw new Exception("Invalid field name.");

            return DTO.HotelRoomCategory(await Utils.V(ErpWeb.Services.Models.HotelRoomCategory.ALL(lookups, Page, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<HotelRoomCategory>> HotelRoomCategory(string FirstID, string SecondID)
        {
            // Each ID must either equal the B(1525) text after lowercasing or parse as an int. A
            // null ID throws from ToLower.
            if (FirstID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FirstID, out _))
              throw new Exception(global::A.OTWB.B(1714983));

            if (SecondID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(SecondID, out _)) 
                throw new Exception(global::A.OTWB.B(1717217));

            return DTO.HotelRoomCategory(await Utils.V(global::A.OTWB.B(1717306) + FirstID + global::A.OTWB.B(1716728) + SecondID));
        }
    }
}
