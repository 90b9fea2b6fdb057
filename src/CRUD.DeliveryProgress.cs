/*
 * Searches, checks, removes and updates delivery progress rows. Reads go either through the
 * sp_DeliveryProgress_Search procedure with named parameters or through DeliveryProgress.ALL, and
 * every reader is mapped by DTO.DeliveryProgress. Remove and Post both call CheckRecord first.
 * CheckRecord reloads the row by EntryID and enforces the SysRowVersion match. When someone other
 * than the creator edits, it also requires matching config, user and location rows. Post then
 * writes only the columns whose formatted value changed.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DeliveryProgress>> DeliveryProgress(string PickupRequestScheduleFK, string DeliveryActionFK, string ActionOn)
        {
            if (PickupRequestScheduleFK.ToLower() != "null" && !int.TryParse(PickupRequestScheduleFK, out int d)) throw new Exception("Invalid Pickup Request Id");
            if (DeliveryActionFK.ToLower() != "null" && !int.TryParse(DeliveryActionFK, out _)) throw new Exception("Invalid Delivery Action Id");
            if (ActionOn.ToLower() != "null" && !DateTime.TryParse(ActionOn, out _)) throw new Exception("Invalid From Date");
            return DTO.DeliveryProgress(await Utils.V("sp_DeliveryProgress_Search @PickupRequestScheduleFK=" + PickupRequestScheduleFK
                        + ",@DeliveryActionFK=" + DeliveryActionFK
                        + ",@ActionOn=" + Utils.SingleQuotesExceptNull(ActionOn)
                        ));
        }

        public static async Task<List<DeliveryProgress>> DeliveryProgress(int EntryID)
        {
            // CheckRecord calls this and needs exactly one row back.
            return DTO.DeliveryProgress(await Utils.V("sp_DeliveryProgress_Search @EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DeliveryProgress>> DeliveryProgress()
        {
            return DTO.DeliveryProgress(await Utils.V(ErpWeb.Services.Models.DeliveryProgress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<DeliveryProgress>> DeliveryProgressAll(string PickupRequestScheduleFK, int DeliveryActionFK, int PageSize)
        {
            // All three arguments are handed to ALL unchanged.
            return DTO.DeliveryProgress(await Utils.V(ErpWeb.Services.Models.DeliveryProgress.ALL(PickupRequestScheduleFK, DeliveryActionFK, PageSize)));
        }

        public static async Task<List<DeliveryProgress>> DeliveryProgressAll(string Search, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // The field name keeps only letters, digits and underscore, with no dot, and is
            // appended as an extra named parameter. FieldName "DeliveryAction FK" with FieldValue
            // 3 adds ",@DeliveryActionFK=3".
            string field = Regex.Replace(FieldName ?? "", "[^A-Za-z0-9_]", "");
            return DTO.DeliveryProgress(await Utils.V(ErpWeb.Services.Models.DeliveryProgress.ALL(Search, PageIndex, PageSize)
                + ",@" + field + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Shared by Remove and Post: returns the stored row, or throws when it is missing, stale
        /// or owned by someone the updater may not act for.
        /// </summary>
        public static async Task<DeliveryProgress> CheckRecord(DeliveryProgress p)
        {
            List<DeliveryProgress> record = await DeliveryProgress(p.EntryID);

            if (record == null || record.Count != 1) throw new Exception("Unable to load Delivery Progress");

            var inputRecord = record[0];

            // A different SysRowVersion means the row changed after the caller read it.
            if (inputRecord.SysRowVersion != p.SysRowVersion) throw new Exception("Data mismatch");

            if (p.UpdatedBy.HasValue && inputRecord.CreatedBy.HasValue && inputRecord.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // Any active, non-deleted config row in group 107 whose ConfigItem equals the
                // updater id skips the user and location checks.
                List<Config> configs = await DTO.Config(@"SELECT [ConfigGroupFK],[ConfigItem],[ConfigDetail],[ConfigValue] FROM [Config] WHERE [IsActive] = 1 AND [IsDeleted] = 0 AND ConfigGroupFK = 107 AND ConfigItem =" + p.UpdatedBy.Value.ToString() + "");

                if (configs == null || configs.Count == 0)
                {
                    // The session user id and session id must match a Users row, with quotes in
                    // the session id doubled. The creator's row is returned only when the creator
                    // is active and IsSystem is 1.
                    List<UserData> userData = await DTO.UserData(@"SELECT [EntryID]
                                                                  ,[FirstName]
                                                                  ,[MiddleName]
                                                                  ,[SurName]
                                                                  ,[UserName]
                                                                  ,[Mobile1]
                                                                  ,[IsActive]
                                                                  ,[IsDeleted] FROM dbo.[Users]
                                                                  WHERE EXISTS (SELECT 1 FROM dbo.[Users] WHERE [EntryID] = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''") + "') AND [EntryID] = " + inputRecord.CreatedBy.Value.ToString() + " AND [IsActive] = " + 1.ToString() + " AND [IsSystem] = " + 1.ToString());

                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // Counts UserLocations rows linking the updater as SLAUserFK to the
                        // creator for delivery actions 3 or 6. A result of 'N' (zero rows), or no
                        // result at all, throws.
                        var dt = await Utils.GetDTAsync(@"SELECT CASE count(*) WHEN 0 THEN 'N' ELSE 'Y' END AS Code FROM [dbo].[UserLocations] WHERE SLAUserFK = " + p.UpdatedBy.Value.ToString() + @" AND UserFK =  " + inputRecord.CreatedBy.Value.ToString() + @" AND DeliveryActionFK in (3,6) ", false, "", "");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "N")
                            throw new Exception("Message:No User Data found to Updated Data");
                        else
                            dt = null;
                    }
                }
            }

            return inputRecord;
        }

        /// <summary>
        /// After Delete validation and CheckRecord, only the key is sent to M. EntryID 42 gives
        /// ",EntryID=42", trimmed by Substring(1), with any '' pair replaced by NULL; M's int
        /// result is returned.
        /// </summary>
        public static async Task<int> Remove(DeliveryProgress p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Delete);
            string data = "";
            string id = "";

            DeliveryProgress record = await CheckRecord(p);

            id = p.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(id)) id = "null";
            data = data + ",EntryID=" + id;

            return await Utils.M("[DeliveryProgress]", data.Substring(1).Replace("''", "NULL"));
        }

        /// <summary>
        /// Uses the Edit business action. EntryID goes only into data as the row key, and every
        /// other column is compared in its valNull form with the reloaded row. CreatedBy and
        /// CreatedOn are not compared.
        /// </summary>
        public static async Task<List<DeliveryProgress>> Post(DeliveryProgress p)
        {
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Edit);
            string Log = "";
            string data = "";
            string val = "";
            string valOld = "";

            DeliveryProgress inputRecord = await CheckRecord(p);

            val = Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            data = data + ",EntryID=" + val;

            val = Utils.valNull(p.PickupRequestScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(inputRecord.PickupRequestScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) Log = Log + ", PickupRequestScheduleFK=" + val;

            val = Utils.valNull(p.DeliveryActionFK.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(inputRecord.DeliveryActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) Log = Log + ", DeliveryActionFK=" + val;

            val = Utils.valNull(Utils.ToDateString(p.ActionOn));
            valOld = Utils.valNull(Utils.ToDateString(inputRecord.ActionOn));
            if (val != valOld) Log = Log + ", ActionOn=" + val;

            val = Utils.valNull(p.ActionBy.ToString(), true);
            valOld = Utils.valNull(inputRecord.ActionBy.ToString(), true);
            if (val != valOld) Log = Log + ", ActionBy=" + val;

            // Both sides format in invariant culture, so the comparison is not skewed by culture;
            // a missing coordinate becomes an empty string.
            val = Utils.valNull(p.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valOld = Utils.valNull(inputRecord.Lat?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != valOld) Log = Log + ", Lat=" + val;

            val = Utils.valNull(p.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            valOld = Utils.valNull(inputRecord.Lng?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (val != valOld) Log = Log + ", Lng=" + val;

            val = Utils.valNull(p.VehicleFK.ToString(), true);
            valOld = Utils.valNull(inputRecord.VehicleFK.ToString(), true);
            if (val != valOld) Log = Log + ", VehicleFK=" + val;

            val = Utils.valNull(p.Notes);
            valOld = Utils.valNull(inputRecord.Notes);
            if (val != valOld) Log = Log + ", Notes=" + val;

            val = Utils.valNull(p.UpdatedBy.ToString(), true);
            valOld = Utils.valNull(inputRecord.UpdatedBy.ToString(), true);
            if (val != valOld) Log = Log + ", UpdatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            valOld = Utils.valNull(Utils.ToDateString(inputRecord.UpdatedOn));
            if (val != valOld) Log = Log + ", UpdatedOn=" + val;

            val = Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valOld = Utils.valNull(inputRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valOld) Log = Log + ", IsDeleted=" + val;

            val = Utils.valNull(p.GoogleStreetName);
            valOld = Utils.valNull(inputRecord.GoogleStreetName);
            if (val != valOld) Log = Log + ", GoogleStreetName=" + val;

            // No difference returns null without calling K.
            if (Log == "") return null;

            // Log.Substring(2) drops the leading ", ". If only Notes changed, the assignment text
            // is "Notes=" plus its valNull form.
            return DTO.DeliveryProgress(await Utils.K("[DeliveryProgress]", Log.Substring(2), data.Substring(1).Replace("''", "NULL")));
        }
    }
}
