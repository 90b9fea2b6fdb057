/*
 * Reads, updates and deletes NoncorporateAttachment rows; ERP is an alias for Utils. Reads append
 * filter, sort or key text to NoncorporateAttachment.ALL, pass it to V and map the reader with
 * DTO.NoncorporateAttachment. Edit and Delete first validate through BusinessLogic, then call
 * RecordVersionToUpdate. That method reloads the stored row by EntryID and throws on a changed
 * SysRowVersion or a refused rights check. Only after both steps is the update or delete text
 * built. Edit writes only the fields whose text differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ERP = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<NoncorporateAttachment>> NoncorporateAttachment()
        {
            var DR = await ERP.V(Models.NoncorporateAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NoncorporateAttachment(DR);
        }

        /// <summary>
        /// Forwards the three arguments to ALL in the order fields, skip, take.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> Used(string fields,int skip,int take)
        {
            var DR = await ERP.V(Models.NoncorporateAttachment.ALL(fields, skip, take));
            return DTO.NoncorporateAttachment(DR);
        }

        /// <summary>
        /// filter must pass IsFilterCondition and follows WHERE. sort is an integer, so ORDER BY
        /// picks a select-list column by position; 2 sorts by the second column.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> Used(string fields, string filter, int sort, int skip, int take)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            var dr = await ERP.V(Models.NoncorporateAttachment.ALL(fields, skip, take) + " WHERE " + filter + " ORDER BY " + sort.ToString(CultureInfo.InvariantCulture));
            return DTO.NoncorporateAttachment(dr);
        }

        /// <summary>
        /// sql must be the text null or parse as int, and fields must be the text null or at most
        /// 250 characters; neither may be a null reference. The query joins, with no other
        /// separators, ALL(), sql, " WHERE " plus Deleted(), and fields quoted by
        /// SingleQuotesExceptNull.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> Used(string sql,string fields)
        {
            if (sql.ToLower() != "null" && !int.TryParse(sql, out var ANI)) throw new Exception("Empty SQL OR Non-Integer SupplierEntryID DANGEROUS SQL INJECTION ATTEMPT!");
            if (fields.ToLower() != "null" && fields.Length > 250) throw new Exception("Fields string SQL injection attempt");
            var dr = await ERP.V($"{Models.NoncorporateAttachment.ALL()}{sql}{" WHERE " + Models.NoncorporateAttachment.Deleted()}{Utils.SingleQuotesExceptNull(fields)}");
            return DTO.NoncorporateAttachment(dr);
        }

        /// <summary>
        /// Returns the stored row, not the client copy, after requiring exactly one row for
        /// FromClient.EntryID and an equal SysRowVersion. The rights check runs only when the
        /// client's UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        public static async Task<NoncorporateAttachment> RecordVersionToUpdate(NoncorporateAttachment FromClient)
        {
            var NoncorporateAttachmentDB = await NoncorporateAttachment(FromClient.EntryID);
            if ((NoncorporateAttachmentDB == null) || (NoncorporateAttachmentDB.Count != 1)) throw new Exception("NoncorporateAttachment not found");
            var DB = NoncorporateAttachmentDB[0];
            if (DB.SysRowVersion != FromClient.SysRowVersion) throw new Exception("RowVersion conflict, another user updated the NoncorporateAttachment after fetching details from database, Please press back button, then refresh Or F5");
            if (FromClient.UpdatedBy.HasValue && DB.CreatedBy.HasValue && DB.CreatedBy.Value != FromClient.UpdatedBy.Value)
            {
                // Any active Config row for the updater skips the remaining rights check.
                var UpdatedByConfig = await DTO.Config($"WHERE {Tables.Config_Employee}={FromClient.UpdatedBy.Value.ToString()} AND {Tables.Config_IsActive}=true");
                if (UpdatedByConfig == null || UpdatedByConfig.Count == 0)
                {
                    // Matches the session user, the session ID and the row's creator. The rights
                    // query runs only when an active, undeleted user comes back; otherwise the
                    // stored row is returned.
                    var UpdateByUser = await DTO.UserData($"WHERE {Tables.Users}.{Tables.Users_EntryID}={Utils.GetSessionValue(Sessions.UserEntryID)} AND {Tables.Users}.{Tables.Users_ConnectionString}='{Utils.GetSessionValue(Sessions.SessionID)}' AND {Tables.Users}.{Tables.Users_EntryID}={DB.CreatedBy.Value.ToString()} AND {Tables.Users}.{Tables.Users_IsActive}={1.ToString()} AND {Tables.Users}.{Tables.Users_IsDeleted}={0.ToString()}");
                    if (UpdateByUser != null && UpdateByUser.Count > 0 && UpdateByUser[0].IsActive && (UpdateByUser[0].IsDeleted == false))
                    {
                        // Only the first column of the first row is read: no rows, or a value of
                        // "1", refuses the change.
                        var DT = await Utils.GetDTAsync($"SELECT {Tables.Config_IsShifted} FROM {Tables.Config_Employee} WHERE {Tables.Config_EntryID}={FromClient.UpdatedBy.Value.ToString()} OR {Tables.Config_EntryID}={DB.CreatedBy.Value.ToString()}");
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1") throw new Exception("You do not have privilege to update this record");
                        DT = null;
                    }
                }
            }
            return DB;
        }


        /// <summary>
        /// EntryID is written in the invariant culture; callers such as RecordVersionToUpdate check
        /// that exactly one row returns.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> NoncorporateAttachment(int EntryID)
        {
            var DR = await ERP.V($"{Models.NoncorporateAttachment.ALL()} WHERE {Tables.NoncorporateAttachment_EntryID}={EntryID.ToString(CultureInfo.InvariantCulture)}");
            return DTO.NoncorporateAttachment(DR);
        }

        /// <summary>
        /// join must pass IsFilterCondition and is appended after ALL with no separator. The paging
        /// values go to ALL as fields, take, skip.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> NoncorporateAttachment(string fields, int take, int skip,string join)
        {
            if (!IsFilterCondition(join)) throw new Exception("Invalid filter");
            var dr = await ERP.V(Models.NoncorporateAttachment.ALL(fields, take, skip)+join);
            return DTO.NoncorporateAttachment(dr);
        }

        /// <summary>
        /// Only NoncorporateFK, Filename, FileSize, MimeType, Notes, AttachmentType, UpdatedBy,
        /// UpdatedOn and IsDeleted are compared, so Edit never changes CreatedBy or CreatedOn.
        /// </summary>
        public static async Task<List<NoncorporateAttachment>> Edit(NoncorporateAttachment NoncorporateAttachment)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachment, Utils.CrudAction.Edit);

            var JsonFields = "";
            var CondtionFields = "";
            var CurrentValue = "";
            var NewValue = "";

            // Version and rights are checked before any change text is built, so a stale or
            // refused edit throws here.
            var NoncorporateAttachmentDB = await RecordVersionToUpdate(NoncorporateAttachment);

            // CurrentValue carries the client's value and NewValue the stored one. A field is
            // added only when their valNull texts differ, and the client value is written. If only
            // Notes changed, JsonFields becomes ",NotesColumn=value" and Substring(1) drops the
            // comma.
            CurrentValue = Utils.valNull(NoncorporateAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CondtionFields += $" AND {Tables.NoncorporateAttachment_EntryID}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.NoncorporateFK.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_NoncorporateFK}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.Filename);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.Filename);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_Filename}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.FileSize.ToString(), true);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.FileSize.ToString(), true);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_FileSize}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.MimeType);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.MimeType);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_MimeType}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.Notes);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.Notes);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_Notes}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.AttachmentType.ToString(), true);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.AttachmentType.ToString(), true);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_AttachmentType}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.UpdatedBy.ToString(), true);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_UpdatedBy}={CurrentValue}";
            CurrentValue = Utils.valNull(Utils.ToDateString(NoncorporateAttachment.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(NoncorporateAttachmentDB.UpdatedOn));
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_UpdatedOn}={CurrentValue}";
            CurrentValue = Utils.valNull(NoncorporateAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(NoncorporateAttachmentDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (CurrentValue != NewValue) JsonFields += $",{Tables.NoncorporateAttachment_IsDeleted}={CurrentValue}";

            // With no differing field, null is returned instead of a list and K is not called.
            if (JsonFields == "") return null;

            // Substring(5) drops the leading " AND ". Each Tables.Version in the condition is
            // replaced with Tables.VersionAttendance before the text goes to K along with
            // PartialChange.
            var DR = await ERP.K(NoncorporateAttachment.PartialChange, JsonFields.Substring(1), CondtionFields.Substring(5).Replace(Tables.Version ,Tables.VersionAttendance));
            return DTO.NoncorporateAttachment(DR);
        }

        /// <summary>
        /// Validates with the Delete action and runs RecordVersionToUpdate, so a stale version or
        /// refused rights throws before M is reached. M's int result is returned unchanged.
        /// </summary>
        public static async Task<int> Delete(NoncorporateAttachment NoncorporateAttachment)
        {
            await BusinessLogic.ValidateBeforePost(NoncorporateAttachment, Utils.CrudAction.Delete);

            var CondtionFields = "";

            var NoncorporateAttachmentDB = await RecordVersionToUpdate(NoncorporateAttachment);

            string EntryID = NoncorporateAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            CondtionFields += $" AND {Tables.NoncorporateAttachment_EntryID}={EntryID}";

            var DR = await Utils.M(NoncorporateAttachment.PartialChange, CondtionFields.Substring(5).Replace(Tables.Version, Tables.VersionAttendance));
            return DR;
        }
    }
}
