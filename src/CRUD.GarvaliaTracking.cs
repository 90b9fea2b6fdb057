/*
 * Reads, edits and deletes GarvaliaTracking rows by building SQL text for Utils.V, Utils.K and
 * Utils.M and mapping readers back with DTO.GarvaliaTracking. The read overloads range from a
 * default page through single-row and filtered lookups; the EntryID lookup excludes soft-deleted
 * rows and is the one ValidateEdit relies on. Put and Delete both validate through BusinessLogic
 * first, then call ValidateEdit, which reloads the stored row, rejects a stale SysRowVersion and
 * applies the creator/updater permission rules before any write. Put writes only when at least one
 * compared field differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GET
        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> GarvaliaTracking()
        {
            // Search is empty and paging falls back to the shared Utils page-number and page-size
            // defaults.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.GarvaliaTracking.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.GarvaliaTracking(reader);
        }

        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> GarvaliaTracking(int EntryID)
        {
            // Rows with IsDeleted set are excluded, so a soft-deleted entry looks missing to every
            // caller, including ValidateEdit.
            SqlDataReader reader = await Utils.V(@"SELECT * 
	                                                FROM [dbo].[GarvaliaTracking] 
	                                                WHERE IsDeleted = 0 AND EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.GarvaliaTracking(reader);
        }

        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> GarvaliaTracking(string TrackTime, string PickupRequestScheduleFK, string GsnFK)
        {
            DateTime trackTimeValue;
            int idValue;
            // Each filter is checked only when non-empty; a non-empty value that does not parse
            // throws before the query runs.
            if (TrackTime.ToLower() != "" && !DateTime.TryParse(TrackTime, out trackTimeValue))
            {
                throw new Exception("TrackTime 格式錯誤");
            }
            if (PickupRequestScheduleFK.ToLower() != "" && !int.TryParse(PickupRequestScheduleFK, out idValue))
            {
                throw new Exception("PickupRequestScheduleFK 格式錯誤");
            }
            if (GsnFK.ToLower() != "" && !int.TryParse(GsnFK, out idValue))
            {
                throw new Exception("GsnFK 格式錯誤");
            }

            // The values are inserted as the caller passed them, not in parsed form: TrackTime
            // stays the original text inside quotes, so the server must be able to read that
            // format itself, and the two ids appear unquoted.
            SqlDataReader reader = await Utils.V(@"SELECT * 
	                                                FROM [dbo].[GarvaliaTracking] 
	                                                WHERE TrackTime='" + TrackTime + @"' AND PickupRequestScheduleFK=" + PickupRequestScheduleFK + @" AND GsnFK=" + GsnFK + @" AND IsDeleted=0");
            return DTO.GarvaliaTracking(reader);
        }

        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> GarvaliaTracking(string Search, int page, int Take)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.GarvaliaTracking.ALL(Search, page, Take));
            return DTO.GarvaliaTracking(reader);
        }

        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> GarvaliaTracking(string Search, string Pickup, int GsnFK, int page, int Take)
        {
            int pickupValue;
            // Parsing uses NumberStyles.Integer with the invariant culture, and the parsed number,
            // not the raw text, is what enters the SQL: " 42 " becomes 42, while "4.2" or an empty
            // string throws.
            if (!int.TryParse(Pickup, NumberStyles.Integer, CultureInfo.InvariantCulture, out pickupValue))
            {
                throw new Exception("Pickup 格式錯誤");
            }
            // The extra conditions start with " AND " and are appended directly after the ALL
            // text, so they narrow whatever ALL already filters.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.GarvaliaTracking.ALL(Search, page, Take) + @" AND PickupRequestScheduleFK=" + pickupValue.ToString(CultureInfo.InvariantCulture) + @" AND GsnFK=" + GsnFK.ToString(CultureInfo.InvariantCulture));
            return DTO.GarvaliaTracking(reader);
        }
        #endregion GET

        #region POST/PUT/DELETE
        public static async System.Threading.Tasks.Task<List<GarvaliaTracking>> Put(GarvaliaTracking Entry)
        {
            #region validation
            // Edit-action validation runs before the stored row is even read.
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Edit);
            #endregion validation

            #region record history of edit by
            string changes = "";
            string condition = "";

            string newValue = "";
            string oldValue = "";

            // ValidateEdit throws on a missing row, a changed SysRowVersion or a refused
            // cross-user edit; on success it returns the stored row that every posted value below
            // is compared with.
            GarvaliaTracking lastOne = await ValidateEdit(Entry);
            newValue = Utils.valNull(Entry.EntryID.ToString(CultureInfo.InvariantCulture), true);
            condition += " AND EntryID=" + newValue;

            // Each field is compared as its valNull-formatted text, so two values count as
            // different only if they format differently; when they do, the field name, a fixed
            // marker and the new value are appended to changes. If only Lng changed, changes ends
            // up holding a single entry.
            newValue = Utils.valNull(Utils.ToDateString(Entry.TrackTime));
            oldValue = Utils.valNull(Utils.ToDateString(lastOne.TrackTime));
            if (newValue != oldValue)
            {
                changes += " " + "TrackTime" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.Lat.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lastOne.Lat.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                changes += " " + "Lat" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.Lng.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lastOne.Lng.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                changes += " " + "Lng" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(lastOne.UpdatedBy.ToString(), true);
            if (newValue != oldValue)
            {
                changes += " " + "UpdatedBy" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Utils.ToDateString(Entry.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(lastOne.UpdatedOn));
            if (newValue != oldValue)
            {
                changes += " " + "UpdatedOn" + "是過期資料" + newValue;
            }
            // CreatedBy and CreatedOn are never compared, so Put never produces an entry for them.
            newValue = Utils.valNull(Entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lastOne.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                changes += " " + "IsDeleted" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.IpAddress);
            oldValue = Utils.valNull(lastOne.IpAddress);
            if (newValue != oldValue)
            {
                changes += " " + "IpAddress" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.GsnFK.ToString(), true);
            oldValue = Utils.valNull(lastOne.GsnFK.ToString(), true);
            if (newValue != oldValue)
            {
                changes += " " + "GsnFK" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(lastOne.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue)
            {
                changes += " " + "CourierCustomerFK" + "是過期資料" + newValue;
            }
            newValue = Utils.valNull(Entry.PickupRequestScheduleFK.ToString(), true);
            oldValue = Utils.valNull(lastOne.PickupRequestScheduleFK.ToString(), true);
            if (newValue != oldValue)
            {
                changes += " " + "PickupRequestScheduleFK" + "是過期資料" + newValue;
            }

            // With no differences Put sends nothing and returns null rather than an empty list, so
            // callers must handle null.
            if (changes == "")
            {
                return null;
            }
            #endregion record history of edit by
            #region do the work
            // Utils.K receives the table name, the accumulated change text and the EntryID
            // condition with its leading " AND " removed; the reader it returns is mapped back
            // into GarvaliaTracking objects.
            SqlDataReader reader = await Utils.K("GarvaliaTracking", changes.Substring(2), condition.Substring(5).Replace("|||||", " AND "));
            return DTO.GarvaliaTracking(reader);
            #endregion do the work
        }

        private static async System.Threading.Tasks.Task<GarvaliaTracking> ValidateEdit(GarvaliaTracking Entry)
        {
            List<GarvaliaTracking> current = await CRUD.GarvaliaTracking(Entry.EntryID);
            if (current == null || current.Count != 1)
            {
                throw new Exception("找不到資料");
            }
            GarvaliaTracking lastOne = current[0];
            // The posted SysRowVersion must equal the stored one; any write in between changes it,
            // and the caller has to reload before trying again.
            if (!(lastOne.SysRowVersion == Entry.SysRowVersion))
            {
                throw new Exception("資料已被其他人修改");
            }

            // Cross-user checks apply only when the posted UpdatedBy and the stored CreatedBy are
            // both set and differ.
            if (Entry.UpdatedBy.HasValue && lastOne.CreatedBy.HasValue && lastOne.CreatedBy.Value != Entry.UpdatedBy.Value)
            {
                // A matching Config row for this updater grants the edit, but only while GETDATE()
                // is before midnight at the end of that row's UpdatedOn day: UpdatedOn at 15:00
                // casts to 00:00 of that day, and adding one day gives the limit.
                List<Config> lAllowEdit = await DTO.Config("select *from Config where ConfigID ='eKpiAllowEditingPreviousData' and UpdatedBySupEntryFK=" + Entry.UpdatedBy.Value.ToString() + " and GETDATE()<dateadd(day,1,cast(UpdatedOn as date))");
                if (lAllowEdit != null && lAllowEdit.Count > 0)
                {
                    return lastOne;
                }
                // If no active, undeleted UserData row matches the creator for the session values,
                // none of the checks below run and the edit is allowed.
                List<UserData> lData = await DTO.UserData("select TOP 1 *from UserData WHERE UserDataEntryID in(" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.GetSessionValue(Sessions.SessionID, "") + ") and DateSub=" + lastOne.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                if (lData != null && lData.Count > 0 && lData[0].IsActive && !lData[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync("select 1 from GarvaliaTracking where UpdatedBy=" + Entry.UpdatedBy.Value.ToString() + " and GarvaliaTrackingEntryID=" + lastOne.CreatedBy.Value.ToString() + " and GETDATE()<dateadd(day,1,cast(UpdatedOn as date))", false, "", "");
                    // The edit is refused unless the query returns a first cell equal to "1",
                    // which its select 1 yields only under the same end-of-day window.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1")
                    {
                        throw new Exception("過期的資料，無法修改");
                    }
                    dt = null;
                }
                lAllowEdit = null;
                lData = null;
            }
            return lastOne;
        }

        public static async System.Threading.Tasks.Task<int> Delete(GarvaliaTracking Entry)
        {
            #region validation
            await BusinessLogic.ValidateBeforePost(Entry, Utils.CrudAction.Delete);
            #endregion validation

            #region record history of edit by
            string condition = "";
            string id = "";
            // ValidateEdit runs for its checks; a missing row, a stale SysRowVersion or a refused
            // cross-user edit stops the delete before Utils.M is called.
            GarvaliaTracking lastOne = await ValidateEdit(Entry);
            id = Entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "1";
            condition += " AND EntryID=" + id;
            #endregion record history of edit by
            #region do the work
            // Utils.M gets the table name and the EntryID condition with its leading " AND " cut
            // off; its int result is returned to the caller as is.
            return await Utils.M("GarvaliaTracking", condition.Substring(5).Replace("|||||", " AND "));
            #endregion do the work
        }
        #endregion POST/PUT/DELETE
    }
}
