/*
 * Reads hotel stay records and writes changes to them, building each query from stored text
 * fragments plus caller values and passing it to Utils helpers, whose SqlDataReader results
 * DTO.HotelStays maps into lists. Update and Delete first run BusinessLogic.ValidateBeforePost and
 * then RecordDetail, which reloads the stored row and throws on a missing row, a row-version
 * mismatch or a failed permission check. So nothing is written unless the caller's copy still
 * matches the database. Update sends only the fields that differ from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //****************************************************************
        //****************************************************************
        #region customSelect, por lo general para joins, SP, subqueries
        //****************************************************************
        //****************************************************************
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> Registry()
        {
            // A call with no arguments binds here rather than to the overload with optional
            // parameters, so it uses Utils.PageNumberDefault and Utils.PageSizeDefault instead of
            // page 0 and rows 0.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HotelStays.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> HotelStays(int EntryID)
        {
            // The id is formatted with the invariant culture, so the query text has plain digits
            // whatever the server culture is. RecordDetail relies on this lookup returning exactly
            // one row.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2686025) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> Registry(string WhereSearch = "", int page = 0, int rows = 0)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HotelStays.ALL(WhereSearch, page, rows));
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> Registry(string WhereSearch, int page, int rows, string OrderBy)
        {
            // OrderBy is appended verbatim after the paged query, so it must pass
            // IsFilterCondition first, otherwise the method throws before any query runs.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HotelStays.ALL(WhereSearch, page, rows) + OrderBy);
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> Registry(string CheckinFilter, string CheckoutFilter)
        {
            // Each filter must either match a stored keyword after lowercasing or parse as an int.
            // "42" passes through TryParse, while "4.2" fails unless it matches the keyword. A
            // null filter throws at ToLower.
            if (CheckinFilter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CheckinFilter, out int fi))
            {
                throw new Exception(global::A.OTWB.B(2686132));
            }
            if (CheckoutFilter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CheckoutFilter, out int fo))
            {
                throw new Exception(global::A.OTWB.B(1710852));
            }
            // The two filters are concatenated as the caller passed them, not as their parsed
            // values.
            SqlDataReader dr = await Utils.V(global::A.OTWB.B(2686203) + CheckinFilter + global::A.OTWB.B(1710440) + CheckoutFilter);
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> HotelStays(string SearchText, string Filter, int hotel, int page, int rows)
        {
            // Filter is checked the same way as OrderBy before it is spliced between two stored
            // fragments. The hotel id is then appended in invariant form.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.HotelStays.ALL(SearchText, page, rows) + global::A.OTWB.B(1493668) + Filter + global::A.OTWB.B(1493675) + hotel.ToString(CultureInfo.InvariantCulture));
            return DTO.HotelStays(dr);
        }
        //------------------------------------------------------------------
        //------------------------------------------------------------------
        #endregion
        //****************************************************************
        //****************************************************************
        #region CreateUpdateDelete
        //****************************************************************
        //****************************************************************
        //------------------------------------------------------------------
        public static async Task<List<HotelStays>> Update(HotelStays value)
        {
            // Validation runs before the stored row is reloaded, so a rejected value never reaches
            // the database.
            await BusinessLogic.ValidateBeforePost(value, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string validar = "", SQLStatement = "", A = "", B = "";

            // Provides the stored copy for the field comparisons below, and throws if the row is
            // gone, its version differs or the updater lacks permission.
            HotelStays updateado = await RecordDetail(value);
            // The key part is built apart from the changed-field list, so it stays constant
            // however many fields change.
            A = value.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            SQLStatement = SQLStatement + global::A.OTWB.B(1492638) + A;
            A = value.Hotel.ToString(CultureInfo.InvariantCulture).valNull(true);
            B = updateado.Hotel.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Fields are compared on their string forms, so two values that format the same count
            // as unchanged. Each change appends a stored prefix plus the new value.
            if (A != B)
                validar += global::A.OTWB.B(2685899) + A;
            A = value.Guest.ToString(CultureInfo.InvariantCulture).valNull(true);
            B = updateado.Guest.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (A != B)
                validar += global::A.OTWB.B(1710482) + A;
            A = Utils.valNull(value.Checkin.ToDateString());
            B = Utils.valNull(updateado.Checkin.ToDateString());
            if (A != B)
                validar += global::A.OTWB.B(1711256) + A;
            A = Utils.valNull(value.Checkout.ToDateString());
            B = Utils.valNull(updateado.Checkout.ToDateString());
            if (A != B)
                validar += global::A.OTWB.B(1711302) + A;
            A = value.Identification.ToString(CultureInfo.InvariantCulture).valNull(true);
            B = updateado.Identification.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (A != B)
                validar += global::A.OTWB.B(2685953) + A;
            A = Utils.valNull(value.Notes);
            B = Utils.valNull(updateado.Notes);
            if (A != B)
                validar += global::A.OTWB.B(1493964) + A;
            // UpdatedBy is nullable, and a null value formats as an empty string before valNull is
            // applied.
            A = Utils.valNull(value.UpdatedBy.ToString(), true);
            B = Utils.valNull(updateado.UpdatedBy.ToString(), true);
            if (A != B)
                validar += global::A.OTWB.B(1492412) + A;
            A = Utils.valNull(value.UpdatedOn.ToDateString());
            B = Utils.valNull(updateado.UpdatedOn.ToDateString());
            if (A != B)
                validar += global::A.OTWB.B(1492464) + A;
            A = value.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            B = updateado.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (A != B)
                validar += global::A.OTWB.B(1492516) + A;


            // If no field differs, the method returns null without issuing any write, so callers
            // must handle a null result.
            if (validar != "")
            {
                // Drops the first two characters of the text, which belong to the prefix of the
                // first changed field.
                string SQLCondition = validar.Substring(2);
                // Drops the first five characters of the key part and rewrites a stored separator
                // before passing it on as the key fields.
                string FullFields = SQLStatement.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));

                SqlDataReader dr = await Utils.K(global::A.OTWB.B(2685992), SQLCondition, FullFields);
                List<HotelStays> results = DTO.HotelStays(dr);
                return results;
            }
            return null;
        }

        //------------------------------------------------------------------
        public static async Task<int> Delete(HotelStays value)
        {
            // Validation runs with the Delete action before any lookup.
            await BusinessLogic.ValidateBeforePost(value, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string SQLStatement = "", A;

            // Called for the checks it throws on: existence, row version and permission. This
            // stops a stale or unauthorised delete before Utils.M runs.
            var UpdatedOn = await RecordDetail(value);

            A = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(A))
            {
                A = global::A.OTWB.B(1525);
            }
            SQLStatement = SQLStatement + global::A.OTWB.B(1492638) + A;

            // The key is rewritten the same way as in Update. The count returned by Utils.M goes
            // back to the caller unchanged.
            int z = await Utils.M(global::A.OTWB.B(2685992), SQLStatement.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return z;
        }

        //------------------------------------------------------------------
        private static async Task<HotelStays> RecordDetail(HotelStays value)
        {
            List<HotelStays> original = await HotelStays(value.EntryID);
            HotelStays ValueFromDB;
            // Zero rows and several rows are both rejected, so an EntryID that matches duplicates
            // never gets updated.
            if (original == null || original.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));

            ValueFromDB = original[0];

            // This is an optimistic concurrency check: if the row changed since the caller read
            // it, its SysRowVersion no longer matches and the operation stops.
            if (ValueFromDB.SysRowVersion != value.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            //If you need to validate that Updater is still active and with proper role
            if (value.UpdatedBy.HasValue && ValueFromDB.CreatedBy.HasValue && ValueFromDB.CreatedBy.Value != value.UpdatedBy.Value)
            {
                // The further checks run only when both user ids are set and the updater is not
                // the creator. A matching config row for the updater skips them.
                List<Config> cf = await DTO.Config(global::A.OTWB.B(14533) + value.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (cf == null || cf.Count == 0)
                {
                    // Looks up the creator's user record, passing the current session's user and
                    // session ids, or a stored default when they are absent.
                    List<UserData> us = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + ValueFromDB.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The permission query runs only when the creator is found, active and not
                    // deleted. Otherwise the update is allowed without it.
                    if (us != null && us.Count > 0 && us[0].IsActive && !us[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + value.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + ValueFromDB.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // The update is refused when the query returns no rows or its first cell
                        // equals a stored value.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                    us = null;
                }
                cf = null;
            }

            return ValueFromDB;
        }
        //------------------------------------------------------------------
        //------------------------------------------------------------------
        #endregion
    }
}
