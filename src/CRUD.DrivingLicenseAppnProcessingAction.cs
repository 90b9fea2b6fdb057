/*
 * Reads, updates and deletes processing-action records of driving licence applications, sending
 * most requests to the SP_DrivingLicenseAppnProcessingAction stored procedures. List reads build
 * text from DrivingLicenseAppnProcessingAction.ALL or an EXEC call and pass it to V, while the
 * single-record read by EntryID binds a SqlParameter instead. POST and DELETE first await
 * BusinessLogic.ValidateBeforePost and then VerifyBeforeUpdate, which checks the row version and,
 * when someone edits another user's record, the updater's standing. Only after both pass do they
 * call K or M.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using SM = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction()
        {
            return DTO.DrivingLicenseAppnProcessingAction(await SM.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> VIEW(int Entryid)
        {
            // Entryid is an int, so its invariant-culture text can only be digits with an optional
            // minus sign; for example, 42 gives "@EntryID=42".
            return DTO.DrivingLicenseAppnProcessingAction(await SM.V("EXEC SP_DrivingLicenseAppnProcessingAction 'VIEW', @EntryID=" + Entryid.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> FTS(
            string str, string cri, string Active)
        {
            // Each FTS argument must be the word null in any letter case or parse as an int before
            // it is spliced into the EXEC text. "NULL" and "7" pass, while "abc" or "1.5" throw.
            if (str.ToLower() != "null" && !int.TryParse(str, out _)) throw new Exception("FTS: bad parameters");
            if (cri.ToLower() != "null" && !int.TryParse(cri, out _)) throw new Exception("FTS: bad parameters");
            if (Active.ToLower() != "null" && !int.TryParse(Active, out _)) throw new Exception("FTS: bad parameters");
            // The arguments are inserted without quotes, which is why only null or integers are
            // accepted above.
            return DTO.DrivingLicenseAppnProcessingAction(await SM.V("EXEC [SP_DrivingLicenseAppnProcessingAction] 'FTS', @ByStr=" + str + ", @ByCri=" + cri + ", @ByActive=" + Active));
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction(string q, int page, int rows)
        {
            return DTO.DrivingLicenseAppnProcessingAction(await SM.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingAction.ALL(q, page, rows)));
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> LOOKUP(
            string q, string TabEntryID, int EntryID, int page, int rows)
        {
            // Unlike FTS, a C# null TabEntryID is rejected explicitly. Any other value must be the
            // word null or an integer parsed with the invariant culture.
            if (TabEntryID == null || (TabEntryID.ToLower() != "null" && !int.TryParse(TabEntryID, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))) throw new Exception("LOOKUP: bad parameters");
            // The two upper-limit arguments are appended after the text ALL returns, so that text
            // has to end at a point where further procedure arguments can follow.
            return DTO.DrivingLicenseAppnProcessingAction(await SM.V(ErpWeb.Services.Models.DrivingLicenseAppnProcessingAction.ALL(q, page, rows) + ", @ByUpperLimit=" + TabEntryID + ", @ByUpperLimitFK=" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> POST(DrivingLicenseAppnProcessingAction R)
        {
            await BusinessLogic.ValidateBeforePost(R, SM.CrudAction.Edit);

            string fals = "", sql = "", val1 = "", val2 = "";

            // VerifyBeforeUpdate throws on a missing or stale row and otherwise returns the stored
            // record. Each field below is compared with it in valNull form, and only the differing
            // ones are added to fals.
            DrivingLicenseAppnProcessingAction record = await VerifyBeforeUpdate(R);

            // The key clause starts with " and ", which Substring(5) later strips, leaving
            // "@ByEntryID = ..." as the condition passed to K.
            val1 = SM.valNull(R.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sql = sql + " and @ByEntryID = " + val1;

            val1 = SM.valNull(R.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [ProcessingActionFK] = @ProcessingActionFK" + val1;

            val1 = SM.valNull(R.ParentFK.ToString(), true);
            val2 = SM.valNull(record.ParentFK.ToString(), true);
            if (val1 != val2) fals = fals + ", [ParentFK]  = @ParentFK" + val1;

            val1 = SM.valNull(R.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [ActionBy]  = @ActionBy" + val1;

            val1 = SM.valNull(R.ActionRequired);
            val2 = SM.valNull(record.ActionRequired);
            if (val1 != val2) fals = fals + ", [ActionRequired] = @ActionRequired" + val1;

            val1 = SM.valNull(R.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [ExpectedDuration] = @ExpectedDuration" + val1;

            val1 = SM.valNull(R.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [DurationUnit] = @DurationUnit" + val1;

            val1 = SM.valNull(R.SortOrder);
            val2 = SM.valNull(record.SortOrder);
            if (val1 != val2) fals = fals + ", [SortOrder] = @SortOrder" + val1;

            val1 = SM.valNull(R.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [IsRequired] = @IsRequired" + val1;

            // CreatedBy and CreatedOn are never compared, so changes to them are ignored by POST.
            val1 = SM.valNull(R.UpdatedBy.ToString(), true);
            val2 = SM.valNull(record.UpdatedBy.ToString(), true);
            if (val1 != val2) fals = fals + ", [UpdatedBy] = @UpdatedBy" + val1;

            val1 = SM.valNull(SM.ToDateString(R.UpdatedOn));
            val2 = SM.valNull(SM.ToDateString(record.UpdatedOn));
            if (val1 != val2) fals = fals + ", [UpdatedOn] = @UpdatedOn" + val1;
            val1 = SM.valNull(R.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val2 = SM.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val1 != val2) fals = fals + ", [IsDeleted] = @IsDeleted" + val1;
            // Check is any field has been changed
            if (fals == "") return null;
            // Update the specific fields
            return DTO.DrivingLicenseAppnProcessingAction(await SM.K("SP_DrivingLicenseAppnProcessingAction_S", fals.Substring(2), sql.Substring(5).Replace("@(", "@")));
        }

        public static async Task<int> DELETE(DrivingLicenseAppnProcessingAction j)
        {
            await BusinessLogic.ValidateBeforePost(j, SM.CrudAction.Delete);
            string fals = "", sql = "";
            // The stored row is loaded only so that its checks can throw; the returned value is
            // not used, and the delete is keyed on EntryID alone.
            DrivingLicenseAppnProcessingAction record = await VerifyBeforeUpdate(j);
            sql = j.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sql)) sql = "null";
            fals = fals + " and @ByEntryID = " + sql;
            // M receives the procedure name SP_DrivingLicenseAppnProcessingAction_S and
            // "@ByEntryID = ..." once the leading " and " is stripped, and its count is returned
            // unchanged.
            return await SM.M("SP_DrivingLicenseAppnProcessingAction_S", fals.Substring(5).Replace("@(", "@"));
        }

        /// <summary>
        /// Loads the stored row by EntryID and requires exactly one match with an equal
        /// SysRowVersion. When UpdatedBy and CreatedBy are both set and differ, it also checks the
        /// updater before returning the stored row.
        /// </summary>
        private static async Task<DrivingLicenseAppnProcessingAction> VerifyBeforeUpdate(DrivingLicenseAppnProcessingAction R)
        {
            // Verify before update
            List<DrivingLicenseAppnProcessingAction> records = await DrivingLicenseAppnProcessingAction(R.EntryID);
            if (records == null || records.Count != 1) throw new Exception("Record not found");
            DrivingLicenseAppnProcessingAction X = records[0];
            // Throws when another write has changed the row since the caller read it.
            if (X.SysRowVersion != R.SysRowVersion) throw new Exception("Another active user has edited this record. Verify.");
            // Ensure UpdatedBy is valid and is a Validated BusinessUser
            if (R.UpdatedBy.HasValue && X.CreatedBy.HasValue && X.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // Any row from this Config query lets the edit through without checking the
                // creator or the updater's login.
                List<Config> ULs = await DTO.Config("(1) Select count(*) from Config " + " where ConfigID=" + R.UpdatedBy.Value.ToString() + " and IsActive <> 0 and IsDeleted = 0 and ConfigCategoryID = 17");
                if (ULs == null || ULs.Count == 0)
                {
                    // The creator is fetched by owner id under the session's user and quoted
                    // session id, asking for one row on page one.
                    List<UserData> DULs = await DTO.UserData("USP_BF_UserData 'LIST', @ByCurUserEntryID=" + SM.GetSessionValue(Sessions.UserEntryID, "null") +
                                                              ", @ByCurSessionID=" + SM.SingleQuotesExceptNull(SM.GetSessionValue(Sessions.SessionID, "null")) +
                                                              ", @ByOwnerEntryID=" + X.CreatedBy.Value.ToString() +
                                                              ", @ByPage=" + 1.ToString() +
                                                              ", @ByRows=" + 1.ToString());

                    // A creator who is missing, inactive or deleted skips the updater check
                    // entirely.
                    if (DULs != null && DULs.Count > 0 && DULs[0].IsActive && !DULs[0].IsDeleted)
                    {
                        // The query yields 'NotBusinessUser' when the updater's UserLogin row has
                        // no EmployeeFK. It yields no row at all when the updater id is absent or
                        // equals the creator.
                        DataTable UDTA = await SM.GetDTAsync("(1) Select Case When EmployeeFK is null Then 'NotBusinessUser' Else '' End from UserLogin Where EntryID=" + R.UpdatedBy.Value.ToString() + " and EntryID <> " + X.CreatedBy.Value.ToString() + "", false, "", "");

                        // Both no row and 'NotBusinessUser' reject the edit with the same message.
                        if (UDTA == null || UDTA.Rows.Count == 0 || UDTA.Rows[0][0].ToString() == "NotBusinessUser") throw new Exception("Related user is Invalid.");

                        UDTA = null;
                    }

                    DULs = null;
                }

                ULs = null;
            }
            return X;
        }

        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction(int EntryID)
        {
            // Reads by EntryID with a bound parameter and no IsDeleted filter, so soft-deleted
            // rows are returned too and can still pass VerifyBeforeUpdate.
            return DTO.DrivingLicenseAppnProcessingAction(await Utils.V("SELECT * FROM [dbo].[tbDrivingLicenseAppnProcessingAction] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
