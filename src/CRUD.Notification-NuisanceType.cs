/*
 * Reads pages of Notification rows for a user, and creates, edits, deletes and loads NuisanceType
 * rows. SQL text is assembled from OTWB.B strings and model values, passed to Utils helpers under
 * the alias MC, and mapped to lists by DTO. Create builds column, value, assignment and condition
 * strings side by side; Edit compares each field with the stored row and sends only the
 * differences; Delete removes a row by EntryID. Edit and Delete first call
 * NuisanceType(NuisanceType), which reloads the row, checks SysRowVersion and may require a
 * permission. That reload goes through NuisanceType(int), which binds EntryID as a SqlParameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using MC = ErpWeb.Services.MyCode.Utils;
using SC = System.Configuration.ConfigurationManager;
using SQL = System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Notifications :
        #region Notifications :
        public static async Task<List<Notification>> Notification(string UserEntryID, int PageSize, int CurrentPage)
        {
           // ALL takes the page number before the page size, the reverse of this method's
           // parameter order.
           string q = ErpWeb.Services.Models.Notification.ALL(UserEntryID, CurrentPage, PageSize);
            System.Data.SqlClient.SqlDataReader dr = await MC.V(q);
            List<Notification> tempNotification = DTO.Notification(dr);
            return tempNotification;
        }
        public static async Task<List<Notification>> Notification(string UserEntryID, string FieldName, int FieldValue, int PageSize, int CurrentPage)
        {
            // FieldName must pass IsColumnName or an ArgumentException names the parameter.
            // FieldValue is an int and is formatted with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            // FieldName and FieldValue are joined onto the ALL text with the same two OTWB.B
            // strings that NoticeType uses for OrderBy and UserDataID.
            string q = ErpWeb.Services.Models.Notification.ALL(UserEntryID, CurrentPage, PageSize) + global::A.OTWB.B(1493668) + FieldName + global::A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture);
            SQL.SqlDataReader dr = await MC.V(q);
            List<Notification> tempNotification = DTO.Notification(dr);
            return tempNotification;
        }
        public static async Task<List<Notification>> Notification(string UserEntryID, int PageSize, int CurrentPage, string OrderBy)
        {
            // OrderBy is appended directly after the ALL text.
            string q = ErpWeb.Services.Models.Notification.ALL(UserEntryID, CurrentPage, PageSize) + OrderBy;
            System.Data.SqlClient.SqlDataReader dr = await MC.V(q);
            List<Notification> tempNotification = DTO.Notification(dr);
            return tempNotification;
        }
        #endregion

        // NuisanceType :
        #region NuisanceType :
        public static async Task<List<NuisanceType>> Create(NuisanceType thisNuisanceType)
        {
            // Validation runs first, and any exception it throws stops the method before SQL is
            // built.
            await BusinessLogic.ValidateBeforePost(thisNuisanceType, MC.CrudAction.Create);
                string Fields = "";
                string Values = "";
                string v = "";
                string strQ = "";
                string UpdateMsg = "";
            // Fields collects column names, strQ the values, UpdateMsg the assignment pairs, and
            // Values a condition that only the name is added to.
            v = MC.valNull(thisNuisanceType.NuisanceTypeName);
            Values = Values + global::A.OTWB.B(2772045) + v;
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(2772094);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(2772131) + v;
            // valNull is called with true for the non-text values, and without it for the name and
            // the date string.
            v = MC.valNull(thisNuisanceType.ViolationCount.ToString(), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(2772174);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(2772207) + v;
            // A null ViolationFee becomes an empty string before valNull, rather than calling
            // ToString on null.
            v = MC.valNull(thisNuisanceType.ViolationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(2772246);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(2772275) + v;
            v = MC.valNull(thisNuisanceType.CurrencyFK.ToString(), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1506533);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1506558) + v;
            v = MC.valNull(thisNuisanceType.PayWithinDays.ToString(), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(2772310);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(2772341) + v;
            v = MC.valNull(thisNuisanceType.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1572290);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1572313) + v;
            v = MC.valNull(thisNuisanceType.PostingChartFK.ToString(), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1547633);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1547666) + v;
            v = MC.valNull(thisNuisanceType.CreatedBy.ToString(), true);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1492285);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1492308) + v;
            v = MC.valNull(MC.ToDateString(thisNuisanceType.CreatedOn));
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1492337);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1492360) + v;
            // UpdatedBy, UpdatedOn and IsDeleted get fixed OTWB.B strings instead of the object's
            // values, so a new row's update fields don't come from the caller.
            v = global::A.OTWB.B(1525);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1492389);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1492412) + v;
            v = global::A.OTWB.B(1525);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1492441);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1492464) + v;
            v = global::A.OTWB.B(1534);
            strQ = strQ + global::A.OTWB.B(2226) + v;
            Fields += global::A.OTWB.B(1492493);
            UpdateMsg = UpdateMsg + global::A.OTWB.B(1492516) + v;
// Fields, strQ and UpdateMsg drop their first two characters and Values its first five, removing
// the separator before the first entry.
SQL.SqlDataReader dr = await MC.I(global::A.OTWB.B(2772378), Fields.Substring(2), strQ.Substring(2), UpdateMsg.Substring(2), Values.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<NuisanceType> tempNuisanceType = DTO.NuisanceType(dr);
            return tempNuisanceType;
        }
        public static async Task<List<NuisanceType>> Edit(NuisanceType thisNuisanceType)
        {
            await BusinessLogic.ValidateBeforePost(thisNuisanceType, MC.CrudAction.Edit);
            string UpdateFields = "";
            string strQ = "";
            string v = "";
            string oldStrV = "";
            // Reloads the stored row and throws when it is missing, stale or not permitted.
            NuisanceType oldNuisanceType = await CRUD.NuisanceType(thisNuisanceType);
            v = MC.valNull(thisNuisanceType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // strQ holds the EntryID key text, which is later cut with Substring(5) and passed to
            // MC.K as the row selector.
            strQ = strQ + global::A.OTWB.B(1492638) + v;
            v = MC.valNull(thisNuisanceType.NuisanceTypeName);
            oldStrV = MC.valNull(oldNuisanceType.NuisanceTypeName);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(2772131) + v;
            v = MC.valNull(thisNuisanceType.ViolationCount.ToString(), true);
            oldStrV = MC.valNull(oldNuisanceType.ViolationCount.ToString(), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(2772207) + v;
            // Both sides use the same null-to-empty conversion, so two null fees compare equal and
            // cause no update.
            v = MC.valNull(thisNuisanceType.ViolationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldStrV = MC.valNull(oldNuisanceType.ViolationFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(2772275) + v;
            v = MC.valNull(thisNuisanceType.CurrencyFK.ToString(), true);
            oldStrV = MC.valNull(oldNuisanceType.CurrencyFK.ToString(), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1506558) + v;
            v = MC.valNull(thisNuisanceType.PayWithinDays.ToString(), true);
            oldStrV = MC.valNull(oldNuisanceType.PayWithinDays.ToString(), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(2772341) + v;
            v = MC.valNull(thisNuisanceType.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            oldStrV = MC.valNull(oldNuisanceType.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1572313) + v;
            v = MC.valNull(thisNuisanceType.PostingChartFK.ToString(), true);
            oldStrV = MC.valNull(oldNuisanceType.PostingChartFK.ToString(), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1547666) + v;
            v = MC.valNull(thisNuisanceType.UpdatedBy.ToString(), true);
            oldStrV = MC.valNull(oldNuisanceType.UpdatedBy.ToString(), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1492412) + v;
            v = MC.valNull(MC.ToDateString(thisNuisanceType.UpdatedOn));
            oldStrV = MC.valNull(MC.ToDateString(oldNuisanceType.UpdatedOn));
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1492464) + v;
            v = MC.valNull(thisNuisanceType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldStrV = MC.valNull(oldNuisanceType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != oldStrV) UpdateFields = UpdateFields + global::A.OTWB.B(1492516) + v;
            // Returns null, not an empty list, when no field differs. CreatedBy and CreatedOn are
            // never compared, so an edit cannot change them.
            if (UpdateFields == "") return null;
            SQL.SqlDataReader dr = await MC.K(global::A.OTWB.B(2772378), UpdateFields.Substring(2), strQ.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<NuisanceType> tempNuisanceType = DTO.NuisanceType(dr);
            return tempNuisanceType;
        }
        public static async Task<int> Delete(NuisanceType thisNuisanceType)
        {
            await BusinessLogic.ValidateBeforePost(thisNuisanceType, MC.CrudAction.Delete);
            string strQ = "";
            string strV = "";
            // The loaded row is not read again, but loading throws on a missing, stale or
            // unpermitted row before MC.M deletes anything.
            NuisanceType NuisanceTypelocal = await CRUD.NuisanceType(thisNuisanceType);
            strV = thisNuisanceType.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Uses the OTWB.B(1525) string when the id text is empty. The result of MC.M is
            // returned as is.
            if (string.IsNullOrEmpty(strV)) strV = global::A.OTWB.B(1525);
            strQ = strQ + global::A.OTWB.B(1492638) + strV;
            return await MC.M(global::A.OTWB.B(2772378), strQ.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        public static async Task<NuisanceType> NuisanceType(NuisanceType thisNuisanceType)
        {
            // Exactly one row must come back for the id, or this throws.
            List<NuisanceType> tempNuisanceType = await CRUD.NuisanceType(thisNuisanceType.EntryID);
            if (tempNuisanceType == null || tempNuisanceType.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            NuisanceType existingNuisanceType = tempNuisanceType[0];
            // A differing SysRowVersion means the caller's copy is stale, and this throws.
            if (existingNuisanceType.SysRowVersion != thisNuisanceType.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));
            // Uses lifted nullable comparisons: the block runs only when both ids are set and
            // differ. Concatenating the nullable ints below inserts their numbers.
            if (thisNuisanceType.UpdatedBy != null && existingNuisanceType.CreatedBy != null && existingNuisanceType.CreatedBy != thisNuisanceType.UpdatedBy)
            {
                List<Config> tempConfig = await DTO.Config(global::A.OTWB.B(14533) + thisNuisanceType.UpdatedBy + global::A.OTWB.B(14705));
                // The Config check is nested instead of returning early; when a Config row matches
                // the updater, every further check is skipped.
                if (tempConfig == null || tempConfig.Count == 0)
                {
                    List<UserData> thisUserData = await DTO.UserData(global::A.OTWB.B(393123) + MC.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MC.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existingNuisanceType.CreatedBy + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // The permission query runs only for an active, undeleted session user
                    // matching the creator. If none is found, the stored row is returned without a
                    // permission check.
                    if (thisUserData != null && thisUserData.Count > 0 && thisUserData[0].IsActive && !thisUserData[0].IsDeleted)
                    {
                        System.Data.DataTable dtRemaining = await MC.GetDTAsync(global::A.OTWB.B(1492892) + thisNuisanceType.UpdatedBy + global::A.OTWB.B(2226) + existingNuisanceType.CreatedBy + global::A.OTWB.B(1492969), false, "", "");
                        // Throws when no permission row is found, or when its first column equals
                        // the OTWB.B(1534) string.
                        if (dtRemaining == null || dtRemaining.Rows.Count == 0 || dtRemaining.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                        dtRemaining = null;
                    }
                    tempConfig = null;
                    thisUserData = null;
                }
            }
            return existingNuisanceType;
        }

        #endregion

        public static async Task<List<NuisanceType>> NuisanceType(int EntryID)
        {
            // Binds EntryID as the @EntryID parameter instead of concatenating it into the SQL
            // text.
            return DTO.NuisanceType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNuisanceType] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
