/*
 * Reads, creates, edits and deletes HotelRoomAmenityMtce rows. Reads build SELECT text or call
 * ALL(...), run it through Utils.V and map rows with DTO.HotelRoomAmenityMtce. Every write calls
 * BusinessLogic.ValidateBeforePost first. Post then grows column, value, update and where lists in
 * step for Utils.I. Put and Delete first call HotelRoomAmenityMtce_Original, which reloads the
 * stored row and enforces a matching SysRowVersion and the edit permission. After that, Put sends
 * only changed columns to Utils.K, and Delete sends an EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the first page at the default page size, with an empty filter.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce()
        {
            return DTO.HotelRoomAmenityMtce(
                await Utils.V(ErpWeb.Services.Models.HotelRoomAmenityMtce.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// An exact EntryID match, so the list normally holds zero or one row.
        /// HotelRoomAmenityMtce_Original treats any other count as an error.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(int EntryID)
        {
            return DTO.HotelRoomAmenityMtce(
                await Utils.V("SELECT * FROM [dbo].[HotelRoomAmenityMtce] WHERE EntryID=" +
                EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// SearchTerm must be "null" in any case or an integer, and SearchValue must be "null" or a
        /// parsable date; null arguments fail at ToLower. For example, ("12", a date text) gives
        /// HotelRoomAmenityFK=12, while ("NULL", a date text) gives HotelRoomAmenityFK IS NULL.
        /// Results are capped at 100 rows.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string SearchTerm,
            string SearchValue)
        {
            int SV_Int;
            DateTime SV_Date;
            if (SearchTerm.ToLower() != "null" &&
                !Int32.TryParse(SearchTerm, out SV_Int)) throw new Exception("SearchTerm is invalid");
            if (SearchValue.ToLower() != "null" &&
                !DateTime.TryParse(SearchValue, out SV_Date)) throw new Exception("SearchValue is invalid");
            return DTO.HotelRoomAmenityMtce(
                await Utils.V("SELECT TOP 100 * FROM [dbo].[HotelRoomAmenityMtce] WHERE HotelRoomAmenityFK" +
                (SearchTerm.ToLower() == "null" ? " IS NULL" : "=" + SearchTerm) + " AND MaintenanceDate=" + Utils.SingleQuotesExceptNull(SearchValue)));
        }
        /// <summary>
        /// A null HotelRoomAmenityFK produces an empty filter, so every row is paged. Otherwise the
        /// text must be "null" or an integer, and it is placed into the filter as given.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce(string HotelRoomAmenityFK,
            int PageNumber, int RowCounts)
        {
            int FK_Int;
            if (HotelRoomAmenityFK != null && HotelRoomAmenityFK.ToLower() != "null" &&
                !Int32.TryParse(HotelRoomAmenityFK, out FK_Int)) throw new Exception("HotelRoomAmenityFK is invalid");
            return DTO.HotelRoomAmenityMtce(
                await Utils.V(ErpWeb.Services.Models.HotelRoomAmenityMtce.ALL((HotelRoomAmenityFK == null ? "" : "HotelRoomAmenityFK = " + HotelRoomAmenityFK.ToString()), PageNumber, RowCounts)));
        }

        /// <summary>
        /// Only HotelRoomAmenityFK and MaintenanceDate go into Where, so that pair identifies the
        /// row Utils.I matches on. UpdatedBy, UpdatedOn and IsDeleted are fixed to null, null and 0
        /// whatever the incoming object holds.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce_Post(
            HotelRoomAmenityMtce HotelRoomAmenityMtce)
        {
            await BusinessLogic.ValidateBeforePost(HotelRoomAmenityMtce,
                Utils.CrudAction.Create);

            string Columns = "";
            string Where = "";
            string Values = "";
            string Update = "";
            string cv = "";
            string argvalue = "";
            // The FK is nullable, so ?. leaves cv null when it has no value, and valNull receives
            // that null.
            cv = HotelRoomAmenityMtce.HotelRoomAmenityFK?.ToString(System.Globalization.CultureInfo.InvariantCulture);
            argvalue = Utils.valNull(cv, true);
            Where = Where + " AND HotelRoomAmenityFK=" + argvalue;
            Columns = Columns + ", HotelRoomAmenityFK";
            Values = Values + ", " + argvalue;
            Update = Update + ", HotelRoomAmenityFK=" + argvalue;
            argvalue = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtce.MaintenanceDate));
            Where = Where + " AND MaintenanceDate=" + argvalue;
            Columns = Columns + ", MaintenanceDate";
            Values = Values + ", " + argvalue;
            Update = Update + ", MaintenanceDate=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.MaintainedBy.ToString(), true);
            Columns = Columns + ", MaintainedBy";
            Values = Values + ", " + argvalue;
            Update = Update + ", MaintainedBy=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.Notes);
            Columns = Columns + ", Notes";
            Values = Values + ", " + argvalue;
            Update = Update + ", Notes=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.CreatedBy.ToString(), true);
            Columns = Columns + ", CreatedBy";
            Values = Values + ", " + argvalue;
            Update = Update + ", CreatedBy=" + argvalue;
            argvalue = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtce.CreatedOn));
            Columns = Columns + ", CreatedOn";
            Values = Values + ", " + argvalue;
            Update = Update + ", CreatedOn=" + argvalue;
            argvalue = "null";
            Columns = Columns + ", UpdatedBy";
            Values = Values + ", " + argvalue;
            Update = Update + ", UpdatedBy=" + argvalue;
            argvalue = "null";
            Columns = Columns + ", UpdatedOn";
            Values = Values + ", " + argvalue;
            Update = Update + ", UpdatedOn=" + argvalue;
            argvalue = "0";
            Columns = Columns + ", IsDeleted";
            Values = Values + ", " + argvalue;
            Update = Update + ", IsDeleted=" + argvalue;
            // Substring(2) removes the leading ", " from each list, and Substring(5) removes the
            // leading " AND ". The Replace turns a value rendered as null into a valid test:
            // "HotelRoomAmenityFK=null AND MaintenanceDate=..." becomes "HotelRoomAmenityFK IS
            // NULL AND MaintenanceDate=...".
            return DTO.HotelRoomAmenityMtce(
                await Utils.I("HotelRoomAmenityMtce", Columns.Substring(2), Values.Substring(2),
                    Update.Substring(2), Where.Substring(5).Replace("=null", " IS NULL")));
        }

        /// <summary>
        /// Each field is rendered the same way for the new and the stored row, and a column is
        /// added only when the two texts differ. CreatedBy and CreatedOn are never updated, and
        /// EntryID appears only in Where.
        /// </summary>
        public static async Task<List<HotelRoomAmenityMtce>> HotelRoomAmenityMtce_Put(
            HotelRoomAmenityMtce HotelRoomAmenityMtce)
        {
            await BusinessLogic.ValidateBeforePost(HotelRoomAmenityMtce,
                Utils.CrudAction.Edit);

            string Update = "";
            string Where = "";
            string cv = "";
            string argvalue = "";
            // Loading the original comes before any text is built, so a missing row, a stale
            // SysRowVersion or a refused permission throws before the update runs.
            HotelRoomAmenityMtce HotelRoomAmenityMtceOriginal = (await HotelRoomAmenityMtce_Original(HotelRoomAmenityMtce));
            cv = HotelRoomAmenityMtce.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            argvalue = Utils.valNull(cv, true);
            Where = Where + " AND EntryID=" + argvalue;
            cv = HotelRoomAmenityMtce.HotelRoomAmenityFK?.ToString(System.Globalization.CultureInfo.InvariantCulture);
            argvalue = Utils.valNull(cv, true);
            cv = HotelRoomAmenityMtceOriginal.HotelRoomAmenityFK?.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string Prev = Utils.valNull(cv, true);
            if (argvalue != Prev) Update = Update + ", HotelRoomAmenityFK=" + argvalue;
            argvalue = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtce.MaintenanceDate));
            Prev = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtceOriginal.MaintenanceDate));
            if (argvalue != Prev) Update = Update + ", MaintenanceDate=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.MaintainedBy.ToString(), true);
            Prev = Utils.valNull(HotelRoomAmenityMtceOriginal.MaintainedBy.ToString(), true);
            if (argvalue != Prev) Update = Update + ", MaintainedBy=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.Notes);
            Prev = Utils.valNull(HotelRoomAmenityMtceOriginal.Notes);
            if (argvalue != Prev) Update = Update + ", Notes=" + argvalue;
            argvalue = Utils.valNull(HotelRoomAmenityMtce.UpdatedBy.ToString(), true);
            Prev = Utils.valNull(HotelRoomAmenityMtceOriginal.UpdatedBy.ToString(), true);
            if (argvalue != Prev) Update = Update + ", UpdatedBy=" + argvalue;
            argvalue = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtce.UpdatedOn));
            Prev = Utils.valNull(Utils.ToDateString(HotelRoomAmenityMtceOriginal.UpdatedOn));
            if (argvalue != Prev) Update = Update + ", UpdatedOn=" + argvalue;
            cv = HotelRoomAmenityMtce.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            argvalue = Utils.valNull(cv, true);
            cv = HotelRoomAmenityMtceOriginal.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture);
            Prev = Utils.valNull(cv, true);
            if (argvalue != Prev) Update = Update + ", IsDeleted=" + argvalue;
            // When nothing changed, no database call is made and null is returned instead of a
            // list, so callers must handle null.
            if (Update == "") return null;
            return DTO.HotelRoomAmenityMtce(
                await Utils.K("HotelRoomAmenityMtce", Update.Substring(2), Where.Substring(5)
                    .Replace("=null", " IS NULL")));
        }

        public static async Task<int> HotelRoomAmenityMtce_Delete(
            HotelRoomAmenityMtce HotelRoomAmenityMtce)
        {
            await BusinessLogic.ValidateBeforePost(HotelRoomAmenityMtce,
                Utils.CrudAction.Delete);
            string Where = "";
            // The original is loaded only for its checks (row exists, version matches, editor is
            // allowed); its value is not used afterwards.
            HotelRoomAmenityMtce HotelRoomAmenityMtceOriginal = await HotelRoomAmenityMtce_Original(HotelRoomAmenityMtce);
            string cv = HotelRoomAmenityMtce.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string argvalue = cv;
            if (string.IsNullOrEmpty(argvalue)) argvalue = "null";
            Where = Where + " AND EntryID=" + argvalue;
            // Returns the int that Utils.M reports for the delete matched by EntryID alone.
            return await Utils.M("HotelRoomAmenityMtce", Where.Substring(5)
                    .Replace("=null", " IS NULL"));
        }

        /// <summary>
        /// Returns the stored row only after all checks pass; every failure throws with a
        /// user-facing message.
        /// </summary>
        private static async Task<HotelRoomAmenityMtce> HotelRoomAmenityMtce_Original(
            HotelRoomAmenityMtce HotelRoomAmenityMtce)
        {
            List<HotelRoomAmenityMtce> Found = await CRUD.HotelRoomAmenityMtce(HotelRoomAmenityMtce.EntryID);
            // Zero rows and duplicate rows both count as not found.
            if (Found == null || Found.Count != 1) throw new Exception("Record not found");
            HotelRoomAmenityMtce Original = Found[0];
            // A mismatch means the row changed since the caller read it.
            if (Original.SysRowVersion != HotelRoomAmenityMtce.SysRowVersion)
                throw new Exception("Record was changed by another user");
            // Checks run only when both ids are present and differ. For example, creator 7 edited
            // by 9 is checked, while 7 edited by 7 is not.
            if (HotelRoomAmenityMtce.UpdatedBy.HasValue && Original.CreatedBy.HasValue &&
                Original.CreatedBy.Value != HotelRoomAmenityMtce.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("SELECT * FROM [dbo].[Config] WHERE UserFK=" +
                    HotelRoomAmenityMtce.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                // A config row for the updater with IsDeleted=0 exempts them from the permission
                // check.
                if (Configs != null && Configs.Count > 0) return Original;
                List<UserData> Users = await DTO.UserData("EXEC [dbo].[UserData_Get] @SessionUserFK=" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" +
                    Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" +
                    Original.CreatedBy.Value.ToString() + ", @PageNumber=" + 1.ToString() +
                    ", @RowCounts=" + 1.ToString());
                // An absent, inactive or deleted creator skips CanEditRecordOf, so the edit is
                // allowed.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Allowed = await Utils.GetDTAsync("SELECT [dbo].[CanEditRecordOf](" +
                        HotelRoomAmenityMtce.UpdatedBy.Value.ToString() + ", " +
                        Original.CreatedBy.Value.ToString() + ")", false, "", "");
                    // CanEditRecordOf(updater, creator) returning 0, or no result at all, refuses
                    // the change. For example, (9, 7) returning 0 throws, and returning 1 falls
                    // through to the return.
                    if (Allowed == null || Allowed.Rows.Count == 0 || Allowed.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record");
                }
            }
            return Original;
        }
    }
}
