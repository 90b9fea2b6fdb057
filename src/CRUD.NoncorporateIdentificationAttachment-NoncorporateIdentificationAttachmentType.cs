/*
 * Lists, inserts, updates and deletes attachment types and lists attachments under a caller
 * filter. It builds SQL text, passes it to the Utils helpers and converts results with DTO.
 * PostAsync builds a column list, a value list, "column=value" pairs and a condition on the type
 * name alone. PutAsync and DeleteAsync first call GetVerifiedOldRecordAsync, which reloads the
 * record by EntryID, compares SysRowVersion and checks cross-user permission before anything is
 * written. PutAsync sends only changed columns and returns null when nothing differs.
 */
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Gayrimenkul Tanımlama eklerini listeler.
        /// </summary>
        /// <param name="sortBy"></param>
        /// <param name="startRowIndex"></param>
        /// <param name="maximumRows"></param>
        /// <param name="whereClause"></param>
        /// <returns></returns>
        public static async Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string sortBy, int startRowIndex, int maximumRows, string whereClause)
        {
            // The whereClause is appended as raw text after the query from ALL. It must pass
            // IsFilterCondition, otherwise "Invalid filter" is thrown before any query runs.
            if (!IsFilterCondition(whereClause)) throw new Exception("Invalid filter");
            List<NoncorporateIdentificationAttachment> attachments = null;
            var dr = await V(Models.NoncorporateIdentificationAttachment.ALL(sortBy, startRowIndex, maximumRows) + whereClause);
            attachments = DTO.NoncorporateIdentificationAttachment(dr);
            return attachments;
        }

        public static async Task<List<NoncorporateIdentificationAttachmentType>> NoncorporateIdentificationAttachmentType()
        {
            List<NoncorporateIdentificationAttachmentType> attachmentTypes = null;
            // Loads every type on the default page with an empty sort argument.
            var dr = await V(Models.NoncorporateIdentificationAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            attachmentTypes = DTO.NoncorporateIdentificationAttachmentType(dr);
            return attachmentTypes;
        }

        public static async Task<List<NoncorporateIdentificationAttachmentType>> NoncorporateIdentificationAttachmentType(int entryID)
        {
            List<NoncorporateIdentificationAttachmentType> INConcorporateIdentificationAttachmentType = null;
            // The id is formatted with the invariant culture. GetVerifiedOldRecordAsync uses this
            // lookup to find the stored record.
            var dr = await V("SELECT * FROM dbo.NoncorporateIdentificationAttachmentType WHERE 1=1 AND dbo.NoncorporateIdentificationAttachmentType.EntryID=" + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            INConcorporateIdentificationAttachmentType = DTO.NoncorporateIdentificationAttachmentType(dr);
            return INConcorporateIdentificationAttachmentType;
        }

        /// <summary>
        /// Yeni bir kayıt ekler.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static async Task<List<NoncorporateIdentificationAttachmentType>> PostAsync(NoncorporateIdentificationAttachmentType item)
        {
            // Validation runs before any text is built, so a rejected item never reaches the
            // insert.
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Create);
            var identityCols = "";
            var extListCols = "";
            var extListValues = "";
            var extendedProcedure = "";
            var comma = ", ";

            var ExtValue = "";

            // The type name is the only field added to the condition passed as the last argument.
            // Every list fragment begins with ", ", and Substring(2) later removes it.
            ExtValue = valNull(item.NoncorporateIdentificationAttachmentTypeName);
            extListCols += comma + "[NoncorporateIdentificationAttachmentTypeName]=" + ExtValue;
            extendedProcedure += " AND [NoncorporateIdentificationAttachmentTypeName]=" + ExtValue;
            identityCols += comma + "[NoncorporateIdentificationAttachmentTypeName]";
            extListValues += comma + ExtValue;

            ExtValue = valNull(item.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            extListCols += comma + "[IsRequired]=" + ExtValue;
            identityCols += comma + "[IsRequired]";
            extListValues += comma + ExtValue;

            ExtValue = valNull(item.CreatedBy.ToString(), true);
            extListCols += comma + "[CreatedBy]=" + ExtValue;
            identityCols += comma + "[CreatedBy]";
            extListValues += comma + ExtValue;

            ExtValue = valNull(item.CreatedOn.ToDateString());
            extListCols += comma + "[CreatedOn]=" + ExtValue;
            identityCols += comma + "[CreatedOn]";
            extListValues += comma + ExtValue;

            // UpdatedBy and UpdatedOn are always NULL and IsDeleted is 0 on insert, whatever the
            // item holds.
            ExtValue = "NULL";
            extListCols += comma + "[UpdatedBy]=" + ExtValue;
            identityCols += comma + "[UpdatedBy]";
            extListValues += comma + ExtValue;

            ExtValue = "NULL";
            extListCols += comma + "[UpdatedOn]=" + ExtValue;
            identityCols += comma + "[UpdatedOn]";
            extListValues += comma + ExtValue;

            ExtValue = "0";
            extListCols += comma + "[IsDeleted]=" + ExtValue;
            identityCols += comma + "[IsDeleted]";
            extListValues += comma + ExtValue;

            // Removes the leading " AND " from the condition.
            extendedProcedure = extendedProcedure.Substring(5).Replace("[", "[");

            // Extended Procedure...........
            var dr = await I("NoncorporateIdentificationAttachmentType", identityCols.Substring(2), extListValues.Substring(2), extListCols.Substring(2), extendedProcedure);
            return DTO.NoncorporateIdentificationAttachmentType(dr);
        }

        /// <summary>
        /// varolan bir kaydı günceller.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static async Task<List<NoncorporateIdentificationAttachmentType>> PutAsync(NoncorporateIdentificationAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            var extValList = "";
            var extendedProcedure = "";
            var comma = ", ";

            var ExtValue = "";
            var ExtColumn = "";

            // Must run before the comparisons, since it returns the stored record used as the
            // baseline. It throws if the record is missing, changed by someone else, or not
            // editable by this user.
            var oOldRecord = await GetVerifiedOldRecordAsync(item);

            // EntryID forms only the condition, so the key itself is never updated.
            ExtValue = valNull(item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            extendedProcedure += " AND [EntryID]=" + ExtValue;

            ExtValue = valNull(item.NoncorporateIdentificationAttachmentTypeName);
            ExtColumn = valNull(oOldRecord.NoncorporateIdentificationAttachmentTypeName);
            // Values are compared as formatted SQL literals. If only IsRequired changes from 0 to
            // 1, extValList becomes ", [IsRequired]=1". CreatedBy and CreatedOn are never
            // compared, so they stay as stored.
            if (ExtValue != ExtColumn)
                extValList += comma + "[NoncorporateIdentificationAttachmentTypeName]=" + ExtValue;
            ExtValue = valNull(item.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ExtColumn = valNull(oOldRecord.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ExtValue != ExtColumn)
                extValList += comma + "[IsRequired]=" + ExtValue;


            ExtValue = valNull(item.UpdatedBy.ToString(), true);
            ExtColumn = valNull(oOldRecord.UpdatedBy.ToString(), true);
            if (ExtValue != ExtColumn)
                extValList += comma + "[UpdatedBy]=" + ExtValue;

            ExtValue = valNull(item.UpdatedOn.ToDateString());
            ExtColumn = valNull(oOldRecord.UpdatedOn.ToDateString());
            if (ExtValue != ExtColumn)
                extValList += comma + "[UpdatedOn]=" + ExtValue;

            ExtValue = valNull(item.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            ExtColumn = valNull(oOldRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (ExtValue != ExtColumn)
                extValList += comma + "[IsDeleted]=" + ExtValue;

            // When no column differs, null is returned and no update call is made.
            if (extValList == "")
                return null;

            // Extended Procedure...........
            var dr = await K("NoncorporateIdentificationAttachmentType", extValList.Substring(2), extendedProcedure.Substring(5).Replace("[", "["));
            return DTO.NoncorporateIdentificationAttachmentType(dr);
        }

        /// <summary>
        /// varolan bir kaydı siler.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static async Task<int> DeleteAsync(NoncorporateIdentificationAttachmentType item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);

            var extendedProcedure = "";
            var entryID = "";

            // The returned record is discarded. The call is made only so its exceptions can stop
            // the delete.
            await GetVerifiedOldRecordAsync(item);

            entryID = item.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);

            // An empty id text is written as NULL, so the condition stays complete.
            if (string.IsNullOrEmpty(entryID)) entryID = "NULL";

            extendedProcedure += " AND [EntryID]=" + entryID;

            // Extended Procedure...........
            return await M("NoncorporateIdentificationAttachmentType", extendedProcedure.Substring(5).Replace("[", "["));
        }

        /// <summary>
        /// Kaydın güncel halini getirir; eşzamanlı değişikliği ve kullanıcının yetkisini denetler.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static async Task<NoncorporateIdentificationAttachmentType> GetVerifiedOldRecordAsync(NoncorporateIdentificationAttachmentType item)
        {
            var oldRecords = await NoncorporateIdentificationAttachmentType(item.EntryID);
            // Anything but exactly one stored record, including none or a null list, throws before
            // any permission check.
            if (oldRecords == null || oldRecords.Count != 1)
                throw new Exception("Kayıt bulunamadı.");

            var oldRecord = oldRecords[0];
            // A different SysRowVersion means the record was saved after the caller loaded it.
            if (!(oldRecord.SysRowVersion == item.SysRowVersion))
                throw new Exception("Kayıt başka bir kullanıcı tarafından değiştirilmiş. Lütfen kaydı yeniden yükleyin.");

            // Permission is checked only when both ids are set and the updater is not the creator.
            if (item.UpdatedBy.HasValue && oldRecord.CreatedBy.HasValue && oldRecord.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // DTO.Config receives a condition fragment matching ConfigKey 'SuperUser' with
                // ConfigValue equal to the updater's id. Any match returns the record at once.
                var configs = await DTO.Config(" AND dbo.Config.ConfigKey='SuperUser' AND dbo.Config.ConfigValue='" + item.UpdatedBy.Value.ToString() + "'");
                if (configs != null && configs.Count > 0)
                    return oldRecord;

                // The argument text is built from the session's user id and session id, the
                // creator's id, start row 1 and at most one row. Only an active, non-deleted first
                // user leads on to the function check. Otherwise the record is returned.
                var users = await DTO.UserData("@RequestUserEntryID=" + GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "NULL") + "', @EntryID=" + oldRecord.CreatedBy.Value.ToString() + ", @StartRowIndex=" + 1.ToString() + ", @MaximumRows=" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    // dbo.CanUserEditRecordOf is called with the updater id and the creator id. A
                    // null table, no rows or the text "0" refuses the change.
                    var permission = await GetDTAsync("SELECT dbo.CanUserEditRecordOf(" + item.UpdatedBy.Value.ToString() + ", " + oldRecord.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("Bu kaydı değiştirme yetkiniz yok.");
                }
            }

            return oldRecord;
        }

        public static async Task<List<NoncorporateIdentificationAttachmentType>> SearchAsync(string strText)
        {
            List<NoncorporateIdentificationAttachmentType> StatusDateHistory = null;
            // The text is used as a LIKE pattern against EntryID, with single quotes doubled and
            // null treated as empty. Unless the caller adds % or _ wildcards, only equal text
            // matches.
            var dr = await V(Models.NoncorporateIdentificationAttachmentType.ALL("EntryID Like '" + (strText ?? "").Replace("'", "''") + "'"));
            StatusDateHistory = DTO.NoncorporateIdentificationAttachmentType(dr);
            return StatusDateHistory;
        }
    }
}
