/*
 * Creates, edits, deletes and looks up BillReminderSms rows by assembling SQL text from a record's
 * fields and passing it to the Utils query helpers, with the results mapped back through
 * DTO.BillReminderSms. Every write first goes through BusinessLogic.ValidateBeforePost with the
 * matching CrudAction. Edit and Delete then call CheckIfExistsAsync, which reloads the row by
 * EntryID. That check enforces the SysRowVersion match and a rule for one user changing a row
 * another user created. Create sends a column list, a value list, an assignment list and a key
 * condition built from BillTracker, ReminderPhoneFK and ReminderCount.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillReminderSms>> Create(BillReminderSms recData)
        {
            await BusinessLogic.ValidateBeforePost(recData, Utils.CrudAction.Create);

            // tempData gathers column names, tempParam the matching values, and
            // tempUpdateWhereClause "[column] = value" pairs, each entry with a leading ", ".
            // tempUniqueKeyWhereClause gathers " AND column = value" terms for the key columns
            // only.
            string tempField = "", tempData = "", tempParam = "", tempUniqueKeyWhereClause = "", tempUpdateWhereClause = "";

            tempField = recData.BillTracker.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempUniqueKeyWhereClause += " AND BillTracker = " + tempField;
            tempData += ", [BillTracker]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [BillTracker] = " + tempField;

            tempField = recData.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempUniqueKeyWhereClause += " AND ReminderPhoneFK = " + tempField;
            tempData += ", [ReminderPhoneFK]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [ReminderPhoneFK] = " + tempField;

            tempField = recData.ReminderCount.ToString().valNull(true);
            tempUniqueKeyWhereClause += " AND ReminderCount = " + tempField;
            tempData += ", [ReminderCount]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [ReminderCount] = " + tempField;

            // ReminderDate and the audit columns below go into the column, value and assignment
            // lists but not into the key condition, so two rows differing only by date share a
            // key.
            tempField = recData.ReminderDate.ToDateString().valNull();
            tempData += ", [ReminderDate]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [ReminderDate] = " + tempField;

            tempField = recData.CreatedBy.ToString().valNull(true);
            tempData += ", [CreatedBy]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [CreatedBy] = " + tempField;

            tempField = recData.CreatedOn.ToDateString().valNull();
            tempData += ", [CreatedOn]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [CreatedOn] = " + tempField;

            // A new row always gets UpdatedBy and UpdatedOn as the literal null and IsDeleted as
            // 0, whatever recData holds.
            tempField = "null";
            tempData += ", [UpdatedBy]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [UpdatedBy] = " + tempField;

            tempField = "null";
            tempData += ", [UpdatedOn]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [UpdatedOn] = " + tempField;

            tempField = "0";
            tempData += ", [IsDeleted]";
            tempParam += ", " + tempField;
            tempUpdateWhereClause += ", [IsDeleted] = " + tempField;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND BillTracker = 5 AND ReminderPhoneFK = 8" becomes "BillTracker = 5 AND
            // ReminderPhoneFK = 8".
            return DTO.BillReminderSms(await Utils.I("BillReminderSms", tempData.Substring(2), tempParam.Substring(2), tempUpdateWhereClause.Substring(2), tempUniqueKeyWhereClause.Substring(5).Replace("[", "[MainDb].[")));
        }

        public static async Task<List<BillReminderSms>> Edit(BillReminderSms recData)
        {
            await BusinessLogic.ValidateBeforePost(recData, Utils.CrudAction.Edit);
            string tempField = "", tempData = "", tempUpdateWhereClause = "";
            // This throws before any comparison if the row is gone or its SysRowVersion differs,
            // so a stale edit never reaches the update.
            BillReminderSms dbData = await CheckIfExistsAsync(recData);
            // EntryID only selects the row and is never written.
            tempField = recData.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempUpdateWhereClause += " AND [EntryID] = " + tempField;
            tempField = recData.BillTracker.ToString(CultureInfo.InvariantCulture).valNull(true);
            string tempField1 = dbData.BillTracker.ToString(CultureInfo.InvariantCulture).valNull(true);
            // Both sides are formatted the same way, so a column is written only when its
            // formatted text differs from the stored row.
            if (tempField != tempField1)
                tempData += ", [BillTracker] = " + tempField;
            tempField = recData.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempField1 = dbData.ReminderPhoneFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tempField != tempField1)
                tempData += ", [ReminderPhoneFK] = " + tempField;
            tempField = recData.ReminderCount.ToString().valNull(true);
            tempField1 = dbData.ReminderCount.ToString().valNull(true);
            if (tempField != tempField1)
                tempData += ", [ReminderCount] = " + tempField;
            tempField = recData.ReminderDate.ToDateString().valNull();
            tempField1 = dbData.ReminderDate.ToDateString().valNull();
            if (tempField != tempField1)
                tempData += ", [ReminderDate] = " + tempField;
            // CreatedBy and CreatedOn are not compared, so an edit never rewrites them.
            tempField = recData.UpdatedBy.ToString().valNull(true);
            tempField1 = dbData.UpdatedBy.ToString().valNull(true);
            if (tempField != tempField1)
                tempData += ", [UpdatedBy] = " + tempField;
            tempField = recData.UpdatedOn.ToDateString().valNull();
            tempField1 = dbData.UpdatedOn.ToDateString().valNull();
            if (tempField != tempField1)
                tempData += ", [UpdatedOn] = " + tempField;
            tempField = recData.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempField1 = dbData.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tempField != tempField1)
                tempData += ", [IsDeleted] = " + tempField;
            // When nothing changed the method returns null, not an empty list, and no update is
            // sent; callers must handle null.
            if (tempData == "")
                return null;
            // The update sends only the changed "[column] = value" pairs, and the key is reduced
            // to "[EntryID] = n".
            return DTO.BillReminderSms(await Utils.K("BillReminderSms", tempData.Substring(2), tempUpdateWhereClause.Substring(5)));
        }

        public static async Task<int> Delete(BillReminderSms recData)
        {
            await BusinessLogic.ValidateBeforePost(recData, Utils.CrudAction.Delete);
            string tempUpdateWhereClause = "", tempField = "";
            // The delete stops here, through an exception, when the row is missing or was changed
            // since it was read.
            BillReminderSms dbData = await CheckIfExistsAsync(recData);
            tempField = recData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tempField))
                tempField = "null";
            tempUpdateWhereClause += " AND [EntryID] = " + tempField;
            // After Substring(5) the condition is "[EntryID] = n", for example "[EntryID] = 7".
            return await Utils.M("BillReminderSms", tempUpdateWhereClause.Substring(5));
        }

        public static async Task<BillReminderSms> CheckIfExistsAsync(BillReminderSms recData)
        {
            List<BillReminderSms> recDataExist = await BillReminderSms(recData.EntryID);
            // Both no rows and more than one row count as not found.
            if (recDataExist == null || recDataExist.Count != 1)
                throw new Exception("Record Not Found");
            BillReminderSms existingData = recDataExist[0];
            // This is an optimistic concurrency check: the caller's SysRowVersion must equal the
            // stored one.
            if (existingData.SysRowVersion != recData.SysRowVersion)
                throw new Exception("Record Changed by Other User. Fetch Updated Data.");
            // The approval checks below run only when UpdatedBy and the stored CreatedBy are both
            // set and differ. With CreatedBy 4 and UpdatedBy 4, or with either one null, the row
            // is returned at once; with UpdatedBy 9 the checks go on.
            if (!(recData.UpdatedBy.HasValue && existingData.CreatedBy.HasValue && existingData.CreatedBy.Value != recData.UpdatedBy.Value))
                return existingData;
            // Any ERP_Config row under key OTPAndUserApproveValidation whose C_Value equals the
            // updater's id lets the change through.
            List<Config> config = await DTO.Config("Select C_Value From dbo.ERP_Config Where C_Key='OTPAndUserApproveValidation' And C_Value = '" + recData.UpdatedBy.Value.ToString() + "'");
            if (config != null && config.Count > 0) return existingData;
            // This looks up the session's user by EntryID and UserKey. The user must not be logged
            // off, and LastActiveOn plus the ActiveDuration minutes must not be earlier than UTC
            // plus six hours. The user must also not be the creator, and must be active and not
            // deleted.
            List<UserData> currentUserData = await DTO.UserData("Select EntryID,UserID,(Select C_value FROM ERP_Config Where C_Key = 'ActiveDuration') As 'ActiveDuration' From dbo.ERP_Users Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And UserKey = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and (IsLogOff is null or IsLogOff = 0) And (Dateadd(Minute,(Select Top 1 c_value From dbo.ERP_Config Where C_Key = 'ActiveDuration'),LastActiveOn) >= DateAdd(hh, 6, GETUTCDATE())) And EntryID <> " + existingData.CreatedBy.Value.ToString() + " And IsActive = " + 1.ToString() + " And IsDeleted <> " + 1.ToString());
            // When no such user is found, the bill check is skipped and the row is returned.
            if (currentUserData != null && currentUserData.Count > 0 && currentUserData[0].IsActive && !currentUserData[0].IsDeleted)
            {
                DataTable dataTable = await Utils.GetDTAsync("Select Trx_Created From dbo.BMS_Bill Where EntryID In (" + recData.UpdatedBy.Value.ToString() + ", " + existingData.CreatedBy.Value.ToString() + ")", false, "", "");
                // This throws when the BMS_Bill query returns no rows or the first row's
                // Trx_Created reads "0".
                if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "0")
                {
                    throw new Exception("An Unauthorized OTP or User Approve Record");
                }
                dataTable = null;
            }
            return existingData;
        }

        /// <summary>
        /// Loads all rows using the default page number and page size.
        /// </summary>
        public static async Task<List<BillReminderSms>> BillReminderSms()
        {
            return DTO.BillReminderSms(await Utils.V(ErpWeb.Services.Models.BillReminderSms.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<BillReminderSms>> BillReminderSms(int EntryID)
        {
            return DTO.BillReminderSms(await Utils.V("SELECT * FROM BillReminderSms where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Each argument must be either the text "null" in any case or an integer; anything else
        /// throws. A null argument throws from ToLower.
        /// </summary>
        public static async Task<List<BillReminderSms>> BillReminderSms(string BillTracker, string ReminderPhoneFK, string ReminderCount)
        {
            if (BillTracker.ToLower() != "null" && !int.TryParse(BillTracker, out _))
            {
                throw new Exception("Invalid Bill Tracker");
            }
            if (ReminderPhoneFK.ToLower() != "null" && !int.TryParse(ReminderPhoneFK, out _))
            {
                throw new Exception("Invalid Reminder Phone FK");
            }
            if (ReminderCount.ToLower() != "null" && !int.TryParse(ReminderCount, out _))
            {
                throw new Exception("Invalid Reminder Count");
            }
            // "null" becomes IS NULL, and other values are compared with =. For example, ("12",
            // "null", "3") gives "WHERE BillTracker = 12 AND ReminderPhoneFK IS NULL AND
            // ReminderCount = 3".
            return DTO.BillReminderSms(await Utils.V("SELECT * FROM BillReminderSms WHERE BillTracker" + (BillTracker.ToLower() == "null" ? " IS NULL" : " = " + BillTracker) + " AND ReminderPhoneFK" + (ReminderPhoneFK.ToLower() == "null" ? " IS NULL" : " = " + ReminderPhoneFK) + " AND ReminderCount" + (ReminderCount.ToLower() == "null" ? " IS NULL" : " = " + ReminderCount) + ""));
        }
    }
}
