/*
 * Reads TaxAudit rows and inserts TaxAudit attachments by building SQL text, handing it to Utils.V
 * or Utils.I and mapping each returned reader with the matching DTO method. The read overloads
 * differ in how the query text is put together: default paging, a single EntryID, an extra
 * condition checked by IsFilterCondition, or three validated keys. Update re-reads the row through
 * the single-id overload, so that overload must yield exactly one row for the checks to pass. The
 * attachment insert runs BusinessLogic.ValidateBeforePost before any text is built.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Net.Mail;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models

{
    public partial class CRUD
    {
        /// <summary>
        /// Checks whether the incoming model may replace the stored row, and returns the stored
        /// row, not the model, once the checks pass. It throws on a missing or duplicated EntryID,
        /// on a SysRowVersion mismatch, or when the access-rights path below refuses the edit.
        /// </summary>
        public static async Task<TaxAudit> Update(TaxAudit model)

        {
            // Re-reads the row by EntryID through the single-id TaxAudit overload further down.
            var existingList = await TaxAudit(model.EntryID);

            // Exactly one row is required: a null list, an empty list and several rows for the
            // same EntryID all throw here.
            if (!(existingList != null && existingList.Count == 1))
                throw new Exception(global::A.OTWB.B(1492669));
            var existing = existingList[0];
            // The caller must send back the SysRowVersion it read. If the row changed since then,
            // the versions differ and the method stops before any permission lookup.
            if (!(existing.SysRowVersion == model.SysRowVersion))
                throw new Exception(global::A.OTWB.B(1492740));
            // The permission path runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or one with either id missing, goes straight to
            // the return.
            if (model.UpdatedBy != null && existing.CreatedBy != null && existing.CreatedBy.Value != model.UpdatedBy.Value)
            {
                var config = await DTO.Config(global::A.OTWB.B(14533) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // The user-data and access-rights queries run only when the Config lookup for
                // UpdatedBy returns nothing. A non-empty result skips them.
                if (config == null || config.Count == 0)
                {
                    // The query text combines the session's user entry id and session id with the
                    // stored creator id. The two trailing 1 values are appended as the digit 1.
                    var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
                    // The rights table is consulted only when the first returned user row is
                    // active and not deleted. Otherwise the method returns the stored row without
                    // that query.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        var table = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + model.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + existing.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        // A null table, an empty table, or a first cell whose text equals the
                        // B(1534) text all count as a refusal.
                        if (table == null || table.Rows.Count == 0 || table.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }

                    }

                }
            }

            return existing;
        }

        /// <summary>
        /// Default listing: empty filter text with Utils.PageNumberDefault and
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<TaxAudit>> TaxAudit()
        {
            return DTO.TaxAudit((await Utils.V(ErpWeb.Services.Models.TaxAudit.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))));
        }

        public static async Task<List<TaxAudit>> TaxAudit(int entryId)
        {
            // The id is formatted with the invariant culture, so the appended text does not depend
            // on the server's regional settings.
            return DTO.TaxAudit((await Utils.V(global::A.OTWB.B(2867181) + entryId.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<TaxAudit>> TaxAudit(string filter, int page, int pageSize)
        {
            return DTO.TaxAudit((await Utils.V(ErpWeb.Services.Models.TaxAudit.ALL(filter, page, pageSize))));
        }

        public static async Task<List<TaxAudit>> TaxAudit(string filter, string extraKey, int extraValue, int page, int pageSize)
        {
            // extraKey goes into the query text unchanged, so it must pass IsFilterCondition
            // first. extraValue is an int and is formatted with the invariant culture.
            if (!IsFilterCondition(extraKey)) throw new Exception("Invalid filter");
            return DTO.TaxAudit((await Utils.V(ErpWeb.Services.Models.TaxAudit.ALL(filter, page, pageSize) + global::A.OTWB.B(1493668) + extraKey + global::A.OTWB.B(1493675) + extraValue.ToString(CultureInfo.InvariantCulture))));
        }

        public static async Task<List<TaxAudit>> TaxAudit(string filter, int page, int pageSize, string suffix)
        {
            // suffix is appended directly after the paged ALL text, which is why IsFilterCondition
            // checks it before use.
            if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
            return DTO.TaxAudit((await Utils.V(ErpWeb.Services.Models.TaxAudit.ALL(filter, page, pageSize) + suffix)));
        }

        public static async Task<List<TaxAudit>> TaxAudit(
          string firstId,
          string secondId,
          string date)
        {
            int number;
            DateTime result;
            // Each id must parse as an int unless its ToLower form equals the B(1525) text. For
            // example, "12" passes and "12a" throws before any query is built.
            if (firstId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(firstId, out number))
                throw new Exception(global::A.OTWB.B(1594571));
            if (secondId.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(secondId, out number))
                throw new Exception(global::A.OTWB.B(2145858));
            // DateTime.TryParse follows the current culture, and its parsed value is discarded.
            // The original date string, not a normalized one, is what goes into the query.
            if (date.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(date, out result))
                throw new Exception(global::A.OTWB.B(2145941));

                return DTO.TaxAudit((await Utils.V(global::A.OTWB.B(2867284) + firstId + global::A.OTWB.B(2145138) + secondId + global::A.OTWB.B(2145237) + date)));
        }

        /// <summary>
        /// Inserts an attachment row. Each model field is turned into text once and appended, in
        /// step, to the column list, the value list and the assignment list, so all three keep the
        /// same order. Only TaxAuditFK and Filename also go into whereClause, so those two fields
        /// form the condition passed to Utils.I alongside the lists.
        /// </summary>
        public static async Task<List<TaxAuditAttachment>> TaxAuditAttachment(
          TaxAuditAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);
            string whereClause = "";
            string columns = "";
            string values = "";
            string assignments = "";
            // Numeric and id fields are passed to valNull with true. The string fields Filename,
            // MimeType and Notes use the single-argument form.
            string taxAuditFK = Utils.valNull(attachment.TaxAuditFK.ToString(CultureInfo.InvariantCulture), true);
            whereClause = whereClause + global::A.OTWB.B(1602066) + taxAuditFK;
            values = values + global::A.OTWB.B(2226) + taxAuditFK;
            columns = columns + global::A.OTWB.B(1602103);
            assignments += global::A.OTWB.B(1602128) + taxAuditFK;
            var filename = Utils.valNull(attachment.Filename);
            whereClause = whereClause + global::A.OTWB.B(1510186) + filename;
            values = values + global::A.OTWB.B(2226) + filename;
            columns = columns + global::A.OTWB.B(1510219);
            assignments = assignments + global::A.OTWB.B(1510240) + filename;
            var fileSize = Utils.valNull(attachment.FileSize.ToString(), true);
            values = values + global::A.OTWB.B(2226) + fileSize;
            columns = columns + global::A.OTWB.B(1510267);
            assignments = assignments + global::A.OTWB.B(1510288) + fileSize;
            var mimeType = Utils.valNull(attachment.MimeType);
            values = values + global::A.OTWB.B(2226) + mimeType;
            columns = columns + global::A.OTWB.B(1510315);
            assignments = assignments + global::A.OTWB.B(1510336) + mimeType;
            var notes = Utils.valNull(attachment.Notes);
            values = values + global::A.OTWB.B(2226) + notes;
            columns = columns + global::A.OTWB.B(1493949);
            assignments = assignments + global::A.OTWB.B(1493964) + notes;
            var attachmentType = Utils.valNull(attachment.AttachmentType.ToString(), true);
            values = values + global::A.OTWB.B(2226) + attachmentType;
            columns = columns + global::A.OTWB.B(1510363);
            assignments = assignments + global::A.OTWB.B(1510396) + attachmentType;
            var createdBy = Utils.valNull(attachment.CreatedBy.ToString(), true);
            values = values + global::A.OTWB.B(2226) + createdBy;
            columns = columns + global::A.OTWB.B(1492285);
            assignments = assignments + global::A.OTWB.B(1492308) + createdBy;
            var createdOn = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
            values = values + global::A.OTWB.B(2226) + createdOn;
            columns = columns + global::A.OTWB.B(1492337);
            assignments = assignments + global::A.OTWB.B(1492360) + createdOn;
            // The last three columns take the B(1525), B(1525) and B(1534) texts instead of model
            // values.
            var extraValue1 = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + extraValue1;
            columns = columns + global::A.OTWB.B(1492389);
            assignments = assignments + global::A.OTWB.B(1492412) + extraValue1;
            var extraValue2 = global::A.OTWB.B(1525);
            values = values + global::A.OTWB.B(2226) + extraValue2;
            columns = columns + global::A.OTWB.B(1492441);
            assignments = assignments + global::A.OTWB.B(1492464) + extraValue2;
            var flagValue = global::A.OTWB.B(1534);
            values = values + global::A.OTWB.B(2226) + flagValue;
            columns = columns + global::A.OTWB.B(1492493);
            assignments = assignments + global::A.OTWB.B(1492516) + flagValue;

                // Substring(2) on each list and Substring(5) on the condition cut off the lead-in
                // carried by the first appended piece, so each text starts at its first item.
                return DTO.TaxAuditAttachment((await Utils.I(global::A.OTWB.B(2867418), columns.Substring(2), values.Substring(2), assignments.Substring(2), whereClause.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)))));
        }

    }
}
