/*
 * Loads meeting attachment types for checks and reads, and inserts meeting participants.
 * CheckMeetingAttachmentType guards the update and delete of attachment types: it reloads the row
 * by EntryID and demands an equal SysRowVersion. When a different user edits the row, it also
 * consults Config, the session user and a notification query before allowing the change. The
 * MeetingAttachmentType overloads build SELECT text for all rows, one EntryID, one KeyData value,
 * or a paged filter with extra conditions. InsertMeetingParticipant builds column, value,
 * assignment and key lists from Resources.Constant names and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<MeetingAttachmentType> CheckMeetingAttachmentType(MeetingAttachmentType record)
        {
            // Zero rows and several rows for the EntryID both raise Error16.
            var found = await MeetingAttachmentType(record.EntryID);
            if (found == null || found.Count != 1) throw new Exception(Resources.ResExcep.Error16);
            var existing = found[0];

            // check for versions
            if (existing.SysRowVersion != record.SysRowVersion) throw new Exception(Resources.ResExcep.Error3);

            // check if the modified record was also modified by another user
            if (record.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != record.UpdatedBy.Value)
            {
                // A Config row for the updating user lets the change through without the later
                // checks.
                var configs = await DTO.Config($"SELECT TOP 1 OrganizationUserFK,PreferenceName,PreferenceValue FROM [Config] WHERE IsDeleted=0 AND OrganizationUserFK={record.UpdatedBy.Value}");
                if (configs != null && configs.Count > 0) return existing;

                // notify the user about conflict
                var users = await DTO.UserData($"SELECT * FROM [AppUserOrg] WHERE  IsDeleted=0 AND OrganizationUserPK={Utils.GetSessionValue(Sessions.UserEntryID)} AND OrganizationFK={Utils.GetSessionValue(Sessions.SessionID)} AND OrganizationUserPK<>{existing.CreatedBy.Value} AND IsActive=1 AND AppUserFK IN (SELECT AppUserPK FROM AppUser WHERE IsDeleted=0 AND IsActive=1)");
                // The notification query runs only when the session query returns an active,
                // non-deleted first user; otherwise the stored row is returned.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var table = await Utils.GetDTAsync($"SELECT [Message] FROM [MeetingAttachmentType] JOIN [YourNotifications]('{record.UpdatedBy.Value}','{existing.CreatedBy.Value}') ON [MeetingAttachmentType].[EntryID]=[YourNotifications].[LinkEntryID] WHERE [MeetingAttachmentType].EntryID={record.EntryID} AND YETforOtherUser=1", false, "", "");
                    // No row, or a first Message of 'Yes', raises Error18.
                    if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == "Yes")
                    {
                        throw new Exception(Resources.ResExcep.Error18);
                    }
                }
            }
            return existing;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.MeetingAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(int entryId)
        {
            // Looks up the row by EntryID, formatted with the invariant culture.
            var reader = await Utils.V($"SELECT * FROM [MeetingAttachmentType] WHERE EntryID={entryId.ToString(CultureInfo.InvariantCulture)}");
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(string keyData)
        {
            // Unless keyData in lower case equals DefaultFilter, it must be at most 150
            // characters; it is then quoted by SingleQuotesExceptNull.
            if (keyData.ToLower() != Resources.Constant.DefaultFilter && keyData.Length > 150) throw new Exception(Resources.ResExcep.Error19);
            var reader = await Utils.V($"SELECT * FROM [MeetingAttachmentType] WHERE KeyData = {Utils.SingleQuotesExceptNull(keyData)}");
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(string filter, int page, int pageSize)
        {
            var reader = await Utils.V(ErpWeb.Services.Models.MeetingAttachmentType.ALL(filter, page, pageSize));
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(string filter, int page, int pageSize, string condition)
        {
            // condition must pass IsFilterCondition before being appended.
            if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.MeetingAttachmentType.ALL(filter, page, pageSize) + condition);
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingAttachmentType>> MeetingAttachmentType(string filter, string condition, int key, int page, int pageSize)
        {
            // condition is appended after the paged query, followed by an OR test on KeyData; key
            // 5, for example, adds ' OR [KeyData]=5'.
            var reader = await Utils.V(ErpWeb.Services.Models.MeetingAttachmentType.ALL(filter, page, pageSize) + condition + " OR [KeyData]=" + key.ToString(CultureInfo.InvariantCulture));
            var result = DTO.MeetingAttachmentType(reader);
            return result;
        }
        public static async Task<List<MeetingParticipant>> InsertMeetingParticipant(MeetingParticipant participant)
        {
            await BusinessLogic.ValidateBeforePost(participant, Utils.CrudAction.Create);

            // keys is the key condition, built from MeetingFK and ParticipantFK only; the column
            // constants lose their first two characters there.
            var columns = "";
            var keys = "";
            var value = "";
            var values = "";
            var assignments = "";
            value = Utils.valNull(participant.MeetingFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND " + Resources.Constant.MeetingFK.Substring(2) + " = " + value;
            values = values + ", " + value;
            columns += Resources.Constant.MeetingFK;
            // The first assignment keeps the constant's leading two characters, which
            // assignments.Substring(2) removes at the end.
            assignments = assignments + Resources.Constant.MeetingFK + " = " + value;
            value = Utils.valNull(participant.ParticipantFK.ToString(CultureInfo.InvariantCulture), true);
            keys = keys + " AND " + Resources.Constant.ParticipantFK.Substring(2) + " = " + value;
            values = values + ", " + value;
            columns += Resources.Constant.ParticipantFK;
            assignments = assignments + Resources.Constant.ParticipantFK + " = " + value;
            value = Utils.valNull(participant.EmployerFK.ToString(), true);
            values = values + ", " + value;
            columns += Resources.Constant.EmployerFK;
            assignments = assignments + Resources.Constant.EmployerFK + " = " + value;
            value = Utils.valNull(participant.DesignationFK.ToString(), true);
            values = values + ", " + value;
            columns += Resources.Constant.DesignationFK;
            assignments = assignments + Resources.Constant.DesignationFK + " = " + value;
            value = Utils.valNull(participant.PriorConfirmationHours.ToString(), true);
            values = values + ", " + value;
            columns += Resources.Constant.PriorConfirmationHours;
            assignments = assignments + Resources.Constant.PriorConfirmationHours + " = " + value;
            value = Utils.valNull(Utils.ToDateString(participant.Confirmation));
            values = values + ", " + value;
            columns += Resources.Constant.Confirmation;
            assignments = assignments + Resources.Constant.Confirmation + " = " + value;
            value = Utils.valNull(participant.ReceptionistFK.ToString(), true);
            values = values + ", " + value;
            columns += Resources.Constant.ReceptionistFK;
            assignments = assignments + Resources.Constant.ReceptionistFK + " = " + value;
            value = Utils.valNull(Utils.ToDateString(participant.ArrivalTime));
            values = values + ", " + value;
            columns += Resources.Constant.ArrivalTime;
            assignments = assignments + Resources.Constant.ArrivalTime + " = " + value;
            value = Utils.valNull(participant.TagId);
            values = values + ", " + value;
            columns += Resources.Constant.TagId;
            assignments = assignments + Resources.Constant.TagId + " = " + value;
            value = Utils.valNull(participant.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += Resources.Constant.CreatedBy;
            assignments = assignments + Resources.Constant.CreatedBy + " = " + value;
            value = Utils.valNull(Utils.ToDateString(participant.CreatedOn));
            values = values + ", " + value;
            columns += Resources.Constant.CreatedOn;
            assignments = assignments + Resources.Constant.CreatedOn + " = " + value;
            // UpdatedBy, UpdatedOn and IsActive are all written as '1' rather than taken from the
            // participant.
            value = "1";
            values = values + ", " + value;
            columns += Resources.Constant.UpdatedBy;
            assignments = assignments + Resources.Constant.UpdatedBy + " = " + value;
            value = "1";
            values = values + ", " + value;
            columns += Resources.Constant.UpdatedOn;
            assignments = assignments + Resources.Constant.UpdatedOn + " = " + value;
            value = "1";
            values = values + ", " + value;
            columns += Resources.Constant.IsActive;
            assignments = assignments + Resources.Constant.IsActive + " = " + value;
            // ExitTime is added after the fixed values, in the same position in both columns and
            // values, so the two lists stay aligned.
            value = Utils.valNull(Utils.ToDateString(participant.ExitTime));
            values = values + ", " + value;
            columns += Resources.Constant.ExitTime;
            assignments = assignments + Resources.Constant.ExitTime + " = " + value;
            // Replace turns null comparisons in the key condition into IS NULL tests. A key value
            // rendered as NULL turns 'MeetingFK = NULL AND …' into 'MeetingFK IS NULL AND …'.
            var reader = await Utils.I("MeetingParticipant", columns.Substring(2), values.Substring(2), assignments.Substring(2), keys.Substring(5).Replace(" = NULL", " IS NULL"));
            var result = DTO.MeetingParticipant(reader);
            return result;
        }
    }
}
