/*
 * Builds SQL text for inserting, updating only the changed columns of, and deleting rows in
 * tblPickupDetailsFrequency, runs it through the Utils helpers, and maps the returned readers to
 * PickupDetailsFrequency lists through DTO. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call CheckErpTran, which reloads the
 * stored row by EntryID, requires a matching SysRowVersion, and applies the config and admin
 * checks when another user is editing; it returns the stored copy. Edit compares each formatted
 * value with that copy so that only the differing columns go into the SET text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Four strings grow in step, one entry per column: Q holds the column names, V the values,
        /// U the "col = value" assignments, and E an " AND col = value" filter. E gets only the
        /// three foreign keys. Every entry starts with a separator, which is cut off just before
        /// Utils.I is called.
        /// </summary>
        public async static Task<List<PickupDetailsFrequency>> Create(PickupDetailsFrequency C)
        {
            // Validation runs before any SQL text is built, so a rejected object throws before
            // Utils.I is reached.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
            var Q = "";//第一欄不用逗號分隔
            var E = "";
            var F = "";
            var V = "";
            var U = "";
            // Foreign keys are formatted with the invariant culture and valNull(..., true). Each
            // one goes into all four strings, so it becomes part of the E filter as well as the
            // inserted values.
            F = Utils.valNull(C.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND [PickupDetailsFK] = " + F; V = V + ", " + F; Q += ", [PickupDetailsFK]"; U = U + ", [PickupDetailsFK] = " + F;
            F = Utils.valNull(C.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND [FrequencyFK] = " + F; V = V + ", " + F; Q += ", [FrequencyFK]"; U = U + ", [FrequencyFK] = " + F;
            F = Utils.valNull(C.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND [PickupScheduleFK] = " + F; V = V + ", " + F; Q += ", [PickupScheduleFK]"; U = U + ", [PickupScheduleFK] = " + F;
            // Dates go through Utils.ToDateString and then valNull without the flag. They never
            // join E, so the filter that Utils.I receives names only the three keys.
            F = Utils.valNull(Utils.ToDateString(C.DateStarted));
            V = V + ", " + F; Q += ", [DateStarted]"; U = U + ", [DateStarted] = " + F;
            F = Utils.valNull(Utils.ToDateString(C.DateStopped));
            V = V + ", " + F; Q += ", [DateStopped]"; U = U + ", [DateStopped] = " + F;
            F = Utils.valNull(C.CreatedBy.ToString(), true);
            V = V + ", " + F; Q += ", [CreatedBy]"; U = U + ", [CreatedBy] = " + F;
            F = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            V = V + ", " + F; Q += ", [CreatedOn]"; U = U + ", [CreatedOn] = " + F;
            // UpdatedBy and UpdatedOn are forced to NULL and IsDeleted to 0, whatever C carries. U
            // repeats these values, so the assignment text sets the same columns too.
            F = "NULL";
            V = V + ", " + F; Q += ", [UpdatedBy]"; U = U + ", [UpdatedBy] = " + F;
            F = "NULL";
            V = V + ", " + F; Q += ", [UpdatedOn]"; U = U + ", [UpdatedOn] = " + F;
            F = "0";
            V = V + ", " + F; Q += ", [IsDeleted]"; U = U + ", [IsDeleted] = " + F;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". Each
            // string has at least one entry by this point, so neither call runs past its length.
            var dr = await Utils.I("tblPickupDetailsFrequency", Q.Substring(2), V.Substring(2), U.Substring(2), E.Substring(5));
            return DTO.PickupDetailsFrequency(dr);
        }
        /// <summary>
        /// Loads the stored copy C9 and formats each column of C and of C9 the same way, comparing
        /// them as strings. Only columns whose text differs are appended to Q. CreatedBy and
        /// CreatedOn are never compared, so Edit cannot change them.
        /// </summary>
        public async static Task<List<PickupDetailsFrequency>> Edit(PickupDetailsFrequency C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            var Q = "";//第一欄不用逗號分隔(要共用相同的)
            var E = "";
            var C0 = "";
            var C1 = "";
            // CheckErpTran throws when the row is missing or its SysRowVersion differs, so a stale
            // edit stops here before any SQL is sent.
            var C9 = await CheckErpTran(C);
            // C0 first holds the EntryID for the WHERE text. It is then reused for each new value,
            // while C1 holds the stored value.
            C0 = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            E = E + " AND [EntryID] = " + C0;
            C0 = Utils.valNull(C.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            C1 = Utils.valNull(C9.PickupDetailsFK.ToString(CultureInfo.InvariantCulture), true);
            if (C0 != C1) { Q = Q + ", [PickupDetailsFK] = " + C0; }
            C0 = Utils.valNull(C.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            C1 = Utils.valNull(C9.FrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            if (C0 != C1) { Q = Q + ", [FrequencyFK] = " + C0; }
            C0 = Utils.valNull(C.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            C1 = Utils.valNull(C9.PickupScheduleFK.ToString(CultureInfo.InvariantCulture), true);
            if (C0 != C1) { Q = Q + ", [PickupScheduleFK] = " + C0; }
            C0 = Utils.valNull(Utils.ToDateString(C.DateStarted));
            C1 = Utils.valNull(Utils.ToDateString(C9.DateStarted));
            if (C0 != C1) { Q = Q + ", [DateStarted] = " + C0; }
            C0 = Utils.valNull(Utils.ToDateString(C.DateStopped));
            C1 = Utils.valNull(Utils.ToDateString(C9.DateStopped));
            if (C0 != C1) { Q = Q + ", [DateStopped] = " + C0; }
            C0 = Utils.valNull(C.UpdatedBy.ToString(), true);
            C1 = Utils.valNull(C9.UpdatedBy.ToString(), true);
            if (C0 != C1) { Q = Q + ", [UpdatedBy] = " + C0; }
            C0 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            C1 = Utils.valNull(Utils.ToDateString(C9.UpdatedOn));
            if (C0 != C1) { Q = Q + ", [UpdatedOn] = " + C0; }
            C0 = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            C1 = Utils.valNull(C9.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (C0 != C1) { Q = Q + ", [IsDeleted] = " + C0; }
            // When no column differs, the method returns null rather than an empty list, and
            // Utils.K is never called; callers must handle null.
            if (Q == "") { return null; }
            // E.Substring(5) leaves "[EntryID] = id". Q.Substring(2) removes the comma in front of
            // the first changed assignment.
            var dr = await Utils.K("tblPickupDetailsFrequency", Q.Substring(2), E.Substring(5));
            return DTO.PickupDetailsFrequency(dr);
        }
        public async static Task<int> Delete(PickupDetailsFrequency C)
        {
            // The checks have to run before Utils.M: validation first, then CheckErpTran, which
            // throws on a missing row, a version mismatch or a failed ownership test.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            var Q = "";
            var C0 = "";
            PickupDetailsFrequency C9 = await CheckErpTran(C);
            C0 = C.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(C0)) { C0 = "NULL"; }
            Q = Q + " AND [EntryID] = " + C0;
            // The only filter is the EntryID. The int returned by Utils.M is passed back
            // unchanged.
            var dr = await Utils.M("tblPickupDetailsFrequency", Q.Substring(5));
            return dr;
        }

        public static async Task<PickupDetailsFrequency> CheckErpTran(PickupDetailsFrequency C)
        {
            // Looks the row up by EntryID through the parameterized PickupDetailsFrequency(int)
            // query.
            var C9 = await PickupDetailsFrequency(C.EntryID);
            // Exactly one row is required: zero rows and duplicate rows both throw.
            if (C9 == null || C9.Count != 1) { throw new Exception("查無資料,dbo.tblPickupDetailsFrequency.IsActive=1"); }
            var I9 = C9[0];
            // A SysRowVersion that differs from the caller's copy means the row changed since it
            // was read, so the caller's copy is rejected.
            if (I9.SysRowVersion != C.SysRowVersion) { throw new Exception("myRowVersion與系統資料不同,請先按搜尋鈕，調出並存檔最新資料。"); }
            // The cross-user path runs only when UpdatedBy and the stored CreatedBy both have
            // values and differ. When the same user is editing, or either value is missing, the
            // method goes straight to return.
            if (C.UpdatedBy.HasValue && I9.CreatedBy.HasValue && I9.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A Config row whose EntryID equals the updater skips every further check.
                var Config = await DTO.Config($" AND [EntryID]>0 AND [EntryID]={C.UpdatedBy.Value.ToString()} ");
                if (Config == null || Config.Count == 0)
                {
                    // With no such Config row, the method looks for the creator as an active
                    // admin. The match uses the current session's user ID and session ID, with the
                    // text NULL when either is absent, and the ACL date window must include
                    // GETDATE().
                    var UserData = await DTO.UserData($" AND [Users].[IsActive]=1 AND KuUserLogin.[UserEntryID]={Utils.GetSessionValue(Sessions.UserEntryID, "NULL")} AND KuUserLogin.[SessionID]='{Utils.GetSessionValue(Sessions.SessionID, "NULL")}' AND [EntryID]="+ I9.CreatedBy.Value.ToString() + " AND [IsAdmin]=" + 1.ToString() + " AND (([AclDateStarted] IS NULL) OR ([AclDateStarted] IS NOT NULL AND [AclDateStarted]<=GETDATE())) AND (([AclDateStopped] IS NULL) OR ([AclDateStopped] IS NOT NULL AND [AclDateStopped]>=GETDATE())) AND [AclIsActive]=" + 1.ToString());
                    // Only when that creator record exists, is active and is not deleted does the
                    // final query run. If no record is found, no exception is thrown.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        // Throws when the SELECT returns no rows or its first cell reads "0".
                        var dr = await Utils.GetDTAsync(@"SELECT 1 WHERE 1=1 AND [EntryID] IN (" + C.UpdatedBy.Value.ToString() + ", " + I9.CreatedBy.Value.ToString() + ")", false, "", "");
                        if (dr == null || dr.Rows.Count == 0 || dr.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("已被其他人建立資料無法修改,或人已被刪除。");
                        }
                    }
                }
            }
            // The stored copy is returned so that Edit can diff against it.
            return I9;
        }
        public static async Task<List<PickupDetailsFrequency>> First()
        {
            // Reads the default page, using PageNumberDefault and PageSizeDefault, with an empty
            // filter.
            var dr = await Utils.V(ErpWeb.Services.Models.PickupDetailsFrequency.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PickupDetailsFrequency(dr);
        }
        public static async Task<List<PickupDetailsFrequency>> Last(int T9)
        {
            // Reads by the EntryID T9 as given; no validation or version check is done.
            var dr = await Utils.V(@" SELECT * FROM tblPickupDetailsFrequency WHERE [EntryID]=" + T9.ToString(CultureInfo.InvariantCulture));
            return DTO.PickupDetailsFrequency(dr);
        }

        public static async Task<List<PickupDetailsFrequency>> PickupDetailsFrequency(int EntryID)
        {
            // The parameterized EntryID lookup that CheckErpTran relies on.
            return DTO.PickupDetailsFrequency(await Utils.V("SELECT * FROM [dbo].[tbPickupDetailsFrequency] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
